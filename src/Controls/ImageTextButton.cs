/*
 * A clickable control that draws an image followed by text. The image and the text color switch
 * among normal, hover and pressed states, which are tracked from mouse enter, leave, down and up
 * events. The three images are supplied through SetImages. The control does not resize itself:
 * call UpdateWidth after changing TextStr, ImageSize, HPadding or Font so the width fits the
 * content. In the designer a dotted outline marks the bounds.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Zenvitor.AudioRecorder.Controls
{
    [DefaultEvent("Click")]
    public partial class ImageTextButton : UserControl
    {
        /// <summary>
        /// The scaled value of 0 is still 0, so there is no horizontal padding unless a caller sets
        /// one.
        /// </summary>
        public int HPadding { get; set; } = DpiHelper.GetScaledValue(0, ScaleXY.X);
        private readonly int spacing = DpiHelper.GetScaledValue(4, ScaleXY.X);
        public Size ImageSize { get; set; } = DpiHelper.GetScaledSize(16, 16);
        public string TextStr { get; set; }

        private Color normalForeColor = Color.FromArgb(123, 123, 123);
        private Color hoverForeColor = Color.FromArgb(114, 190, 213);
        private Color downForeColor = Color.FromArgb(60, 142, 175);

        public ImageTextButton()
        {
            InitializeComponent();

            this.Font = Fonts.Font12;
        }


        public void UpdateWidth()
        {
            // The width is 2*HPadding + image width + spacing, plus the measured text width and
            // half the font height. For example, 0 + 16 + 4 + 60 + 8 gives 88.
            int width = HPadding * 2;
            width += ImageSize.Width;
            width += spacing;

            if (!string.IsNullOrEmpty(TextStr))
            {
                using (var graphics = CreateGraphics())
                {
                    // The text is measured with a 1000-pixel layout width, so longer text is
                    // measured as wrapped.
                    Size textSize = graphics.MeasureString(TextStr, Font, 1000, StrFormat.VCentered).ToSize();//获取字符串大小
                    width += textSize.Width;
                    width += Font.Height / 2;
                }
            }

            Width = width;
            Invalidate();
        }

        /// <summary>
        /// No repaint is triggered here; the new images appear at the next paint.
        /// </summary>
        public void SetImages(Image normalImg, Image hoverImg, Image downImg)
        {
            this.normalImage = normalImg;
            this.hoverImage = hoverImg;
            this.downImage = downImg;
        }

        private Image normalImage;
        private Image hoverImage;
        private Image downImage;
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            // The pressed state takes precedence over hover. When the chosen image is null,
            // nothing is drawn, but the text still starts after the image slot.
            Image image = mouseIsDown ? downImage : mouseIsOn ? hoverImage : normalImage;
            if (image != null)
            {
                e.Graphics.DrawImage(image, HPadding, (this.Height - ImageSize.Height) / 2, ImageSize.Width, ImageSize.Height);
            }

            if (!string.IsNullOrEmpty(TextStr))
            {
                using (Brush foreBrush = new SolidBrush(mouseIsDown ? downForeColor : mouseIsOn ? hoverForeColor : normalForeColor))
                {
                    // The text rectangle is as wide as the whole control even though it starts
                    // after the image, so any overflow is clipped at the control's edge.
                    e.Graphics.DrawString(TextStr, Font, foreBrush, new Rectangle(HPadding + ImageSize.Width + spacing, 0, Width, Height), StrFormat.VCentered);
                }
            }

            if (DesignMode)
            {
                using (Pen pen = new Pen(Color.Black))
                {
                    pen.DashStyle = DashStyle.Dot;
                    e.Graphics.DrawRectangle(pen, this.ClientRectangle.Left, this.ClientRectangle.Top, this.ClientRectangle.Width - 1, this.ClientRectangle.Height - 1);
                }
            }
        }

        private bool mouseIsOn;
        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);

            mouseIsOn = true;
            this.Invalidate();
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);

            mouseIsOn = false;
            this.Invalidate();
        }

        private bool mouseIsDown;
        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);

            mouseIsDown = true;
            this.Invalidate();
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);

            // The pressed state is cleared on mouse up whether or not the pointer is still over
            // the control.
            mouseIsDown = false;
            this.Invalidate();
        }
    }
}
