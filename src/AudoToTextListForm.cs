/*
 * Lists the audio-to-text tasks from AudioTextFileHelper.TaskInfos in a grid. Each distinct audio
 * file gets one row showing its name, its localized status and an action cell with a view-text
 * button and a delete button. OnLoad fills the rows first and then subscribes to the helper's
 * RefreshingDone and StatusUpdated events. Both handlers re-read Status from the TaskInfo kept in
 * each row's Tag and run their grid work through SafeInvokeCallback. The Refresh button stays
 * disabled from its click until RefreshingDone fires, and the subscriptions are removed when a
 * close is not cancelled.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using log4net;
using Zenvitor.AudioRecorder.Controls;

namespace Zenvitor.AudioRecorder
{
	public class AudoToTextListForm : PopupFrameForm
	{
        private readonly ILog log = LogManager.GetLogger(typeof(AudoToTextListForm));

        private IContainer components = null;
        private DataGridViewConvertFile dgvFiles;
        private RoundButton2 btnClose;
        private RoundButton2 btnRefresh;
        private ToolTip toolTip;
        private DataGridViewTextBoxColumn colFile;
        private DataGridViewTextBoxColumn colStatus;
        private DataGridViewLargeImageColumn colAction;

        public AudoToTextListForm()
        {
            // Localized texts and DPI layout are applied after InitializeComponent, because they
            // write to controls that only exist once it has run.
            InitializeComponent();

            dgvFiles.HasHeaderCheckBox = false;
            LoadVisualStyles();
            OnLanguageChanged();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // Existing tasks are added before the events are subscribed, so the initial fill does
            // not race the status handlers.
            foreach (var info in AudioTextFileHelper.TaskInfos)
            {
                AddFile(info);
            }

            AudioTextFileHelper.RefreshingDone += OnRefreshingDone;
            AudioTextFileHelper.StatusUpdated += OnStatusUpdated;
        }

        protected override void OnClosing(CancelEventArgs e)
        {
            base.OnClosing(e);

            // Handlers are removed only for a close that goes ahead. A cancelled close keeps the
            // form subscribed to the static helper events, which would otherwise keep referencing
            // a closed form.
            if (!e.Cancel)
            {
                AudioTextFileHelper.StatusUpdated -= OnStatusUpdated;
                AudioTextFileHelper.RefreshingDone -= OnRefreshingDone;
            }
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            // The button is re-enabled only in OnRefreshingDone. If that event never fires, the
            // button stays disabled for the life of the form.
            btnRefresh.Enabled = false;
            AudioTextFileHelper.Refresh();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Returns false for a null task or for a path already in the grid, and true once a row is
        /// added. Paths are compared with exact string equality, so paths differing only in case
        /// give two rows.
        /// </summary>
        private bool AddFile(AudioTextFileHelper.TaskInfo info)
        {
            if (info == null) return false;

            // 检查重复文件。
            foreach (DataGridViewRow r in dgvFiles.Rows)
            {
                var t = r.Tag as AudioTextFileHelper.TaskInfo;
                if (t != null && t.AudioFile == info.AudioFile)
                {
                    return false;
                }
            }

            string parent, file;
            // Only the file name goes in the first column, and the full path becomes the cell
            // tooltip.
            FileDirectoryHelper.GetFileDirAndName(info.AudioFile, out parent, out file);

            int row = dgvFiles.Rows.Add(new Controls.DataGridViewCustomSelectRow());
            Controls.DataGridViewCustomSelectRow nRow = dgvFiles.Rows[row] as Controls.DataGridViewCustomSelectRow;

            nRow.Cells[0].Value = file;
            nRow.Cells[0].ToolTipText = info.AudioFile;
            nRow.Cells[1].Value = GetStatusDesc(info.Status);

            // Button slot 0 views the text and slot 1 deletes the row. OnTrackImgBtnClick
            // dispatches on these same indices.
            var lNewCell = nRow.Cells[2] as Controls.DataGridViewLargeImageCell;
            if (lNewCell != null)
            {
                lNewCell.ButtonNumber = 2;
                lNewCell.SetButtonIcon(0,
                    ResMgr.Table.PlayButtonNormal,
                    ResMgr.Table.PlayButtonHover,
                    ResMgr.Table.PlayButtonHover,
                    ResMgr.Table.PlayButtonDown);
                lNewCell.SetButtonIcon(1,
                    ResMgr.Table.CircleDeleteNormal,
                    ResMgr.Table.CircleDeleteHover,
                    ResMgr.Table.CircleDeleteHover,
                    ResMgr.Table.CircleDeleteDown);

                lNewCell.SetToolTip(0, LangEx.Get("ViewText"));
                lNewCell.SetToolTip(1, LangEx.Get("Delete"));
                lNewCell.ImgbtnClick += OnTrackImgBtnClick;
            }

            // The Tag links the row to its TaskInfo, which the duplicate check, the click handler
            // and both status handlers rely on.
            nRow.Tag = info;
            // The row height of 46 is scaled for the DPI on the Y axis.
            nRow.Height = DpiHelper.GetScaledValue(46, ScaleXY.Y);
            nRow.Selected = false;

            dgvFiles.RefreshFromIndex(row);

            return true;
        }

        private void OnTrackImgBtnClick(object sender,
                                        Controls.DataGridViewLargeImageCell.ImgbtnClickEventArgs e)
        {
            var cell = sender as Controls.DataGridViewLargeImageCell;
            if (cell == null || cell.OwningRow == null) return;

            // The task is read from the row's Tag, where AddFile stored it.
            var info = cell.OwningRow.Tag as AudioTextFileHelper.TaskInfo;

            // Text can be viewed only when Finished; every other status shows an error
            // instead.
            if (e.Index == 0)
            {
                if (info.Status == (int)AudioTextFileHelper.Status.Finished)
                {
                    TextViewerForm.ShowText(AudioTextFileHelper.GetText(info), this);
                }
                else
                {
                    MessageBoxForm.Show(this,
                                        LangEx.Get("ViewAfterFinish"),
                                        LangEx.Get("Error"),
                                        MessageBoxButtons.OK,
                                        MessageBoxIcon.Error);
                }
            }
            else if (e.Index == 1)
            {
                if (MessageBoxForm.Show(this,
                                        LangEx.Get("DeleteItemsTip"),
                                        LangEx.Get("Delete"),
                                        MessageBoxButtons.YesNo,
                                        MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    // The index is captured before Remove, because a removed row no longer holds
                    // its grid position.
                    int index = cell.OwningRow.Index;
                    dgvFiles.Rows.Remove(cell.OwningRow);

                    dgvFiles.RefreshFromIndex(index);

                    // The row leaves the grid before the task is removed from the helper. The
                    // null-conditional passes a null Id if the Tag is not a TaskInfo.
                    AudioTextFileHelper.Remove(info?.Id);
                }
            }
        }

        /// <summary>
        /// Rewrites the status text of every row carrying a TaskInfo, then re-enables Refresh. This
        /// closes the cycle started in btnRefresh_Click.
        /// </summary>
        private void OnRefreshingDone()
        {
            this.SafeInvokeCallback(() =>
            {
                foreach (DataGridViewRow r in dgvFiles.Rows)
                {
                    var info = r.Tag as AudioTextFileHelper.TaskInfo;
                    if (info != null)
                    {
                        r.Cells[1].Value = GetStatusDesc(info.Status);
                    }
                }

                btnRefresh.Enabled = true;
            });
        }

        /// <summary>
        /// Updates only the first row whose task Id equals taskId and then stops scanning.
        /// </summary>
        private void OnStatusUpdated(string taskId)
        {
            this.SafeInvokeCallback(() =>
            {
                foreach (DataGridViewRow r in dgvFiles.Rows)
                {
                    var info = r.Tag as AudioTextFileHelper.TaskInfo;
                    if (info != null && info.Id == taskId)
                    {
                        r.Cells[1].Value = GetStatusDesc(info.Status);
                        break;
                    }
                }
            });
        }

        /// <summary>
        /// Maps a numeric status to localized text. A value outside the known Status members falls
        /// back to its digits, so 7 shows as "7".
        /// </summary>
        private object GetStatusDesc(int status)
        {
            switch (status)
            {
                case (int)AudioTextFileHelper.Status.None: return LangEx.Get("None");
                case (int)AudioTextFileHelper.Status.Processing: return LangEx.Get("Processing");
                case (int)AudioTextFileHelper.Status.Finished: return LangEx.Get("Finished");
                case (int)AudioTextFileHelper.Status.Failed: return LangEx.Get("Failed");
                case (int)AudioTextFileHelper.Status.Outdate: return LangEx.Get("Outdate");
                default: return status.ToString();
            }
        }

        private void LoadVisualStyles()
        {

        }

        private void UpdateLayout()
        {
            // The header height of 30 and the 676×444 grid size are rescaled for the current DPI,
            // replacing the designer's fixed 32 and 676×444.
            dgvFiles.ColumnHeadersHeight = DpiHelper.GetScaledValue(30, ScaleXY.Y);
            dgvFiles.Size = DpiHelper.GetScaledSize(676, 444);
        }

        private void OnLanguageChanged()
        {
            // The action column header is left untouched, so it stays as the designer's empty
            // text.
            this.Text = LangEx.Get("AudioToTextList");
            btnRefresh.CustomText = LangEx.Get("Refresh");
            btnClose.CustomText = LangEx.Get("Close");

            colFile.HeaderText = LangEx.Get("File");
            colStatus.HeaderText = LangEx.Get("Status");

            UpdateLayout();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The grid is read-only with full-row selection, no row headers and no user add or delete.
        /// Its three non-sortable columns fill the width in the ratio 76:12:20.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            DataGridViewCellStyle headerStyle = new DataGridViewCellStyle();
            this.dgvFiles = new DataGridViewConvertFile();
            this.colFile = new DataGridViewTextBoxColumn();
            this.colStatus = new DataGridViewTextBoxColumn();
            this.colAction = new DataGridViewLargeImageColumn();
            this.btnClose = new RoundButton2();
            this.btnRefresh = new RoundButton2();
            this.toolTip = new ToolTip(this.components);
            ((ISupportInitialize)(this.dgvFiles)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvFiles
            // 
            this.dgvFiles.AllowUserToAddRows = false;
            this.dgvFiles.AllowUserToDeleteRows = false;
            this.dgvFiles.AllowUserToResizeRows = false;
            this.dgvFiles.BackgroundColor = Color.White;
            this.dgvFiles.BorderStyle = BorderStyle.Fixed3D;
            this.dgvFiles.CellBorderStyle = DataGridViewCellBorderStyle.None;
            this.dgvFiles.CheckColumnIndex = 0;
            this.dgvFiles.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            headerStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            headerStyle.BackColor = Color.FromArgb(114, 190, 212);
            headerStyle.Font = new Font("Microsoft YaHei UI", 9F);
            headerStyle.ForeColor = Color.White;
            headerStyle.Padding = new Padding(4, 0, 0, 0);
            headerStyle.SelectionBackColor = Color.FromArgb(114, 190, 212);
            headerStyle.SelectionForeColor = Color.White;
            headerStyle.WrapMode = DataGridViewTriState.True;
            this.dgvFiles.ColumnHeadersDefaultCellStyle = headerStyle;
            this.dgvFiles.ColumnHeadersHeight = 32;
            this.dgvFiles.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvFiles.Columns.AddRange(new DataGridViewColumn[] {
                this.colFile,
                this.colStatus,
                this.colAction});
            this.dgvFiles.EnableHeadersVisualStyles = false;
            this.dgvFiles.ImgbtnColumnIndex = -2;
            this.dgvFiles.Location = new Point(24, 56);
            this.dgvFiles.Name = "dgvFiles";
            this.dgvFiles.ReadOnly = true;
            this.dgvFiles.RowHeadersVisible = false;
            this.dgvFiles.RowTemplate.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            this.dgvFiles.RowTemplate.DefaultCellStyle.Padding = new Padding(4, 0, 0, 0);
            this.dgvFiles.RowTemplate.DefaultCellStyle.SelectionBackColor = Color.FromArgb(221, 244, 255);
            this.dgvFiles.RowTemplate.DefaultCellStyle.SelectionForeColor = Color.Black;
            this.dgvFiles.RowTemplate.DefaultCellStyle.WrapMode = DataGridViewTriState.False;
            this.dgvFiles.RowTemplate.Height = 32;
            this.dgvFiles.RowTemplate.ReadOnly = true;
            this.dgvFiles.RowTemplate.Resizable = DataGridViewTriState.False;
            this.dgvFiles.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvFiles.Size = new Size(676, 444);
            this.dgvFiles.StandardTab = true;
            this.dgvFiles.TabIndex = 8;
            // 
            // colFile
            // 
            this.colFile.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.colFile.FillWeight = 76F;
            this.colFile.HeaderText = "Audio File";
            this.colFile.Name = "colFile";
            this.colFile.ReadOnly = true;
            this.colFile.Resizable = DataGridViewTriState.False;
            this.colFile.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // colStatus
            // 
            this.colStatus.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.colStatus.FillWeight = 12F;
            this.colStatus.HeaderText = "Status";
            this.colStatus.Name = "colStatus";
            this.colStatus.ReadOnly = true;
            this.colStatus.Resizable = DataGridViewTriState.False;
            this.colStatus.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // colAction
            // 
            this.colAction.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.colAction.FillWeight = 20F;
            this.colAction.HeaderText = "";
            this.colAction.Name = "colAction";
            this.colAction.ReadOnly = true;
            this.colAction.Resizable = DataGridViewTriState.False;
            this.colAction.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // btnClose
            // 
            this.btnClose.AutoWidth = false;
            this.btnClose.CustomText = "Close";
            this.btnClose.Font = new Font("Microsoft YaHei UI", 9F);
            this.btnClose.HoverImage = null;
            this.btnClose.Location = new Point(598, 517);
            this.btnClose.Name = "btnClose";
            this.btnClose.NormalImage = null;
            this.btnClose.Size = new Size(100, 24);
            this.btnClose.TabIndex = 31;
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            // 
            // btnRefresh
            // 
            this.btnRefresh.AutoWidth = false;
            this.btnRefresh.ColorStyle = RoundButton2.ColorStyles.Blue;
            this.btnRefresh.CustomText = "Refresh";
            this.btnRefresh.Font = new Font("Microsoft YaHei UI", 9F);
            this.btnRefresh.HoverImage = null;
            this.btnRefresh.Location = new Point(470, 517);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.NormalImage = null;
            this.btnRefresh.Size = new Size(100, 24);
            this.btnRefresh.TabIndex = 32;
            this.btnRefresh.Click += new EventHandler(this.btnRefresh_Click);
            // 
            // AudoToTextListForm
            // 
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.ClientSize = new Size(724, 560);
            this.Controls.Add(this.btnRefresh);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.dgvFiles);
            this.Name = "AudoToTextListForm";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Audio to Text list";
            ((ISupportInitialize)(this.dgvFiles)).EndInit();
            this.ResumeLayout(false);
        }

    }

}
