/*
 * Draws a marker image: a filled circle with a darker center disc, plus a triangular tip below
 * when opaque. The transparent variant fades the circle and center and has no tip. Brushes are
 * created, used and disposed within the constructor, and only the finished bitmap and the color
 * used are exposed.
 */
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Gartetix.GartetixX.Types
{
    public class MarkerImage
    {
        private SolidBrush circleBrush;
        private SolidBrush centerBrush;
        private SolidBrush tipBrush;

        public MarkerImage(Color aColor, bool transparent)
        {
            // 27 wide by 38 tall; the tip's apex at y 39 lies past the bottom row, so the point is
            // clipped.
            Bitmap bitmap = new Bitmap(27, 38);
            using (Graphics graphics = Graphics.FromImage(bitmap))
            {
                graphics.PixelOffsetMode = PixelOffsetMode.HighQuality;
                graphics.SmoothingMode = SmoothingMode.AntiAlias;
                Rectangle rect = new Rectangle(0, 0, 26, 26);

                if (transparent)
                {
                    // Alpha 70 of 255, so red becomes ARGB(70,255,0,0); the Color property later
                    // reports this faded value, not the one passed in.
                    aColor = Color.FromArgb(70, aColor);
                    circleBrush = new SolidBrush(aColor);
                }
                else
                {
                    circleBrush = new SolidBrush(aColor);
                    tipBrush = new SolidBrush(aColor);
                    // The base spans x 3 to 23 at y 21, inside the circle's lower half, so only
                    // the part below the circle shows as the tip.
                    Point[] points = new Point[]
                    {
                        new Point(3, 21),
                        new Point(23, 21),
                        new Point(13, 39),
                    };
                    graphics.FillPolygon(tipBrush, points);
                }


                // Drawn after the tip so the circle covers the triangle's base edge.
                graphics.FillEllipse(circleBrush, rect);

                // Inset 5 px and 16 px across, so it shares the outer circle's center at (13,13).
                rect = new Rectangle(5, 5, 16, 16);

                if (transparent)
                {
                    centerBrush = new SolidBrush(Color.FromArgb(90, Color.DimGray));
                }
                else
                {
                    centerBrush = new SolidBrush(Color.FromArgb(23, 23, 23));
                }

                graphics.FillEllipse(centerBrush, rect);

                // tipBrush stays null in transparent mode, hence the checks; the fields keep
                // disposed brushes afterwards.
                if (circleBrush != null)
                {
                    circleBrush.Dispose();
                }
                if (centerBrush != null)
                {
                    centerBrush.Dispose();
                }
                if (tipBrush != null)
                {
                    tipBrush.Dispose();
                }

                // The bitmap is not disposed here; the caller owns it through Image.
                Image = bitmap;
                Color = aColor;
            }
        }

        public Image Image { get; private set; }
        public Color Color { get; private set; }
    }
}
