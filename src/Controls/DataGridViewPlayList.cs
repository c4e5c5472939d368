/*
 * Shows an audio playlist as an eight-column grid whose rows are kept in step with a TrackList, so
 * row i and track i are the same item and each add, remove and update changes both. New tracks are
 * inserted at the top, which pushes the playing index down by one. CurrentIndex marks the playing
 * row: changing it repaints the wave cells, and double-clicking a row whose file exists makes this
 * grid the playing playlist and starts playback through PlayerHelper. File-name cells follow each
 * track's IDChanged event, which is subscribed on add and dropped in RemoveCustomSelected. Header
 * texts are localized at construction and on every language change.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Zenvitor.AudioPlayer;

namespace Zenvitor.AudioRecorder.Controls
{
    public class DataGridViewPlayList : DataGridViewWithCustomSelect, IPlayList
    {
        /// <summary>
        /// Columns are added in this order, so cell indexes are 0 check, 1 file name, 2 wave, 3
        /// duration, 4 size, 5 artist, 6 album, 7 status; AddTrack, UpdateTrack and the event
        /// handlers write cells by these numbers.
        /// </summary>
        private DataGridViewCustomCheckColumn colCheck;
        private DataGridViewTextBoxColumn colFileName;
        private DataGridViewWaveColumn colPlaying;
        private DataGridViewTextBoxColumn colDuration;
        private DataGridViewTextBoxColumn colSize;
        private DataGridViewTextBoxColumn colArtist;
        private DataGridViewTextBoxColumn colAlbum;
        private DataGridViewTextBoxColumn colStatus;
        private IContainer components;

        /// <summary>
        /// Mirrored into trackList.Title by the PlaylistName setter.
        /// </summary>
        private string playlistName = "";
        /// <summary>
        /// Track data behind the rows; a track's index in this list is used directly as its row
        /// index.
        /// </summary>
        private TrackList trackList = new TrackList();
        /// <summary>
        /// Index of the playing row; -1 means no row is playing.
        /// </summary>
        private int currentIndex = -1;

        public DataGridViewPlayList()
        {
            // Must run before AddColumns, because the column objects are created there.
            InitializeComponent();
            AddColumns();
            HasHeaderCheckBox = true;
            // Replaces the unscaled header height of 30 set in InitializeComponent.
            ColumnHeadersHeight = DpiHelper.GetScaledValue(30, ScaleXY.Y);
            OnLanguageChanged();
            LangHelper.LanguageChanged += OnLanguageChanged;
        }

        /// <summary>
        /// Indexes come in the order SelectedRows lists them, not sorted; callers that need the top
        /// row sort first. AddTrack only inserts DataGridViewCustomSelectRow rows, which is what
        /// the foreach cast relies on.
        /// </summary>
        public List<int> SelectedRowIndexes
        {
            get
            {
                List<int> results = new List<int>();
                foreach (DataGridViewCustomSelectRow row in SelectedRows) {
                    results.Add(row.Index);
                }
                return results;
            }
        }

        /// <summary>
        /// An entry is null for any selected row whose Tag is not a Track.
        /// </summary>
        public List<Track> SeletedTracks
        {
            get {
                List<Track> tracks = new List<Track>();
                foreach (DataGridViewRow row in SelectedRows) {
                    Track track = row.Tag as Track;
                    tracks.Add(track);
                }
                return tracks;
            }
        }

        public string PlaylistName
        {
            get { return playlistName; }
            set {
                playlistName = value;
                trackList.Title = value;
            }
        }

        public int Count
        {
            get { return trackList.Count; }
        }

        /// <summary>
        /// The private setter calls OnCurrentIndexChanged only on a real change, passing the old
        /// and new values so both rows' wave cells get repainted. AddTrack changes the field
        /// directly and so skips this.
        /// </summary>
        public int CurrentIndex
        {
            get { return currentIndex; }
            private set {
                if (currentIndex != value) {
                    var last = currentIndex;
                    currentIndex = value;

                    OnCurrentIndexChanged(last, currentIndex);
                }
            }
        }

        public bool SupportAutoPlay
        {
            get { return true; }
        }

        /// <summary>
        /// Out-of-range indexes return null instead of throwing.
        /// </summary>
        public IPlayItem GetItemByIndex(int index)
        {
            if (index >= 0 && index < trackList.Count) {
                return trackList.GetTrack(index) as IPlayItem;
            }

            return null;
        }

        /// <summary>
        /// An out-of-range index clears the playing row: for example 5 with 3 tracks sets -1, which
        /// marks the old row idle.
        /// </summary>
        public void SetCurrentIndexPlaying(int index)
        {
            if (index >= 0 && index < trackList.Count) {
                CurrentIndex = index;
            } else {
                CurrentIndex = -1;
            }
        }

        public void UpdatePlayingItemState(enumPlayerState state)
        {
            if (CurrentIndex >= 0 && CurrentIndex < Rows.Count) {
                var track = Rows[CurrentIndex].Tag as Track;
                UpdatePlayingTrack(track, state);
            }
        }

        /// <summary>
        /// Returns only the tracks actually removed. Tracks with CanOperate false are skipped
        /// completely: they stay in both the list and the grid and are not returned.
        /// </summary>
        public List<Track> RemoveCustomSelected()
        {
            var removedTracks = new List<Track>();

            var selectedIndexes = SelectedRowIndexes;
            if (selectedIndexes.Count == 0) {
                return removedTracks;
            }

            // 反序
            selectedIndexes.Sort();
            // Walking the sorted indexes from the end removes the highest first so earlier
            // removals don't shift later ones: with {1, 4} selected, row 4 goes, then row 1.
            for (int i = selectedIndexes.Count - 1; i >= 0; i--) {
                int index = selectedIndexes[i];
                var track = trackList.GetTrack(index) as Track;
                if (track != null) {
                    // 不能删除的项
                    if (!track.CanOperate) {
                        continue;
                    }

                    // 取消ID变化的事件绑定
                    track.IDChanged -= OnTrackIDChanged;
                    removedTracks.Add(track);
                }

                // Reached even when GetTrack returned no Track, so the list entry and the row are
                // still removed.
                trackList.RemoveAt(index);

                if (index >= 0 && index < Rows.Count) {
                    Rows.RemoveAt(index);
                }
            }

            // 取消全选状态
            HeaderChecked = false;

            // 刷新行号
            RefreshFromIndex(selectedIndexes[0]);

            return removedTracks;
        }

        /// <summary>
        /// Sorting makes i the topmost selected row; i is -1 and the result null when nothing is
        /// selected.
        /// </summary>
        public Track GetFirstSelectedTrack(out int i)
        {
            i = -1;
            var indexList = SelectedRowIndexes;
            if (indexList.Count > 0) {
                indexList.Sort();
                i = indexList[0];
                return trackList.GetTrack(i) as Track;
            }
            return null;
        }

        public Track GetLastSelectedTrack()
        {
            int i;
            return GetLastSelectedTrack(out i);
        }

        /// <summary>
        /// Takes the last entry of SelectedRows, which is the grid's own ordering and not
        /// necessarily the lowest row on screen.
        /// </summary>
        public Track GetLastSelectedTrack(out int i)
        {
            i = -1;
            int count = SelectedRows.Count;
            if (count > 0) {
                i = SelectedRows[count - 1].Index;
                return trackList.GetTrack(i) as Track;

            }
            return null;
        }

        public Track FindTrack(string file)
        {
            var index = trackList.GetTrackIndex(file);
            return trackList.GetTrack(index) as Track;
        }

        /// <summary>
        /// Also returns the looked-up index so the caller can address the row.
        /// </summary>
        public Track FindTrack(string file, out int index)
        {
            index = trackList.GetTrackIndex(file);
            return trackList.GetTrack(index) as Track;
        }

        public bool ContainTrack(string trackFile)
        {
            return trackList.GetTrackIndex(trackFile) >= 0;
        }

        /// <summary>
        /// Valid because row indexes and list indexes are kept equal.
        /// </summary>
        public Track GetTrackOfRow(int rowIndex)
        {
            return trackList.GetTrack(rowIndex) as Track;
        }

        /// <summary>
        /// Inserts at position 0 in both the list and the grid. If InsertTrack refuses the track,
        /// nothing changes.
        /// </summary>
        public void AddTrack(Track track)
        {
            if (track == null) {
                return;
            }

            if (!trackList.InsertTrack(0, track)) {
                return;
            }

            if (currentIndex >= 0) {
                // The playing track has moved down one row, for example from 2 to 3, so the index
                // follows it without the setter's repaint.
                currentIndex++;
            }

            // Captured before the insert so the new row does not change whether anything counts as
            // selected.
            int selectCount = SelectedRows.Count;

            DataGridViewCustomSelectRow newRow = new DataGridViewCustomSelectRow();

            Rows.Insert(0, newRow);
            // Re-read from the collection so the writes below go to the row the grid holds.
            newRow = Rows[0] as DataGridViewCustomSelectRow;

            newRow.Height = DpiHelper.GetScaledValue(46, ScaleXY.Y);

            newRow.CustomCheckCellIndex = CheckColumnIndex;
            newRow.Cells[0].Value = DataGridViewCustomCheckCell.UNCHECKED;
            newRow.Cells[1].Value = track.FileName;
            newRow.Cells[1].ToolTipText = track.FullPath;
            newRow.Cells[2].Value = DataGridViewWaveCell.NONE;
            newRow.Cells[3].Value = track.DurationStr;
            newRow.Cells[4].Value = track.SizeStr;
            newRow.Cells[5].Value = track.Artist;
            newRow.Cells[6].Value = track.Album;
            newRow.Cells[7].Value = track.StatusStr;
            // Tag links the row back to its Track for double-click, playing-state and rename
            // handling.
            newRow.Tag = track;

            newRow.Selected = false;

            track.IDChanged += OnTrackIDChanged;

            // If nothing was selected before, any selection the grid gave the new row is cleared.
            if (selectCount == 0) {
                ClearSelection();
            }

            // Every row shifted down by one, so refreshing starts at the top.
            RefreshFromIndex(0);
        }

        /// <summary>
        /// Skips empty paths and paths already listed. Each new track goes to the top, so the list
        /// [a, b] ends with b above a.
        /// </summary>
        public void AddTracks(List<string> files)
        {
            if (files == null || files.Count == 0) {
                return;
            }

            foreach (var file in files) {
                if (String.IsNullOrEmpty(file)) {
                    continue;
                }

                if (trackList.HasTrack(file)) {
                    continue;
                }

                Track track = new Track(file);
                track.DateAdded = DateTime.Now.ToShortDateString();
                // Metadata is read before AddTrack, because AddTrack copies the values into cells
                // only once.
                track.GetInfoFormFile(true);
                AddTrack(track);
            }
        }

        /// <summary>
        /// Duplicates are detected by track ID here, not by path.
        /// </summary>
        public void AddTracks(List<Track> tracks)
        {
            if (tracks == null || tracks.Count == 0) {
                return;
            }

            foreach (Track track in tracks) {
                if (track == null) {
                    continue;
                }

                if (trackList.HasTrack(track.ID)) {
                    continue;
                }

                AddTrack(track);
            }
        }

        /// <summary>
        /// Looks the track up by ID and acts only when that index is also a valid row; rows from
        /// the index onward are then refreshed.
        /// </summary>
        public void RemoveTrack(Track track)
        {
            if (track == null) {
                return;
            }

            var index = trackList.GetTrackIndex(track.ID);
            if (index >= 0 && index < RowCount) {
                trackList.RemoveAt(index);
                Rows.RemoveAt(index);

                RefreshFromIndex(index);
            }
        }

        /// <summary>
        /// Same as the Track overload, but the lookup is by path.
        /// </summary>
        public void RemoveTrack(string filePath)
        {
            if (String.IsNullOrEmpty(filePath)) {
                return;
            }

            var index = trackList.GetTrackIndex(filePath);
            if (index >= 0 && index < RowCount) {
                trackList.RemoveAt(index);
                Rows.RemoveAt(index);

                RefreshFromIndex(index);
            }
        }

        /// <summary>
        /// The index is looked up by ID; an unknown track gives an index that the overload below
        /// rejects.
        /// </summary>
        public void UpdateTrack(Track track, TrackInfoMask mask)
        {
            if (track == null) {
                return;
            }

            UpdateTrack(track, trackList.GetTrackIndex(track.ID), mask);
        }

        /// <summary>
        /// Each set mask bit rewrites one cell. The check and wave cells are never touched here.
        /// </summary>
        public void UpdateTrack(Track track, int index, TrackInfoMask mask)
        {
            if (track == null || index < 0 || index >= RowCount) {
                return;
            }

            DataGridViewRow row = Rows[index];

            if ((mask & TrackInfoMask.Name) != 0) {
                row.Cells[1].Value = track.FileName;
            }
            if ((mask & TrackInfoMask.Duration) != 0) {
                row.Cells[3].Value = track.DurationStr;
            }
            if ((mask & TrackInfoMask.Size) != 0) {
                row.Cells[4].Value = track.SizeStr;
            }
            if ((mask & TrackInfoMask.Aritist) != 0) {
                row.Cells[5].Value = track.Artist;
            }
            if ((mask & TrackInfoMask.Album) != 0) {
                row.Cells[6].Value = track.Album;
            }
            if ((mask & TrackInfoMask.Status) != 0) {
                row.Cells[7].Value = track.StatusStr;
            }

        }

        /// <summary>
        /// The lookup is by FullPath. Editing starts with FileTitle placed in the cell, not the
        /// displayed FileName.
        /// </summary>
        public void BeginEditTrackName(Track track)
        {
            if (track == null) {
                return;
            }

            var index = trackList.GetTrackIndex(track.FullPath);
            if (index < 0 || index >= Rows.Count) {
                return;
            }

            // Column 1 is the file-name column.
            var cell = this[1, index];
            if (cell != null) {
                cell.ReadOnly = false;
                // Mono's BeginEdit also refuses a cell whose row or column is read-only.
                Rows[index].ReadOnly = colFileName.ReadOnly = false;
                CurrentCell = cell;
                CurrentCell.Value = track.FileTitle;
                BeginEdit(true);
            }
        }

        /// <summary>
        /// Walks every row so at most one wave cell shows a state. Any state other than Playing or
        /// Paused shows NONE. If the track is not in the list, no cell changes.
        /// </summary>
        public void UpdatePlayingTrack(Track track, enumPlayerState state)
        {
            if (track == null) {
                return;
            }

            var index = trackList.GetTrackIndex(track.ID);
            if (index < 0 || index >= RowCount) {
                return;
            }

            for (int i = 0; i < Rows.Count; i++) {
                var cell = Rows[i].Cells[2] as DataGridViewWaveCell;
                if (cell != null) {
                    if (i != index) {
                        cell.Value = DataGridViewWaveCell.NONE;
                    } else {
                        if (state == enumPlayerState.Playing) {
                            cell.Value = DataGridViewWaveCell.PLAYING;
                        } else if (state == enumPlayerState.Paused) {
                            cell.Value = DataGridViewWaveCell.PAUSED;
                        } else {
                            cell.Value = DataGridViewWaveCell.NONE;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Header clicks (row -1) and row-header clicks (column -1) are ignored.
        /// </summary>
        protected override void OnCellMouseDoubleClick(DataGridViewCellMouseEventArgs e)
        {
            base.OnCellMouseDoubleClick(e);

            var rowIndex = e.RowIndex;
            if (rowIndex < 0 || rowIndex >= RowCount) {
                return;
            }

            var colIndex = e.ColumnIndex;
            if (colIndex < 0) {
                return;
            }

            var track = Rows[rowIndex].Tag as Track;
            if (track == null) {
                return;
            }

            // SetCurrentIndexPlaying runs before playback so the wave mark moves to this row.
            if (track.FileExists) {
                SetCurrentIndexPlaying(rowIndex);

                PlayerHelper.PlayingPlaylist = this;
                PlayerHelper.Play(track);
            } else {
                // The error box is shown only when a path is known.
                if (track.FullPath != null) {
                    MessageBoxForm.Show(FindForm(), LangEx.Get("FileNotFound") + "\n" + track.FullPath, LangEx.Get("Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Colors come from ResMgr. The old header pen is disposed before a new one replaces it, so
        /// only one is held.
        /// </summary>
        private void UseHighligthHeader()
        {
            BackgroundColor = ResMgr.Table.MainListBackColor;

            headerCellStyle.BackColor = ResMgr.Table.PlayListHeaderBackColor;
            headerCellStyle.ForeColor = ResMgr.Table.PlayListHeaderForeColor;

            headerCellStyle.SelectionBackColor = ResMgr.Table.PlayListHeaderBackColor;
            headerCellStyle.SelectionForeColor = ResMgr.Table.PlayListHeaderForeColor;

            if (headerBackPen != null) {
                headerBackPen.Dispose();
            }
            headerBackPen = new Pen(ResMgr.Table.PlayListHeaderBackColor);
        }

        /// <summary>
        /// Looks the track up by its new ID and checks that the row's Tag is the same object before
        /// rewriting its name and tooltip.
        /// </summary>
        private void OnTrackIDChanged(object sender, EventArgs e)
        {
            var track = sender as Track;
            if (track != null) {
                var index = trackList.GetTrackIndex(track.ID);
                if (index >= 0 && index < RowCount) {
                    if (Rows[index].Tag == sender) {
                        Rows[index].Cells[1].Value = track.FileName;
                        Rows[index].Cells[1].ToolTipText = track.FullPath;
                    }
                }
            }
        }

        /// <summary>
        /// Returns the next row to play or -1 to stop. A manual skip in any mode but TrackLoop
        /// wraps: cur 4, count 5 gives 0. Automatic advance depends on the loop mode: Sequential
        /// returns -1 after the last row, TrackOnly always stops, TrackLoop repeats, and other
        /// modes wrap.
        /// </summary>
        private int GetNextIndex(int curIndex, int count, bool manually)
        {
            if (count < 1) {
                return -1;
            }

            if (manually && AppConfig.AppPlayLoopMode != (int)PlayLoopMode.TrackLoop) {
                curIndex++;
                if (curIndex >= count) {
                    curIndex -= count;
                }
                return curIndex;
            }

            var mode = (PlayLoopMode)AppConfig.AppPlayLoopMode;
            switch (mode) {
                case PlayLoopMode.Sequential: {
                        curIndex++;
                        if (curIndex < count) {
                            return curIndex;
                        }
                        return -1;
                    }
                // Up to five redraws avoid repeating the current track. After that a neighbor is
                // forced: cur 2, count 3 gives 1; cur 0 gives 1.
                case PlayLoopMode.Random: {
                        if (count == 1) {
                            return curIndex;
                        }

                        var random = new Random();
                        int redraws = 0;
                        int newIndex = random.Next(count);
                        while (newIndex == curIndex && redraws < 5) {
                            newIndex = random.Next(count);
                            redraws++;
                        }
                        if (newIndex == curIndex) {
                            newIndex = curIndex + 1 >= count ? curIndex - 1 : curIndex + 1;
                        }
                        Console.WriteLine(curIndex.ToString() + ", " + newIndex.ToString());
                        return newIndex;
                    }
                case PlayLoopMode.TrackOnly: {
                        return -1;
                    }
                case PlayLoopMode.TrackLoop: {
                        return curIndex;
                    }
                default: {
                        curIndex++;
                        if (curIndex >= count) {
                            curIndex -= count;
                        }
                        return curIndex;
                    }
            }
        }

        /// <summary>
        /// Mirror of GetNextIndex: a manual skip wraps backward, so cur 0, count 5 gives 4, and
        /// Sequential returns -1 before the first row.
        /// </summary>
        private int GetPreviousIndex(int curIndex, int count, bool manually)
        {
            if (count < 1) {
                return -1;
            }

            if (manually && AppConfig.AppPlayLoopMode != (int)PlayLoopMode.TrackLoop) {
                curIndex--;
                if (curIndex < 0) {
                    curIndex += count;
                }
                return curIndex;
            }

            var mode = (PlayLoopMode)AppConfig.AppPlayLoopMode;
            switch (mode) {
                case PlayLoopMode.Sequential: {
                        curIndex--;
                        if (curIndex >= 0) {
                            return curIndex;
                        }
                        return -1;
                    }
                case PlayLoopMode.Random: {
                        if (count == 1) {
                            return curIndex;
                        }

                        var random = new Random();
                        int redraws = 0;
                        int newIndex = random.Next(count);
                        while (newIndex == curIndex && redraws < 5) {
                            newIndex = random.Next(count);
                            redraws++;
                        }
                        if (newIndex == curIndex) {
                            newIndex = curIndex + 1 >= count ? curIndex - 1 : curIndex + 1;
                        }
                        return newIndex;
                    }
                case PlayLoopMode.TrackOnly: {
                        return -1;
                    }
                case PlayLoopMode.TrackLoop: {
                        return curIndex;
                    }
                default: {
                        curIndex--;
                        if (curIndex < 0) {
                            curIndex += count;
                        }
                        return curIndex;
                    }
            }
        }

        /// <summary>
        /// Each UpdatePlayingTrack call resets every other row, so the second call leaves only the
        /// new row marked. The first call only matters when the new index is -1.
        /// </summary>
        private void OnCurrentIndexChanged(int lastIndex, int currentIndex)
        {
            if (lastIndex >= 0 && lastIndex < Rows.Count) {
                var track = Rows[lastIndex].Tag as Track;
                UpdatePlayingTrack(track, enumPlayerState.Idle);
            }

            if (currentIndex >= 0 && currentIndex < Rows.Count) {
                var track = Rows[currentIndex].Tag as Track;
                UpdatePlayingTrack(track, enumPlayerState.Playing);
            }
        }

        /// <summary>
        /// The fill weights add up to 100 (4+36+3+10+8+14+14+11), so each is the column's
        /// percentage of the width. Every column is read-only, fixed-width and unsortable, which
        /// keeps row order equal to list order. The English headers are replaced by
        /// OnLanguageChanged.
        /// </summary>
        private void AddColumns()
        {
            colCheck.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            colCheck.FillWeight = 4f;
            colCheck.HeaderText = "";
            colCheck.Name = "colCheck";
            colCheck.ReadOnly = true;
            colCheck.Resizable = DataGridViewTriState.False;
            colCheck.SortMode = DataGridViewColumnSortMode.NotSortable;

            colFileName.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            colFileName.FillWeight = 36f;
            colFileName.HeaderText = "FileName";
            colFileName.Name = "colFileName";
            colFileName.ReadOnly = true;
            colFileName.Resizable = DataGridViewTriState.False;
            colFileName.SortMode = DataGridViewColumnSortMode.NotSortable;

            colPlaying.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            colPlaying.FillWeight = 3f;
            colPlaying.HeaderText = "";
            colPlaying.Name = "colPlaying";
            colPlaying.ReadOnly = true;
            colPlaying.Resizable = DataGridViewTriState.False;
            colPlaying.SortMode = DataGridViewColumnSortMode.NotSortable;

            colDuration.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            colDuration.FillWeight = 10f;
            colDuration.HeaderText = "Duration";
            colDuration.Name = "colDuration";
            colDuration.ReadOnly = true;
            colDuration.Resizable = DataGridViewTriState.False;
            colDuration.SortMode = DataGridViewColumnSortMode.NotSortable;

            colSize.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            colSize.FillWeight = 8f;
            colSize.HeaderText = "Size";
            colSize.Name = "colSize";
            colSize.ReadOnly = true;
            colSize.Resizable = DataGridViewTriState.False;
            colSize.SortMode = DataGridViewColumnSortMode.NotSortable;

            colArtist.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            colArtist.FillWeight = 14f;
            colArtist.HeaderText = "Artist";
            colArtist.Name = "colArtist";
            colArtist.ReadOnly = true;
            colArtist.Resizable = DataGridViewTriState.False;
            colArtist.SortMode = DataGridViewColumnSortMode.NotSortable;

            colAlbum.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            colAlbum.FillWeight = 14f;
            colAlbum.HeaderText = "Album";
            colAlbum.Name = "colAlbum";
            colAlbum.ReadOnly = true;
            colAlbum.Resizable = DataGridViewTriState.False;
            colAlbum.SortMode = DataGridViewColumnSortMode.NotSortable;

            colStatus.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            colStatus.FillWeight = 11f;
            colStatus.HeaderText = "Status";
            colStatus.Name = "colStatus";
            colStatus.ReadOnly = true;
            colStatus.Resizable = DataGridViewTriState.False;
            colStatus.SortMode = DataGridViewColumnSortMode.NotSortable;

            Columns.AddRange(new DataGridViewColumn[] {
                colCheck,
                colFileName,
                colPlaying,
                colDuration,
                colSize,
                colArtist,
                colAlbum,
                colStatus });
        }

        /// <summary>
        /// The check and wave columns keep empty headers.
        /// </summary>
        private void OnLanguageChanged()
        {
            colFileName.HeaderText = LangEx.Get("File");
            colDuration.HeaderText = LangEx.Get("Duration");
            colSize.HeaderText = LangEx.Get("Size");
            colArtist.HeaderText = LangEx.Get("ExportArtist");
            colAlbum.HeaderText = LangEx.Get("CDRipperAlbum");
            colStatus.HeaderText = LangEx.Get("Status");
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the column objects and sets the base grid look. The 30 header height and 48
        /// row-template height here are overridden by the constructor's scaled value and by
        /// AddTrack's scaled 46 per row.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle headerStyle = new DataGridViewCellStyle();
            colCheck = new DataGridViewCustomCheckColumn();
            colPlaying = new DataGridViewWaveColumn();
            colFileName = new DataGridViewTextBoxColumn();
            colDuration = new DataGridViewTextBoxColumn();
            colSize = new DataGridViewTextBoxColumn();
            colArtist = new DataGridViewTextBoxColumn();
            colAlbum = new DataGridViewTextBoxColumn();
            colStatus = new DataGridViewTextBoxColumn();
            ((ISupportInitialize)this).BeginInit();
            SuspendLayout();

            colCheck.Name = "colCheck";
            colCheck.Name = "colPlaying";
            colFileName.Name = "colFileName";
            colDuration.Name = "colDuration";
            colSize.Name = "colSize";
            colArtist.Name = "colArtist";
            colAlbum.Name = "colAlbum";
            colStatus.Name = "colStatus";

            AllowUserToAddRows = false;
            AllowUserToDeleteRows = false;
            AllowUserToResizeColumns = false;
            AllowUserToResizeRows = false;
            BorderStyle = BorderStyle.None;
            CellBorderStyle = DataGridViewCellBorderStyle.None;
            ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            headerStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            headerStyle.BackColor = Color.White;
            headerStyle.Font = new Font("Microsoft YaHei UI", 9f);
            headerStyle.ForeColor = Color.FromArgb(238, 238, 238);
            headerStyle.Padding = new Padding(4, 0, 0, 0);
            headerStyle.SelectionBackColor = Color.White;
            headerStyle.SelectionForeColor = Color.FromArgb(238, 238, 238);
            headerStyle.WrapMode = DataGridViewTriState.False;
            ColumnHeadersDefaultCellStyle = headerStyle;
            ColumnHeadersHeight = 30;
            ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            Dock = DockStyle.Fill;
            EnableHeadersVisualStyles = false;
            Name = "dgvRecordList";
            RowHeadersVisible = false;
            RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            RowTemplate.Height = 48;
            RowTemplate.ReadOnly = true;
            RowTemplate.Resizable = DataGridViewTriState.False;
            SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            Size = new Size(888, 438);
            ((ISupportInitialize)this).EndInit();
            ResumeLayout(false);
        }
    }
}
