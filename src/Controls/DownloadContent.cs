/*
 * Runs the download page: a grid of queued downloads and a finished-tracks playlist, with the
 * bottom buttons acting on whichever grid is showing. DownloadHelper's static events may fire on
 * any thread; each handler changes downloadingList at once and posts the grid work through
 * SafeBeginInvokeCallback, which then saves both lists. A 500 ms timer redraws every queued row
 * from its DownTrack, so progress never has to be marshalled. OnInitialize must run before
 * anything is saved: it loads both lists, and SaveLists stays a no-op until that load finishes.
 */
using Zenvitor.MusicDownloader;
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace Zenvitor.AudioRecorder.Controls
{
    /// <summary>
    /// Download page with two lists. "Downloading" mirrors DownloadHelper's queue (progress and
    /// state of each DownTrack, start/pause and remove per row); a track that completes moves to
    /// "Finished", a playlist of the downloaded files. Both lists are loaded at start and saved
    /// through DownloadIO whenever they change and when the window closes.
    /// </summary>
    public partial class DownloadContent : BaseContent
    {
        /// <summary>
        /// Logs tag-read failures and downloads dropped for having no playable entry.
        /// </summary>
        private log4net.ILog log = log4net.LogManager.GetLogger(typeof(DownloadContent));

        /// <summary>
        /// The queued tracks in the order they were added (DownloadHelper keeps its own list, which
        /// it does not show): what the page lists and saves. TrackList locks itself, so the
        /// download threads may read it.
        /// </summary>
        private TrackList downloadingList = new TrackList();
        /// <summary>
        /// Turned on only as the last step of LoadLists; if loading throws first, it stays false.
        /// </summary>
        private bool loaded = false;

        /// <summary>
        /// Sets up the grids, styles and texts, and subscribes to the events; nothing is loaded
        /// here, since OnInitialize does that.
        /// </summary>
        public DownloadContent()
        {
            InitializeComponent();
            // The downloading grid's look and column setup come from SearchContent.InitGrid, given
            // the six columns built in InitializeComponent.
            SearchContent.InitGrid(dgvDownloading, colName, colArtist, colProgress, colSize, colStatus, colAction);
            dgvCompleted.SelectRowOnRightClick = true;
            dgvCompleted.CheckColumnIndex = 0;
            // Both grids refresh the Play and Remove buttons whenever their selection changes.
            dgvCompleted.SelectionChanged += (c, e) => this.UpdateOperButtonsState();
            dgvDownloading.SelectionChanged += (c, e) => this.UpdateOperButtonsState();
            this.LoadVisualStyles();
            // Applied once now for the starting texts, then on each language change.
            this.OnLanguageChanged();
            LangHelper.LanguageChanged += this.OnLanguageChanged;

            // These must be hooked before LoadLists runs: it only calls
            // DownloadHelper.AddToDownload, and the queued rows appear through OnAddingToDownload.
            DownloadHelper.OnAddingToDownload += this.OnAddingToDownload;
            DownloadHelper.OnRemovingFromDownload += this.OnRemovingFromDownload;
            DownloadHelper.OnUpdatingUrl += this.OnUpdatingUrl;
            DownloadHelper.OnPlayableEntryNotFound += this.OnPlayableEntryNotFound;
        }

        public override void OnInitialize()
        {
            base.OnInitialize();
            this.LoadLists();
            this.ShowTab(false);
            // The timer starts after loading, so its ticks find the restored rows.
            this.timerRefresh.Start();
        }

        public override void OnShow(int childTabIndex)
        {
            base.OnShow(childTabIndex);
            // 0 is the downloading list, 1 the finished list.
            this.ShowTab(childTabIndex == 1);
        }

        /// <summary>
        /// Stopping the timer ends row redraws, and then both lists are written a last time.
        /// </summary>
        public override void OnFormClosing()
        {
            base.OnFormClosing();
            this.timerRefresh.Stop();
            this.SaveLists();
        }

        public override IPlayList PerferedPlaylist
        {
            // The finished grid is also an IPlayList, and it is the one this page offers to the
            // player.
            get { return this.dgvCompleted; }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // A grid selects its first row when it is first shown; the page starts with none.
            dgvDownloading.ClearSelection();
            dgvCompleted.ClearSelection();
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            // The bottom buttons are placed from the right edge, so a resize must place them
            // again.
            this.UpdateBottomLayout();
        }

        #region Lists

        private void LoadLists()
        {
            // The finished list was saved oldest first; each track goes on top, so the newest
            // ends up first again.
            foreach (var track in DownloadIO.LoadCompletedItems())
            {
                // Artist and album come from the file's tags, not from what was saved.
                ReadTags(track);
                dgvCompleted.AddTrack(track);
            }
            dgvCompleted.ClearSelection();

            // Tracks that were waiting go on by themselves; paused ones wait for the user.
            foreach (var dtrack in DownloadIO.LoadDwonloadingItems())
            {
                DownloadHelper.AddToDownload(dtrack, dtrack.DownloadState == enumDownloadState.Waitting);
            }
            this.loaded = true;
            // Rows for restored downloads are added through the posted OnAddingToDownload work,
            // which updates these counts again.
            this.UpdateTabTexts();
        }

        private void SaveLists()
        {
            // Saved only once loaded, so a failure before that never overwrites the saved lists.
            if (!this.loaded)
            {
                return;
            }
            // The queue is written in the order tracks were added, as downloadingList holds them.
            DownloadIO.SaveDownloadingItems(this.downloadingList);

            var completed = new TrackList();
            // Walking from the last row to the first saves the oldest track first. For example, a
            // grid showing C, B, A (newest first) is saved as A, B, C; LoadLists then adds A, puts
            // B on top and C on top, which gives C, B, A again.
            for (int i = dgvCompleted.Count - 1; i >= 0; i--)
            {
                var track = dgvCompleted.GetItemByIndex(i) as Track;
                // Entries that are not a Track are left out of the saved list.
                if (track != null)
                {
                    completed.AddTrack(track);
                }
            }
            DownloadIO.SaveCompletedItems(completed);
        }

        /// <summary>
        /// Only an existing file is read. Artist falls back to AlbumArtist when Performer is empty
        /// and becomes "" when both are missing. Any error is logged, and the track keeps its old
        /// values.
        /// </summary>
        private void ReadTags(Track track)
        {
            try
            {
                if (track.FileExists)
                {
                    var tag = Zenvitor.Utils.ID3.Tag.GetTag(track.FullPath, false);
                    if (tag != null)
                    {
                        track.Artist = string.IsNullOrEmpty(tag.Performer) ? (tag.AlbumArtist ?? "") : tag.Performer;
                        track.Album = tag.Album ?? "";
                    }
                }
            }
            catch (Exception ex)
            {
                log.WarnFormat("Failed to read the tags of {0}, {1}.", track.FullPath, ex.Message);
            }
        }

        #endregion

        #region DownloadHelper events (any thread)

        private void OnAddingToDownload(object sender, EventArgs e)
        {
            // The sender is the track itself; a sender of any other type is ignored.
            var dtrack = sender as DownTrack;
            if (dtrack == null)
            {
                return;
            }
            // Added at once, so OnUpdatingUrl finds the track even before its row exists.
            this.downloadingList.AddTrack(dtrack);
            // Grid work is posted to the UI thread; the list update above has already happened on
            // the calling thread.
            SafeBeginInvokeCallback(new MethodInvoker(() =>
            {
                this.AddDownloadingRow(dtrack);
                this.UpdateTabTexts();
                this.SaveLists();
            }));
        }

        private void OnRemovingFromDownload(object sender, EventArgs e)
        {
            var dtrack = sender as DownTrack;
            if (dtrack == null)
            {
                return;
            }
            // Removed at once, so OnUpdatingUrl and OnPlayableEntryNotFound stop finding the track
            // before its row goes away.
            this.downloadingList.Remove(dtrack);
            SafeBeginInvokeCallback(new MethodInvoker(() =>
            {
                var row = this.FindRow(dtrack);
                if (row != null)
                {
                    dgvDownloading.Rows.Remove(row);
                    // Every row after the removed one has moved up, so the grid is refreshed from
                    // the top.
                    dgvDownloading.RefreshFromIndex(0);
                }
                // Finished tracks are removed from the queue as Completed; they join the
                // finished list.
                if (dtrack.DownloadState == enumDownloadState.Completed && !string.IsNullOrEmpty(dtrack.FullPath))
                {
                    // The finished entry is a new Track made from the DownTrack, with tags from
                    // the written file. A removal in any other state only drops the row.
                    var track = new Track(dtrack);
                    ReadTags(track);
                    dgvCompleted.AddTrack(track);
                }
                this.UpdateTabTexts();
                this.SaveLists();
            }));
        }

        /// <summary>
        /// DownloadHelper found where a searched song plays: the tracks made from that result take
        /// the url, so they can start. Answered on the calling thread, before DownloadHelper lets
        /// its queue look at the track again.
        /// </summary>
        private void OnUpdatingUrl(object sender, EventArgs e)
        {
            var info = sender as TrackItemWithUrl;
            if (info == null)
            {
                return;
            }
            // Matching is by info.ID, so one search result can supply the url to more than one
            // queued track.
            foreach (var track in this.downloadingList.GetTracksByRelatedObjID(info.ID))
            {
                var dtrack = track as DownTrack;
                if (dtrack != null)
                {
                    // Runs on the thread that raised the event; no grid is touched here.
                    dtrack.SetUrl(info.Url);
                }
            }
        }

        /// <summary>
        /// A searched song has nothing to download: its tracks leave the queue.
        /// </summary>
        private void OnPlayableEntryNotFound(object sender, EventArgs e)
        {
            var info = sender as TrackItemWithUrl;
            if (info == null)
            {
                return;
            }
            foreach (var track in this.downloadingList.GetTracksByRelatedObjID(info.ID))
            {
                var dtrack = track as DownTrack;
                if (dtrack != null)
                {
                    log.InfoFormat("No playable entry, dropping the download of {0}.", dtrack.ID3Title);
                    // Going through DownloadHelper raises OnRemovingFromDownload, which drops the
                    // row and the list entry.
                    DownloadHelper.RemoveFromDownload(dtrack, DownTrack.RemovingTpye.Invalid);
                }
            }
        }

        #endregion

        #region Downloading rows

        private void AddDownloadingRow(DownTrack dtrack)
        {
            // A track already in the grid is ignored, so a repeated add still gives one row.
            if (this.FindRow(dtrack) != null)
            {
                return;
            }
            // The row is tied to its track through Tag; FindRow, UpdateRow and the button handlers
            // all rely on that.
            int index = dgvDownloading.Rows.Add();
            var row = dgvDownloading.Rows[index];
            row.Tag = dtrack;
            var cell = row.Cells[colAction.Index] as DataGridViewLargeImageCell;
            if (cell != null)
            {
                // Button 0 starts or pauses, button 1 removes; OnRowButtonClick goes by these
                // indexes.
                cell.ButtonNumber = 2;
                cell.SetButtonIcon(1, ResMgr.Table.DownloadCancelNormal, ResMgr.Table.DownloadCancelOn,
                    ResMgr.Table.DownloadCancelHover, ResMgr.Table.DownloadCancelDown);
                cell.SetToolTip(1, LangEx.Get("Remove"));
                cell.ImgbtnClick += this.OnRowButtonClick;
            }
            // Button 0 gets its start or pause icon here, because the cell's Tag is not yet a
            // bool.
            this.UpdateRow(row);
            dgvDownloading.RefreshFromIndex(index);
        }

        private DataGridViewRow FindRow(DownTrack dtrack)
        {
            // A linear search by reference, so only the same DownTrack instance matches.
            foreach (DataGridViewRow row in dgvDownloading.Rows)
            {
                if (row.Tag == dtrack)
                {
                    return row;
                }
            }
            return null;
        }

        /// <summary>
        /// A track runs while it downloads or converts, and also while it waits for its turn or
        /// for its url; otherwise it stands still until started.
        /// </summary>
        private static bool IsRunning(DownTrack dtrack)
        {
            // Paused, Completed and any other state count as not running. A Waitting track with
            // neither flag set was stopped before it started, so it shows Resume.
            switch (dtrack.DownloadState)
            {
                case enumDownloadState.Downloading:
                case enumDownloadState.Converting:
                    return true;
                case enumDownloadState.Waitting:
                    return dtrack.WaittingStart || dtrack.GettingUrl;
                default:
                    return false;
            }
        }

        private static string GetStateText(DownTrack dtrack)
        {
            switch (dtrack.DownloadState)
            {
                case enumDownloadState.Downloading:
                    return LangEx.Get("Downloading");
                case enumDownloadState.Converting:
                    return LangEx.Get("Converting");
                case enumDownloadState.Completed:
                    return LangEx.Get("Done");
                case enumDownloadState.Waitting:
                    // Only Waitting splits in two: "Waiting" while queued or fetching its url, and
                    // the paused text once stopped. Paused itself falls through to the default.
                    return IsRunning(dtrack) ? LangEx.Get("Waiting") : LangEx.Get("RecordStatusPaused");
                default:
                    return LangEx.Get("RecordStatusPaused");
            }
        }

        private void UpdateRow(DataGridViewRow row)
        {
            var dtrack = row.Tag as DownTrack;
            if (dtrack == null)
            {
                return;
            }
            // With no ID3 title, the file name is shown instead: "Music\a.mp3" gives "a.mp3", and
            // a null path gives "".
            string name = string.IsNullOrEmpty(dtrack.ID3Title) ? Path.GetFileName(dtrack.FullPath ?? "") : dtrack.ID3Title;
            SetCell(row, colName.Index, name);
            row.Cells[colName.Index].ToolTipText = dtrack.FullPath;
            SetCell(row, colArtist.Index, dtrack.ID3Artist);
            // While downloading, the size column shows the amount received so far; in every other
            // state it shows the full size.
            SetCell(row, colSize.Index, dtrack.DownloadState == enumDownloadState.Downloading
                ? dtrack.DownloadedSizeStr : dtrack.SizeStr);
            SetCell(row, colStatus.Index, GetStateText(dtrack));

            var process = row.Cells[colProgress.Index] as DataGridViewProcessCell;
            if (process != null)
            {
                switch (dtrack.DownloadState)
                {
                    case enumDownloadState.Downloading:
                        process.Status = DataGridViewProcessCell.CellStatus.Processing;
                        process.Percent = dtrack.DownloadProcess;
                        break;
                    case enumDownloadState.Converting:
                        process.Status = DataGridViewProcessCell.CellStatus.Processing;
                        process.Percent = dtrack.ConvertProcess;
                        break;
                    case enumDownloadState.Completed:
                        process.Status = DataGridViewProcessCell.CellStatus.Completed;
                        process.Percent = 100;
                        break;
                    default:
                        process.Status = DataGridViewProcessCell.CellStatus.Waiting;
                        // A stopped track shows where it halted. DownloadProcess 100 means the
                        // download had finished, so ConvertProcess is shown instead: 100 and 40
                        // give 40, while 65 gives 65.
                        process.Percent = dtrack.DownloadProcess >= 100 ? dtrack.ConvertProcess : dtrack.DownloadProcess;
                        break;
                }
            }

            var cell = row.Cells[colAction.Index] as DataGridViewLargeImageCell;
            if (cell != null)
            {
                bool running = IsRunning(dtrack);
                // The icon is set again only when the row switches between running and not.
                if (!(cell.Tag is bool) || (bool)cell.Tag != running)
                {
                    if (running)
                    {
                        cell.SetButtonIcon(0, ResMgr.Table.DownloadPauseNormal, ResMgr.Table.DownloadPauseOn,
                            ResMgr.Table.DownloadPauseHover, ResMgr.Table.DownloadPauseDown);
                    }
                    else
                    {
                        cell.SetButtonIcon(0, ResMgr.Table.DownloadStartNormal, ResMgr.Table.DownloadStartOn,
                            ResMgr.Table.DownloadStartHover, ResMgr.Table.DownloadStartDown);
                    }
                    cell.Tag = running;
                }
                // The tooltip is set on every pass, so it follows a language change.
                cell.SetToolTip(0, LangEx.Get(running ? "Pause" : "Resume"));
            }
        }

        private static void SetCell(DataGridViewRow row, int index, string value)
        {
            // Written only on a change, so the timer does not repaint rows that stand still.
            if (!object.Equals(row.Cells[index].Value, value))
            {
                row.Cells[index].Value = value;
            }
        }

        /// <summary>
        /// Progress comes from the download threads several times a second; the rows read it twice
        /// a second instead of marshalling every report.
        /// </summary>
        private void timerRefresh_Tick(object sender, EventArgs e)
        {
            // Runs on the UI thread and redraws every row, both queued and stopped ones.
            foreach (DataGridViewRow row in dgvDownloading.Rows)
            {
                this.UpdateRow(row);
            }
        }

        private void OnRowButtonClick(object sender, DataGridViewLargeImageCell.ImgbtnClickEventArgs e)
        {
            var cell = sender as DataGridViewLargeImageCell;
            // The track comes from the Tag of the row that owns the clicked cell.
            var dtrack = cell == null || cell.OwningRow == null ? null : cell.OwningRow.Tag as DownTrack;
            if (dtrack == null)
            {
                return;
            }
            if (e.Index == 0)
            {
                this.StartOrPause(dtrack);
                // The row is redrawn at once, so the button icon flips without waiting for the
                // next tick.
                this.UpdateRow(cell.OwningRow);
            }
            else if (e.Index == 1 && this.ConfirmRemove())
            {
                // The row disappears later, when OnRemovingFromDownload runs.
                DownloadHelper.RemoveFromDownload(dtrack, DownTrack.RemovingTpye.Manual);
            }
        }

        private void StartOrPause(DownTrack dtrack)
        {
            // Completed and other states fall through and do nothing.
            if (IsRunning(dtrack))
            {
                dtrack.StopDownload();
            }
            else if (dtrack.DownloadState == enumDownloadState.Paused)
            {
                // A paused track still counts against the number of downloads at once, so it goes
                // on at once.
                dtrack.StartDownload();
            }
            else if (dtrack.DownloadState == enumDownloadState.Waitting)
            {
                // A track that never started queues again; DownloadHelper starts it in its turn.
                dtrack.WaittingStart = true;
            }
        }

        #endregion

        #region Buttons

        private void btnDownloading_RegionClick(object sender, EventArgs e)
        {
            this.ShowTab(false);
        }

        private void btnCompleted_RegionClick(object sender, EventArgs e)
        {
            this.ShowTab(true);
        }

        private void btnPlay_RegionClick(object sender, EventArgs e)
        {
            int index;
            // Play uses the first selected finished track; index is its position, used below to
            // mark it as playing.
            var track = dgvCompleted.GetFirstSelectedTrack(out index);
            if (track == null)
            {
                return;
            }
            if (!track.FileExists)
            {
                MessageBoxForm.Show(this.OwnerForm, LangEx.Get("FileNotFound") + "\n" + track.FullPath,
                    LangEx.Get("Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // This grid becomes the player's playlist, with the chosen row marked as the current
            // one.
            dgvCompleted.SetCurrentIndexPlaying(index);
            PlayerHelper.PlayingPlaylist = dgvCompleted;
            PlayerHelper.Play(track);
        }

        private void btnRemove_RegionClick(object sender, EventArgs e)
        {
            if (dgvCompleted.Visible)
            {
                // Nothing happens with no selection or if the user declines.
                if (dgvCompleted.SelectedRows.Count == 0 || !this.ConfirmRemove())
                {
                    return;
                }
                // The files stay; only the entries leave the list.
                if (PlayerHelper.PlayingPlaylist == dgvCompleted)
                {
                    // The player is detached from this grid before its entries are removed.
                    PlayerHelper.PlayingPlaylist = null;
                }
                dgvCompleted.RemoveCustomSelected();
                this.UpdateTabTexts();
                this.SaveLists();
            }
            else
            {
                // Tracks are gathered first, so the dialog appears only when at least one selected
                // row holds a track.
                var tracks = new List<DownTrack>();
                foreach (DataGridViewRow row in dgvDownloading.SelectedRows)
                {
                    if (row.Tag is DownTrack downTrack)
                    {
                        tracks.Add(downTrack);
                    }
                }
                if (tracks.Count == 0 || !this.ConfirmRemove())
                {
                    return;
                }
                foreach (var dtrack in tracks)
                {
                    // Each removal comes back through OnRemovingFromDownload, which drops the row
                    // and saves.
                    DownloadHelper.RemoveFromDownload(dtrack, DownTrack.RemovingTpye.Manual);
                }
            }
        }

        private void btnOpenFolder_RegionClick(object sender, EventArgs e)
        {
            string file = null;
            if (dgvCompleted.Visible)
            {
                // The finished grid uses its last selected track; the downloading grid uses the
                // first entry of SelectedRows.
                var track = dgvCompleted.GetLastSelectedTrack();
                file = track == null ? null : track.FullPath;
            }
            else if (dgvDownloading.SelectedRows.Count > 0)
            {
                var dtrack = dgvDownloading.SelectedRows[0].Tag as DownTrack;
                file = dtrack == null ? null : dtrack.FullPath;
            }

            if (!string.IsNullOrEmpty(file) && File.Exists(file))
            {
                // Opens the folder that holds the file, with the file passed along as well.
                FileDirectoryHelper.OpenDirectory(Path.GetDirectoryName(file), file);
            }
            else
            {
                // With nothing selected (or not written yet), the download folder is opened.
                FileDirectoryHelper.OpenDirectory(AppConfig.DownOutputDir, "");
            }
        }

        /// <summary>
        /// Asks before removing while the option is on; "don't ask again" turns the option off.
        /// </summary>
        private bool ConfirmRemove()
        {
            // With confirmation turned off, every removal goes ahead without asking.
            if (!AppConfig.DownRemoveConfirm)
            {
                return true;
            }
            bool dontAsk = false;
            // Anything but Yes cancels; "don't ask again" counts only when the answer is Yes.
            if (MessageBoxForm.Show(this.OwnerForm, LangEx.Get("DownloadRemoveTip"), LangEx.Get("Confirm"),
                MessageBoxButtons.YesNo, MessageBoxIcon.Question, true, ref dontAsk) != DialogResult.Yes)
            {
                return false;
            }
            if (dontAsk)
            {
                AppConfig.DownRemoveConfirm = false;
            }
            return true;
        }

        #endregion

        #region Layout

        /// <summary>
        /// Showing a tab switches the checked tab button and the visible grid, and Play is offered
        /// only with the finished list. Button states and layout are redone because the set of
        /// visible buttons changes.
        /// </summary>
        private void ShowTab(bool completed)
        {
            btnDownloading.IsChecked = !completed;
            btnCompleted.IsChecked = completed;
            dgvDownloading.Visible = !completed;
            dgvCompleted.Visible = completed;
            btnPlay.Visible = completed;
            this.UpdateOperButtonsState();
            this.UpdateBottomLayout();
        }

        private void UpdateOperButtonsState()
        {
            // Play reads the finished grid's selection even while it is hidden, but the button is
            // only visible on that tab.
            btnPlay.Enabled = dgvCompleted.SelectedRows.Count > 0;
            // Remove follows the selection of whichever grid is showing.
            btnRemove.Enabled = dgvCompleted.Visible ? dgvCompleted.SelectedRows.Count > 0 : dgvDownloading.SelectedRows.Count > 0;
        }

        private void UpdateTabTexts()
        {
            btnDownloading.CustomText = string.Format("{0} ({1})", LangEx.Get("Downloading"), dgvDownloading.RowCount);
            btnCompleted.CustomText = string.Format("{0} ({1})", LangEx.Get("Finished"), dgvCompleted.RowCount);
            // The text length changes with counts and language, so btnCompleted is moved to stay
            // 16 scaled pixels after btnDownloading. With no scaling, a Right of 144 gives a Left
            // of 160, as in the designer.
            btnCompleted.Left = btnDownloading.Right + DpiHelper.GetScaledValue(16, ScaleXY.X);
        }

        /// <summary>
        /// The visible buttons are stacked from the right edge with a scaled gap of 20, as on the
        /// library page.
        /// </summary>
        private void UpdateBottomLayout()
        {
            // With no scaling and a width of 888, right starts at 868. Open Folder goes to 834,
            // Remove to 780 and Play to 726, matching the designer; a hidden Play is skipped and
            // takes no room.
            int gap = DpiHelper.GetScaledValue(20, ScaleXY.X);
            int right = this.pnlOper.ClientRectangle.Width - gap;
            foreach (var btn in new CircleButton[] { btnOpenFolder, btnRemove, btnPlay })
            {
                if (btn.Visible)
                {
                    // The size is scaled again on each pass, so the buttons follow the DPI.
                    btn.ImageSize = btn.Size = DpiHelper.GetScaledSize(34, 34);
                    right -= btn.Width;
                    btn.Left = right;
                    right -= gap;
                }
            }
        }

        private void pnlOper_Paint(object sender, PaintEventArgs e)
        {
            using (var pen = new System.Drawing.Pen(ResMgr.Table.ContentSeperatorColor))
            {
                // Draws a one-pixel separator along the top edge of the button panel.
                e.Graphics.DrawLine(pen, pnlOper.ClientRectangle.Left, pnlOper.ClientRectangle.Top,
                    pnlOper.ClientRectangle.Right - 1, pnlOper.ClientRectangle.Top);
            }
        }

        /// <summary>
        /// Colors and button images come from ResMgr.Table and replace the designer's values.
        /// </summary>
        private void LoadVisualStyles()
        {
            pnlTop.BackColor = ResMgr.Table.ContentHeaderPanelBackColor;
            dgvCompleted.BackgroundColor = ResMgr.Table.MainListBackColor;
            this.btnPlay.SetImages(ResMgr.Table.CirclePlayNormal, ResMgr.Table.CirclePlayHover, ResMgr.Table.CirclePlayDown);
            this.btnRemove.SetImages(ResMgr.Table.CircleRemoveNormal, ResMgr.Table.CircleRemoveHover, ResMgr.Table.CircleRemoveDown);
            this.btnOpenFolder.SetImages(ResMgr.Table.CircleOpenFolderNormal, ResMgr.Table.CircleOpenFoldeHover, ResMgr.Table.CircleOpenFoldeDown);
        }

        private void OnLanguageChanged()
        {
            colName.HeaderText = LangEx.Get("Title");
            colArtist.HeaderText = LangEx.Get("ExportArtist");
            colProgress.HeaderText = LangEx.Get("Process");
            colSize.HeaderText = LangEx.Get("Size");
            colStatus.HeaderText = LangEx.Get("Status");
            btnPlay.ToolTipText = LangEx.Get("Play");
            btnRemove.ToolTipText = LangEx.Get("Remove");
            btnOpenFolder.ToolTipText = LangEx.Get("OpenFolder");
            this.UpdateTabTexts();
            // Existing rows take the new Remove tooltip; UpdateRow redoes the state text and the
            // Pause or Resume tooltip.
            foreach (DataGridViewRow row in dgvDownloading.Rows)
            {
                var cell = row.Cells[colAction.Index] as DataGridViewLargeImageCell;
                if (cell != null)
                {
                    cell.SetToolTip(1, LangEx.Get("Remove"));
                }
                this.UpdateRow(row);
            }
        }

        #endregion
    }
}
