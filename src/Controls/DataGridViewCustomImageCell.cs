/*
 * Image cell that can repaint itself, whole or in part, and tracks whether the mouse is over its
 * row. While attached to a grid, it listens to the grid's Scroll, MouseMove and MouseLeave events.
 * Each mouse move compares the pointer with the row's display rectangle and updates MouseInRow. A
 * change in MouseInRow calls the empty virtual OnMouseInRowChanged, which subclasses can override.
 * DataGridViewEx gives subclasses the owning grid when it is of that type, and null otherwise.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Zenvitor.AudioRecorder.Controls
{
    /// <summary>
    /// DataGridView 单元格绑定的图片，能够更方便地重绘
    /// </summary>
    public class DataGridViewCustomImageCell : DataGridViewImageCell
    {
        #region 构造函数
        /// <summary>
        /// Initializes a new instance of the <see cref="DataGridViewCustomImageCell"/> class.
        /// </summary>
        public DataGridViewCustomImageCell()
        {

        }

        #endregion

        /// <summary>
        /// 刷新重绘
        /// </summary>
        public void Invalidate()
        {
            if (this.DataGridView != null)
            {
                this.DataGridView.InvalidateCell(this);
            }
        }

        /// <summary>
        /// 按单元格内的相对坐标进行矩形区域刷新
        /// </summary>
        /// <param name="rect">矩形区域</param>
        public void Invalidate(Rectangle rect)
        {
            if (this.DataGridView != null)
            {
                // rect is cell-relative, and shifting it by the cell's display location puts it in
                // grid coordinates. (2, 2, 10, 10) in a cell at (100, 40) invalidates (102, 42,
                // 10, 10).
                rect.Offset(this.DataGridView.GetCellDisplayRectangle(this.ColumnIndex, this.RowIndex, false).Location);
                this.DataGridView.Invalidate(rect);
            }
        }

        #region 鼠标事件
        /// <summary>
        /// 图片所在栏的鼠标状态
        /// </summary>
        protected bool mouseInRow = false;
        protected bool MouseInRow
        {
            get { return mouseInRow; }
            set
            {
                if (mouseInRow != value)
                {
                    mouseInRow = value;
                    // Called only on a real change, so overrides are not notified on every mouse
                    // move.
                    OnMouseInRowChanged();
                }
            }
        }
        /// <summary>
        /// 返回改图片单元格所在的DataGridViewEx
        /// </summary>
        protected DataGridViewEx DataGridViewEx
        {
            get { return this.DataGridView as DataGridViewEx; }
        }

        private DataGridView subscribedGrid;

        protected override void OnDataGridViewChanged()
        {
            base.OnDataGridViewChanged();
            // The handlers are moved from the previous grid, so they live only while the cell
            // belongs to a grid.
            if (this.subscribedGrid != null)
            {
                this.subscribedGrid.Scroll -= this.OnGridScroll;
                this.subscribedGrid.MouseMove -= this.OnGridMouseMove;
                this.subscribedGrid.MouseLeave -= this.OnGridMouseLeave;
            }
            this.subscribedGrid = this.DataGridView;
            if (this.subscribedGrid != null)
            {
                this.subscribedGrid.Scroll += this.OnGridScroll;
                this.subscribedGrid.MouseMove += this.OnGridMouseMove;
                this.subscribedGrid.MouseLeave += this.OnGridMouseLeave;
            }
        }

        private void OnGridScroll(object sender, ScrollEventArgs e)
        {
            this.Invalidate();
        }

        /// <summary>
        /// Every cell attached to the grid receives every mouse move on the grid.
        /// </summary>
        private void OnGridMouseMove(object sender, MouseEventArgs e)
        {
            this.OnDataGridViewMouseMove(e.Location);
        }

        private void OnGridMouseLeave(object sender, EventArgs e)
        {
            this.MouseInRow = false;
        }

        private void OnDataGridViewMouseMove(Point location)
        {
            // A cell with no valid row index, such as -1, reports the mouse as outside.
            if (this.DataGridView == null || this.RowIndex < 0 || this.RowIndex >= this.DataGridView.RowCount)
            {
                this.MouseInRow = false;
                return;
            }
            // true trims the rectangle to the shown part of the row, so a row scrolled out of view
            // never counts as hovered.
            var rowRect = this.DataGridView.GetRowDisplayRectangle(this.RowIndex, true);
            this.MouseInRow = rowRect.Contains(location);
        }

        /// <summary>
        /// 图片单元格所在栏的鼠标状态发生变化时进行事件处理接口
        /// </summary>
        protected virtual void OnMouseInRowChanged()
        {
        }
        #endregion
    }
}
