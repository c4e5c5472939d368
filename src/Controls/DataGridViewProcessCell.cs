/*
 * Draws a grid cell as a progress indicator: the text value is suppressed, and a status icon, a
 * thin bar and a label are drawn from Status and Percent. Setting either property invalidates only
 * this cell. The cell also listens to its grid's Scroll event to repaint, moving that handler
 * whenever the cell joins a different grid. Brushes and the string format are static, so every
 * cell shares them, and the column class installs this cell as its template.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace Zenvitor.AudioRecorder.Controls
{
    /// <summary>
    /// 进度条单元格，暴露进度、状态属性，由外部设置，由此类监听改变更新绘制
    /// </summary>
    public class DataGridViewProcessCell : DataGridViewTextBoxCell
    {
        /// <summary>
        /// Read as 0 to 100: the bar fills bgRect.Width * percent / 100 pixels.
        /// </summary>
        private double percent;
        /// <summary>
        /// Backing field of Status; writing it directly skips the repaint.
        /// </summary>
        public CellStatus status;

        /// <summary>
        /// Created once from ResMgr colors when the type initializes; a later change to those
        /// colors does not reach these brushes.
        /// </summary>
        private static Brush progressBackBrush = new SolidBrush(ResMgr.Table.ProgressBackColor);
        private static Brush progressNormalForeBrush = new SolidBrush(ResMgr.Table.ProgressNormalForeColor);
        private static Brush progressErrorForeBrush = new SolidBrush(ResMgr.Table.ProgressErrorForeColor);

        private static Brush progressTextBrush = new SolidBrush(ResMgr.Table.ContentForeColor);

        /// <summary>
        /// NoWrap keeps the label on one line inside its rectangle.
        /// </summary>
        private static StringFormat statusStrFmt = new StringFormat(StringFormatFlags.NoWrap);

        public enum CellStatus
        {
            None,
            Completed,
            Failed,
            Waiting,
            Processing,
        }

        /// <summary>
        /// Any assignment through this property makes the cell read-only, whatever value is given.
        /// Because it uses new, code that holds the cell as a DataGridViewCell still reaches the
        /// base setter.
        /// </summary>
        public new bool ReadOnly
        {
            get { return base.ReadOnly; }
            set { base.ReadOnly = true; }
        }

        /// <summary>
        /// The equality check avoids a repaint when the value is unchanged.
        /// </summary>
        public double Percent
        {
            get
            {
                return percent;
            }

            set
            {
                if (percent != value) {
                    percent = value;
                    Invalidate();
                }
            }
        }

        public CellStatus Status
        {
            get
            {
                return status;
            }

            set
            {
                if (status != value) {
                    status = value;
                    Invalidate();
                }
            }
        }

        public DataGridViewProcessCell()
            : base()
        {

        }

        /// <summary>
        /// Does nothing while the cell is in no grid, for example when it is the column's template.
        /// </summary>
        public void Invalidate()
        {
            if (OwningRow != null && OwningRow.DataGridView != null) {
                OwningRow.DataGridView.InvalidateCell(this);
            }
        }

        private DataGridView subscribedGrid;

        protected override void OnDataGridViewChanged()
        {
            base.OnDataGridViewChanged();

            // The Scroll handler is moved from the previous grid, so it lives only while the
            // cell belongs to a grid.
            if (subscribedGrid != null) {
                subscribedGrid.Scroll -= OnGridScroll;
            }
            subscribedGrid = DataGridView;
            if (subscribedGrid != null) {
                // 滚动后也要重绘//
                subscribedGrid.Scroll += OnGridScroll;
            }
        }

        private void OnGridScroll(object sender, ScrollEventArgs e)
        {
            Invalidate();
        }

        /// <summary>
        /// ContentForeground is removed before the base call, so the base paints background, border
        /// and selection but not the text, and this cell then draws its own foreground.
        /// </summary>
        protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex, DataGridViewElementStates cellState, object value, object formattedValue, string errorText, DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
        {
            bool paintForeground = ((paintParts & DataGridViewPaintParts.ContentForeground) == DataGridViewPaintParts.ContentForeground);
            paintParts = paintParts & ~DataGridViewPaintParts.ContentForeground;
            base.Paint(graphics, clipBounds, cellBounds, rowIndex, cellState, value, formattedValue, errorText, cellStyle, advancedBorderStyle, paintParts);

            if (paintForeground) {
                PaintContentForeground(graphics, cellBounds, value as string);
            }
        }

        /// <summary>
        /// None draws nothing. Completed and Failed draw icon, bar and a label shifted past the
        /// icon, with Failed using the error brush. Waiting draws icon and bar without text.
        /// Processing draws the bar and a truncated percentage, so 42.9 shows as 42%.
        /// </summary>
        private void PaintContentForeground(Graphics graphics, Rectangle cellBounds, string valueStr)
        {
            if (Status == CellStatus.Completed) {
                DrawStatusImage(graphics, cellBounds, Status);
                DrawProcessingStatus(graphics, cellBounds);
                DrawProcessText(graphics, cellBounds, true, LangEx.Get("Done"));
            } else if (Status == CellStatus.Failed) {
                DrawStatusImage(graphics, cellBounds, Status);
                DrawProcessingStatus(graphics, cellBounds, true);
                DrawProcessText(graphics, cellBounds, true, LangEx.Get("Error"));
            } else if (Status == CellStatus.Waiting) {
                DrawStatusImage(graphics, cellBounds, Status);
                DrawProcessingStatus(graphics, cellBounds);
            } else if (Status == CellStatus.Processing) {
                DrawProcessingStatus(graphics, cellBounds);
                string statusStr = string.Format("{0}: {1}%", LangEx.Get("Process"), (int)Percent);
                DrawProcessText(graphics, cellBounds, false, statusStr);
            }
        }

        private void DrawStatusImage(Graphics graphics, Rectangle cellBounds, CellStatus status)
        {
            Rectangle imgRect = Rectangle.Empty;
            Image img = null;

            switch (status) {
                case CellStatus.Completed: {
                        imgRect = GetImageRect();
                        img = ResMgr.Table.ProcessDone;
                    }
                    break;
                case CellStatus.Failed: {
                        imgRect = GetImageRect();
                        img = ResMgr.Table.ProcessError;
                    }
                    break;
                case CellStatus.Waiting: {
                        imgRect = GetImageRect();
                        img = ResMgr.Table.ProcessWaiting;
                    }
                    break;
            }

            if (img != null && imgRect.Width > 0 && imgRect.Height > 0) {
                imgRect.Offset(cellBounds.Location);
                graphics.DrawImage(img, imgRect);
            }
        }

        /// <summary>
        /// If scaling leaves values unchanged, a 120-pixel cell gets a bar from x 8 that is 80 wide
        /// (120 - 8*5), 34 down and 4 high; Percent 50 fills 40 pixels.
        /// </summary>
        private void DrawProcessingStatus(Graphics graphics, Rectangle cellBounds, bool errored = false)
        {
            int padding = DpiHelper.GetScaledValue(8, ScaleXY.X);

            Rectangle bgRect = new Rectangle(cellBounds.Left + padding, cellBounds.Top + DpiHelper.GetScaledValue(34, ScaleXY.Y), cellBounds.Width - padding * 5, DpiHelper.GetScaledValue(4, ScaleXY.Y));
            graphics.FillRectangle(progressBackBrush, bgRect);

            if (Percent > 0) {
                Rectangle barRect = new Rectangle(bgRect.Left, bgRect.Top, (int)(bgRect.Width * Percent / 100), bgRect.Height);
                graphics.FillRectangle(errored ? progressErrorForeBrush : progressNormalForeBrush, barRect);
            }
        }

        /// <summary>
        /// The text box sits 10 down and is 16 high. When an icon is drawn it moves 20 right to
        /// clear the 16-pixel icon at x 8.
        /// </summary>
        private void DrawProcessText(Graphics graphics, Rectangle cellBounds, bool hasImg, string text)
        {
            if (!string.IsNullOrEmpty(text)) {
                int padding = DpiHelper.GetScaledValue(8, ScaleXY.X);

                int fixX = cellBounds.Left + padding;
                if (hasImg) {
                    fixX += DpiHelper.GetScaledValue(20, ScaleXY.X);
                }

                Rectangle textRect = new Rectangle(fixX, cellBounds.Top + DpiHelper.GetScaledValue(10, ScaleXY.Y), cellBounds.Width - padding * 5, DpiHelper.GetScaledValue(16, ScaleXY.Y));
                graphics.DrawString(text, Fonts.Font11, progressTextBrush, textRect, statusStrFmt);
            }
        }

        /// <summary>
        /// Returns a rectangle relative to the cell origin; DrawStatusImage offsets it by the cell
        /// location. It is empty while the cell is in no grid, so no icon is drawn then.
        /// </summary>
        private Rectangle GetImageRect()
        {
            if (OwningRow == null || OwningRow.DataGridView == null) {
                return Rectangle.Empty;
            }

            var imgSize = DpiHelper.GetScaledSize(16, 16);

            var celRect = OwningRow.DataGridView.GetCellDisplayRectangle(ColumnIndex, RowIndex, true);

            var rect = new Rectangle(DpiHelper.GetScaledValue(8, ScaleXY.X), DpiHelper.GetScaledValue(10, ScaleXY.Y), imgSize.Width, imgSize.Height);
            if (rect.Width > 0 && rect.Height > 0) {
                return rect;
            }

            return Rectangle.Empty;
        }
    }

    /// <summary>
    /// 进度条列
    /// </summary>
    class DataGridViewProcessColumn : DataGridViewTextBoxColumn
    {
        public DataGridViewProcessColumn()
            : base()
        {
            // Each row added to this column clones this template.
            CellTemplate = new DataGridViewProcessCell();
        }

        public override DataGridViewCell CellTemplate
        {
            get
            {
                return base.CellTemplate;
            }

            set
            {
                // Null is accepted. Otherwise a DataGridViewProcessCell must be assignable to the
                // template's runtime type, or an exception is thrown.
                if (value != null && !value.GetType().IsAssignableFrom(typeof(DataGridViewProcessCell))) {
                    throw new Exception("DataGridViewCustomCheckCell must bind DataGridViewProcessCell");
                }

                base.CellTemplate = value;
            }
        }
    }
}
