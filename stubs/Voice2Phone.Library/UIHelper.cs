// A small working replacement of the helper library the program was written against: control and resource helpers.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Voice2Phone.Library.Helpers
{
    public static class UIHelper
    {
        public static void SetRange(NumericUpDown control, int minValue, int maxValue, int increment)
        {
            control.Minimum = minValue;
            control.Maximum = maxValue;
            control.Increment = increment;
        }

        public static void ReleaseResource(IDisposable resource)
        {
            if (resource != null)
                resource.Dispose();
        }

        /// <summary>Builds the region covered by the pixels that differ from the transparent colour.</summary>
        public static Region RegionFromBitmap(Bitmap bitmap, Color transparent)
        {
            var region = new Region(Rectangle.Empty);
            int key = transparent.ToArgb();
            for (int y = 0; y < bitmap.Height; y++)
            {
                int x = 0;
                while (x < bitmap.Width)
                {
                    while (x < bitmap.Width && IsTransparent(bitmap.GetPixel(x, y), key))
                        x++;
                    int start = x;
                    while (x < bitmap.Width && !IsTransparent(bitmap.GetPixel(x, y), key))
                        x++;
                    if (x > start)
                        region.Union(new Rectangle(start, y, x - start, 1));
                }
            }
            return region;
        }

        private static bool IsTransparent(Color pixel, int key)
        {
            return pixel.A == 0 || pixel.ToArgb() == key;
        }
    }
}
