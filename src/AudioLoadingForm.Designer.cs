namespace Zenvitor.AudioRecorder
{
    partial class AudioLoadingForm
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
            this.btnCancel = new Zenvitor.AudioRecorder.Controls.RoundButton2();
            this.picWait = new System.Windows.Forms.PictureBox();
            this.progressBar = new Zenvitor.AudioRecorder.Controls.CustomProgressBar();
            this.lblProcess = new System.Windows.Forms.Label();
            this.lblTitle = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.picWait)).BeginInit();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.AutoWidth = false;
            this.btnCancel.CustomText = "Cancel";
            this.btnCancel.Enabled = false;
            this.btnCancel.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.btnCancel.HoverImage = null;
            this.btnCancel.Location = new System.Drawing.Point(186, 172);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.NormalImage = null;
            this.btnCancel.Size = new System.Drawing.Size(112, 24);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // picWait
            // 
            this.picWait.Location = new System.Drawing.Point(68, 64);
            this.picWait.Name = "picWait";
            this.picWait.Size = new System.Drawing.Size(16, 16);
            this.picWait.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picWait.TabIndex = 3;
            this.picWait.TabStop = false;
            // 
            // progressBar
            // 
            this.progressBar.Location = new System.Drawing.Point(82, 132);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(320, 16);
            this.progressBar.TabIndex = 2;
            // 
            // lblProcess
            // 
            this.lblProcess.Location = new System.Drawing.Point(92, 96);
            this.lblProcess.Name = "lblProcess";
            this.lblProcess.Size = new System.Drawing.Size(300, 24);
            this.lblProcess.TabIndex = 1;
            this.lblProcess.Text = "Processing...";
            this.lblProcess.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblTitle
            // 
            this.lblTitle.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblTitle.Location = new System.Drawing.Point(118, 56);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(312, 32);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "File title";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // AudioLoadingForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(484, 216);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.picWait);
            this.Controls.Add(this.progressBar);
            this.Controls.Add(this.lblProcess);
            this.Controls.Add(this.lblTitle);
            this.Name = "AudioLoadingForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "";
            this.TitleAlign = Zenvitor.AudioRecorder.FrameForm.TextAlign.Center;
            ((System.ComponentModel.ISupportInitialize)(this.picWait)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Label lblProcess;
        private Controls.CustomProgressBar progressBar;
        private System.Windows.Forms.PictureBox picWait;
        private Controls.RoundButton2 btnCancel;
    }
}
