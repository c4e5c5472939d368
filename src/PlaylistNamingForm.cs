/*
 * Asks the user for a playlist name, for either creating or renaming a playlist. The caller sets
 * NameText and Renaming before showing the form. OnLoad copies them into the text box and title,
 * and OK copies the edited text back into NameText with DialogResult.OK. OK stays disabled while
 * the box is empty, and the designer limits names to 32 characters.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Zenvitor.AudioRecorder.Controls;

namespace Zenvitor.AudioRecorder
{
    public class PlaylistNamingForm : PopupFrameForm
    {
        #region Private fields

        System.Windows.Forms.Label lblName;
        System.Windows.Forms.TextBox txtName;
        Controls.RoundButton2 btnOK;
        Controls.RoundButton2 btnCancel;


        #endregion

        #region Construction

        public PlaylistNamingForm()
        {
            InitializeComponent();

            btnOK.ColorStyle = RoundButton2.ColorStyles.Blue;
           
            //語言設定
            OnLanguageChanged();
        }

        #endregion

        #region Private overrides

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // A non-empty preset name raises TextChanged, which enables OK; the designer starts OK
            // disabled.
            txtName.Text = NameText;
            Text = Renaming ? LangEx.Get("Rename") : LangEx.Get("PlaylistCreatePlaylist");
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);

            txtName.Focus();
            // Selecting all lets typing replace a preset name during a rename.
            txtName.SelectAll();
        }

        #endregion

        #region Private methods

        void txtName_TextChanged(object sender, EventArgs e)
        {
            btnOK.Enabled = !string.IsNullOrEmpty(txtName.Text);
        }

        /// <summary>
        /// NameText is changed only here, so after Cancel it still holds the value the caller
        /// passed in.
        /// </summary>
        void btnOK_Click(object sender, EventArgs e)
        {
            NameText = txtName.Text;
            DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// With the designer label (Left 38, width 80) and a padding of 20, the box starts at 118 +
        /// 10 = 128 and is 408 - 128 - 40 = 240 wide. It is also centred vertically against the
        /// 24-pixel label.
        /// </summary>
        void UpdateLayout()
        {
            SuspendLayout();

            lblName.Size = DpiHelper.GetScaledSize(80, 24);
            txtName.Top = lblName.Top + (lblName.Height - txtName.PreferredHeight)/2;
            int padding = DpiHelper.GetScaledValue(20, ScaleXY.X);
            txtName.Left = lblName.Right + padding/2;
            txtName.Width = ClientSize.Width - txtName.Left - padding*2;

            ResumeLayout();
        }

        #endregion

        #region Public properties

        public bool Renaming { get; set; }

        public string NameText { get; set; }

        #endregion

        #region About LanguageChange

        private void OnLanguageChanged()
        {
            lblName.Text = LangEx.Get("PlaylistPlaylistName");
            btnOK.CustomText = LangEx.Get("OK");
            btnCancel.CustomText = LangEx.Get("Cancel");

            UpdateLayout();
        }

        #endregion

        #region Not used

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        
        private System.ComponentModel.IContainer components = null;
        
        private void InitializeComponent()
        {
            this.lblName = new System.Windows.Forms.Label();
            this.txtName = new System.Windows.Forms.TextBox();
            this.btnOK = new Zenvitor.AudioRecorder.Controls.RoundButton2();
            this.btnCancel = new Zenvitor.AudioRecorder.Controls.RoundButton2();
            this.SuspendLayout();
            // 
            // lblName
            // 
            this.lblName.BackColor = System.Drawing.Color.Transparent;
            this.lblName.Location = new System.Drawing.Point(38, 80);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(80, 24);
            this.lblName.TabIndex = 0;
            this.lblName.Text = "Name";
            this.lblName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(128, 82);
            this.txtName.MaxLength = 32;
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(218, 23);
            this.txtName.TabIndex = 1;
            this.txtName.TextChanged += new System.EventHandler(this.txtName_TextChanged);
            // 
            // btnOK
            // 
            this.btnOK.AutoWidth = false;
            this.btnOK.CustomText = "OK";
            this.btnOK.Enabled = false;
            this.btnOK.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F);
            this.btnOK.HoverImage = null;
            this.btnOK.Location = new System.Drawing.Point(72, 140);
            this.btnOK.Name = "btnOK";
            this.btnOK.NormalImage = null;
            this.btnOK.Size = new System.Drawing.Size(112, 24);
            this.btnOK.TabIndex = 2;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.AutoWidth = false;
            this.btnCancel.CustomText = "Cancel";
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F);
            this.btnCancel.HoverImage = null;
            this.btnCancel.Location = new System.Drawing.Point(220, 140);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.NormalImage = null;
            this.btnCancel.Size = new System.Drawing.Size(112, 24);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // PlaylistNamingForm
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(408, 184);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.lblName);
            this.Name = "PlaylistNamingForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "PlaylistNamingForm";
            this.ResumeLayout(false);
            this.PerformLayout();
            
        }
        
        #endregion
    }
}
