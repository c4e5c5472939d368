/*
 * Draws a small animated bar graphic in place of text when the cell's Value is PLAYING or PAUSED.
 * Six frames of five bars each are computed once, scaled for DPI, and shared by all cells. Setting
 * PLAYING starts a timer that repaints the cell every 200 ms, and each repaint advances the frame.
 * PAUSED stops the timer but keeps the current frame on screen. Any other value disposes the timer
 * and draws nothing.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Zenvitor.AudioRecorder.Controls
{
    public class DataGridViewWaveCell : System.Windows.Forms.DataGridViewTextBoxCell
    {
        public static readonly string PLAYING;
        public static readonly string PAUSED;
        public static readonly string NONE;
        /// <summary>
        /// The order matters here: CalcRects reads WaveSize, so WaveSize must be assigned before
        /// the rectangle table is built.
        /// </summary>
        static DataGridViewWaveCell()
        {
            PLAYING = "1";
            PAUSED = "0";
            NONE = "";
            waveBrush = new SolidBrush(Color.FromArgb(114, 190, 212));
            WaveSize = new SizeF(DpiHelper.GetScaledValue(14f, ScaleXY.X), DpiHelper.GetScaledValue(14f, ScaleXY.Y));
            ColumnRects = CalcRects();
        }

        private static Brush waveBrush;
        private static readonly SizeF WaveSize;
        private const int FrameCount = 6;
        private const int ColumnCount = 5;
        private static RectangleF[][] ColumnRects;

        private Timer timer;
        private int frameIndex;

        private string customValue = NONE;
        public string Value
        {
            get { return customValue; }
            set
            {
                // Timer handling runs only when the value actually changes, but the cell is
                // repainted on every assignment.
                if (customValue != value)
                {
                    customValue = value;
                    OnCustomValueChanged();
                }
                this.Invalidate();
            }
        }

        /// <summary>
        /// InvalidateCell followed by Update forces an immediate repaint. While the cell is not in
        /// a grid, for example as a column template, this does nothing.
        /// </summary>
        public void Invalidate()
        {
            if (this.DataGridView != null)
            {
                this.DataGridView.InvalidateCell(this);
                this.DataGridView.Update();
            }
        }

        public DataGridViewWaveCell():base()
        {
            // customValue already equals NONE here, so no change handling runs. Invalidate also
            // does nothing because no grid is attached yet.
            Value = NONE;
        }

        protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex, DataGridViewElementStates cellState, object value, object formattedValue, string errorText, DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
        {
            // The content-foreground flag is removed before the base paint so the base never draws
            // the cell's text. The cell draws its own graphic instead, only if that part was
            // requested.
            bool paintContent = (paintParts & DataGridViewPaintParts.ContentForeground) == DataGridViewPaintParts.ContentForeground;//cache
            paintParts &= ~DataGridViewPaintParts.ContentForeground;//handle content ourself
            base.Paint(graphics, clipBounds, cellBounds, rowIndex, cellState, value, formattedValue, errorText, cellStyle, advancedBorderStyle, paintParts);

            if (paintContent)
            {
                // Any exception thrown while drawing the graphic is swallowed, so a drawing
                // failure leaves only the base-painted cell.
                try
                {
                    PaintContentForeground(graphics, cellBounds);
                }
                catch
                {
                }
            }
        }

        private void PaintContentForeground(Graphics graphics, Rectangle cellBounds)
        {
            if (Value != PLAYING && Value != PAUSED)
                return;

            // The frame advances on every paint while PLAYING, not only on timer ticks. Extra
            // repaints such as scrolling or resizing therefore also move the animation forward.
            if (Value == PLAYING)
            {
                frameIndex++;
            }
            // This wraps the frame index back to 0 after frame 5, and also resets a stale index
            // while paused.
            if (frameIndex >= FrameCount)
            {
                frameIndex = 0;
            }

            //计算偏移量
            PointF wavePos = new PointF(cellBounds.Left + (cellBounds.Width - WaveSize.Width) / 2, cellBounds.Top + (cellBounds.Height - WaveSize.Height) / 2);
            // RectangleF is a struct, so each element is a copy. Offset moves only the copy, and
            // the shared table stays relative to the origin.
            RectangleF[] rects = new RectangleF[ColumnCount];
            for (int i = 0; i < ColumnCount; i++)
            {
                rects[i] = ColumnRects[frameIndex][i];
                rects[i].Offset(wavePos);
            }
            graphics.FillRectangles(waveBrush, rects);
        }

        private void OnCustomValueChanged()
        {
            if (Value == PLAYING)
            {
                // The timer is created lazily and reused while PLAYING or PAUSED; any other value
                // releases it.
                if (timer == null)
                {
                    timer = new System.Windows.Forms.Timer();
                    // Each tick invalidates the cell, and the resulting repaint advances one
                    // frame, so a full six-frame cycle takes about 1.2 seconds.
                    timer.Interval = 200;
                    timer.Tick += (s, e) => 
                    {
                        Invalidate();
                    };
                }
                timer.Start();
            }
            else if (timer != null)
            {
                timer.Stop();
                // When paused, the stopped timer is kept so that a later PLAYING reuses it instead
                // of creating a new one.
                if (Value != PAUSED)
                {
                    timer.Dispose();
                    timer = null;
                }
            }
        }

        protected override void OnDataGridViewChanged()
        {
            base.OnDataGridViewChanged();
            // When the cell is detached from its grid, the timer is only stopped, not disposed. It
            // restarts if the cell is attached again while PLAYING.
            if (timer != null)
            {
                if (this.DataGridView == null)
                    timer.Stop();
                else if (Value == PLAYING)
                    timer.Start();
            }
        }

        /// <summary>
        /// Heights are stored frame by frame: frame i uses heights[i*5] through heights[i*5+4].
        /// </summary>
        private static RectangleF[][] CalcRects()
        {
            RectangleF[][] colRects = new RectangleF[FrameCount][];
            float[] heights = new float[]
            {
                4, 10, 8, 5, 10, 8,
                10, 8, 9, 10, 5, 9,
                12, 6, 7, 5, 10, 12,
                6, 10, 8, 9, 12, 7,
                7, 8, 4, 6, 7, 5
            };
            // This guards against the height table getting out of step with the frame and column
            // counts.
            if (FrameCount * ColumnCount != heights.Length)
            {
                throw new NotSupportedException(string.Format("Frame count:{0}, ColumnCount count:{1}, Heights:{2}.", FrameCount, ColumnCount, heights.Length));
            }
            if (DpiHelper.Scaled)
            {
                for (int j = 0; j < heights.Length; j++)
                {
                    heights[j] = DpiHelper.GetScaledValue(heights[j], ScaleXY.Y);
                }
            }
            // The 14 width units are split into five bars, each 2 units wide with a 1-unit gap.
            // Bars start at units 0, 3, 6, 9 and 12, and the last one ends exactly at unit 14.
            float colWidth = WaveSize.Width / 14;
            for (int i = 0; i < FrameCount; i++)
            {
                int startIndex = i * ColumnCount;
                colRects[i] = new RectangleF[ColumnCount];
                for (int j = 0; j < ColumnCount; j++)
                {
                    float height = heights[startIndex + j];
                    // Bars are anchored to the bottom edge. For example, a bar of height 4 in a
                    // box 14 high starts at y = 10.
                    colRects[i][j] = new RectangleF(colWidth * 3 * j, WaveSize.Height - height, colWidth * 2, height);
                }
            }
            return colRects;
        }

    }
}
