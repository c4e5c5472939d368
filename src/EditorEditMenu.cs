/*
 * Builds the editor's edit drop-down: nine clickable items in one column, split into three groups
 * by two separators. Each click becomes an EditorMenuCode passed to RaiseMenuItemClick on
 * EditorMenuBase. The constructor creates the controls, hands them to the base class, attaches
 * normal and hover images, and then replaces the designer texts with localized ones. Callers
 * switch single items on or off through EnableItem, and switch them all off through Reset.
 */
using System;
using System.Windows.Forms;

using Zenvitor.AudioRecorder.Controls;

namespace Zenvitor.AudioRecorder
{
    /// <summary>
    /// Cut, copy and the three paste items start disabled in the designer, while the other four
    /// start enabled; after Reset all nine are disabled until EnableItem turns them back on.
    /// </summary>
    public class EditorEditMenu : EditorMenuBase
    {
        #region Construct Methods
        /// <summary>
        /// InitializeComponent must come first because it creates every field the next three calls
        /// dereference. OnLanguageChanged comes last so that its UpdateSize call runs with the
        /// localized texts in place.
        /// </summary>
        public EditorEditMenu()
        {
            InitializeComponent();

            RegisterControls();
            LoadVisualStyles();
            OnLanguageChanged();
        }
        #endregion
        #region Public overriden Methods
        /// <summary>
        /// Maps a code to its item and sets Enabled. A code outside the nine edit codes, such as
        /// FILE_LOAD, matches no case and leaves every item unchanged without error.
        /// </summary>
        public override void EnableItem(EditorMenuCode emCode, bool enabled)
        {
            switch (emCode)
            {
                case EditorMenuCode.EDIT_CUT:
                    mmiCut.Enabled = enabled;
                    break;
                case EditorMenuCode.EDIT_COPY:
                    mmiCopy.Enabled = enabled;
                    break;
                case EditorMenuCode.EDIT_PASTE_APPEND:
                    mmiPasteAppend.Enabled = enabled;
                    break;
                case EditorMenuCode.EDIT_PASTE_INSERT:
                    mmiPasteInsert.Enabled = enabled;
                    break;
                case EditorMenuCode.EDIT_PASTE_MIX:
                    mmiPasteMix.Enabled = enabled;
                    break;
                case EditorMenuCode.EDIT_DELETE_SELECT:
                    mmiDeleteSel.Enabled = enabled;
                    break;
                case EditorMenuCode.EDIT_REDUCE_TO_SELECT:
                    mmiReduceToSelect.Enabled = enabled;
                    break;
                case EditorMenuCode.EDIT_SELECT_ALL:
                    mmiSelectAll.Enabled = enabled;
                    break;
                case EditorMenuCode.EDIT_INVERT_SELECT:
                    mmiInvertSel.Enabled = enabled;
                    break;
            }
        }
        /// <summary>
        /// Runs the base reset first, then disables all nine items in one chained assignment,
        /// including the four the designer leaves enabled.
        /// </summary>
        public override void Reset()
        {
            base.Reset();
            mmiCut.Enabled = mmiCopy.Enabled = mmiPasteAppend.Enabled =
            mmiPasteInsert.Enabled = mmiPasteMix.Enabled = mmiDeleteSel.Enabled =
            mmiReduceToSelect.Enabled = mmiSelectAll.Enabled = mmiInvertSel.Enabled = false;
        }
        #endregion

        #region Event Handlers
        /// <summary>
        /// Each handler forwards a fixed code. The Click subscriptions are made in
        /// InitializeComponent, so renaming a handler means updating its subscription there too.
        /// </summary>
        private void mmiCut_Click(Object sender, EventArgs e)
        {
            RaiseMenuItemClick(EditorMenuCode.EDIT_CUT);
        }

        private void mmiCopy_Click(Object sender, EventArgs e)
        {
            RaiseMenuItemClick(EditorMenuCode.EDIT_COPY);
        }

        private void mmiPasteAppend_Click(Object sender, EventArgs e)
        {
            RaiseMenuItemClick(EditorMenuCode.EDIT_PASTE_APPEND);
        }

        private void mmiPasteInsert_Click(Object sender, EventArgs e)
        {
            RaiseMenuItemClick(EditorMenuCode.EDIT_PASTE_INSERT);
        }

