namespace Zenvitor.AudioRecorder
{
    partial class AudioExportForm
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.gpbSettings = new System.Windows.Forms.GroupBox();
            this.chkAskFileName = new Zenvitor.AudioRecorder.Controls.CustomCheckBox();
            this.lblQuality = new System.Windows.Forms.Label();
            this.btnBrowse = new Zenvitor.AudioRecorder.Controls.CircleButton();
            this.cboQuality = new Zenvitor.AudioRecorder.Controls.RoundDropDownList();
            this.lblFormat = new System.Windows.Forms.Label();
            this.btnOpenFolder = new Zenvitor.AudioRecorder.Controls.CircleButton();
            this.lblExportFolder = new Zenvitor.AudioRecorder.Controls.RoundLabel();
            this.cboFormats = new Zenvitor.AudioRecorder.Controls.RoundDropDownList();
            this.lblDir = new System.Windows.Forms.Label();
            this.btnOK = new Zenvitor.AudioRecorder.Controls.RoundButton2();
            this.btnCancel = new Zenvitor.AudioRecorder.Controls.RoundButton2();
            this.gpbSettings.SuspendLayout();
            this.SuspendLayout();
            // 
            // gpbSettings
            // 
            this.gpbSettings.Controls.Add(this.chkAskFileName);
            this.gpbSettings.Controls.Add(this.lblQuality);
            this.gpbSettings.Controls.Add(this.btnBrowse);
            this.gpbSettings.Controls.Add(this.cboQuality);
            this.gpbSettings.Controls.Add(this.lblFormat);
            this.gpbSettings.Controls.Add(this.btnOpenFolder);
            this.gpbSettings.Controls.Add(this.lblExportFolder);
            this.gpbSettings.Controls.Add(this.cboFormats);
            this.gpbSettings.Controls.Add(this.lblDir);
            this.gpbSettings.Location = new System.Drawing.Point(20, 48);
            this.gpbSettings.Name = "gpbSettings";
            this.gpbSettings.Size = new System.Drawing.Size(500, 180);
            this.gpbSettings.TabIndex = 159;
            this.gpbSettings.TabStop = false;
            // 
            // chkAskFileName
            // 
            this.chkAskFileName.AutoSize = true;
            this.chkAskFileName.AutoWidth = true;
            this.chkAskFileName.BackColor = System.Drawing.Color.Transparent;
            this.chkAskFileName.CustomText = "Ask file name";
            this.chkAskFileName.IsChecked = false;
            this.chkAskFileName.Location = new System.Drawing.Point(120, 140);
            this.chkAskFileName.Name = "chkAskFileName";
            this.chkAskFileName.Size = new System.Drawing.Size(140, 21);
            this.chkAskFileName.TabIndex = 167;
            this.chkAskFileName.TooltipText = "";
            // 
            // lblQuality
            // 
            this.lblQuality.Location = new System.Drawing.Point(16, 60);
            this.lblQuality.Name = "lblQuality";
            this.lblQuality.Size = new System.Drawing.Size(92, 24);
            this.lblQuality.TabIndex = 166;
            this.lblQuality.Text = "Quality:";
            this.lblQuality.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnBrowse
            // 
            this.btnBrowse.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnBrowse.BackColor = System.Drawing.Color.Transparent;
            this.btnBrowse.DownImage = null;
            this.btnBrowse.HoverImage = null;
            this.btnBrowse.ImageSize = new System.Drawing.Size(21, 21);
            this.btnBrowse.Location = new System.Drawing.Point(428, 101);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.NormalImage = null;
            this.btnBrowse.Size = new System.Drawing.Size(20, 20);
            this.btnBrowse.TabIndex = 165;
            this.btnBrowse.ToolTipText = "";
            this.btnBrowse.RegionClick += new System.EventHandler(this.btnBrowse_RegionClick);
            // 
            // cboQuality
            // 
            this.cboQuality.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F);
            this.cboQuality.Location = new System.Drawing.Point(120, 60);
            this.cboQuality.Name = "cboQuality";
            this.cboQuality.Size = new System.Drawing.Size(140, 26);
            this.cboQuality.TabIndex = 164;
            // 
            // lblFormat
            // 
            this.lblFormat.Location = new System.Drawing.Point(16, 20);
            this.lblFormat.Name = "lblFormat";
            this.lblFormat.Size = new System.Drawing.Size(92, 24);
            this.lblFormat.TabIndex = 160;
            this.lblFormat.Text = "Format:";
            this.lblFormat.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnOpenFolder
            // 
            this.btnOpenFolder.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnOpenFolder.BackColor = System.Drawing.Color.Transparent;
            this.btnOpenFolder.DownImage = null;
            this.btnOpenFolder.HoverImage = null;
            this.btnOpenFolder.ImageSize = new System.Drawing.Size(21, 21);
            this.btnOpenFolder.Location = new System.Drawing.Point(460, 101);
            this.btnOpenFolder.Name = "btnOpenFolder";
            this.btnOpenFolder.NormalImage = null;
            this.btnOpenFolder.Size = new System.Drawing.Size(20, 20);
            this.btnOpenFolder.TabIndex = 163;
            this.btnOpenFolder.ToolTipText = "";
            this.btnOpenFolder.RegionClick += new System.EventHandler(this.btnOpenFolder_RegionClick);
            // 
            // lblExportFolder
            // 
            this.lblExportFolder.BackColor = System.Drawing.Color.White;
            this.lblExportFolder.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F);
            this.lblExportFolder.Location = new System.Drawing.Point(120, 100);
            this.lblExportFolder.Name = "lblExportFolder";
            this.lblExportFolder.Size = new System.Drawing.Size(300, 26);
            this.lblExportFolder.TabIndex = 162;
            // 
            // cboFormats
            // 
            this.cboFormats.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F);
            this.cboFormats.Location = new System.Drawing.Point(120, 20);
            this.cboFormats.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.cboFormats.Name = "cboFormats";
            this.cboFormats.Size = new System.Drawing.Size(140, 26);
            this.cboFormats.TabIndex = 159;
            // 
            // lblDir
            // 
            this.lblDir.Location = new System.Drawing.Point(16, 100);
            this.lblDir.Name = "lblDir";
            this.lblDir.Size = new System.Drawing.Size(92, 24);
            this.lblDir.TabIndex = 161;
            this.lblDir.Text = "Direcotry:";
            this.lblDir.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnOK
            // 
            this.btnOK.AutoWidth = false;
            this.btnOK.CustomText = "OK";
            this.btnOK.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.btnOK.HoverImage = null;
            this.btnOK.Location = new System.Drawing.Point(276, 252);
            this.btnOK.Name = "btnOK";
            this.btnOK.NormalImage = null;
            this.btnOK.Size = new System.Drawing.Size(112, 24);
            this.btnOK.TabIndex = 160;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.AutoWidth = false;
            this.btnCancel.CustomText = "Cancel";
            this.btnCancel.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.btnCancel.HoverImage = null;
            this.btnCancel.Location = new System.Drawing.Point(408, 252);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.NormalImage = null;
            this.btnCancel.Size = new System.Drawing.Size(112, 24);
            this.btnCancel.TabIndex = 161;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // AudioExportForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(540, 296);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.gpbSettings);
            this.Name = "AudioExportForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "AudioExportForm";
            this.gpbSettings.ResumeLayout(false);
            this.gpbSettings.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private Zenvitor.AudioRecorder.Controls.RoundButton2 btnOK;
        private Zenvitor.AudioRecorder.Controls.RoundButton2 btnCancel;
        private System.Windows.Forms.GroupBox gpbSettings;

        private Zenvitor.AudioRecorder.Controls.RoundDropDownList cboFormats;
        private System.Windows.Forms.Label lblDir;
        private Zenvitor.AudioRecorder.Controls.RoundLabel lblExportFolder;
        private Zenvitor.AudioRecorder.Controls.CircleButton btnOpenFolder;
        private System.Windows.Forms.Label lblFormat;
        private System.Windows.Forms.Label lblQuality;
        private Zenvitor.AudioRecorder.Controls.CircleButton btnBrowse;
        private Zenvitor.AudioRecorder.Controls.RoundDropDownList cboQuality;
        private Controls.CustomCheckBox chkAskFileName;
    }
}
