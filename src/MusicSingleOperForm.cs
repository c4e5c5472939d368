/*
 * Small popup context menu for one music entry, offering to open its folder and to delete it. The
 * caller assigns RelatedMusicSingle, which enables Delete only when the entry has a track that
 * allows operation. ContainMouse lets the caller test whether the pointer is over the menu. The
 * constructor scales the padding, enables auto-close, loads icons, sets the captions, and sizes
 * the form to its widest item. Delete hides the menu, raises DeleteRelatedMusicSingle so the
 * subscriber can perform the removal, and then closes.
 */
using Zenvitor.AudioRecorder.Controls;
using log4net;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Zenvitor.AudioRecorder
{
    /// <summary>
    /// 音乐条目右键菜单窗体
    /// </summary>
    public class MusicSingleOperForm : Zenvitor.AudioRecorder.BaseForms.NoActiveShadowedForm
    {
        #region 对外事件
        /// <summary>
        /// 删除关联的音乐条目事件
        /// </summary>
        public event EventHandler DeleteRelatedMusicSingle = delegate { };
        #endregion

        #region 公有属性
        /// <summary>
        /// 关联的MusicSingle控件
        /// </summary>
        public MusicSingle RelatedMusicSingle
        {
            get { return relatedMusicSingle; }
            set
            {
                // The Delete item's enabled state is recomputed on every assignment; a null entry
                // or a missing track disables it.
                relatedMusicSingle = value;

                mmiDelete.Enabled = (relatedMusicSingle != null && relatedMusicSingle.Track != null &&
                    relatedMusicSingle.Track.CanOperate);
            }
        }

        /// <summary>
        /// 窗体是否包含鼠标
        /// </summary>
        public bool ContainMouse
        {
            // Bounds and MousePosition are both in screen coordinates.
            get { return Bounds.Contains(Control.MousePosition); }
        }
        #endregion
        #region 成员变量
        /// <summary>
        /// 关联的音乐条目控件
        /// </summary>
        MusicSingle relatedMusicSingle;
        #endregion
        #region 构造函数
        public MusicSingleOperForm()
        {
            InitializeComponent();
            // Padding is set before OnLanguageChanged, because UpdateLayout builds the form size
            // from it.
            this.Padding = DpiHelper.GetScaledPadding(8, 8, 8, 8);

            SetAutoClose();
            LoadVisualStyles();
            OnLanguageChanged();
        }
        #endregion

        #region 事件处理函数
        /// <summary>
        /// 打开所在文件夹
        /// </summary>
        /// <param name="sender">触发事件的对象</param>
        /// <param name="e">事件参数</param>
        private void mmiOpenFolder_Click(object sender, EventArgs e)
        {
            // The menu closes before the folder opens.
            DoClose();
            if (RelatedMusicSingle != null && RelatedMusicSingle.Track != null)
            {
                FileDirectoryHelper.OpenDirectory(RelatedMusicSingle.Track.Directory, RelatedMusicSingle.Track.FullPath);
            }
        }

        /// <summary>
        /// 删除条目
        /// </summary>
        /// <param name="sender">触发事件的对象</param>
        /// <param name="e">事件参数</param>
        private void mmiDelete_Click(object sender, EventArgs e)
        {
            // 尽快触发事件，响应更灵敏
            this.Hide();
            // The event starts with an empty handler, so raising it is valid even with no
            // subscribers.
            DeleteRelatedMusicSingle(this, EventArgs.Empty);
            DoClose();
        }
        #endregion

        #region 初始化窗体布局
        /// <summary>
        /// 载入资源
        /// </summary>
        private void LoadVisualStyles()
        {
            mmiOpenFolder.SetImages(ResMgr.Table.ContentMenuOpenFolderNormal, ResMgr.Table.ContentMenuOpenFolderHover);
            mmiDelete.SetImages(ResMgr.Table.ContentMenuDeleteNormal, ResMgr.Table.ContentMenuDeleteHover);
        }

        /// <summary>
        /// 优化窗体尺寸和菜单项尺寸
        /// </summary>
        private void UpdateLayout()
        {
            this.SuspendLayout();

            // Width starts at the padding width alone; height accumulates the padding plus each
            // item's height.
            int width = this.Padding.Horizontal, height = this.Padding.Vertical;

            Controls.MainMenuItem[] mmis = { mmiOpenFolder, mmiDelete };

            foreach (Controls.MainMenuItem item in mmis)
            {
                // If the items measure 120 and 150 and the padding is 8 on each side, the width
                // becomes 166. The height becomes 16 + 28 + 28 = 72.
                int itemWidth = item.MeasureWidth() + this.Padding.Horizontal;
                if (itemWidth > width)
                    width = itemWidth;
                height += item.Height;
            }

            // Every item is given the same inner width, so both rows span the menu evenly.
            foreach (Controls.MainMenuItem item in mmis)
                item.Width = width - this.Padding.Horizontal;

            this.Size = new Size(width, height);

            this.ResumeLayout();
        }
        #endregion

        #region 回调方法
        /// <summary>
        /// 刷新语言回调方法
        /// </summary>
        private void OnLanguageChanged()
        {
            mmiOpenFolder.CustomText = LangEx.Get("OpenFolder");
            mmiDelete.CustomText = LangEx.Get("Delete");
            // Layout runs after the captions change, because MeasureWidth depends on the text.
            UpdateLayout();
        }
        #endregion

        #region 窗体设计器生成的代码
        private System.ComponentModel.IContainer components = null;
        private MainMenuItem mmiOpenFolder;
        private MainMenuItem mmiDelete;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.mmiOpenFolder = new MainMenuItem();
            this.mmiDelete = new MainMenuItem();
            this.SuspendLayout();
            // 
            // mmiOpenFolder
            // 
            this.mmiOpenFolder.BackColor = System.Drawing.Color.Transparent;
            this.mmiOpenFolder.ChildMenu = null;
            this.mmiOpenFolder.CustomText = "Open folder";
            this.mmiOpenFolder.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F);
            this.mmiOpenFolder.HoverImage = null;
            this.mmiOpenFolder.ImageSize = new System.Drawing.Size(18, 18);
            this.mmiOpenFolder.Location = new System.Drawing.Point(8, 8);
            this.mmiOpenFolder.Name = "mmiOpenFolder";
            this.mmiOpenFolder.NormalImage = null;
            this.mmiOpenFolder.OwnerMenu = null;
            this.mmiOpenFolder.Size = new System.Drawing.Size(200, 28);
            this.mmiOpenFolder.TabIndex = 0;
            this.mmiOpenFolder.Click += new System.EventHandler(this.mmiOpenFolder_Click);
            // 
            // mmiDelete
            // 
            this.mmiDelete.BackColor = System.Drawing.Color.Transparent;
            this.mmiDelete.ChildMenu = null;
            this.mmiDelete.CustomText = "Delete";
            this.mmiDelete.Enabled = false;
            this.mmiDelete.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F);
            this.mmiDelete.HoverImage = null;
            this.mmiDelete.ImageSize = new System.Drawing.Size(18, 18);
            this.mmiDelete.Location = new System.Drawing.Point(8, 36);
            this.mmiDelete.Name = "mmiDelete";
            this.mmiDelete.NormalImage = null;
            this.mmiDelete.OwnerMenu = null;
            this.mmiDelete.Size = new System.Drawing.Size(200, 28);
            this.mmiDelete.TabIndex = 1;
            this.mmiDelete.Click += new System.EventHandler(this.mmiDelete_Click);
            // 
            // MusicSingleOperForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(216, 72);
            this.Controls.Add(this.mmiDelete);
            this.Controls.Add(this.mmiOpenFolder);
            this.Name = "MusicSingleOperForm";
            this.Padding = new System.Windows.Forms.Padding(8);
            this.Text = "MusicSingleOperForm";
            this.ResumeLayout(false);
        }
        #endregion
    }
}
