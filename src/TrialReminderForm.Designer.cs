namespace Zenvitor.AudioRecorder
{
    partial class TrialReminderForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">True if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lblSeperator = new System.Windows.Forms.Label();
            this.lblBenefitTitle = new System.Windows.Forms.Label();
            this.lblBenefit1 = new System.Windows.Forms.Label();
            this.lblBenefit2 = new System.Windows.Forms.Label();
            this.lblBenefit3 = new System.Windows.Forms.Label();
            this.lblBenefit4 = new System.Windows.Forms.Label();
            this.lblBenefit5 = new System.Windows.Forms.Label();
            this.btnRegister = new Zenvitor.AudioRecorder.Controls.RoundButton2();
            this.btnPurchase = new Zenvitor.AudioRecorder.Controls.RoundButton2();
            this.btnEvaluate = new Zenvitor.AudioRecorder.Controls.RoundButton2();
            this.picTick1 = new System.Windows.Forms.PictureBox();
            this.picTick2 = new System.Windows.Forms.PictureBox();
            this.picTick3 = new System.Windows.Forms.PictureBox();
            this.picTick4 = new System.Windows.Forms.PictureBox();
            this.picTick5 = new System.Windows.Forms.PictureBox();
            this.pnlBottom = new System.Windows.Forms.Panel();
            this.pnlContent = new System.Windows.Forms.Panel();
            this.picInvalid4 = new System.Windows.Forms.PictureBox();
            this.picInvalid3 = new System.Windows.Forms.PictureBox();
            this.picInvalid2 = new System.Windows.Forms.PictureBox();
            this.picInvalid1 = new System.Windows.Forms.PictureBox();
            this.picIcon = new System.Windows.Forms.PictureBox();
            this.lblLimitations4 = new System.Windows.Forms.Label();
            this.lblLimitations3 = new System.Windows.Forms.Label();
            this.lblLimitations2 = new System.Windows.Forms.Label();
            this.lblLimitations1 = new System.Windows.Forms.Label();
            this.lblLimitationsTitle = new System.Windows.Forms.Label();
            this.countDownTimer = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.picTick1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picTick2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picTick3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picTick4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picTick5)).BeginInit();
            this.pnlBottom.SuspendLayout();
            this.pnlContent.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picInvalid4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picInvalid3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picInvalid2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picInvalid1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picIcon)).BeginInit();
            this.SuspendLayout();
            // 
            // lblSeperator
            // 
            this.lblSeperator.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.lblSeperator.Location = new System.Drawing.Point(13, 182);
            this.lblSeperator.Name = "lblSeperator";
            this.lblSeperator.Size = new System.Drawing.Size(650, 1);
            this.lblSeperator.TabIndex = 2;
            // 
            // lblBenefitTitle
            // 
            this.lblBenefitTitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(62)))), ((int)(((byte)(159)))), ((int)(((byte)(167)))));
            this.lblBenefitTitle.Location = new System.Drawing.Point(17, 195);
            this.lblBenefitTitle.Name = "lblBenefitTitle";
            this.lblBenefitTitle.Size = new System.Drawing.Size(633, 30);
            this.lblBenefitTitle.TabIndex = 3;
            this.lblBenefitTitle.Text = "Note";
            // 
            // lblBenefit1
            // 
            this.lblBenefit1.Location = new System.Drawing.Point(41, 228);
            this.lblBenefit1.Name = "lblBenefit1";
            this.lblBenefit1.Size = new System.Drawing.Size(608, 24);
            this.lblBenefit1.TabIndex = 4;
            this.lblBenefit1.Text = "tip";
            // 
            // lblBenefit2
            // 
            this.lblBenefit2.Location = new System.Drawing.Point(41, 256);
            this.lblBenefit2.Name = "lblBenefit2";
            this.lblBenefit2.Size = new System.Drawing.Size(608, 24);
            this.lblBenefit2.TabIndex = 5;
            this.lblBenefit2.Text = "tip";
            // 
            // lblBenefit3
            // 
            this.lblBenefit3.Location = new System.Drawing.Point(41, 283);
            this.lblBenefit3.Name = "lblBenefit3";
            this.lblBenefit3.Size = new System.Drawing.Size(608, 24);
            this.lblBenefit3.TabIndex = 6;
            this.lblBenefit3.Text = "tip";
            // 
            // lblBenefit4
            // 
            this.lblBenefit4.Location = new System.Drawing.Point(41, 312);
            this.lblBenefit4.Name = "lblBenefit4";
            this.lblBenefit4.Size = new System.Drawing.Size(608, 24);
            this.lblBenefit4.TabIndex = 7;
            this.lblBenefit4.Text = "tip";
            // 
            // lblBenefit5
            // 
            this.lblBenefit5.Location = new System.Drawing.Point(41, 340);
            this.lblBenefit5.Name = "lblBenefit5";
            this.lblBenefit5.Size = new System.Drawing.Size(608, 24);
            this.lblBenefit5.TabIndex = 8;
            this.lblBenefit5.Text = "tip";
            // 
            // btnRegister
            // 
            this.btnRegister.AutoWidth = false;
            this.btnRegister.ColorStyle = Zenvitor.AudioRecorder.Controls.RoundButton2.ColorStyles.CobaltBlue;
            this.btnRegister.CustomText = "Register";
            this.btnRegister.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F);
            this.btnRegister.HoverImage = null;
            this.btnRegister.Location = new System.Drawing.Point(268, 24);
            this.btnRegister.Name = "btnRegister";
            this.btnRegister.NormalImage = null;
            this.btnRegister.Size = new System.Drawing.Size(116, 24);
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
            this.btnPurchase.Location = new System.Drawing.Point(402, 24);
            this.btnPurchase.Name = "btnPurchase";
            this.btnPurchase.NormalImage = null;
            this.btnPurchase.Size = new System.Drawing.Size(116, 24);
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
            this.btnEvaluate.Location = new System.Drawing.Point(536, 24);
            this.btnEvaluate.Name = "btnEvaluate";
            this.btnEvaluate.NormalImage = null;
            this.btnEvaluate.Size = new System.Drawing.Size(116, 24);
            this.btnEvaluate.TabIndex = 11;
            this.btnEvaluate.Click += new System.EventHandler(this.btnEvaluate_Click);
            // 
            // picTick1
            // 
            this.picTick1.Location = new System.Drawing.Point(27, 232);
            this.picTick1.Name = "picTick1";
            this.picTick1.Size = new System.Drawing.Size(12, 12);
            this.picTick1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picTick1.TabIndex = 12;
            this.picTick1.TabStop = false;
            // 
            // picTick2
            // 
            this.picTick2.Location = new System.Drawing.Point(27, 260);
            this.picTick2.Name = "picTick2";
            this.picTick2.Size = new System.Drawing.Size(12, 12);
            this.picTick2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picTick2.TabIndex = 13;
            this.picTick2.TabStop = false;
            // 
            // picTick3
            // 
            this.picTick3.Location = new System.Drawing.Point(27, 288);
            this.picTick3.Name = "picTick3";
            this.picTick3.Size = new System.Drawing.Size(12, 12);
            this.picTick3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picTick3.TabIndex = 14;
            this.picTick3.TabStop = false;
            // 
            // picTick4
            // 
            this.picTick4.Location = new System.Drawing.Point(27, 316);
            this.picTick4.Name = "picTick4";
            this.picTick4.Size = new System.Drawing.Size(12, 12);
            this.picTick4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picTick4.TabIndex = 15;
            this.picTick4.TabStop = false;
            // 
            // picTick5
            // 
            this.picTick5.Location = new System.Drawing.Point(27, 344);
            this.picTick5.Name = "picTick5";
            this.picTick5.Size = new System.Drawing.Size(12, 12);
            this.picTick5.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picTick5.TabIndex = 16;
            this.picTick5.TabStop = false;
            // 
            // pnlBottom
            // 
            this.pnlBottom.Controls.Add(this.btnEvaluate);
            this.pnlBottom.Controls.Add(this.btnPurchase);
            this.pnlBottom.Controls.Add(this.btnRegister);
            this.pnlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlBottom.Location = new System.Drawing.Point(0, 414);
            this.pnlBottom.Name = "pnlBottom";
            this.pnlBottom.Size = new System.Drawing.Size(674, 72);
            this.pnlBottom.TabIndex = 17;
            // 
            // pnlContent
            // 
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
            this.pnlContent.Controls.Add(this.picTick5);
            this.pnlContent.Controls.Add(this.picTick4);
            this.pnlContent.Controls.Add(this.picTick3);
            this.pnlContent.Controls.Add(this.picTick2);
            this.pnlContent.Controls.Add(this.picTick1);
            this.pnlContent.Controls.Add(this.lblBenefit5);
            this.pnlContent.Controls.Add(this.lblBenefit4);
            this.pnlContent.Controls.Add(this.lblBenefit3);
            this.pnlContent.Controls.Add(this.lblBenefit2);
            this.pnlContent.Controls.Add(this.lblBenefit1);
            this.pnlContent.Controls.Add(this.lblBenefitTitle);
            this.pnlContent.Controls.Add(this.lblSeperator);
            this.pnlContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlContent.Location = new System.Drawing.Point(0, 36);
            this.pnlContent.Name = "pnlContent";
            this.pnlContent.Size = new System.Drawing.Size(674, 378);
            this.pnlContent.TabIndex = 18;
            // 
            // picInvalid4
            // 
            this.picInvalid4.Location = new System.Drawing.Point(202, 147);
            this.picInvalid4.Name = "picInvalid4";
            this.picInvalid4.Size = new System.Drawing.Size(11, 11);
            this.picInvalid4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picInvalid4.TabIndex = 26;
            this.picInvalid4.TabStop = false;
            // 
            // picInvalid3
            // 
            this.picInvalid3.Location = new System.Drawing.Point(202, 121);
            this.picInvalid3.Name = "picInvalid3";
            this.picInvalid3.Size = new System.Drawing.Size(11, 11);
            this.picInvalid3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picInvalid3.TabIndex = 25;
            this.picInvalid3.TabStop = false;
            // 
            // picInvalid2
            // 
            this.picInvalid2.Location = new System.Drawing.Point(202, 95);
            this.picInvalid2.Name = "picInvalid2";
            this.picInvalid2.Size = new System.Drawing.Size(11, 11);
            this.picInvalid2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picInvalid2.TabIndex = 24;
            this.picInvalid2.TabStop = false;
            // 
            // picInvalid1
            // 
            this.picInvalid1.Location = new System.Drawing.Point(202, 69);
            this.picInvalid1.Name = "picInvalid1";
            this.picInvalid1.Size = new System.Drawing.Size(11, 11);
            this.picInvalid1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picInvalid1.TabIndex = 23;
            this.picInvalid1.TabStop = false;
            // 
            // picIcon
            // 
            this.picIcon.Location = new System.Drawing.Point(52, 36);
            this.picIcon.Name = "picIcon";
            this.picIcon.Size = new System.Drawing.Size(98, 98);
            this.picIcon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picIcon.TabIndex = 22;
            this.picIcon.TabStop = false;
            // 
            // lblLimitations4
            // 
            this.lblLimitations4.Location = new System.Drawing.Point(220, 143);
            this.lblLimitations4.Name = "lblLimitations4";
            this.lblLimitations4.Size = new System.Drawing.Size(440, 24);
            this.lblLimitations4.TabIndex = 21;
            this.lblLimitations4.Text = "tip";
            // 
            // lblLimitations3
            // 
            this.lblLimitations3.Location = new System.Drawing.Point(220, 117);
            this.lblLimitations3.Name = "lblLimitations3";
            this.lblLimitations3.Size = new System.Drawing.Size(440, 24);
            this.lblLimitations3.TabIndex = 20;
            this.lblLimitations3.Text = "tip";
            // 
            // lblLimitations2
            // 
            this.lblLimitations2.Location = new System.Drawing.Point(220, 91);
            this.lblLimitations2.Name = "lblLimitations2";
            this.lblLimitations2.Size = new System.Drawing.Size(440, 24);
            this.lblLimitations2.TabIndex = 19;
            this.lblLimitations2.Text = "tip";
            // 
            // lblLimitations1
            // 
            this.lblLimitations1.Location = new System.Drawing.Point(220, 65);
            this.lblLimitations1.Name = "lblLimitations1";
            this.lblLimitations1.Size = new System.Drawing.Size(440, 24);
            this.lblLimitations1.TabIndex = 18;
            this.lblLimitations1.Text = "tip";
            // 
            // lblLimitationsTitle
            // 
            this.lblLimitationsTitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(62)))), ((int)(((byte)(159)))), ((int)(((byte)(167)))));
            this.lblLimitationsTitle.Location = new System.Drawing.Point(198, 32);
            this.lblLimitationsTitle.Name = "lblLimitationsTitle";
            this.lblLimitationsTitle.Size = new System.Drawing.Size(455, 30);
            this.lblLimitationsTitle.TabIndex = 17;
            this.lblLimitationsTitle.Text = "Note";
            // 
            // countDownTimer
            // 
            this.countDownTimer.Interval = 1000;
            this.countDownTimer.Tick += new System.EventHandler(this.countDownTimer_Tick);
            // 
            // TrialReminderForm
            // 
            this.AcceptButton = this.btnRegister;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.White;
            this.CancelButton = this.btnEvaluate;
            this.ClientSize = new System.Drawing.Size(674, 486);
            this.Controls.Add(this.pnlContent);
            this.Controls.Add(this.pnlBottom);
            this.Margin = new System.Windows.Forms.Padding(9);
            this.MaximumSize = new System.Drawing.Size(3240, 2076);
            this.Name = "TrialReminderForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "TrialReminderForm";
            this.TopMost = true;
            ((System.ComponentModel.ISupportInitialize)(this.picTick1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picTick2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picTick3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picTick4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picTick5)).EndInit();
            this.pnlBottom.ResumeLayout(false);
            this.pnlContent.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picInvalid4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picInvalid3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picInvalid2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picInvalid1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picIcon)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lblSeperator;
        private System.Windows.Forms.Label lblBenefitTitle;
        private System.Windows.Forms.Label lblBenefit1;
        private System.Windows.Forms.Label lblBenefit2;
        private System.Windows.Forms.Label lblBenefit3;
        private System.Windows.Forms.Label lblBenefit4;
        private System.Windows.Forms.Label lblBenefit5;
        private Zenvitor.AudioRecorder.Controls.RoundButton2 btnRegister;
        private Zenvitor.AudioRecorder.Controls.RoundButton2 btnPurchase;
        private Zenvitor.AudioRecorder.Controls.RoundButton2 btnEvaluate;
        private System.Windows.Forms.PictureBox picTick1;
        private System.Windows.Forms.PictureBox picTick2;
        private System.Windows.Forms.PictureBox picTick3;
        private System.Windows.Forms.PictureBox picTick4;
        private System.Windows.Forms.PictureBox picTick5;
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
    }
}
