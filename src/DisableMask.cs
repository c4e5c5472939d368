/*
 * Shared GDI+ objects for drawing a disabled look. DisabledMaskBrush paints half-transparent white
 * over an area. DisabledImgAttr draws images at half their alpha.
 */
using System.Drawing;
using System.Drawing.Imaging;

namespace Zenvitor.AudioRecorder
{
    public static class DisableMask
    {
        public static readonly ImageAttributes DisabledImgAttr;
        public static readonly Brush DisabledMaskBrush;

        static DisableMask()
        {
            var img = new ImageAttributes();
            DisabledMaskBrush = new SolidBrush(Color.FromArgb(128, 255, 255, 255));

            // The identity diagonal keeps red, green and blue unchanged, while the 0.5 scales
            // alpha: a fully opaque pixel (255) becomes about 127.
            var cm = new ColorMatrix(new float[][]{
                    new float[]{1, 0, 0, 0, 0},
                    new float[]{0, 1, 0, 0, 0},
                    new float[]{0, 0, 1, 0, 0},
                    new float[]{0, 0, 0, 0.5F, 0},
                    new float[]{0, 0, 0, 0, 1}
                });

            img.SetColorMatrix(cm);

            DisabledImgAttr = img;
        }
    }
}
