/*
 * Shows a popup menu of five playback modes; clicking an entry stores a number from 0 to 4 in
 * AppConfig.AppPlayLoopMode, closes the popup and brings AudioRecorderForm.Instance to the front.
 * The constructor builds the items and gives them normal and hover images. It then sets localized
 * captions, which resizes the form to fit the widest caption and the summed item heights. A
 * triangle image is drawn centered under the form, inside a bottom shadow margin reserved for it,
 * and both steps use TriSize.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Zenvitor.AudioRecorder.BaseForms;
using Zenvitor.AudioRecorder.Controls;
using log4net;

namespace Zenvitor.AudioRecorder
{
    public class PlayingModeForm : NoActiveShadowedForm
    {
        private IContainer components;
        private MainMenuItem mmiIRandomPlay;
        private MainMenuItem mmiLoopList;
        private MainMenuItem mmiSequential;
        private MainMenuItem mmiLoopTrack;
        private MainMenuItem mmiSingleTrack;

        private ILog log = LogManager.GetLogger(typeof(PlayingModeForm));
        /// <summary>
        /// Size of the pointer triangle: OnPaintShadow draws it at this size and OnCreatingShadow
        /// reserves its height as bottom shadow margin, so the two stay aligned when it changes.
        /// </summary>
        public readonly Size TriSize = new Size(11, 10);
        public PlayingModeForm()
        {
            InitializeComponent();
            Font = Fonts.Font12;

            // Padding must be set before OnLanguageChanged runs, because UpdateSize reads Padding
            // to compute the form size.
            this.Padding = DpiHelper.GetScaledPadding(8, 8, 8, 8);

            RoundStyle = RoundStyle.All;
            SetAutoClose();

            LoadVisualStyle();
            OnLanguageChanged();
        }

        public override void OnPaintShadow(Graphics graphics, Rectangle bounds)
        {
            base.OnPaintShadow(graphics, bounds);
            // Centers the triangle on the bottom edge: for bounds 100 wide it starts at Left +
            // (100 - 11) / 2 = Left + 44 and fills the last 10 pixels of height.
            graphics.DrawImage(Properties.Resources.main_menu_tri2, new Rectangle(bounds.Left + (bounds.Width - TriSize.Width) / 2, bounds.Bottom - TriSize.Height, TriSize.Width, TriSize.Height));
        }
        protected override void OnCreatingShadow()
        {
            base.OnCreatingShadow();
            RequireShadowMargin(0, 0, 0, TriSize.Height);
        }

        /// <summary>
        /// Mode 0; the other handlers follow the same order with values 1 to 4, storing the setting
        /// before closing the popup and raising the main window.
        /// </summary>
        private void mmiSingleTrack_Click(object sender, System.EventArgs e)
        {
            AppConfig.AppPlayLoopMode = 0;
            DoClose();
            AudioRecorderForm.Instance.BringToFront();
        }

        private void mmiLoopTrack_Click(object sender, System.EventArgs e)
        {
            AppConfig.AppPlayLoopMode = 1;
            DoClose();
            AudioRecorderForm.Instance.BringToFront();
        }

        private void mmiSequential_Click(object sender, System.EventArgs e)
        {
            AppConfig.AppPlayLoopMode = 2;
            DoClose();
            AudioRecorderForm.Instance.BringToFront();
        }

        private void mmiLoopList_Click(object sender, System.EventArgs e)
        {
            AppConfig.AppPlayLoopMode = 3;
            DoClose();
            AudioRecorderForm.Instance.BringToFront();
        }

        private void mmiIRandomPlay_Click(object sender, System.EventArgs e)
        {
            AppConfig.AppPlayLoopMode = 4;
            DoClose();
            AudioRecorderForm.Instance.BringToFront();
        }

        #region 私有方法
        /// <summary>
        /// 刷新布局
        /// </summary>
        private void UpdateLayout()
        {
            this.SuspendLayout();
            UpdateSize();
            this.ResumeLayout();
        }

        protected virtual void UpdateSize()
        {
            // Width starts at the padding alone and grows to the widest item plus padding, while
            // height is the padding plus every item's height. Example: with padding 8 on each
            // side, items measuring 120 and 150 wide, and five items 34 high, the size is 166 by
            // 16 + 5 × 34 = 186.
            int width = this.Padding.Horizontal;
            int height = this.Padding.Vertical;
            foreach (MainMenuItem menuItem in new MainMenuItem[] { mmiSingleTrack,mmiLoopTrack,mmiSequential,mmiLoopList,mmiIRandomPlay})
            {
                int itemWidth = menuItem.MeasureWidth() + this.Padding.Horizontal;
                if (itemWidth > width) width = itemWidth;
                height += menuItem.Height;
            }
            Size = new Size(width, height);
        }

        protected void SetMenuItemImageSize(Size size)
        {
            mmiSingleTrack.ImageSize = mmiLoopTrack.ImageSize = mmiSequential.ImageSize = mmiLoopList.ImageSize = mmiIRandomPlay.ImageSize =DpiHelper.GetScaledSize(24, 24);
        }

        private void LoadVisualStyle()
        {
            mmiLoopTrack.SetImages(ResMgr.Table.LoopTrackPlayNormal, ResMgr.Table.LoopTrackPlayHover);
            mmiSequential.SetImages(ResMgr.Table.SequentialPlayNormal, ResMgr.Table.SequentialPlayHover);
            mmiLoopList.SetImages(ResMgr.Table.LoopListPlayNormal, ResMgr.Table.LoopListPlayHover);
            mmiIRandomPlay.SetImages(ResMgr.Table.RandomPlayNormal, ResMgr.Table.RandomPlayHover);
            mmiSingleTrack.SetImages(ResMgr.Table.OneTrackPlayNormal, ResMgr.Table.OneTrackPlayHover);
        }

        private void OnLanguageChanged()
        {
            mmiSingleTrack.CustomText = LangEx.Get("OneTrackPlay");
            mmiLoopTrack.CustomText = LangEx.Get("TrackLoopPlay");
            mmiSequential.CustomText = LangEx.Get("SequentialPlay");
            mmiLoopList.CustomText = LangEx.Get("ListLoopPlay");
            mmiIRandomPlay.CustomText = LangEx.Get("RandomPlay");

            // Captions change item widths, so the size is recomputed only after all texts are set.
            UpdateLayout();
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            // components is not assigned in InitializeComponent here, so this check skips it and
            // only the base disposal runs.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.mmiIRandomPlay = new MainMenuItem();
            this.mmiLoopList = new MainMenuItem();
            this.mmiSequential = new MainMenuItem();
            this.mmiLoopTrack = new MainMenuItem();
            this.mmiSingleTrack = new MainMenuItem();
            this.SuspendLayout();
            // 
            // mmiIRandomPlay
            // 
            this.mmiIRandomPlay.BackColor = Color.White;
            this.mmiIRandomPlay.ChildMenu = null;
            this.mmiIRandomPlay.CustomText = "Random play";
            this.mmiIRandomPlay.Dock = DockStyle.Top;
            this.mmiIRandomPlay.Font = new Font("Microsoft YaHei UI", 9F);
            this.mmiIRandomPlay.HoverImage = null;
            this.mmiIRandomPlay.ImageSize = new Size(18, 18);
            this.mmiIRandomPlay.Location = new Point(8, 144);
            this.mmiIRandomPlay.Name = "mmiIRandomPlay";
            this.mmiIRandomPlay.NormalImage = null;
            this.mmiIRandomPlay.OwnerMenu = null;
            this.mmiIRandomPlay.Size = new Size(375, 34);
            this.mmiIRandomPlay.TabIndex = 21;
            this.mmiIRandomPlay.Click += new System.EventHandler(this.mmiIRandomPlay_Click);
            // 
            // mmiLoopList
            // 
            this.mmiLoopList.BackColor = Color.White;
            this.mmiLoopList.ChildMenu = null;
            this.mmiLoopList.CustomText = "Loop list";
            this.mmiLoopList.Dock = DockStyle.Top;
            this.mmiLoopList.Font = new Font("Microsoft YaHei UI", 9F);
            this.mmiLoopList.HoverImage = null;
            this.mmiLoopList.ImageSize = new Size(18, 18);
            this.mmiLoopList.Location = new Point(8, 110);
            this.mmiLoopList.Name = "mmiLoopList";
            this.mmiLoopList.NormalImage = null;
            this.mmiLoopList.OwnerMenu = null;
            this.mmiLoopList.Size = new Size(375, 34);
            this.mmiLoopList.TabIndex = 20;
            this.mmiLoopList.Click += new System.EventHandler(this.mmiLoopList_Click);
            // 
            // mmiSequential
            // 
            this.mmiSequential.BackColor = Color.White;
            this.mmiSequential.ChildMenu = null;
            this.mmiSequential.CustomText = "Sequential";
            this.mmiSequential.Dock = DockStyle.Top;
            this.mmiSequential.Font = new Font("Microsoft YaHei UI", 9F);
            this.mmiSequential.HoverImage = null;
            this.mmiSequential.ImageSize = new Size(18, 18);
            this.mmiSequential.Location = new Point(8, 76);
            this.mmiSequential.Name = "mmiSequential";
            this.mmiSequential.NormalImage = null;
            this.mmiSequential.OwnerMenu = null;
            this.mmiSequential.Size = new Size(375, 34);
            this.mmiSequential.TabIndex = 19;
            this.mmiSequential.Click += new System.EventHandler(this.mmiSequential_Click);
            // 
            // mmiLoopTrack
            // 
            this.mmiLoopTrack.BackColor = Color.White;
            this.mmiLoopTrack.ChildMenu = null;
            this.mmiLoopTrack.CustomText = "Loop track";
            this.mmiLoopTrack.Dock = DockStyle.Top;
            this.mmiLoopTrack.Font = new Font("Microsoft YaHei UI", 9F);
            this.mmiLoopTrack.HoverImage = null;
            this.mmiLoopTrack.ImageSize = new Size(18, 18);
            this.mmiLoopTrack.Location = new Point(8, 42);
            this.mmiLoopTrack.Name = "mmiLoopTrack";
            this.mmiLoopTrack.NormalImage = null;
            this.mmiLoopTrack.OwnerMenu = null;
            this.mmiLoopTrack.Size = new Size(375, 34);
            this.mmiLoopTrack.TabIndex = 18;
            this.mmiLoopTrack.Click += new System.EventHandler(this.mmiLoopTrack_Click);
            // 
            // mmiSingleTrack
            // 
            this.mmiSingleTrack.BackColor = Color.White;
            this.mmiSingleTrack.ChildMenu = null;
            this.mmiSingleTrack.CustomText = "Single track";
            this.mmiSingleTrack.Dock = DockStyle.Top;
            this.mmiSingleTrack.Font = new Font("Microsoft YaHei UI", 9F);
            this.mmiSingleTrack.HoverImage = null;
            this.mmiSingleTrack.ImageSize = new Size(18, 18);
            this.mmiSingleTrack.Location = new Point(8, 8);
            this.mmiSingleTrack.Name = "mmiSingleTrack";
            this.mmiSingleTrack.NormalImage = null;
            this.mmiSingleTrack.OwnerMenu = null;
            this.mmiSingleTrack.Size = new Size(375, 34);
            this.mmiSingleTrack.TabIndex = 17;
            this.mmiSingleTrack.Click += new System.EventHandler(this.mmiSingleTrack_Click);
            // 
            // PlayingModeForm
            // 
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.BackColor = Color.White;
            this.ClientSize = new Size(391, 186);
            this.Controls.Add(this.mmiIRandomPlay);
            this.Controls.Add(this.mmiLoopList);
            this.Controls.Add(this.mmiSequential);
            this.Controls.Add(this.mmiLoopTrack);
            this.Controls.Add(this.mmiSingleTrack);
            this.Name = "PlayingModeForm";
            this.Padding = new Padding(8);
            this.Text = "PlayingModeForm";
            this.ResumeLayout(false);
        }
    }
}
