/*
 * Defines a non-selectable 51-pixel flat button whose background marks an active state: setting
 * aktiv to zero shows the normal image, and any other value shows the blue one.
 */
using System.Drawing;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace RalnoBex
{
    public class Gomb52hilite : Button
    {
        /// <summary>
        /// The image changes only when the value is set through aktiv; writing this field directly
        /// leaves the image as it was.
        /// </summary>
        public int aktv = 0;

        public Gomb52hilite()
        {
            this.BackgroundImage = global::RalnoBex.Properties.Resources.gombhatter49;
            this.MinimumSize = new Size(0, 51);
            this.MaximumSize = new Size(500, 51);
            this.ForeColor = System.Drawing.Color.White;
            this.FlatStyle = FlatStyle.Flat;
            this.SetStyle(ControlStyles.Selectable, false);
            aktiv = 0;
        }

        public int aktiv
        {
            get { return aktv; }
            set {
                aktv = value;
                if (aktv == 0) this.BackgroundImage = global::RalnoBex.Properties.Resources.gombhatter49; else this.BackgroundImage = global::RalnoBex.Properties.Resources.kekgomb49; 
            }
        }

        protected override bool ShowFocusCues { get { return false; } }
    }
}