        private void mmiPasteMix_Click(Object sender, EventArgs e)
        {
            RaiseMenuItemClick(EditorMenuCode.EDIT_PASTE_MIX);
        }

        private void mmiDeleteSel_Click(Object sender, EventArgs e)
        {
            RaiseMenuItemClick(EditorMenuCode.EDIT_DELETE_SELECT);
        }

        private void mmiReduceToSelect_Click(Object sender, EventArgs e)
        {
            RaiseMenuItemClick(EditorMenuCode.EDIT_REDUCE_TO_SELECT);
        }

        private void mmiSelectAll_Click(Object sender, EventArgs e)
        {
            RaiseMenuItemClick(EditorMenuCode.EDIT_SELECT_ALL);
        }

        private void mmiInvertSel_Click(Object sender, EventArgs e)
        {
            RaiseMenuItemClick(EditorMenuCode.EDIT_INVERT_SELECT);
        }
        #endregion

        #region Private Helper methods
        /// <summary>
        /// Passes the items in display order and both separators to the base class. The image size
        /// goes through DpiHelper.GetScaledSize instead of reusing the designer's fixed 18 by 18
        /// ImageSize.
        /// </summary>
        private void RegisterControls()
        {
            MainMenuItem[] items = 
            {
                mmiCut, mmiCopy, mmiPasteAppend, mmiPasteInsert, mmiPasteMix,
                mmiDeleteSel,mmiReduceToSelect,mmiSelectAll,mmiInvertSel
            };
            RegisterMenuItems(items);
            SetMenuItemImageSize(DpiHelper.GetScaledSize(18, 18));

            MainMenuSeperator[] sepators = 
            {
                seperator1,seperator2
            };

            RegisterSeperators(sepators);
        }

        /// <summary>
        /// The first image of each pair is for the normal state and the second for hover. The
        /// designer sets both to null, so the items show no images until this runs.
        /// </summary>
        private void LoadVisualStyles()
        {

            mmiCut.SetImages(ResMgr.Table.EditorCutNormal, ResMgr.Table.EditorCutHover);

            mmiCopy.SetImages(
                ResMgr.Table.EditorCopyNormal,
                ResMgr.Table.EditorCopyHover);

            mmiPasteAppend.SetImages(
                ResMgr.Table.EditorPasteAppendNormal,
                ResMgr.Table.EditorPasteAppendHover);

            mmiPasteInsert.SetImages(
                                ResMgr.Table.EditorPasteInsertNormal,
                                ResMgr.Table.EditorPasteInsertHover);

            mmiPasteMix.SetImages(
                                ResMgr.Table.EditorPasteMixNormal,
                                ResMgr.Table.EditorPasteMixHover);

            mmiDeleteSel.SetImages(
                                ResMgr.Table.EditorDeleteSelNormal,
                                ResMgr.Table.EditorDeleteSelHover);

            mmiReduceToSelect.SetImages(
                                ResMgr.Table.EditorReduceToSelNormal,
                                ResMgr.Table.EditorReduceToSelHover);

            mmiSelectAll.SetImages(
                                ResMgr.Table.EditorSelectAllNormal,
                                ResMgr.Table.EditorSelectAllHover);

            mmiInvertSel.SetImages(
                                ResMgr.Table.EditorInvertSelNormal,
                                ResMgr.Table.EditorInvertSelHover);
        }

