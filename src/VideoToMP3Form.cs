/*
 * Dialog that takes a video page URL, lets the user pick output format and quality, and queues a
 * download of the converted audio. The URL box shows a localized example in grey as a placeholder.
 * The OK button is enabled only while the site combo accepts the text. On OK the choices are saved
 * to AppConfig and a file name is built from the current time in the download folder. A DownTrack
 * is then handed to DownloadHelper to start automatically.
 */
using Zenvitor.AudioRecorder.Controls;
using Zenvitor.MusicDownloader;
using System;
using System.Windows.Forms;

namespace Zenvitor.AudioRecorder
{
    public class VideoToMP3Form : PopupFrameForm
    {
        private System.ComponentModel.IContainer components;
        private RoundButton2 btnCancel;
        private RoundButton2 btnOK;
        private GroupBox gpbOutput;
        private Label lblQuality;
        private RoundDropDownList cboQuality;
        private Label lblFormat;
        private RoundDropDownList cboFormats;
        private Label lblUrl;
        private TextBox txtUrl;
        private LinkLabel lnkConvertLocal;
        private VideoSiteComboBox cboSites;

        private string DefaultText
        {
            // Read from the language table on every use, so comparisons with the box text use the
            // current language.
            get { return LangEx.Get("video2mp3ExampleUrl"); }
        }

        public VideoToMP3Form()
        {
            InitializeComponent();
            LoadVisualStyles();
            OnLanguageChanged();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            LoadSites();
            LoadConfigs();
            // Setting Text raises TextChanged, which sets btnOK from whether the example text
            // validates.
            txtUrl.Text = DefaultText;
        }

        private void txtUrl_TextChanged(object sender, EventArgs e)
        {
            btnOK.Enabled = cboSites.ValidateUrl(txtUrl.Text);
        }

        private void lnkConvertLocal_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            using (ConvertorForm dialog = new ConvertorForm())
            {
                dialog.ShowDialog(this);
            }
        }

        private void txtUrl_Enter(object sender, EventArgs e)
        {
            // The placeholder is cleared on focus only while the box still shows it; typed text is
            // kept.
            if (txtUrl.Text == DefaultText)
            {
                txtUrl.ForeColor = System.Drawing.Color.Black;
                txtUrl.Text = "";
            }
        }

