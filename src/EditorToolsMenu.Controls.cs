/*
 * Builds the editor's tools drop-down: five menu items and one separator, laid out by
 * InitializeComponent, which the constructor then registers with the EditorMenuBase base and gives
 * icons and localized text. A click on any item is turned into its EditorMenuCode and passed to
 * RaiseMenuItemClick. The owner switches items on and off through EnableItem and Reset, using the
 * same codes. The constructor order matters because every later step uses fields that stay null
 * until InitializeComponent creates them.
 */
using Zenvitor.AudioRecorder.Controls;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Zenvitor.AudioRecorder
{
    public class EditorToolsMenu : EditorMenuBase
    {
        private IContainer components = null;
        private MainMenuItem mmiInsertSilence;
        private MainMenuSeperator seperator1;
        private MainMenuItem mmiAppendFile;
        private MainMenuItem mmiInsertFile;
        private MainMenuItem mmiMixFile;
        private MainMenuItem mmiOverwirteFile;

        public EditorToolsMenu()
        {
            InitializeComponent();
            RegisterControls();
            LoadVisualStyles();
            OnLanguageChanged();
        }

        /// <summary>
        /// Maps a code to its item. Codes outside these five, such as a zoom code, fall through the
        /// switch and change nothing.
        /// </summary>
        public override void EnableItem(EditorMenuCode emCode, bool enabled)
        {
            switch (emCode)
            {
                case EditorMenuCode.TOOL_INSERT_SILENCE:
                    this.mmiInsertSilence.Enabled = enabled;
                    break;
                case EditorMenuCode.TOOL_APPEND_SOUND_FILE:
                    this.mmiAppendFile.Enabled = enabled;
                    break;
                case EditorMenuCode.TOOL_INSERT_SOUND_FILE:
                    this.mmiInsertFile.Enabled = enabled;
                    break;
                case EditorMenuCode.TOOL_MIX_SOUND_FILE:
                    this.mmiMixFile.Enabled = enabled;
                    break;
                case EditorMenuCode.TOOL_OVERWRITE_WITH_SOUND_FILE:
                    this.mmiOverwirteFile.Enabled = enabled;
                    break;
            }
        }

        public override void Reset()
        {
            base.Reset();

            // After the base reset, all five items end up disabled, and EnableItem is the way to
            // switch any of them back on.
            this.mmiInsertSilence.Enabled = this.mmiAppendFile.Enabled = this.mmiInsertFile.Enabled = this.mmiMixFile.Enabled = this.mmiOverwirteFile.Enabled = false;
        }

        private void mmiInsertSilence_Click(object sender, EventArgs e)
        {
            RaiseMenuItemClick(EditorMenuCode.TOOL_INSERT_SILENCE);
        }

        private void mmiAppendFile_Click(object sender, EventArgs e)
        {
            RaiseMenuItemClick(EditorMenuCode.TOOL_APPEND_SOUND_FILE);
        }

        private void mmiInsertFile_Click(object sender, EventArgs e)
        {
            RaiseMenuItemClick(EditorMenuCode.TOOL_INSERT_SOUND_FILE);
        }

        private void mmiMixFile_Click(object sender, EventArgs e)
        {
            RaiseMenuItemClick(EditorMenuCode.TOOL_MIX_SOUND_FILE);
        }

        private void mmiOverwirteFile_Click(object sender, EventArgs e)
        {
            RaiseMenuItemClick(EditorMenuCode.TOOL_OVERWRITE_WITH_SOUND_FILE);
        }

        private void RegisterControls()
        {
            // The array lists the items in their top-to-bottom display order. The separator is
            // registered on its own through RegisterSeperator rather than as a menu item.
            var mmiList = new MainMenuItem[]
            {
                this.mmiInsertSilence,
                this.mmiAppendFile,
                this.mmiInsertFile,
                this.mmiMixFile,
                this.mmiOverwirteFile,
            };
            RegisterMenuItems(mmiList);
            // The 18 by 18 icon size goes through DpiHelper.GetScaledSize instead of being used as
            // raw pixels.
            this.SetMenuItemImageSize(DpiHelper.GetScaledSize(18, 18));

            RegisterSeperator(this.seperator1);
        }

        private void LoadVisualStyles()
        {
            this.mmiInsertSilence.SetImages(ResMgr.Table.EditorInsertSilenceNormal, ResMgr.Table.EditorInsertSilenceSelHover);
            this.mmiAppendFile.SetImages(ResMgr.Table.EditorAppendSoundNormal, ResMgr.Table.EditorAppendSoundHover);
            this.mmiInsertFile.SetImages(ResMgr.Table.EditorInsertSoundNormal, ResMgr.Table.EditorInsertSoundHover);
            this.mmiMixFile.SetImages(ResMgr.Table.EditorMixSoundNormal, ResMgr.Table.EditorMixSoundHover);
            this.mmiOverwirteFile.SetImages(ResMgr.Table.EditorOverwriteSoundNormal, ResMgr.Table.EditorOverwriteSoundHover);
        }

        private void OnLanguageChanged()
        {
            // Replaces the designer's English captions with strings looked up by key. UpdateSize
            // is called only after every caption has been replaced.
            this.mmiInsertSilence.CustomText = LangEx.Get("EditormenuInsertSilence");
            this.mmiAppendFile.CustomText = LangEx.Get("EditormenuAppendSound");
            this.mmiInsertFile.CustomText = LangEx.Get("EditormenuInsertSound");
            this.mmiMixFile.CustomText = LangEx.Get("EditormenuMixSound");
            this.mmiOverwirteFile.CustomText = LangEx.Get("EditormenuOverwrite");

            this.UpdateSize(false);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Each item is 34 high and the separator 1, so the Location values run 0, 34, 35, 69, 103
        /// and 137. Controls are added bottom item first because, with DockStyle.Top, the last
        /// control added is docked at the very top, which puts mmiInsertSilence first.
        /// </summary>
        private void InitializeComponent()
        {
            this.mmiInsertSilence = new MainMenuItem();
            this.seperator1 = new MainMenuSeperator();
            this.mmiAppendFile = new MainMenuItem();
            this.mmiInsertFile = new MainMenuItem();
            this.mmiMixFile = new MainMenuItem();
            this.mmiOverwirteFile = new MainMenuItem();
            this.SuspendLayout();

            // 
            // mmiInsertSilence
            // 
            this.mmiInsertSilence.BackColor = System.Drawing.Color.Transparent;
            this.mmiInsertSilence.CustomText = "Insert silence";
            this.mmiInsertSilence.Dock = System.Windows.Forms.DockStyle.Top;
            this.mmiInsertSilence.Font = new Font("Microsoft YaHei UI", 9F);
            this.mmiInsertSilence.HoverImage = null;
            this.mmiInsertSilence.Location = new System.Drawing.Point(0, 0);
            this.mmiInsertSilence.Name = "mmiInsertSilence";
            this.mmiInsertSilence.NormalImage = null;
            this.mmiInsertSilence.Size = new System.Drawing.Size(284, 34);
            this.mmiInsertSilence.TabIndex = 0;
            this.mmiInsertSilence.Click += new EventHandler(mmiInsertSilence_Click);
            // 
            // seperator1
            // 
            this.seperator1.BackColor = Color.FromArgb(238, 238, 238);
            this.seperator1.Dock = DockStyle.Top;
            this.seperator1.Location = new System.Drawing.Point(0, 34);
            this.seperator1.Name = "seperator1";
            this.seperator1.Size = new System.Drawing.Size(284, 1);
            this.seperator1.TabIndex = 1;
            // 
            // mmiAppendFile
            // 
            this.mmiAppendFile.BackColor = System.Drawing.Color.Transparent;
            this.mmiAppendFile.CustomText = "Append sound file";
            this.mmiAppendFile.Dock = System.Windows.Forms.DockStyle.Top;
            this.mmiAppendFile.Font = new Font("Microsoft YaHei UI", 9F);
            this.mmiAppendFile.HoverImage = null;
            this.mmiAppendFile.Location = new System.Drawing.Point(0, 35);
            this.mmiAppendFile.Name = "mmiAppendFile";
            this.mmiAppendFile.NormalImage = null;
            this.mmiAppendFile.Size = new System.Drawing.Size(284, 34);
            this.mmiAppendFile.TabIndex = 2;
            this.mmiAppendFile.Click += new EventHandler(mmiAppendFile_Click);
            // 
            // mmiInsertFile
            // 
            this.mmiInsertFile.BackColor = System.Drawing.Color.Transparent;
            this.mmiInsertFile.CustomText = "Insert sound file";
            this.mmiInsertFile.Dock = System.Windows.Forms.DockStyle.Top;
            this.mmiInsertFile.Font = new Font("Microsoft YaHei UI", 9F);
            this.mmiInsertFile.HoverImage = null;
            this.mmiInsertFile.Location = new System.Drawing.Point(0, 69);
            this.mmiInsertFile.Name = "mmiInsertFile";
            this.mmiInsertFile.NormalImage = null;
            this.mmiInsertFile.Size = new System.Drawing.Size(284, 34);
            this.mmiInsertFile.TabIndex = 3;
            this.mmiInsertFile.Click += new EventHandler(mmiInsertFile_Click);
            // 
            // mmiMixFile
            // 
            this.mmiMixFile.BackColor = System.Drawing.Color.Transparent;
            this.mmiMixFile.CustomText = "Mix sound file";
            this.mmiMixFile.Dock = System.Windows.Forms.DockStyle.Top;
            this.mmiMixFile.Font = new Font("Microsoft YaHei UI", 9F);
            this.mmiMixFile.HoverImage = null;
            this.mmiMixFile.Location = new System.Drawing.Point(0, 103);
            this.mmiMixFile.Name = "mmiMixFile";
            this.mmiMixFile.NormalImage = null;
            this.mmiMixFile.Size = new System.Drawing.Size(284, 34);
            this.mmiMixFile.TabIndex = 4;
            this.mmiMixFile.Click += new EventHandler(mmiMixFile_Click);
            // 
            // mmiOverwirteFile
            // 
            this.mmiOverwirteFile.BackColor = System.Drawing.Color.Transparent;
            this.mmiOverwirteFile.CustomText = "Overwrite with sound file";
            this.mmiOverwirteFile.Dock = System.Windows.Forms.DockStyle.Top;
            this.mmiOverwirteFile.Font = new Font("Microsoft YaHei UI", 9F);
            this.mmiOverwirteFile.HoverImage = null;
            this.mmiOverwirteFile.Location = new System.Drawing.Point(0, 137);
            this.mmiOverwirteFile.Name = "mmiOverwirteFile";
            this.mmiOverwirteFile.NormalImage = null;
            this.mmiOverwirteFile.Size = new System.Drawing.Size(284, 34);
            this.mmiOverwirteFile.TabIndex = 5;
            this.mmiOverwirteFile.Click += new EventHandler(mmiOverwirteFile_Click);

            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(284, 308);
            this.Controls.Add(this.mmiOverwirteFile);
            this.Controls.Add(this.mmiMixFile);
            this.Controls.Add(this.mmiInsertFile);
            this.Controls.Add(this.mmiAppendFile);
            this.Controls.Add(this.seperator1);
            this.Controls.Add(this.mmiInsertSilence);
            this.Name = "EditorToolsMenu";
            this.Text = "EditorToolsMenu";
            this.ResumeLayout(false);
        }
    }
}
