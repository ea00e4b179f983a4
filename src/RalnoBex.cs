/*
 * Holds plain row data for grid binding and draws a custom grid cell with its column. The three
 * data classes store values, and modositok20type also computes a count label and a product on
 * every read. MyButtonCell paints each cell itself: a white background, a grey band, bold white
 * text and a triangle. The triangle's shape and the band's colour depend on whether the row is the
 * grid's first selected row. MyButtonColumn sets MyButtonCell as its template and refuses other
 * template types.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace RalnoBex
{
    public class modositocsoptype
    {
        public long modcsoportid { get; set; }
        public string modcsoportnev { get; set; }
        public int mindarab { get; set; }
        public int maxdarab { get; set; }
        public int aktpont { get; set; }
    }

    public class modositok20type
    {
        public modositok20type()
        {
            vonal = 0;
        }

        public string plusz { get { return "+";  } }
        public string minusz { get { return "-"; } }

        public string modosito_nev { get; set; }
        public string modcsoportnev { get; set; }
        public long modositoid { get; set; }
        public long? modositocsid { get; set; }
        public int mindarab { get; set; }
        public int maxdarab { get; set; }
        public double felar { get; set; }
        /// <summary>
        /// Picks a label from the two counts; for example, 2 and 0 give "Min: 2", 0 and 5 give
        /// "Max: 5", and 2 and 5 give "Min: 2 Max: 5". Both zero, or any negative value, falls
        /// through every branch and returns "".
        /// </summary>
        public string darabszoveg
        {
            get
            {
                if (mindarab == 0 && maxdarab == 0) return "";
                if (mindarab > 0 && maxdarab == 0) return "Min: " + mindarab;
                if (mindarab == 0 && maxdarab > 0) return "Max: " + maxdarab;
                if (mindarab > 0 && maxdarab > 0) return "Min: " + mindarab + " Max: " + maxdarab;
                else return "";
            }
        }
        /// <summary>
        /// Starts at 0.0, so osszdarab reads 0 until termekdarab is set.
        /// </summary>
        private double termekdarabe = 0.0;
        public double termekdarab { get { return termekdarabe; } set { termekdarabe = value; } }
        public int aktdarab { get; set; }
        public int vonal { get; set; }

        /// <summary>
        /// Recomputed on each read, never stored; aktdarab 3 and termekdarab 0.5 give 1.5.
        /// </summary>
        public double osszdarab { get { return aktdarab * termekdarab; } }
    }

    public class modositokgridtype
    {
        public modositokgridtype()
        {
            flag = 0;
        }

        public int flag { get; set; }
        public long modositoid { get; set; }
        public string modosito_nev { get; set; }

        /// <summary>
        /// Separate from modosito_ar and modosito_darab; nothing here computes it from them.
        /// </summary>
        public double modosito_teljesar { get; set; }

        private double modosito_are = 0;
        /// <summary>
        /// Raises no change event; the setter only writes when the new value differs from the
        /// stored one.
        /// </summary>
        public double modosito_ar { get { return modosito_are; } set { if (modosito_are != value) modosito_are = value; } }
        
        private int modosito_darabe = 0;
        public int modosito_darab { get { return modosito_darabe; } set { if (modosito_darabe != value) modosito_darabe = value; } }
    }

    public class MyButtonCell : DataGridViewCell
    {
        // Mono's base cell paints its text with the cell's own style, which exists only once Style is read.
        public MyButtonCell()
        {
            Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
        }

        protected override void Paint(Graphics graphics,
    Rectangle clipBounds, Rectangle cellBounds, int rowIndex,
    DataGridViewElementStates cellState, object value,
    object formattedValue, string errorText,
    DataGridViewCellStyle cellStyle,
    DataGridViewAdvancedBorderStyle advancedBorderStyle,
    DataGridViewPaintParts paintParts)
        {
            // Base painting runs first, so everything drawn below covers it.
            base.Paint(graphics, clipBounds, cellBounds, rowIndex, cellState,
                value, formattedValue, errorText, cellStyle,
                advancedBorderStyle, paintParts);
            bool selectedrow = false;
            // Only the first selected row counts, so with several rows selected the others draw as
            // unselected.
            if (this.DataGridView.SelectedRows.Count > 0)
            {
                if (this.DataGridView.SelectedRows[0].Index == rowIndex) selectedrow = true;
            }

            SolidBrush selectedBrush;
            if(selectedrow == true) selectedBrush = new SolidBrush(Color.FromArgb(91, 92, 91));
            else selectedBrush = new SolidBrush(Color.FromArgb(115, 115, 111));
            // Starts 2 pixels lower, so the white fill leaves a 2-pixel white strip above the grey
            // band.
            Rectangle rect = new Rectangle(cellBounds.X, cellBounds.Y + 2, cellBounds.Width, cellBounds.Height - 2);
            // Text starts 31 pixels in, to the right of the triangle, which reaches at most 25
            // pixels from the left edge.
            Rectangle rect3 = new Rectangle(cellBounds.X + 31, cellBounds.Y, cellBounds.Width-31, cellBounds.Height);
            graphics.FillRectangle(new SolidBrush(Color.White), cellBounds);
            graphics.FillRectangle(selectedBrush, rect);
            StringFormat format = new StringFormat();
            format.LineAlignment = StringAlignment.Center;
            // Text is centred vertically and aligned to the left of rect3; a null value converts
            // to "" and draws nothing.
            graphics.DrawString(Convert.ToString(value), new Font("Microsoft Sans Serif", 10f, FontStyle.Bold), new SolidBrush(Color.White), rect3, format);

            // Selected rows get a downward-pointing triangle; with a cell height of 30 its points
            // sit at y 10, 20 and 10 relative to the cell top.
            if(selectedrow == true)
            {
                SolidBrush selectedBrush2 = new SolidBrush(Color.FromArgb(255, 255, 255));
                PointF pt1 = new PointF(cellBounds.X + 5, cellBounds.Y + cellBounds.Height / 2 - 5);
                PointF pt2 = new PointF(cellBounds.X + 15, cellBounds.Y + cellBounds.Height / 2 - 5 + 10);
                PointF pt3 = new PointF(cellBounds.X + 25, cellBounds.Y + cellBounds.Height / 2 - 5);

                PointF[] pts = { pt1, pt2, pt3 };

                System.Drawing.Drawing2D.FillMode curveFillMode = System.Drawing.Drawing2D.FillMode.Winding;
                            

                graphics.FillPolygon(selectedBrush2, pts, curveFillMode);
            }
            else
            {
                SolidBrush selectedBrush2 = new SolidBrush(Color.FromArgb(195, 199, 199));
                PointF pt1 = new PointF(cellBounds.X + 10, cellBounds.Y + cellBounds.Height / 2 - 10);
                PointF pt2 = new PointF(cellBounds.X + 20, cellBounds.Y + cellBounds.Height / 2);
                PointF pt3 = new PointF(cellBounds.X + 10, cellBounds.Y + cellBounds.Height / 2 + 10);

                PointF[] pts = { pt1, pt2, pt3 };

                System.Drawing.Drawing2D.FillMode curveFillMode = System.Drawing.Drawing2D.FillMode.Winding;


                graphics.FillPolygon(selectedBrush2, pts, curveFillMode);
            }

        }

        /// <summary>
        /// The getter returns the string Type object itself, not a value. The setter copies only
        /// string values into Value and stores "" if that assignment throws; other types are
        /// ignored.
        /// </summary>
        public object EditingControlFormattedValue
        {
            get { return typeof(System.String); }
            set { if (value is string) { try { Value = value; } catch { Value = ""; } } }
    }
    public override Type ValueType { get { return System.Type.GetType("System.String"); } }
    }

    public class MyButtonColumn : DataGridViewColumn
    {
        /// <summary>
        /// Goes through the overridden setter, so the type check below runs here too.
        /// </summary>
        public MyButtonColumn()
        {
            this.CellTemplate = new MyButtonCell();
        }

        public override DataGridViewCell CellTemplate
        {
            get
            {
                return base.CellTemplate;
            }
            set
            {
                // Passes only if MyButtonCell can be assigned to the value's runtime type. A class
                // derived from MyButtonCell therefore throws, while null is let through.
                if (value != null &&
                    !value.GetType().IsAssignableFrom(typeof(MyButtonCell)))
                {
                    throw new InvalidCastException("Error");
                }
                base.CellTemplate = value;
            }
        }
}
}
