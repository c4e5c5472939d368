/*
 * Link-style label painted by hand: an optional image at the left, then one line of text, both
 * centred vertically. While the mouse is over it, the label swaps to the hover image and the hover
 * text brush. The size is derived, not set: changing CustomText or ImageSize runs UpdateSize.
 * UpdateSize measures the text, caches its size for OnPaint and resizes the control. Setting
 * NormalImage or HoverImage neither resizes nor repaints. Images should therefore be assigned
 * before CustomText or ImageSize so their space is counted.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Zenvitor.AudioRecorder.Controls
{
    /// <summary>
    /// A clickable label that shows an optional image and text.
    /// </summary>
    public partial class CustomLinkLabel : UserControl
    {
        /// <summary>
        /// Scaled from a 16 by 16 base. Painting stretches the image to this size.
        /// </summary>
        private Size imageSize = DpiHelper.GetScaledSize(16, 16);

        public Size ImageSize
        {
            get { return imageSize; }
            set
            {
                if (imageSize != value)
                {
                    imageSize = value;
                    this.UpdateSize();
                }
            }
        }

        private Image normalImage;

        public Image NormalImage
        {
            get { return normalImage; }
            set { normalImage = value; }
        }

        private Image hoverImage;

        public Image HoverImage
        {
            get { return hoverImage; }
            set { hoverImage = value; }
        }

        private string customText = "";

        public string CustomText
        {
            get { return customText; }
            set
            {
                if (customText != value)
                {
                    customText = value;
                    this.UpdateSize();
                    this.Invalidate();
                }
            }
        }

        /// <summary>
        /// Text size cached by UpdateSize, including one font height of slack. It stays Empty until
        /// text is first set, and OnPaint draws no text while it is Empty.
        /// </summary>
        private Size textSize = Size.Empty;
        private bool mouseIsOn;

        /// <summary>
        /// The setter repaints only on a real change.
        /// </summary>
        public bool MouseIsOn
        {
            get { return mouseIsOn; }
            set
            {
                if (mouseIsOn != value)
                {
                    mouseIsOn = value;
                    this.Invalidate();
                }
            }
        }

        static readonly StringFormat textFormat = new StringFormat(StringFormatFlags.NoClip | StringFormatFlags.NoWrap);
        /// <summary>
        /// Scaled 4-pixel margin applied on both sides and above and below the content.
        /// </summary>
        static readonly int padding = DpiHelper.GetScaledValue(4, ScaleXY.X);

        /// <summary>
        /// Text brushes shared by all instances, in the link colours from the resource table.
        /// </summary>
        static readonly Brush normalTextBrush = new SolidBrush(ResMgr.Table.LinkNormalColor);
        static readonly Brush hoverTextBrush = new SolidBrush(ResMgr.Table.LinkHoverColor);

        static CustomLinkLabel()
        {
            textFormat.Alignment = StringAlignment.Near;
            textFormat.LineAlignment = StringAlignment.Center;
        }
        /// <summary>
        /// Initializes a new instance of the <see cref="CustomLinkLabel"/> class.
        /// </summary>
        public CustomLinkLabel()
        {
            this.InitializeComponent();
        }

        #region MouseEvent
        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            this.MouseIsOn = true;
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            this.MouseIsOn = false;
        }
        #endregion

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            int left = padding;
            // When the chosen image is null, nothing is drawn for it and the text starts at the
            // left margin instead.
            Image image = this.MouseIsOn ? this.HoverImage : this.NormalImage;
            if (image != null)
            {
                e.Graphics.DrawImage(image, left, (this.Height - this.ImageSize.Height) / 2, this.ImageSize.Width, this.ImageSize.Height);
                left += ImageSize.Width;
            }
            if (!string.IsNullOrEmpty(this.CustomText) && !this.textSize.IsEmpty)
            {
                // The text gets its cached measured size, placed after the image and centred
                // vertically.
                var rect = new Rectangle(left, (this.Height - textSize.Height) / 2, textSize.Width, textSize.Height);
                e.Graphics.DrawString(this.CustomText, this.Font, this.MouseIsOn ? hoverTextBrush : normalTextBrush, rect, textFormat);
            }
        }

        /// <summary>
        /// Update the width and height of the label if necessary.
        /// </summary>
        private void UpdateSize()
        {
            // Starts with a margin on each side. With 4-pixel padding, a 16 by 16 image, text
            // measuring 50 by 15 and a 15-pixel font, the width is 8 + 16 + 65 = 89. The height is
            // the larger of 8 + 16 and 15 + 8, which is 24.
            var width = padding * 2;
            var height = padding * 2;
            if (this.NormalImage != null || this.HoverImage != null)
            {
                width += this.ImageSize.Width;
                height += this.ImageSize.Height;
            }
            // If the text becomes empty, textSize keeps its old value. OnPaint checks CustomText
            // first, so nothing is drawn.
            if (!string.IsNullOrEmpty(this.CustomText))
            {
                using (var g = this.CreateGraphics())
                {
                    this.textSize = g.MeasureString(this.CustomText, this.Font, 1000, textFormat).ToSize();
                    this.textSize.Width += this.Font.Height;
                    width += this.textSize.Width;
                    var textHeight = this.textSize.Height + padding * 2;
                    if (height < textHeight)
                    {
                        height = textHeight;
                    }
                }
            }
            this.Width = width;
            this.Height = height;
        }

    }
}
