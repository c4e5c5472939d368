using Zenvitor.SearchMusic;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace Zenvitor.AudioRecorder.Controls
{
    /// <summary>
    /// Search page: a keyword finds songs of the music service, listed with title, artist, album and
    /// duration. Each result row plays the song or adds it to the downloads.
    /// </summary>
    public partial class SearchContent : BaseContent
    {
        private static SearchContent instance = null;
        private log4net.ILog log = log4net.LogManager.GetLogger(typeof(SearchContent));

        /// <summary>
        /// Counts the searches; a search that ends after a newer one started drops its results.
        /// </summary>
        private int searchId = 0;

        /// <summary>
        /// Shows the search page and runs the search for the keyword.
        /// </summary>
        public static void Search(string keyword)
        {
            AudioRecorderForm.ShowContent(ContentType.Search);
            if (instance != null)
            {
                instance.DoSearch(keyword);
            }
        }

        public SearchContent()
        {
            InitializeComponent();
            InitGrid(dgvResults, colTitle, colArtist, colAlbum, colDuration, colAction);
            this.LoadVisualStyles();
            this.OnLanguageChanged();
            LangHelper.LanguageChanged += this.OnLanguageChanged;

            // Search(string) acts on the page the main window created.
            instance = this;
        }

        /// <summary>
        /// The list look shared by the online pages (search, download, radio): read-only rows of
        /// one height, no row headers, columns filling the width by weight.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // A grid selects its first row when it is first shown; the page starts with none.
            dgvResults.ClearSelection();
        }

        internal static void InitGrid(DataGridViewWithCustomSelect dgv, params DataGridViewColumn[] columns)
        {
            dgv.AllowUserToAddRows = false;
            dgv.AllowUserToDeleteRows = false;
            dgv.AllowUserToResizeColumns = false;
            dgv.AllowUserToResizeRows = false;
            dgv.BorderStyle = BorderStyle.None;
            dgv.CellBorderStyle = DataGridViewCellBorderStyle.None;
            dgv.BackgroundColor = ResMgr.Table.MainListBackColor;
            dgv.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dgv.ColumnHeadersHeight = DpiHelper.GetScaledValue(30, ScaleXY.Y);
            dgv.ColumnHeadersDefaultCellStyle.Padding = new Padding(4, 0, 0, 0);
            dgv.DefaultCellStyle.Padding = new Padding(4, 0, 0, 0);
            dgv.EnableHeadersVisualStyles = false;
            dgv.RowHeadersVisible = false;
            dgv.ReadOnly = true;
            dgv.RowTemplate.Height = DpiHelper.GetScaledValue(46, ScaleXY.Y);
            dgv.SelectRowOnRightClick = true;
            dgv.Dock = DockStyle.Fill;
            foreach (var col in columns)
            {
                col.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                col.ReadOnly = true;
                col.Resizable = DataGridViewTriState.False;
                col.SortMode = DataGridViewColumnSortMode.NotSortable;
            }
            dgv.Columns.AddRange(columns);
        }

        /// <summary>
        /// "m:ss", or "h:mm:ss" from an hour on, for a length in milliseconds.
        /// </summary>
        internal static string FormatDuration(long milliseconds)
        {
            var ts = TimeSpan.FromMilliseconds(Math.Max(0, milliseconds));
            return ts.TotalHours >= 1 ? ts.ToString(@"h\:mm\:ss") : ts.ToString(@"m\:ss");
        }

        private void DoSearch(string keyword)
        {
            keyword = (keyword ?? "").Trim();
            searchBox.SearchText = keyword;
            searchBox.ClearSelectionText();

            int id = ++searchId;
            dgvResults.Rows.Clear();
            lblInfo.Text = LangEx.Get("Loading") + "...";

            // The service is asked off the UI thread; the rows are filled on it.
            Task.Factory.StartNew(() =>
            {
                List<TrackItem> items = null;
                try
                {
                    items = Music.Search(keyword);
                }
                catch (Exception ex)
                {
                    log.ErrorFormat("Search failed, {0}, {1}.", keyword, ex.Message);
                }
                SafeInvokeCallback(new MethodInvoker(() =>
                {
                    if (id == searchId)
                    {
                        ShowResults(items);
                    }
                }));
            });
        }

        private void ShowResults(List<TrackItem> items)
        {
            dgvResults.Rows.Clear();
            if (items != null)
            {
                foreach (var item in items)
                {
                    int index = dgvResults.Rows.Add(item.TrackName, item.ArtistName, item.AlbumName, FormatDuration(item.Duration));
                    var row = dgvResults.Rows[index];
                    row.Tag = item;
                    var cell = row.Cells[colAction.Index] as DataGridViewLargeImageCell;
                    if (cell != null)
                    {
                        // Button 0 plays, button 1 downloads; OnResultButtonClick goes by these indexes.
                        cell.ButtonNumber = 2;
                        cell.SetButtonIcon(0, ResMgr.Table.PlayMusicNormal, ResMgr.Table.PlayMusicOn,
                            ResMgr.Table.PlayMusicHover, ResMgr.Table.PlayMusicDown);
                        cell.SetButtonIcon(1, ResMgr.Table.DownloadMusicNormal, ResMgr.Table.DownloadMusicOn,
                            ResMgr.Table.DownloadMusicHover, ResMgr.Table.DownloadMusicDown);
                        cell.ImgbtnClick += this.OnResultButtonClick;
                    }
                }
            }
            this.UpdateRowTips();
            dgvResults.RefreshFromIndex(0);
            dgvResults.ClearSelection();
            lblInfo.Text = items == null || items.Count == 0 ? LangEx.Get("SearchNoResult") : "";
        }

        private void OnResultButtonClick(object sender, DataGridViewLargeImageCell.ImgbtnClickEventArgs e)
        {
            var cell = sender as DataGridViewLargeImageCell;
            if (cell == null || cell.OwningRow == null)
            {
                return;
            }
            var item = cell.OwningRow.Tag as TrackItem;
            if (e.Index == 0)
            {
                this.PlayItem(item);
            }
            else if (e.Index == 1)
            {
                this.DownloadItem(item);
            }
        }

        private void dgvResults_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0 && e.RowIndex < dgvResults.RowCount && e.ColumnIndex != colAction.Index)
            {
                this.PlayItem(dgvResults.Rows[e.RowIndex].Tag as TrackItem);
            }
        }

        private void PlayItem(TrackItem item)
        {
            if (item == null)
            {
                return;
            }
            // A result belongs to no playlist: the list played before is let go, so it neither
            // marks one of its rows as playing nor goes on to its next track.
            PlayerHelper.PlayingPlaylist = null;
            PlayerHelper.Play(item);
        }

        private void DownloadItem(TrackItem item)
        {
            if (item == null)
            {
                return;
            }
            // The download page finds the playable entry through DownloadHelper.OnUpdatingUrl.
            DownloadHelper.AddToDownload(new DownTrack(item), true);
            this.toolTip.Show(LangEx.Get("OperateSuccess"), this, this.PointToClient(Control.MousePosition), 1500);
        }

        private void searchBox_RegionClick(object sender, EventArgs e)
        {
            this.DoSearch(searchBox.SearchText);
        }

        private void UpdateRowTips()
        {
            foreach (DataGridViewRow row in dgvResults.Rows)
            {
                var cell = row.Cells[colAction.Index] as DataGridViewLargeImageCell;
                if (cell != null)
                {
                    cell.SetToolTip(0, LangEx.Get("Play"));
                    cell.SetToolTip(1, LangEx.Get("AddToDownload"));
                }
            }
        }

        private void LoadVisualStyles()
        {
            this.pnlTop.BackColor = ResMgr.Table.ContentHeaderPanelBackColor;
            this.searchBox.Image = ResMgr.Table.SearchButton;
            this.lblInfo.ForeColor = Color.White;
            this.lblInfo.Font = Fonts.Font12;
        }

        private void OnLanguageChanged()
        {
            colTitle.HeaderText = LangEx.Get("Title");
            colArtist.HeaderText = LangEx.Get("ExportArtist");
            colAlbum.HeaderText = LangEx.Get("CDRipperAlbum");
            colDuration.HeaderText = LangEx.Get("Duration");
            this.UpdateRowTips();
        }
    }
}
