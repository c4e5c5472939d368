/*
 * Builds the editor's help drop-down with three items and forwards each click as a HELP_ code
 * through RaiseMenuItemClick. It overrides neither EnableItem nor Reset, so enabling and resetting
 * depend on EditorMenuBase alone, and it registers no separators because it has none.
 */
using System;
using System.Windows.Forms;

using Zenvitor.AudioRecorder.Controls;

namespace Zenvitor.AudioRecorder
{
    public class EditorHelpMenu : EditorMenuBase
    {
        #region Construct Methods
        public EditorHelpMenu()
        {
            // Must run first because the three fields stay null until it creates them.
            InitializeComponent();

            RegisterControls();
            LoadVisualStyles();
            OnLanguageChanged();
        }
        #endregion
        #region Event Handlers
        /// <summary>
        /// The pairing of handler and code is the only link between an item and its action; the
        /// subscriptions themselves are made in InitializeComponent.
        /// </summary>
        private void mmiHowToUse_Click(Object sender, EventArgs e)
        {
            RaiseMenuItemClick(EditorMenuCode.HELP_HOW_TO_USE);
        }

        private void mmiSupport_Click(Object sender, EventArgs e)
        {
            RaiseMenuItemClick(EditorMenuCode.HELP_SUPPORT);
        }

        private void mmiAbout_Click(Object sender, EventArgs e)
        {
            RaiseMenuItemClick(EditorMenuCode.HELP_ABOUT);
        }
        #endregion

        #region Private Helper methods
        /// <summary>
        /// Registers the items in display order and sets the DPI-scaled 18 by 18 image size; no
        /// separator registration follows.
        /// </summary>
        private void RegisterControls()
        {
            MainMenuItem[] items = 
            {
                mmiHowToUse,  mmiSupport, mmiAbout
            };
            RegisterMenuItems(items);

            SetMenuItemImageSize(DpiHelper.GetScaledSize(18, 18));
        }

        private void LoadVisualStyles()
        {

            mmiHowToUse.SetImages(
                ResMgr.Table.EditorHowToUseNormal,
                ResMgr.Table.EditorHowToUseHover);
            mmiSupport.SetImages(
                ResMgr.Table.SupportNormal,
                ResMgr.Table.SupportHover);

            mmiAbout.SetImages(
                ResMgr.Table.AboutNormal,
                ResMgr.Table.AboutHover);
        }
        private void OnLanguageChanged()
        {
            // The How to use item takes its text from the OnlineSupport key, so editing that entry
            // changes this label.
            mmiHowToUse.CustomText = LangEx.Get("OnlineSupport");
            mmiSupport.CustomText = LangEx.Get("Support");
            mmiAbout.CustomText = LangEx.Get("About");

            // Runs after all three texts are set, so UpdateSize sees the final labels.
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
            this.mmiHowToUse = new Zenvitor.AudioRecorder.Controls.MainMenuItem();
            this.mmiSupport = new Zenvitor.AudioRecorder.Controls.MainMenuItem();
            this.mmiAbout = new Zenvitor.AudioRecorder.Controls.MainMenuItem();
            this.SuspendLayout();
            // 
            // mmiHowToUse
            // 
            this.mmiHowToUse.BackColor = System.Drawing.Color.Transparent;
            this.mmiHowToUse.CustomText = "How to use";
            this.mmiHowToUse.Dock = System.Windows.Forms.DockStyle.Top;
            this.mmiHowToUse.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F);
            this.mmiHowToUse.HoverImage = null;
            this.mmiHowToUse.Location = new System.Drawing.Point(0, 0);
            this.mmiHowToUse.Name = "mmiHowToUse";
            this.mmiHowToUse.NormalImage = null;
            this.mmiHowToUse.Size = new System.Drawing.Size(284, 34);
            this.mmiHowToUse.TabIndex = 0;
            this.mmiHowToUse.Click += new System.EventHandler(this.mmiHowToUse_Click);
            // 
            // mmiSupport
            // 
            this.mmiSupport.BackColor = System.Drawing.Color.Transparent;
            this.mmiSupport.CustomText = "Support";
            this.mmiSupport.Dock = System.Windows.Forms.DockStyle.Top;
            this.mmiSupport.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F);
            this.mmiSupport.HoverImage = null;
            this.mmiSupport.Location = new System.Drawing.Point(0, 34);
            this.mmiSupport.Name = "mmiSupport";
            this.mmiSupport.NormalImage = null;
            this.mmiSupport.Size = new System.Drawing.Size(284, 34);
            this.mmiSupport.TabIndex = 1;
            this.mmiSupport.Click += new System.EventHandler(this.mmiSupport_Click);
            // 
            // mmiAbout
            // 
            this.mmiAbout.BackColor = System.Drawing.Color.Transparent;
            this.mmiAbout.CustomText = "About";
            this.mmiAbout.Dock = System.Windows.Forms.DockStyle.Top;
            this.mmiAbout.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F);
            this.mmiAbout.HoverImage = null;
            this.mmiAbout.Location = new System.Drawing.Point(0, 68);
            this.mmiAbout.Name = "mmiAbout";
            this.mmiAbout.NormalImage = null;
            this.mmiAbout.Size = new System.Drawing.Size(284, 34);
            this.mmiAbout.TabIndex = 2;
            this.mmiAbout.Click += new System.EventHandler(this.mmiAbout_Click);
            // 
            // EditorHelpMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(284, 261);
            this.Controls.Add(this.mmiAbout);
            this.Controls.Add(this.mmiSupport);
            this.Controls.Add(this.mmiHowToUse);
            this.Name = "EditorHelpMenu";
            this.Text = "EditorHelpMenu";
            this.ResumeLayout(false);

        }
        #endregion
        #endregion

        /// <summary>
        /// These sit outside the Visual element members region, but they are still created only by
        /// InitializeComponent.
        /// </summary>
        private MainMenuItem mmiHowToUse;
        private MainMenuItem mmiSupport;
        private MainMenuItem mmiAbout;
    }
}
