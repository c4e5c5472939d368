using Zenvitor.MusicDownloader;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Zenvitor.AudioRecorder.Controls
{
    public partial class VideoSiteComboBox : ComboBox
    {
        public VideoSiteComboBox() : base()
        {
            InitializeComponent();
        }
        
        protected readonly int textLeftPadding = DpiHelper.GetScaledValue(4, ScaleXY.X);    //文字向右偏移

        public void LoadSites()
        {
            // The list is cleared first, so a null or empty site list leaves it empty.
            this.Items.Clear();
            string[] sites = MusicDownloader.Downloader.SupportedSites;
            if (sites == null || sites.Length == 0)
                return;
            foreach (string site in sites)
            {
                this.Items.Add(site);
            }
        }

        public bool ValidateUrl(string url)
        {
            // OnSelectedIndexChanged runs during the SelectedIndex assignment. This flag keeps the
            // programmatic selection from opening a web page.
            validatingUrl = true;
            urlIndex = MusicDownloader.Downloader.GetSiteIndex(url);
            this.SelectedIndex = urlIndex;
            validatingUrl = false;
            // Returns true only when some site ended up selected.
            return this.SelectedIndex != -1;
        }

        private static StringFormat strFormat;
        private static Brush textBrush;
        private static Brush hoverBrush;
        private static Pen hoverBorderPen;
        bool validatingUrl;
        /// <summary>
        /// Stays -1 until ValidateUrl runs, so before any validation the closed box shows
        /// "Unknown".
        /// </summary>
        int urlIndex = -1;
        static VideoSiteComboBox()
        {
            strFormat = new StringFormat(StringFormatFlags.NoWrap | StringFormatFlags.NoClip);
            textBrush = new SolidBrush(ResMgr.Table.ContentForeColor);
            hoverBrush = new SolidBrush(Color.FromArgb(245, 249, 250));
            hoverBorderPen = new Pen(Color.FromArgb(114, 190, 212));

            strFormat.LineAlignment = StringAlignment.Center;

        }



        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            
            // Only selections made outside ValidateUrl open the site.
            if (!validatingUrl)
            {
                if (this.SelectedIndex >= 0)
                {
                    if (SelectedIndex < this.Items.Count)
                    {

                        FileManager.OpenWebUrl("http://" + this.Items[this.SelectedIndex].ToString());
                    }
                }
            }
        }
        #region 事件处理

        protected override void OnMeasureItem(MeasureItemEventArgs e)
        {
            base.OnMeasureItem(e);
            e.ItemHeight = DpiHelper.GetScaledValue(24, ScaleXY.Y);
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            base.OnDrawItem(e);

            // The edit area of the closed box gets the custom label from DrawText instead of an
            // item. In the designer, nothing is drawn there.
            if ((e.State & DrawItemState.ComboBoxEdit) != 0)
            {
                if (!this.DesignMode)
                    DrawText(e.Graphics);
                return;
            }

            // Index -1 or an empty item name draws nothing over the default background.
            string str = (e.Index != -1) ? Items[e.Index].ToString() : "";
            if (string.IsNullOrEmpty(str))
                return;

            Rectangle rc = new Rectangle(e.Bounds.X + textLeftPadding, e.Bounds.Y, e.Bounds.Width - textLeftPadding, e.Bounds.Height);

            // Unselected items get a white fill. The selected item gets a light fill, a one-pixel
            // border and underlined text.
            if ((e.State & DrawItemState.Selected) == 0)
            {
                e.Graphics.FillRectangle(Brushes.White, e.Bounds);
                e.Graphics.DrawString(str, Fonts.Font12, textBrush, rc, strFormat);
            }
            else
            {
                e.Graphics.FillRectangle(hoverBrush, e.Bounds);

                e.Graphics.DrawRectangle(hoverBorderPen, e.Bounds.Left, e.Bounds.Top,
                               e.Bounds.Width - 1, e.Bounds.Height - 1);
                e.Graphics.DrawString(str, Fonts.Font12Underline, textBrush, rc, strFormat);
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);


        }

        private void DrawText(Graphics graphics)
        {
            // The width subtracts the control height to leave a square area at the right for the
            // drop-down arrow.
            Rectangle rc = new Rectangle(this.ClientRectangle.Left + textLeftPadding, this.ClientRectangle.Top,
                this.ClientRectangle.Width - this.ClientRectangle.Height - textLeftPadding, this.ClientRectangle.Height);

            string str;
            // If the user picks a site other than the matched one, the label shows "Unknown". For
            // example, with index 2 matched and index 3 picked, the label reads Unknown.
            if (SelectedIndex != -1 && SelectedIndex == urlIndex)//Url匹配
                str = this.Items[SelectedIndex].ToString();
            else//url不匹配
                str = LangEx.Get("Unknown");//未知网站

            graphics.DrawString(str, Font, textBrush, rc, strFormat);
        }

        #endregion
    }
}
