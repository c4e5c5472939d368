/*
 * Seek bar that keeps processValue within 0..maxValue and paints a track in the future colour, the
 * passed part in the passed colour and a round thumb. Mouse down captures the pointer and sets
 * Seeking. Moves then update only dragValue, which OnPaint shows instead of processValue. Mouse up
 * releases the capture and commits the value under the release point. ValueAt and OnPaint map
 * between pixels and values over the same track, which runs from half a thumb in from the left to
 * half a thumb in from the right.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Zenvitor.AudioRecorder.Controls
{
    /// <summary>
    /// Horizontal playing-position bar (0..MaxValue). Every change of ProcessValue raises
    /// ProcessValueChanged. The user drags the thumb to seek: while dragging, Seeking is true and
    /// the bar follows the pointer without raising the event; on release the new value is set
    /// and the event raised once.
    /// </summary>
    [DefaultEvent("ProcessValueChanged")]
    public class PlayingProcssBar : Control
    {
        private static readonly int thumbDiameter = DpiHelper.GetScaledValue(8, ScaleXY.Y);
        private static readonly int barHeight = DpiHelper.GetScaledValue(4, ScaleXY.Y);

        private int maxValue = 100;
        private int processValue;
        /// <summary>
        /// Position under the pointer; it is used only while Seeking is true.
        /// </summary>
        private int dragValue;
        private bool mouseOn;

        /// <summary>
        /// The empty handler lets the event be raised without a null check.
        /// </summary>
        public event EventHandler ProcessValueChanged = (c, e) => { };

        public PlayingProcssBar()
        {
            this.SetStyle(ControlStyles.UserPaint
                          | ControlStyles.AllPaintingInWmPaint
                          | ControlStyles.OptimizedDoubleBuffer
                          | ControlStyles.ResizeRedraw
                          | ControlStyles.SupportsTransparentBackColor, true);
            this.BackColor = Color.Transparent;
            this.Cursor = Cursors.Hand;
        }

        #region Properties
        [DefaultValue(100)]
        public int MaxValue
        {
            get { return maxValue; }
            set
            {
                // A negative maximum becomes 0, and with 0 the bar neither starts a drag nor shows
                // the thumb.
                int newMax = Math.Max(0, value);
                if (maxValue != newMax)
                {
                    maxValue = newMax;
                    if (processValue > maxValue)
                    {
                        // Lowering the maximum below the position goes through the ProcessValue
                        // setter, so listeners get ProcessValueChanged.
                        ProcessValue = maxValue;
                    }
                    Invalidate();
                }
            }
        }

        /// <summary>
        /// Position, kept within 0..MaxValue.
        /// </summary>
        [DefaultValue(0)]
        public int ProcessValue
        {
            get { return processValue; }
            set
            {
                // With MaxValue 100, 150 becomes 100 and -5 becomes 0.
                int newValue = Math.Max(0, Math.Min(maxValue, value));
                if (processValue != newValue)
                {
                    processValue = newValue;
                    Invalidate();
                    // Raised synchronously on the thread that set the value.
                    ProcessValueChanged(this, EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// True while the user drags the thumb.
        /// </summary>
        [DefaultValue(false)]
        public bool Seeking { get; set; }
        #endregion

        #region Mouse
        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            // Only the left button seeks, and only when there is a range to seek in.
            if (e.Button == MouseButtons.Left && maxValue > 0)
            {
                Seeking = true;
                // Capture keeps the move and up messages coming while the pointer is outside the
                // bar.
                this.Capture = true;
                dragValue = ValueAt(e.X);
                Invalidate();
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (Seeking)
            {
                dragValue = ValueAt(e.X);
                Invalidate();
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (Seeking)
            {
                Seeking = false;
                this.Capture = false;
                int value = ValueAt(e.X);
                // The setter raises the event only on a change, so this branch raises it directly;
                // listeners hear of every finished drag, even one that ends at the old position.
                if (value == processValue)
                {
                    Invalidate();
                    ProcessValueChanged(this, EventArgs.Empty);
                }
                else
                {
                    ProcessValue = value;
                }
            }
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            mouseOn = true;
            Invalidate();
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            mouseOn = false;
            Invalidate();
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);
            // A drag that loses Enabled ends without committing: dragValue is dropped and no event
            // is raised.
            if (!Enabled && Seeking)
            {
                Seeking = false;
                this.Capture = false;
            }
            Invalidate();
        }

        /// <summary>
        /// Value under client x: the usable track leaves half a thumb at both ends.
        /// </summary>
        private int ValueAt(int x)
        {
            int left = thumbDiameter / 2;
            // Clamped to at least 1, so a bar no wider than the thumb causes no division by zero.
            int width = Math.Max(1, this.Width - thumbDiameter);
            // With Width 108 and thumb 8, left is 4 and the track is 100 px wide; x = 54 gives
            // ratio 0.5, which is 100 when MaxValue is 200. Any x left of 4 gives 0, and any x
            // past the track gives MaxValue.
            double ratio = Math.Max(0.0, Math.Min(1.0, (x - left) / (double)width));
            return (int)Math.Round(ratio * maxValue);
        }
        #endregion

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            var g = e.Graphics;
            // While dragging, the bar shows the pointer position rather than the committed value.
            int value = Seeking ? dragValue : processValue;
            int left = thumbDiameter / 2;
            int width = Math.Max(1, this.Width - thumbDiameter);
            int top = (this.Height - barHeight) / 2;
            // The product is taken as a long so that large values cannot overflow int: a width of
            // 100, value 30 and max 120 give 25 px.
            int passed = maxValue > 0 ? (int)((long)width * value / maxValue) : 0;

            using (var futureBrush = new SolidBrush(ResMgr.Table.ProcessBarFuture))
            {
                g.FillRectangle(futureBrush, left, top, width, barHeight);
            }
            if (passed > 0)
            {
                using (var passedBrush = new SolidBrush(ResMgr.Table.ProcessBarPassed))
                {
                    g.FillRectangle(passedBrush, left, top, passed, barHeight);
                }
            }

            // The thumb shows while the bar can be used and the pointer is on it or dragging.
            if (Enabled && maxValue > 0 && (mouseOn || Seeking))
            {
                g.SmoothingMode = SmoothingMode.AntiAlias;
                using (var thumbBrush = new SolidBrush(ResMgr.Table.ProcessBarPassed))
                {
                    // The thumb is centred on the end of the passed part.
                    g.FillEllipse(thumbBrush, left + passed - thumbDiameter / 2, (this.Height - thumbDiameter) / 2, thumbDiameter, thumbDiameter);
                }
            }
            if (!Enabled)
            {
                // The mask covers only the track.
                g.FillRectangle(DisableMask.DisabledMaskBrush, left, top, width, barHeight);
            }
        }
    }
}
