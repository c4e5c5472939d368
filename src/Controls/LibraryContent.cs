/*
 * Shows the recording list, a default playlist and any user playlists as tab buttons across the
 * top panel. Each tab owns a DataGridViewPlayList grid in the list panel, and only the checked
 * tab's grid is visible. The bottom circle buttons, the grid's context menu and the grid hotkeys
 * all act on the selected tracks of ShowingPlaylist, which also decides which of them are enabled.
 * Recorder callbacks arrive through Rec events and are marshalled through SafeInvokeCallback to
 * add and update rows in the recording grid. The constructor registers the static instance first,
 * OnInitialize then loads playlists and binds recorder events, and OnLoad shows the recording grid
 * and binds the bottom buttons for layout.
 */
using Zenvitor.AudioEditor;
using Zenvitor.AudioLibrary;
using Zenvitor.AudioPlayer;
using Zenvitor.CommUtilities;
using Zenvitor.CDBurner;
using Zenvitor.RecordAudio;
using Zenvitor.Utils.ID3;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace Zenvitor.AudioRecorder.Controls
{
    public partial class LibraryContent : BaseContent
    {
        private static readonly log4net.ILog s_log = log4net.LogManager.GetLogger("S_LibraryContent");
        /// <summary>
        /// Reserved names: the recording grid is stored in the dictionary under the first, and the
        /// default playlist is created and looked up in the library under the second. Library
        /// playlists carrying either name are skipped when user tabs are built.
        /// </summary>
        public static readonly string RecordPlaylistName = "{RecordedPlaylist}";
        public static readonly string DefaultPlaylistName = "{DefaultPlaylist}";
        /// <summary>
        /// Most recently constructed control. The static entry points forward to it and do nothing
        /// while it is null.
        /// </summary>
        private static LibraryContent instance = null;
        private log4net.ILog log = log4net.LogManager.GetLogger(typeof(LibraryContent));

        /// <summary>
        /// Tabs in display order. LoadPlaylists adds the recording tab at index 0 and the default
        /// tab at index 1, so user playlists start at index 2. The scrolling window, the tab layout
        /// and playlist deletion all rely on that split.
        /// </summary>
        private List<RoundButton> playlistBtns = new List<RoundButton>();
        /// <summary>
        /// Grids keyed by playlist name. The recording grid is stored under RecordPlaylistName even
        /// though its own PlaylistName stays empty.
        /// </summary>
        private Dictionary<string, DataGridViewPlayList> playlists = new Dictionary<string, DataGridViewPlayList>();
        /// <summary>
        /// Recording grid, shared with RecordHelper in the constructor and fed by the recorder
        /// callbacks below.
        /// </summary>
        private DataGridViewPlayList recPlayList = new DataGridViewPlayList();
        private DataGridViewPlayList defaultPlayList = new DataGridViewPlayList();
        /// <summary>
        /// Window of user tabs currently shown. The first index starts at 2, the first user tab.
        /// The last index starts at 1, which is below the range its setter accepts, until
        /// UpdateTopLayout records an overflow.
        /// </summary>
        private int firstShownPlbuttonIndex = 2;
        private int lastShownPlbuttonIndex = 1;
        /// <summary>
        /// Bottom buttons in left-to-right order, filled in OnLoad. UpdateBottomLayout walks this
        /// array backwards to place them.
        /// </summary>
        private CircleButton[] operbuttons;

        /// <summary>
        /// Adds files to a named playlist from outside the control. Nothing happens before an
        /// instance exists, and the recording list is refused as in AddFilesToPlayListInternal.
        /// </summary>
        public static void AddFilesToPlayList(List<string> files, string playlistName)
        {
            if (instance != null)
            {
                instance.AddFilesToPlayListInternal(files, playlistName);
            }
        }

        /// <summary>
        /// Returns every playlist key except the recording one, with the default list under
        /// DefaultPlaylistName rather than its localized label. Returns an empty list when no
        /// instance exists.
        /// </summary>
        public static List<string> GetPlaylistsNames()
        {
            var list = new List<string>();
            if (instance != null)
            {
                instance.GetPlaylistsNames(ref list);
            }

            return list;
        }

        public LibraryContent()
        {
            InitializeComponent();
            this.LoadVisualStyles();
            // Runs once here for the initial texts and layout, and again on every language switch
            // through the static event subscribed next.
            this.OnLanguageChanged();
            LangHelper.LanguageChanged += this.OnLanguageChanged;

            // From here on the static entry points reach this control. Until OnInitialize loads
            // playlists they see an empty dictionary, so AddFilesToPlayListInternal only logs an
            // unknown playlist.
            instance = this; //For static access.

            // The recording grid is handed to RecordHelper before any recorder event can be bound.
            RecordHelper.RecordingPlaylist = recPlayList;
        }

        /// <summary>
        /// Playlists are loaded before recorder events are bound, so a recording that starts
        /// afterwards finds the recording grid already in place.
        /// </summary>
        public override void OnInitialize()
        {
            base.OnInitialize();

            this.LoadPlaylists();
            this.BindRecEvents();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // Drops any selection the recording grid may hold, then makes it the visible list. The
            // setter refreshes the bottom buttons only when the list actually changes.
            recPlayList.ClearSelection();
            this.ShowingPlaylist = recPlayList;

            // Bound after the first refresh, so from now on any visibility change of a bottom
            // button reflows the row.
            this.BindOperButtons();
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            // Both rows are positioned by hand rather than docked, so every resize reruns the top
            // and bottom layouts.
            this.UpdateLayout();
        }

        private void pnlBottom_Paint(object sender, PaintEventArgs e)
        {
            // Draws a one-pixel separator along the top edge of the bottom panel. Using Right - 1
            // keeps the end point inside the client area.
            using (var pen = new Pen(ResMgr.Table.ContentSeperatorColor))
            {
                e.Graphics.DrawLine(pen, pnlOper.ClientRectangle.Left, pnlOper.ClientRectangle.Top,
                    pnlOper.ClientRectangle.Right - 1, pnlOper.ClientRectangle.Top);
            }
        }

        #region Event of Buttons and Menu

        private void listMenu_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Item states are recomputed from the current selection on every opening.
            // Add-to-playlist stays enabled only if some playlist other than the showing one can
            // receive the tracks, and its submenu is rebuilt at the same time.
            this.UpdateContentMenuItemState();

            if (this.cmsiAddToPlaylist.Enabled)
            {
                this.cmsiAddToPlaylist.Enabled = this.LoadPlaylistsForAddingTo(this.ShowingPlaylist);
            }
        }

        private void cmsiPlay_Click(object sender, EventArgs e)
        {
            this.PlaySelectedTrack();
        }

        private void cmsiSearch_Click(object sender, EventArgs e)
        {
            this.SearchSelectedTrack();
        }

        private void cmsiEdit_Click(object sender, EventArgs e)
        {
            this.EditSelectedTrack();
        }

        private void cmsiConvert_Click(object sender, EventArgs e)
        {
            this.ConvertSelectedTrack();
        }

        private void cmsiAddToiTunes_Click(object sender, EventArgs e)
        {
            this.AddSelectedTracksToiTunes();
        }

        private void cmsiIdentify_Click(object sender, EventArgs e)
        {
            IdentifySelectedTracks();
        }

        private void cmsiID3Edit_Click(object sender, EventArgs e)
        {
            this.ID3EditSelectedTrack();
        }

        private void cmsiCDBurn_Click(object sender, EventArgs e)
        {
            this.CDBurnSelectedTracks();
        }

        private void cmsiEditName_Click(object sender, EventArgs e)
        {
            this.EditSelectedTrackName();
        }

        private void cmsiRemove_Click(object sender, EventArgs e)
        {
            this.RemoveSelectedTracks();
        }

        private void cmsiDelete_Click(object sender, EventArgs e)
        {
            this.DeleteSelectedTracks();
        }

        private void cmsiOpenFolder_Click(object sender, EventArgs e)
        {
            this.OpenSelectedTrackFolder();
        }

        private void cmsiSelectAll_Click(object sender, EventArgs e)
        {
            // Works as a toggle: when every row is already selected the same item clears the
            // selection. This matches the invert-selection label set in
            // UpdateContentMenuItemState.
            if (this.ShowingPlaylist != null)
            {
                if (this.ShowingPlaylist.SelectedRows.Count == this.ShowingPlaylist.RowCount)
                {
                    this.DeselectAllItems();
                }
                else
                {
                    this.SelectedAllItems();
                }
            }
        }

        private void btnAddPlaylist_RegionClick(object sender, EventArgs e)
        {
            using (var f = new PlaylistNamingForm())
            {
                // The suggested name counts user playlists from 1. With the recording tab, the
                // default tab and one user tab, Count is 3 and the suggestion ends in 2. The
                // suggestion can still clash with an existing name, which the next check catches.
                f.NameText = LangEx.Get("Playlist") + (this.playlistBtns.Count - 1);
                if (f.ShowDialog(this.OwnerForm) != DialogResult.OK)
                {
                    return;
                }

                // The name is checked against the dictionary keys before the library is touched,
                // so no library playlist is created for a name already in use.
                if (this.playlists.ContainsKey(f.NameText))
                {
                    MessageBoxForm.Show(this.OwnerForm, LangEx.Get("FileNameExist") + " " + f.NameText,
                        LangEx.Get("Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                if (!Library.CreatePlaylist(f.NameText))
                {
                    MessageBoxForm.Show(this.OwnerForm, LangEx.Get("PlaylistCreateNewPlaylist") + ": " + f.NameText,
                        LangEx.Get("Failed"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                // The UI is extended only after the library has created the playlist. The new tab
                // is then scrolled into view and checked.
                this.CreatePlayListOnUI(f.NameText, new DataGridViewPlayList());
                this.UpdateTopLayout();
                this.MakeLastButtonVisible(true);
            }
        }

        private void playlistBtnMenu_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // The recording tab has no playlist actions. The menu is cancelled and its Tag cleared
            // so the item handlers cannot act on a stale tab.
            if (this.playlistBtnMenu.SourceControl == this.btnRecord)
            {
                this.cmsiPlbAddMusic.Enabled =
                    this.cmsiPlbRename.Enabled = this.cmsiPlbDelete.Enabled = false;
                playlistBtnMenu.Tag = null;
                e.Cancel = true;
                return;
            }

            this.cmsiPlbAddMusic.Enabled = true;
            // The default tab can receive music but cannot be renamed or deleted.
            this.cmsiPlbRename.Enabled =  this.cmsiPlbDelete.Enabled = this.playlistBtnMenu.SourceControl != this.btnDefault;

            RoundButton btn = this.playlistBtnMenu.SourceControl as RoundButton;
            if (btn != null)
            {
                // Keeps the tab highlighted while its menu is open; the Closing handler clears the
                // highlight again.
                btn.HoverChecked = true;
            }

            // The clicked tab is stored on the menu. The item handlers read it back through their
            // item's Owner, which is this menu, to learn which playlist they act on.
            playlistBtnMenu.Tag = btn;
        }

        private void playlistBtnMenu_Closing(object sender, ToolStripDropDownClosingEventArgs e)
        {
            // Reads the same source control as the Opening handler, so the highlight set there is
            // removed.
            RoundButton btn = this.playlistBtnMenu.SourceControl as RoundButton;
            if (btn != null)
            {
                btn.HoverChecked = false;
            }
        }

        private void cmsiPlbAddMusic_Click(object sender, EventArgs e)
        {
            // The tab's Tag holds its grid, and the grid's PlaylistName is the library name used
            // for the import. If the browse yields a null or empty list,
            // AddFilesToPlayListInternal returns without changes.
            var btn = cmsiPlbRename.Owner.Tag as RoundButton;
            if (btn != null)
            {
                var dgv = btn.Tag as DataGridViewPlayList;
                if (dgv != null)
                {
                    AddFilesToPlayListInternal(PlayerHelper.BrowseFile(), dgv.PlaylistName);
                }
            }
        }

        private void cmsiPlbRename_Click(object sender, EventArgs e)
        {
            var btn = cmsiPlbRename.Owner.Tag as RoundButton;
            if (btn == null)
            {
                return;
            }
            var dgv = btn.Tag as DataGridViewPlayList;
            if (dgv == null)
            {
                return;
            }

            // newName stays empty when the dialog is cancelled, and the next check treats that
            // like an unchanged name.
            string newName = "";
            using (var f = new PlaylistNamingForm())
            {
                f.NameText = dgv.PlaylistName;
                f.Renaming = true;
                if (f.ShowDialog(this.OwnerForm) == DialogResult.OK)
                {
                    newName = f.NameText;
                }
            }

            if (string.IsNullOrEmpty(newName) || newName == dgv.PlaylistName)
            {
                return;
            }

            string msg = "";
            // The library is renamed first. On failure its message is logged and shown, and the
            // tab keeps the old name.
            if (!Library.RenamePlaylist(dgv.PlaylistName, newName, ref msg))
            {
                log.ErrorFormat("Failed to rename playlist, {0}, {1}, {2}.",
                    dgv.PlaylistName, newName, msg);
                string title = string.Format("{0}\n{1}", LangEx.Get("RenamePlaylistFailed"), msg);
                MessageBoxForm.Show(this.OwnerForm, title, LangEx.Get("Error"),
                    MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            // The dictionary is keyed by name, so the entry is removed and re-added under the new
            // name. The new tab text changes the tab's width, hence the relayout.
            this.playlists.Remove(dgv.PlaylistName);
            dgv.PlaylistName = newName;
            this.playlists.Add(dgv.PlaylistName, dgv);
            btn.CustomText = newName;

            this.UpdateTopLayout();
        }

        private void cmsiPlbDelete_Click(object sender, EventArgs e)
        {
            var btn = cmsiPlbRename.Owner.Tag as RoundButton;
            if (btn == null)
            {
                return;
            }
            var dgv = btn.Tag as DataGridViewPlayList;
            if (dgv == null)
            {
                return;
            }

            // Deletion needs an explicit Yes; any other answer leaves both the library and the UI
            // untouched.
            if (DialogResult.Yes != MessageBoxForm.Show(this.OwnerForm, LangEx.Get("DeletePlaylistConfirm"),
                LangEx.Get("Confirm"), MessageBoxButtons.YesNo, MessageBoxIcon.Question))
            {
                return;
            }

            string msg = "";
            // Nothing on the UI changes unless the library deletion succeeds.
            if (!Library.DeletePlaylist(dgv.PlaylistName, ref msg))
            {
                MessageBoxForm.Show(this.OwnerForm, string.Format("{0} {1}\n{2}", LangEx.Get("DeletePlaylistFailed"),
                                dgv.PlaylistName, msg), 
                                LangEx.Get("Errro"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            int index = -1;
            // The search starts at index 2 because the recording and default tabs cannot be
            // deleted.
            for (int i = 2; i < this.playlistBtns.Count; i++)
            {
                if (this.playlistBtns[i] == btn)
                {
                    index = i;
                    break;
                }
            }

            if (index == -1)
            {
                log.ErrorFormat("Button of playlist not found, this should not happen.");
                return;
            }

            this.playlistBtns.RemoveAt(index);

            // If the deleted list was the player's current playlist, the player's reference is
            // cleared before the grid is dropped.
            if (this.playlists.ContainsKey(dgv.PlaylistName))
            {
                if (PlayerHelper.PlayingPlaylist == this.playlists[dgv.PlaylistName])
                {
                    PlayerHelper.PlayingPlaylist = null;
                }
                this.playlists.Remove(dgv.PlaylistName);
            }

            pnlList.Controls.Remove(dgv);
            this.pnlTop.Controls.Remove(btn);
            this.UpdateTopLayout();
            // Checks the tab left of the deleted one. Index is at least 2 and Count was above
            // index before removal, so index - 1 is always in range. Deleting A from [recording,
            // default, A, B] removes index 2 and checks the default tab at index 1.
            if (this.playlistBtns.Count > index - 1)
            {
                this.OnPlaylistButtonClick(this.playlistBtns[index - 1], EventArgs.Empty);
            }
        }

        #endregion

        #region Audio recording

        /// <summary>
        /// Binds to the recorder's events. Each handler below does its grid work inside
        /// SafeInvokeCallback.
        /// </summary>
        private void BindRecEvents()
        {
            Rec.onStart += this.OnRecStart;
            Rec.onError += this.OnRecError;
            Rec.onRecording += this.OnRecRecording;
            Rec.onPaused += this.OnRecPaused;
            Rec.onStopped += this.OnRecStopped;
        }

        /// <summary>
        /// A new recording gets a row at once. CanOperate false keeps the actions that check it
        /// away from the file while it is being written.
        /// </summary>
        private void OnRecStart(string outputFile)
        {
            log.InfoFormat("Rec start: {0}", outputFile);

            if (string.IsNullOrEmpty(outputFile))
            {
                return;
            }

            var track = new Track(outputFile);
            track.DateAdded = DateTime.Now.ToString();
            track.Status = TrackStatus.Recording;
            track.CanOperate = false;

            SafeInvokeCallback(new MethodInvoker(() =>
            {
                this.recPlayList.AddTrack(track);
            }), false);
        }

        private void OnRecError(enumErrorCode erroCode, string message)
        {
            SafeInvokeCallback(new MethodInvoker(() =>
            {
                int index;
                // The error callback carries no file name, so the row is found through
                // RecordHelper.RecordingFile.
                var track = FindRecTrackWithLog(RecordHelper.RecordingFile, "Rec error", out index);
                if (track != null)
                {
                    track.Status = TrackStatus.Failed;
                    this.recPlayList.UpdateTrack(track, index, TrackInfoMask.Status);
                }
            }), false);
        }

        private void OnRecRecording(long duration, long size)
        {
            var invoker = new MethodInvoker(() =>
            {
                int index;
                var track = FindRecTrackWithLog(RecordHelper.RecordingFile, "Rec recording", out index);
                if (track != null)
                {
                    track.Duration = duration;
                    track.Size = size;                    

                    // Each progress tick repaints only duration and size. Status is added to the
                    // mask when the row was in another state, for example Paused, so a resumed
                    // recording shows as recording again.
                    TrackInfoMask mask = TrackInfoMask.Duration | TrackInfoMask.Size;

                    if (track.Status != TrackStatus.Recording)
                    {
                        track.Status = TrackStatus.Recording;
                        mask = TrackInfoMask.Size | TrackInfoMask.Duration | TrackInfoMask.Status;
                    }

                    this.recPlayList.UpdateTrack(track, index, mask);
                }
            });

            SafeInvokeCallback(invoker, false);
        }

        private void OnRecPaused(long millisecond)
        {
            SafeInvokeCallback(new MethodInvoker(() =>
            {
                int index;
                var track = FindRecTrackWithLog(RecordHelper.RecordingFile, "Rec paused", out index);
                if (track != null)
                {
                    track.Status = TrackStatus.Paused;
                    this.recPlayList.UpdateTrack(track, index, TrackInfoMask.Status);
                }
            }), false);
        }

        private void OnRecStopped(enumRecStopType stopType, string outputFile, bool fileDeleted, long duration, long size)
        {
            // A recording is discarded when the recorder already deleted the file or the duration
            // is below 1000. The log line reports 1 for the first reason and 2 for the second.
            bool discard = fileDeleted || duration < 1000L; // Discard temp rec files.
            if (discard)
            {
                log.InfoFormat("Discard rec file for {0}.", fileDeleted ? 1 : 2);
            }

            SafeInvokeCallback(new MethodInvoker(() =>
            {
                int index;
                var track = FindRecTrackWithLog(outputFile, "Rec stopped", out index);
                // A discarded recording loses its row. A kept one is appended to the library's
                // recording list before its row is finalized.
                if (discard)
                {
                    this.recPlayList.RemoveTrack(track);
                }
                else
                {
                    this.AddFileToLibraryRecordPlaylist(outputFile);
                    if (track != null)
                    {
                        track.Duration = duration;
                        track.Size = size;
                        track.Status = TrackStatus.Done;
                        // Completion unlocks the track for all actions and for identification.
                        track.CanOperate = true;
                        track.CanIdentify = true;

                        this.recPlayList.UpdateTrack(track, index, TrackInfoMask.Duration | TrackInfoMask.Size | TrackInfoMask.Status);

                        // Automatic identification runs only when it is configured and
                        // identification is currently possible.
                        if (AppConfig.RecAutoIdentify && MusicIdentifyHelper.CanIdentify)
                        {
                            this.IdentifyTrack(track, this.recPlayList);
                        }
                    }
                }

                // Refreshed because the finished track may now make the bottom buttons usable.
                this.UpdateOperButtonsState();
            }), false);
        }

        #endregion

        #region Internal function

        #region Tracks control

        /// <summary>
        /// Builds the tabs in a fixed order: the recording list, the default list, then every other
        /// library playlist in library order. If the library returns no playlists at all, nothing
        /// is created, not even the recording tab.
        /// </summary>
        private void LoadPlaylists()
        {
            var playlists = Library.GetPlaylists();
            if (playlists == null || playlists.Length == 0)
            {
                log.Error("Not got playlist from library.");
                return;
            }

            this.CreatePlayListOnUI("", this.recPlayList);

            bool defaultExist = false;
            foreach (var item in playlists)
            {
                if (item.Key == DefaultPlaylistName)
                {
                    defaultExist = true;
                    break;
                }
            }
            if(!defaultExist)
            {
                // The default playlist is created in the library when it is missing, without
                // checking the result. Its tab is added either way.
                Library.CreatePlaylist(DefaultPlaylistName);
            }
            this.CreatePlayListOnUI(DefaultPlaylistName, defaultPlayList);

            foreach (var item in playlists)
            {
                // Empty names and the two reserved names are skipped because their tabs already
                // exist.
                if (!string.IsNullOrEmpty(item.Key) && item.Key != RecordPlaylistName && item.Key != DefaultPlaylistName)
                {
                    this.CreatePlayListOnUI(item.Key, new DataGridViewPlayList());
                }
            }
        }

        /// <summary>
        /// Registers a grid under its name, creates or reuses its tab, wires the grid events and
        /// starts loading tracks in the background. A null grid or an already registered name is
        /// ignored. An empty name registers the grid under RecordPlaylistName.
        /// </summary>
        private void CreatePlayListOnUI(string name, DataGridViewPlayList dgv)
        {
            if (dgv == null || this.playlists.ContainsKey(name))
            {
                return;
            }

            dgv.SelectRowOnRightClick = true;

            if (string.IsNullOrEmpty(name))
            {
                this.playlists.Add(RecordPlaylistName, dgv);
            }
            else
            {
                this.playlists.Add(name, dgv);
            }

            RoundButton btn = this.CreatePlaylistButton(name);

            dgv.CheckColumnIndex = 0;
            // PlaylistName keeps the name exactly as passed, so the recording grid keeps an empty
            // PlaylistName.
            dgv.PlaylistName = name;

            // Bind events
            dgv.CellEndEdit += this.OnDataGridViewCellEndEdit;
            dgv.SelectionChanged += this.OnDataGridViewSelectionChanged;
            dgv.HotKeyEvent += this.OnDataGridViewHotkey;

            // The Tag links the tab to its grid; tab switching, the tab menu and deletion all
            // depend on this link.
            btn.Tag = dgv;
            this.playlistBtns.Add(btn);

            pnlTop.Controls.Add(btn);
            pnlList.Controls.Add(dgv);

            // Tracks are loaded on a worker task and added to the grid in batches on the UI
            // thread, with a 10 ms pause between batches.
            Task.Factory.StartNew(() =>
            {
                var tracks = Track.LoadFromLibPlaylist(name);
                if (tracks != null)
                {
                    var smallTracks = new List<Track>();
                    for (int i = 0; i < tracks.Count; i++)
                    {
                        smallTracks.Add(tracks[i]);
                        // A batch is flushed at each index that is a nonzero multiple of 100 and
                        // at the last index. With 250 tracks the grid gets 101 tracks (0 to 100),
                        // then 100 (101 to 200), then 49 (201 to 249). A single track is flushed
                        // at once because index 0 is also the last.
                        if (i == 0 || i % 100 != 0) // Why load first track first? Because probably only one track.
                        {
                            if (i < tracks.Count - 1)
                            {
                                continue;
                            }
                        }

                        SafeInvokeCallback(new MethodInvoker(() =>
                        {
                            dgv.AddTracks(smallTracks);
                        }), false);
                        Application.DoEvents();
                        Thread.Sleep(10);

                        smallTracks.Clear();
                    }
                }
            });
        }

        /// <summary>
        /// The recording and default names reuse the tabs built in the designer. Any other name
        /// gets a new tab carrying the playlist menu. A click handler is attached in every case.
        /// </summary>
        private RoundButton CreatePlaylistButton(string name)
        {
            if (string.IsNullOrEmpty(name) || name == RecordPlaylistName)
            {
                this.btnRecord.RegionClick += this.OnPlaylistButtonClick;
                return this.btnRecord;
            }

            if (name == DefaultPlaylistName)
            {
                this.btnDefault.RegionClick += this.OnPlaylistButtonClick;
                return this.btnDefault;
            }

            var btn = new RoundButton
            {
                CustomText = name,
                ContextMenuStrip = this.playlistBtnMenu
            };
            btn.RegionClick += this.OnPlaylistButtonClick;

            return btn;
        }

        /// <summary>
        /// Checks only the clicked tab, shows only its grid and makes that grid the showing list.
        /// Every other tab is unchecked and its grid hidden.
        /// </summary>
        private void OnPlaylistButtonClick(object sender, EventArgs e)
        {
            foreach (var button in this.playlistBtns)
            {
                button.IsChecked = sender == button;

                var dgv = button.Tag as DataGridViewPlayList;
                if (dgv != null)
                {
                    dgv.Visible = button.IsChecked;
                    if (dgv.Visible)
                    {
                        this.ShowingPlaylist = dgv;
                    }
                }
            }
        }

        /// <summary>
        /// Finishes an inline rename. The cell is made read-only again, and unless the file is
        /// renamed on disk the cell goes back to the old name.
        /// </summary>
        private void OnDataGridViewCellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            var dgv = sender as DataGridViewPlayList;
            if (dgv == null)
            {
                return;
            }

            var cell = dgv[e.ColumnIndex, e.RowIndex];
            if (cell == null)
            {
                return;
            }

            cell.ReadOnly = true;
            var track = dgv.GetTrackOfRow(e.RowIndex);
            if (track == null)
            {
                return;
            }

            string oriFileName = track.FileName;

            // Locked tracks, which this class sets while recording or identifying, and empty edits
            // both restore the original name.
            if (!track.CanOperate)
            {
                cell.Value = oriFileName;
                return;
            }

            if (cell.Value == null)
            {
                cell.Value = oriFileName;
                return;
            }

            // Illegal characters are stripped and the original extension is appended again, so the
            // user edits only the title. Entering x on a track whose FileExt is mp3 asks for
            // x.mp3.
            var newFileName = FileNameHelper.RemoveErrorChars(cell.Value.ToString());
            var newFileNameWithExt = track.FileExt == "" ? newFileName : newFileName + "." + track.FileExt;

            var oldFullPath = track.FullPath;
            bool alreadyExist = false;
            // The library entry is updated only after the disk rename succeeds. A clash with an
            // existing file is reported; any other failure silently restores the name.
            if (Track.RenameTrack(track, newFileNameWithExt, ref alreadyExist))
            {
                cell.Value = track.FileName;
                Library.RenameFileName(oldFullPath, track.FullPath, dgv.PlaylistName);
            }
            else
            {
                if (alreadyExist)
                {
                    MessageBoxForm.Show(string.Format("{0}\n{1}",
                        LangEx.Get("FileNameExist"), System.IO.Path.Combine(track.Directory, newFileNameWithExt)),
                        LangEx.Get("Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                cell.Value = oriFileName;
            }
        }

        private void OnDataGridViewSelectionChanged(object sender, EventArgs e)
        {
            // Selection changes in hidden grids are ignored, so only the visible list drives the
            // bottom buttons.
            if (sender == this.ShowingPlaylist)
            {
                this.UpdateOperButtonsState();
            }
        }

        private void OnDataGridViewHotkey(object sender, DataGridViewEx.HotKeyEventArgs e)
        {
            var dgv = sender as DataGridViewPlayList;
            if (dgv == null || dgv != this.ShowingPlaylist)
            {
                return;
            }

            // Delete removes tracks from the list only, and Shift+Delete also sends the files to
            // the recycle bin. F2 starts an inline rename and Ctrl+A selects every row.
            switch (e.KeyData)
            {
                case Keys.Delete:
                    this.RemoveSelectedTracks();
                    break;
                case Keys.F2:
                    this.EditSelectedTrackName();
                    break;
                case Keys.Control | Keys.A:
                    SelectedAllItems();
                    break;
                case Keys.Shift | Keys.Delete:
                    this.DeleteSelectedTracks();
                    break;
            }
        }

        #endregion

        #region Operate buttons down below

        private void BindOperButtons()
        {
            // Order matters: UpdateBottomLayout puts the last entry at the right edge and works
            // leftwards.
            this.operbuttons = new CircleButton[]
            {
                this.btnPlay,
                this.btnAddLocalMusic,
                this.btnConvert,
                this.btnEditAudio,
                this.btnAddItunes,
                this.btnEditName,
                this.btnRemove,
                this.btnDelete,
                this.btnIdentify,
                this.btnID3Edit,
                this.btnOpenFolder,
                this.btnTask,
            };

            foreach (var item in this.operbuttons)
            {
                // UpdateOperButtonsState shows and hides btnAddLocalMusic, so any visibility
                // change reflows the row to open or close its slot.
                item.VisibleChanged += (c, e) => this.UpdateBottomLayout();
            }
        }

        private void btnAddLocalMusic_RegionClick(object sender, EventArgs e)
        {
            // Local music cannot be added to the recording list.
            if (this.ShowingPlaylist != null && this.ShowingPlaylist != recPlayList)
            {
                this.AddFilesToPlayListInternal(PlayerHelper.BrowseFile(), this.ShowingPlaylist.PlaylistName);
            }
        }

        private void btnTask_RegionClick(object sender, EventArgs e)
        {
            ScheduleForm.ShowForm(this.OwnerForm);
        }

        private void btnOpenFolder_RegionClick(object sender, EventArgs e)
        {
            this.OpenSelectedTrackFolder();
        }

        private void btnIdentify_RegionClick(object sender, EventArgs e)
        {
            IdentifySelectedTracks();
        }

        private void btnDelete_RegionClick(object sender, EventArgs e)
        {
            this.DeleteSelectedTracks();
        }

        private void btnRemove_RegionClick(object sender, EventArgs e)
        {
            this.RemoveSelectedTracks();
        }

        private void btnEditName_RegionClick(object sender, EventArgs e)
        {
            this.EditSelectedTrackName();
        }

        private void btnAddItunes_RegionClick(object sender, EventArgs e)
        {
            this.AddSelectedTracksToiTunes();
        }

        private void btnEditAudio_RegionClick(object sender, EventArgs e)
        {
            this.EditSelectedTrack();
        }

        private void btnConvert_RegionClick(object sender, EventArgs e)
        {
            this.ConvertSelectedTrack();
        }

        private void btnPlay_RegionClick(object sender, EventArgs e)
        {
            this.PlaySelectedTrack();
        }

        private void btnID3Edit_RegionClick(object sender, EventArgs e)
        {
            this.ID3EditSelectedTrack();
        }

        #endregion Operate buttons down below

        #region Operation functions for tracks

        /// <summary>
        /// Exposes the visible grid to the base class as the preferred playlist.
        /// </summary>
        public override IPlayList PerferedPlaylist
        {
            get { return this.ShowingPlaylist; }
        }

        private DataGridViewPlayList ShowingPlaylist
        {
            get
            {
                return this.showingPlaylist;
            }
            // Button states are refreshed only when a different list becomes the showing one.
            set
            {
                if (this.showingPlaylist != value)
                {
                    this.showingPlaylist = value;
                    this.UpdateOperButtonsState();
                }
            }
        }

        private DataGridViewPlayList showingPlaylist;

        /// <summary>
        /// Returns the full paths of selected tracks that can be operated on. Returns null when no
        /// list is showing or nothing is selected, but an empty list when every selected track is
        /// locked.
        /// </summary>
        private List<string> GetCurrentSelectedFiles()
        {
            if (this.ShowingPlaylist != null)
            {
                var tracks = this.ShowingPlaylist.SeletedTracks;
                if (tracks != null && tracks.Count > 0)
                {
                    var paths = new List<string>();
                    foreach (var track in tracks)
                    {
                        if (track != null && track.CanOperate)
                        {
                            paths.Add(track.FullPath);
                        }
                    }

                    return paths;
                }
            }

            return null;
        }

        private void PlaySelectedTrack()
        {
            if (this.ShowingPlaylist != null)
            {
                int index;
                // Plays the first selected track. A locked track is ignored and a missing file is
                // reported.
                var track = this.ShowingPlaylist.GetFirstSelectedTrack(out index);
                if (track == null || !track.CanOperate)
                {
                    return;
                }

                if (!track.FileExists)
                {
                    WarnFileNotExist(track.FullPath);
                    return;
                }

                // The grid's playing index and the player's playlist are set before playback
                // starts.
                this.ShowingPlaylist.SetCurrentIndexPlaying(index);
                PlayerHelper.PlayingPlaylist = this.ShowingPlaylist;
                PlayerHelper.Play(track);
            }
        }

        private void EditSelectedTrack()
        {
            if (this.ShowingPlaylist != null)
            {
                int index;
                var track = this.ShowingPlaylist.GetFirstSelectedTrack(out index);
                if (track == null || !track.CanOperate)
                {
                    return;
                }

                if (!track.FileExists)
                {
                    WarnFileNotExist(track.FullPath);
                    return;
                }

                // The editor is modal and is disposed once it closes.
                using (var editor = new AudioEditorForm())
                {
                    editor.FileObj = track;
                    editor.ShowDialog(this.OwnerForm);
                }
            }
        }

        private void SearchSelectedTrack()
        {
            if (this.ShowingPlaylist != null)
            {
                int index;
                var track = this.ShowingPlaylist.GetFirstSelectedTrack(out index);
                if (track != null)
                {
                    // Searches by the file title and, unlike the other actions, does not check
                    // CanOperate.
                    SearchContent.Search(track.FileTitle);
                }
            }
        }

        private void ConvertSelectedTrack()
        {
            // Convert, iTunes and CD burn each hand the operable selected paths to a modal form.
            // With no list showing or nothing selected, no form opens.
            var files = this.GetCurrentSelectedFiles();
            if (files != null)
            {
                using (var f = new ConvertorForm())
                {
                    f.PreAddFiles = files;
                    f.ShowDialog(this.OwnerForm);
                }
            }
        }

        private void AddSelectedTracksToiTunes()
        {
            var files = this.GetCurrentSelectedFiles();
            if (files != null)
            {
                using (var f = new iTunesForm())
                {
                    f.PreAddFiles = files;
                    f.ShowDialog(this.OwnerForm);
                }
            }
        }

        private void ID3EditSelectedTrack()
        {
            var showingList = ShowingPlaylist;
            if (showingList == null)
            {
                return;
            }

            // ID3 editing uses the last selected track and checks the file on disk directly.
            // Unsupported formats are skipped silently.
            var track = showingList.GetLastSelectedTrack();
            if (track == null || !track.CanOperate)
            {
                return;
            }

            if (!File.Exists(track.FullPath))
            {
                WarnFileNotExist(track.FullPath);
                return;
            }

            if (Zenvitor.Utils.ID3.Tag.IsSupportedFormat(track.FullPath))
            {
                using (var editor = new ID3EditForm())
                {
                    editor.TrackFile = track;
                    editor.ShowDialog(this.OwnerForm);

                    // Every column of the row is refreshed after the dialog closes, whatever the
                    // dialog result.
                    showingList.UpdateTrack(track, TrackInfoMask.All);
                }
            }
        }

        private void CDBurnSelectedTracks()
        {
            var files = this.GetCurrentSelectedFiles();
            if (files != null)
            {
                using (var f = new CDBurnerForm())
                {
                    f.PreAddFiles = files;
                    f.ShowDialog(this.OwnerForm);
                }
            }
        }

        private void EditSelectedTrackName()
        {
            if (this.ShowingPlaylist != null)
            {
                // Rename uses the last selected track and starts the grid's inline editor. The
                // outcome arrives later through OnDataGridViewCellEndEdit.
                var track = this.ShowingPlaylist.GetLastSelectedTrack();
                if (track == null || !track.CanOperate)
                {
                    return;
                }
                
                if (!track.FileExists)
                {
                    WarnFileNotExist(track.FullPath);
                    return;
                }

                this.ShowingPlaylist.BeginEditTrackName(track);
            }
        }

        private void RemoveSelectedTracks()
        {
            if (this.ShowingPlaylist != null)
            {
                if (MessageBoxForm.Show(this.OwnerForm, LangEx.Get("RemoveItemsTip"),
                        LangEx.Get("Confirm"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                {
                    return;
                }

                // Rows are taken out of the grid first, and their paths are then removed from the
                // library playlist. Locked tracks are included, because
                // RemoveSelectedTracksFromList does not check CanOperate.
                var filesToRemove = this.RemoveSelectedTracksFromList(false);
                if (filesToRemove.Count > 0)
                {
                    Library.RemoveFilesFromPlaylist(filesToRemove.ToArray(), false, this.ShowingPlaylist.PlaylistName);
                }
                this.ShowingPlaylist.ClearSelection();
            }
        }

        private void DeleteSelectedTracks()
        {
            if (this.ShowingPlaylist != null)
            {
                if (MessageBoxForm.Show(this.OwnerForm, LangEx.Get("DeleteItemsTip"),
                        LangEx.Get("Confirm"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                {
                    return;
                }

                // Only operable selected tracks are deleted. Files already missing from disk are
                // skipped and keep their rows.
                var files = this.GetCurrentSelectedFiles();
                if (files == null || files.Count == 0)
                {
                    return;
                }

                foreach (var file in files)
                {
                    if (System.IO.File.Exists(file))
                    {
                        try
                        {
                            // The player's current track is not sent to the recycle bin here.
                            // While it is playing it stays with a message. Otherwise it leaves the
                            // grid and the library playlist, but its file remains.
                            if (PlayerHelper.PlayingTrack != null && PlayerHelper.PlayingTrack.FullPath == file)
                            {
                                if(Player.Status == enumPlayerState.Playing)
                                {
                                    MessageBoxForm.Show(this.FindForm(), LangEx.Get("DelPlayingFileTip") + "\n" + file, "", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    continue;
                                }
                                else
                                {
                                    this.ShowingPlaylist.RemoveTrack(file);
                                    Library.RemoveFilesFromPlaylist(new string[] { file }, false, ShowingPlaylist.PlaylistName);
                                }
                            }
                            else
                            {
                                // Any other file leaves the grid and the library playlist before
                                // it goes to the recycle bin. An exception for one file is caught
                                // and the loop moves on to the next.
                                this.ShowingPlaylist.RemoveTrack(file);
                                Library.RemoveFilesFromPlaylist(new string[] { file }, false, ShowingPlaylist.PlaylistName);
                                Zenvitor.CommUtilities.Utils.SendFileToRecycleBin(file);
                            }

                        }
                        catch
                        {

                        }

                    }
                }

                this.ShowingPlaylist.ClearSelection();
            }
        }

        /// <summary>
        /// Takes the selected rows out of the grid and returns their paths. With forDelete true
        /// each track also gets OnDeleting. The result is an empty list, not null, when nothing was
        /// removed.
        /// </summary>
        private List<string> RemoveSelectedTracksFromList(bool forDelete)
        {
            var list = new List<string>();
            List<Track> tracks = this.ShowingPlaylist.RemoveCustomSelected();

            if (tracks == null || tracks.Count == 0)
            {
                return list;
            }

            foreach (var track in tracks)
            {
                if (track != null)
                {
                    list.Add(track.FullPath);

                    if (forDelete)
                    {
                        track.OnDeleting();
                    }
                }
            }

            return list;
        }

        private void OpenSelectedTrackFolder()
        {
            // With no selection, or no list showing, the recording output folder opens instead.
            var track = this.ShowingPlaylist != null ? this.ShowingPlaylist.GetLastSelectedTrack() : null;
            if (track != null)
            {
                FileDirectoryHelper.OpenDirectory(track.Directory, track.FullPath);
            }
            else
            {
                FileDirectoryHelper.OpenDirectory(AppConfig.RecOutputDir, "");
            }
        }

        private void UpdateOperButtonsState()
        {
            // The task and folder buttons are usable in every state.
            this.btnTask.Enabled = true;

            this.btnOpenFolder.Enabled = true;

            this.btnAddLocalMusic.Enabled = this.btnAddLocalMusic.Visible
                = this.ShowingPlaylist != null && this.ShowingPlaylist != recPlayList;

            // Track actions need at least one operable selected track. ID3 editing depends only on
            // the format of the last selected track.
            this.btnEditName.Enabled = this.btnRemove.Enabled = this.btnDelete.Enabled
                = this.btnIdentify.Enabled = this.btnAddItunes.Enabled =
                this.btnEditAudio.Enabled = this.btnConvert.Enabled = this.btnPlay.Enabled = this.HasOperatableTrack();
            var track = this.ShowingPlaylist?.GetLastSelectedTrack();
            this.btnID3Edit.Enabled = track != null && Zenvitor.Utils.ID3.Tag.IsSupportedFormat(track.FullPath);
        }

        private void UpdateContentMenuItemState()
        {
            // Select-all is offered only on a non-empty list. When every row is already selected
            // it turns into invert selection, matching the toggle in cmsiSelectAll_Click.
            this.cmsiSelectAll.Enabled = this.ShowingPlaylist != null && this.ShowingPlaylist.RowCount > 0;
            if (this.cmsiSelectAll.Enabled && this.ShowingPlaylist.RowCount == this.ShowingPlaylist.SelectedRows.Count)
            {
                this.cmsiSelectAll.SetImages(ResMgr.Table.EditorInvertSelNormal, ResMgr.Table.EditorInvertSelHover);
                this.cmsiSelectAll.Text = LangEx.Get("EditormenuInvertSelection");
            }
            else
            {
                this.cmsiSelectAll.SetImages(ResMgr.Table.ContentMenuSelectAllNormal, ResMgr.Table.ContentMenuSelectAllHover);
                this.cmsiSelectAll.Text = LangEx.Get("SelectAll");
            }


            this.cmsiPlay.Enabled = this.cmsiAddToPlaylist.Enabled = this.cmsiEdit.Enabled =
                this.cmsiConvert.Enabled = this.cmsiAddToiTunes.Enabled = this.cmsiEditName.Enabled = this.cmsiRemove.Enabled
                = this.cmsiDelete.Enabled = this.cmsiIdentify.Enabled = this.cmsiCDBurn.Enabled = this.cmsiID3Edit.Enabled = this.HasOperatableTrack();
            // Search is hidden unless the first selected track is operable.
            this.cmsiSearch.Visible = false;

            if (this.ShowingPlaylist != null)
            {
                int selRow;
                var track = this.ShowingPlaylist.GetFirstSelectedTrack(out selRow);
                if (track != null && track.CanOperate)
                {
                    this.cmsiSearch.Visible = true;
                }
            }


            // The ID3 item is evaluated again last, from the last selected track's format, and
            // this overrides the operable-track result set above.
            var t = this.ShowingPlaylist.GetLastSelectedTrack();
            this.cmsiID3Edit.Enabled = t != null && Zenvitor.Utils.ID3.Tag.IsSupportedFormat(t.FullPath);
        }

        /// <summary>
        /// Returns true as soon as any selected track is operable, and false when nothing is
        /// showing or nothing is selected.
        /// </summary>
        private bool HasOperatableTrack()
        {
            if (this.ShowingPlaylist != null)
            {
                var tracks = ShowingPlaylist.SeletedTracks;
                if (tracks != null)
                {
                    foreach (var track in tracks)
                    {
                        if (track != null && track.CanOperate)
                        {
                            return true;
                        }
                    }
                }
            }

            return false;
        }

        #endregion

        #region Operation functions for tracks

        /// <summary>
        /// Looks up a recording row by path. On an empty path or no match it logs with desc,
        /// returns null and leaves index at -1.
        /// </summary>
        private Track FindRecTrackWithLog(string file, string desc, out int index)
        {
            index = -1;
            if (string.IsNullOrEmpty(file))
            {
                this.log.WarnFormat("{0}, file is empty.", desc);
                return null;
            }

            var track = this.recPlayList.FindTrack(file, out index);
            if (track == null)
            {
                this.log.ErrorFormat("{0}, track not found in list: {1}.", desc, file);
                return null;
            }

            return track;
        }

        /// <summary>
        /// Uses the same empty name that CreatePlayListOnUI passes to Track.LoadFromLibPlaylist for
        /// the recording grid. A failure is only logged.
        /// </summary>
        private void AddFileToLibraryRecordPlaylist(string file)
        {
            if (!string.IsNullOrEmpty(file))
            {
                if (!Library.AppendFiles(new string[] { file }, ""))
                {
                    this.log.Error("Failed to add file(s) to recording list.");
                }
            }
        }

        /// <summary>
        /// Adds files to a user or default playlist, first in the library and then in the grid.
        /// Returns false for empty input, for the recording list or for an unknown name.
        /// </summary>
        private bool AddFilesToPlayListInternal(List<string> files, string playlistName)
        {
            if (files == null || files.Count == 0)
            {
                return false;
            }

            if (string.IsNullOrEmpty(playlistName) || playlistName == RecordPlaylistName)
            {
                log.Warn("Trying to add files to recording list, sth. must be wrong.");
                return false;
            }

            if (!this.playlists.ContainsKey(playlistName) || this.playlists[playlistName] == null)
            {
                this.log.ErrorFormat("Unknown play list, {0}.", playlistName);
                return false;
            }

            var playlist = this.playlists[playlistName];

            var fileList = new List<string>();
            // Files already in the grid are dropped. Adding [a, b] to a list that holds a passes
            // only b on. If every file is already present, the library is still called with an
            // empty array.
            foreach (var file in files)
            {
                if (!playlist.ContainTrack(file))
                {
                    fileList.Add(file);
                }
            }

            if (!Library.AppendFiles(fileList.ToArray(), playlistName))
            {
                this.log.ErrorFormat("Failed to add files to library.");
                return false;
            }

            // The grid changes only after the library has accepted the files.
            this.playlists[playlistName].AddTracks(fileList);

            return true;
        }

        /// <summary>
        /// Fills names with every dictionary key except the recording one. The list is cleared
        /// first, so whatever the caller put in it is lost.
        /// </summary>
        private void GetPlaylistsNames(ref List<string> names)
        {
            names.Clear();
            foreach (var kvp in this.playlists)
            {
                if (kvp.Key != RecordPlaylistName)
                {
                    names.Add(kvp.Key);
                }
            }
        }

        private void IdentifySelectedTracks()
        {
            if (this.ShowingPlaylist == null)
            {
                return;
            }

            var tracks = this.ShowingPlaylist.SeletedTracks;
            // When a single selected file is missing, the user is warned. With several, missing
            // files are skipped quietly by IdentifyTrack. WarnTrial can stop the whole batch.
            if (tracks.Count == 0)
            {
                return;
            }

            if (tracks.Count == 1 && !tracks[0].FileExists)
            {
                WarnFileNotExist(tracks[0].FullPath);
                return;
            }

            if (!MusicIdentifyHelper.WarnTrial(this.OwnerForm))
            {
                return;
            }

            // Each track gets its own worker thread.
            foreach (var track in tracks)
            {
                this.IdentifyTrack(track, this.ShowingPlaylist);
            }
        }

        private void IdentifyTrack(Track track, DataGridViewPlayList ownerPlaylist)
        {
            if (ownerPlaylist == null || track == null || !track.FileExists || !track.CanIdentify 
                || !track.CanOperate)
            {
                return;
            }

            // A playing track is stopped first. The UI thread then sleeps 50 ms at a time, pumping
            // messages, until the player reports no current track.
            if (track == PlayerHelper.PlayingTrack)
            {
                PlayerHelper.Stop();
                while (PlayerHelper.PlayingTrack != null)
                {
                    Thread.Sleep(50);
                    Application.DoEvents();
                }
            }

            // The row shows Identifying, and the track is locked from other actions until the
            // worker finishes.
            track.Status = TrackStatus.Identifying;
            ownerPlaylist.UpdateTrack(track, TrackInfoMask.Status);

            track.CanOperate = false;
            // Identification runs on a new thread, and its result is applied on the UI thread.
            // There the track is unlocked and its status reset to None whether or not a tag was
            // found; a found tag also refreshes every column.
            var thread = new Thread(() =>
            {
                var tag = MusicIdentifyHelper.IdentifyMusicFile(track.FullPath, this.OwnerForm);

                SafeInvokeCallback(new MethodInvoker(() =>
                {
                    if (tag != null)
                    {
                        this.UpdateTrackWithID3Tag(track, tag);
                    }

                    track.Status = TrackStatus.None;
                    track.CanOperate = true;
                    ownerPlaylist.UpdateTrack(track, TrackInfoMask.Status 
                        | (tag != null ? TrackInfoMask.All : TrackInfoMask.Status));
                }), false);
            });
            thread.Start();
        }

        private void UpdateTrackWithID3Tag(Track track, ID3Tag tag)
        {
            if (track == null || tag == null)
            {
                return;
            }

            // A tag title renames the file to a title not yet used in its folder, and the library
            // path is updated to match. A failed rename leaves the file name as it was.
            if (!string.IsNullOrEmpty(tag.Title))
            {
                string newTitle = FileNameHelper.GetFileTitleNotExist(track.Directory, tag.Title, track.FileExt);
                string oldFullPath = track.FullPath;
                if (!string.IsNullOrEmpty(newTitle))
                {
                    bool nop = false;
                    if (Track.RenameTrack(track, newTitle + "." + track.FileExt, ref nop))
                    {
                        Library.RenameFileName(oldFullPath, track.FullPath, "");
                    }
                }
            }

            // Artist falls back from performer to album artist to empty, and a year of 0 becomes
            // empty. The tag is saved to the file even when the rename failed; a save failure is
            // only logged.
            track.Artist = !string.IsNullOrEmpty(tag.Performer) ? tag.Performer 
                            : (!string.IsNullOrEmpty(tag.AlbumArtist) ? tag.AlbumArtist : "");
            track.Album = tag.Album;
            track.Year = tag.Year != 0 ? tag.Year.ToString() : "";
            track.ID3 = tag;

            if (!Zenvitor.Utils.ID3.Tag.SaveTag(track.FullPath, tag))
            {
                this.log.ErrorFormat("Failed to save new id3 tag for file, {0}.", track.FullPath);
            }
        }

        private void SelectedAllItems()
        {
            if (this.ShowingPlaylist != null)
            {
                this.ShowingPlaylist.SelectAll();
            }
        }

        private void DeselectAllItems()
        {
            if (this.ShowingPlaylist != null)
            {
                this.ShowingPlaylist.ClearSelection();
            }
        }

        /// <summary>
        /// Rebuilds the add-to-playlist submenu with every playlist except the recording one and
        /// the given one, showing the default list by its localized label. Returns false when no
        /// target remains, which disables the item.
        /// </summary>
        private bool LoadPlaylistsForAddingTo(DataGridViewPlayList dgvPlaylist)
        {
            if (dgvPlaylist == null)
            {
                return false;
            }

            this.cmsiAddToPlaylist.DropDownItems.Clear();
            foreach (string name in GetPlaylistsNames())
            {
                if (name == dgvPlaylist.PlaylistName)
                {
                    continue;
                }

                var item = new ToolStripMenuItemEx
                {
                    Text = name == DefaultPlaylistName ? LangEx.Get("DefaultPlaylist") : name
                };
                item.Click += (c, e) =>
                {
                    var files = new List<string>();
                    // Paths come from the rows selected at click time, locked tracks included.
                    foreach (DataGridViewRow row in dgvPlaylist.SelectedRows)
                    {
                        var track = row.Tag as Track;
                        if (track != null)
                        {
                            files.Add(track.FullPath);
                        }
                    }

                    if (this.AddFilesToPlayListInternal(files, name))
                    {
                        if (this.OwnerForm != null)
                        {
                            // On success a confirmation tooltip appears 16 scaled pixels right of
                            // and below the cursor, for 1500 ms.
                            var loc = this.OwnerForm.PointToClient(Cursor.Position);
                            loc.Offset(DpiHelper.GetScaledPoint(16, 16));
                            this.toolTip.Show(LangEx.Get("OperateSuccess"), this.OwnerForm, loc, 1500);
                        }
                    }
                };
                this.cmsiAddToPlaylist.DropDownItems.Add(item);
            }

            return this.cmsiAddToPlaylist.DropDownItems.Count > 0;
        }

        private void WarnFileNotExist(string path)
        {
            if (path != null)
            {
                MessageBoxForm.Show(this.FindForm(), LangEx.Get("FileNotFound") + "\n" + path,
                    LangEx.Get("Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #endregion

        #region Layout

        /// <summary>
        /// The arrows scroll the user tabs by one. The setter refuses values outside 2 to Count -
        /// 1, so extra clicks do nothing.
        /// </summary>
        private void btnLeft_Click(object sender, EventArgs e)
        {
            this.FirstShownPlbuttonIndex--;
        }

        private void btnRight_Click(object sender, EventArgs e)
        {
            this.FirstShownPlbuttonIndex++;
        }

        private int FirstShownPlbuttonIndex
        {
            get
            {
                return this.firstShownPlbuttonIndex;
            }
            set
            {
                // Only user tab indices are accepted, so the recording and default tabs stay
                // pinned. A change relays out the tabs, after which the left arrow shows while
                // tabs are hidden to the left.
                if (value >= 2 && value < this.playlistBtns.Count &&
                    this.firstShownPlbuttonIndex != value)
                {
                    this.firstShownPlbuttonIndex = value;
                    this.UpdateTopLayout();
                    this.btnLeft.Visible = this.firstShownPlbuttonIndex > 2 && this.LastShownPlbuttonIndex <= this.playlistBtns.Count - 1;
                }
            }
        }

        private int LastShownPlbuttonIndex
        {
            get
            {
                return this.lastShownPlbuttonIndex;
            }
            set
            {
                // Accepts 2 to Count - 1 and shows the right arrow while tabs exist past this one.
                // UpdateTopLayout is what sets it.
                int maxIndex = this.playlistBtns.Count - 1;
                if (value > 1 && value <= maxIndex &&
                    this.lastShownPlbuttonIndex != value)
                {
                    this.lastShownPlbuttonIndex = value;
                    this.btnRight.Visible = this.lastShownPlbuttonIndex < maxIndex;
                }
            }
        }

        /// <summary>
        /// Scrolls right one tab at a time, each step relaying out, until the newest tab is visible
        /// or is the first shown. With check true it also becomes the active tab.
        /// </summary>
        private void MakeLastButtonVisible(bool check)
        {
            if (this.playlistBtns.Count > 0)
            {
                var btn = this.playlistBtns[this.playlistBtns.Count - 1];
                if (btn != null)
                {
                    while (this.FirstShownPlbuttonIndex < this.playlistBtns.Count - 1 && !btn.Visible)
                    {
                        this.FirstShownPlbuttonIndex++;
                    }

                    if (check)
                    {
                        this.OnPlaylistButtonClick(btn, EventArgs.Empty);
                    }
                }
            }
        }

        /// <summary>
        /// Puts the left arrow at the left edge and the right arrow and the create button at the
        /// right edge. Tabs are then laid out left to right after the left arrow, with a scaled gap
        /// of 4.
        /// </summary>
        private void UpdateTopLayout()
        {
            this.pnlTop.SuspendLayout();

            int gap = DpiHelper.GetScaledValue(4, ScaleXY.X);

            this.btnLeft.Left = gap;
            this.btnRight.Left = this.pnlTop.Width - 1 - gap - this.btnRight.Width;
            this.btnAddPlaylist.UpdateWidth();
            this.btnAddPlaylist.Left = this.btnRight.Left - gap - this.btnAddPlaylist.Width;

            bool overflowed = false;

            int midy = this.pnlTop.ClientRectangle.Top + this.pnlTop.ClientRectangle.Height / 2;
            int lastRight = this.btnLeft.Right + gap;
            for (int i = 0; i < playlistBtns.Count; i++)
            {
                RoundButton btn = playlistBtns[i];

                // User tabs scrolled off to the left are hidden.
                if (i >= 2 && i < firstShownPlbuttonIndex)
                {
                    btn.Visible = false;
                    continue;
                }

                // After an overflow, every tab past the last shown index is hidden.
                if (overflowed && i > lastShownPlbuttonIndex)
                {
                    btn.Visible = false;
                    continue;
                }

                btn.Top = midy - btn.Height / 2;
                btn.Left = lastRight;
                btn.UpdateWidth();

                // A tab that would reach the create button is hidden, and the previous index
                // becomes the last shown. If tab 4 would end at or past the button,
                // LastShownPlbuttonIndex becomes 3 and tabs 5 onward are hidden.
                if (btn.Right >= this.btnAddPlaylist.Left)
                {
                    btn.Visible = false;
                    this.LastShownPlbuttonIndex = i - 1;
                    overflowed = true;
                    continue;
                }

                btn.Visible = true;
                lastRight += (btn.Width + gap);

                // A tab that fits but leaves no room for the next one becomes the last shown.
                if (lastRight >= this.btnAddPlaylist.Left)
                {
                    this.LastShownPlbuttonIndex = i;
                    overflowed = true;
                } 
            }

            // If the newest tab is visible, it is recorded as the last shown so the right arrow
            // hides.
            if (this.playlistBtns.Count > 2 && this.playlistBtns[this.playlistBtns.Count - 1].Visible)
            {
                this.LastShownPlbuttonIndex = this.playlistBtns.Count - 1;
            }

            this.pnlTop.ResumeLayout();
        }

        private void UpdateBottomLayout()
        {
            if (this.operbuttons == null || this.operbuttons.Length == 0)
            {
                return;
            }

            this.pnlOper.SuspendLayout();

            // Gap and button size are DPI-scaled. If they scale to 20 and 34 in an 888-wide panel,
            // the rightmost visible button starts at 834 and the next at 780. Hidden buttons take
            // no space.
            int gap = DpiHelper.GetScaledValue(20, ScaleXY.X);

            // from right ro left.
            int right = this.pnlOper.ClientRectangle.Width - gap;
            for (int i = this.operbuttons.Length - 1; i >= 0; i--)
            {
                var btn = this.operbuttons[i];
                if (btn != null && btn.Visible)
                {
                    btn.ImageSize = btn.Size = DpiHelper.GetScaledSize(34, 34);
                    right -= btn.Width;
                    btn.Left = right;
                    right -= gap;
                }
            }

            this.pnlOper.ResumeLayout();
        }

        private void UpdateLayout()
        {
            this.UpdateTopLayout();
            this.UpdateBottomLayout();
        }

        private void LoadVisualStyles()
        {
            // Both menus share one renderer, and their image size follows the DPI scale.
            this.playlistBtnMenu.Renderer = this.listMenu.Renderer = new ContentMenuRender();
            this.playlistBtnMenu.ImageScalingSize = this.listMenu.ImageScalingSize = DpiHelper.GetScaledSize(18, 18);

            pnlTop.BackColor = ResMgr.Table.ContentHeaderPanelBackColor;

            // Buttons on top
            btnLeft.NormalImage = ResMgr.Table.LeftArrowNormal;
            btnLeft.HoverImage = ResMgr.Table.LeftArrowHover;
            btnRight.NormalImage = ResMgr.Table.RightArrowNormal;
            btnRight.HoverImage = ResMgr.Table.RightArrowHover;
            btnAddPlaylist.Image = ResMgr.Table.CreatePlaylist;

            // Buttons on bottom
            this.btnAddLocalMusic.SetImages(ResMgr.Table.CircleAddLocalMusicNormal, ResMgr.Table.CircleAddLocalMusicHover, ResMgr.Table.CircleAddLocalMusicDown);
            this.btnTask.SetImages(ResMgr.Table.CircleTaskNormal, ResMgr.Table.CircleTaskHover, ResMgr.Table.CircleTaskDown);
            this.btnOpenFolder.SetImages(ResMgr.Table.CircleOpenFolderNormal, ResMgr.Table.CircleOpenFoldeHover, ResMgr.Table.CircleOpenFoldeDown);
            this.btnIdentify.SetImages(ResMgr.Table.CircleIdentifyNormal, ResMgr.Table.CircleIdentifyHover, ResMgr.Table.CircleIdentifyDown);
            this.btnDelete.SetImages(ResMgr.Table.CircleDeleteNormal, ResMgr.Table.CircleDeleteHover, ResMgr.Table.CircleDeleteDown);
            this.btnRemove.SetImages(ResMgr.Table.CircleRemoveNormal, ResMgr.Table.CircleRemoveHover, ResMgr.Table.CircleRemoveDown);
            this.btnEditName.SetImages(ResMgr.Table.CircleEditNameNormal, ResMgr.Table.CircleEditNameHover, ResMgr.Table.CircleEditNameDown);
            this.btnAddItunes.SetImages(ResMgr.Table.CircleAddItunesNormal, ResMgr.Table.CircleAddItunesHover, ResMgr.Table.CircleAddItunesDown);
            this.btnEditAudio.SetImages(ResMgr.Table.CircleEditAudioNormal, ResMgr.Table.CircleEditAudioHover, ResMgr.Table.CircleEditAudioDown);
            this.btnConvert.SetImages(ResMgr.Table.CircleConvertNormal, ResMgr.Table.CircleConvertHover, ResMgr.Table.CircleConvertDown);
            this.btnPlay.SetImages(ResMgr.Table.CirclePlayNormal, ResMgr.Table.CirclePlayHover, ResMgr.Table.CirclePlayDown);
            this.btnID3Edit.SetImages(ResMgr.Table.CircleID3EditNormal, ResMgr.Table.CircleID3EditHover, ResMgr.Table.CircleID3EditDown);

            // Menu on data area
            this.cmsiPlay.SetImages(ResMgr.Table.ContentMenuPlayNormal, ResMgr.Table.ContentMenuPlayHover);
            this.cmsiEdit.SetImages(ResMgr.Table.ContentMenuEditNormal, ResMgr.Table.ContentMenuEditHover);
            this.cmsiConvert.SetImages(ResMgr.Table.ContentMenuConvertNormal, ResMgr.Table.ContentMenuConvertHover);
            this.cmsiAddToiTunes.SetImages(ResMgr.Table.ContentMenuAddToiTunesNormal, ResMgr.Table.ContentMenuAddToiTunesHover);
            this.cmsiIdentify.SetImages(ResMgr.Table.ContentMenuIdentifyNormal, ResMgr.Table.ContentMenuIdentifyHover);
            this.cmsiID3Edit.SetImages(ResMgr.Table.MenuID3EditorNormal, ResMgr.Table.MenuID3EditorHover);
            this.cmsiEditName.SetImages(ResMgr.Table.ContentMenuEditNameNormal, ResMgr.Table.ContentMenuEditNameHover);
            this.cmsiRemove.SetImages(ResMgr.Table.ContentMenuRemoveNormal, ResMgr.Table.ContentMenuRemoveHover);
            this.cmsiDelete.SetImages(ResMgr.Table.ContentMenuDeleteNormal, ResMgr.Table.ContentMenuDeleteHover);
            this.cmsiOpenFolder.SetImages(ResMgr.Table.ContentMenuOpenFolderNormal, ResMgr.Table.ContentMenuOpenFolderHover);
            this.cmsiSelectAll.SetImages(ResMgr.Table.ContentMenuSelectAllNormal, ResMgr.Table.ContentMenuSelectAllHover);
            this.cmsiAddToPlaylist.SetImages(ResMgr.Table.ContentMenuAddToPlaylistNormal, ResMgr.Table.ContentMenuAddToPlaylistHover);
            this.cmsiCDBurn.SetImages(ResMgr.Table.MenuCDBurnerNormal, ResMgr.Table.MenuCDBurnerHover);
            this.cmsiSearch.SetImages(ResMgr.Table.MenuSearchNormal, ResMgr.Table.MenuSearchHover);

            // Playlist menu
            this.cmsiPlbAddMusic.SetImages(ResMgr.Table.ContentMenuAddLocalMusicNormal, ResMgr.Table.ContentMenuAddLocalMusicHover);
            this.cmsiPlbDelete.SetImages(ResMgr.Table.ContentMenuDeleteNormal, ResMgr.Table.ContentMenuDeleteHover);
            this.cmsiPlbRename.SetImages(ResMgr.Table.ContentMenuEditNameNormal, ResMgr.Table.ContentMenuEditNameHover);
        }
        #endregion

        #endregion

        private void OnLanguageChanged()
        {
            // Localized texts change the widths of the text buttons, so the layout pass at the end
            // is needed after every switch.
            btnRecord.CustomText = LangEx.Get("RecordingList");
            btnDefault.CustomText = LangEx.Get("DefaultPlaylist");
            btnAddPlaylist.CustomText = LangEx.Get("PlaylistCreatePlaylist");
            this.btnAddLocalMusic.ToolTipText = LangEx.Get("PlaylistAddLocalMusic");
            this.btnConvert.ToolTipText = LangEx.Get("Convert");
            this.btnEditAudio.ToolTipText = LangEx.Get("Edit");
            this.btnAddItunes.ToolTipText = LangEx.Get("iTunesAddTo");
            this.btnEditName.ToolTipText = LangEx.Get("Rename");
            this.btnRemove.ToolTipText = LangEx.Get("Remove");
            this.btnDelete.ToolTipText = LangEx.Get("Delete");
            this.btnIdentify.ToolTipText = LangEx.Get("IdentifyID3");
            this.btnOpenFolder.ToolTipText = LangEx.Get("OpenFolder");
            this.btnTask.ToolTipText = LangEx.Get("ScheduleTaskCreateTak");
            this.btnPlay.ToolTipText = LangEx.Get("Play");
            this.btnID3Edit.ToolTipText = LangEx.Get("ID3");

            this.cmsiPlay.Text = LangEx.Get("Play");
            this.cmsiEdit.Text = LangEx.Get("Edit");
            this.cmsiConvert.Text = LangEx.Get("Convert");
            this.cmsiAddToiTunes.Text = LangEx.Get("iTunesAddTo");
            this.cmsiIdentify.Text = LangEx.Get("IdentifyID3");
            this.cmsiID3Edit.Text = LangEx.Get("ID3");
            this.cmsiEditName.Text = LangEx.Get("Rename");
            this.cmsiRemove.Text = LangEx.Get("Remove");
            this.cmsiDelete.Text = LangEx.Get("Delete");
            this.cmsiOpenFolder.Text = LangEx.Get("OpenFolder");
            this.cmsiSelectAll.Text = LangEx.Get("SelectAll");
            this.cmsiAddToPlaylist.Text = LangEx.Get("PlaylistAddToPlaylist");
            this.cmsiCDBurn.Text = LangEx.Get("BurnToCD");
            this.cmsiSearch.Text = LangEx.Get("SearchTitle");

            cmsiPlbAddMusic.Text = LangEx.Get("PlaylistAddLocalMusic");
            cmsiPlbDelete.Text = LangEx.Get("DeletePlaylist");
            cmsiPlbRename.Text = LangEx.Get("RenamePlaylist");

            this.UpdateLayout();
        }
    }
}
