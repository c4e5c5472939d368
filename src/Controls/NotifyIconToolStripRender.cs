/*
 * Renders menus with a fixed-width, light image margin at the left. It centers item images inside
 * that margin and shows disabled items with grayscale images. It draws menu item text itself,
 * starting after the margin, in gray when the item is disabled. Items that are not menu items fall
 * back to the base text rendering. The nested color table adds nothing to ProfessionalColorTable.
 */
using Zenvitor.ScreenCaptureImage;
using System.Drawing;
using System.Windows.Forms;

namespace Zenvitor.AudioRecorder.Controls
{
    internal class NotifyIconToolStripRender : ToolStripProfessionalRenderer

    {
        public NotifyIconToolStripRender()
            : base(new RenderColorTable())
        {
            // The text is centered vertically. The NoWrap and NoClip flags set above keep it on
            // one line and unclipped.
            strFormat.LineAlignment = StringAlignment.Center;
        }

        private StringFormat strFormat = new StringFormat(StringFormatFlags.NoWrap | StringFormatFlags.NoClip);

        private static readonly int imageMarginWidth = DpiHelper.GetScaledValue(24, ScaleXY.X);
        private static readonly Brush imageMarginBrush = new SolidBrush(Color.FromArgb(251, 252, 253));

        private static readonly int imageTextSpacing = DpiHelper.GetScaledValue(6, ScaleXY.X);

        protected override void OnRenderItemText(ToolStripItemTextRenderEventArgs e)
        {
            var menuItem = e.Item as ToolStripMenuItem;
            if (menuItem == null)
            {
                base.OnRenderItemText(e);
                return;
            }

            using (Brush foreBrush = new SolidBrush(menuItem.Enabled ? menuItem.ForeColor : Color.Gray))
            {
                // The text starts after the border, the margin and the spacing. Unscaled, that is
                // 1 + 24 + 6 = 31 pixels.
                int left = 1 + imageMarginWidth + imageTextSpacing;//1是边框宽度
                e.Graphics.DrawString(menuItem.Text,
                    menuItem.Font,
                    foreBrush,
                    new Rectangle(left, menuItem.ContentRectangle.Top, menuItem.ContentRectangle.Width - left, menuItem.ContentRectangle.Height),
                    strFormat);
            }
        }

        protected override void OnRenderImageMargin(ToolStripRenderEventArgs e)
        {
            // The strip starts at x = 1, just inside the border.
            e.Graphics.FillRectangle(imageMarginBrush, new Rectangle(1, 0, imageMarginWidth, e.AffectedBounds.Height));
        }

        protected override void OnRenderItemImage(ToolStripItemImageRenderEventArgs e)
        {
            // This centers the image in the margin, shifted by 3 pixels. For a 16-pixel image and
            // a 24-pixel margin: 3 + 12 - 8 = 7.
            int x = 3 + imageMarginWidth / 2 - e.ImageRectangle.Width / 2;
            // A grayscale copy is produced on every render of a disabled item.
            var img = (e.Item.Enabled) ? e.Image : ImageOperator.ApplyEffect(e.Image, new GrayscaleEffect());
            if (img != null)
            {
                e.Graphics.DrawImage(img, new Rectangle(x, e.ImageRectangle.Top, e.ImageRectangle.Width, e.ImageRectangle.Height));
            }
        }



        private class RenderColorTable : ProfessionalColorTable

        {
            public RenderColorTable()
            {
            }
        }
    }
}
