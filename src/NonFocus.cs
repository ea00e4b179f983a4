using System.Drawing;
using System.Windows.Forms;

namespace RalnoBex
{
    public class NonFocusButton : Button
    {
        public NonFocusButton()
        {
            this.SetStyle(ControlStyles.Selectable, false);
        }

        protected override bool ShowFocusCues { get { return false; } }
    }

    public class NonFocusDatagridview : DataGridView
    {
        public NonFocusDatagridview()
        {
            this.SetStyle(ControlStyles.Selectable, false);
        }

        protected override bool ShowFocusCues { get { return false; } }
    }

    // A picture box whose image is drawn over its parent's background, so transparent pixels show what is behind it.
    public class TranImage : PictureBox
    {
        public TranImage()
        {
            this.SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.OptimizedDoubleBuffer, true);
            this.BackColor = Color.Transparent;
        }
    }
}
