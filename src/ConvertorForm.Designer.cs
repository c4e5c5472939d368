using Zenvitor.AudioRecorder.Controls;

namespace Zenvitor.AudioRecorder
{
    partial class ConvertorForm
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle headerStyle = new System.Windows.Forms.DataGridViewCellStyle();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.lblOutDir = new System.Windows.Forms.Label();
            this.pnlStatus = new System.Windows.Forms.Panel();
            this.lblStatus = new System.Windows.Forms.Label();
            this.lblOutFormat = new System.Windows.Forms.Label();
            this.lblAudioQuality = new System.Windows.Forms.Label();
            this.btnOpenFolder = new Zenvitor.AudioRecorder.Controls.CircleButton();
            this.cboAudioFormats = new Zenvitor.AudioRecorder.Controls.RoundDropDownList();
            this.txtOutputDir = new Zenvitor.AudioRecorder.Controls.RoundLabel();
            this.chkInsertID3 = new Zenvitor.AudioRecorder.Controls.CustomCheckBox();
            this.btnClose = new Zenvitor.AudioRecorder.Controls.RoundButton2();
            this.btnBrowse = new Zenvitor.AudioRecorder.Controls.CircleButton();
            this.btnStart = new Zenvitor.AudioRecorder.Controls.RoundButton2();
            this.cboAudioQuality = new Zenvitor.AudioRecorder.Controls.RoundDropDownList();
            this.pnlOper = new Zenvitor.AudioRecorder.Controls.PanelEx();
            this.lblFiles = new System.Windows.Forms.Label();
            this.chkMerge = new Zenvitor.AudioRecorder.Controls.CustomCheckBox();
            this.btnMoveDown = new Zenvitor.AudioRecorder.Controls.RoundButton2();
            this.btnMoveUp = new Zenvitor.AudioRecorder.Controls.RoundButton2();
            this.btnClear = new Zenvitor.AudioRecorder.Controls.RoundButton2();
            this.btnRemove = new Zenvitor.AudioRecorder.Controls.RoundButton2();
            this.btnAdd = new Zenvitor.AudioRecorder.Controls.RoundButton2();
            this.pnlList = new Zenvitor.AudioRecorder.Controls.PanelEx();
            this.dgvFiles = new Zenvitor.AudioRecorder.Controls.DataGridViewConvertFile();
            this.colChk = new Zenvitor.AudioRecorder.Controls.DataGridViewCustomCheckColumn();
            this.colFile = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSize = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDuration = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colProcess = new Zenvitor.AudioRecorder.Controls.DataGridViewProcessColumn();
            this.pnlStatus.SuspendLayout();
            this.pnlOper.SuspendLayout();
            this.pnlList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvFiles)).BeginInit();
            this.SuspendLayout();
            // 
            // lblOutDir
            // 
            this.lblOutDir.Location = new System.Drawing.Point(14, 548);
            this.lblOutDir.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblOutDir.Name = "lblOutDir";
            this.lblOutDir.Size = new System.Drawing.Size(100, 21);
            this.lblOutDir.TabIndex = 11;
            this.lblOutDir.Text = "Output:";
            this.lblOutDir.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlStatus
            // 
            this.pnlStatus.Controls.Add(this.lblStatus);
            this.pnlStatus.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlStatus.Location = new System.Drawing.Point(0, 596);
            this.pnlStatus.Name = "pnlStatus";
            this.pnlStatus.Size = new System.Drawing.Size(1020, 32);
            this.pnlStatus.TabIndex = 19;
            this.pnlStatus.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlStatus_Paint);
            // 
            // lblStatus
            // 
            this.lblStatus.Location = new System.Drawing.Point(20, 4);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(400, 24);
            this.lblStatus.TabIndex = 0;
            this.lblStatus.Text = "Ready";
            this.lblStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblOutFormat
            // 
            this.lblOutFormat.Location = new System.Drawing.Point(14, 496);
            this.lblOutFormat.Name = "lblOutFormat";
            this.lblOutFormat.Size = new System.Drawing.Size(100, 21);
            this.lblOutFormat.TabIndex = 16;
            this.lblOutFormat.Text = "Audio format:";
            this.lblOutFormat.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblAudioQuality
            // 
            this.lblAudioQuality.Location = new System.Drawing.Point(274, 496);
            this.lblAudioQuality.Name = "lblAudioQuality";
            this.lblAudioQuality.Size = new System.Drawing.Size(100, 21);
            this.lblAudioQuality.TabIndex = 14;
            this.lblAudioQuality.Text = "Audio quality:";
            this.lblAudioQuality.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnOpenFolder
            // 
            this.btnOpenFolder.BackColor = System.Drawing.Color.Transparent;
            this.btnOpenFolder.DownImage = null;
            this.btnOpenFolder.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F);
            this.btnOpenFolder.HoverImage = null;
            this.btnOpenFolder.ImageSize = new System.Drawing.Size(21, 21);
            this.btnOpenFolder.Location = new System.Drawing.Point(546, 550);
            this.btnOpenFolder.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.btnOpenFolder.Name = "btnOpenFolder";
            this.btnOpenFolder.NormalImage = null;
            this.btnOpenFolder.Size = new System.Drawing.Size(20, 20);
            this.btnOpenFolder.TabIndex = 13;
            this.btnOpenFolder.ToolTipText = "";
            this.btnOpenFolder.Click += new System.EventHandler(this.btnDownOpenFolder_Click);
            // 
            // cboAudioFormats
            // 
            this.cboAudioFormats.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F);
            this.cboAudioFormats.Location = new System.Drawing.Point(122, 495);
            this.cboAudioFormats.Name = "cboAudioFormats";
            this.cboAudioFormats.Size = new System.Drawing.Size(144, 26);
            this.cboAudioFormats.TabIndex = 17;
            // 
            // txtOutputDir
            // 
            this.txtOutputDir.BackColor = System.Drawing.Color.Transparent;
            this.txtOutputDir.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F);
            this.txtOutputDir.Location = new System.Drawing.Point(122, 548);
            this.txtOutputDir.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtOutputDir.Name = "txtOutputDir";
            this.txtOutputDir.Size = new System.Drawing.Size(380, 22);
            this.txtOutputDir.TabIndex = 10;
            this.txtOutputDir.TextChanged += new System.EventHandler(this.txtOutputDir_TextChanged);
            // 
            // chkInsertID3
            // 
            this.chkInsertID3.AutoWidth = true;
            this.chkInsertID3.BackColor = System.Drawing.Color.Transparent;
            this.chkInsertID3.CustomText = "Insert ID3";
            this.chkInsertID3.IsChecked = false;
            this.chkInsertID3.Location = new System.Drawing.Point(648, 496);
            this.chkInsertID3.Name = "chkInsertID3";
            this.chkInsertID3.Size = new System.Drawing.Size(84, 28);
            this.chkInsertID3.TabIndex = 7;
            this.chkInsertID3.TooltipText = "";
            // 
            // btnClose
            // 
            this.btnClose.AutoWidth = false;
            this.btnClose.CustomText = "Close";
            this.btnClose.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F);
            this.btnClose.HoverImage = null;
            this.btnClose.Location = new System.Drawing.Point(862, 544);
            this.btnClose.MinWidth = 112;
            this.btnClose.Name = "btnClose";
            this.btnClose.NormalImage = null;
            this.btnClose.Size = new System.Drawing.Size(108, 24);
            this.btnClose.TabIndex = 8;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnBrowse
            // 
            this.btnBrowse.BackColor = System.Drawing.Color.Transparent;
            this.btnBrowse.DownImage = null;
            this.btnBrowse.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F);
            this.btnBrowse.HoverImage = null;
            this.btnBrowse.ImageSize = new System.Drawing.Size(21, 21);
            this.btnBrowse.Location = new System.Drawing.Point(510, 550);
            this.btnBrowse.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.NormalImage = null;
            this.btnBrowse.Size = new System.Drawing.Size(20, 20);
            this.btnBrowse.TabIndex = 12;
            this.btnBrowse.ToolTipText = "";
            this.btnBrowse.Click += new System.EventHandler(this.btnDownBrowse_Click);
            // 
            // btnStart
            // 
            this.btnStart.AutoWidth = false;
            this.btnStart.CustomText = "Start";
            this.btnStart.Enabled = false;
            this.btnStart.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F);
            this.btnStart.HoverImage = null;
            this.btnStart.Location = new System.Drawing.Point(728, 544);
            this.btnStart.MinWidth = 112;
            this.btnStart.Name = "btnStart";
            this.btnStart.NormalImage = null;
            this.btnStart.Size = new System.Drawing.Size(108, 24);
            this.btnStart.TabIndex = 7;
            this.btnStart.Click += new System.EventHandler(this.btnStart_Click);
            // 
            // cboAudioQuality
            // 
            this.cboAudioQuality.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F);
            this.cboAudioQuality.Location = new System.Drawing.Point(382, 495);
            this.cboAudioQuality.Name = "cboAudioQuality";
            this.cboAudioQuality.Size = new System.Drawing.Size(192, 26);
            this.cboAudioQuality.TabIndex = 15;
            // 
            // pnlOper
            // 
            this.pnlOper.Controls.Add(this.lblFiles);
            this.pnlOper.Controls.Add(this.chkMerge);
            this.pnlOper.Controls.Add(this.btnMoveDown);
            this.pnlOper.Controls.Add(this.btnMoveUp);
            this.pnlOper.Controls.Add(this.btnClear);
            this.pnlOper.Controls.Add(this.btnRemove);
            this.pnlOper.Controls.Add(this.btnAdd);
            this.pnlOper.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlOper.Location = new System.Drawing.Point(0, 408);
            this.pnlOper.Name = "pnlOper";
            this.pnlOper.Size = new System.Drawing.Size(1020, 62);
            this.pnlOper.TabIndex = 3;
            this.pnlOper.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlOper_Paint);
            // 
            // lblFiles
            // 
            this.lblFiles.AutoSize = true;
            this.lblFiles.Location = new System.Drawing.Point(622, 19);
            this.lblFiles.Name = "lblFiles";
            this.lblFiles.Size = new System.Drawing.Size(105, 17);
            this.lblFiles.TabIndex = 6;
            this.lblFiles.Text = "0 files, 0 minutes";
            this.lblFiles.SizeChanged += new System.EventHandler(this.lblFiles_SizeChanged);
            // 
            // chkMerge
            // 
            this.chkMerge.AutoSize = true;
            this.chkMerge.AutoWidth = true;
            this.chkMerge.BackColor = System.Drawing.Color.Transparent;
            this.chkMerge.CustomText = "Merge files";
            this.chkMerge.IsChecked = false;
            this.chkMerge.Location = new System.Drawing.Point(879, 17);
            this.chkMerge.Name = "chkMerge";
            this.chkMerge.Size = new System.Drawing.Size(101, 28);
            this.chkMerge.TabIndex = 5;
            this.chkMerge.TooltipText = "";
            this.chkMerge.SizeChanged += new System.EventHandler(this.chkMerge_SizeChanged);
            // 
            // btnMoveDown
            // 
            this.btnMoveDown.AutoSize = true;
            this.btnMoveDown.AutoWidth = false;
            this.btnMoveDown.CustomText = "Move down";
            this.btnMoveDown.Enabled = false;
            this.btnMoveDown.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F);
            this.btnMoveDown.HoverImage = null;
            this.btnMoveDown.Location = new System.Drawing.Point(459, 19);
            this.btnMoveDown.Name = "btnMoveDown";
            this.btnMoveDown.NormalImage = null;
            this.btnMoveDown.Padding = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.btnMoveDown.Size = new System.Drawing.Size(108, 24);
            this.btnMoveDown.TabIndex = 4;
            this.btnMoveDown.Click += new System.EventHandler(this.btnMoveDown_Click);
            // 
            // btnMoveUp
            // 
            this.btnMoveUp.AutoSize = true;
            this.btnMoveUp.AutoWidth = false;
            this.btnMoveUp.CustomText = "Move up";
            this.btnMoveUp.Enabled = false;
            this.btnMoveUp.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F);
            this.btnMoveUp.HoverImage = null;
            this.btnMoveUp.Location = new System.Drawing.Point(345, 19);
            this.btnMoveUp.Name = "btnMoveUp";
            this.btnMoveUp.NormalImage = null;
            this.btnMoveUp.Padding = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.btnMoveUp.Size = new System.Drawing.Size(108, 24);
            this.btnMoveUp.TabIndex = 3;
            this.btnMoveUp.Click += new System.EventHandler(this.btnMoveUp_Click);
            // 
            // btnClear
            // 
            this.btnClear.AutoSize = true;
            this.btnClear.AutoWidth = false;
            this.btnClear.CustomText = "Clear";
            this.btnClear.Enabled = false;
            this.btnClear.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F);
            this.btnClear.HoverImage = null;
            this.btnClear.Location = new System.Drawing.Point(231, 19);
            this.btnClear.Name = "btnClear";
            this.btnClear.NormalImage = null;
            this.btnClear.Padding = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.btnClear.Size = new System.Drawing.Size(108, 24);
            this.btnClear.TabIndex = 2;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // btnRemove
            // 
            this.btnRemove.AutoSize = true;
            this.btnRemove.AutoWidth = false;
            this.btnRemove.CustomText = "Remove";
            this.btnRemove.Enabled = false;
            this.btnRemove.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F);
            this.btnRemove.HoverImage = null;
            this.btnRemove.Location = new System.Drawing.Point(117, 19);
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.NormalImage = null;
            this.btnRemove.Padding = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.btnRemove.Size = new System.Drawing.Size(108, 24);
            this.btnRemove.TabIndex = 1;
            this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.AutoSize = true;
            this.btnAdd.AutoWidth = false;
            this.btnAdd.CustomText = "Add";
            this.btnAdd.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F);
            this.btnAdd.HoverImage = null;
            this.btnAdd.Location = new System.Drawing.Point(6, 19);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.NormalImage = null;
            this.btnAdd.Padding = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.btnAdd.Size = new System.Drawing.Size(108, 24);
            this.btnAdd.TabIndex = 0;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // pnlList
            // 
            this.pnlList.Controls.Add(this.dgvFiles);
            this.pnlList.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlList.Location = new System.Drawing.Point(0, 36);
            this.pnlList.Name = "pnlList";
            this.pnlList.Size = new System.Drawing.Size(1020, 372);
            this.pnlList.TabIndex = 20;
            // 
            // dgvFiles
            // 
            this.dgvFiles.AllowUserToAddRows = false;
            this.dgvFiles.AllowUserToDeleteRows = false;
            this.dgvFiles.AllowUserToResizeRows = false;
            this.dgvFiles.BackgroundColor = System.Drawing.Color.White;
            this.dgvFiles.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvFiles.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.dgvFiles.CheckColumnIndex = 0;
            this.dgvFiles.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            headerStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            headerStyle.BackColor = System.Drawing.Color.FromArgb(114, 190, 212);
            headerStyle.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F);
            headerStyle.ForeColor = System.Drawing.Color.White;
            headerStyle.Padding = new System.Windows.Forms.Padding(4, 0, 0, 0);
            headerStyle.SelectionBackColor = System.Drawing.Color.FromArgb(114, 190, 212);
            headerStyle.SelectionForeColor = System.Drawing.Color.White;
            headerStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvFiles.ColumnHeadersDefaultCellStyle = headerStyle;
            this.dgvFiles.ColumnHeadersHeight = 32;
            this.dgvFiles.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvFiles.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colChk,
            this.colFile,
            this.colSize,
            this.colDuration,
            this.colProcess});
            this.dgvFiles.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvFiles.EnableHeadersVisualStyles = false;
            this.dgvFiles.HasHeaderCheckBox = true;
            this.dgvFiles.ImgbtnColumnIndex = -2;
            this.dgvFiles.Location = new System.Drawing.Point(0, 0);
            this.dgvFiles.Name = "dgvFiles";
            this.dgvFiles.ReadOnly = true;
            this.dgvFiles.RowHeadersVisible = false;
            this.dgvFiles.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.dgvFiles.RowTemplate.DefaultCellStyle.Padding = new System.Windows.Forms.Padding(4, 0, 0, 0);
            this.dgvFiles.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.FromArgb(221, 244, 255);
            this.dgvFiles.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.Black;
            this.dgvFiles.RowTemplate.DefaultCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvFiles.RowTemplate.Height = 32;
            this.dgvFiles.RowTemplate.ReadOnly = true;
            this.dgvFiles.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvFiles.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvFiles.Size = new System.Drawing.Size(1020, 372);
            this.dgvFiles.StandardTab = true;
            this.dgvFiles.TabIndex = 2;
            this.dgvFiles.SelectionChanged += new System.EventHandler(this.dgvFiles_SelectionChanged);
            // 
            // colChk
            // 
            this.colChk.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colChk.FillWeight = 4F;
            this.colChk.HeaderText = "";
            this.colChk.Name = "colChk";
            this.colChk.ReadOnly = true;
            this.colChk.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colChk.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colFile
            // 
            this.colFile.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colFile.FillWeight = 48F;
            this.colFile.HeaderText = "File";
            this.colFile.Name = "colFile";
            this.colFile.ReadOnly = true;
            this.colFile.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colFile.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colSize
            // 
            this.colSize.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colSize.FillWeight = 14F;
            this.colSize.HeaderText = "Size";
            this.colSize.Name = "colSize";
            this.colSize.ReadOnly = true;
            this.colSize.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colSize.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colDuration
            // 
            this.colDuration.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colDuration.FillWeight = 14F;
            this.colDuration.HeaderText = "Duration";
            this.colDuration.Name = "colDuration";
            this.colDuration.ReadOnly = true;
            this.colDuration.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colDuration.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colProcess
            // 
            this.colProcess.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colProcess.FillWeight = 20F;
            this.colProcess.HeaderText = "Process";
            this.colProcess.Name = "colProcess";
            this.colProcess.ReadOnly = true;
            this.colProcess.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colProcess.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ConvertorForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(1020, 628);
            this.Controls.Add(this.btnOpenFolder);
            this.Controls.Add(this.lblOutDir);
            this.Controls.Add(this.cboAudioFormats);
            this.Controls.Add(this.pnlStatus);
            this.Controls.Add(this.txtOutputDir);
            this.Controls.Add(this.chkInsertID3);
            this.Controls.Add(this.lblOutFormat);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnBrowse);
            this.Controls.Add(this.btnStart);
            this.Controls.Add(this.cboAudioQuality);
            this.Controls.Add(this.pnlOper);
            this.Controls.Add(this.lblAudioQuality);
            this.Controls.Add(this.pnlList);
            this.Name = "ConvertorForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "ConvertorForm";
            this.pnlStatus.ResumeLayout(false);
            this.pnlOper.ResumeLayout(false);
            this.pnlOper.PerformLayout();
            this.pnlList.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvFiles)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private PanelEx pnlOper;
        private System.Windows.Forms.Label lblFiles;
        private CustomCheckBox chkMerge;
        private RoundButton2 btnMoveDown;
        private RoundButton2 btnMoveUp;
        private RoundButton2 btnClear;
        private RoundButton2 btnRemove;
        private RoundButton2 btnAdd;
        private CircleButton btnOpenFolder;
        private CircleButton btnBrowse;
        private System.Windows.Forms.Label lblOutDir;
        private RoundLabel txtOutputDir;
        private RoundDropDownList cboAudioFormats;
        private System.Windows.Forms.Label lblOutFormat;
        private RoundDropDownList cboAudioQuality;
        private System.Windows.Forms.Label lblAudioQuality;
        private RoundButton2 btnClose;
        private RoundButton2 btnStart;
        private System.Windows.Forms.ToolTip toolTip;
        private CustomCheckBox chkInsertID3;
        private System.Windows.Forms.Panel pnlStatus;
        private System.Windows.Forms.Label lblStatus;
        private DataGridViewConvertFile dgvFiles;
        private PanelEx pnlList;
        private DataGridViewCustomCheckColumn colChk;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFile;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSize;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDuration;
        private DataGridViewProcessColumn colProcess;
    }
}
