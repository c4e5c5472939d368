using Zenvitor.Radio;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Zenvitor.AudioRecorder.Controls
{
    /// <summary>
    /// Radio page: the stations of the radio service with name, genre and country. A row's button
    /// (or a double-click) plays the station through PlayerHelper; on the playing station the
    /// button stops it.
    /// </summary>
    public partial class RadioContent : BaseContent
    {
        private log4net.ILog log = log4net.LogManager.GetLogger(typeof(RadioContent));

        public RadioContent()
        {
            InitializeComponent();
            SearchContent.InitGrid(dgvStations, colName, colGenre, colCountry, colAction);
            this.LoadVisualStyles();
            this.OnLanguageChanged();
            LangHelper.LanguageChanged += this.OnLanguageChanged;
            // The player reports from its own threads; the buttons are redrawn on the UI thread.
            PlayerHelper.PlayingItemChanged += (c, e) => SafeBeginInvokeCallback(new MethodInvoker(this.UpdatePlayingState));
        }

        public override void OnInitialize()
        {
            base.OnInitialize();
            this.LoadStations();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // A grid selects its first row when it is first shown; the page starts with none.
            dgvStations.ClearSelection();
        }

        private void LoadStations()
        {
            dgvStations.Rows.Clear();
            try
            {
                foreach (var station in RadioStation.GetStations())
                {
                    int index = dgvStations.Rows.Add(station.Name, station.Genre, station.Country);
                    var row = dgvStations.Rows[index];
                    row.Tag = station;
                    var cell = row.Cells[colAction.Index] as DataGridViewLargeImageCell;
                    if (cell != null)
                    {
                        cell.ButtonNumber = 1;
                        cell.ImgbtnClick += this.OnStationButtonClick;
                    }
                }
            }
            catch (Exception ex)
            {
                log.ErrorFormat("Failed to load the stations, {0}.", ex.Message);
            }
            dgvStations.RefreshFromIndex(0);
            dgvStations.ClearSelection();
            this.UpdatePlayingState();
        }

        /// <summary>
        /// The playing station's row offers stop, every other row play.
        /// </summary>
        private void UpdatePlayingState()
        {
            foreach (DataGridViewRow row in dgvStations.Rows)
            {
                var cell = row.Cells[colAction.Index] as DataGridViewLargeImageCell;
                if (cell == null)
                {
                    continue;
                }
                if (IsPlaying(row.Tag as StationInfo))
                {
                    cell.SetButtonIcon(0, ResMgr.Table.StopButtonNormal, ResMgr.Table.StopButtonHover,
                        ResMgr.Table.StopButtonHover, ResMgr.Table.StopButtonDown);
                    cell.SetToolTip(0, LangEx.Get("Stop"));
                }
                else
                {
                    cell.SetButtonIcon(0, ResMgr.Table.PlayMusicNormal, ResMgr.Table.PlayMusicOn,
                        ResMgr.Table.PlayMusicHover, ResMgr.Table.PlayMusicDown);
                    cell.SetToolTip(0, LangEx.Get("Play"));
                }
            }
        }

        private static bool IsPlaying(StationInfo station)
        {
            return station != null && PlayerHelper.PlayingStation == station;
        }

        private void OnStationButtonClick(object sender, DataGridViewLargeImageCell.ImgbtnClickEventArgs e)
        {
            var cell = sender as DataGridViewLargeImageCell;
            if (cell == null || cell.OwningRow == null)
            {
                return;
            }
            var station = cell.OwningRow.Tag as StationInfo;
            if (IsPlaying(station))
            {
                PlayerHelper.Stop();
            }
            else
            {
                this.PlayStation(station);
            }
        }

        private void dgvStations_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0 && e.RowIndex < dgvStations.RowCount && e.ColumnIndex != colAction.Index)
            {
                this.PlayStation(dgvStations.Rows[e.RowIndex].Tag as StationInfo);
            }
        }

        private void PlayStation(StationInfo station)
        {
            if (station == null)
            {
                return;
            }
            // A station belongs to no playlist: the list played before is let go, so it neither
            // marks one of its rows as playing nor goes on to its next track.
            PlayerHelper.PlayingPlaylist = null;
            PlayerHelper.Play(new PlayStationInfo(station));
        }

        private void LoadVisualStyles()
        {
            this.pnlTop.BackColor = ResMgr.Table.ContentHeaderPanelBackColor;
            this.lblTitle.ForeColor = Color.White;
            this.lblTitle.Font = Fonts.Font12;
        }

        private void OnLanguageChanged()
        {
            lblTitle.Text = LangEx.Get("Radio");
            colName.HeaderText = LangEx.Get("Station");
            colGenre.HeaderText = LangEx.Get("CDRipperGenre");
            colCountry.HeaderText = LangEx.Get("Country");
            this.UpdatePlayingState();
        }
    }
}
