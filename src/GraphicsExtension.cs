using System;
using System.Linq;

using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Drawing.Imaging;


namespace RalnoBex
{
    /// <summary>
    /// Extension methods that draw or fill rectangles with rounded corners, built as a
    /// GraphicsPath.
    /// </summary>
    internal static class GraphicsExtension
    {
        /// <summary>
        /// A radius of 0 or less gives a plain rectangle. A radius of at least half the shorter
        /// side gives a capsule. For a 100 x 40 rectangle, radius 20 or more yields a capsule, and
        /// radius 10 yields 20 x 20 corner arcs.
        /// </summary>
        private static GraphicsPath GenerateRoundedRectangle(this Graphics graphics, RectangleF rectangle, float radius)
        {
            float diameter;
            GraphicsPath path = new GraphicsPath();

            /*  If corner radius is less than or equal to zero, 
             * return the original rectangle 
             */
            if (radius <= 0.0F)
            {
                path.AddRectangle(rectangle);
                path.CloseFigure();

                return path;
            }

            /*  If the corner radius is greater than or equal to 
             *  half the width, or height (whichever is shorter) 
             *  then return a capsule instead of a lozenge
             */
            if (radius >= (Math.Min(rectangle.Width, rectangle.Height)) / 2.0)
                return GenerateCapsule(graphics, rectangle);

            /*  Create the arc for the rectangle corners
            */
            diameter = radius * 2.0F;
            SizeF sizeF = new SizeF(diameter, diameter);
            // The arc box is a diameter-sized square moved clockwise from corner to corner. Each
            // AddArc is joined to the previous one by a straight line, and these lines form the
            // edges. Angles run clockwise from the x axis, so 180 to 270 is the top-left corner.
            RectangleF arc = new RectangleF(rectangle.Location, sizeF);

            //  Top left arc  
            path.AddArc(arc, 180, 90);

            //  Top right arc  
            arc.X = rectangle.Right - diameter;
            path.AddArc(arc, 270, 90);

            //  Bottom right arc
            arc.Y = rectangle.Bottom - diameter;
            path.AddArc(arc, 0, 90);

            //  Bottom left arc 
            arc.X = rectangle.Left;
            path.AddArc(arc, 90, 90);

            path.CloseFigure();
            return path;
        }

        /// <summary>
        /// The ends are half-circles across the shorter side, and a square gives a circle. If
        /// building the path throws, an ellipse over the rectangle is used instead. The figure is
        /// closed either way.
        /// </summary>
        private static GraphicsPath GenerateCapsule(this Graphics graphics, RectangleF baseRect)
        {
            float diameter;
            RectangleF arc;
            GraphicsPath path = new GraphicsPath();

            try
            {
                /*  If the width is greater than the height 
                    then the ends should be vertical.
                 */
                if (baseRect.Width > baseRect.Height)
                {
                    //  Set the diameter to the height (for generating the arc).  
                    diameter = baseRect.Height;
                    SizeF sizeF = new SizeF(diameter, diameter);
                    arc = new RectangleF(baseRect.Location, sizeF);

                    //  Left arc  
                    path.AddArc(arc, 90, 180);

                    //  Right arc  
                    arc.X = baseRect.Right - diameter;
                    path.AddArc(arc, 270, 180);
                }
                /* If the height is the greater than the width then the 
                 * ends should be horizontal
                 */
                else if (baseRect.Width < baseRect.Height)
                {
                    //  Set the diameter to the width (for generating the arc).  
                    diameter = baseRect.Width;

                    SizeF sizeF = new SizeF(diameter, diameter);
                    arc = new RectangleF(baseRect.Location, sizeF);

                    //  Top arc  
                    path.AddArc(arc, 180, 180);

                    //  Bottom arc  
                    arc.Y = baseRect.Bottom - diameter;
                    path.AddArc(arc, 0, 180);
                }
                /* If the width and height are the same
                 * then return an ellipse.
                 */
                else
                    path.AddEllipse(baseRect);
            }
            catch
            {
                path.AddEllipse(baseRect);
            }
            finally
            {
                path.CloseFigure();
            }

            return path;
        }

        public static void DrawRoundedRectangle(this Graphics graphics, Pen pen, float x, float y, float width, float height, float radius)
        {
            RectangleF rectangle = new RectangleF(x, y, width, height);
            GraphicsPath graphicsPath = GenerateRoundedRectangle(graphics, rectangle, radius);

            //  Draw the rectangle.
            SmoothingMode oldMode = graphics.SmoothingMode;
            // Smoothing is switched on only for this draw. The previous mode is restored so the
            // caller's Graphics is left as it was.
            graphics.SmoothingMode = SmoothingMode.AntiAlias;
            graphics.DrawPath(pen, graphicsPath);
            graphics.SmoothingMode = oldMode;
        }

        public static void DrawRoundedRectangle(this Graphics graphics, Pen pen, int x, int y, int width, int height, int radius)
        {
            // The int overload converts to float and forwards. The forms' border painting passes
            // int arguments, so it goes through here.
            DrawRoundedRectangle(graphics, pen, Convert.ToSingle(x), Convert.ToSingle(y), Convert.ToSingle(width), Convert.ToSingle(height), Convert.ToSingle(radius));
        }

        public static void FillRoundedRectangle(this Graphics graphics, Brush brush, float x, float y, float width, float height, float radius)
        {
            RectangleF rectangle = new RectangleF(x, y, width, height);
            GraphicsPath graphicsPath = GenerateRoundedRectangle(graphics, rectangle, radius);

            //  Fill the rectangle.
            SmoothingMode oldMode = graphics.SmoothingMode;
            graphics.SmoothingMode = SmoothingMode.AntiAlias;
            graphics.FillPath(brush, graphicsPath);
            graphics.SmoothingMode = oldMode;
        }

        public static void FillRoundedRectangle(this Graphics graphics, Brush brush, int x, int y, int width, int height, int radius)
        {
            FillRoundedRectangle(graphics, brush, Convert.ToSingle(x), Convert.ToSingle(y), Convert.ToSingle(width), Convert.ToSingle(height), Convert.ToSingle(radius));
        }
    }

    
}
