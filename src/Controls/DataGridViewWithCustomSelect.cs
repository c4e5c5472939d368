using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Zenvitor.AudioRecorder.Controls
{
    /// <summary>
    /// Grid whose selection is ticked through a check column. A row is ticked exactly when it is
    /// selected: the check cells (DataGridViewCustomCheckCell) of DataGridViewCustomSelectRow rows
    /// follow the selection, a press on a check box toggles only that row and keeps the others,
    /// and the header check box selects or clears every row. Rows are striped, and the header is
    /// drawn with headerCellStyle and headerBackPen, which subclasses may replace.
    /// </summary>
    public class DataGridViewWithCustomSelect : DataGridViewEx
    {
        private static readonly Size headerCheckSize = DpiHelper.GetScaledSize(12, 12);
        private static readonly Color checkNormalBorderColor = Color.FromArgb(189, 189, 189);
        private static readonly Color checkHoverBorderColor = Color.FromArgb(138, 195, 211);
        private static readonly Color checkBackColor = Color.FromArgb(238, 238, 238);

        /// <summary>
        /// Look of the column header cells; an empty colour or font falls back to
        /// ColumnHeadersDefaultCellStyle.
        /// </summary>
        protected DataGridViewCellStyle headerCellStyle = new DataGridViewCellStyle();

        private int checkColumnIndex = -1;
        private int imgbtnColumnIndex = -2;
        private bool hasHeaderCheckBox;
        private bool headerChecked;
        private bool syncingSelection;

        public DataGridViewWithCustomSelect()
        {
            this.MultiSelect = true;
            this.SelectionMode = DataGridViewSelectionMode.FullRowSelect;

            headerCellStyle.BackColor = ResMgr.Table.MainListHeaderBackColor;
            headerCellStyle.ForeColor = ResMgr.Table.MainListHeaderForeColor;
            headerCellStyle.SelectionBackColor = ResMgr.Table.MainListHeaderBackColor;
            headerCellStyle.SelectionForeColor = ResMgr.Table.MainListHeaderForeColor;
            headerBackPen = new Pen(ResMgr.Table.MainListHeaderBottomBorderColor);

            this.DefaultCellStyle.SelectionBackColor = ResMgr.Table.MainListNormalSelectedBackColor;
            this.DefaultCellStyle.SelectionForeColor = ResMgr.Table.MainListNormalSelectedForeColor;
        }

        #region Properties
        /// <summary>
        /// Pen of the line under the header row.
        /// </summary>
        protected Pen headerBackPen { get; set; }

        /// <summary>
        /// Index of the column holding the check boxes, -1 for none.
        /// </summary>
        public int CheckColumnIndex
        {
            get { return checkColumnIndex; }
            set
            {
                checkColumnIndex = value;
                Invalidate();
            }
        }

        /// <summary>
        /// Index of the column holding image buttons; -2 (the default) for none.
        /// </summary>
        public int ImgbtnColumnIndex
        {
            get { return imgbtnColumnIndex; }
            set { imgbtnColumnIndex = value; }
        }

        /// <summary>
        /// Whether the header cell of the check column shows the select-all check box.
        /// </summary>
        public bool HasHeaderCheckBox
        {
            get { return hasHeaderCheckBox; }
            set
            {
                hasHeaderCheckBox = value;
                InvalidateCheckHeader();
            }
        }

        /// <summary>
        /// Ticked when every row is selected. Setting it selects every row (true) or clears the
        /// selection (false).
        /// </summary>
        public bool HeaderChecked
        {
            get { return headerChecked; }
            set
            {
                if (value)
                {
                    SelectAll();
                }
                else
                {
                    ClearSelection();
                }
                UpdateHeaderChecked();
            }
        }

        /// <summary>
        /// With true, a right press on a row that is not selected selects that row alone, so a
        /// context menu acts on the row under the pointer.
        /// </summary>
        public bool SelectRowOnRightClick { get; set; }
        #endregion

        #region Methods
        /// <summary>
        /// Indexes of the selected (ticked) rows in ascending order.
        /// </summary>
        public List<int> GetSelectedRowsIndexOrdered()
        {
            var indexes = new List<int>();
            foreach (DataGridViewRow row in this.SelectedRows)
            {
                indexes.Add(row.Index);
            }
            indexes.Sort();
            return indexes;
        }

        /// <summary>
        /// Brings the rows from index on up to date after rows were added, moved or removed:
        /// their stripes (even/odd), and their check boxes against the selection.
        /// </summary>
        public void RefreshFromIndex(int index)
        {
            for (int i = Math.Max(0, index); i < this.Rows.Count; i++)
            {
                var row = this.Rows[i];
                bool even = i % 2 == 0;
                row.DefaultCellStyle.BackColor = even ? ResMgr.Table.MainListEvenRowBackColor : ResMgr.Table.MainListOddRowBackColor;
                row.DefaultCellStyle.ForeColor = even ? ResMgr.Table.MainListEvenRowForeColor : ResMgr.Table.MainListOddRowForeColor;
                SyncRowCheck(row);
            }
            UpdateHeaderChecked();
            Invalidate();
        }

        /// <summary>
        /// Reapplies the stripes and check boxes of every row and repaints the grid, e.g. after
        /// the form's layout or scaling changed.
        /// </summary>
        public void UpdateLayout()
        {
            RefreshFromIndex(0);
        }
        #endregion

        #region Selection
        protected override void OnSelectionChanged(EventArgs e)
        {
            if (!syncingSelection)
            {
                syncingSelection = true;
                try
                {
                    foreach (DataGridViewRow row in this.Rows)
                    {
                        SyncRowCheck(row);
                    }
                }
                finally
                {
                    syncingSelection = false;
                }
                UpdateHeaderChecked();
            }
            base.OnSelectionChanged(e);
        }

        protected override void OnRowsRemoved(DataGridViewRowsRemovedEventArgs e)
        {
            base.OnRowsRemoved(e);
            UpdateHeaderChecked();
        }

        protected override void OnRowsAdded(DataGridViewRowsAddedEventArgs e)
        {
            base.OnRowsAdded(e);
            UpdateHeaderChecked();
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            var hit = this.HitTest(e.X, e.Y);

            if (e.Button == MouseButtons.Left)
            {
                // The header check box selects or clears every row.
                if (hit.Type == DataGridViewHitTestType.ColumnHeader && IsCheckHeader(hit.ColumnIndex)
                    && GetHeaderCheckRectangle(hit.ColumnIndex).Contains(e.Location))
                {
                    this.HeaderChecked = !headerChecked;
                    return;
                }

                // A press on a row's check box toggles that row only; the other rows keep their
                // selection, so rows are ticked one by one.
                if (hit.Type == DataGridViewHitTestType.Cell && hit.ColumnIndex == checkColumnIndex && hit.RowIndex >= 0)
                {
                    var checkCell = this.Rows[hit.RowIndex].Cells[hit.ColumnIndex] as DataGridViewCustomCheckCell;
                    if (checkCell != null)
                    {
                        var cellRect = GetCellDisplayRectangle(hit.ColumnIndex, hit.RowIndex, false);
                        var location = new Point(e.X - cellRect.X, e.Y - cellRect.Y);
                        if (checkCell.MouseDownAt(location))
                        {
                            this.Focus();
                            SetRowTicked(this.Rows[hit.RowIndex], (string)checkCell.Value == DataGridViewCustomCheckCell.CHECKED);
                            return;
                        }
                    }
                }
            }
            else if (e.Button == MouseButtons.Right && SelectRowOnRightClick
                && hit.Type == DataGridViewHitTestType.Cell && hit.RowIndex >= 0)
            {
                var row = this.Rows[hit.RowIndex];
                if (!row.Selected)
                {
                    ClearSelection();
                    row.Selected = true;
                }
                else
                {
                    // Mono's grid selects the pressed row alone; the menu is for all the selected rows.
                    var selected = new List<DataGridViewRow>();
                    foreach (DataGridViewRow r in this.SelectedRows)
                    {
                        selected.Add(r);
                    }
                    base.OnMouseDown(e);
                    selected.ForEach(r => r.Selected = true);
                    return;
                }
            }

            base.OnMouseDown(e);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (hasHeaderCheckBox && checkColumnIndex >= 0 && checkColumnIndex < this.Columns.Count)
            {
                bool over = GetHeaderCheckRectangle(checkColumnIndex).Contains(e.Location);
                if (over != mouseOnHeaderCheck)
                {
                    mouseOnHeaderCheck = over;
                    InvalidateCheckHeader();
                }
            }
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            if (mouseOnHeaderCheck)
            {
                mouseOnHeaderCheck = false;
                InvalidateCheckHeader();
            }
        }

        private bool mouseOnHeaderCheck;

        private void SetRowTicked(DataGridViewRow row, bool ticked)
        {
            var customRow = row as DataGridViewCustomSelectRow;
            if (customRow != null)
            {
                customRow.CustomSelected = ticked;
            }
            else
            {
                row.Selected = ticked;
            }
        }

        /// <summary>
        /// Puts a row's check box (and CustomSelected) in line with its selection.
        /// </summary>
        private void SyncRowCheck(DataGridViewRow row)
        {
            var customRow = row as DataGridViewCustomSelectRow;
            if (customRow == null)
            {
                return;
            }
            bool selected = row.Selected;
            if (customRow.CustomSelected != selected)
            {
                customRow.CustomSelected = selected;
            }
            int index = customRow.CustomCheckCellIndex >= 0 ? customRow.CustomCheckCellIndex : checkColumnIndex;
            if (index >= 0 && index < row.Cells.Count)
            {
                var checkCell = row.Cells[index] as DataGridViewCustomCheckCell;
                string value = selected ? DataGridViewCustomCheckCell.CHECKED : DataGridViewCustomCheckCell.UNCHECKED;
                if (checkCell != null && (string)checkCell.Value != value)
                {
                    checkCell.Value = value;
                }
            }
        }

        private void UpdateHeaderChecked()
        {
            bool all = this.Rows.Count > 0 && this.SelectedRows.Count == this.Rows.Count;
            if (all != headerChecked)
            {
                headerChecked = all;
                InvalidateCheckHeader();
            }
        }
        #endregion

        #region Header painting
        private bool IsCheckHeader(int columnIndex)
        {
            return hasHeaderCheckBox && columnIndex >= 0 && columnIndex == checkColumnIndex;
        }

        private void InvalidateCheckHeader()
        {
            if (IsHandleCreated && checkColumnIndex >= 0 && checkColumnIndex < this.Columns.Count)
            {
                InvalidateCell(checkColumnIndex, -1);
            }
        }

        /// <summary>
        /// The header check box, centred in the header cell, in grid coordinates.
        /// </summary>
        private Rectangle GetHeaderCheckRectangle(int columnIndex)
        {
            var cellRect = GetCellDisplayRectangle(columnIndex, -1, false);
            if (cellRect.Width <= 0 || cellRect.Height <= 0)
            {
                return Rectangle.Empty;
            }
            return new Rectangle(cellRect.X + (cellRect.Width - headerCheckSize.Width) / 2,
                cellRect.Y + (cellRect.Height - headerCheckSize.Height) / 2,
                headerCheckSize.Width, headerCheckSize.Height);
        }

        protected override void OnCellPainting(DataGridViewCellPaintingEventArgs e)
        {
            base.OnCellPainting(e);
            if (e.Handled || e.RowIndex != -1 || e.ColumnIndex < 0)
            {
                return;
            }

            var g = e.Graphics;
            var bounds = e.CellBounds;
            Color back = headerCellStyle.BackColor.IsEmpty ? e.CellStyle.BackColor : headerCellStyle.BackColor;
            Color fore = headerCellStyle.ForeColor.IsEmpty ? e.CellStyle.ForeColor : headerCellStyle.ForeColor;
            Font font = headerCellStyle.Font ?? e.CellStyle.Font ?? this.Font;

            using (var brush = new SolidBrush(back))
            {
                g.FillRectangle(brush, bounds);
            }
            if (headerBackPen != null)
            {
                g.DrawLine(headerBackPen, bounds.Left, bounds.Bottom - 1, bounds.Right - 1, bounds.Bottom - 1);
            }

            if (IsCheckHeader(e.ColumnIndex))
            {
                var rect = new Rectangle(bounds.X + (bounds.Width - headerCheckSize.Width) / 2,
                    bounds.Y + (bounds.Height - headerCheckSize.Height) / 2,
                    headerCheckSize.Width, headerCheckSize.Height);
                PaintCheckBox(g, rect, headerChecked, mouseOnHeaderCheck);
            }
            else if (e.FormattedValue != null)
            {
                string text = e.FormattedValue.ToString();
                if (text.Length > 0)
                {
                    var padding = e.CellStyle.Padding;
                    var textRect = new Rectangle(bounds.X + padding.Left, bounds.Y + padding.Top,
                        bounds.Width - padding.Horizontal, bounds.Height - padding.Vertical);
                    var flags = TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix;
                    switch (e.CellStyle.Alignment)
                    {
                        case DataGridViewContentAlignment.MiddleCenter:
                        case DataGridViewContentAlignment.TopCenter:
                        case DataGridViewContentAlignment.BottomCenter:
                            flags |= TextFormatFlags.HorizontalCenter;
                            break;
                        case DataGridViewContentAlignment.MiddleRight:
                        case DataGridViewContentAlignment.TopRight:
                        case DataGridViewContentAlignment.BottomRight:
                            flags |= TextFormatFlags.Right;
                            break;
                    }
                    TextRenderer.DrawText(g, text, font, textRect, fore, flags);
                }
            }
            e.Handled = true;
        }

        /// <summary>
        /// Same look as DataGridViewCustomCheckCell: grey box, blue border when ticked or hovered,
        /// hook image when ticked.
        /// </summary>
        private static void PaintCheckBox(Graphics g, Rectangle rect, bool isChecked, bool hover)
        {
            using (var brush = new SolidBrush(checkBackColor))
            {
                g.FillRectangle(brush, rect);
            }
            using (var pen = new Pen(isChecked || hover ? checkHoverBorderColor : checkNormalBorderColor))
            {
                g.DrawRectangle(pen, rect.Left, rect.Top, rect.Width - 1, rect.Height - 1);
            }
            var hook = ResMgr.Table.CheckHook;
            if (isChecked && hook != null)
            {
                g.DrawImage(hook, rect);
            }
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && headerBackPen != null)
            {
                headerBackPen.Dispose();
                headerBackPen = null;
            }
            base.Dispose(disposing);
        }
    }
}
