using System;
using System.Windows.Forms;

namespace Zenvitor.AudioRecorder.Controls
{
    /// <summary>
    /// Panel that AnimateShow unfolds from the top to its full height over a few timer ticks.
    /// </summary>
    public class AnimatePanel : Panel
    {
        private const int Steps = 6;
        private readonly Timer timer = new Timer();
        private int fullHeight;
        private int step;

        public AnimatePanel()
        {
            timer.Interval = 15;
            timer.Tick += OnTimerTick;
        }

        /// <summary>
        /// Shows the panel above its siblings, growing from height 0 to the height it had.
        /// </summary>
        public void AnimateShow()
        {
            if (timer.Enabled)
            {
                return;
            }
            fullHeight = this.Height;
            step = 0;
            this.Height = 0;
            this.Visible = true;
            this.BringToFront();
            timer.Start();
        }

        private void OnTimerTick(object sender, EventArgs e)
        {
            step++;
            if (step >= Steps)
            {
                timer.Stop();
                this.Height = fullHeight;
            }
            else
            {
                this.Height = fullHeight * step / Steps;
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
