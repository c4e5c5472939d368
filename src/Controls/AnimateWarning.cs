/*
 * Shows a small red round warning sign with a white "!" beside an input, painted in code rather
 * than from an image, and makes it blink. Warn makes the sign visible, lifts it above its siblings
 * and starts a 150 ms timer whose ticks toggle it between drawn and blank. After six ticks the
 * timer stops and the sign stays drawn and visible. TipText sets the tooltip shown when the
 * pointer rests on it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Zenvitor.AudioRecorder.Controls
{
    /// <summary>
    /// Small warning sign beside an input (a picture box, as the designer code initializes it).
    /// Warn shows it and makes it blink a few times; TipText is its tooltip.
    /// </summary>
    public class AnimateWarning : PictureBox
    {
        private const int BlinkTicks = 6;
        private readonly Timer timer = new Timer();
        private readonly ToolTip toolTip = new ToolTip();
        private string tipText = "";
        private int ticks;
        private bool dimmed;

        public AnimateWarning()
        {
            // UserPaint with double buffering lets OnPaint draw the whole sign without flicker.
            // SupportsTransparentBackColor is required for the transparent BackColor set next, so
            // the corners outside the disc show the parent.
            this.SetStyle(ControlStyles.UserPaint
                          | ControlStyles.AllPaintingInWmPaint
                          | ControlStyles.OptimizedDoubleBuffer
                          | ControlStyles.ResizeRedraw
                          | ControlStyles.SupportsTransparentBackColor, true);
            this.BackColor = Color.Transparent;
            this.Size = DpiHelper.GetScaledSize(16, 16);
            timer.Interval = 150;
            timer.Tick += OnTimerTick;
        }

        public string TipText
        {
            get { return tipText; }
            set
            {
                tipText = value ?? "";
                toolTip.SetToolTip(this, tipText);
            }
        }

        /// <summary>
        /// Makes the sign visible and blinks it.
        /// </summary>
        public void Warn()
        {
            this.Visible = true;
            this.BringToFront();
            // Resetting the counter and the flag restarts a blink that is already running, so it
            // always begins again with the sign drawn.
            ticks = 0;
            dimmed = false;
            timer.Start();
            Invalidate();
        }

        private void OnTimerTick(object sender, EventArgs e)
        {
            ticks++;
            dimmed = !dimmed;
            // Tracing six ticks: dimmed becomes true, false, true, false, true, then it is forced
            // false here. The sign blanks three times over about 900 ms and ends drawn.
            if (ticks >= BlinkTicks)
            {
                timer.Stop();
                dimmed = false;
            }
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            if (dimmed)
            {
                return;
            }
            var rect = new Rectangle(0, 0, this.Width - 1, this.Height - 1);
            // A red round sign with "!", drawn without an image.
            e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            using (var brush = new SolidBrush(Color.FromArgb(231, 76, 60)))
            {
                e.Graphics.FillEllipse(brush, rect);
            }
            TextRenderer.DrawText(e.Graphics, "!", Fonts.Font12Bold, this.ClientRectangle, Color.White,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.NoPadding);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                timer.Dispose();
                toolTip.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
