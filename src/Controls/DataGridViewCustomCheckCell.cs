/*
 * Grid cell that shows a hand-drawn checkbox centred in the cell, storing its state as a string
 * Value, either CHECKED or UNCHECKED. A mouse down inside a scaled check region, which is larger
 * than the drawn box, flips the value. Mouse moves track whether the pointer is inside that
 * region, which switches the grid cursor and the border colour. Painting lets the base text-box
 * cell draw everything except the content foreground, then draws the box and hook itself. The cell
 * moves its scroll handler to whichever grid owns it, so scrolling repaints it.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;

namespace Zenvitor.AudioRecorder.Controls
{
    public class DataGridViewCustomCheckCell : DataGridViewTextBoxCell
    {
        #region fields

        /// <summary>
        /// Value is compared with this string. Any other string, or null, reads as unchecked and
        /// becomes CHECKED on the next toggle.
        /// </summary>
        public static readonly string CHECKED = "1";

        public static readonly string UNCHECKED = "";

        static Color normalBorderColor = Color.FromArgb(189, 189, 189);
        static Color hoverBorderColor = Color.FromArgb(138, 195, 211);
        static Image checkedHookImg = ResMgr.Table.CheckHook;
        static Brush backBrush = new SolidBrush(Color.FromArgb(238, 238, 238));

        /// <summary>
        /// The click target is 24 by 24 while the drawn box is 12 by 12 (both scaled), so clicks
        /// just outside the visible box still toggle it.
        /// </summary>
        private static readonly Size CheckRegionSize = DpiHelper.GetScaledSize(24, 24);
        private static readonly Size CheckIconSize = DpiHelper.GetScaledSize(12, 12);
        #region MouseInIcon
        bool mouseInIcon;
        public bool MouseInIcon
        {
            get
            {
                return mouseInIcon;
            }
            set
            {
                if (mouseInIcon != value)
                {
                    mouseInIcon = value;
                    OnMouseInIconChanged();
                }
            }
        }
        #endregion
        #endregion

        public DataGridViewCustomCheckCell()
        {
            // New cells start unchecked, and so does the column's template.
            this.Value = UNCHECKED;
        }

        public void Invalidate()
        {
            if (this.OwningRow != null && this.OwningRow.DataGridView != null)
            {
                var dgv = this.OwningRow.DataGridView;
                dgv.InvalidateCell(this);
            }
        }

        /// <summary>
        /// Same toggle as OnMouseDown, callable with a cell-relative point. It returns whether the
        /// point hit the region, so a caller can tell a toggle from a plain click.
        /// </summary>
        public bool MouseDownAt(Point location)
        {
            if (this.GetCheckRegionRectangle().Contains(location))
            {
                this.Value = (string)this.Value == CHECKED ? UNCHECKED : CHECKED;
                return true;
            }
            return false;
        }
        

        #region mouse event
        protected override void OnMouseDown(DataGridViewCellMouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (this.GetCheckRegionRectangle().Contains(e.Location))
            {
                this.Value = (string)this.Value == CHECKED ? UNCHECKED : CHECKED;
            }
        }

        protected override void OnMouseMove(DataGridViewCellMouseEventArgs e)
        {
            base.OnMouseMove(e);
            // e.Location is relative to the cell, in the same frame as the check region.
            this.MouseInIcon = this.GetCheckRegionRectangle().Contains(e.Location);
        }


        protected override void OnMouseLeave(int rowIndex)
        {
            base.OnMouseLeave(rowIndex);
            this.MouseInIcon = false;
        }

        /// <summary>
        /// Clears hover when the current cell moves away as well, so the hand cursor is reset.
        /// </summary>
        protected override void OnLeave(int rowIndex, bool throughMouseClick)
        {
            base.OnLeave(rowIndex, throughMouseClick);
            this.MouseInIcon = false;
        }

        private DataGridView subscribedGrid;

        protected override void OnDataGridViewChanged()
        {
            base.OnDataGridViewChanged();
            // The handler is moved from the previous grid, so it lives only while the cell
            // belongs to a grid.
            if (this.subscribedGrid != null)
            {
                this.subscribedGrid.Scroll -= OnGridScroll;
            }
            this.subscribedGrid = this.DataGridView;
            if (this.subscribedGrid != null)
            {
                this.subscribedGrid.Scroll += OnGridScroll;
            }
        }

        /// <summary>
        /// Scrolling moves the cell on screen, and the repaint keeps the drawn box in step.
        /// </summary>
        private void OnGridScroll(object sender, ScrollEventArgs e)
        {
            this.Invalidate();
        }
        #endregion
        #region paint

        protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex, DataGridViewElementStates cellState, object value, object formattedValue, string errorText, DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
        {
            // ContentForeground is removed, so the base cell paints background, border and
            // selection but not the raw Value string.
            bool paintContentForeground = ((paintParts & DataGridViewPaintParts.ContentForeground) == DataGridViewPaintParts.ContentForeground);
            paintParts = paintParts & (~DataGridViewPaintParts.ContentForeground);
            base.Paint(graphics, clipBounds, cellBounds, rowIndex, cellState, value, formattedValue, errorText, cellStyle, advancedBorderStyle, paintParts);
            if (paintContentForeground)
            {
                try
                {
                    // Exceptions while drawing the box are swallowed, so the rest of the grid
                    // still paints.
                    this.PaintContentForeground(graphics, cellBounds, value as string);
                }
                catch { }
            }
        }

        private void PaintContentForeground(Graphics graphics, Rectangle cellBounds, string valueStr)
        {
            // The icon rectangle is cell-relative, so it is offset by cellBounds into grid
            // coordinates.
            var checkImgRect = this.GetCheckIconRectangle();
            checkImgRect.Offset(cellBounds.Location);
            bool isChecked = (string)this.Value == CHECKED;
            graphics.FillRectangle(backBrush, checkImgRect);
            using (var pen = new Pen(this.MouseInIcon || isChecked ? hoverBorderColor : normalBorderColor))
            {
                // Width and height minus one keep the outline inside the filled square.
                graphics.DrawRectangle(pen, checkImgRect.Left, checkImgRect.Top, checkImgRect.Width - 1, checkImgRect.Height - 1);
            }
            if (isChecked)
            {
                var hookImgSize = CheckIconSize;
                // Centres the hook in the box. With a 12-pixel box and a 12-pixel hook, both
                // offsets are 0, so the hook fills the box.
                graphics.DrawImage(checkedHookImg, checkImgRect.Left + checkImgRect.Width / 2 - hookImgSize.Width / 2, checkImgRect.Top + checkImgRect.Height / 2 - hookImgSize.Height / 2, hookImgSize.Width, hookImgSize.Height);
            }
        }

        #endregion

        #region Util
        private Rectangle GetCheckRegionRectangle()
        {
            if (this.OwningRow == null || this.OwningRow.DataGridView == null)
            {
                return Rectangle.Empty;
            }
            // false gives the whole cell's size even when it is partly scrolled off, so the region
            // stays centred on the full cell. A 40 by 30 cell with a 24-pixel region gives (8, 3,
            // 24, 24), relative to the cell's top-left.
            var cellRect = this.OwningRow.DataGridView.GetCellDisplayRectangle(this.ColumnIndex, this.RowIndex, false);
            var rect = new Rectangle((cellRect.Width - CheckRegionSize.Width) / 2, (cellRect.Height - CheckRegionSize.Height) / 2, CheckRegionSize.Width, CheckRegionSize.Height);
            if (rect.Width <= 0 || rect.Height <= 0)
            {
                return Rectangle.Empty;
            }
            return rect;
        }

        private Rectangle GetCheckIconRectangle()
        {
            if (this.OwningRow == null || this.OwningRow.DataGridView == null)
            {
                return Rectangle.Empty;
            }
            var cellRect = this.OwningRow.DataGridView.GetCellDisplayRectangle(this.ColumnIndex, this.RowIndex, false);
            var rect = new Rectangle((cellRect.Width - CheckIconSize.Width) / 2, (cellRect.Height - CheckIconSize.Height) / 2, CheckIconSize.Width, CheckIconSize.Height);
            if (rect.Width <= 0 || rect.Height <= 0)
            {
                return Rectangle.Empty;
            }
            return rect;
        }

        private void OnMouseInIconChanged()
        {
            if (this.DataGridView != null)
            {
                // The cursor is set on the whole grid, so the last cell whose hover state changed
                // decides it.
                this.DataGridView.Cursor = this.MouseInIcon ? Cursors.Hand : Cursors.Default;
            }
            this.Invalidate();
        }
        #endregion
    }
}
