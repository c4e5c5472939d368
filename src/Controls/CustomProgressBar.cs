/*
 * Draws a flat progress bar whose Value always stays between Minimum and Maximum. It fills the
 * whole client area with BackColor, then fills a left-aligned strip with ForeColor whose width is
 * proportional to the value. A setter repaints only when the stored number actually changes.
 * Moving a bound also pulls Value back inside the new range. Both colors come from the resource
 * table at construction.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Zenvitor.AudioRecorder.Controls
{
    public partial class CustomProgressBar : CustomUserControl
    {
        [DefaultValue(0)]
        public long Minimum
        {
            get
            {
                return min;
            }
            set
            {
                // A Minimum above the current Maximum is silently ignored, so when shifting the
                // range upward, set Maximum first.
                if (min != value && value <= this.Maximum)
                {
                    min = value;

                    if (this.Value < min)
                        this.Value = min;

                    this.Invalidate();
                }
            }
        }

        [DefaultValue(100)]
        public long Maximum
        {
            get
            {
                return max;
            }
            set
            {
                // A Maximum below the current Minimum is silently ignored, so when shifting the
                // range downward, set Minimum first.
                if (max != value && value >= this.Minimum)
                {
                    max = value;

                    if (Value > max)
                        Value = max;

                    this.Invalidate();
                }
            }
        }

        [DefaultValue(0)]
        public long Value
        {
            get
            {
                return val;
            }
            set
            {
                // The value is clamped rather than rejected. For example, setting 150 with a range
                // of 0..100 stores 100, and setting -5 stores 0.
                long v = (value > Maximum) ? Maximum : ((value < Minimum) ? Minimum : value);

                if (val != v)
                {
                    val = v;
                    this.Invalidate();
                }
            }
        }

        public CustomProgressBar()
        {
            InitializeComponent();

            BackColor = ResMgr.Table.ProgressBackColor;
            ForeColor = ResMgr.Table.ProgressNormalForeColor;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            PaintCustomly(e.Graphics);
        }

        private void PaintCustomly(Graphics graphics)
        {
            using (Brush brush = new SolidBrush(BackColor))
            {
                graphics.FillRectangle(brush, this.ClientRectangle);
            }

            using (Brush brush = new SolidBrush(ForeColor))
            {
                // A full bar is drawn directly. This also covers Minimum == Maximum, which the
                // next branch excludes to avoid dividing by zero.
                if (Value == Maximum)
                {
                    graphics.FillRectangle(brush, this.ClientRectangle);
                }
                else if (Value > Minimum && Maximum > Minimum)
                {
                    long part = (Value - Minimum);

                    // The multiplication is done in long before dividing, so precision is kept.
                    // For example, a width of 320 and a value of 25 in 0..100 gives 320*25/100 =
                    // 80 pixels.
                    Rectangle rc = new Rectangle(this.ClientRectangle.Left, this.ClientRectangle.Top,
                        (int)(this.ClientRectangle.Width * part / (Maximum - Minimum)), this.ClientRectangle.Height);


                    graphics.FillRectangle(brush, rc);
                }
            }
        }

        /// <summary>
        /// These defaults match the DefaultValue attributes on the properties: 100, 0 and 0.
        /// </summary>
        long max = 100;
        long min;
        long val;
    }
}