        /// <summary>
        /// Overwrites the English CustomText from the designer with strings looked up by key. The
        /// keys do not always follow the field names; for example, mmiDeleteSel uses
        /// EditormenuDelete.
        /// </summary>
        private void OnLanguageChanged()
        {
            mmiCut.CustomText = LangEx.Get("Cut");
            mmiCopy.CustomText = LangEx.Get("Copy");
            mmiPasteAppend.CustomText = LangEx.Get("EditormenuAppend");
            mmiPasteInsert.CustomText = LangEx.Get("EditormenuInsert");
            mmiPasteMix.CustomText = LangEx.Get("EditormenuMix");

            mmiDeleteSel.CustomText = LangEx.Get("EditormenuDelete");
            mmiReduceToSelect.CustomText = LangEx.Get("EditormenuReduce");
            mmiSelectAll.CustomText = LangEx.Get("SelectAll");
            mmiInvertSel.CustomText = LangEx.Get("EditormenuInvertSelection");

            // Called once, after all nine texts are set, so UpdateSize sees every final text.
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
            // The components container is released only on an explicit dispose, while base.Dispose
            // runs in both cases.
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
            this.mmiCut = new Zenvitor.AudioRecorder.Controls.MainMenuItem();
            this.mmiCopy = new Zenvitor.AudioRecorder.Controls.MainMenuItem();
            this.mmiPasteAppend = new Zenvitor.AudioRecorder.Controls.MainMenuItem();
            this.mmiPasteInsert = new Zenvitor.AudioRecorder.Controls.MainMenuItem();
            this.mmiPasteMix = new Zenvitor.AudioRecorder.Controls.MainMenuItem();
            this.seperator1 = new Zenvitor.AudioRecorder.Controls.MainMenuSeperator();
            this.mmiDeleteSel = new Zenvitor.AudioRecorder.Controls.MainMenuItem();
            this.mmiReduceToSelect = new Zenvitor.AudioRecorder.Controls.MainMenuItem();
            this.seperator2 = new Zenvitor.AudioRecorder.Controls.MainMenuSeperator();
            this.mmiSelectAll = new Zenvitor.AudioRecorder.Controls.MainMenuItem();
            this.mmiInvertSel = new Zenvitor.AudioRecorder.Controls.MainMenuItem();
            this.SuspendLayout();
            // 
            // mmiCut
            // 
            this.mmiCut.BackColor = System.Drawing.Color.Transparent;
            this.mmiCut.ChildMenu = null;
            this.mmiCut.CustomText = "Cut";
            this.mmiCut.Dock = System.Windows.Forms.DockStyle.Top;
            this.mmiCut.Enabled = false;
            this.mmiCut.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F);
            this.mmiCut.HoverImage = null;
            this.mmiCut.ImageSize = new System.Drawing.Size(18, 18);
            this.mmiCut.Location = new System.Drawing.Point(0, 0);
            this.mmiCut.Name = "mmiCut";
            this.mmiCut.NormalImage = null;
            this.mmiCut.OwnerMenu = null;
            this.mmiCut.Size = new System.Drawing.Size(284, 34);
            this.mmiCut.TabIndex = 0;
            this.mmiCut.Click += new System.EventHandler(this.mmiCut_Click);
            // 
            // mmiCopy
            // 
            this.mmiCopy.BackColor = System.Drawing.Color.Transparent;
            this.mmiCopy.ChildMenu = null;
            this.mmiCopy.CustomText = "Copy";
            this.mmiCopy.Dock = System.Windows.Forms.DockStyle.Top;
            this.mmiCopy.Enabled = false;
            this.mmiCopy.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F);
            this.mmiCopy.HoverImage = null;
            this.mmiCopy.ImageSize = new System.Drawing.Size(18, 18);
            this.mmiCopy.Location = new System.Drawing.Point(0, 34);
            this.mmiCopy.Name = "mmiCopy";
            this.mmiCopy.NormalImage = null;
            this.mmiCopy.OwnerMenu = null;
            this.mmiCopy.Size = new System.Drawing.Size(284, 34);
            this.mmiCopy.TabIndex = 1;
            this.mmiCopy.Click += new System.EventHandler(this.mmiCopy_Click);
            // 
            // mmiPasteAppend
            // 
            this.mmiPasteAppend.BackColor = System.Drawing.Color.Transparent;
            this.mmiPasteAppend.ChildMenu = null;
            this.mmiPasteAppend.CustomText = "Paste in \'Append\' mode";
            this.mmiPasteAppend.Dock = System.Windows.Forms.DockStyle.Top;
            this.mmiPasteAppend.Enabled = false;
            this.mmiPasteAppend.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F);
            this.mmiPasteAppend.HoverImage = null;
            this.mmiPasteAppend.ImageSize = new System.Drawing.Size(18, 18);
            this.mmiPasteAppend.Location = new System.Drawing.Point(0, 68);
            this.mmiPasteAppend.Name = "mmiPasteAppend";
            this.mmiPasteAppend.NormalImage = null;
            this.mmiPasteAppend.OwnerMenu = null;
            this.mmiPasteAppend.Size = new System.Drawing.Size(284, 34);
            this.mmiPasteAppend.TabIndex = 2;
            this.mmiPasteAppend.Click += new System.EventHandler(this.mmiPasteAppend_Click);
            // 
            // mmiPasteInsert
            // 
            this.mmiPasteInsert.BackColor = System.Drawing.Color.Transparent;
            this.mmiPasteInsert.ChildMenu = null;
            this.mmiPasteInsert.CustomText = "Paste in \'Insert\' mode";
            this.mmiPasteInsert.Dock = System.Windows.Forms.DockStyle.Top;
            this.mmiPasteInsert.Enabled = false;
            this.mmiPasteInsert.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F);
            this.mmiPasteInsert.HoverImage = null;
            this.mmiPasteInsert.ImageSize = new System.Drawing.Size(18, 18);
            this.mmiPasteInsert.Location = new System.Drawing.Point(0, 102);
            this.mmiPasteInsert.Name = "mmiPasteInsert";
            this.mmiPasteInsert.NormalImage = null;
            this.mmiPasteInsert.OwnerMenu = null;
            this.mmiPasteInsert.Size = new System.Drawing.Size(284, 34);
            this.mmiPasteInsert.TabIndex = 3;
            this.mmiPasteInsert.Click += new System.EventHandler(this.mmiPasteInsert_Click);
            // 
            // mmiPasteMix
            // 
            this.mmiPasteMix.BackColor = System.Drawing.Color.Transparent;
            this.mmiPasteMix.ChildMenu = null;
            this.mmiPasteMix.CustomText = "Paste in \'Mix\' mode";
            this.mmiPasteMix.Dock = System.Windows.Forms.DockStyle.Top;
            this.mmiPasteMix.Enabled = false;
            this.mmiPasteMix.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F);
            this.mmiPasteMix.HoverImage = null;
            this.mmiPasteMix.ImageSize = new System.Drawing.Size(18, 18);
            this.mmiPasteMix.Location = new System.Drawing.Point(0, 136);
            this.mmiPasteMix.Name = "mmiPasteMix";
            this.mmiPasteMix.NormalImage = null;
            this.mmiPasteMix.OwnerMenu = null;
            this.mmiPasteMix.Size = new System.Drawing.Size(284, 34);
            this.mmiPasteMix.TabIndex = 4;
            this.mmiPasteMix.Click += new System.EventHandler(this.mmiPasteMix_Click);
            // 
            // seperator1
            // 
            this.seperator1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.seperator1.Dock = System.Windows.Forms.DockStyle.Top;
            this.seperator1.Location = new System.Drawing.Point(0, 170);
            this.seperator1.Name = "seperator1";
            this.seperator1.Size = new System.Drawing.Size(284, 1);
            this.seperator1.TabIndex = 5;
            // 
            // mmiDeleteSel
            // 
            this.mmiDeleteSel.BackColor = System.Drawing.Color.Transparent;
            this.mmiDeleteSel.ChildMenu = null;
            this.mmiDeleteSel.CustomText = "Delete selection";
            this.mmiDeleteSel.Dock = System.Windows.Forms.DockStyle.Top;
            this.mmiDeleteSel.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F);
            this.mmiDeleteSel.HoverImage = null;
            this.mmiDeleteSel.ImageSize = new System.Drawing.Size(18, 18);
            this.mmiDeleteSel.Location = new System.Drawing.Point(0, 171);
            this.mmiDeleteSel.Name = "mmiDeleteSel";
            this.mmiDeleteSel.NormalImage = null;
            this.mmiDeleteSel.OwnerMenu = null;
            this.mmiDeleteSel.Size = new System.Drawing.Size(284, 34);
            this.mmiDeleteSel.TabIndex = 6;
            this.mmiDeleteSel.Click += new System.EventHandler(this.mmiDeleteSel_Click);
            // 
            // mmiReduceToSelect
            // 
            this.mmiReduceToSelect.BackColor = System.Drawing.Color.Transparent;
            this.mmiReduceToSelect.ChildMenu = null;
            this.mmiReduceToSelect.CustomText = "Reduce to selection";
            this.mmiReduceToSelect.Dock = System.Windows.Forms.DockStyle.Top;
            this.mmiReduceToSelect.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F);
            this.mmiReduceToSelect.HoverImage = null;
            this.mmiReduceToSelect.ImageSize = new System.Drawing.Size(18, 18);
            this.mmiReduceToSelect.Location = new System.Drawing.Point(0, 205);
            this.mmiReduceToSelect.Name = "mmiReduceToSelect";
            this.mmiReduceToSelect.NormalImage = null;
            this.mmiReduceToSelect.OwnerMenu = null;
            this.mmiReduceToSelect.Size = new System.Drawing.Size(284, 34);
            this.mmiReduceToSelect.TabIndex = 7;
            this.mmiReduceToSelect.Click += new System.EventHandler(this.mmiReduceToSelect_Click);
            // 
            // seperator2
            // 
            this.seperator2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.seperator2.Dock = System.Windows.Forms.DockStyle.Top;
            this.seperator2.Location = new System.Drawing.Point(0, 239);
            this.seperator2.Name = "seperator2";
            this.seperator2.Size = new System.Drawing.Size(284, 1);
            this.seperator2.TabIndex = 8;
            // 
            // mmiSelectAll
            // 
            this.mmiSelectAll.BackColor = System.Drawing.Color.Transparent;
            this.mmiSelectAll.ChildMenu = null;
            this.mmiSelectAll.CustomText = "Select all";
            this.mmiSelectAll.Dock = System.Windows.Forms.DockStyle.Top;
            this.mmiSelectAll.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F);
            this.mmiSelectAll.HoverImage = null;
            this.mmiSelectAll.ImageSize = new System.Drawing.Size(18, 18);
            this.mmiSelectAll.Location = new System.Drawing.Point(0, 240);
            this.mmiSelectAll.Name = "mmiSelectAll";
            this.mmiSelectAll.NormalImage = null;
            this.mmiSelectAll.OwnerMenu = null;
            this.mmiSelectAll.Size = new System.Drawing.Size(284, 34);
            this.mmiSelectAll.TabIndex = 9;
            this.mmiSelectAll.Click += new System.EventHandler(this.mmiSelectAll_Click);
            // 
            // mmiInvertSel
            // 
            this.mmiInvertSel.BackColor = System.Drawing.Color.Transparent;
            this.mmiInvertSel.ChildMenu = null;
            this.mmiInvertSel.CustomText = "Invert selection";
            this.mmiInvertSel.Dock = System.Windows.Forms.DockStyle.Top;
            this.mmiInvertSel.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F);
            this.mmiInvertSel.HoverImage = null;
            this.mmiInvertSel.ImageSize = new System.Drawing.Size(18, 18);
            this.mmiInvertSel.Location = new System.Drawing.Point(0, 274);
            this.mmiInvertSel.Name = "mmiInvertSel";
            this.mmiInvertSel.NormalImage = null;
            this.mmiInvertSel.OwnerMenu = null;
            this.mmiInvertSel.Size = new System.Drawing.Size(284, 34);
            this.mmiInvertSel.TabIndex = 10;
            this.mmiInvertSel.Click += new System.EventHandler(this.mmiInvertSel_Click);
            // 
            // EditorEditMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(284, 353);
            this.Controls.Add(this.mmiInvertSel);
            this.Controls.Add(this.mmiSelectAll);
            this.Controls.Add(this.seperator2);
            this.Controls.Add(this.mmiReduceToSelect);
            this.Controls.Add(this.mmiDeleteSel);
            this.Controls.Add(this.seperator1);
            this.Controls.Add(this.mmiPasteMix);
            this.Controls.Add(this.mmiPasteInsert);
            this.Controls.Add(this.mmiPasteAppend);
            this.Controls.Add(this.mmiCopy);
            this.Controls.Add(this.mmiCut);
            this.Name = "EditorEditMenu";
            this.Text = "EditorEditMenu";
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Each field stays null until InitializeComponent runs, and every other method in the
        /// class dereferences them.
        /// </summary>
        private MainMenuItem mmiCut;
        private MainMenuItem mmiCopy;
        private MainMenuItem mmiPasteAppend;
        private MainMenuItem mmiPasteInsert;
        private MainMenuItem mmiPasteMix;
        private MainMenuSeperator seperator1;
        private MainMenuItem mmiDeleteSel;
        private MainMenuItem mmiReduceToSelect;
        private MainMenuSeperator seperator2;
        private MainMenuItem mmiSelectAll;
        private MainMenuItem mmiInvertSel;
        #endregion
    }
}
