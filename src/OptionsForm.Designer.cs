namespace Zenvitor.AudioRecorder
{
    partial class OptionsForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
            this.tabMain = new System.Windows.Forms.TabControl();
            this.tabpGeneral = new System.Windows.Forms.TabPage();
            this.chkAutoStart = new Zenvitor.AudioRecorder.Controls.CustomCheckBox();
            this.gpbHotkeys = new System.Windows.Forms.GroupBox();
            this.cboKeys = new Zenvitor.AudioRecorder.Controls.RoundDropDownList();
            this.chkAlt = new Zenvitor.AudioRecorder.Controls.CustomCheckBox();
            this.chkShift = new Zenvitor.AudioRecorder.Controls.CustomCheckBox();
            this.chkCtrl = new Zenvitor.AudioRecorder.Controls.CustomCheckBox();
            this.lsboxHotkeys = new Zenvitor.AudioRecorder.Controls.ListBoxEx();
            this.chkEnableHotkey = new Zenvitor.AudioRecorder.Controls.CustomCheckBox();
            this.chkCheckUpdate = new Zenvitor.AudioRecorder.Controls.CustomCheckBox();
            this.chkExitConfirm = new Zenvitor.AudioRecorder.Controls.CustomCheckBox();
            this.tabpRecording = new System.Windows.Forms.TabPage();
            this.btnForRegOnly = new Zenvitor.AudioRecorder.Controls.ImageButton();
            this.chkAutoIdentify = new Zenvitor.AudioRecorder.Controls.CustomCheckBox();
            this.lnkAdvanced = new System.Windows.Forms.LinkLabel();
            this.gpbAudioSettings = new System.Windows.Forms.GroupBox();
            this.cboAudioQuality = new Zenvitor.AudioRecorder.Controls.RoundDropDownList();
            this.lblkbps = new System.Windows.Forms.Label();
            this.cboKbps = new Zenvitor.AudioRecorder.Controls.RoundDropDownList();
            this.cboAudioInput = new Zenvitor.AudioRecorder.Controls.RoundDropDownList();
            this.lblAudioInput = new System.Windows.Forms.Label();
            this.cboAudioQuality2 = new Zenvitor.AudioRecorder.Controls.RoundDropDownList();
            this.lblAudioQuality = new System.Windows.Forms.Label();
            this.gpbOutput = new System.Windows.Forms.GroupBox();
            this.chkAutoRecFileName = new Zenvitor.AudioRecorder.Controls.CustomCheckBox();
            this.btnOpenRecFolder = new Zenvitor.AudioRecorder.Controls.CircleButton();
            this.lblOutFormat = new System.Windows.Forms.Label();
            this.btnBrowseRec = new Zenvitor.AudioRecorder.Controls.CircleButton();
            this.lblRecOutDir = new System.Windows.Forms.Label();
            this.cboAudioFormats = new Zenvitor.AudioRecorder.Controls.RoundDropDownList();
            this.lblRecOutputDir = new Zenvitor.AudioRecorder.Controls.RoundLabel();
            this.chkPlaySoundTip = new Zenvitor.AudioRecorder.Controls.CustomCheckBox();
            this.tabpDownload = new System.Windows.Forms.TabPage();
            this.lblDownQuality = new System.Windows.Forms.Label();
            this.cboDownQuality = new Zenvitor.AudioRecorder.Controls.RoundDropDownList();
            this.lblDownFormat = new System.Windows.Forms.Label();
            this.cboDownFormats = new Zenvitor.AudioRecorder.Controls.RoundDropDownList();
            this.nudMaxDown = new System.Windows.Forms.NumericUpDown();
            this.lblMaxDown = new System.Windows.Forms.Label();
            this.btnDownOpenFolder = new Zenvitor.AudioRecorder.Controls.CircleButton();
            this.btnDownBrowse = new Zenvitor.AudioRecorder.Controls.CircleButton();
            this.lblDownOutDir = new System.Windows.Forms.Label();
            this.lblDownOutputDir = new Zenvitor.AudioRecorder.Controls.RoundLabel();
            this.chkPromptRemoveDown = new Zenvitor.AudioRecorder.Controls.CustomCheckBox();
            this.chkBeepDownFinished = new Zenvitor.AudioRecorder.Controls.CustomCheckBox();
            this.btnOK = new Zenvitor.AudioRecorder.Controls.RoundButton2();
            this.btnCancel = new Zenvitor.AudioRecorder.Controls.RoundButton2();
            this.btnResetDlgWarning = new Zenvitor.AudioRecorder.Controls.RoundButton2();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.tabMain.SuspendLayout();
            this.tabpGeneral.SuspendLayout();
            this.gpbHotkeys.SuspendLayout();
            this.tabpRecording.SuspendLayout();
            this.gpbAudioSettings.SuspendLayout();
            this.gpbOutput.SuspendLayout();
            this.tabpDownload.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudMaxDown)).BeginInit();
            this.SuspendLayout();
            // 
            // tabMain
            // 
            this.tabMain.Controls.Add(this.tabpGeneral);
            this.tabMain.Controls.Add(this.tabpRecording);
            this.tabMain.Controls.Add(this.tabpDownload);
            this.tabMain.Location = new System.Drawing.Point(16, 49);
            this.tabMain.Name = "tabMain";
            this.tabMain.SelectedIndex = 0;
            this.tabMain.Size = new System.Drawing.Size(580, 468);
            this.tabMain.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.tabMain.TabIndex = 0;
            // 
            // tabpGeneral
            // 
            this.tabpGeneral.Controls.Add(this.chkAutoStart);
            this.tabpGeneral.Controls.Add(this.gpbHotkeys);
            this.tabpGeneral.Controls.Add(this.chkCheckUpdate);
            this.tabpGeneral.Controls.Add(this.chkExitConfirm);
            this.tabpGeneral.Location = new System.Drawing.Point(4, 24);
            this.tabpGeneral.Name = "tabpGeneral";
            this.tabpGeneral.Padding = new System.Windows.Forms.Padding(3);
            this.tabpGeneral.Size = new System.Drawing.Size(572, 440);
            this.tabpGeneral.TabIndex = 0;
            this.tabpGeneral.Text = "General";
            this.tabpGeneral.UseVisualStyleBackColor = true;
            // 
            // chkAutoStart
            // 
            this.chkAutoStart.AutoSize = true;
            this.chkAutoStart.AutoWidth = true;
            this.chkAutoStart.BackColor = System.Drawing.Color.Transparent;
            this.chkAutoStart.CustomText = "Start with windows";
            this.chkAutoStart.IsChecked = false;
            this.chkAutoStart.Location = new System.Drawing.Point(20, 17);
            this.chkAutoStart.Name = "chkAutoStart";
            this.chkAutoStart.Size = new System.Drawing.Size(135, 22);
            this.chkAutoStart.TabIndex = 3;
            this.chkAutoStart.TooltipText = "";
            // 
            // gpbHotkeys
            // 
            this.gpbHotkeys.Controls.Add(this.cboKeys);
            this.gpbHotkeys.Controls.Add(this.chkAlt);
            this.gpbHotkeys.Controls.Add(this.chkShift);
            this.gpbHotkeys.Controls.Add(this.chkCtrl);
            this.gpbHotkeys.Controls.Add(this.lsboxHotkeys);
            this.gpbHotkeys.Controls.Add(this.chkEnableHotkey);
            this.gpbHotkeys.Location = new System.Drawing.Point(20, 140);
            this.gpbHotkeys.Name = "gpbHotkeys";
            this.gpbHotkeys.Size = new System.Drawing.Size(530, 192);
            this.gpbHotkeys.TabIndex = 2;
            this.gpbHotkeys.TabStop = false;
            // 
            // cboKeys
            // 
            this.cboKeys.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cboKeys.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F);
            this.cboKeys.Location = new System.Drawing.Point(357, 79);
            this.cboKeys.Name = "cboKeys";
            this.cboKeys.Size = new System.Drawing.Size(153, 26);
            this.cboKeys.TabIndex = 10;
            // 
            // chkAlt
            // 
            this.chkAlt.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkAlt.AutoSize = true;
            this.chkAlt.BackColor = System.Drawing.Color.Transparent;
            this.chkAlt.CustomText = "Alt";
            this.chkAlt.IsChecked = false;
            this.chkAlt.Location = new System.Drawing.Point(468, 42);
            this.chkAlt.Name = "chkAlt";
            this.chkAlt.Size = new System.Drawing.Size(42, 22);
            this.chkAlt.TabIndex = 9;
            this.chkAlt.TooltipText = "";
            this.chkAlt.Click += new System.EventHandler(this.chkAlt_Click);
            // 
            // chkShift
            // 
            this.chkShift.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkShift.AutoSize = true;
            this.chkShift.BackColor = System.Drawing.Color.Transparent;
            this.chkShift.CustomText = "Shift";
            this.chkShift.IsChecked = false;
            this.chkShift.Location = new System.Drawing.Point(410, 42);
            this.chkShift.Name = "chkShift";
            this.chkShift.Size = new System.Drawing.Size(52, 22);
            this.chkShift.TabIndex = 8;
            this.chkShift.TooltipText = "";
            this.chkShift.Click += new System.EventHandler(this.chkShift_Click);
            // 
            // chkCtrl
            // 
            this.chkCtrl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkCtrl.AutoSize = true;
            this.chkCtrl.BackColor = System.Drawing.Color.Transparent;
            this.chkCtrl.CustomText = "Ctrl";
            this.chkCtrl.IsChecked = false;
            this.chkCtrl.Location = new System.Drawing.Point(357, 42);
            this.chkCtrl.Name = "chkCtrl";
            this.chkCtrl.Size = new System.Drawing.Size(47, 22);
            this.chkCtrl.TabIndex = 7;
            this.chkCtrl.TooltipText = "";
            this.chkCtrl.Click += new System.EventHandler(this.chkCtrl_Click);
            // 
            // lsboxHotkeys
            // 
            this.lsboxHotkeys.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.lsboxHotkeys.FormattingEnabled = true;
            this.lsboxHotkeys.ItemHeight = 22;
            this.lsboxHotkeys.Location = new System.Drawing.Point(20, 31);
            this.lsboxHotkeys.Name = "lsboxHotkeys";
            this.lsboxHotkeys.Size = new System.Drawing.Size(320, 136);
            this.lsboxHotkeys.TabIndex = 4;
            this.lsboxHotkeys.SelectedIndexChanged += new System.EventHandler(this.lsboxHotkeys_SelectedIndexChanged);
            // 
            // chkEnableHotkey
            // 
            this.chkEnableHotkey.AutoSize = true;
            this.chkEnableHotkey.AutoWidth = true;
            this.chkEnableHotkey.BackColor = System.Drawing.Color.White;
            this.chkEnableHotkey.CustomText = "Enable hotkeys";
            this.chkEnableHotkey.IsChecked = false;
            this.chkEnableHotkey.Location = new System.Drawing.Point(16, -3);
            this.chkEnableHotkey.Name = "chkEnableHotkey";
            this.chkEnableHotkey.Size = new System.Drawing.Size(115, 22);
            this.chkEnableHotkey.TabIndex = 3;
            this.chkEnableHotkey.TooltipText = "";
            this.chkEnableHotkey.IsCheckedChanged += new System.EventHandler(this.chkEnableHotkey_CheckedChanged);
            // 
            // chkCheckUpdate
            // 
            this.chkCheckUpdate.AutoSize = true;
            this.chkCheckUpdate.AutoWidth = true;
            this.chkCheckUpdate.BackColor = System.Drawing.Color.Transparent;
            this.chkCheckUpdate.CustomText = "Check for updates during start up";
            this.chkCheckUpdate.IsChecked = false;
            this.chkCheckUpdate.Location = new System.Drawing.Point(20, 99);
            this.chkCheckUpdate.Name = "chkCheckUpdate";
            this.chkCheckUpdate.Size = new System.Drawing.Size(225, 22);
            this.chkCheckUpdate.TabIndex = 1;
            this.chkCheckUpdate.TooltipText = "";
            // 
            // chkExitConfirm
            // 
            this.chkExitConfirm.AutoSize = true;
            this.chkExitConfirm.AutoWidth = true;
            this.chkExitConfirm.BackColor = System.Drawing.Color.Transparent;
            this.chkExitConfirm.CustomText = "Confirm before exit";
            this.chkExitConfirm.IsChecked = false;
            this.chkExitConfirm.Location = new System.Drawing.Point(20, 58);
            this.chkExitConfirm.Name = "chkExitConfirm";
            this.chkExitConfirm.Size = new System.Drawing.Size(140, 22);
            this.chkExitConfirm.TabIndex = 0;
            this.chkExitConfirm.TooltipText = "";
            // 
            // tabpRecording
            // 
            this.tabpRecording.Controls.Add(this.btnForRegOnly);
            this.tabpRecording.Controls.Add(this.chkAutoIdentify);
            this.tabpRecording.Controls.Add(this.lnkAdvanced);
            this.tabpRecording.Controls.Add(this.gpbAudioSettings);
            this.tabpRecording.Controls.Add(this.gpbOutput);
            this.tabpRecording.Controls.Add(this.chkPlaySoundTip);
            this.tabpRecording.Location = new System.Drawing.Point(4, 24);
            this.tabpRecording.Name = "tabpRecording";
            this.tabpRecording.Padding = new System.Windows.Forms.Padding(3);
            this.tabpRecording.Size = new System.Drawing.Size(572, 440);
            this.tabpRecording.TabIndex = 1;
            this.tabpRecording.Text = "Recording";
            this.tabpRecording.UseVisualStyleBackColor = true;
            // 
            // btnForRegOnly
            // 
            this.btnForRegOnly.BackColor = System.Drawing.Color.Transparent;
            this.btnForRegOnly.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnForRegOnly.DisabledImage = null;
            this.btnForRegOnly.DownImage = null;
            this.btnForRegOnly.HoverImage = null;
            this.btnForRegOnly.Location = new System.Drawing.Point(400, 56);
            this.btnForRegOnly.Name = "btnForRegOnly";
            this.btnForRegOnly.NormalImage = null;
            this.btnForRegOnly.Size = new System.Drawing.Size(11, 11);
            this.btnForRegOnly.TabIndex = 51;
            this.btnForRegOnly.TooltipText = "";
            this.btnForRegOnly.Click += new System.EventHandler(this.btnForRegOnly_Click);
            // 
            // chkAutoIdentify
            // 
            this.chkAutoIdentify.AutoWidth = true;
            this.chkAutoIdentify.BackColor = System.Drawing.Color.Transparent;
            this.chkAutoIdentify.CustomText = "Automatically identify ID3 tags when recording completes";
            this.chkAutoIdentify.IsChecked = false;
            this.chkAutoIdentify.Location = new System.Drawing.Point(16, 48);
            this.chkAutoIdentify.Name = "chkAutoIdentify";
            this.chkAutoIdentify.Size = new System.Drawing.Size(379, 24);
            this.chkAutoIdentify.TabIndex = 50;
            this.chkAutoIdentify.TooltipText = "";
            // 
            // lnkAdvanced
            // 
            this.lnkAdvanced.ActiveLinkColor = System.Drawing.Color.Blue;
            this.lnkAdvanced.AutoSize = true;
            this.lnkAdvanced.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.lnkAdvanced.Location = new System.Drawing.Point(16, 400);
            this.lnkAdvanced.Name = "lnkAdvanced";
            this.lnkAdvanced.Size = new System.Drawing.Size(103, 15);
            this.lnkAdvanced.TabIndex = 49;
            this.lnkAdvanced.TabStop = true;
            this.lnkAdvanced.Text = "Advanced options";
            this.lnkAdvanced.VisitedLinkColor = System.Drawing.Color.Blue;
            this.lnkAdvanced.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkAdvanced_LinkClicked);
            // 
            // gpbAudioSettings
            // 
            this.gpbAudioSettings.Controls.Add(this.cboAudioQuality);
            this.gpbAudioSettings.Controls.Add(this.lblkbps);
            this.gpbAudioSettings.Controls.Add(this.cboKbps);
            this.gpbAudioSettings.Controls.Add(this.cboAudioInput);
            this.gpbAudioSettings.Controls.Add(this.lblAudioInput);
            this.gpbAudioSettings.Controls.Add(this.cboAudioQuality2);
            this.gpbAudioSettings.Controls.Add(this.lblAudioQuality);
            this.gpbAudioSettings.Location = new System.Drawing.Point(16, 86);
            this.gpbAudioSettings.Name = "gpbAudioSettings";
            this.gpbAudioSettings.Size = new System.Drawing.Size(540, 108);
            this.gpbAudioSettings.TabIndex = 48;
            this.gpbAudioSettings.TabStop = false;
            this.gpbAudioSettings.Text = "Audio settings";
            // 
            // cboAudioQuality
            // 
            this.cboAudioQuality.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F);
            this.cboAudioQuality.Location = new System.Drawing.Point(195, 76);
            this.cboAudioQuality.Name = "cboAudioQuality";
            this.cboAudioQuality.Size = new System.Drawing.Size(200, 26);
            this.cboAudioQuality.TabIndex = 16;
            this.cboAudioQuality.Visible = false;
            this.cboAudioQuality.VisibleChanged += new System.EventHandler(this.cboAudioQuality_VisibleChanged);
            // 
            // lblkbps
            // 
            this.lblkbps.AutoSize = true;
            this.lblkbps.Location = new System.Drawing.Point(476, 69);
            this.lblkbps.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblkbps.Name = "lblkbps";
            this.lblkbps.Size = new System.Drawing.Size(32, 15);
            this.lblkbps.TabIndex = 15;
            this.lblkbps.Text = "kbps";
            this.lblkbps.Visible = false;
            // 
            // cboKbps
            // 
            this.cboKbps.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F);
            this.cboKbps.Location = new System.Drawing.Point(389, 68);
            this.cboKbps.Name = "cboKbps";
            this.cboKbps.Size = new System.Drawing.Size(80, 26);
            this.cboKbps.TabIndex = 10;
            this.cboKbps.Visible = false;
            // 
            // cboAudioInput
            // 
            this.cboAudioInput.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F);
            this.cboAudioInput.Location = new System.Drawing.Point(173, 28);
            this.cboAudioInput.Name = "cboAudioInput";
            this.cboAudioInput.Size = new System.Drawing.Size(291, 26);
            this.cboAudioInput.TabIndex = 9;
            // 
            // lblAudioInput
            // 
            this.lblAudioInput.AutoSize = true;
            this.lblAudioInput.Location = new System.Drawing.Point(17, 30);
            this.lblAudioInput.Name = "lblAudioInput";
            this.lblAudioInput.Size = new System.Drawing.Size(73, 15);
            this.lblAudioInput.TabIndex = 8;
            this.lblAudioInput.Text = "Audio input:";
            // 
            // cboAudioQuality2
            // 
            this.cboAudioQuality2.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F);
            this.cboAudioQuality2.Location = new System.Drawing.Point(173, 68);
            this.cboAudioQuality2.Name = "cboAudioQuality2";
            this.cboAudioQuality2.Size = new System.Drawing.Size(200, 26);
            this.cboAudioQuality2.TabIndex = 7;
            this.cboAudioQuality2.Visible = false;
            this.cboAudioQuality2.VisibleChanged += new System.EventHandler(this.cboAudioQuality2_VisibleChanged);
            // 
            // lblAudioQuality
            // 
            this.lblAudioQuality.AutoSize = true;
            this.lblAudioQuality.Location = new System.Drawing.Point(17, 69);
            this.lblAudioQuality.Name = "lblAudioQuality";
            this.lblAudioQuality.Size = new System.Drawing.Size(81, 15);
            this.lblAudioQuality.TabIndex = 6;
            this.lblAudioQuality.Text = "Audio quality:";
            // 
            // gpbOutput
            // 
            this.gpbOutput.Controls.Add(this.chkAutoRecFileName);
            this.gpbOutput.Controls.Add(this.btnOpenRecFolder);
            this.gpbOutput.Controls.Add(this.lblOutFormat);
            this.gpbOutput.Controls.Add(this.btnBrowseRec);
            this.gpbOutput.Controls.Add(this.lblRecOutDir);
            this.gpbOutput.Controls.Add(this.cboAudioFormats);
            this.gpbOutput.Controls.Add(this.lblRecOutputDir);
            this.gpbOutput.Location = new System.Drawing.Point(16, 210);
            this.gpbOutput.Name = "gpbOutput";
            this.gpbOutput.Size = new System.Drawing.Size(540, 172);
            this.gpbOutput.TabIndex = 47;
            this.gpbOutput.TabStop = false;
            this.gpbOutput.Text = "Output";
            // 
            // chkAutoRecFileName
            // 
            this.chkAutoRecFileName.AutoWidth = true;
            this.chkAutoRecFileName.BackColor = System.Drawing.Color.Transparent;
            this.chkAutoRecFileName.CustomText = "Auto output file name";
            this.chkAutoRecFileName.IsChecked = false;
            this.chkAutoRecFileName.Location = new System.Drawing.Point(19, 28);
            this.chkAutoRecFileName.Name = "chkAutoRecFileName";
            this.chkAutoRecFileName.Size = new System.Drawing.Size(153, 21);
            this.chkAutoRecFileName.TabIndex = 14;
            this.chkAutoRecFileName.TooltipText = "";
            // 
            // btnOpenRecFolder
            // 
            this.btnOpenRecFolder.BackColor = System.Drawing.Color.Transparent;
            this.btnOpenRecFolder.DownImage = null;
            this.btnOpenRecFolder.HoverImage = null;
            this.btnOpenRecFolder.ImageSize = new System.Drawing.Size(21, 21);
            this.btnOpenRecFolder.Location = new System.Drawing.Point(504, 135);
            this.btnOpenRecFolder.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.btnOpenRecFolder.Name = "btnOpenRecFolder";
            this.btnOpenRecFolder.NormalImage = null;
            this.btnOpenRecFolder.Size = new System.Drawing.Size(20, 20);
            this.btnOpenRecFolder.TabIndex = 13;
            this.btnOpenRecFolder.ToolTipText = "";
            this.btnOpenRecFolder.RegionClick += new System.EventHandler(this.btnOpenRecFolder_RegionClick);
            // 
            // lblOutFormat
            // 
            this.lblOutFormat.AutoSize = true;
            this.lblOutFormat.Location = new System.Drawing.Point(17, 66);
            this.lblOutFormat.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblOutFormat.Name = "lblOutFormat";
            this.lblOutFormat.Size = new System.Drawing.Size(87, 15);
            this.lblOutFormat.TabIndex = 12;
            this.lblOutFormat.Text = "Output format:";
            // 
            // btnBrowseRec
            // 
            this.btnBrowseRec.BackColor = System.Drawing.Color.Transparent;
            this.btnBrowseRec.DownImage = null;
            this.btnBrowseRec.HoverImage = null;
            this.btnBrowseRec.ImageSize = new System.Drawing.Size(21, 21);
            this.btnBrowseRec.Location = new System.Drawing.Point(474, 135);
            this.btnBrowseRec.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.btnBrowseRec.Name = "btnBrowseRec";
            this.btnBrowseRec.NormalImage = null;
            this.btnBrowseRec.Size = new System.Drawing.Size(20, 20);
            this.btnBrowseRec.TabIndex = 5;
            this.btnBrowseRec.ToolTipText = "";
            this.btnBrowseRec.RegionClick += new System.EventHandler(this.btnBrowseRec_RegionClick);
            // 
            // lblRecOutDir
            // 
            this.lblRecOutDir.AutoSize = true;
            this.lblRecOutDir.Location = new System.Drawing.Point(17, 106);
            this.lblRecOutDir.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblRecOutDir.Name = "lblRecOutDir";
            this.lblRecOutDir.Size = new System.Drawing.Size(98, 15);
            this.lblRecOutDir.TabIndex = 4;
            this.lblRecOutDir.Text = "Output directory:";
            // 
            // cboAudioFormats
            // 
            this.cboAudioFormats.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F);
            this.cboAudioFormats.Location = new System.Drawing.Point(173, 64);
            this.cboAudioFormats.Name = "cboAudioFormats";
            this.cboAudioFormats.Size = new System.Drawing.Size(200, 26);
            this.cboAudioFormats.TabIndex = 11;
            // 
            // lblRecOutputDir
            // 
            this.lblRecOutputDir.BackColor = System.Drawing.Color.White;
            this.lblRecOutputDir.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F);
            this.lblRecOutputDir.Location = new System.Drawing.Point(20, 134);
            this.lblRecOutputDir.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.lblRecOutputDir.Name = "lblRecOutputDir";
            this.lblRecOutputDir.Size = new System.Drawing.Size(444, 24);
            this.lblRecOutputDir.TabIndex = 3;
            // 
            // chkPlaySoundTip
            // 
            this.chkPlaySoundTip.AutoWidth = true;
            this.chkPlaySoundTip.BackColor = System.Drawing.Color.Transparent;
            this.chkPlaySoundTip.CustomText = "Beep before recording";
            this.chkPlaySoundTip.IsChecked = false;
            this.chkPlaySoundTip.Location = new System.Drawing.Point(16, 16);
            this.chkPlaySoundTip.Name = "chkPlaySoundTip";
            this.chkPlaySoundTip.Size = new System.Drawing.Size(162, 24);
            this.chkPlaySoundTip.TabIndex = 6;
            this.chkPlaySoundTip.TooltipText = "";
            // 
            // tabpDownload
            // 
            this.tabpDownload.Controls.Add(this.lblDownQuality);
            this.tabpDownload.Controls.Add(this.cboDownQuality);
            this.tabpDownload.Controls.Add(this.lblDownFormat);
            this.tabpDownload.Controls.Add(this.cboDownFormats);
            this.tabpDownload.Controls.Add(this.nudMaxDown);
            this.tabpDownload.Controls.Add(this.lblMaxDown);
            this.tabpDownload.Controls.Add(this.btnDownOpenFolder);
            this.tabpDownload.Controls.Add(this.btnDownBrowse);
            this.tabpDownload.Controls.Add(this.lblDownOutDir);
            this.tabpDownload.Controls.Add(this.lblDownOutputDir);
            this.tabpDownload.Controls.Add(this.chkPromptRemoveDown);
            this.tabpDownload.Controls.Add(this.chkBeepDownFinished);
            this.tabpDownload.Location = new System.Drawing.Point(4, 24);
            this.tabpDownload.Name = "tabpDownload";
            this.tabpDownload.Padding = new System.Windows.Forms.Padding(3);
            this.tabpDownload.Size = new System.Drawing.Size(572, 440);
            this.tabpDownload.TabIndex = 2;
            this.tabpDownload.Text = "Download";
            this.tabpDownload.UseVisualStyleBackColor = true;
            // 
            // lblDownQuality
            // 
            this.lblDownQuality.AutoSize = true;
            this.lblDownQuality.Location = new System.Drawing.Point(291, 166);
            this.lblDownQuality.Name = "lblDownQuality";
            this.lblDownQuality.Size = new System.Drawing.Size(48, 15);
            this.lblDownQuality.TabIndex = 174;
            this.lblDownQuality.Text = "Quality:";
            // 
            // cboDownQuality
            // 
            this.cboDownQuality.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F);
            this.cboDownQuality.Location = new System.Drawing.Point(391, 159);
            this.cboDownQuality.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.cboDownQuality.Name = "cboDownQuality";
            this.cboDownQuality.Size = new System.Drawing.Size(120, 26);
            this.cboDownQuality.TabIndex = 173;
            // 
            // lblDownFormat
            // 
            this.lblDownFormat.AutoSize = true;
            this.lblDownFormat.Location = new System.Drawing.Point(16, 166);
            this.lblDownFormat.Name = "lblDownFormat";
            this.lblDownFormat.Size = new System.Drawing.Size(48, 15);
            this.lblDownFormat.TabIndex = 172;
            this.lblDownFormat.Text = "Format:";
            // 
            // cboDownFormats
            // 
            this.cboDownFormats.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F);
            this.cboDownFormats.Location = new System.Drawing.Point(127, 159);
            this.cboDownFormats.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.cboDownFormats.Name = "cboDownFormats";
            this.cboDownFormats.Size = new System.Drawing.Size(120, 26);
            this.cboDownFormats.TabIndex = 171;
            // 
            // nudMaxDown
            // 
            this.nudMaxDown.Location = new System.Drawing.Point(239, 102);
            this.nudMaxDown.Maximum = new decimal(new int[] { 10, 0, 0, 0 });
            this.nudMaxDown.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudMaxDown.Name = "nudMaxDown";
            this.nudMaxDown.Size = new System.Drawing.Size(65, 23);
            this.nudMaxDown.TabIndex = 11;
            this.nudMaxDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.nudMaxDown.Value = new decimal(new int[] { 4, 0, 0, 0 });
            // 
            // lblMaxDown
            // 
            this.lblMaxDown.AutoSize = true;
            this.lblMaxDown.Location = new System.Drawing.Point(16, 121);
            this.lblMaxDown.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblMaxDown.Name = "lblMaxDown";
            this.lblMaxDown.Size = new System.Drawing.Size(164, 15);
            this.lblMaxDown.TabIndex = 10;
            this.lblMaxDown.Text = "Max downloads at same time:";
            // 
            // btnDownOpenFolder
            // 
            this.btnDownOpenFolder.BackColor = System.Drawing.Color.Transparent;
            this.btnDownOpenFolder.DownImage = null;
            this.btnDownOpenFolder.HoverImage = null;
            this.btnDownOpenFolder.ImageSize = new System.Drawing.Size(21, 21);
            this.btnDownOpenFolder.Location = new System.Drawing.Point(538, 242);
            this.btnDownOpenFolder.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.btnDownOpenFolder.Name = "btnDownOpenFolder";
            this.btnDownOpenFolder.NormalImage = null;
            this.btnDownOpenFolder.Size = new System.Drawing.Size(20, 20);
            this.btnDownOpenFolder.TabIndex = 9;
            this.btnDownOpenFolder.ToolTipText = "";
            this.btnDownOpenFolder.RegionClick += new System.EventHandler(this.btnDownOpenFolder_RegionClick);
            // 
            // btnDownBrowse
            // 
            this.btnDownBrowse.BackColor = System.Drawing.Color.Transparent;
            this.btnDownBrowse.DownImage = null;
            this.btnDownBrowse.HoverImage = null;
            this.btnDownBrowse.ImageSize = new System.Drawing.Size(21, 21);
            this.btnDownBrowse.Location = new System.Drawing.Point(509, 242);
            this.btnDownBrowse.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.btnDownBrowse.Name = "btnDownBrowse";
            this.btnDownBrowse.NormalImage = null;
            this.btnDownBrowse.Size = new System.Drawing.Size(20, 20);
            this.btnDownBrowse.TabIndex = 8;
            this.btnDownBrowse.ToolTipText = "";
            this.btnDownBrowse.RegionClick += new System.EventHandler(this.btnDownBrowse_RegionClick);
            // 
            // lblDownOutDir
            // 
            this.lblDownOutDir.AutoSize = true;
            this.lblDownOutDir.Location = new System.Drawing.Point(16, 211);
            this.lblDownOutDir.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblDownOutDir.Name = "lblDownOutDir";
            this.lblDownOutDir.Size = new System.Drawing.Size(98, 15);
            this.lblDownOutDir.TabIndex = 7;
            this.lblDownOutDir.Text = "Output directory:";
            // 
            // lblDownOutputDir
            // 
            this.lblDownOutputDir.BackColor = System.Drawing.Color.White;
            this.lblDownOutputDir.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F);
            this.lblDownOutputDir.Location = new System.Drawing.Point(16, 241);
            this.lblDownOutputDir.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.lblDownOutputDir.Name = "lblDownOutputDir";
            this.lblDownOutputDir.Size = new System.Drawing.Size(485, 24);
            this.lblDownOutputDir.TabIndex = 6;
            // 
            // chkPromptRemoveDown
            // 
            this.chkPromptRemoveDown.AutoWidth = true;
            this.chkPromptRemoveDown.BackColor = System.Drawing.Color.Transparent;
            this.chkPromptRemoveDown.CustomText = "Prompt when removing from downloading queue";
            this.chkPromptRemoveDown.IsChecked = false;
            this.chkPromptRemoveDown.Location = new System.Drawing.Point(16, 68);
            this.chkPromptRemoveDown.Name = "chkPromptRemoveDown";
            this.chkPromptRemoveDown.Size = new System.Drawing.Size(315, 22);
            this.chkPromptRemoveDown.TabIndex = 1;
            this.chkPromptRemoveDown.TooltipText = "";
            // 
            // chkBeepDownFinished
            // 
            this.chkBeepDownFinished.AutoWidth = true;
            this.chkBeepDownFinished.BackColor = System.Drawing.Color.Transparent;
            this.chkBeepDownFinished.CustomText = "Play sound when downloading finished";
            this.chkBeepDownFinished.IsChecked = false;
            this.chkBeepDownFinished.Location = new System.Drawing.Point(16, 22);
            this.chkBeepDownFinished.Name = "chkBeepDownFinished";
            this.chkBeepDownFinished.Size = new System.Drawing.Size(253, 22);
            this.chkBeepDownFinished.TabIndex = 0;
            this.chkBeepDownFinished.TooltipText = "";
            // 
            // btnOK
            // 
            this.btnOK.AutoWidth = false;
            this.btnOK.CustomText = "OK";
            this.btnOK.Font = new System.Drawing.Font("Microsoft YaHei", 9F);
            this.btnOK.HoverImage = null;
            this.btnOK.Location = new System.Drawing.Point(387, 536);
            this.btnOK.Name = "btnOK";
            this.btnOK.NormalImage = null;
            this.btnOK.Size = new System.Drawing.Size(96, 24);
            this.btnOK.TabIndex = 1;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.AutoWidth = false;
            this.btnCancel.CustomText = "Cancel";
            this.btnCancel.Font = new System.Drawing.Font("Microsoft YaHei", 9F);
            this.btnCancel.HoverImage = null;
            this.btnCancel.Location = new System.Drawing.Point(496, 536);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.NormalImage = null;
            this.btnCancel.Size = new System.Drawing.Size(96, 24);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnResetDlgWarning
            // 
            this.btnResetDlgWarning.AutoWidth = false;
            this.btnResetDlgWarning.CustomText = "Reset dialog warnings";
            this.btnResetDlgWarning.Font = new System.Drawing.Font("Microsoft YaHei", 9F);
            this.btnResetDlgWarning.HoverImage = null;
            this.btnResetDlgWarning.Location = new System.Drawing.Point(16, 536);
            this.btnResetDlgWarning.Name = "btnResetDlgWarning";
            this.btnResetDlgWarning.NormalImage = null;
            this.btnResetDlgWarning.Size = new System.Drawing.Size(182, 24);
            this.btnResetDlgWarning.TabIndex = 3;
            this.btnResetDlgWarning.Click += new System.EventHandler(this.btnResetDlgWarning_Click);
            // 
            // OptionsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(612, 584);
            this.Controls.Add(this.btnResetDlgWarning);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.tabMain);
            this.Name = "OptionsForm";
            this.Text = "OptionsForm";
            this.tabMain.ResumeLayout(false);
            this.tabpGeneral.ResumeLayout(false);
            this.tabpGeneral.PerformLayout();
            this.gpbHotkeys.ResumeLayout(false);
            this.gpbHotkeys.PerformLayout();
            this.tabpRecording.ResumeLayout(false);
            this.tabpRecording.PerformLayout();
            this.gpbAudioSettings.ResumeLayout(false);
            this.gpbAudioSettings.PerformLayout();
            this.gpbOutput.ResumeLayout(false);
            this.gpbOutput.PerformLayout();
            this.tabpDownload.ResumeLayout(false);
            this.tabpDownload.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudMaxDown)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.TabControl tabMain;
        private System.Windows.Forms.TabPage tabpGeneral;
        private System.Windows.Forms.TabPage tabpRecording;
        private System.Windows.Forms.TabPage tabpDownload;
        private System.Windows.Forms.GroupBox gpbAudioSettings;
        private Zenvitor.AudioRecorder.Controls.RoundDropDownList cboAudioInput;
        private System.Windows.Forms.Label lblAudioInput;
        private Zenvitor.AudioRecorder.Controls.RoundDropDownList cboAudioQuality2;
        private System.Windows.Forms.Label lblAudioQuality;
        private System.Windows.Forms.GroupBox gpbOutput;
        private System.Windows.Forms.Label lblOutFormat;
        private Zenvitor.AudioRecorder.Controls.CircleButton btnBrowseRec;
        private System.Windows.Forms.Label lblRecOutDir;
        private Zenvitor.AudioRecorder.Controls.RoundDropDownList cboAudioFormats;
        private Zenvitor.AudioRecorder.Controls.RoundLabel lblRecOutputDir;
        private Zenvitor.AudioRecorder.Controls.CustomCheckBox chkPlaySoundTip;
        private System.Windows.Forms.GroupBox gpbHotkeys;
        private Zenvitor.AudioRecorder.Controls.CustomCheckBox chkEnableHotkey;
        private Zenvitor.AudioRecorder.Controls.CustomCheckBox chkCheckUpdate;
        private Zenvitor.AudioRecorder.Controls.CustomCheckBox chkExitConfirm;
        private Zenvitor.AudioRecorder.Controls.CustomCheckBox chkAutoStart;
        private Zenvitor.AudioRecorder.Controls.CustomCheckBox chkPromptRemoveDown;
        private Zenvitor.AudioRecorder.Controls.CustomCheckBox chkBeepDownFinished;
        private Zenvitor.AudioRecorder.Controls.CircleButton btnDownBrowse;
        private System.Windows.Forms.Label lblDownOutDir;
        private Zenvitor.AudioRecorder.Controls.RoundLabel lblDownOutputDir;
        private Zenvitor.AudioRecorder.Controls.CircleButton btnOpenRecFolder;
        private Zenvitor.AudioRecorder.Controls.CircleButton btnDownOpenFolder;
        private System.Windows.Forms.NumericUpDown nudMaxDown;
        private System.Windows.Forms.Label lblMaxDown;
        private Zenvitor.AudioRecorder.Controls.RoundButton2 btnOK;
        private Zenvitor.AudioRecorder.Controls.RoundButton2 btnCancel;
        private System.Windows.Forms.LinkLabel lnkAdvanced;
        private Zenvitor.AudioRecorder.Controls.CustomCheckBox chkAutoRecFileName;
        private Zenvitor.AudioRecorder.Controls.ListBoxEx lsboxHotkeys;
        private Zenvitor.AudioRecorder.Controls.RoundDropDownList cboKeys;
        private Zenvitor.AudioRecorder.Controls.CustomCheckBox chkAlt;
        private Zenvitor.AudioRecorder.Controls.CustomCheckBox chkShift;
        private Zenvitor.AudioRecorder.Controls.CustomCheckBox chkCtrl;
        private Zenvitor.AudioRecorder.Controls.RoundButton2 btnResetDlgWarning;
        private System.Windows.Forms.Label lblDownQuality;
        private Zenvitor.AudioRecorder.Controls.RoundDropDownList cboDownQuality;
        private System.Windows.Forms.Label lblDownFormat;
        private Zenvitor.AudioRecorder.Controls.RoundDropDownList cboDownFormats;
        private Zenvitor.AudioRecorder.Controls.CustomCheckBox chkAutoIdentify;
        private System.Windows.Forms.ToolTip toolTip;
        private Zenvitor.AudioRecorder.Controls.ImageButton btnForRegOnly;
        private System.Windows.Forms.Label lblkbps;
        private Zenvitor.AudioRecorder.Controls.RoundDropDownList cboKbps;
        private Zenvitor.AudioRecorder.Controls.RoundDropDownList cboAudioQuality;
    }
}
