using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Zenvitor.AudioRecorder.Controls
{
    /// <summary>
    /// Round image button: the image (ImageSize, centred) changes on hover and press, and
    /// RegionClick is raised only for clicks inside the circle.
    /// </summary>
    [DefaultEvent("RegionClick")]
    public class CircleButton : UserControl
    {
        private Image normalImage;
        private Image hoverImage;
        private Image downImage;
        private Size imageSize = DpiHelper.GetScaledSize(34, 34);
        private string toolTipText = "";
        private bool mouseInRegion;
        private bool mouseDown;
        private readonly ToolTip toolTip = new ToolTip();

        public event EventHandler RegionClick = (c, e) => { };

        public CircleButton()
        {
            this.SetStyle(ControlStyles.UserPaint
                          | ControlStyles.AllPaintingInWmPaint
                          | ControlStyles.OptimizedDoubleBuffer
                          | ControlStyles.ResizeRedraw
                          | ControlStyles.SupportsTransparentBackColor, true);
            this.BackColor = Color.Transparent;
            this.Size = imageSize;
        }

        #region Properties
        public Image NormalImage
        {
            get { return normalImage; }
            set { normalImage = value; Invalidate(); }
        }

        public Image HoverImage
        {
            get { return hoverImage; }
            set { hoverImage = value; Invalidate(); }
        }

        public Image DownImage
        {
            get { return downImage; }
            set { downImage = value; Invalidate(); }
        }

        public Size ImageSize
        {
            get { return imageSize; }
            set { imageSize = value; Invalidate(); }
        }

        public string ToolTipText
        {
            get { return toolTipText; }
            set
            {
                toolTipText = value ?? "";
                toolTip.SetToolTip(this, toolTipText);
            }
        }
        #endregion

        public void SetImages(Image normal, Image hover, Image down)
        {
            normalImage = normal;
            hoverImage = hover;
            downImage = down;
            Invalidate();
        }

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

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            var image = mouseDown && mouseInRegion && downImage != null ? downImage
                      : mouseInRegion && hoverImage != null ? hoverImage
                      : normalImage;
            var rect = ImageRect;
            if (image == null)
            {
                return;
            }
            if (Enabled)
            {
                e.Graphics.DrawImage(image, rect);
            }
            else
            {
                using (var bmp = new Bitmap(image, rect.Size))
                    ControlPaint.DrawImageDisabled(e.Graphics, bmp, rect.X, rect.Y, Color.Transparent);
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
            mouseDown = false;
            Invalidate();
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (e.Button == MouseButtons.Left)
            {
                mouseDown = true;
                Invalidate();
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            mouseDown = false;
            Invalidate();
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            if (e.Button == MouseButtons.Left && Enabled && InCircle(e.Location))
            {
                RegionClick(this, EventArgs.Empty);
            }
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);
            Invalidate();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                toolTip.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
