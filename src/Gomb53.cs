/*
 * Defines a 30-pixel-high flat toggle button that flips its checked state on each mouse press and
 * shows a grey or blue background to match.
 */
using System.Drawing;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace RalnoBex
{
    public class Gomb53 : Button
    {
        public bool check;
        public bool checkedd
        {
            get { return check; }
            set
            {
                check = value;
                if (!value) this.BackgroundImage = global::RalnoBex.Properties.Resources.szurkegomb22; else this.BackgroundImage = global::RalnoBex.Properties.Resources.kekgomb22;
            }
        }

        public Gomb53()
        {
            this.MinimumSize = new Size(0, 30);
            this.MaximumSize = new Size(500, 30);
            this.ForeColor = System.Drawing.Color.White;
            this.FlatStyle = FlatStyle.Flat;
            this.SetStyle(ControlStyles.Selectable, false);
            this.MouseDown += new MouseEventHandler(MDown);
            // The background image is first set here, through the setter, so the button starts
            // unchecked with the grey image.
            checkedd = false;
        }

        private void MDown(object sender, MouseEventArgs e)
        {
            // Reads the field but writes the property, so the image follows the new state.
            checkedd = !check;
        }

        protected override bool ShowFocusCues { get { return false; } }
    }
}
