using System.Drawing;
using System.Drawing.Drawing2D;

namespace Gartetix.GartetixX.Types
{
    public class MarkerImage
    {
        private SolidBrush solidBrush1;
        private SolidBrush solidBrush2;
        private SolidBrush solidBrush3;

        public MarkerImage(Color aColor, bool transparent)
        {
            Bitmap bitmap = new Bitmap(27, 38);
            using (Graphics graphics = Graphics.FromImage(bitmap))
            {
                graphics.PixelOffsetMode = PixelOffsetMode.HighQuality;
                graphics.SmoothingMode = SmoothingMode.AntiAlias;
                Rectangle rect = new Rectangle(0, 0, 26, 26);

                if (transparent)
                {
                    aColor = Color.FromArgb(70, aColor);
                    solidBrush1 = new SolidBrush(aColor);
                }
                else
                {
                    solidBrush1 = new SolidBrush(aColor);
                    solidBrush3 = new SolidBrush(aColor);
                    Point[] points = new Point[]
                    {
                        new Point(3, 21),
                        new Point(23, 21),
                        new Point(13, 39),
                    };
                    graphics.FillPolygon(solidBrush3, points);
                }


                graphics.FillEllipse(solidBrush1, rect);

                rect = new Rectangle(5, 5, 16, 16);

                if (transparent)
                {
                    Color aLightColor = Color.FromArgb(90, Color.DimGray);
                    solidBrush2 = new SolidBrush(aLightColor);
                }
                else
                {
                    solidBrush2 = new SolidBrush(Color.FromArgb(23, 23, 23));
                }

                graphics.FillEllipse(solidBrush2, rect);

                if (solidBrush1 != null)
                {
                    solidBrush1.Dispose();
                }
                if (solidBrush2 != null)
                {
                    solidBrush2.Dispose();
                }
                if (solidBrush3 != null)
                {
                    solidBrush3.Dispose();
                }

                Image = bitmap;
                Color = aColor;
            }
        }

        public Image Image { get; private set; }
        public Color Color { get; private set; }
    }
}
