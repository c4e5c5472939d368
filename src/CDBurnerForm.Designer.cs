namespace Zenvitor.AudioRecorder
{
    partial class CDBurnerForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.pnlList = new System.Windows.Forms.Panel();
            this.dgvFiles = new Zenvitor.AudioRecorder.Controls.DataGridViewConvertFile();
            this.colChk = new Zenvitor.AudioRecorder.Controls.DataGridViewCustomCheckColumn();
            this.colFile = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSize = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDuration = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colStatus = new Zenvitor.AudioRecorder.Controls.DataGridViewProcessColumn();
            this.pnlOper = new Zenvitor.AudioRecorder.Controls.PanelEx();
            this.lnkCDCapcity = new System.Windows.Forms.LinkLabel();
            this.progressBarCapacity = new Zenvitor.AudioRecorder.Controls.CustomProgressBar();
            this.lblCapacity = new System.Windows.Forms.Label();
            this.btnMoveDown = new Zenvitor.AudioRecorder.Controls.RoundButton2();
            this.btnMoveUp = new Zenvitor.AudioRecorder.Controls.RoundButton2();
            this.btnClear = new Zenvitor.AudioRecorder.Controls.RoundButton2();
            this.btnRemove = new Zenvitor.AudioRecorder.Controls.RoundButton2();
            this.btnAdd = new Zenvitor.AudioRecorder.Controls.RoundButton2();
            this.pnlStatus = new System.Windows.Forms.Panel();
            this.lblStatus = new System.Windows.Forms.Label();
            this.pnlCDOper = new System.Windows.Forms.Panel();
            this.lnkCDTyleDesc = new System.Windows.Forms.LinkLabel();
            this.btnClose = new Zenvitor.AudioRecorder.Controls.RoundButton2();
            this.btnStart = new Zenvitor.AudioRecorder.Controls.RoundButton2();
            this.lblMediaType = new System.Windows.Forms.Label();
            this.lblWriter = new System.Windows.Forms.Label();
            this.cboDevices = new Zenvitor.AudioRecorder.Controls.RoundDropDownList();
            this.txtVolumeName = new Zenvitor.AudioRecorder.Controls.RoundTextBox();
            this.lblVolumeName = new System.Windows.Forms.Label();
            this.rbtnDataCD = new System.Windows.Forms.RadioButton();
            this.rbtnAudioCD = new System.Windows.Forms.RadioButton();
            this.chkAutoEject = new System.Windows.Forms.CheckBox();
            this.pnlContent = new Zenvitor.AudioRecorder.Controls.PanelEx();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.pnlList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvFiles)).BeginInit();
            this.pnlOper.SuspendLayout();
            this.pnlStatus.SuspendLayout();
            this.pnlCDOper.SuspendLayout();
            this.pnlContent.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlList
            // 
            this.pnlList.Controls.Add(this.dgvFiles);
            this.pnlList.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlList.Location = new System.Drawing.Point(0, 0);
            this.pnlList.Name = "pnlList";
            this.pnlList.Size = new System.Drawing.Size(918, 320);
            this.pnlList.TabIndex = 0;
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
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(114, 190, 212);
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.Padding = new System.Windows.Forms.Padding(4, 0, 0, 0);
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.FromArgb(114, 190, 212);
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvFiles.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvFiles.ColumnHeadersHeight = 32;
            this.dgvFiles.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvFiles.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colChk,
            this.colFile,
            this.colSize,
            this.colDuration,
            this.colStatus});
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
            this.dgvFiles.Size = new System.Drawing.Size(918, 320);
            this.dgvFiles.StandardTab = true;
            this.dgvFiles.TabIndex = 3;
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
            // colStatus
            // 
            this.colStatus.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colStatus.FillWeight = 20F;
            this.colStatus.HeaderText = "Status";
            this.colStatus.Name = "colStatus";
            this.colStatus.ReadOnly = true;
            this.colStatus.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colStatus.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // pnlOper
            // 
            this.pnlOper.Controls.Add(this.lnkCDCapcity);
            this.pnlOper.Controls.Add(this.progressBarCapacity);
            this.pnlOper.Controls.Add(this.lblCapacity);
            this.pnlOper.Controls.Add(this.btnMoveDown);
            this.pnlOper.Controls.Add(this.btnMoveUp);
            this.pnlOper.Controls.Add(this.btnClear);
            this.pnlOper.Controls.Add(this.btnRemove);
            this.pnlOper.Controls.Add(this.btnAdd);
            this.pnlOper.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlOper.Location = new System.Drawing.Point(0, 320);
            this.pnlOper.Name = "pnlOper";
            this.pnlOper.Size = new System.Drawing.Size(918, 62);
            this.pnlOper.TabIndex = 4;
            this.pnlOper.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlOper_Paint);
            // 
            // lnkCDCapcity
            // 
            this.lnkCDCapcity.ActiveLinkColor = System.Drawing.Color.Blue;
            this.lnkCDCapcity.AutoSize = true;
            this.lnkCDCapcity.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.lnkCDCapcity.Location = new System.Drawing.Point(900, 14);
            this.lnkCDCapcity.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lnkCDCapcity.Name = "lnkCDCapcity";
            this.lnkCDCapcity.Size = new System.Drawing.Size(14, 17);
            this.lnkCDCapcity.TabIndex = 161;
            this.lnkCDCapcity.TabStop = true;
            this.lnkCDCapcity.Text = "?";
            this.lnkCDCapcity.VisitedLinkColor = System.Drawing.Color.Blue;
            // 
            // progressBarCapacity
            // 
            this.progressBarCapacity.BackColor = System.Drawing.Color.FromArgb(240, 242, 245);
            this.progressBarCapacity.ForeColor = System.Drawing.Color.FromArgb(138, 212, 115);
            this.progressBarCapacity.Location = new System.Drawing.Point(756, 18);
            this.progressBarCapacity.Maximum = 100L;
            this.progressBarCapacity.Minimum = 0L;
            this.progressBarCapacity.Name = "progressBarCapacity";
            this.progressBarCapacity.Size = new System.Drawing.Size(140, 8);
            this.progressBarCapacity.TabIndex = 7;
            this.progressBarCapacity.Value = 0L;
            // 
            // lblCapacity
            // 
            this.lblCapacity.AutoSize = true;
            this.lblCapacity.Location = new System.Drawing.Point(756, 30);
            this.lblCapacity.Name = "lblCapacity";
            this.lblCapacity.Size = new System.Drawing.Size(131, 17);
            this.lblCapacity.TabIndex = 6;
            this.lblCapacity.Text = "80:00 free of 80 mins";
            // 
            // btnMoveDown
            // 
            this.btnMoveDown.AutoSize = true;
            this.btnMoveDown.AutoWidth = false;
            this.btnMoveDown.CustomText = "Move down";
            this.btnMoveDown.Enabled = false;
            this.btnMoveDown.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F);
            this.btnMoveDown.HoverImage = null;
            this.btnMoveDown.Location = new System.Drawing.Point(480, 19);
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
            this.btnMoveUp.Location = new System.Drawing.Point(363, 19);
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
            this.btnClear.Location = new System.Drawing.Point(246, 19);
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
            this.btnRemove.Location = new System.Drawing.Point(129, 19);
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
            this.btnAdd.Location = new System.Drawing.Point(12, 19);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.NormalImage = null;
            this.btnAdd.Padding = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.btnAdd.Size = new System.Drawing.Size(108, 24);
            this.btnAdd.TabIndex = 0;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // pnlStatus
            // 
            this.pnlStatus.Controls.Add(this.lblStatus);
            this.pnlStatus.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlStatus.Location = new System.Drawing.Point(0, 504);
            this.pnlStatus.Name = "pnlStatus";
            this.pnlStatus.Size = new System.Drawing.Size(918, 32);
            this.pnlStatus.TabIndex = 146;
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
            // pnlCDOper
            // 
            this.pnlCDOper.Controls.Add(this.lnkCDTyleDesc);
            this.pnlCDOper.Controls.Add(this.btnClose);
            this.pnlCDOper.Controls.Add(this.btnStart);
            this.pnlCDOper.Controls.Add(this.lblMediaType);
            this.pnlCDOper.Controls.Add(this.lblWriter);
            this.pnlCDOper.Controls.Add(this.cboDevices);
            this.pnlCDOper.Controls.Add(this.txtVolumeName);
            this.pnlCDOper.Controls.Add(this.lblVolumeName);
            this.pnlCDOper.Controls.Add(this.rbtnDataCD);
            this.pnlCDOper.Controls.Add(this.rbtnAudioCD);
            this.pnlCDOper.Controls.Add(this.chkAutoEject);
            this.pnlCDOper.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlCDOper.Location = new System.Drawing.Point(0, 382);
            this.pnlCDOper.Name = "pnlCDOper";
            this.pnlCDOper.Size = new System.Drawing.Size(918, 122);
            this.pnlCDOper.TabIndex = 147;
            // 
            // lnkCDTyleDesc
            // 
            this.lnkCDTyleDesc.ActiveLinkColor = System.Drawing.Color.Blue;
            this.lnkCDTyleDesc.AutoSize = true;
            this.lnkCDTyleDesc.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.lnkCDTyleDesc.Location = new System.Drawing.Point(209, 55);
            this.lnkCDTyleDesc.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lnkCDTyleDesc.Name = "lnkCDTyleDesc";
            this.lnkCDTyleDesc.Size = new System.Drawing.Size(14, 17);
            this.lnkCDTyleDesc.TabIndex = 160;
            this.lnkCDTyleDesc.TabStop = true;
            this.lnkCDTyleDesc.Text = "?";
            this.lnkCDTyleDesc.VisitedLinkColor = System.Drawing.Color.Blue;
            this.lnkCDTyleDesc.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkCDTyleDesc_LinkClicked);
            // 
            // btnClose
            // 
            this.btnClose.AutoWidth = false;
            this.btnClose.CustomText = "Close";
            this.btnClose.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F);
            this.btnClose.HoverImage = null;
            this.btnClose.Location = new System.Drawing.Point(794, 77);
            this.btnClose.MinWidth = 112;
            this.btnClose.Name = "btnClose";
            this.btnClose.NormalImage = null;
            this.btnClose.Size = new System.Drawing.Size(108, 24);
            this.btnClose.TabIndex = 159;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnStart
            // 
            this.btnStart.AutoWidth = false;
            this.btnStart.CustomText = "Start";
            this.btnStart.Enabled = false;
            this.btnStart.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F);
            this.btnStart.HoverImage = null;
            this.btnStart.Location = new System.Drawing.Point(653, 77);
            this.btnStart.MinWidth = 112;
            this.btnStart.Name = "btnStart";
            this.btnStart.NormalImage = null;
            this.btnStart.Size = new System.Drawing.Size(108, 24);
            this.btnStart.TabIndex = 158;
            this.btnStart.Click += new System.EventHandler(this.btnStart_Click);
            // 
            // lblMediaType
            // 
            this.lblMediaType.AutoSize = true;
            this.lblMediaType.Location = new System.Drawing.Point(412, 15);
            this.lblMediaType.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblMediaType.Name = "lblMediaType";
            this.lblMediaType.Size = new System.Drawing.Size(74, 17);
            this.lblMediaType.TabIndex = 157;
            this.lblMediaType.Text = "Media type";
            // 
            // lblWriter
            // 
            this.lblWriter.AutoSize = true;
            this.lblWriter.Location = new System.Drawing.Point(16, 15);
            this.lblWriter.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblWriter.Name = "lblWriter";
            this.lblWriter.Size = new System.Drawing.Size(47, 17);
            this.lblWriter.TabIndex = 155;
            this.lblWriter.Text = "Writer:";
            // 
            // cboDevices
            // 
            this.cboDevices.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F);
            this.cboDevices.Location = new System.Drawing.Point(79, 15);
            this.cboDevices.Margin = new System.Windows.Forms.Padding(4);
            this.cboDevices.Name = "cboDevices";
            this.cboDevices.Size = new System.Drawing.Size(316, 26);
            this.cboDevices.TabIndex = 156;
            // 
            // txtVolumeName
            // 
            this.txtVolumeName.BackColor = System.Drawing.Color.Transparent;
            this.txtVolumeName.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F);
            this.txtVolumeName.Location = new System.Drawing.Point(684, 15);
            this.txtVolumeName.Name = "txtVolumeName";
            this.txtVolumeName.ReadOnly = false;
            this.txtVolumeName.Size = new System.Drawing.Size(186, 26);
            this.txtVolumeName.TabIndex = 153;
            // 
            // lblVolumeName
            // 
            this.lblVolumeName.AutoSize = true;
            this.lblVolumeName.Location = new System.Drawing.Point(574, 15);
            this.lblVolumeName.Name = "lblVolumeName";
            this.lblVolumeName.Size = new System.Drawing.Size(91, 17);
            this.lblVolumeName.TabIndex = 152;
            this.lblVolumeName.Text = "Volume Name";
            // 
            // rbtnDataCD
            // 
            this.rbtnDataCD.AutoSize = true;
            this.rbtnDataCD.Location = new System.Drawing.Point(121, 53);
            this.rbtnDataCD.Margin = new System.Windows.Forms.Padding(4);
            this.rbtnDataCD.Name = "rbtnDataCD";
            this.rbtnDataCD.Size = new System.Drawing.Size(74, 21);
            this.rbtnDataCD.TabIndex = 151;
            this.rbtnDataCD.Text = "Data CD";
            this.rbtnDataCD.UseVisualStyleBackColor = true;
            this.rbtnDataCD.CheckedChanged += new System.EventHandler(this.rbtnDataCD_CheckedChanged);
            // 
            // rbtnAudioCD
            // 
            this.rbtnAudioCD.AutoSize = true;
            this.rbtnAudioCD.Checked = true;
            this.rbtnAudioCD.Location = new System.Drawing.Point(18, 53);
            this.rbtnAudioCD.Margin = new System.Windows.Forms.Padding(4);
            this.rbtnAudioCD.Name = "rbtnAudioCD";
            this.rbtnAudioCD.Size = new System.Drawing.Size(81, 21);
            this.rbtnAudioCD.TabIndex = 150;
            this.rbtnAudioCD.TabStop = true;
            this.rbtnAudioCD.Text = "Audio CD";
            this.rbtnAudioCD.UseVisualStyleBackColor = true;
            this.rbtnAudioCD.CheckedChanged += new System.EventHandler(this.rbtnAudioCD_CheckedChanged);
            // 
            // chkAutoEject
            // 
            this.chkAutoEject.AutoSize = true;
            this.chkAutoEject.Location = new System.Drawing.Point(18, 86);
            this.chkAutoEject.Margin = new System.Windows.Forms.Padding(4);
            this.chkAutoEject.Name = "chkAutoEject";
            this.chkAutoEject.Size = new System.Drawing.Size(264, 21);
            this.chkAutoEject.TabIndex = 154;
            this.chkAutoEject.Text = "Automatically eject the disc after burning";
            this.chkAutoEject.UseVisualStyleBackColor = true;
            this.chkAutoEject.CheckedChanged += new System.EventHandler(this.chkAutoEject_CheckedChanged);
            // 
            // pnlContent
            // 
            this.pnlContent.Controls.Add(this.pnlCDOper);
            this.pnlContent.Controls.Add(this.pnlStatus);
            this.pnlContent.Controls.Add(this.pnlOper);
            this.pnlContent.Controls.Add(this.pnlList);
            this.pnlContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlContent.Location = new System.Drawing.Point(0, 36);
            this.pnlContent.Name = "pnlContent";
            this.pnlContent.Size = new System.Drawing.Size(918, 536);
            this.pnlContent.TabIndex = 148;
            // 
            // CDBurnerForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(918, 572);
            this.Controls.Add(this.pnlContent);
            this.Name = "CDBurnerForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "CDBurnerForm";
            this.pnlList.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvFiles)).EndInit();
            this.pnlOper.ResumeLayout(false);
            this.pnlOper.PerformLayout();
            this.pnlStatus.ResumeLayout(false);
            this.pnlCDOper.ResumeLayout(false);
            this.pnlCDOper.PerformLayout();
            this.pnlContent.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel pnlList;
        private Zenvitor.AudioRecorder.Controls.PanelEx pnlOper;
        private System.Windows.Forms.Label lblCapacity;
        private Zenvitor.AudioRecorder.Controls.RoundButton2 btnMoveDown;
        private Zenvitor.AudioRecorder.Controls.RoundButton2 btnMoveUp;
        private Zenvitor.AudioRecorder.Controls.RoundButton2 btnClear;
        private Zenvitor.AudioRecorder.Controls.RoundButton2 btnRemove;
        private Zenvitor.AudioRecorder.Controls.RoundButton2 btnAdd;
        private Zenvitor.AudioRecorder.Controls.DataGridViewConvertFile dgvFiles;
        private Zenvitor.AudioRecorder.Controls.DataGridViewCustomCheckColumn colChk;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFile;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSize;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDuration;
        private Zenvitor.AudioRecorder.Controls.DataGridViewProcessColumn colStatus;
        private System.Windows.Forms.Panel pnlStatus;
        private System.Windows.Forms.Label lblStatus;
        private Zenvitor.AudioRecorder.Controls.CustomProgressBar progressBarCapacity;
        private System.Windows.Forms.Panel pnlCDOper;
        private System.Windows.Forms.LinkLabel lnkCDTyleDesc;
        private Zenvitor.AudioRecorder.Controls.RoundButton2 btnClose;
        private Zenvitor.AudioRecorder.Controls.RoundButton2 btnStart;
        private System.Windows.Forms.Label lblMediaType;
        private System.Windows.Forms.Label lblWriter;
        private Zenvitor.AudioRecorder.Controls.RoundDropDownList cboDevices;
        private Zenvitor.AudioRecorder.Controls.RoundTextBox txtVolumeName;
        private System.Windows.Forms.Label lblVolumeName;
        private System.Windows.Forms.RadioButton rbtnDataCD;
        private System.Windows.Forms.RadioButton rbtnAudioCD;
        private System.Windows.Forms.CheckBox chkAutoEject;
        private Zenvitor.AudioRecorder.Controls.PanelEx pnlContent;
        private System.Windows.Forms.LinkLabel lnkCDCapcity;
        private System.Windows.Forms.ToolTip toolTip;
    }
}
