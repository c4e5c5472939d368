/*
 * Draws one image in a grid cell instead of the cell's value. It uses the hover image while the
 * pointer is anywhere in the row and the normal image otherwise. SetImages stores both and
 * repaints. Paint lets the base class draw background and borders, then places the image by
 * ImageAliginment, centred vertically and shrunk to fit.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Zenvitor.AudioRecorder.Controls
{
    /// <summary>
    /// Cell showing one image at its own size (scaled down to fit), swapped for the hover image
    /// while the pointer is in the row. The cell's Value is not shown.
    /// </summary>
    public class DataGridViewSimpleImageCell : DataGridViewCustomImageCell
    {
        public enum ImageAligin
        {
            Left,
            Center,
            Right
        }

        private Image normalImage;
        private Image hoverImage;

        public DataGridViewSimpleImageCell()
        {
            this.ValueType = typeof(object);
        }

        public ImageAligin ImageAliginment { get; set; } = ImageAligin.Center;

        public void SetImages(Image normal, Image hover)
        {
            normalImage = normal;
            hoverImage = hover;
            Invalidate();
        }

        public override object DefaultNewRowValue
        {
            get { return null; }
        }

        protected override object GetFormattedValue(object value, int rowIndex, ref DataGridViewCellStyle cellStyle, System.ComponentModel.TypeConverter valueTypeConverter, System.ComponentModel.TypeConverter formattedValueTypeConverter, DataGridViewDataErrorContexts context)
        {
            // Null keeps the base painting from showing any text for Value.
            return null;
        }

        protected override void OnMouseInRowChanged()
        {
            Invalidate();
        }

        public override object Clone()
        {
            // Copies the alignment and both image references, so a cell cloned from the column
            // template shows the same images without copying them.
            var cell = (DataGridViewSimpleImageCell)base.Clone();
            cell.ImageAliginment = this.ImageAliginment;
            cell.normalImage = this.normalImage;
            cell.hoverImage = this.hoverImage;
            return cell;
        }

        protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex, DataGridViewElementStates cellState, object value, object formattedValue, string errorText, DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
        {
            bool paintContent = (paintParts & DataGridViewPaintParts.ContentForeground) == DataGridViewPaintParts.ContentForeground;
            paintParts &= ~DataGridViewPaintParts.ContentForeground;
            base.Paint(graphics, clipBounds, cellBounds, rowIndex, cellState, value, formattedValue, errorText, cellStyle, advancedBorderStyle, paintParts);

            // Falls back to the normal image when no hover image is set. With neither image, only
            // background and borders are painted.
            var image = MouseInRow && hoverImage != null ? hoverImage : normalImage;
            if (!paintContent || image == null)
            {
                return;
            }

            var size = image.Size;
            if (size.Width > cellBounds.Width || size.Height > cellBounds.Height)
            {
                // The tighter ratio keeps the proportions. Example: a 64×32 image in a 40×40 cell
                // gives min(40/64, 40/32) = 0.625, so it is drawn at 40×20. Images that already
                // fit keep their own size and are never enlarged.
                float scale = Math.Min(cellBounds.Width / (float)size.Width, cellBounds.Height / (float)size.Height);
                size = new Size((int)(size.Width * scale), (int)(size.Height * scale));
            }
            int x;
            switch (ImageAliginment)
            {
                case ImageAligin.Left:
                    // Left and Right honour the style's padding; the centred case ignores it.
                    x = cellBounds.X + cellStyle.Padding.Left;
                    break;
                case ImageAligin.Right:
                    x = cellBounds.Right - size.Width - cellStyle.Padding.Right;
                    break;
                default:
                    x = cellBounds.X + (cellBounds.Width - size.Width) / 2;
                    break;
            }
            int y = cellBounds.Y + (cellBounds.Height - size.Height) / 2;
            graphics.DrawImage(image, new Rectangle(x, y, size.Width, size.Height));
        }
    }
}
