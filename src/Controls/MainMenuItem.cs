/*
 * A self-painted menu row whose hover look follows mouseOn, which OnMouseEnter and OnMouseLeave
 * set. OnPaint lays the row out left to right: padding, an optional image slot, the text, and a
 * tick slot on the right that is reserved whether or not the item is checked. MeasureWidth adds up
 * the same pieces, so a menu can size its rows to fit. ChildMenu and OwnerMenu are only stored
 * here for the menus that use the item.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Zenvitor.AudioRecorder.Controls
{
    /// <summary>
    /// One row of a popup menu: image, text and, when IsChecked, a tick at the right end. The row
    /// is highlighted under the pointer, where the hover image and colour are used. A click is the
    /// control's Click event.
    /// </summary>
    [DefaultEvent("Click")]
    public class MainMenuItem : Control
    {
        /// <summary>
        /// These sizes and colours are static, scaled once and shared by every item.
        /// </summary>
        private static readonly int hPadding = DpiHelper.GetScaledValue(12, ScaleXY.X);
        private static readonly int spacing = DpiHelper.GetScaledValue(8, ScaleXY.X);
        private static readonly Size tickSize = DpiHelper.GetScaledSize(12, 12);
        private static readonly Color hoverBackColor = Color.FromArgb(245, 249, 250);
        private static readonly Color normalForeColor = Color.FromArgb(102, 102, 102);
        private static readonly Color hoverForeColor = Color.FromArgb(114, 190, 212);

        /// <summary>
        /// Never null, because CustomText turns null into an empty string; MeasureWidth and OnPaint
        /// pass it on unchecked.
        /// </summary>
        private string text = "";
        private Image normalImage;
        private Image hoverImage;
        /// <summary>
        /// Scaled per instance; ImageSize can replace it.
        /// </summary>
        private Size imageSize = DpiHelper.GetScaledSize(18, 18);
        private bool isChecked;
        private bool noImage;
        private bool mouseOn;

        public MainMenuItem()
        {
            // The row is painted only by OnPaint; ResizeRedraw is needed because the image, text
            // and tick positions depend on Width and Height.
            this.SetStyle(ControlStyles.UserPaint
                          | ControlStyles.AllPaintingInWmPaint
                          | ControlStyles.OptimizedDoubleBuffer
                          | ControlStyles.ResizeRedraw
                          | ControlStyles.SupportsTransparentBackColor, true);
            this.BackColor = Color.White;
            this.Font = Fonts.Font12;
            this.Size = DpiHelper.GetScaledSize(160, 34);
            this.Cursor = Cursors.Hand;
        }

        #region Properties
        public string CustomText
        {
            get { return text; }
            set
            {
                text = value ?? "";
                // Control.Text is kept equal to the drawn text.
                this.Text = text;
                Invalidate();
            }
        }

        public Image NormalImage
        {
            get { return normalImage; }
            set
            {
                normalImage = value;
                Invalidate();
            }
        }

        public Image HoverImage
        {
            get { return hoverImage; }
            set
            {
                hoverImage = value;
                Invalidate();
            }
        }

        public Size ImageSize
        {
            get { return imageSize; }
            set
            {
                imageSize = value;
                Invalidate();
            }
        }

        /// <summary>
        /// Shows the tick at the right end.
        /// </summary>
        public bool IsChecked
        {
            get { return isChecked; }
            set
            {
                // Repaints only on a real change.
                if (isChecked != value)
                {
                    isChecked = value;
                    Invalidate();
                }
            }
        }

        /// <summary>
        /// With true, no room is kept for an image and the text starts at the padding.
        /// </summary>
        public bool NoImage
        {
            get { return noImage; }
            set
            {
                noImage = value;
                Invalidate();
            }
        }

        /// <summary>
        /// The menu that opens from this item, if any.
        /// </summary>
        public Form ChildMenu { get; set; }

        /// <summary>
        /// The menu this item belongs to.
        /// </summary>
        public Form OwnerMenu { get; set; }
        #endregion

        #region Methods
        public void SetImages(Image normal, Image hover)
        {
            normalImage = normal;
            hoverImage = hover;
            Invalidate();
        }

        /// <summary>
        /// Width the item needs to show image, text and tick without clipping.
        /// </summary>
        public int MeasureWidth()
        {
            int width = hPadding * 2;
            if (!noImage)
                width += imageSize.Width + spacing;
            // An unbounded single-line measure gives the full text width, since the ellipsis that
            // OnPaint may apply is not used here.
            width += TextRenderer.MeasureText(text, this.Font, new Size(int.MaxValue, int.MaxValue), TextFormatFlags.NoPrefix | TextFormatFlags.SingleLine).Width;
            // The tick slot is always counted, as OnPaint always reserves it. Where scaled values
            // equal the raw ones, 60 px of text gives 24 + 26 + 60 + 20 = 130.
            width += spacing + tickSize.Width;
            return width;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            var g = e.Graphics;
            // A disabled item never shows the hover look, even under the pointer.
            bool hover = mouseOn && Enabled;
            if (hover)
            {
                using (var brush = new SolidBrush(hoverBackColor))
                    g.FillRectangle(brush, this.ClientRectangle);
            }

            int x = hPadding;
            if (!noImage)
            {
                // Without a hover image, the normal image is used on hover too.
                var image = hover && hoverImage != null ? hoverImage : normalImage;
                if (image != null)
                {
                    g.DrawImage(image, new Rectangle(x, (this.Height - imageSize.Height) / 2, imageSize.Width, imageSize.Height));
                }
                // The slot is kept even when no image is set, so the text lines up with rows that
                // have images.
                x += imageSize.Width + spacing;
            }

            // The width is clamped at 0 when the control is too narrow for the padding and tick
            // slot.
            var textRect = new Rectangle(x, 0, Math.Max(0, this.Width - x - hPadding - tickSize.Width - spacing), this.Height);
            // A checked item keeps the hover colour as a mark, even without the pointer on it.
            Color fore = !Enabled ? Color.Gray : (hover || isChecked ? hoverForeColor : normalForeColor);
            TextRenderer.DrawText(g, text, this.Font, textRect, fore,
                TextFormatFlags.NoPrefix | TextFormatFlags.SingleLine | TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.EndEllipsis);

            if (isChecked)
            {
                // Right-aligned inside the padding and vertically centred.
                var tickRect = new Rectangle(this.Width - hPadding - tickSize.Width, (this.Height - tickSize.Height) / 2, tickSize.Width, tickSize.Height);
                // The tick is drawn as lines, so it needs no image.
                using (var pen = new Pen(hoverForeColor, 2f))
                {
                    g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                    // The three points are the middle of the left edge, a low point a third of the
                    // way across, and the top right: a check mark.
                    g.DrawLines(pen, new[]
                    {
                        new Point(tickRect.Left + 1, tickRect.Top + tickRect.Height / 2),
                        new Point(tickRect.Left + tickRect.Width / 3, tickRect.Bottom - 2),
                        new Point(tickRect.Right - 1, tickRect.Top + 2)
                    });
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
            // Repainted so the grey text and the loss of hover show at once.
            Invalidate();
        }
        #endregion
    }
}
