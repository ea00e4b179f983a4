/*
 * Defines the same 51-pixel flat button with an image swap while pressed, except that it stays
 * selectable and so can receive focus.
 */
using System.Drawing;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace RalnoBex
{
    public class Gomb52 : Button
    {
        public Gomb52()
        {
            this.BackgroundImage = global::RalnoBex.Properties.Resources.gombhatter49;
            this.MinimumSize = new Size(0, 51);
            this.MaximumSize = new Size(500, 51);
            this.ForeColor = System.Drawing.Color.White;
            this.FlatStyle = FlatStyle.Flat;
            // Selectable stays true here, so the control can hold focus, though ShowFocusCues
            // still hides the focus rectangle.
            this.SetStyle(ControlStyles.Selectable, true);
            this.MouseDown += new MouseEventHandler(MDown);
            this.MouseUp += new MouseEventHandler(MUp);
        }

        private void MDown(object sender, MouseEventArgs e)
        {
            Button but = (Button)sender;
            // Shown only while a mouse button is down; MUp puts the normal image back.
            but.BackgroundImage = global::RalnoBex.Properties.Resources.gombhatter49_down;
        }

        private void MUp(object sender, MouseEventArgs e)
        {
            Button but = (Button)sender;
            but.BackgroundImage = global::RalnoBex.Properties.Resources.gombhatter49;
        }

        protected override bool ShowFocusCues { get { return false; } }
    }
}
