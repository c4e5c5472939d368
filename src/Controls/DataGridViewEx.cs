/*
 * DataGridView with coordinate hit-testing, a settable tooltip and a HotKeyEvent for a few keys.
 * GetColumnIndexAt and GetRowIndexAt walk the shown visible columns or rows, starting at the first
 * scrolled one. They return -1 for the header area and -2 when nothing matches. An editing flag is
 * set in OnCellBeginEdit and cleared in OnCellEndEdit. While it is set, ProcessCmdKey passes keys
 * to the editor and handles Escape itself, so CellEndEdit is raised and the grid takes focus.
 */
using System;
using System.Windows.Forms;

namespace Zenvitor.AudioRecorder.Controls
{
    public partial class DataGridViewEx : DataGridView
    {
        public DataGridViewEx()
        {
            InitializeComponent();
        }

        public int GetColumnIndexAt(int xPosition)
        {
            // The test uses <=, so the pixel at exactly RowHeadersWidth counts as header.
            if (this.RowHeadersVisible && xPosition <= this.RowHeadersWidth)
            {
                return -1;
            }

            if (this.FirstDisplayedScrollingColumnIndex < 0)
            {
                return -2;
            }

            int i = this.FirstDisplayedScrollingColumnIndex;

            // cnt counts only visible columns against DisplayedColumnCount(true), which includes
            // partly shown ones, and hidden columns advance i without using up the count. With
            // first scrolled column 2, column 3 hidden and three columns displayed, columns 2, 4
            // and 5 are tested.
            var displayedCount = this.DisplayedColumnCount(true);
            for (int cnt = 1; cnt <= displayedCount && i < this.Columns.Count; )
            {
                if (this.Columns[i].Visible)
                {
                    var cellRect = this.GetColumnDisplayRectangle(i, true);
                    // The left edge is inclusive and the right edge exclusive, so two adjacent
                    // columns never both match.
                    if (cellRect.Left <= xPosition && xPosition < cellRect.Right)
                    {
                        return i;
                    }
                    cnt++;
                }
                i++;
            }
            return -2;
        }

        public int GetRowIndexAt(int yPosition)
        {
            // The pixel at exactly ColumnHeadersHeight counts as header.
            if (this.ColumnHeadersVisible && yPosition <= this.ColumnHeadersHeight)
            {
                return -1;
            }

            if (this.FirstDisplayedScrollingRowIndex < 0)
            {
                return -2;
            }

            int i = this.FirstDisplayedScrollingRowIndex;

            var displayedCount = this.DisplayedRowCount(true);
            // Same walk as GetColumnIndexAt, over visible rows, with top inclusive and bottom
            // exclusive.
            for (int cnt = 1; cnt <= displayedCount && i < this.Rows.Count; )
            {
                if (this.Rows[i].Visible)
                {
                    var cellRect = this.GetRowDisplayRectangle(i, true);
                    if (cellRect.Top <= yPosition && yPosition < cellRect.Bottom)
                    {
                        return i;
                    }
                    cnt++;
                }
                i++;
            }
            return -2;
        }

        public void SetTooltip(string tip)
        {
            this.toolTip.SetToolTip(this, tip);
        }

        #region FuncKeyEvent
        /// <summary>
        /// 热键时间处理接口
        /// </summary>
        /// <param name="sender">触发热键的DataGridViewEx控件</param>
        /// <param name="e">热键表示的事件参数</param>
        public delegate void HotKeyEventHandler(object sender, HotKeyEventArgs e);

        /// <summary>
        /// Starts with an empty handler, so raising it needs no null check.
        /// </summary>
        public event HotKeyEventHandler HotKeyEvent = (c, e) => { };

        public class HotKeyEventArgs : EventArgs
        {
            /// <summary>
            /// 触发事件的热键
            /// </summary>
            public Keys KeyData { get; set; }
            public HotKeyEventArgs(Keys keyData)
            {
                this.KeyData = keyData;
            }
        }
        #endregion
        #region members
        protected bool editing;
        #endregion

        protected override void OnCellBeginEdit(DataGridViewCellCancelEventArgs e)
        {
            base.OnCellBeginEdit(e);
            // A cancelled begin-edit leaves editing false.
            this.editing = !e.Cancel;
        }

        protected override void OnCellEndEdit(DataGridViewCellEventArgs e)
        {
            this.editing = false;
            base.OnCellEndEdit(e);
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (this.editing)
            {
                // Mono's CancelEdit raises no CellEndEdit and leaves the focus on the dropped
                // editor; the event is raised and the grid focused here, as .NET does on Escape.
                if (keyData == Keys.Escape && this.CancelEdit())
                {
                    // CurrentCell is the cell whose edit was just cancelled, and raising
                    // CellEndEdit also clears editing.
                    this.OnCellEndEdit(new DataGridViewCellEventArgs(this.CurrentCell.ColumnIndex, this.CurrentCell.RowIndex));
                    this.Focus();
                    return true;
                }
                return base.ProcessCmdKey(ref msg, keyData);
            }
            // Outside editing, Delete, F2, Shift+Delete and Ctrl+A go to HotKeyEvent. Returning
            // true marks them handled, so the grid's own handling of these keys doesn't run.
            switch (keyData)
            {
                case Keys.Delete:
                case Keys.F2:
                case Keys.Shift | Keys.Delete:
                case Keys.Control | Keys.A:
                    this.HotKeyEvent(this, new HotKeyEventArgs(keyData));
                    return true;
                default:
                    return base.ProcessCmdKey(ref msg, keyData);
            }
        }
    }
}
