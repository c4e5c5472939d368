// Replaces the maker's image helper library (Zenvitor.ScreenCaptureImage). Does the real work with
// GDI+: rounded-rectangle paths and a grayscale copy of an image.
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;

namespace Zenvitor.ScreenCaptureImage
{
    public static class RoundedRectangle
    {
        /// <summary>
        /// A closed path around (x, y, width, height) with every corner rounded by radius.
        /// </summary>
        public static GraphicsPath Create(int x, int y, int width, int height, int radius)
        {
            int d = System.Math.Max(1, System.Math.Min(radius * 2, System.Math.Min(width, height)));
            GraphicsPath path = new GraphicsPath();
            path.AddArc(x, y, d, d, 180, 90);
            path.AddArc(x + width - d, y, d, d, 270, 90);
            path.AddArc(x + width - d, y + height - d, d, d, 0, 90);
            path.AddArc(x, y + height - d, d, d, 90, 90);
            path.CloseFigure();
            return path;
        }
    }

    /// <summary>
    /// Turns colours into their luminance grey (0.3 R + 0.59 G + 0.11 B), keeping alpha.
    /// </summary>
    public class GrayscaleEffect
    {
        public ColorMatrix Matrix
        {
            get
            {
                return new ColorMatrix(new[]
                {
                    new[] { 0.30f, 0.30f, 0.30f, 0, 0 },
                    new[] { 0.59f, 0.59f, 0.59f, 0, 0 },
                    new[] { 0.11f, 0.11f, 0.11f, 0, 0 },
                    new[] { 0f, 0, 0, 1, 0 },
                    new[] { 0f, 0, 0, 0, 1 }
                });
            }
        }
    }

    public static class ImageOperator
    {
        /// <summary>
        /// A new image with the effect applied; null when image is null.
        /// </summary>
        public static Image ApplyEffect(Image image, GrayscaleEffect effect)
        {
            if (image == null)
            {
                return null;
            }
            Bitmap result = new Bitmap(image.Width, image.Height, PixelFormat.Format32bppArgb);
            using (Graphics g = Graphics.FromImage(result))
            using (ImageAttributes attributes = new ImageAttributes())
            {
                attributes.SetColorMatrix(effect.Matrix);
                g.DrawImage(image, new Rectangle(0, 0, image.Width, image.Height), 0, 0, image.Width, image.Height, GraphicsUnit.Pixel, attributes);
            }
            return result;
        }
    }
}
