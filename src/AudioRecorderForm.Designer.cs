namespace Zenvitor.AudioRecorder
{
    partial class AudioRecorderForm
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
            this.pnlLeft = new Zenvitor.AudioRecorder.Controls.PanelEx();
            this.niRadio = new Zenvitor.AudioRecorder.Controls.NavigationItem();
            this.niAudioText = new Zenvitor.AudioRecorder.Controls.NavigationItem();
            this.niDownload = new Zenvitor.AudioRecorder.Controls.NavigationItem();
            this.niSearch = new Zenvitor.AudioRecorder.Controls.NavigationItem();
            this.niLibrary = new Zenvitor.AudioRecorder.Controls.NavigationItem();
            this.niRecord = new Zenvitor.AudioRecorder.Controls.NavigationItem();
            this.pnlRight = new Zenvitor.AudioRecorder.Controls.PanelEx();
            this.pnlContent = new Zenvitor.AudioRecorder.Controls.PanelEx();
            this.pnlPlayer = new Zenvitor.AudioRecorder.Controls.PanelEx();
            this.playerCtrl = new Zenvitor.AudioRecorder.Controls.PlayerControl();
            this.notifyIcon = new System.Windows.Forms.NotifyIcon(this.components);
            this.notifyIconMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.nimiShowMain = new System.Windows.Forms.ToolStripMenuItem();
            this.nimiOptions = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.nimiAbout = new System.Windows.Forms.ToolStripMenuItem();
            this.nimiExit = new System.Windows.Forms.ToolStripMenuItem();
            this.mainMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiConverter = new Zenvitor.AudioRecorder.Controls.ToolStripMenuItemEx();
            this.tsmiEditor = new Zenvitor.AudioRecorder.Controls.ToolStripMenuItemEx();
            this.tsmiItunes = new Zenvitor.AudioRecorder.Controls.ToolStripMenuItemEx();
            this.tsmiVideoToMP3 = new Zenvitor.AudioRecorder.Controls.ToolStripMenuItemEx();
            this.tsmiID3Editor = new Zenvitor.AudioRecorder.Controls.ToolStripMenuItemEx();
            this.tsmiID3Identifier = new Zenvitor.AudioRecorder.Controls.ToolStripMenuItemEx();
            this.tsmiCDBurner = new Zenvitor.AudioRecorder.Controls.ToolStripMenuItemEx();
            this.tsmiCDRipper = new Zenvitor.AudioRecorder.Controls.ToolStripMenuItemEx();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiTask = new Zenvitor.AudioRecorder.Controls.ToolStripMenuItemEx();
            this.toolMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiRegister = new Zenvitor.AudioRecorder.Controls.ToolStripMenuItemEx();
            this.tsmiOptions = new Zenvitor.AudioRecorder.Controls.ToolStripMenuItemEx();
            this.tsmiLang = new Zenvitor.AudioRecorder.Controls.ToolStripMenuItemEx();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiFAQ = new Zenvitor.AudioRecorder.Controls.ToolStripMenuItemEx();
            this.tsmiForum = new Zenvitor.AudioRecorder.Controls.ToolStripMenuItemEx();
            this.tsmiHelp = new Zenvitor.AudioRecorder.Controls.ToolStripMenuItemEx();
            this.tsmiSupport = new Zenvitor.AudioRecorder.Controls.ToolStripMenuItemEx();
            this.tsmiFeedback = new Zenvitor.AudioRecorder.Controls.ToolStripMenuItemEx();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiCheckUpdate = new Zenvitor.AudioRecorder.Controls.ToolStripMenuItemEx();
            this.tsmiAbout = new Zenvitor.AudioRecorder.Controls.ToolStripMenuItemEx();
            this.btnBuy = new Zenvitor.AudioRecorder.Controls.ImageTextButton();
            this.pnlLeft.SuspendLayout();
            this.pnlRight.SuspendLayout();
            this.pnlPlayer.SuspendLayout();
            this.notifyIconMenu.SuspendLayout();
            this.mainMenuStrip.SuspendLayout();
            this.toolMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlLeft
            // 
            this.pnlLeft.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.pnlLeft.Controls.Add(this.niRadio);
            this.pnlLeft.Controls.Add(this.niAudioText);
            this.pnlLeft.Controls.Add(this.niDownload);
            this.pnlLeft.Controls.Add(this.niSearch);
            this.pnlLeft.Controls.Add(this.niLibrary);
            this.pnlLeft.Controls.Add(this.niRecord);
            this.pnlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlLeft.Location = new System.Drawing.Point(0, 36);
            this.pnlLeft.Name = "pnlLeft";
            this.pnlLeft.Size = new System.Drawing.Size(136, 632);
            this.pnlLeft.TabIndex = 0;
            // 
            // niRadio
            // 
            this.niRadio.CustomText = "Radio";
            this.niRadio.Dock = System.Windows.Forms.DockStyle.Top;
            this.niRadio.HoverImage = null;
            this.niRadio.IsChecked = false;
            this.niRadio.Location = new System.Drawing.Point(0, 500);
            this.niRadio.Name = "niRadio";
            this.niRadio.NormalImage = null;
            this.niRadio.Size = new System.Drawing.Size(136, 100);
            this.niRadio.TabIndex = 4;
            // 
            // niAudioText
            // 
            this.niAudioText.CustomText = "Audio Text Convert";
            this.niAudioText.Dock = System.Windows.Forms.DockStyle.Top;
            this.niAudioText.HoverImage = null;
            this.niAudioText.IsChecked = false;
            this.niAudioText.Location = new System.Drawing.Point(0, 400);
            this.niAudioText.Name = "niAudioText";
            this.niAudioText.NormalImage = null;
            this.niAudioText.Size = new System.Drawing.Size(136, 100);
            this.niAudioText.TabIndex = 4;
            // 
            // niDownload
            // 
            this.niDownload.CustomText = "Download";
            this.niDownload.Dock = System.Windows.Forms.DockStyle.Top;
            this.niDownload.HoverImage = null;
            this.niDownload.IsChecked = false;
            this.niDownload.Location = new System.Drawing.Point(0, 300);
            this.niDownload.Name = "niDownload";
            this.niDownload.NormalImage = null;
            this.niDownload.Size = new System.Drawing.Size(136, 100);
            this.niDownload.TabIndex = 3;
            // 
            // niSearch
            // 
            this.niSearch.CustomText = "Search";
            this.niSearch.Dock = System.Windows.Forms.DockStyle.Top;
            this.niSearch.HoverImage = null;
            this.niSearch.IsChecked = false;
            this.niSearch.Location = new System.Drawing.Point(0, 200);
            this.niSearch.Name = "niSearch";
            this.niSearch.NormalImage = null;
            this.niSearch.Size = new System.Drawing.Size(136, 100);
            this.niSearch.TabIndex = 2;
            // 
            // niLibrary
            // 
            this.niLibrary.CustomText = "Library";
            this.niLibrary.Dock = System.Windows.Forms.DockStyle.Top;
            this.niLibrary.HoverImage = null;
            this.niLibrary.IsChecked = false;
            this.niLibrary.Location = new System.Drawing.Point(0, 100);
            this.niLibrary.Name = "niLibrary";
            this.niLibrary.NormalImage = null;
            this.niLibrary.Size = new System.Drawing.Size(136, 100);
            this.niLibrary.TabIndex = 1;
            // 
            // niRecord
            // 
            this.niRecord.CustomText = "Record";
            this.niRecord.Dock = System.Windows.Forms.DockStyle.Top;
            this.niRecord.HoverImage = null;
            this.niRecord.IsChecked = false;
            this.niRecord.Location = new System.Drawing.Point(0, 0);
            this.niRecord.Name = "niRecord";
            this.niRecord.NormalImage = null;
            this.niRecord.Size = new System.Drawing.Size(136, 100);
            this.niRecord.TabIndex = 0;
            // 
            // pnlRight
            // 
            this.pnlRight.Controls.Add(this.pnlContent);
            this.pnlRight.Controls.Add(this.pnlPlayer);
            this.pnlRight.Location = new System.Drawing.Point(136, 36);
            this.pnlRight.Name = "pnlRight";
            this.pnlRight.Size = new System.Drawing.Size(884, 594);
            this.pnlRight.TabIndex = 1;
            // 
            // pnlContent
            // 
            this.pnlContent.BackColor = System.Drawing.Color.White;
            this.pnlContent.Location = new System.Drawing.Point(0, 0);
            this.pnlContent.Name = "pnlContent";
            this.pnlContent.Size = new System.Drawing.Size(884, 530);
            this.pnlContent.TabIndex = 1;
            // 
            // pnlPlayer
            // 
            this.pnlPlayer.BackColor = System.Drawing.Color.White;
            this.pnlPlayer.Controls.Add(this.playerCtrl);
            this.pnlPlayer.Location = new System.Drawing.Point(0, 530);
            this.pnlPlayer.Name = "pnlPlayer";
            this.pnlPlayer.Size = new System.Drawing.Size(884, 64);
            this.pnlPlayer.TabIndex = 0;
            this.pnlPlayer.SizeChanged += new System.EventHandler(this.pnlPlayer_SizeChanged);
            this.pnlPlayer.VisibleChanged += new System.EventHandler(this.pnlPlayer_VisibleChanged);
            // 
            // playerCtrl
            // 
            this.playerCtrl.BackColor = System.Drawing.Color.White;
            this.playerCtrl.Location = new System.Drawing.Point(0, 0);
            this.playerCtrl.Name = "playerCtrl";
            this.playerCtrl.Size = new System.Drawing.Size(884, 64);
            this.playerCtrl.TabIndex = 1;
            // 
            // notifyIcon
            // 
            this.notifyIcon.ContextMenuStrip = this.notifyIconMenu;
            this.notifyIcon.Text = "Streaming Audio Recorder";
            this.notifyIcon.Visible = true;
            this.notifyIcon.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.notifyIcon_MouseDoubleClick);
            // 
            // notifyIconMenu
            // 
            this.notifyIconMenu.ImageScalingSize = new System.Drawing.Size(18, 18);
            this.notifyIconMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.nimiShowMain,
            this.nimiOptions,
            this.toolStripSeparator1,
            this.nimiAbout,
            this.nimiExit});
            this.notifyIconMenu.Name = "mainMenu";
            this.notifyIconMenu.Size = new System.Drawing.Size(197, 98);
            // 
            // nimiShowMain
            // 
            this.nimiShowMain.Name = "nimiShowMain";
            this.nimiShowMain.Size = new System.Drawing.Size(196, 22);
            this.nimiShowMain.Text = "Show main window...";
            this.nimiShowMain.Click += new System.EventHandler(this.nimiShowMain_Click);
            // 
            // nimiOptions
            // 
            this.nimiOptions.Name = "nimiOptions";
            this.nimiOptions.Size = new System.Drawing.Size(196, 22);
            this.nimiOptions.Text = "Options";
            this.nimiOptions.Click += new System.EventHandler(this.nimiOptions_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(193, 6);
            // 
            // nimiAbout
            // 
            this.nimiAbout.Name = "nimiAbout";
            this.nimiAbout.Size = new System.Drawing.Size(196, 22);
            this.nimiAbout.Text = "About";
            this.nimiAbout.Click += new System.EventHandler(this.nimiAbout_Click);
            // 
            // nimiExit
            // 
            this.nimiExit.Name = "nimiExit";
            this.nimiExit.Size = new System.Drawing.Size(196, 22);
            this.nimiExit.Text = "Exit";
            this.nimiExit.Click += new System.EventHandler(this.nimiExit_Click);
            // 
            // mainMenuStrip
            // 
            this.mainMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiConverter,
            this.tsmiEditor,
            this.tsmiItunes,
            this.tsmiVideoToMP3,
            this.tsmiID3Editor,
            this.tsmiID3Identifier,
            this.tsmiCDBurner,
            this.tsmiCDRipper,
            this.toolStripSeparator2,
            this.tsmiTask});
            this.mainMenuStrip.Name = "mainMenuStrip";
            this.mainMenuStrip.Size = new System.Drawing.Size(163, 298);
            // 
            // tsmiConverter
            // 
            this.tsmiConverter.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.tsmiConverter.ForeColor = System.Drawing.Color.FromArgb(123, 123, 123);
            this.tsmiConverter.HoverForeColor = System.Drawing.Color.FromArgb(114, 190, 212);
            this.tsmiConverter.HoverImage = null;
            this.tsmiConverter.Name = "tsmiConverter";
            this.tsmiConverter.NormalForeColor = System.Drawing.Color.FromArgb(123, 123, 123);
            this.tsmiConverter.NormalImage = null;
            this.tsmiConverter.Padding = new System.Windows.Forms.Padding(0, 6, 0, 6);
            this.tsmiConverter.Size = new System.Drawing.Size(162, 32);
            this.tsmiConverter.Text = "Audio Converter";
            this.tsmiConverter.Click += new System.EventHandler(this.tsmiConverter_Click);
            // 
            // tsmiEditor
            // 
            this.tsmiEditor.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.tsmiEditor.ForeColor = System.Drawing.Color.FromArgb(123, 123, 123);
            this.tsmiEditor.HoverForeColor = System.Drawing.Color.FromArgb(114, 190, 212);
            this.tsmiEditor.HoverImage = null;
            this.tsmiEditor.Name = "tsmiEditor";
            this.tsmiEditor.NormalForeColor = System.Drawing.Color.FromArgb(123, 123, 123);
            this.tsmiEditor.NormalImage = null;
            this.tsmiEditor.Padding = new System.Windows.Forms.Padding(0, 6, 0, 6);
            this.tsmiEditor.Size = new System.Drawing.Size(162, 32);
            this.tsmiEditor.Text = "Audio Editor";
            this.tsmiEditor.Click += new System.EventHandler(this.tsmiEditor_Click);
            // 
            // tsmiItunes
            // 
            this.tsmiItunes.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.tsmiItunes.ForeColor = System.Drawing.Color.FromArgb(123, 123, 123);
            this.tsmiItunes.HoverForeColor = System.Drawing.Color.FromArgb(114, 190, 212);
            this.tsmiItunes.HoverImage = null;
            this.tsmiItunes.Name = "tsmiItunes";
            this.tsmiItunes.NormalForeColor = System.Drawing.Color.FromArgb(123, 123, 123);
            this.tsmiItunes.NormalImage = null;
            this.tsmiItunes.Padding = new System.Windows.Forms.Padding(0, 6, 0, 6);
            this.tsmiItunes.Size = new System.Drawing.Size(162, 32);
            this.tsmiItunes.Text = "To iTunes";
            this.tsmiItunes.Click += new System.EventHandler(this.tsmiItunes_Click);
            // 
            // tsmiVideoToMP3
            // 
            this.tsmiVideoToMP3.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.tsmiVideoToMP3.ForeColor = System.Drawing.Color.FromArgb(123, 123, 123);
            this.tsmiVideoToMP3.HoverForeColor = System.Drawing.Color.FromArgb(114, 190, 212);
            this.tsmiVideoToMP3.HoverImage = null;
            this.tsmiVideoToMP3.Name = "tsmiVideoToMP3";
            this.tsmiVideoToMP3.NormalForeColor = System.Drawing.Color.FromArgb(123, 123, 123);
            this.tsmiVideoToMP3.NormalImage = null;
            this.tsmiVideoToMP3.Padding = new System.Windows.Forms.Padding(0, 6, 0, 6);
            this.tsmiVideoToMP3.Size = new System.Drawing.Size(162, 32);
            this.tsmiVideoToMP3.Text = "Video to MP3";
            this.tsmiVideoToMP3.Click += new System.EventHandler(this.tsmiVideoToMP3_Click);
            // 
            // tsmiID3Editor
            // 
            this.tsmiID3Editor.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.tsmiID3Editor.ForeColor = System.Drawing.Color.FromArgb(123, 123, 123);
            this.tsmiID3Editor.HoverForeColor = System.Drawing.Color.FromArgb(114, 190, 212);
            this.tsmiID3Editor.HoverImage = null;
            this.tsmiID3Editor.Name = "tsmiID3Editor";
            this.tsmiID3Editor.NormalForeColor = System.Drawing.Color.FromArgb(123, 123, 123);
            this.tsmiID3Editor.NormalImage = null;
            this.tsmiID3Editor.Padding = new System.Windows.Forms.Padding(0, 6, 0, 6);
            this.tsmiID3Editor.Size = new System.Drawing.Size(162, 32);
            this.tsmiID3Editor.Text = "ID3 Editor";
            this.tsmiID3Editor.Click += new System.EventHandler(this.tsmiID3Editor_Click);
            // 
            // tsmiID3Identifier
            // 
            this.tsmiID3Identifier.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.tsmiID3Identifier.ForeColor = System.Drawing.Color.FromArgb(123, 123, 123);
            this.tsmiID3Identifier.HoverForeColor = System.Drawing.Color.FromArgb(114, 190, 212);
            this.tsmiID3Identifier.HoverImage = null;
            this.tsmiID3Identifier.Name = "tsmiID3Identifier";
            this.tsmiID3Identifier.NormalForeColor = System.Drawing.Color.FromArgb(123, 123, 123);
            this.tsmiID3Identifier.NormalImage = null;
            this.tsmiID3Identifier.Padding = new System.Windows.Forms.Padding(0, 6, 0, 6);
            this.tsmiID3Identifier.Size = new System.Drawing.Size(162, 32);
            this.tsmiID3Identifier.Text = "ID3 Identifier";
            this.tsmiID3Identifier.Click += new System.EventHandler(this.tsmiID3Identifier_Click);
            // 
            // tsmiCDBurner
            // 
            this.tsmiCDBurner.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.tsmiCDBurner.ForeColor = System.Drawing.Color.FromArgb(123, 123, 123);
            this.tsmiCDBurner.HoverForeColor = System.Drawing.Color.FromArgb(114, 190, 212);
            this.tsmiCDBurner.HoverImage = null;
            this.tsmiCDBurner.Name = "tsmiCDBurner";
            this.tsmiCDBurner.NormalForeColor = System.Drawing.Color.FromArgb(123, 123, 123);
            this.tsmiCDBurner.NormalImage = null;
            this.tsmiCDBurner.Padding = new System.Windows.Forms.Padding(0, 6, 0, 6);
            this.tsmiCDBurner.Size = new System.Drawing.Size(162, 32);
            this.tsmiCDBurner.Text = "CD Burner";
            this.tsmiCDBurner.Click += new System.EventHandler(this.tsmiCDBurner_Click);
            // 
            // tsmiCDRipper
            // 
            this.tsmiCDRipper.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.tsmiCDRipper.ForeColor = System.Drawing.Color.FromArgb(123, 123, 123);
            this.tsmiCDRipper.HoverForeColor = System.Drawing.Color.FromArgb(114, 190, 212);
            this.tsmiCDRipper.HoverImage = null;
            this.tsmiCDRipper.Name = "tsmiCDRipper";
            this.tsmiCDRipper.NormalForeColor = System.Drawing.Color.FromArgb(123, 123, 123);
            this.tsmiCDRipper.NormalImage = null;
            this.tsmiCDRipper.Padding = new System.Windows.Forms.Padding(0, 6, 0, 6);
            this.tsmiCDRipper.Size = new System.Drawing.Size(162, 32);
            this.tsmiCDRipper.Text = "CD Ripper";
            this.tsmiCDRipper.Click += new System.EventHandler(this.tsmiCDRipper_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(159, 6);
            // 
            // tsmiTask
            // 
            this.tsmiTask.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.tsmiTask.ForeColor = System.Drawing.Color.FromArgb(123, 123, 123);
            this.tsmiTask.HoverForeColor = System.Drawing.Color.FromArgb(114, 190, 212);
            this.tsmiTask.HoverImage = null;
            this.tsmiTask.Name = "tsmiTask";
            this.tsmiTask.NormalForeColor = System.Drawing.Color.FromArgb(123, 123, 123);
            this.tsmiTask.NormalImage = null;
            this.tsmiTask.Padding = new System.Windows.Forms.Padding(0, 6, 0, 6);
            this.tsmiTask.Size = new System.Drawing.Size(162, 32);
            this.tsmiTask.Text = "Task";
            this.tsmiTask.Click += new System.EventHandler(this.tsmiTask_Click);
            // 
            // toolMenuStrip
            // 
            this.toolMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiRegister,
            this.tsmiOptions,
            this.tsmiLang,
            this.toolStripSeparator3,
            this.tsmiFAQ,
            this.tsmiForum,
            this.tsmiHelp,
            this.toolStripSeparator4,
            this.tsmiCheckUpdate,
            this.tsmiAbout});
            this.toolMenuStrip.Name = "mainMenuStrip";
            this.toolMenuStrip.Size = new System.Drawing.Size(149, 272);
            this.toolMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.toolMenuStrip_Opening);
            // 
            // tsmiRegister
            // 
            this.tsmiRegister.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.tsmiRegister.ForeColor = System.Drawing.Color.FromArgb(123, 123, 123);
            this.tsmiRegister.HoverForeColor = System.Drawing.Color.FromArgb(114, 190, 212);
            this.tsmiRegister.HoverImage = null;
            this.tsmiRegister.Name = "tsmiRegister";
            this.tsmiRegister.NormalForeColor = System.Drawing.Color.FromArgb(123, 123, 123);
            this.tsmiRegister.NormalImage = null;
            this.tsmiRegister.Padding = new System.Windows.Forms.Padding(0, 6, 0, 6);
            this.tsmiRegister.Size = new System.Drawing.Size(148, 32);
            this.tsmiRegister.Text = "Register";
            this.tsmiRegister.Click += new System.EventHandler(this.tsmiRegister_Click);
            // 
            // tsmiOptions
            // 
            this.tsmiOptions.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.tsmiOptions.ForeColor = System.Drawing.Color.FromArgb(123, 123, 123);
            this.tsmiOptions.HoverForeColor = System.Drawing.Color.FromArgb(114, 190, 212);
            this.tsmiOptions.HoverImage = null;
            this.tsmiOptions.Name = "tsmiOptions";
            this.tsmiOptions.NormalForeColor = System.Drawing.Color.FromArgb(123, 123, 123);
            this.tsmiOptions.NormalImage = null;
            this.tsmiOptions.Padding = new System.Windows.Forms.Padding(0, 6, 0, 6);
            this.tsmiOptions.Size = new System.Drawing.Size(148, 32);
            this.tsmiOptions.Text = "Options";
            this.tsmiOptions.Click += new System.EventHandler(this.tsmiOptions_Click);
            // 
            // tsmiLang
            // 
            this.tsmiLang.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.tsmiLang.ForeColor = System.Drawing.Color.FromArgb(123, 123, 123);
            this.tsmiLang.HoverForeColor = System.Drawing.Color.FromArgb(114, 190, 212);
            this.tsmiLang.HoverImage = null;
            this.tsmiLang.Name = "tsmiLang";
            this.tsmiLang.NormalForeColor = System.Drawing.Color.FromArgb(123, 123, 123);
            this.tsmiLang.NormalImage = null;
            this.tsmiLang.Padding = new System.Windows.Forms.Padding(0, 6, 0, 6);
            this.tsmiLang.Size = new System.Drawing.Size(148, 32);
            this.tsmiLang.Text = "Lang";
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(145, 6);
            // 
            // tsmiFAQ
            // 
            this.tsmiFAQ.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.tsmiFAQ.ForeColor = System.Drawing.Color.FromArgb(123, 123, 123);
            this.tsmiFAQ.HoverForeColor = System.Drawing.Color.FromArgb(114, 190, 212);
            this.tsmiFAQ.HoverImage = null;
            this.tsmiFAQ.Name = "tsmiFAQ";
            this.tsmiFAQ.NormalForeColor = System.Drawing.Color.FromArgb(123, 123, 123);
            this.tsmiFAQ.NormalImage = null;
            this.tsmiFAQ.Padding = new System.Windows.Forms.Padding(0, 6, 0, 6);
            this.tsmiFAQ.Size = new System.Drawing.Size(148, 32);
            this.tsmiFAQ.Text = "FAQ";
            this.tsmiFAQ.Click += new System.EventHandler(this.tsmiFAQ_Click);
            // 
            // tsmiForum
            // 
            this.tsmiForum.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.tsmiForum.ForeColor = System.Drawing.Color.FromArgb(123, 123, 123);
            this.tsmiForum.HoverForeColor = System.Drawing.Color.FromArgb(114, 190, 212);
            this.tsmiForum.HoverImage = null;
            this.tsmiForum.Name = "tsmiForum";
            this.tsmiForum.NormalForeColor = System.Drawing.Color.FromArgb(123, 123, 123);
            this.tsmiForum.NormalImage = null;
            this.tsmiForum.Padding = new System.Windows.Forms.Padding(0, 6, 0, 6);
            this.tsmiForum.Size = new System.Drawing.Size(148, 32);
            this.tsmiForum.Text = "Forum";
            this.tsmiForum.Click += new System.EventHandler(this.tsmiForum_Click);
            // 
            // tsmiHelp
            // 
            this.tsmiHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiSupport,
            this.tsmiFeedback});
            this.tsmiHelp.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.tsmiHelp.ForeColor = System.Drawing.Color.FromArgb(123, 123, 123);
            this.tsmiHelp.HoverForeColor = System.Drawing.Color.FromArgb(114, 190, 212);
            this.tsmiHelp.HoverImage = null;
            this.tsmiHelp.Name = "tsmiHelp";
            this.tsmiHelp.NormalForeColor = System.Drawing.Color.FromArgb(123, 123, 123);
            this.tsmiHelp.NormalImage = null;
            this.tsmiHelp.Padding = new System.Windows.Forms.Padding(0, 6, 0, 6);
            this.tsmiHelp.Size = new System.Drawing.Size(148, 32);
            this.tsmiHelp.Text = "Help";
            // 
            // tsmiSupport
            // 
            this.tsmiSupport.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.tsmiSupport.ForeColor = System.Drawing.Color.FromArgb(123, 123, 123);
            this.tsmiSupport.HoverForeColor = System.Drawing.Color.FromArgb(114, 190, 212);
            this.tsmiSupport.HoverImage = null;
            this.tsmiSupport.Name = "tsmiSupport";
            this.tsmiSupport.NormalForeColor = System.Drawing.Color.FromArgb(123, 123, 123);
            this.tsmiSupport.NormalImage = null;
            this.tsmiSupport.Padding = new System.Windows.Forms.Padding(0, 6, 0, 6);
            this.tsmiSupport.Size = new System.Drawing.Size(124, 32);
            this.tsmiSupport.Text = "Support";
            this.tsmiSupport.Click += new System.EventHandler(this.tsmiSupport_Click);
            // 
            // tsmiFeedback
            // 
            this.tsmiFeedback.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.tsmiFeedback.ForeColor = System.Drawing.Color.FromArgb(123, 123, 123);
            this.tsmiFeedback.HoverForeColor = System.Drawing.Color.FromArgb(114, 190, 212);
            this.tsmiFeedback.HoverImage = null;
            this.tsmiFeedback.Name = "tsmiFeedback";
            this.tsmiFeedback.NormalForeColor = System.Drawing.Color.FromArgb(123, 123, 123);
            this.tsmiFeedback.NormalImage = null;
            this.tsmiFeedback.Padding = new System.Windows.Forms.Padding(0, 6, 0, 6);
            this.tsmiFeedback.Size = new System.Drawing.Size(124, 32);
            this.tsmiFeedback.Text = "Feedback";
            this.tsmiFeedback.Click += new System.EventHandler(this.tsmiFeedback_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(145, 6);
            // 
            // tsmiCheckUpdate
            // 
            this.tsmiCheckUpdate.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.tsmiCheckUpdate.ForeColor = System.Drawing.Color.FromArgb(123, 123, 123);
            this.tsmiCheckUpdate.HoverForeColor = System.Drawing.Color.FromArgb(114, 190, 212);
            this.tsmiCheckUpdate.HoverImage = null;
            this.tsmiCheckUpdate.Name = "tsmiCheckUpdate";
            this.tsmiCheckUpdate.NormalForeColor = System.Drawing.Color.FromArgb(123, 123, 123);
            this.tsmiCheckUpdate.NormalImage = null;
            this.tsmiCheckUpdate.Padding = new System.Windows.Forms.Padding(0, 6, 0, 6);
            this.tsmiCheckUpdate.Size = new System.Drawing.Size(148, 32);
            this.tsmiCheckUpdate.Text = "Check update";
            this.tsmiCheckUpdate.Click += new System.EventHandler(this.tsmiCheckUpdate_Click);
            // 
            // tsmiAbout
            // 
            this.tsmiAbout.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.tsmiAbout.ForeColor = System.Drawing.Color.FromArgb(123, 123, 123);
            this.tsmiAbout.HoverForeColor = System.Drawing.Color.FromArgb(114, 190, 212);
            this.tsmiAbout.HoverImage = null;
            this.tsmiAbout.Name = "tsmiAbout";
            this.tsmiAbout.NormalForeColor = System.Drawing.Color.FromArgb(123, 123, 123);
            this.tsmiAbout.NormalImage = null;
            this.tsmiAbout.Padding = new System.Windows.Forms.Padding(0, 6, 0, 6);
            this.tsmiAbout.Size = new System.Drawing.Size(148, 32);
            this.tsmiAbout.Text = "About";
            this.tsmiAbout.Click += new System.EventHandler(this.tsmiAbout_Click);
            // 
            // btnBuy
            // 
            this.btnBuy.BackColor = System.Drawing.Color.Transparent;
            this.btnBuy.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnBuy.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F);
            this.btnBuy.HPadding = 4;
            this.btnBuy.ImageSize = new System.Drawing.Size(16, 16);
            this.btnBuy.Location = new System.Drawing.Point(725, 9);
            this.btnBuy.Name = "btnBuy";
            this.btnBuy.Size = new System.Drawing.Size(150, 20);
            this.btnBuy.TabIndex = 3;
            this.btnBuy.TextStr = null;
            this.btnBuy.Click += new System.EventHandler(this.btnBuy_Click);
            // 
            // AudioRecorderForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CanResize = true;
            this.ClientSize = new System.Drawing.Size(1020, 668);
            this.Controls.Add(this.btnBuy);
            this.Controls.Add(this.pnlRight);
            this.Controls.Add(this.pnlLeft);
            this.MinimumSize = new System.Drawing.Size(1020, 628);
            this.Name = "AudioRecorderForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.pnlLeft.ResumeLayout(false);
            this.pnlRight.ResumeLayout(false);
            this.pnlPlayer.ResumeLayout(false);
            this.notifyIconMenu.ResumeLayout(false);
            this.mainMenuStrip.ResumeLayout(false);
            this.toolMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private Zenvitor.AudioRecorder.Controls.PanelEx pnlLeft;
        private Zenvitor.AudioRecorder.Controls.PanelEx pnlRight;
        private Zenvitor.AudioRecorder.Controls.NavigationItem niRecord;
        private Zenvitor.AudioRecorder.Controls.NavigationItem niAudioText;
        private Zenvitor.AudioRecorder.Controls.NavigationItem niRadio;
        private Zenvitor.AudioRecorder.Controls.NavigationItem niDownload;
        private Zenvitor.AudioRecorder.Controls.NavigationItem niSearch;
        private Zenvitor.AudioRecorder.Controls.NavigationItem niLibrary;
        private System.Windows.Forms.NotifyIcon notifyIcon;
        private Zenvitor.AudioRecorder.Controls.PanelEx pnlContent;
        private Zenvitor.AudioRecorder.Controls.PanelEx pnlPlayer;
        private Zenvitor.AudioRecorder.Controls.PlayerControl playerCtrl;
        private System.Windows.Forms.ContextMenuStrip notifyIconMenu;
        private System.Windows.Forms.ToolStripMenuItem nimiShowMain;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem nimiAbout;
        private System.Windows.Forms.ToolStripMenuItem nimiExit;
        private System.Windows.Forms.ToolStripMenuItem nimiOptions;
        private System.Windows.Forms.ContextMenuStrip mainMenuStrip;
        private System.Windows.Forms.ContextMenuStrip toolMenuStrip;
        private Zenvitor.AudioRecorder.Controls.ToolStripMenuItemEx tsmiConverter;
        private Zenvitor.AudioRecorder.Controls.ToolStripMenuItemEx tsmiEditor;
        private Zenvitor.AudioRecorder.Controls.ToolStripMenuItemEx tsmiItunes;
        private Zenvitor.AudioRecorder.Controls.ToolStripMenuItemEx tsmiVideoToMP3;
        private Zenvitor.AudioRecorder.Controls.ToolStripMenuItemEx tsmiID3Editor;
        private Zenvitor.AudioRecorder.Controls.ToolStripMenuItemEx tsmiID3Identifier;
        private Zenvitor.AudioRecorder.Controls.ToolStripMenuItemEx tsmiCDBurner;
        private Zenvitor.AudioRecorder.Controls.ToolStripMenuItemEx tsmiCDRipper;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private Zenvitor.AudioRecorder.Controls.ToolStripMenuItemEx tsmiTask;
        private Zenvitor.AudioRecorder.Controls.ToolStripMenuItemEx tsmiRegister;
        private Zenvitor.AudioRecorder.Controls.ToolStripMenuItemEx tsmiOptions;
        private Zenvitor.AudioRecorder.Controls.ToolStripMenuItemEx tsmiLang;
        private Zenvitor.AudioRecorder.Controls.ToolStripMenuItemEx tsmiFAQ;
        private Zenvitor.AudioRecorder.Controls.ToolStripMenuItemEx tsmiForum;
        private Zenvitor.AudioRecorder.Controls.ToolStripMenuItemEx tsmiHelp;
        private Zenvitor.AudioRecorder.Controls.ToolStripMenuItemEx tsmiSupport;
        private Zenvitor.AudioRecorder.Controls.ToolStripMenuItemEx tsmiFeedback;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private Zenvitor.AudioRecorder.Controls.ToolStripMenuItemEx tsmiCheckUpdate;
        private Zenvitor.AudioRecorder.Controls.ToolStripMenuItemEx tsmiAbout;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private Zenvitor.AudioRecorder.Controls.ImageTextButton btnBuy;
    }
}
