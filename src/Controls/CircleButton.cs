using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Zenvitor.AudioRecorder.Controls
{
    /// <summary>
    /// Round image button: the image (ImageSize, centred) changes on hover and press, and
    /// RegionClick is raised only for clicks inside the circle. Images, tooltip and pressed
    /// state are ImageButton's.
    /// </summary>
    [DefaultEvent("RegionClick")]
    public class CircleButton : ImageButton
    {
        private Size imageSize = DpiHelper.GetScaledSize(34, 34);
        private bool mouseInRegion;

        public event EventHandler RegionClick = (c, e) => { };

        public CircleButton()
        {
            // The hand shows only over the circle (OnMouseMove); elsewhere the parent's cursor.
            this.Cursor = null;
            this.Size = imageSize;
        }

        #region Properties
        public Size ImageSize
        {
            get { return imageSize; }
            set { imageSize = value; Invalidate(); }
        }

        public string ToolTipText
        {
            get { return TooltipText; }
            set { TooltipText = value; }
        }

        /// <summary>
        /// Kept for the designers that set it; the button never sizes itself (AutoSize is off).
        /// </summary>
        [DefaultValue(AutoSizeMode.GrowOnly)]
        public AutoSizeMode AutoSizeMode { get; set; } = AutoSizeMode.GrowOnly;
        #endregion

        /// <summary>
        /// The circle of diameter ImageSize centred in the control.
        /// </summary>
        private Rectangle ImageRect
        {
            get
            {
                return new Rectangle((this.Width - imageSize.Width) / 2, (this.Height - imageSize.Height) / 2, imageSize.Width, imageSize.Height);
            }
        }

        private bool InCircle(Point p)
        {
            var r = ImageRect;
            double rx = r.Width / 2.0, ry = r.Height / 2.0;
            if (rx <= 0 || ry <= 0)
                return false;
            double dx = (p.X - (r.X + rx)) / rx, dy = (p.Y - (r.Y + ry)) / ry;
            return dx * dx + dy * dy <= 1.0;
        }

        /// <summary>
        /// Hover and pressed images only while the pointer is in the circle; disabled, the image is greyed.
        /// </summary>
        protected override void PaintImage(Graphics g)
        {
            var image = MouseIsDown && mouseInRegion && DownImage != null ? DownImage
                      : mouseInRegion && HoverImage != null ? HoverImage
                      : NormalImage;
            var rect = ImageRect;
            if (image == null)
            {
                return;
            }
            if (Enabled)
            {
                g.DrawImage(image, rect);
            }
            else
            {
                using (var bmp = new Bitmap(image, rect.Size))
                    ControlPaint.DrawImageDisabled(g, bmp, rect.X, rect.Y, Color.Transparent);
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            bool inRegion = Enabled && InCircle(e.Location);
            if (inRegion != mouseInRegion)
            {
                mouseInRegion = inRegion;
                this.Cursor = inRegion ? Cursors.Hand : Cursors.Default;
                Invalidate();
            }
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            mouseInRegion = false;
            MouseIsDown = false;
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            if (e.Button == MouseButtons.Left && Enabled && InCircle(e.Location))
            {
                RegionClick(this, EventArgs.Empty);
            }
        }
    }
}
