/*
 * Draws a centred row of equal-size image buttons inside a grid cell and turns presses on them
 * into ImgbtnClick events. While the cell belongs to a grid, it listens to that grid's own mouse
 * events and maps each grid point to a button index through GetButtonRect. It keeps a hover index
 * and a pressed index, and Paint picks each button's image from them and from MouseInRow. Every
 * change of state calls Invalidate to repaint. ButtonNumber has to be set before SetButtonIcon or
 * SetToolTip, because both ignore indexes outside the current count.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Zenvitor.AudioRecorder.Controls
{
    /// <summary>
    /// Cell holding a row of image buttons, centred. Each button has four images: normal, "on"
    /// (pointer in the row), hover (pointer on the button) and down (pressed), and its own
    /// tooltip. Releasing the mouse on the button it was pressed on raises ImgbtnClick with the
    /// button's index.
    /// </summary>
    public class DataGridViewLargeImageCell : DataGridViewCustomImageCell
    {
        public class ImgbtnClickEventArgs : EventArgs
        {
            public ImgbtnClickEventArgs(int index)
            {
                this.Index = index;
            }

            /// <summary>
            /// Index of the clicked button, from 0 on the left.
            /// </summary>
            public int Index { get; private set; }
        }

        private class ImageButtonInfo
        {
            public Image Normal;
            public Image On;
            public Image Hover;
            public Image Down;
            public string ToolTip = "";
        }

        private static readonly Size buttonSize = DpiHelper.GetScaledSize(24, 24);
        private static readonly int buttonSpacing = DpiHelper.GetScaledValue(12, ScaleXY.X);

        /// <summary>
        /// Starts empty, so the cell draws no buttons until ButtonNumber is set.
        /// </summary>
        private ImageButtonInfo[] buttons = new ImageButtonInfo[0];
        /// <summary>
        /// -1 means no button. hoverIndex follows the pointer, and downIndex holds the button
        /// pressed with the left button until it is released.
        /// </summary>
        private int hoverIndex = -1;
        private int downIndex = -1;

        public event EventHandler<ImgbtnClickEventArgs> ImgbtnClick;

        public DataGridViewLargeImageCell()
        {
            this.ValueType = typeof(object);
        }

        /// <summary>
        /// Number of buttons; setting it keeps the images of the buttons that remain.
        /// </summary>
        public int ButtonNumber
        {
            get { return buttons.Length; }
            set
            {
                // Negative counts become 0. Going from 3 to 2 keeps buttons 0 and 1 with their
                // images and tooltips. Going from 2 to 4 adds two blank buttons, which draw
                // nothing until SetButtonIcon gives them images.
                int count = Math.Max(0, value);
                var newButtons = new ImageButtonInfo[count];
                for (int i = 0; i < count; i++)
                {
                    newButtons[i] = i < buttons.Length ? buttons[i] : new ImageButtonInfo();
                }
                buttons = newButtons;
                Invalidate();
            }
        }

        public void SetButtonIcon(int index, Image normal, Image on, Image hover, Image down)
        {
            // An out-of-range index is ignored rather than throwing.
            if (index < 0 || index >= buttons.Length)
            {
                return;
            }
            buttons[index].Normal = normal;
            buttons[index].On = on;
            buttons[index].Hover = hover;
            buttons[index].Down = down;
            Invalidate();
        }

        public void SetToolTip(int index, string tip)
        {
            if (index >= 0 && index < buttons.Length)
            {
                // A null tip is stored as an empty string, so SetHoverIndex can hand it to
                // ToolTipText as it is.
                buttons[index].ToolTip = tip ?? "";
            }
        }

        public override object DefaultNewRowValue
        {
            get { return null; }
        }

        public override object Clone()
        {
            var cell = (DataGridViewLargeImageCell)base.Clone();
            // Each ImageButtonInfo is copied, so the clone owns its own array and a later change
            // to one cell's buttons does not reach the other. The images themselves are shared by
            // reference.
            cell.buttons = new ImageButtonInfo[this.buttons.Length];
            for (int i = 0; i < this.buttons.Length; i++)
            {
                var b = this.buttons[i];
                cell.buttons[i] = new ImageButtonInfo { Normal = b.Normal, On = b.On, Hover = b.Hover, Down = b.Down, ToolTip = b.ToolTip };
            }
            return cell;
        }

        protected override object GetFormattedValue(object value, int rowIndex, ref DataGridViewCellStyle cellStyle, System.ComponentModel.TypeConverter valueTypeConverter, System.ComponentModel.TypeConverter formattedValueTypeConverter, DataGridViewDataErrorContexts context)
        {
            // Returning null keeps any text for the cell's Value from being shown. Only the
            // buttons are drawn.
            return null;
        }

        protected override void OnMouseInRowChanged()
        {
            // Repaints when the pointer enters or leaves the row, which switches buttons between
            // their normal and on images.
            Invalidate();
        }

        #region Mouse
        private DataGridView hookedGrid;

        protected override void OnDataGridViewChanged()
        {
            base.OnDataGridViewChanged();
            // The handlers are moved from the previous grid, so they live only while the cell
            // belongs to a grid.
            if (hookedGrid != null)
            {
                hookedGrid.MouseMove -= OnGridMouseMove;
                hookedGrid.MouseLeave -= OnGridMouseLeave;
                hookedGrid.MouseDown -= OnGridMouseDown;
                hookedGrid.MouseUp -= OnGridMouseUp;
            }
            hookedGrid = this.DataGridView;
            if (hookedGrid != null)
            {
                // Handled on the grid's own mouse events, whose locations are grid coordinates.
                hookedGrid.MouseMove += OnGridMouseMove;
                hookedGrid.MouseLeave += OnGridMouseLeave;
                hookedGrid.MouseDown += OnGridMouseDown;
                hookedGrid.MouseUp += OnGridMouseUp;
            }
        }

        private bool IsLive(DataGridView grid)
        {
            // Every cell of the column subscribes to the same grid, so each one hears every mouse
            // event. This check drops a cell that has left that grid or whose RowIndex is not a
            // real row, such as -1.
            return this.DataGridView == grid && this.RowIndex >= 0 && this.RowIndex < grid.RowCount && this.ColumnIndex >= 0;
        }

        /// <summary>
        /// Index of the button under a grid point, or -1.
        /// </summary>
        private int ButtonAt(DataGridView grid, Point location)
        {
            // Without clipping, this gives the full cell rectangle. A cell that is not displayed
            // yields an empty rectangle, so the method returns -1.
            var cellRect = grid.GetCellDisplayRectangle(this.ColumnIndex, this.RowIndex, false);
            if (cellRect.Width <= 0 || cellRect.Height <= 0 || !cellRect.Contains(location))
            {
                return -1;
            }
            for (int i = 0; i < buttons.Length; i++)
            {
                var r = GetButtonRect(cellRect, i);
                if (r.Contains(location))
                {
                    return i;
                }
            }
            return -1;
        }

        private void OnGridMouseMove(object sender, MouseEventArgs e)
        {
            var grid = (DataGridView)sender;
            if (!IsLive(grid))
            {
                return;
            }
            // A cell sets a button index only when the pointer is on its own buttons and -1
            // otherwise, so hover clears itself as the pointer moves to another cell.
            SetHoverIndex(ButtonAt(grid, e.Location));
        }

        private void OnGridMouseLeave(object sender, EventArgs e)
        {
            SetHoverIndex(-1);
        }

        private void OnGridMouseDown(object sender, MouseEventArgs e)
        {
            var grid = (DataGridView)sender;
            if (!IsLive(grid) || e.Button != MouseButtons.Left)
            {
                return;
            }
            int index = ButtonAt(grid, e.Location);
            // A press outside this cell's buttons sets downIndex to -1, which clears any earlier
            // press.
            if (index != downIndex)
            {
                downIndex = index;
                Invalidate();
            }
        }

        private void OnGridMouseUp(object sender, MouseEventArgs e)
        {
            var grid = (DataGridView)sender;
            if (!IsLive(grid) || downIndex < 0)
            {
                return;
            }
            // The press is cleared before the event is raised. The click fires only for a left
            // release over the same button that was pressed: pressing button 0 and releasing over
            // button 1 raises nothing.
            int pressed = downIndex;
            downIndex = -1;
            Invalidate();
            if (e.Button == MouseButtons.Left && ButtonAt(grid, e.Location) == pressed && ImgbtnClick != null)
            {
                ImgbtnClick(this, new ImgbtnClickEventArgs(pressed));
            }
        }

        private void SetHoverIndex(int index)
        {
            if (hoverIndex == index)
            {
                return;
            }
            hoverIndex = index;
            // Tooltip and cursor change only for a cell in a real row. The hand cursor is set on
            // the whole grid, so moving off a button puts back the default.
            if (this.DataGridView != null && this.RowIndex >= 0)
            {
                this.ToolTipText = index >= 0 ? buttons[index].ToolTip : "";
                this.DataGridView.Cursor = index >= 0 ? Cursors.Hand : Cursors.Default;
            }
            Invalidate();
        }
        #endregion

        #region Paint
        private Rectangle GetButtonRect(Rectangle cellBounds, int index)
        {
            // Buttons are square and shrink to the cell height when it is smaller. Example: 3
            // buttons of 24 with spacing 12 need 3*24 + 2*12 = 96. In a cell 200 wide at X 0, the
            // buttons start at (200-96)/2 = 52, then 88, then 124.
            int size = Math.Min(buttonSize.Width, cellBounds.Height);
            int total = buttons.Length * size + Math.Max(0, buttons.Length - 1) * buttonSpacing;
            int x = cellBounds.X + (cellBounds.Width - total) / 2 + index * (size + buttonSpacing);
            int y = cellBounds.Y + (cellBounds.Height - size) / 2;
            return new Rectangle(x, y, size, size);
        }

        protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex, DataGridViewElementStates cellState, object value, object formattedValue, string errorText, DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
        {
            // ContentForeground is removed before base painting, so the base draws background and
            // borders but no content. The buttons are drawn only if content was asked for.
            bool paintContent = (paintParts & DataGridViewPaintParts.ContentForeground) == DataGridViewPaintParts.ContentForeground;
            paintParts &= ~DataGridViewPaintParts.ContentForeground;
            base.Paint(graphics, clipBounds, cellBounds, rowIndex, cellState, value, formattedValue, errorText, cellStyle, advancedBorderStyle, paintParts);
            if (!paintContent)
            {
                return;
            }

            for (int i = 0; i < buttons.Length; i++)
            {
                var b = buttons[i];
                Image image;
                // A pressed button shows its down image only while the pointer is still on it;
                // dragged off, it falls back to the on or normal image. A missing image falls back
                // along the chain, and a button with no image at all draws nothing.
                if (i == downIndex && i == hoverIndex)
                    image = b.Down ?? b.Hover ?? b.Normal;
                else if (i == hoverIndex)
                    image = b.Hover ?? b.Normal;
                else if (MouseInRow)
                    image = b.On ?? b.Normal;
                else
                    image = b.Normal;
                if (image != null)
                {
                    graphics.DrawImage(image, GetButtonRect(cellBounds, i));
                }
            }
        }
        #endregion
    }
}
