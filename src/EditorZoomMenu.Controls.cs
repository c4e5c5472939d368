/*
 * Builds the editor's zoom drop-down: four menu items split into two pairs by a separator, created
 * by InitializeComponent and then registered with the EditorMenuBase base and given icons and
 * localized text. Clicking an item passes its EditorMenuCode to RaiseMenuItemClick. The owner
 * toggles items through EnableItem and Reset with the same codes. InitializeComponent has to run
 * first because the later steps use fields it creates.
 */
using Zenvitor.AudioRecorder.Controls;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Zenvitor.AudioRecorder
{
    public class EditorZoomMenu : EditorMenuBase
    {
        private IContainer components = null;
        private MainMenuItem mmiZoomToSelection;
        private MainMenuItem mmiZoomToFullWave;
        private MainMenuSeperator seperator1;
        private MainMenuItem mmiZoomIn;
        private MainMenuItem mmiZoomOut;

        public EditorZoomMenu()
        {
            InitializeComponent();
            RegisterControls();
            LoadVisualStyles();
            OnLanguageChanged();
        }

        /// <summary>
        /// Only the four zoom codes are handled. Any other code leaves every item unchanged.
        /// </summary>
        public override void EnableItem(EditorMenuCode emCode, bool enabled)
        {
            switch (emCode)
            {
                case EditorMenuCode.ZOOM_TO_SELECT:
                    this.mmiZoomToSelection.Enabled = enabled;
                    break;
                case EditorMenuCode.ZOOM_TO_FULL_WAVE:
                    this.mmiZoomToFullWave.Enabled = enabled;
                    break;
                case EditorMenuCode.ZOOM_IN:
                    this.mmiZoomIn.Enabled = enabled;
                    break;
                case EditorMenuCode.ZOOM_OUT:
                    this.mmiZoomOut.Enabled = enabled;
                    break;
            }
        }

        public override void Reset()
        {
            base.Reset();

            // The base reset runs first, then all four zoom items are disabled until EnableItem
            // turns them back on.
            this.mmiZoomToSelection.Enabled = this.mmiZoomToFullWave.Enabled = this.mmiZoomIn.Enabled = this.mmiZoomOut.Enabled = false;
        }

        private void mmiZoomToSelection_Click(object sender, EventArgs e)
        {
            RaiseMenuItemClick(EditorMenuCode.ZOOM_TO_SELECT);
        }

        private void mmiZoomToFullWave_Click(object sender, EventArgs e)
        {
            RaiseMenuItemClick(EditorMenuCode.ZOOM_TO_FULL_WAVE);
        }

        private void mmiZoomIn_Click(object sender, EventArgs e)
        {
            RaiseMenuItemClick(EditorMenuCode.ZOOM_IN);
        }

        private void mmiZoomOut_Click(object sender, EventArgs e)
        {
            RaiseMenuItemClick(EditorMenuCode.ZOOM_OUT);
        }

        private void RegisterControls()
        {
            // On screen the separator sits between the second and third entries, but it is
            // registered apart from this list.
            var mmiList = new MainMenuItem[]
            {
                this.mmiZoomToSelection,
                this.mmiZoomToFullWave,
                this.mmiZoomIn,
                this.mmiZoomOut,
            };
            RegisterMenuItems(mmiList);
            this.SetMenuItemImageSize(DpiHelper.GetScaledSize(18, 18));

            RegisterSeperator(this.seperator1);
        }

        private void LoadVisualStyles()
        {
            this.mmiZoomToSelection.SetImages(ResMgr.Table.EditorZoomToSelectionNormal, ResMgr.Table.EditorZoomToSelectionHover);
            this.mmiZoomToFullWave.SetImages(ResMgr.Table.EditorZoomToFullWaveNormal, ResMgr.Table.EditorZoomToFullWaveHover);
            this.mmiZoomIn.SetImages(ResMgr.Table.EditorZoomInNormal, ResMgr.Table.EditorZoomInHover);
            this.mmiZoomOut.SetImages(ResMgr.Table.EditorZoomOutNormal, ResMgr.Table.EditorZoomOutHover);
        }

        /// <summary>
        /// Swaps the designer's English captions for strings fetched by key, then calls UpdateSize
        /// once all four have been set.
        /// </summary>
        private void OnLanguageChanged()
        {
            this.mmiZoomToSelection.CustomText = LangEx.Get("EditormenuZoomToSelection");
            this.mmiZoomToFullWave.CustomText = LangEx.Get("EditormenuZoomToFull");
            this.mmiZoomIn.CustomText = LangEx.Get("EditormenuZoomIn");
            this.mmiZoomOut.CustomText = LangEx.Get("EditormenuZoomOut");
            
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
        /// Heights of 34 per item and 1 for the separator give Locations of 0, 34, 68, 69 and 103.
        /// Controls.Add is called in reverse order because top-docked controls added later dock
        /// above earlier ones, so mmiZoomToSelection, added last, is shown first.
        /// </summary>
        private void InitializeComponent()
        {
            this.mmiZoomToSelection = new MainMenuItem();
            this.mmiZoomToFullWave = new MainMenuItem();
            this.seperator1 = new MainMenuSeperator();
            this.mmiZoomIn = new MainMenuItem();
            this.mmiZoomOut = new MainMenuItem();
            this.SuspendLayout();

            // 
            // mmiZoomToSelection
            // 
            this.mmiZoomToSelection.BackColor = System.Drawing.Color.Transparent;
            this.mmiZoomToSelection.CustomText = "Zoom to selection";
            this.mmiZoomToSelection.Dock = System.Windows.Forms.DockStyle.Top;
            this.mmiZoomToSelection.Font = new Font("Microsoft YaHei UI", 9F);
            this.mmiZoomToSelection.HoverImage = null;
            this.mmiZoomToSelection.Location = new System.Drawing.Point(0, 0);
            this.mmiZoomToSelection.Name = "mmiZoomToSelection";
            this.mmiZoomToSelection.NormalImage = null;
            this.mmiZoomToSelection.Size = new System.Drawing.Size(284, 34);
            this.mmiZoomToSelection.TabIndex = 0;
            this.mmiZoomToSelection.Click += new EventHandler(mmiZoomToSelection_Click);
            // 
            // mmiZoomToFullWave
            // 
            this.mmiZoomToFullWave.BackColor = System.Drawing.Color.Transparent;
            this.mmiZoomToFullWave.CustomText = "Zoom to full wave";
            this.mmiZoomToFullWave.Dock = System.Windows.Forms.DockStyle.Top;
            this.mmiZoomToFullWave.Font = new Font("Microsoft YaHei UI", 9F);
            this.mmiZoomToFullWave.HoverImage = null;
            this.mmiZoomToFullWave.Location = new System.Drawing.Point(0, 34);
            this.mmiZoomToFullWave.Name = "mmiZoomToFullWave";
            this.mmiZoomToFullWave.NormalImage = null;
            this.mmiZoomToFullWave.Size = new System.Drawing.Size(284, 34);
            this.mmiZoomToFullWave.TabIndex = 1;
            this.mmiZoomToFullWave.Click += new EventHandler(mmiZoomToFullWave_Click);
            // 
            // seperator1
            // 
            this.seperator1.BackColor = Color.FromArgb(238, 238, 238);
            this.seperator1.Dock = DockStyle.Top;
            this.seperator1.Location = new System.Drawing.Point(0, 68);
            this.seperator1.Name = "seperator1";
            this.seperator1.Size = new Size(284, 1);
            this.seperator1.TabIndex = 2;
            // 
            // mmiZoomIn
            // 
            this.mmiZoomIn.BackColor = System.Drawing.Color.Transparent;
            this.mmiZoomIn.CustomText = "Zoom in";
            this.mmiZoomIn.Dock = System.Windows.Forms.DockStyle.Top;
            this.mmiZoomIn.Font = new Font("Microsoft YaHei UI", 9F);
            this.mmiZoomIn.HoverImage = null;
            this.mmiZoomIn.Location = new System.Drawing.Point(0, 69);
            this.mmiZoomIn.Name = "mmiZoomIn";
            this.mmiZoomIn.NormalImage = null;
            this.mmiZoomIn.Size = new System.Drawing.Size(284, 34);
            this.mmiZoomIn.TabIndex = 3;
            this.mmiZoomIn.Click += new EventHandler(mmiZoomIn_Click);
            // 
            // mmiZoomOut
            // 
            this.mmiZoomOut.BackColor = System.Drawing.Color.Transparent;
            this.mmiZoomOut.CustomText = "Zoom out";
            this.mmiZoomOut.Dock = System.Windows.Forms.DockStyle.Top;
            this.mmiZoomOut.Font = new Font("Microsoft YaHei UI", 9F);
            this.mmiZoomOut.HoverImage = null;
            this.mmiZoomOut.Location = new System.Drawing.Point(0, 103);
            this.mmiZoomOut.Name = "mmiZoomOut";
            this.mmiZoomOut.NormalImage = null;
            this.mmiZoomOut.Size = new System.Drawing.Size(284, 34);
            this.mmiZoomOut.TabIndex = 4;
            this.mmiZoomOut.Click += new EventHandler(mmiZoomOut_Click);

            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(284, 261);
            this.Controls.Add(this.mmiZoomOut);
            this.Controls.Add(this.mmiZoomIn);
            this.Controls.Add(this.seperator1);
            this.Controls.Add(this.mmiZoomToFullWave);
            this.Controls.Add(this.mmiZoomToSelection);
            this.Name = "EditorZoomMenu";
            this.Text = "EditorZoomMenu";
            this.ResumeLayout(false);
        }
    }
}
