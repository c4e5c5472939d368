using System.Drawing;
namespace Zenvitor.AudioRecorder
{
    partial class TrialReminderFormNew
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
            this.components = new System.ComponentModel.Container();
            this.lblBenefitTitle = new System.Windows.Forms.Label();
            this.lblBenefit1 = new System.Windows.Forms.Label();
            this.lblBenefit2 = new System.Windows.Forms.Label();
            this.lblBenefit3 = new System.Windows.Forms.Label();
            this.btnRegister = new Zenvitor.AudioRecorder.Controls.RoundButton2();
            this.btnPurchase = new Zenvitor.AudioRecorder.Controls.RoundButton2();
            this.btnEvaluate = new Zenvitor.AudioRecorder.Controls.RoundButton2();
            this.picTick1 = new System.Windows.Forms.PictureBox();
            this.picTick2 = new System.Windows.Forms.PictureBox();
            this.picTick3 = new System.Windows.Forms.PictureBox();
            this.pnlBottom = new System.Windows.Forms.Panel();
            this.lblLimitationsTitle = new System.Windows.Forms.Label();
            this.lblLimitations1 = new System.Windows.Forms.Label();
            this.lblLimitations2 = new System.Windows.Forms.Label();
            this.lblLimitations3 = new System.Windows.Forms.Label();
            this.lblLimitations4 = new System.Windows.Forms.Label();
            this.picIcon = new System.Windows.Forms.PictureBox();
            this.picInvalid1 = new System.Windows.Forms.PictureBox();
            this.picInvalid2 = new System.Windows.Forms.PictureBox();
            this.picInvalid3 = new System.Windows.Forms.PictureBox();
            this.picInvalid4 = new System.Windows.Forms.PictureBox();
            this.pnlContent = new System.Windows.Forms.Panel();
            this.countDownTimer = new System.Windows.Forms.Timer(this.components);
            this.picInvalid5 = new System.Windows.Forms.PictureBox();
            this.lblLimitations5 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.picTick1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picTick2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picTick3)).BeginInit();
            this.pnlBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picIcon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picInvalid1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picInvalid2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picInvalid3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picInvalid4)).BeginInit();
            this.pnlContent.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picInvalid5)).BeginInit();
            this.SuspendLayout();
            // 
            // lblBenefitTitle
            // 
            this.lblBenefitTitle.AutoSize = true;
            this.lblBenefitTitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(62)))), ((int)(((byte)(159)))), ((int)(((byte)(167)))));
            this.lblBenefitTitle.Location = new System.Drawing.Point(238, 294);
            this.lblBenefitTitle.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblBenefitTitle.Name = "lblBenefitTitle";
            this.lblBenefitTitle.Size = new System.Drawing.Size(46, 20);
            this.lblBenefitTitle.TabIndex = 3;
            this.lblBenefitTitle.Text = "Note";
            // 
            // lblBenefit1
            // 
            this.lblBenefit1.AutoSize = true;
            this.lblBenefit1.Location = new System.Drawing.Point(265, 335);
            this.lblBenefit1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblBenefit1.Name = "lblBenefit1";
            this.lblBenefit1.Size = new System.Drawing.Size(29, 20);
            this.lblBenefit1.TabIndex = 4;
            this.lblBenefit1.Text = "tip";
            // 
            // lblBenefit2
            // 
            this.lblBenefit2.AutoSize = true;
            this.lblBenefit2.Location = new System.Drawing.Point(265, 375);
            this.lblBenefit2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblBenefit2.Name = "lblBenefit2";
            this.lblBenefit2.Size = new System.Drawing.Size(29, 20);
            this.lblBenefit2.TabIndex = 5;
            this.lblBenefit2.Text = "tip";
            // 
            // lblBenefit3
            // 
            this.lblBenefit3.AutoSize = true;
            this.lblBenefit3.Location = new System.Drawing.Point(265, 414);
            this.lblBenefit3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblBenefit3.Name = "lblBenefit3";
            this.lblBenefit3.Size = new System.Drawing.Size(29, 20);
            this.lblBenefit3.TabIndex = 6;
            this.lblBenefit3.Text = "tip";
            // 
            // btnRegister
            // 
            this.btnRegister.AutoWidth = false;
            this.btnRegister.ColorStyle = Zenvitor.AudioRecorder.Controls.RoundButton2.ColorStyles.CobaltBlue;
            this.btnRegister.CustomText = "Register";
            this.btnRegister.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F);
            this.btnRegister.HoverImage = null;
            this.btnRegister.Location = new System.Drawing.Point(28, 30);
            this.btnRegister.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.btnRegister.Name = "btnRegister";
            this.btnRegister.NormalImage = null;
            this.btnRegister.Size = new System.Drawing.Size(145, 30);
            this.btnRegister.Solid = true;
            this.btnRegister.TabIndex = 0;
            this.btnRegister.Click += new System.EventHandler(this.btnRegister_Click);
            // 
            // btnPurchase
            // 
            this.btnPurchase.AutoWidth = false;
            this.btnPurchase.ColorStyle = Zenvitor.AudioRecorder.Controls.RoundButton2.ColorStyles.Green;
            this.btnPurchase.CustomText = "Order now";
            this.btnPurchase.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F);
            this.btnPurchase.HoverImage = null;
            this.btnPurchase.Location = new System.Drawing.Point(670, 30);
            this.btnPurchase.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.btnPurchase.Name = "btnPurchase";
            this.btnPurchase.NormalImage = null;
            this.btnPurchase.Size = new System.Drawing.Size(145, 30);
            this.btnPurchase.Solid = true;
            this.btnPurchase.TabIndex = 10;
            this.btnPurchase.Click += new System.EventHandler(this.btnPurchase_Click);
            // 
            // btnEvaluate
            // 
            this.btnEvaluate.AutoWidth = false;
            this.btnEvaluate.CustomText = "Evaluate";
            this.btnEvaluate.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnEvaluate.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F);
            this.btnEvaluate.HoverImage = null;
            this.btnEvaluate.Location = new System.Drawing.Point(502, 30);
            this.btnEvaluate.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.btnEvaluate.Name = "btnEvaluate";
            this.btnEvaluate.NormalImage = null;
            this.btnEvaluate.Size = new System.Drawing.Size(145, 30);
            this.btnEvaluate.TabIndex = 11;
            this.btnEvaluate.Visible = false;
            this.btnEvaluate.Click += new System.EventHandler(this.btnEvaluate_Click);
            // 
            // picTick1
            // 
            this.picTick1.Location = new System.Drawing.Point(242, 340);
            this.picTick1.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.picTick1.Name = "picTick1";
            this.picTick1.Size = new System.Drawing.Size(15, 15);
            this.picTick1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picTick1.TabIndex = 12;
            this.picTick1.TabStop = false;
            // 
            // picTick2
            // 
            this.picTick2.Location = new System.Drawing.Point(242, 380);
            this.picTick2.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.picTick2.Name = "picTick2";
            this.picTick2.Size = new System.Drawing.Size(15, 15);
            this.picTick2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picTick2.TabIndex = 13;
            this.picTick2.TabStop = false;
            // 
            // picTick3
            // 
            this.picTick3.Location = new System.Drawing.Point(242, 420);
            this.picTick3.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.picTick3.Name = "picTick3";
            this.picTick3.Size = new System.Drawing.Size(15, 15);
            this.picTick3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picTick3.TabIndex = 14;
            this.picTick3.TabStop = false;
            // 
            // pnlBottom
            // 
            this.pnlBottom.Controls.Add(this.btnEvaluate);
            this.pnlBottom.Controls.Add(this.btnPurchase);
            this.pnlBottom.Controls.Add(this.btnRegister);
            this.pnlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlBottom.Location = new System.Drawing.Point(0, 515);
            this.pnlBottom.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.pnlBottom.Name = "pnlBottom";
            this.pnlBottom.Size = new System.Drawing.Size(890, 90);
            this.pnlBottom.TabIndex = 17;
            // 
            // lblLimitationsTitle
            // 
            this.lblLimitationsTitle.AutoSize = true;
            this.lblLimitationsTitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(62)))), ((int)(((byte)(159)))), ((int)(((byte)(167)))));
            this.lblLimitationsTitle.Location = new System.Drawing.Point(238, 40);
            this.lblLimitationsTitle.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblLimitationsTitle.Name = "lblLimitationsTitle";
            this.lblLimitationsTitle.Size = new System.Drawing.Size(46, 20);
            this.lblLimitationsTitle.TabIndex = 17;
            this.lblLimitationsTitle.Text = "Note";
            // 
            // lblLimitations1
            // 
            this.lblLimitations1.AutoSize = true;
            this.lblLimitations1.Location = new System.Drawing.Point(265, 81);
            this.lblLimitations1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblLimitations1.Name = "lblLimitations1";
            this.lblLimitations1.Size = new System.Drawing.Size(29, 20);
            this.lblLimitations1.TabIndex = 18;
            this.lblLimitations1.Text = "tip";
            // 
            // lblLimitations2
            // 
            this.lblLimitations2.AutoSize = true;
            this.lblLimitations2.Location = new System.Drawing.Point(265, 114);
            this.lblLimitations2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblLimitations2.Name = "lblLimitations2";
            this.lblLimitations2.Size = new System.Drawing.Size(29, 20);
            this.lblLimitations2.TabIndex = 19;
            this.lblLimitations2.Text = "tip";
            // 
            // lblLimitations3
            // 
            this.lblLimitations3.AutoSize = true;
            this.lblLimitations3.Location = new System.Drawing.Point(265, 146);
            this.lblLimitations3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblLimitations3.Name = "lblLimitations3";
            this.lblLimitations3.Size = new System.Drawing.Size(29, 20);
            this.lblLimitations3.TabIndex = 20;
            this.lblLimitations3.Text = "tip";
            // 
            // lblLimitations4
            // 
            this.lblLimitations4.AutoSize = true;
            this.lblLimitations4.Location = new System.Drawing.Point(265, 179);
            this.lblLimitations4.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblLimitations4.Name = "lblLimitations4";
            this.lblLimitations4.Size = new System.Drawing.Size(29, 20);
            this.lblLimitations4.TabIndex = 21;
            this.lblLimitations4.Text = "tip";
            // 
            // picIcon
            // 
            this.picIcon.Location = new System.Drawing.Point(65, 45);
            this.picIcon.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.picIcon.Name = "picIcon";
            this.picIcon.Size = new System.Drawing.Size(122, 122);
            this.picIcon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picIcon.TabIndex = 22;
            this.picIcon.TabStop = false;
            // 
            // picInvalid1
            // 
            this.picInvalid1.Location = new System.Drawing.Point(242, 86);
            this.picInvalid1.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.picInvalid1.Name = "picInvalid1";
            this.picInvalid1.Size = new System.Drawing.Size(14, 14);
            this.picInvalid1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picInvalid1.TabIndex = 23;
            this.picInvalid1.TabStop = false;
            // 
            // picInvalid2
            // 
            this.picInvalid2.Location = new System.Drawing.Point(242, 119);
            this.picInvalid2.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.picInvalid2.Name = "picInvalid2";
            this.picInvalid2.Size = new System.Drawing.Size(14, 14);
            this.picInvalid2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picInvalid2.TabIndex = 24;
            this.picInvalid2.TabStop = false;
            // 
            // picInvalid3
            // 
            this.picInvalid3.Location = new System.Drawing.Point(242, 151);
            this.picInvalid3.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.picInvalid3.Name = "picInvalid3";
            this.picInvalid3.Size = new System.Drawing.Size(14, 14);
            this.picInvalid3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picInvalid3.TabIndex = 25;
            this.picInvalid3.TabStop = false;
            // 
            // picInvalid4
            // 
            this.picInvalid4.Location = new System.Drawing.Point(242, 184);
            this.picInvalid4.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.picInvalid4.Name = "picInvalid4";
            this.picInvalid4.Size = new System.Drawing.Size(14, 14);
            this.picInvalid4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picInvalid4.TabIndex = 26;
            this.picInvalid4.TabStop = false;
            // 
            // pnlContent
            // 
            this.pnlContent.Controls.Add(this.picInvalid5);
            this.pnlContent.Controls.Add(this.lblLimitations5);
            this.pnlContent.Controls.Add(this.picInvalid4);
            this.pnlContent.Controls.Add(this.picInvalid3);
            this.pnlContent.Controls.Add(this.picInvalid2);
            this.pnlContent.Controls.Add(this.picInvalid1);
            this.pnlContent.Controls.Add(this.picIcon);
            this.pnlContent.Controls.Add(this.lblLimitations4);
            this.pnlContent.Controls.Add(this.lblLimitations3);
            this.pnlContent.Controls.Add(this.lblLimitations2);
            this.pnlContent.Controls.Add(this.lblLimitations1);
            this.pnlContent.Controls.Add(this.lblLimitationsTitle);
            this.pnlContent.Controls.Add(this.picTick3);
            this.pnlContent.Controls.Add(this.picTick2);
            this.pnlContent.Controls.Add(this.picTick1);
            this.pnlContent.Controls.Add(this.lblBenefit3);
            this.pnlContent.Controls.Add(this.lblBenefit2);
            this.pnlContent.Controls.Add(this.lblBenefit1);
            this.pnlContent.Controls.Add(this.lblBenefitTitle);
            this.pnlContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlContent.Location = new System.Drawing.Point(0, 56);
            this.pnlContent.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.pnlContent.Name = "pnlContent";
            this.pnlContent.Size = new System.Drawing.Size(890, 459);
            this.pnlContent.TabIndex = 18;
            this.pnlContent.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlContent_Paint);
            // 
            // countDownTimer
            // 
            this.countDownTimer.Interval = 1000;
            this.countDownTimer.Tick += new System.EventHandler(this.countDownTimer_Tick);
            // 
            // picInvalid5
            // 
            this.picInvalid5.Location = new System.Drawing.Point(242, 219);
            this.picInvalid5.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.picInvalid5.Name = "picInvalid5";
            this.picInvalid5.Size = new System.Drawing.Size(14, 14);
            this.picInvalid5.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picInvalid5.TabIndex = 28;
            this.picInvalid5.TabStop = false;
            this.picInvalid5.Visible = false;
            // 
            // lblLimitations5
            // 
            this.lblLimitations5.AutoSize = true;
            this.lblLimitations5.Location = new System.Drawing.Point(265, 214);
            this.lblLimitations5.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblLimitations5.Name = "lblLimitations5";
            this.lblLimitations5.Size = new System.Drawing.Size(29, 20);
            this.lblLimitations5.TabIndex = 27;
            this.lblLimitations5.Text = "tip";
            this.lblLimitations5.Visible = false;
            // 
            // TrialReminderFormNew
            // 
            this.AcceptButton = this.btnRegister;
            this.AutoScaleDimensions = new System.Drawing.SizeF(120F, 120F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.White;
            this.CancelButton = this.btnEvaluate;
            this.ClientSize = new System.Drawing.Size(890, 605);
            this.Controls.Add(this.pnlContent);
            this.Controls.Add(this.pnlBottom);
            this.Margin = new System.Windows.Forms.Padding(11, 11, 11, 11);
            this.MaximumSize = new System.Drawing.Size(4050, 2595);
            this.Name = "TrialReminderFormNew";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "TrialReminderForm";
            this.TopMost = true;
            ((System.ComponentModel.ISupportInitialize)(this.picTick1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picTick2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picTick3)).EndInit();
            this.pnlBottom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picIcon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picInvalid1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picInvalid2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picInvalid3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picInvalid4)).EndInit();
            this.pnlContent.ResumeLayout(false);
            this.pnlContent.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picInvalid5)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.Label lblBenefitTitle;
        private System.Windows.Forms.Label lblBenefit1;
        private System.Windows.Forms.Label lblBenefit2;
        private System.Windows.Forms.Label lblBenefit3;
        private AudioRecorder.Controls.RoundButton2 btnRegister;
        private AudioRecorder.Controls.RoundButton2 btnPurchase;
        private AudioRecorder.Controls.RoundButton2 btnEvaluate;
        private System.Windows.Forms.PictureBox picTick1;
        private System.Windows.Forms.PictureBox picTick2;
        private System.Windows.Forms.PictureBox picTick3;
        private System.Windows.Forms.Panel pnlBottom;
        private System.Windows.Forms.Panel pnlContent;
        private System.Windows.Forms.Label lblLimitations4;
        private System.Windows.Forms.Label lblLimitations3;
        private System.Windows.Forms.Label lblLimitations2;
        private System.Windows.Forms.Label lblLimitations1;
        private System.Windows.Forms.Label lblLimitationsTitle;
        private System.Windows.Forms.PictureBox picIcon;
        private System.Windows.Forms.PictureBox picInvalid4;
        private System.Windows.Forms.PictureBox picInvalid3;
        private System.Windows.Forms.PictureBox picInvalid2;
        private System.Windows.Forms.PictureBox picInvalid1;
        private System.Windows.Forms.Timer countDownTimer;
        private System.Windows.Forms.PictureBox picInvalid5;
        private System.Windows.Forms.Label lblLimitations5;
    }
}
