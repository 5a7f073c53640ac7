/*
 * Holds its own copy of a bitmap, keeping the source's resolution, plus flags recording whether
 * the image was cropped or rotated.
 */
using System.Drawing;

namespace Gartetix.GartetixX.Types
{
    public class BufferBitmap
    {
        private Bitmap _bmp;

        public BufferBitmap(Bitmap bufferBitmap)
        {
            if (_bmp != null)
            {
                _bmp.Dispose();
            }

            // The copy means later disposal or edits of the caller's bitmap do not touch this one,
            // and SetResolution carries the source DPI over.
            _bmp = new Bitmap(bufferBitmap);
            _bmp.SetResolution(bufferBitmap.HorizontalResolution, bufferBitmap.VerticalResolution);
        }

        public Bitmap Bitmap
        {
            get { return _bmp; }
        }

        public bool Cropped { get; set; }
        public bool Rotated { get; set; }
    }
}
