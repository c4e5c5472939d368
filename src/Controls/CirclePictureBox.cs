/*
 * Draws the Image clipped to an ellipse that fills the control, rotated about its centre by an
 * angle. A 50 ms timer advances that angle 3 degrees per tick, one full turn in about six seconds.
 * StopRotation keeps the angle, so StartRotation resumes from where it stopped. ResetRotation sets
 * the angle back to zero and repaints the image upright.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Zenvitor.AudioRecorder.Controls
{
    /// <summary>
    /// Picture box that shows its image as a disc, which turns while playing: StartRotation turns
    /// it, StopRotation holds it at its angle, ResetRotation stops it and turns it back upright.
    /// </summary>
    public class CirclePictureBox : PictureBox
    {
        private const float DegreesPerTick = 3f;
        private readonly Timer timer = new Timer();
        private float angle;

        public CirclePictureBox()
        {
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer
                          | ControlStyles.AllPaintingInWmPaint
                          | ControlStyles.ResizeRedraw, true);
            timer.Interval = 50;
            timer.Tick += (s, e) =>
            {
                // The modulo keeps the angle within 0 to 360, for example 357 plus 3 gives 0
                // rather than 360.
                angle = (angle + DegreesPerTick) % 360f;
                Invalidate();
            };
        }

        public void StartRotation()
        {
            timer.Start();
        }

        public void StopRotation()
        {
            timer.Stop();
        }

        public void ResetRotation()
        {
            timer.Stop();
            angle = 0;
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs pe)
        {
            var g = pe.Graphics;
            var rect = new Rectangle(0, 0, this.Width - 1, this.Height - 1);
            if (this.Image == null || rect.Width <= 0 || rect.Height <= 0)
            {
                return;
            }
            // Save, with Restore in the finally block, undoes the clip and the transforms even if
            // drawing throws, so later painting is not left clipped or rotated.
            var state = g.Save();
            try
            {
                g.SmoothingMode = SmoothingMode.AntiAlias;
                g.InterpolationMode = InterpolationMode.HighQualityBilinear;
                using (var path = new GraphicsPath())
                {
                    path.AddEllipse(rect);
                    g.SetClip(path);
                }
                // Rotation about the centre means moving the origin there, rotating, then moving
                // it back. The rectangle is one pixel short of the control, so for a control 101
                // pixels wide cx is 50.
                float cx = rect.Width / 2f, cy = rect.Height / 2f;
                g.TranslateTransform(cx, cy);
                g.RotateTransform(angle);
                g.TranslateTransform(-cx, -cy);
                g.DrawImage(this.Image, rect);
            }
            finally
            {
                g.Restore(state);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                timer.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
