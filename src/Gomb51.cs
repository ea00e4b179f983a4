/*
 * Defines a flat, white-text button fixed at 51 pixels high that swaps its background image while
 * the mouse is held down on it and restores the normal image on release.
 */
using System.Drawing;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace RalnoBex
{
    public class Gomb51 : Button
    {
        public Gomb51()
        {
            this.BackgroundImage = global::RalnoBex.Properties.Resources.gombhatter49;
            this.MinimumSize = new Size(0, 51);
            this.MaximumSize = new Size(500, 51);
            this.ForeColor = System.Drawing.Color.White;
            this.FlatStyle = FlatStyle.Flat;
            // Clearing Selectable keeps the button from taking focus when clicked.
            this.SetStyle(ControlStyles.Selectable, false);
            this.MouseDown += new MouseEventHandler(MDown);
            this.MouseUp += new MouseEventHandler(MUp);
        }

        private void MDown(object sender, MouseEventArgs e)
        {
            Button but = (Button)sender;
            but.BackgroundImage = global::RalnoBex.Properties.Resources.gombhatter49_down;
        }

        private void MUp(object sender, MouseEventArgs e)
        {
            Button but = (Button)sender;
            // Puts back the resting image that the constructor set.
            but.BackgroundImage = global::RalnoBex.Properties.Resources.gombhatter49;
        }

        /// <summary>
        /// Returning false hides the dotted focus rectangle.
        /// </summary>
        protected override bool ShowFocusCues { get { return false; } }
    }
}
