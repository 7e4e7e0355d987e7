using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace MiteRen
{
    /// <summary>
    /// Progress bar painted by hand: a white rounded body, then a dark rounded fill whose width
    /// follows Value.
    /// </summary>
    public class ProgressBarDesign : ProgressBar
    {
        public ProgressBarDesign() : base()
        {
            this.DoubleBuffered = true;
            // UserPaint is needed for OnPaint to be called instead of the system drawing the bar.
            this.SetStyle(ControlStyles.UserPaint, true);
        }

        /// <summary>
        /// Builds a closed rounded rectangle inset by r2 on every side; the arcs use the full
        /// radius as their box size, so the corner curve spans radius/2.
        /// </summary>
        private GraphicsPath GetRoundPath(RectangleF Rect, int radius)
        {
            // Inset keeps the arc edges inside the control so the clipped Region does not cut off
            // the anti-aliased rim.
            float r2 = 2.75f;    // point 2 make the smooth rounded corners
            float r = radius / 2f;   

            GraphicsPath GraphPath = new GraphicsPath(); 

            //left top corner
            GraphPath.AddArc(Rect.X + r2, Rect.Y + r2, radius, radius, 180, 90);

            //top horizontal line
            GraphPath.AddLine(Rect.X + r + r2, Rect.Y + r2, Rect.Width - r - r2, Rect.Y + r2);

            //right top corner
            GraphPath.AddArc(Rect.X + Rect.Width - radius - r2, Rect.Y + r2, radius, radius, 270, 90);

            //right vertical line
            GraphPath.AddLine(Rect.Width - r2, Rect.Y + r, Rect.Width - r2, Rect.Height - r - r2);

            //right bottom corner
            GraphPath.AddArc(Rect.X + Rect.Width - radius - r2, Rect.Y + Rect.Height - radius - r2, radius, radius, 0, 90);

            //bottom horizontal line
            GraphPath.AddLine(Rect.Width - r - r2, Rect.Height - r2, Rect.X + r - r2, Rect.Height - r2);

            //left bottom corner
            GraphPath.AddArc(Rect.X + r2, Rect.Y + Rect.Height - radius - r2, radius, radius, 90, 90);

            //left vertical line
            GraphPath.AddLine(Rect.X + r2, Rect.Height - r - r2, Rect.X + r2, Rect.Y + r + r2);

            //close
            GraphPath.CloseFigure();

            return GraphPath;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // Base painting runs first; everything below draws over it.
            base.OnPaint(e);

            int Radius = 20;

            // The white body always spans the whole control, regardless of Value.
            RectangleF Rect = new RectangleF(0, 0, this.Width, this.Height);
            using (GraphicsPath GraphPath = GetRoundPath(Rect, Radius))//main rounded edges
            {
                // Clipping the control to the rounded shape hides its square corners; it is
                // reassigned on every paint.
                this.Region = new Region(GraphPath);

                using (SolidBrush sb = new SolidBrush(Color.White)) 
                {
                    e.Graphics.FillPath(sb, GraphPath);
                }
            }

            RectangleF Values = new RectangleF(0, 0, this.Width, this.Height);
            // Fill width is the full width scaled by Value/Maximum, truncated to whole pixels: a
            // width of 200 with Value 30 and Maximum 100 gives 60.
            Values.Width = (int)(Values.Width * ((double)Value / Maximum));

            // Draws the themed bar over the white body, across the whole control.
            if (ProgressBarRenderer.IsSupported) 
                ProgressBarRenderer.DrawHorizontalBar(e.Graphics, this.ClientRectangle);

            // With no progress there is no fill: the arcs of an empty fill path would overlap
            // into a small blob.
            if (Values.Width > 0)
            {
                using (GraphicsPath GraphPath = GetRoundPath(Values, Radius))
                {
                    using (SolidBrush sb = new SolidBrush(Color.FromArgb(84, 86, 93))) 
                    {
                        e.Graphics.FillPath(sb, GraphPath);
                    }
                }
            }
        }
    }
}