        private void txtUrl_Leave(object sender, EventArgs e)
        {
            // An empty box gets the placeholder back. The grey color is applied only when the text
            // equals the example, so typed text keeps its color.
            if (txtUrl.Text == "")
            {
                txtUrl.Text = DefaultText;
            }

            if (txtUrl.Text == DefaultText)
            {
                txtUrl.ForeColor = System.Drawing.Color.Gray;
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (!RegisterMgr.IsRegistered)
            {
                // When WarnTrial returns false the dialog stays open and nothing is queued.
                if (!RegisterMgr.WarnTrial(this, true, 3, false))
                {
                    return;
                }
            }
            SaveConfigs();
            // Directory, generated name and lower-cased format; with format "MP3" the result ends
            // in ".mp3".
            string fileName = string.Format("{0}.{1}", System.IO.Path.Combine(AppConfig.DownOutputDir, FileNameHelper.GenerateFileName(FileNameRule.Datetime)), AppConfig.DownOutputFormat.ToLower());
            DownTrack track = new DownTrack(txtUrl.Text, fileName);
            DownloadHelper.AddToDownload(track, true);
            // Setting DialogResult closes the modal dialog.
            DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = System.Windows.Forms.DialogResult.Cancel;
        }

        private void LoadConfigs()
        {
            var cbo = cboFormats.ComboBox;
            // The return value of LoadItemsWithFix is written back into AppConfig. Quality titles
            // are passed in the order High, Standard, Low, alongside Downloader.OutputQualities.
            AppConfig.DownOutputFormat = OptionsForm.LoadItemsWithFix(ref cbo, Downloader.OutputFormats, AppConfig.DownOutputFormat, "MP3");
            cbo = cboQuality.ComboBox;
            string[] titles = new string[] { LangEx.Get("AudioQualityHigh"), LangEx.Get("AudioQualityStandard"), LangEx.Get("AudioQualityLow") };
            AppConfig.DownOutputQuality = OptionsForm.LoadItemsWithFix(ref cbo, Downloader.OutputQualities, AppConfig.DownOutputQuality, "Standard", titles);
        }

        private void SaveConfigs()
        {
            var cbo = cboQuality.ComboBox;
            // A selected index maps straight to the array entry, so combo items must keep the
            // array order. An index of -1 leaves the config unchanged.
            if (cbo.SelectedIndex >= 0 && cbo.SelectedIndex < Downloader.OutputQualities.Length)
            {
                AppConfig.DownOutputQuality = Downloader.OutputQualities[cbo.SelectedIndex];
            }
            cbo = cboFormats.ComboBox;
            if (cbo.SelectedIndex >= 0 && cbo.SelectedIndex < Downloader.OutputFormats.Length)
            {
                AppConfig.DownOutputFormat = Downloader.OutputFormats[cbo.SelectedIndex];
            }
        }

        private void LoadSites()
        {
            cboSites.LoadSites();
        }

        private void UpdateLayout()
        {
            SuspendLayout();

            lblUrl.Size = DpiHelper.GetScaledSize(200, 24);
            lnkConvertLocal.Width = lnkConvertLocal.PreferredWidth + DpiHelper.GetScaledValue(8, ScaleXY.X);
            lnkConvertLocal.Height = DpiHelper.GetScaledValue(24, ScaleXY.Y);
            // Centers the site combo on the text box. With preferred heights 23 and 27 the offset
            // is (23 - 27) / 2 = -2.
            cboSites.Top = txtUrl.Top + (txtUrl.PreferredHeight - cboSites.PreferredHeight) / 2;

            lblFormat.Size = lblQuality.Size = DpiHelper.GetScaledSize(120, 24);
            cboFormats.Size = cboQuality.Size = DpiHelper.GetScaledSize(320, 26);
            int gap = DpiHelper.GetScaledValue(8, ScaleXY.X);
            // Each combo sits one scaled 8-pixel gap to the right of its label, top-aligned with
            // it.
            cboFormats.Location = new System.Drawing.Point(lblFormat.Right + gap, lblFormat.Top);
            cboQuality.Location = new System.Drawing.Point(lblQuality.Right + gap, lblQuality.Top);

            btnOK.UpdateWidth();
            // The width is recomputed for the translated text, and the button is then placed 24
            // scaled pixels to the left of Cancel.
            btnOK.Left = btnCancel.Left - DpiHelper.GetScaledValue(24, ScaleXY.X) - btnOK.Width;

            ResumeLayout();
        }

        private void LoadVisualStyles()
        {
            btnOK.ColorStyle = RoundButton2.ColorStyles.Blue;
            var color = lnkConvertLocal.ActiveLinkColor = lnkConvertLocal.VisitedLinkColor = ResMgr.Table.ContentHighlightColor;
            lnkConvertLocal.LinkColor = color;

            cboFormats.ForeColor = cboQuality.ForeColor = gpbOutput.ForeColor = ResMgr.Table.ContentForeColor;
            txtUrl.ForeColor = System.Drawing.Color.Gray;
        }

        private void OnLanguageChanged()
        {
            this.Text = LangEx.Get("video2mp3Title");
            lnkConvertLocal.Text = LangEx.Get("video2mp3ConvertLocalFile");
            lblFormat.Text = LangEx.Get("Format");
            lblQuality.Text = LangEx.Get("Quality");
            gpbOutput.Text = LangEx.Get("Output");
            btnOK.CustomText = LangEx.Get("AddToDownload");
            btnCancel.CustomText = LangEx.Get("Cancel");

            // Layout follows the texts because the link width and OK button width depend on them.
            UpdateLayout();
        }

        #region Designer

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The designer positions assume 96 DPI; UpdateLayout later replaces several sizes and
        /// positions with DPI-scaled ones.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnCancel = new RoundButton2();
            this.btnOK = new RoundButton2();
            this.gpbOutput = new System.Windows.Forms.GroupBox();
            this.lblQuality = new System.Windows.Forms.Label();
            this.cboQuality = new RoundDropDownList();
            this.lblFormat = new System.Windows.Forms.Label();
            this.cboFormats = new RoundDropDownList();
            this.lblUrl = new System.Windows.Forms.Label();
            this.txtUrl = new System.Windows.Forms.TextBox();
            this.lnkConvertLocal = new System.Windows.Forms.LinkLabel();
            this.cboSites = new VideoSiteComboBox();
            this.gpbOutput.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.AutoWidth = false;
            this.btnCancel.CustomText = "Cancel";
            this.btnCancel.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.btnCancel.HoverImage = null;
            this.btnCancel.Location = new System.Drawing.Point(448, 297);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.NormalImage = null;
            this.btnCancel.Size = new System.Drawing.Size(112, 24);
            this.btnCancel.TabIndex = 163;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.AutoWidth = false;
            this.btnOK.CustomText = "Add to download";
            this.btnOK.Enabled = false;
            this.btnOK.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.btnOK.HoverImage = null;
            this.btnOK.Location = new System.Drawing.Point(265, 297);
            this.btnOK.Name = "btnOK";
            this.btnOK.NormalImage = null;
            this.btnOK.Size = new System.Drawing.Size(147, 24);
            this.btnOK.TabIndex = 162;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // gpbOutput
            // 
            this.gpbOutput.Controls.Add(this.lblQuality);
            this.gpbOutput.Controls.Add(this.cboQuality);
            this.gpbOutput.Controls.Add(this.lblFormat);
            this.gpbOutput.Controls.Add(this.cboFormats);
            this.gpbOutput.Location = new System.Drawing.Point(20, 149);
            this.gpbOutput.Name = "gpbOutput";
            this.gpbOutput.Size = new System.Drawing.Size(540, 124);
            this.gpbOutput.TabIndex = 164;
            this.gpbOutput.TabStop = false;
            this.gpbOutput.Text = "Output";
            // 
            // lblQuality
            // 
            this.lblQuality.Location = new System.Drawing.Point(17, 76);
            this.lblQuality.Name = "lblQuality";
            this.lblQuality.Size = new System.Drawing.Size(120, 24);
            this.lblQuality.TabIndex = 170;
            this.lblQuality.Text = "Quality:";
            this.lblQuality.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cboQuality
            // 
            this.cboQuality.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F);
            this.cboQuality.Location = new System.Drawing.Point(165, 76);
            this.cboQuality.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.cboQuality.Name = "cboQuality";
            this.cboQuality.Size = new System.Drawing.Size(320, 26);
            this.cboQuality.TabIndex = 169;
            // 
            // lblFormat
            // 
            this.lblFormat.Location = new System.Drawing.Point(17, 31);
            this.lblFormat.Name = "lblFormat";
            this.lblFormat.Size = new System.Drawing.Size(120, 24);
            this.lblFormat.TabIndex = 168;
            this.lblFormat.Text = "Format:";
            this.lblFormat.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cboFormats
            // 
            this.cboFormats.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F);
            this.cboFormats.Location = new System.Drawing.Point(165, 31);
            this.cboFormats.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.cboFormats.Name = "cboFormats";
            this.cboFormats.Size = new System.Drawing.Size(320, 26);
            this.cboFormats.TabIndex = 167;
            // 
            // lblUrl
            // 
            this.lblUrl.Location = new System.Drawing.Point(20, 52);
            this.lblUrl.Name = "lblUrl";
            this.lblUrl.Size = new System.Drawing.Size(200, 24);
            this.lblUrl.TabIndex = 169;
            this.lblUrl.Text = "Url:";
            this.lblUrl.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtUrl
            // 
            this.txtUrl.Location = new System.Drawing.Point(20, 79);
            this.txtUrl.Name = "txtUrl";
            this.txtUrl.Size = new System.Drawing.Size(392, 23);
            this.txtUrl.TabIndex = 170;
            this.txtUrl.TextChanged += new System.EventHandler(this.txtUrl_TextChanged);
            this.txtUrl.Enter += new System.EventHandler(this.txtUrl_Enter);
            this.txtUrl.Leave += new System.EventHandler(this.txtUrl_Leave);
            // 
            // lnkConvertLocal
            // 
            this.lnkConvertLocal.Location = new System.Drawing.Point(20, 111);
            this.lnkConvertLocal.Name = "lnkConvertLocal";
            this.lnkConvertLocal.Size = new System.Drawing.Size(151, 24);
            this.lnkConvertLocal.TabIndex = 171;
            this.lnkConvertLocal.TabStop = true;
            this.lnkConvertLocal.Text = "Convert local video file";
            this.lnkConvertLocal.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkConvertLocal_LinkClicked);
            // 
            // cboSites
            // 
            this.cboSites.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cboSites.DropDownHeight = 200;
            this.cboSites.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSites.DropDownWidth = 75;
            this.cboSites.FormattingEnabled = true;
            this.cboSites.IntegralHeight = false;
            this.cboSites.Location = new System.Drawing.Point(418, 79);
            this.cboSites.Name = "cboSites";
            this.cboSites.Size = new System.Drawing.Size(142, 24);
            this.cboSites.TabIndex = 172;
            // 
            // VideoToMP3Form
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(580, 348);
            this.Controls.Add(this.cboSites);
            this.Controls.Add(this.lnkConvertLocal);
            this.Controls.Add(this.txtUrl);
            this.Controls.Add(this.lblUrl);
            this.Controls.Add(this.gpbOutput);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Name = "VideoToMP3Form";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "VideoToMP3Form";
            this.gpbOutput.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
