/*
 * Builds the editor's file drop-down with three items, for loading, saving under a new name and
 * closing, with a separator before the last item. Each click is forwarded as an EditorMenuCode
 * through RaiseMenuItemClick. The constructor creates the controls, registers them with the base
 * class, attaches images and applies localized text, in that order.
 */
using System;
using System.Windows.Forms;

using Zenvitor.AudioRecorder.Controls;

namespace Zenvitor.AudioRecorder
{
    public class EditorFileMenu : EditorMenuBase
    {
        #region Construct Methods
        public EditorFileMenu()
        {
            // Must run before the other three calls, which all use the fields it creates.
            InitializeComponent();

            RegisterControls();
            LoadVisualStyles();
            OnLanguageChanged();
        }
        #endregion
        #region Public overriden Methods
        /// <summary>
        /// Only FILE_LOAD, FILE_SAVE_AS and FILE_CLOSE change anything here; any other code is
        /// ignored without error.
        /// </summary>
        public override void EnableItem(EditorMenuCode emCode, bool enabled)
        {
            switch (emCode)
            {
                case EditorMenuCode.FILE_LOAD:
                    mmiLoadFile.Enabled = enabled;
                    break;
                case EditorMenuCode.FILE_SAVE_AS:
                    mmiSaveAs.Enabled = enabled;
                    break;
                case EditorMenuCode.FILE_CLOSE:
                    mmiClose.Enabled = enabled;
                    break;
            }
        }
        /// <summary>
        /// Only Save as is disabled here. Load and close keep whatever enabled state base.Reset
        /// leaves them in.
        /// </summary>
        public override void Reset()
        {
            base.Reset();
            mmiSaveAs.Enabled = false;
        }
        #endregion

        #region Event Handlers
        private void mmiLoadFile_Click(Object sender, EventArgs e)
        {
            RaiseMenuItemClick(EditorMenuCode.FILE_LOAD);
        }

        private void mmiSaveAs_Click(Object sender, EventArgs e)
        {
            RaiseMenuItemClick(EditorMenuCode.FILE_SAVE_AS);
        }

        private void mmiClose_Click(Object sender, EventArgs e)
        {
            RaiseMenuItemClick(EditorMenuCode.FILE_CLOSE);
        }

        #endregion

        #region Private Helper methods
        /// <summary>
        /// With a single separator, this uses RegisterSeperator instead of the array form the edit
        /// menu uses.
        /// </summary>
        private void RegisterControls()
        {
            MainMenuItem[] items = 
            {
                mmiLoadFile, mmiSaveAs, mmiClose
            };
            RegisterMenuItems(items);
            SetMenuItemImageSize(DpiHelper.GetScaledSize(18, 18));
            RegisterSeperator(seperator1);
        }

        private void LoadVisualStyles()
        {

            mmiLoadFile.SetImages(ResMgr.Table.EditorLoadFileNormal, ResMgr.Table.EditorLoadFileHover);
            mmiSaveAs.SetImages(
                    ResMgr.Table.EditorSaveAsNormal,
                    ResMgr.Table.EditorSaveAsHover);

            mmiClose.SetImages(
                ResMgr.Table.EditorCloseNormal,
                ResMgr.Table.EditorCloseHover);
        }

        /// <summary>
        /// Replaces the designer texts with localized ones, and calls UpdateSize(false) only after
        /// all three are set.
        /// </summary>
        private void OnLanguageChanged()
        {
            mmiLoadFile.CustomText = LangEx.Get("EditormenuLoadFile");
            mmiSaveAs.CustomText = LangEx.Get("SaveAs");
            mmiClose.CustomText = LangEx.Get("Close");

            UpdateSize(false);
        }
        #endregion

        #region Visual element members
        // Required designer variable.
        private System.ComponentModel.IContainer components = null;


        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Releases the components container only on an explicit dispose; base.Dispose runs
            // either way.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.mmiLoadFile = new Zenvitor.AudioRecorder.Controls.MainMenuItem();
            this.mmiSaveAs = new Zenvitor.AudioRecorder.Controls.MainMenuItem();
            this.seperator1 = new Zenvitor.AudioRecorder.Controls.MainMenuSeperator();
            this.mmiClose = new Zenvitor.AudioRecorder.Controls.MainMenuItem();
            this.SuspendLayout();
            // 
            // mmiLoadFile
            // 
            this.mmiLoadFile.BackColor = System.Drawing.Color.Transparent;
            this.mmiLoadFile.CustomText = "Load file";
            this.mmiLoadFile.Dock = System.Windows.Forms.DockStyle.Top;
            this.mmiLoadFile.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F);
            this.mmiLoadFile.HoverImage = null;
            this.mmiLoadFile.Location = new System.Drawing.Point(0, 0);
            this.mmiLoadFile.Name = "mmiLoadFile";
            this.mmiLoadFile.NormalImage = null;
            this.mmiLoadFile.Size = new System.Drawing.Size(150, 34);
            this.mmiLoadFile.TabIndex = 0;
            this.mmiLoadFile.Click += new System.EventHandler(this.mmiLoadFile_Click);
            // 
            // mmiSaveAs
            // 
            this.mmiSaveAs.BackColor = System.Drawing.Color.White;
            this.mmiSaveAs.CustomText = "Save as";
            this.mmiSaveAs.Dock = System.Windows.Forms.DockStyle.Top;
            this.mmiSaveAs.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F);
            this.mmiSaveAs.HoverImage = null;
            this.mmiSaveAs.Location = new System.Drawing.Point(0, 34);
            this.mmiSaveAs.Name = "mmiSaveAs";
            this.mmiSaveAs.NormalImage = null;
            this.mmiSaveAs.Size = new System.Drawing.Size(150, 34);
            this.mmiSaveAs.TabIndex = 1;
            this.mmiSaveAs.Click += new System.EventHandler(this.mmiSaveAs_Click);
            // 
            // seperator1
            // 
            this.seperator1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.seperator1.Dock = System.Windows.Forms.DockStyle.Top;
            this.seperator1.Location = new System.Drawing.Point(0, 68);
            this.seperator1.Name = "seperator1";
            this.seperator1.Size = new System.Drawing.Size(150, 1);
            this.seperator1.TabIndex = 2;
            // 
            // mmiClose
            // 
            this.mmiClose.BackColor = System.Drawing.Color.Transparent;
            this.mmiClose.CustomText = "Close";
            this.mmiClose.Dock = System.Windows.Forms.DockStyle.Top;
            this.mmiClose.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F);
            this.mmiClose.HoverImage = null;
            this.mmiClose.Location = new System.Drawing.Point(0, 69);
            this.mmiClose.Name = "mmiClose";
            this.mmiClose.NormalImage = null;
            this.mmiClose.Size = new System.Drawing.Size(150, 34);
            this.mmiClose.TabIndex = 3;
            this.mmiClose.Click += new System.EventHandler(this.mmiClose_Click);
            // 
            // EditorFileMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(150, 150);
            this.Controls.Add(this.mmiClose);
            this.Controls.Add(this.seperator1);
            this.Controls.Add(this.mmiSaveAs);
            this.Controls.Add(this.mmiLoadFile);
            this.Name = "EditorFileMenu";
            this.Text = "EditorFileMenu";
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Each field is null until InitializeComponent creates it.
        /// </summary>
        private MainMenuItem mmiLoadFile;
        private MainMenuItem mmiSaveAs;
        private MainMenuSeperator seperator1;
        private MainMenuItem mmiClose;
        #endregion
    }
}
