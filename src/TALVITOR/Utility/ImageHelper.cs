// ImageHelper: scaled-down copies of images, keeping their proportions.
using System.Drawing;
using System.Drawing.Drawing2D;

namespace TALVITOR.Utility
{
    public static class ImageHelper
    {
        /// <summary>
        /// A copy of the image scaled to the given width, drawn over the background colour.
        /// </summary>
        public static Image BuildThumbnailImage(Image image, int width, Color background)
        {
            if (width < 1)
            {
                width = 1;
            }
            int height = System.Math.Max(1, (int)System.Math.Round((double)image.Height * width / image.Width));
            Bitmap bmp = new Bitmap(width, height);
            using (Graphics g = Graphics.FromImage(bmp))
            {
                g.Clear(background);
                g.InterpolationMode = InterpolationMode.HighQualityBicubic;
                g.SmoothingMode = SmoothingMode.HighQuality;
                g.DrawImage(image, new Rectangle(0, 0, width, height));
            }
            return bmp;
        }

        /// <summary>
        /// The image scaled down to maxWidth when it is wider; otherwise the image itself.
        /// </summary>
        public static Image BuildThumbnailImage(Image image, int maxWidth)
        {
            if (image == null || image.Width <= maxWidth)
            {
                return image;
            }
            return BuildThumbnailImage(image, maxWidth, Color.Transparent);
        }
    }
}
