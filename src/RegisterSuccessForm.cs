/*
 * Shows a popup form after registration that thanks the user, shows the registered email and lists
 * five benefits. The constructor builds the designer controls first, then applies fonts, images
 * and colors from Fonts and ResMgr.Table. It then fills every caption from LangEx. The
 * componentInitialize flag stops OnSizeChanged from touching controls before InitializeComponent
 * has created them. The OK button is both AcceptButton and CancelButton, so Enter and Esc also
 * reach it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Zenvitor.AudioRecorder.Controls;

namespace Zenvitor.AudioRecorder
{
    /// <summary>
    /// 弹出式窗体
    /// </summary>
    public class RegisterSuccessForm : PopupFrameForm
    {
        /// <summary>
        /// Stays false while InitializeComponent runs, because setting ClientSize there raises
        /// OnSizeChanged before lblSeperator is assigned.
        /// </summary>
        bool componentInitialize = false;

        public RegisterSuccessForm()
        {
            InitializeComponent();
            componentInitialize = true;
            
            // These run after InitializeComponent, so they override the fonts set by the designer.
            this.TopMost = true;
            this.Font = Fonts.Font12;
            lblRemid.Font = Fonts.Font24Bold;
            lblRegEmail.Font = Fonts.Font14;

            lblBenefitTitle.Font = Fonts.Font14Bold;

            LoadVisualStyles();
            OnLanguageChanged();
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);

            if (componentInitialize)
            {
                // Keeps equal margins on both sides, e.g. a 592-wide client area with Left 12
                // gives 592 - 24 = 568.
                lblSeperator.Width = this.ClientSize.Width - lblSeperator.Left * 2;
                lblSeperator.Height = 1;
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void pnlBottom_Paint(object sender, PaintEventArgs e)
        {
            using (Pen pen = new Pen(ResMgr.Table.ContentSeperatorColor))
            {
                // Draws a one-pixel line along the top edge of the bottom panel, using the theme's
                // separator color.
                e.Graphics.DrawLine(pen, 0, 0, this.pnlBottom.ClientRectangle.Width, 0);
            }
        }

        private void LoadVisualStyles()
        {
            // All five tick boxes share the same theme image.
            this.picTick1.Image = 
            this.picTick2.Image = 
            this.picTick3.Image = 
            this.picTick4.Image = 
            this.picTick5.Image = ResMgr.Table.Tick;

            lblBenefitTitle.ForeColor = ResMgr.Table.RegisterBenifitTitleColor;

            this.btnOK.ColorStyle = RoundButton2.ColorStyles.Blue;
        }

        private void OnLanguageChanged()
        {
            this.Text = LangEx.Get("ThankYou");
            lblRemid.Text = LangEx.Get("ThankYou");
            // The localized string must contain the literal placeholder; if it doesn't, Replace
            // leaves the text unchanged and no email is shown.
            lblRegEmail.Text = LangEx.Get("RegistredFor").Replace("[#email@email.com#]", RegisterMgr.GetRegisteredEmailShown());
            
            lblBenefitTitle.Text = LangEx.Get("Benefits");
            lblBenefit1.Text = LangEx.Get("Benefits1");
            lblBenefit2.Text = LangEx.Get("Benefits2");
            lblBenefit3.Text = LangEx.Get("Benefits3");
            lblBenefit4.Text = LangEx.Get("Benefits4");
            lblBenefit5.Text = LangEx.Get("Benefits5");

            // Replaces the designer's fixed "OK" caption with the localized one.
            btnOK.CustomText = LangEx.Get("OK");

        }

        #region Designer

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
            // Frees the designer component container only on explicit disposal, not during
            // finalization.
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
            this.picTick5 = new System.Windows.Forms.PictureBox();
            this.picTick4 = new System.Windows.Forms.PictureBox();
            this.picTick3 = new System.Windows.Forms.PictureBox();
            this.picTick2 = new System.Windows.Forms.PictureBox();
            this.picTick1 = new System.Windows.Forms.PictureBox();
            this.btnOK = new Zenvitor.AudioRecorder.Controls.RoundButton2();
            this.lblBenefit5 = new System.Windows.Forms.Label();
            this.lblBenefit4 = new System.Windows.Forms.Label();
            this.lblBenefit3 = new System.Windows.Forms.Label();
            this.lblBenefit2 = new System.Windows.Forms.Label();
            this.lblBenefit1 = new System.Windows.Forms.Label();
            this.lblBenefitTitle = new System.Windows.Forms.Label();
            this.lblSeperator = new System.Windows.Forms.Label();
            this.lblRemid = new System.Windows.Forms.Label();
            this.lblRegEmail = new System.Windows.Forms.Label();
            this.pnlBottom = new System.Windows.Forms.Panel();
            this.pnlContent = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.picTick5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picTick4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picTick3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picTick2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picTick1)).BeginInit();
            this.pnlBottom.SuspendLayout();
            this.pnlContent.SuspendLayout();
            this.SuspendLayout();
            // 
            // picTick5
            // 
            this.picTick5.Location = new System.Drawing.Point(25, 268);
            this.picTick5.Name = "picTick5";
            this.picTick5.Size = new System.Drawing.Size(12, 11);
            this.picTick5.TabIndex = 33;
            this.picTick5.TabStop = false;
            // 
            // picTick4
            // 
            this.picTick4.Location = new System.Drawing.Point(25, 240);
            this.picTick4.Name = "picTick4";
            this.picTick4.Size = new System.Drawing.Size(12, 11);
            this.picTick4.TabIndex = 32;
            this.picTick4.TabStop = false;
            // 
            // picTick3
            // 
            this.picTick3.Location = new System.Drawing.Point(25, 212);
            this.picTick3.Name = "picTick3";
            this.picTick3.Size = new System.Drawing.Size(12, 11);
            this.picTick3.TabIndex = 31;
            this.picTick3.TabStop = false;
            // 
            // picTick2
            // 
            this.picTick2.Location = new System.Drawing.Point(25, 184);
            this.picTick2.Name = "picTick2";
            this.picTick2.Size = new System.Drawing.Size(12, 11);
            this.picTick2.TabIndex = 30;
            this.picTick2.TabStop = false;
            // 
            // picTick1
            // 
            this.picTick1.Location = new System.Drawing.Point(25, 156);
            this.picTick1.Name = "picTick1";
            this.picTick1.Size = new System.Drawing.Size(12, 11);
            this.picTick1.TabIndex = 29;
            this.picTick1.TabStop = false;
            // 
            // btnOK
            // 
            this.btnOK.AutoWidth = false;
            this.btnOK.CustomText = "OK";
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnOK.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.btnOK.HoverImage = null;
            this.btnOK.Location = new System.Drawing.Point(476, 9);
            this.btnOK.Name = "btnOK";
            this.btnOK.NormalImage = null;
            this.btnOK.Size = new System.Drawing.Size(92, 24);
            this.btnOK.TabIndex = 28;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // lblBenefit5
            // 
            this.lblBenefit5.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblBenefit5.Location = new System.Drawing.Point(39, 259);
            this.lblBenefit5.Name = "lblBenefit5";
            this.lblBenefit5.Size = new System.Drawing.Size(500, 20);
            this.lblBenefit5.TabIndex = 26;
            this.lblBenefit5.Text = "label5";
            this.lblBenefit5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblBenefit4
            // 
            this.lblBenefit4.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblBenefit4.Location = new System.Drawing.Point(39, 231);
            this.lblBenefit4.Name = "lblBenefit4";
            this.lblBenefit4.Size = new System.Drawing.Size(500, 20);
            this.lblBenefit4.TabIndex = 25;
            this.lblBenefit4.Text = "label4";
            this.lblBenefit4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblBenefit3
            // 
            this.lblBenefit3.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblBenefit3.Location = new System.Drawing.Point(39, 203);
            this.lblBenefit3.Name = "lblBenefit3";
            this.lblBenefit3.Size = new System.Drawing.Size(500, 20);
            this.lblBenefit3.TabIndex = 24;
            this.lblBenefit3.Text = "label3";
            this.lblBenefit3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblBenefit2
            // 
            this.lblBenefit2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblBenefit2.Location = new System.Drawing.Point(39, 175);
            this.lblBenefit2.Name = "lblBenefit2";
            this.lblBenefit2.Size = new System.Drawing.Size(500, 20);
            this.lblBenefit2.TabIndex = 23;
            this.lblBenefit2.Text = "label2";
            this.lblBenefit2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblBenefit1
            // 
            this.lblBenefit1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblBenefit1.Location = new System.Drawing.Point(39, 147);
            this.lblBenefit1.Name = "lblBenefit1";
            this.lblBenefit1.Size = new System.Drawing.Size(500, 20);
            this.lblBenefit1.TabIndex = 22;
            this.lblBenefit1.Text = "label1";
            this.lblBenefit1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblBenefitTitle
            // 
            this.lblBenefitTitle.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblBenefitTitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(62)))), ((int)(((byte)(159)))), ((int)(((byte)(167)))));
            this.lblBenefitTitle.Location = new System.Drawing.Point(17, 118);
            this.lblBenefitTitle.Name = "lblBenefitTitle";
            this.lblBenefitTitle.Size = new System.Drawing.Size(553, 20);
            this.lblBenefitTitle.TabIndex = 21;
            this.lblBenefitTitle.Text = "Benefits:";
            this.lblBenefitTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblSeperator
            // 
            this.lblSeperator.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(211)))), ((int)(((byte)(219)))));
            this.lblSeperator.Location = new System.Drawing.Point(12, 104);
            this.lblSeperator.Name = "lblSeperator";
            this.lblSeperator.Size = new System.Drawing.Size(568, 1);
            this.lblSeperator.TabIndex = 20;
            // 
            // lblRemid
            // 
            this.lblRemid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblRemid.BackColor = System.Drawing.Color.Transparent;
            this.lblRemid.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(108)))), ((int)(((byte)(0)))));
            this.lblRemid.Location = new System.Drawing.Point(12, 12);
            this.lblRemid.Name = "lblRemid";
            this.lblRemid.Padding = new System.Windows.Forms.Padding(0, 0, 0, 4);
            this.lblRemid.Size = new System.Drawing.Size(568, 51);
            this.lblRemid.TabIndex = 17;
            this.lblRemid.Text = "Thank you for your registeration!";
            this.lblRemid.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // lblRegEmail
            // 
            this.lblRegEmail.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblRegEmail.Location = new System.Drawing.Point(12, 68);
            this.lblRegEmail.Name = "lblRegEmail";
            this.lblRegEmail.Size = new System.Drawing.Size(568, 20);
            this.lblRegEmail.TabIndex = 34;
            this.lblRegEmail.Text = "Registered to ...";
            this.lblRegEmail.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnlBottom
            // 
            this.pnlBottom.Controls.Add(this.btnOK);
            this.pnlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlBottom.Location = new System.Drawing.Point(0, 324);
            this.pnlBottom.Name = "pnlBottom";
            this.pnlBottom.Size = new System.Drawing.Size(592, 42);
            this.pnlBottom.TabIndex = 35;
            this.pnlBottom.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlBottom_Paint);
            // 
            // pnlContent
            // 
            this.pnlContent.Controls.Add(this.lblRegEmail);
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
            this.pnlContent.Controls.Add(this.lblRemid);
            this.pnlContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlContent.Location = new System.Drawing.Point(0, 36);
            this.pnlContent.Name = "pnlContent";
            this.pnlContent.Size = new System.Drawing.Size(592, 288);
            this.pnlContent.TabIndex = 0;
            // 
            // RegisterSuccessForm
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.White;
            this.CancelButton = this.btnOK;
            this.ClientSize = new System.Drawing.Size(592, 366);
            this.Controls.Add(this.pnlContent);
            this.Controls.Add(this.pnlBottom);
            this.Margin = new System.Windows.Forms.Padding(9);
            this.MaximumSize = new System.Drawing.Size(3240, 2076);
            this.Name = "RegisterSuccessForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "RegisterSuccessForm";
            ((System.ComponentModel.ISupportInitialize)(this.picTick5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picTick4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picTick3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picTick2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picTick1)).EndInit();
            this.pnlBottom.ResumeLayout(false);
            this.pnlContent.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private PictureBox picTick5;
        private PictureBox picTick4;
        private PictureBox picTick3;
        private PictureBox picTick2;
        private PictureBox picTick1;
        private RoundButton2 btnOK;
        private Label lblBenefit5;
        private Label lblBenefit4;
        private Label lblBenefit3;
        private Label lblBenefit2;
        private Label lblBenefit1;
        private Label lblBenefitTitle;
        private Label lblSeperator;
        private Label lblRemid;
        private Label lblRegEmail;
        private Panel pnlBottom;
        private Panel pnlContent;

        #endregion
    }
}
