/*
 * Hand-drawn vertical slider: the bottom edge is MinValue, the top is MaxValue, and curPos is the
 * pixel row of the current value. Value clamps its input, recomputes curPos through UpdatePos,
 * repaints and raises ValueChanged only on a real change. Dragging maps the mouse row to a value
 * through MousePosToValue, and a click without movement steps Value by Step toward the click.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Zenvitor.AudioRecorder.Controls
{
    [DefaultEvent("ValueChanged")]
    public class VerticalTrackBar : UserControl
    {
        /// <summary>
        /// Static brushes and pen shared by all instances.
        /// </summary>
        static Brush passedBrush = new SolidBrush(ResMgr.Table.ProcessBarPassed);
        static Brush futureBrush = new SolidBrush(ResMgr.Table.ProcessBarFuture);
        static Pen nowPen = new Pen(ResMgr.Table.ProcessBarPassed);

        private int minValue;
        private int maxValue = 100;

        private int val = 1;
        private int curPos;

        bool mouseIsDown = false;
        Point mouseDownPos = Point.Empty;

        private System.ComponentModel.IContainer components = null;

        [DefaultValue(0)]
        public int MinValue
        {
            get { return minValue; }
            set
            {
                if (minValue != value)
                {
                    minValue = value;
                    Invalidate();
                }
            }
        }

        [DefaultValue(100)]
        public int MaxValue
        {
            get { return maxValue; }
            set
            {
                if (maxValue != value)
                {
                    maxValue = value;
                    Invalidate();
                }
            }
        }

        [DefaultValue(1)]
        public int Value
        {
            get { return val; }
            set
            {
                // Clamps into MinValue..MaxValue before comparing: with 0..100, setting 130 stores
                // 100, and setting 100 again raises nothing.
                int newVal = value > MaxValue ? MaxValue : value < MinValue ? MinValue : value;
                if (val != newVal)
                {
                    val = newVal;
                    UpdatePos();
                    Invalidate();
                    
                    ValueChanged(this, EventArgs.Empty);
                }
            }
        }

        [DefaultValue(10)]
        public int Step { get; set; }

        /// <summary>
        /// Starts with an empty handler, so the setter can raise it without a null check.
        /// </summary>
        public event EventHandler ValueChanged = new EventHandler((c, e) => { });

        public VerticalTrackBar()
        {
            InitializeComponent();

            Step = 10;
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            // Resizing changes how many pixels each value takes, so curPos is recomputed.
            UpdatePos();
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            mouseIsDown = true;
            mouseDownPos = e.Location;
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            mouseIsDown = false;

            // Only a release at exactly the press point counts as a click; any movement makes it a
            // drag that OnMouseMove already handled. A click below the line lowers the value and a
            // click above raises it.
            if (e.Location == mouseDownPos)
            {
                if (e.Y > curPos)
                {
                    Value -= Step;
                }
                else if (e.Y < curPos)
                {
                    Value += Step;
                }
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (mouseIsDown)
            {
                MousePosToValue(e.Location);
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            // The bar is half the control width, centered by an offset of a quarter width; rows
            // 0..curPos use the future colour, the rest the passed colour, with a full-width line
            // at curPos.
            float barWidth = Width / 2f;
            float barX = barWidth / 2;

            e.Graphics.FillRectangle(futureBrush, barX, 0, barWidth, curPos + 1);
            e.Graphics.FillRectangle(passedBrush, barX, curPos + 1, barWidth, Height - 1 - curPos);

            e.Graphics.DrawLine(nowPen, 0, curPos, Width, curPos);

            if (!Enabled)
            {
                e.Graphics.FillRectangle(DisableMask.DisabledMaskBrush, barX, 0, barWidth, Height);
            }
        }

        private void MousePosToValue(Point pos)
        {
            // Rows at or past the edges snap to the ends, so dragging outside the control still
            // reaches MinValue or MaxValue.
            if (pos.Y >= Height - 1)
            {
                Value = MinValue;
                return;
            }
            if (pos.Y <= 0)
            {
                Value = MaxValue;
                return;
            }

            // Rows count up from the bottom: with Height 150 and range 0..100, Y = 74 gives posVal
            // 75 and Value 75 / 150 × 100 = 50.
            int posVal = Height - 1 - pos.Y;
            Value = (int)(MinValue + ((float)posVal / Height) * (MaxValue - MinValue));
        }

        private void UpdatePos()
        {
            // Inverse of MousePosToValue: Value 50 of 0..100 with Height 150 gives curVal 75 and
            // curPos 74. Value 100 gives −1, clamped to row 0, and Value 0 gives the bottom row
            // 149.
            int curVal = (int)(((float)(Value - MinValue) / (MaxValue - MinValue)) * Height);
            curPos = this.Height - 1 - curVal;

            if (curPos < 0)
            {
                curPos = 0;
                return;
            }

            if (curPos > Height - 1)
            {
                curPos = Height - 1;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // VerticalTrackBar
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Cursor = System.Windows.Forms.Cursors.Hand;
            this.DoubleBuffered = true;
            this.Name = "VerticalTrackBar";
            this.Size = new System.Drawing.Size(8, 150);
            this.ResumeLayout(false);
        }
    }
}
