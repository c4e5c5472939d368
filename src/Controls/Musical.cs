/*
 * One animated note that flies in a straight line from a start point to a target, fading in near
 * the start and out near the target. The owning view sets OriginalPoint, OriginalRegion, Final,
 * CreateTime, ImageIndex, Size and Velocity. It then calls Update each tick with the tick count
 * and client area, and calls Draw when painting. Update rescales the start point to the current
 * area, places the note by elapsed ticks, and sets OutDate once the note is within 8 pixels of
 * Final. The fade factor lives in the alpha entry of matrixItems, which Draw also uses to shrink
 * the image.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;

using Zenvitor.AudioRecorder.Controls;
using ResMgr = Zenvitor.AudioRecorder.ResMgr;

namespace Zenvitor.AudioRecorder.Controls
{
    public class Musical
    {
        static Musical()
        {
            // Images and presetSizes hold seven entries each and are indexed together by
            // ImageIndex, so their orders must stay matched.
            Images = new Image[] {
                ResMgr.Table.Musical1,
                ResMgr.Table.Musical2,
                ResMgr.Table.Musical3,
                ResMgr.Table.Musical4,
                ResMgr.Table.Musical5,
                ResMgr.Table.Musical6,
                ResMgr.Table.Musical7,
            };

            presetSizes = new Size[] {
                DpiHelper.GetScaledSize(34, 35),
                DpiHelper.GetScaledSize(27, 42),
                DpiHelper.GetScaledSize(21, 40),
                DpiHelper.GetScaledSize(23, 39),
                DpiHelper.GetScaledSize(23, 39),
                DpiHelper.GetScaledSize(28, 37),
                DpiHelper.GetScaledSize(37, 38)
            };
        }

        public PointF Location { get; set; }

        public PointF OriginalPoint { get; set; }
        public RectangleF OriginalRegion { get; set; }

        public PointF Final { get; set; }

        /// <summary>
        /// Recomputed by UpdateOrigin on every Update, so the start point follows window resizing.
        /// </summary>
        public PointF Origin { get; private set; }

        /// <summary>
        /// Tick count at creation; CalculateCurLocation measures the distance travelled from this.
        /// </summary>
        public int CreateTime { get; set; }

        public bool OutDate { get; set; }

        public double Velocity { get; set; }

        public int ImageIndex { get; set; }

        private static readonly float fadingDistance = 60;

        public Size Size { get; set; }

        private static Image[] Images = new Image[0];

        private static Size[] presetSizes = new Size[0];
        public static Size[] PresetSizes
        {
            get { return presetSizes; }
        }

        /// <summary>
        /// Identity colour matrix. Only entry [3][3], the alpha scale, is changed by the fade
        /// methods, and Draw reuses the same value to scale the drawn size.
        /// </summary>
        private float[][] matrixItems = new float[][] {
            new float[] {1, 0, 0, 0, 0},
            new float[] {0, 1, 0, 0, 0},
            new float[] {0, 0, 1, 0, 0},
            new float[] {0, 0, 0, 1, 0},
            new float[] {0, 0, 0, 0, 1},
        };

        private bool fading;

        public Musical()
        {
            Velocity = 2;
            OutDate = false;
        }

        public void Update(int curTime, RectangleF curRegion)
        {
            //与窗口一起变化
            UpdateOrigin(curRegion);

            //计算当前位置
            this.Location = CalculateCurLocation(curTime);

            //计算与终点的距离
            double distanceToFinal = Math.Sqrt(Math.Pow(Final.X - Location.X, 2) + Math.Pow(Final.Y - Location.Y, 2));

            // Within 8 pixels the note counts as arrived; the view then removes it, and OnPaint
            // skips it.
            OutDate = distanceToFinal < 8;

            if (!OutDate)
            {
                UpdateFadingOut(distanceToFinal);

                // Fade-out is checked first and wins. Fade-in is only considered when the note is
                // farther than fadingDistance from the target.
                if (!fading)
                {
                    double distanceFromOrigin = Math.Sqrt(Math.Pow(Origin.X - Location.X, 2) + Math.Pow(Origin.Y - Location.Y, 2));
                    UpdateFadingIn(distanceFromOrigin);
                }
            }
        }

        /// <summary>
        /// Maps OriginalPoint proportionally from the region it was created in into curRegion. With
        /// OriginalRegion 0,0,884,592, point 100,100 and a region half that size at 0,0, Origin
        /// becomes 50,50.
        /// </summary>
        public void UpdateOrigin(RectangleF curRegion)
        {
            var pointX = (OriginalPoint.X - OriginalRegion.X) / OriginalRegion.Width * curRegion.Width + curRegion.X;
            var pointY = (OriginalPoint.Y - OriginalRegion.Y) / OriginalRegion.Height * curRegion.Height + curRegion.Y;
            Origin = new PointF(pointX, pointY);
        }

        public void Draw(Graphics graphics)
        {
            //可能为空
            Image image = GetImage();
            if (image == null)
                return;

            if (fading)
            {
                // Example: a 34 by 35 note halfway through a fade (alpha 0.5) is drawn 17 by 17,
                // half transparent, still centred on Location.
                float scale = matrixItems[3][3];
                int actureSizeWidth = (int)(Size.Width * scale);
                int actureSizeHeigth = (int)(Size.Height * scale);

                var colorMatrix = new System.Drawing.Imaging.ColorMatrix(matrixItems);
                using (var imageAtt = new ImageAttributes())
                {
                    imageAtt.SetColorMatrix(colorMatrix);

                    graphics.DrawImage(image,
                        new Rectangle((int)Location.X - actureSizeWidth / 2, (int)Location.Y - actureSizeHeigth / 2, actureSizeWidth, actureSizeHeigth),
                        0, 0, image.Width, image.Height,
                        GraphicsUnit.Pixel, imageAtt);
                }
            }
            else
            {
                graphics.DrawImage(image, new RectangleF(Location.X - Size.Width / 2, Location.Y - Size.Height / 2, Size.Width, Size.Height));
            }
        }

        private PointF CalculateCurLocation(int curTime)
        {
            double totalLength = Math.Sqrt(Math.Pow(Final.X - Origin.X, 2) + Math.Pow(Final.Y - Origin.Y, 2));
            // Distance grows linearly with elapsed ticks. With Origin 0,0, Final 300,400 (length
            // 500), Velocity 2 and 100 ticks, passed is 200 and the ratio 0.4, giving 120,160.
            // Once passed reaches the length, or the length is zero, Final is returned.
            double passedLength = (curTime - CreateTime) * Velocity;
            if (totalLength > passedLength)
            {
                double curX = passedLength / totalLength * (Final.X - Origin.X) + Origin.X;
                double curY = passedLength / totalLength * (Final.Y - Origin.Y) + Origin.Y;
                return new PointF((float)curX, (float)curY);
            }
            else
            {
                return Final;
            }
        }

        /// <summary>
        /// An out-of-range index yields null, and Draw then draws nothing.
        /// </summary>
        private Image GetImage()
        {
            if (ImageIndex < 0 || ImageIndex >= Images.Length)
                return null;

            return Images[ImageIndex];
        }

        private void UpdateFadingIn(double distanceFromOrigin)
        {
            // Alpha and scale rise linearly from 0 at Origin to 1 at fadingDistance (60 pixels);
            // beyond that the note is drawn normally.
            if (distanceFromOrigin <= fadingDistance)
            {
                fading = true;
                matrixItems[3][3] = (float)distanceFromOrigin / fadingDistance;
            }
            else
            {
                fading = false;
            }
        }

        private void UpdateFadingOut(double distanceToFinal)
        {
            // The lower bound excludes a distance of exactly zero. At 30 pixels from Final, alpha
            // and scale are both 0.5.
            if (distanceToFinal <= fadingDistance && distanceToFinal > 0)
            {
                fading = true;
                matrixItems[3][3] = (float)distanceToFinal / fadingDistance;
            }
            else
            {
                fading = false;
            }
        }
    }
}
