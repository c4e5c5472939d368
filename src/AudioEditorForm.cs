/*
 * Edits one audio file in a window, with a waveform, drop-down menus and playback. Menu items and
 * toolbar buttons all end up in OnMenuItemClick, which checks CanDo, runs the command on the
 * Editor, sets the waveform's view again and calls UpdateState. UpdateState enables each menu item
 * and button from CanDo, so the menus and the command check always agree. Long editor jobs go
 * through RunWithProgress, whose result comes from the state events that OnEditorStateChanged
 * records in lastState and lastMessage. Playing exports a range of frames to a temp WAV, and the
 * Player is started only when the editor reports that file as written. The handlers hooked up in
 * the constructor are unhooked in OnClosed, which also deletes the temp file.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using log4net;
using Zenvitor.AudioEditor;
using Zenvitor.AudioPlayer;
using Zenvitor.AudioRecorder.BaseForms;

namespace Zenvitor.AudioRecorder
{
    /// <summary>
    /// The audio editor window: a toolbar with the File, Edit, Tools, Zoom and Help drop-downs, the
    /// waveform of the loaded file with a mouse selection, play controls and Export. Every menu
    /// command goes through OnMenuItemClick; after each change the menus are reset and enabled from
    /// the state (file loaded, selection, clipboard). Loading, file tools, saving and exporting run
    /// on the editor's thread behind AudioLoadingForm.
    /// </summary>
    public partial class AudioEditorForm : PopupFrameForm
    {
        #region Properties
        /// <summary>
        /// The file to open; it is loaded when the form is shown.
        /// </summary>
        public FileRelatedObject FileObj { get; set; }
        #endregion

        #region Data Members
        private ILog log = LogManager.GetLogger(typeof(AudioEditorForm));
        /// <summary>
        /// The single Editor that holds the audio; the WaveView reads it and sets its selection
        /// directly on mouse drags.
        /// </summary>
        private readonly Editor editor = new Editor();
        private readonly EditorFileMenu menuFile = new EditorFileMenu();
        private readonly EditorEditMenu menuEdit = new EditorEditMenu();
        private readonly EditorToolsMenu menuTool = new EditorToolsMenu();
        private readonly EditorZoomMenu menuZoom = new EditorZoomMenu();
        private readonly EditorHelpMenu menuHelp = new EditorHelpMenu();
        /// <summary>The file the audio came from (or was last saved to); exports are named after it.</summary>
        private string filePath;
        /// <summary>
        /// Set only while RunWithProgress's modal dialog is open, so that OnEditorStateChanged can
        /// close that dialog when the work fails or is canceled.
        /// </summary>
        private AudioLoadingForm loadingForm;
        /// <summary>
        /// Result of the current editor job. RunWithProgress resets it to Processing, then editor
        /// state events or an exception on start overwrite it, and it is read once the dialog
        /// closes.
        /// </summary>
        private enumEditorState lastState;
        /// <summary>
        /// Message of the last editor state event or start exception, shown in the failure box.
        /// </summary>
        private string lastMessage;

        /// <summary>Playing goes through a WAV of the audio written to this temp file.</summary>
        private readonly string playFile = Path.Combine(Path.GetTempPath(), "editor_play_" + Guid.NewGuid().ToString("N") + ".wav");
        /// <summary>
        /// True between Play asking for the temp WAV and the editor reporting it written.
        /// StopPlaying clears it, so a write that ends after a stop does not start the player.
        /// </summary>
        private bool playPending;
        /// <summary>
        /// True from Player.Play on the temp file until the player reports Stopped or Error. The
        /// player handlers ignore events while it is false.
        /// </summary>
        private bool playing;
        /// <summary>
        /// Frame range of the current play. Player positions are relative to playFrom, because the
        /// temp WAV holds only this range, and play stops at playTo.
        /// </summary>
        private long playFrom, playTo;
        #endregion

        public AudioEditorForm()
        {
            InitializeComponent();

            // The view must have its editor before the first paint, because HasView and OnPaint
            // read it.
            waveView.Editor = editor;
            editor.onStateChanged += OnEditorStateChanged;
            foreach (var menu in Menus)
            {
                menu.MenuItemClick += OnMenuItemClick;
            }
            // Unhooked in OnClosed, so the player does not go on calling into a closed form.
            Player.onPlayStateChanged += OnPlayStateChanged;
            Player.onPlayPositionChanged += OnPlayPositionChanged;

            // OnLanguageChanged sets the button texts and then lays out the toolbar, so it runs
            // after the styles are set. UpdateState then disables everything that needs loaded
            // audio.
            LoadVisualStyle();
            OnLanguageChanged();
            UpdateState();
        }

        #region Event Handlers
        /// <summary>
        /// The file is loaded here rather than in the constructor because RunWithProgress shows a
        /// modal dialog owned by this form.
        /// </summary>
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);

            if (FileObj != null && !string.IsNullOrEmpty(FileObj.FullPath))
            {
                LoadFile(FileObj.FullPath);
            }
        }

        /// <summary>
        /// Cleanup runs only when neither the base class nor a handler canceled the close. It stops
        /// this form's playback and asks the editor to stop any running job.
        /// </summary>
        protected override void OnClosing(CancelEventArgs e)
        {
            base.OnClosing(e);

            if (!e.Cancel)
            {
                StopPlaying();
                if (editor.IsBusy)
                {
                    editor.CancelLoadFile();
                }
            }
        }

        /// <summary>
        /// Undoes each subscription made in the constructor and disposes the drop-down menus.
        /// </summary>
        protected override void OnClosed(EventArgs e)
        {
            base.OnClosed(e);

            Player.onPlayStateChanged -= OnPlayStateChanged;
            Player.onPlayPositionChanged -= OnPlayPositionChanged;
            editor.onStateChanged -= OnEditorStateChanged;
            foreach (var menu in Menus)
            {
                menu.MenuItemClick -= OnMenuItemClick;
                menu.Dispose();
            }
            // A failure here is only logged. File.Delete does not throw for a file that was never
            // written, but it can throw while the file is still held open.
            try
            {
                File.Delete(playFile);
            }
            catch (Exception ex)
            {
                log.WarnFormat("Failed to delete {0}, {1}.", playFile, ex.Message);
            }
        }

        /// <summary>
        /// The one handler of the five menus: carries out the command, then updates the view and
        /// the menus. Commands that do not apply to the state are ignored.
        /// </summary>
        public void OnMenuItemClick(object sender, EditorMenuEventArgs e)
        {
            EditorMenuCode code = e.MenuCode;
            // Commands are checked again here as well as in the menus, so a stale enabled button
            // or a direct call cannot act in the wrong state.
            if (!CanDo(code))
            {
                return;
            }
            // Read before the command runs, because an edit changes editor.Length. For example, a
            // view of 0..1000 over 1000 frames is full, but after a paste to 1500 frames
            // IsFullView would be false and the view would not widen to 0..1500.
            bool fullView = IsFullView;
            // Relies on the order of EditorMenuCode: codes below ZOOM_TO_SELECT stop playback,
            // except copy, select all and invert selection.
            if (code < EditorMenuCode.ZOOM_TO_SELECT && code != EditorMenuCode.EDIT_COPY
                && code != EditorMenuCode.EDIT_SELECT_ALL && code != EditorMenuCode.EDIT_INVERT_SELECT)
            {
                // The audio changes under the player.
                StopPlaying();
            }

            // A failing command is logged only. The view and the menus are still refreshed below.
            try
            {
                switch (code)
                {
                    case EditorMenuCode.FILE_LOAD:
                        string file = AskSoundFile();
                        if (file != null)
                        {
                            LoadFile(file);
                        }
                        break;
                    case EditorMenuCode.FILE_SAVE_AS:
                        SaveAs();
                        break;
                    case EditorMenuCode.FILE_CLOSE:
                        editor.Close();
                        // Cleared so the title goes back to the plain editor title and later
                        // exports are no longer named after the closed file.
                        filePath = null;
                        break;
                    case EditorMenuCode.EDIT_CUT:
                        editor.Cut();
                        break;
                    case EditorMenuCode.EDIT_COPY:
                        editor.Copy();
                        break;
                    case EditorMenuCode.EDIT_PASTE_APPEND:
                        editor.Paste(enumEditMode.Append);
                        break;
                    case EditorMenuCode.EDIT_PASTE_INSERT:
                        editor.Paste(enumEditMode.Insert);
                        break;
                    case EditorMenuCode.EDIT_PASTE_MIX:
                        editor.Paste(enumEditMode.Mix);
                        break;
                    case EditorMenuCode.EDIT_DELETE_SELECT:
                        editor.Delete();
                        break;
                    case EditorMenuCode.EDIT_REDUCE_TO_SELECT:
                        editor.Trim();
                        break;
                    case EditorMenuCode.EDIT_SELECT_ALL:
                        editor.SelectAll();
                        break;
                    case EditorMenuCode.EDIT_INVERT_SELECT:
                        InvertSelection();
                        break;
                    case EditorMenuCode.TOOL_INSERT_SILENCE:
                        using (var dlg = new AudioSilenceForm())
                        {
                            if (dlg.ShowDialog(this) == DialogResult.OK)
                            {
                                InsertSilence(dlg.SilenceLengthMS);
                            }
                        }
                        break;
                    case EditorMenuCode.TOOL_APPEND_SOUND_FILE:
                    case EditorMenuCode.TOOL_INSERT_SOUND_FILE:
                    case EditorMenuCode.TOOL_MIX_SOUND_FILE:
                    case EditorMenuCode.TOOL_OVERWRITE_WITH_SOUND_FILE:
                        string sound = AskSoundFile();
                        if (sound != null)
                        {
                            // Maps each of the four tool codes to its edit mode; overwrite is the
                            // remaining case.
                            ApplySoundFile(sound, code == EditorMenuCode.TOOL_APPEND_SOUND_FILE ? enumEditMode.Append
                                : code == EditorMenuCode.TOOL_INSERT_SOUND_FILE ? enumEditMode.Insert
                                : code == EditorMenuCode.TOOL_MIX_SOUND_FILE ? enumEditMode.Mix : enumEditMode.Overwrite);
                        }
                        break;
                    case EditorMenuCode.ZOOM_TO_SELECT:
                        // SetView widens a selection narrower than the waveform to one frame per
                        // column.
                        SetView(editor.SelectionStart, editor.SelectionEnd);
                        break;
                    case EditorMenuCode.ZOOM_TO_FULL_WAVE:
                        SetView(0, editor.Length);
                        break;
                    case EditorMenuCode.ZOOM_IN:
                    case EditorMenuCode.ZOOM_OUT:
                        Zoom(code == EditorMenuCode.ZOOM_IN);
                        break;
                    case EditorMenuCode.HELP_HOW_TO_USE:
                        // As the main window's user guide item.
                        FileManager.OpenWebUrl(App.IsLorroTraVersion ? Urls.UserGuide : Urls.FAQ);
                        break;
                    case EditorMenuCode.HELP_SUPPORT:
                        FileManager.OpenWebUrl(Urls.Support);
                        break;
                    case EditorMenuCode.HELP_ABOUT:
                        AboutForm.ShowForm(this);
                        break;
                }
            }
            catch (Exception ex)
            {
                log.ErrorFormat("Editor command {0} failed, {1}.", code, ex);
            }

            // Zoom commands, and any code ordered after them, set the view themselves or leave it
            // alone.
            if (code < EditorMenuCode.ZOOM_TO_SELECT)
            {
                RefreshView(fullView);
            }
            // Runs even when the command threw, so the menus match the editor's actual state.
            UpdateState();
        }

        private void btnMenu_Click(object sender, EventArgs e)
        {
            var button = (Control)sender;
            // Any sender other than the first four buttons opens the Help menu.
            EditorMenuBase menu = sender == btnFile ? menuFile : sender == btnEdit ? menuEdit
                : sender == btnTool ? menuTool : sender == btnZoom ? (EditorMenuBase)menuZoom : menuHelp;
            // Closes the other drop-downs so only one is open, then opens this one below the
            // button's bottom-left corner, in screen coordinates.
            foreach (var other in Menus.Where(m => m != menu))
            {
                other.DoClose();
            }
            menu.ShowAt(NoActiveShadowedForm.LocationReference.TopLeft, button.PointToScreen(new Point(0, button.Height)), this);
        }

        private void btnLoad_Click(object sender, EventArgs e)
        {
            // Goes through the menu path so that CanDo, the stop of playback and UpdateState apply
            // as for the menu item.
            OnMenuItemClick(btnLoad, new EditorMenuEventArgs(EditorMenuCode.FILE_LOAD));
        }

        private void btnZoomIn_Click(object sender, EventArgs e)
        {
            OnMenuItemClick(btnZoomIn, new EditorMenuEventArgs(EditorMenuCode.ZOOM_IN));
        }

        private void btnZoomOut_Click(object sender, EventArgs e)
        {
            OnMenuItemClick(btnZoomOut, new EditorMenuEventArgs(EditorMenuCode.ZOOM_OUT));
        }

        private void btnPlayAll_Click(object sender, EventArgs e)
        {
            // Resumes only a paused play of the whole audio. Any other state writes the temp WAV
            // again from frame 0.
            if (Player.Status == enumPlayerState.Paused && playing && playFrom == 0 && playTo == editor.Length)
            {
                Player.Resume();
                return;
            }
            Play(0, editor.Length);
        }

        private void btnPlaySel_Click(object sender, EventArgs e)
        {
            if (editor.HasSelection)
            {
                Play(editor.SelectionStart, editor.SelectionEnd);
            }
        }

        private void btnPause_Click(object sender, EventArgs e)
        {
            // Pause and resume act only on playback this form started.
            if (!playing)
            {
                return;
            }
            if (Player.Status == enumPlayerState.Playing)
            {
                Player.Pause();
            }
            else if (Player.Status == enumPlayerState.Paused)
            {
                Player.Resume();
            }
        }

        private void btnStop_Click(object sender, EventArgs e)
        {
            StopPlaying();
        }

        private void btnExport_Click(object sender, EventArgs e)
        {
            // The format and quality come from AppConfig once the dialog closes; only the path is
            // taken from the dialog.
            if (!editor.IsLoaded || editor.IsBusy)
            {
                return;
            }
            StopPlaying();
            using (var dlg = new AudioExportForm())
            {
                dlg.FilePath = filePath;
                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    Export(dlg.FilePath, AppConfig.EditorOutputFormat, AppConfig.EditorOutputQuality);
                }
            }
        }

        private void waveView_SelectionChanged(object sender, EventArgs e)
        {
            UpdateState();
        }

        private void waveView_Resize(object sender, EventArgs e)
        {
            // Applies the current view again so SetView's minimum of one frame per column follows
            // the new width. For example, a view of 0..1000 on a width that grows from 800 to 1200
            // becomes 0..1200.
            SetView(waveView.ViewStart, waveView.ViewEnd);
        }

        private void hsbView_Scroll(object sender, ScrollEventArgs e)
        {
            // Keeps the width of the view and moves its start to the scroll value; SetView clamps
            // the end to the audio.
            long span = waveView.ViewEnd - waveView.ViewStart;
            SetView(e.NewValue, e.NewValue + span);
        }
        #endregion

        #region Editing
        private void LoadFile(string path)
        {
            StopPlaying();
            // filePath and the view change only when the load reports Opened. After a failure the
            // title and menus follow the editor's state.
            if (RunWithProgress(() => editor.LoadFile(path), path))
            {
                filePath = path;
                SetView(0, editor.Length);
            }
            UpdateState();
        }

        private void InsertSilence(long ms)
        {
            StopPlaying();
            bool fullView = IsFullView;
            // Runs directly, without the progress dialog.
            editor.InsertSilence(ms);
            RefreshView(fullView);
            UpdateState();
        }

        private void ApplySoundFile(string path, enumEditMode mode)
        {
            StopPlaying();
            bool fullView = IsFullView;
            // The view is refreshed even on failure, since the editor's length may or may not have
            // changed.
            RunWithProgress(() => editor.ApplyFile(path, mode), path);
            RefreshView(fullView);
            UpdateState();
        }

        /// <summary>
        /// Writes the audio to path in format (one of Editor.ExportFormats) at quality (one of
        /// Editor.ExportQualitys).
        /// </summary>
        private void Export(string path, string format, string quality)
        {
            StopPlaying();
            // Export leaves filePath unchanged, so the title still names the file last loaded or
            // saved.
            if (RunWithProgress(() => editor.Export(path, format, quality), path))
            {
                log.InfoFormat("Audio exported to {0}.", path);
            }
            UpdateState();
        }

        private void SaveAs()
        {
            using (var dlg = new SaveFileDialog())
            {
                dlg.RestoreDirectory = true;
                dlg.OverwritePrompt = true;
                dlg.AddExtension = true;
                // One filter pair per format, for example WAV and MP3 give "WAV|*.wav|MP3|*.mp3".
                dlg.Filter = string.Join("|", Editor.ExportFormats.Select(f => string.Format("{0}|*.{1}", f, f.ToLower())));
                dlg.FileName = string.IsNullOrEmpty(filePath) ? "" : FileDirectoryHelper.GetFileTitle(filePath);
                dlg.InitialDirectory = AppConfig.EditorOutputDir;
                // The && means the save runs only if the user confirmed the dialog, and filePath
                // changes only on a reported success.
                if (dlg.ShowDialog(this) == DialogResult.OK && RunWithProgress(() => editor.SaveAs(dlg.FileName), dlg.FileName))
                {
                    filePath = dlg.FileName;
                }
            }
        }

        /// <summary>
        /// Starts the editor's work once the progress dialog shows and waits for the dialog, which
        /// closes itself when the work ends (here too when it fails or is canceled). A failure is
        /// told to the user.
        /// </summary>
        private bool RunWithProgress(Action start, string file)
        {
            // Reset first, so a success left over from an earlier job cannot count for this one.
            lastState = enumEditorState.Processing;
            lastMessage = null;
            using (var dlg = new AudioLoadingForm())
            {
                dlg.RelatedEditor = editor;
                dlg.FileObject = new FileRelatedObject(file);
                // The work starts once the dialog is open, so when the editor reports the end,
                // setting DialogResult closes a dialog that is already showing.
                dlg.Shown += (c, e) =>
                {
                    try
                    {
                        start();
                    }
                    catch (Exception ex)
                    {
                        log.ErrorFormat("Failed to start editor work on {0}, {1}.", file, ex.Message);
                        lastState = enumEditorState.Failed;
                        lastMessage = ex.Message;
                        // An exception from start means no state event will come, so the dialog is
                        // closed here.
                        dlg.DialogResult = DialogResult.Cancel;
                    }
                };
                loadingForm = dlg;
                dlg.ShowDialog(this);
                loadingForm = null;
            }

            if (lastState == enumEditorState.Failed)
            {
                MessageBoxForm.Show(this, string.Format("{0}\n{1}\n{2}", LangEx.Get("Failed"), file, lastMessage),
                    LangEx.Get("EditorTitle"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // Only Opened, Exported and Saved count as success. Canceled returns false with no
            // message, and so does a dialog closed while still Processing.
            return lastState == enumEditorState.Opened || lastState == enumEditorState.Exported || lastState == enumEditorState.Saved;
        }

        private void OnEditorStateChanged(Editor sender, EditorEventArgs e)
        {
            // Writes of the temp WAV belong to playback. They never touch lastState, so they
            // cannot be taken for a RunWithProgress result.
            if (e.FileName == playFile)
            {
                if (e.State == enumEditorState.Exported || e.State == enumEditorState.Failed || e.State == enumEditorState.Canceled)
                {
                    // Passed to SafeInvokeCallback because the event can come from the editor's
                    // thread.
                    this.SafeInvokeCallback(() => OnPlayFileWritten(e.State == enumEditorState.Exported));
                }
                return;
            }

            // Stored for every other event, including progress states. RunWithProgress reads the
            // last one after its dialog closes.
            lastState = e.State;
            lastMessage = e.Message;
            if (e.State == enumEditorState.Failed || e.State == enumEditorState.Canceled)
            {
                // AudioLoadingForm closes itself only on success.
                this.SafeInvokeCallback(() =>
                {
                    if (loadingForm != null)
                    {
                        loadingForm.DialogResult = DialogResult.Cancel;
                    }
                });
            }
        }

        /// <summary>
        /// The selection is one range, so its inverse is the part before or after it: with the
        /// caret only, all; with all selected, nothing; else the side that is not at an end, or the
        /// longer side when the selection lies inside.
        /// </summary>
        private void InvertSelection()
        {
            // Worked with length 1000: a selection of 200..300 has 700 frames after it and 200
            // before, so 300..1000 is selected. A selection of 0..300 gives 300..1000, and
            // 700..1000 gives 0..700. A tie, such as 100..900, goes to the part after.
            long start = editor.SelectionStart, end = editor.SelectionEnd, length = editor.Length;
            if (start == end)
            {
                editor.SelectAll();
            }
            else if (start == 0 && end == length)
            {
                editor.Select(0, 0);
            }
            else if (start == 0 || (end < length && length - end >= start))
            {
                editor.Select(end, length);
            }
            else
            {
                editor.Select(0, start);
            }
        }

        private string AskSoundFile()
        {
            using (var dlg = new OpenFileDialog())
            {
                // Union removes exact duplicates between the player's formats and the export
                // formats. The result is one pattern such as "*.wav;*.mp3".
                string pattern = string.Join(";", Player.SupportFormats.Union(Editor.ExportFormats).Select(f => "*." + f.ToLower()));
                // The pattern serves as both label and filter of the first entry, with all files
                // as the second.
                dlg.Filter = string.Format("{0}|{0}|*.*|*.*", pattern);
                dlg.Multiselect = false;
                return dlg.ShowDialog(this) == DialogResult.OK ? dlg.FileName : null;
            }
        }

        private bool CanDo(EditorMenuCode code)
        {
            // Loading needs only an idle editor. Selection commands need a selection, pastes need
            // clipboard content, and help commands always apply.
            bool ready = editor.IsLoaded && !editor.IsBusy;
            switch (code)
            {
                case EditorMenuCode.FILE_LOAD:
                    return !editor.IsBusy;
                case EditorMenuCode.EDIT_CUT:
                case EditorMenuCode.EDIT_COPY:
                case EditorMenuCode.EDIT_DELETE_SELECT:
                case EditorMenuCode.EDIT_REDUCE_TO_SELECT:
                case EditorMenuCode.ZOOM_TO_SELECT:
                    return ready && editor.HasSelection;
                case EditorMenuCode.EDIT_PASTE_APPEND:
                case EditorMenuCode.EDIT_PASTE_INSERT:
                case EditorMenuCode.EDIT_PASTE_MIX:
                    return ready && editor.HasClipboard;
                case EditorMenuCode.HELP_HOW_TO_USE:
                case EditorMenuCode.HELP_SUPPORT:
                case EditorMenuCode.HELP_ABOUT:
                    return true;
                default:
                    return ready;
            }
        }
        #endregion

        #region Playing
        /// <summary>
        /// Writes frames [from, to) to a temp WAV and plays it through the player.
        /// </summary>
        private void Play(long from, long to)
        {
            // An empty or reversed range does nothing.
            if (!editor.IsLoaded || editor.IsBusy || to <= from)
            {
                return;
            }
            StopPlaying();
            PlayerHelper.Stop();
            playFrom = from;
            playTo = to;
            playPending = true;
            // Playback does not start here. OnPlayFileWritten starts it when the editor reports
            // playFile as Exported, Failed or Canceled.
            editor.Export(playFile, "WAV", "High", from, to);
            UpdateState();
        }

        private void OnPlayFileWritten(bool ok)
        {
            // Ignores a write that finished after StopPlaying or after a failed start.
            if (!playPending)
            {
                return;
            }
            playPending = false;
            if (ok)
            {
                // The main window's player must not go on to its next track when this one ends.
                PlayerHelper.StoppingPlaying = true;
                playing = true;
                Player.Play(playFile, enumPlayerType.Music);
                // Puts the play cursor at the range start at once, before the first position
                // event.
                waveView.PlayFrame = playFrom;
            }
            UpdateState();
        }

        private void StopPlaying()
        {
            // Clears only the pending write. The playing flag stays set until the player reports
            // Stopped or Error, and the buttons update then.
            playPending = false;
            if (playing)
            {
                Player.Stop();
            }
        }

        private void OnPlayStateChanged(enumPlayerState state, enumPlayerErrorCode errCode, string errDesc)
        {
            // Only the four listed states matter, and only while this form is playing.
            if (!playing || (state != enumPlayerState.Stopped && state != enumPlayerState.Error && state != enumPlayerState.Paused
                && state != enumPlayerState.Playing))
            {
                return;
            }
            if (state == enumPlayerState.Stopped || state == enumPlayerState.Error)
            {
                // Cleared on the player's thread before the invoke, so position events that arrive
                // in between are already ignored.
                playing = false;
                PlayerHelper.StoppingPlaying = false;
            }
            this.SafeInvokeCallback(() =>
            {
                if (!playing)
                {
                    waveView.PlayFrame = -1;
                }
                UpdateState();
            });
        }

        private void OnPlayPositionChanged(double currentPosition, double totalDuration)
        {
            if (!playing)
            {
                return;
            }
            // Player seconds are turned into frames from the range start. For example, playFrom
            // 44100, a position of 1.5 s and a rate of 44100 give frame 110250.
            long frame = playFrom + (long)(currentPosition * Editor.SampleRate);
            this.SafeInvokeCallback(() =>
            {
                // Checked again on the form's thread, since playback may have stopped after the
                // event was queued.
                if (!playing)
                {
                    return;
                }
                // Reaching the range end stops the player, which then reports Stopped and clears
                // the cursor.
                if (frame >= playTo)
                {
                    StopPlaying();
                    return;
                }
                waveView.PlayFrame = frame;
                UpdateTimes();
            });
        }
        #endregion

        #region View
        /// <summary>
        /// Shows frames [start, end) of the audio, at least one frame per column and at most all of it.
        /// </summary>
        private void SetView(long start, long end)
        {
            long length = editor.Length;
            // The span is the requested width, raised to the control's width in frames and capped
            // at the length. For example, with length 10000 and width 800, a request of 100..200
            // gives a span of 800 and a view of 100..900, while 9800..10000 is moved to
            // 9200..10000.
            long span = Math.Min(length, Math.Max(end - start, Math.Max(1, waveView.Width)));
            // With no audio the view is emptied and scrolling is turned off.
            if (span <= 0)
            {
                waveView.ViewStart = waveView.ViewEnd = 0;
                hsbView.Enabled = false;
                waveView.Invalidate();
                return;
            }
            start = Math.Max(0, Math.Min(start, length - span));
            waveView.ViewStart = start;
            waveView.ViewEnd = start + span;

            hsbView.Enabled = span < length;
            hsbView.Minimum = 0;
            // With Maximum = length-1 and LargeChange = span, the highest value a WinForms scroll
            // bar reaches is length-span, the same limit as the clamp on start above. The casts
            // cap very long audio at int.MaxValue.
            hsbView.Maximum = (int)Math.Min(int.MaxValue, length - 1);
            hsbView.LargeChange = (int)Math.Min(int.MaxValue, span);
            hsbView.SmallChange = Math.Max(1, hsbView.LargeChange / 10);
            hsbView.Value = (int)Math.Min(start, hsbView.Maximum);
            waveView.Invalidate();
        }

        private bool IsFullView
        {
            // Uses >= because a delete can leave ViewEnd beyond the new length.
            get { return waveView.ViewStart == 0 && waveView.ViewEnd >= editor.Length; }
        }

        /// <summary>
        /// After an edit the whole wave stays in view if it was; else the view keeps its place.
        /// </summary>
        private void RefreshView(bool fullView)
        {
            if (fullView)
            {
                SetView(0, editor.Length);
            }
            else
            {
                SetView(waveView.ViewStart, waveView.ViewEnd);
            }
        }

        /// <summary>
        /// Halves or doubles the span shown, around the selection's middle if it is in view, else
        /// around the middle of the view.
        /// </summary>
        private void Zoom(bool zoomIn)
        {
            long start = waveView.ViewStart, end = waveView.ViewEnd;
            long center = (start + end) / 2;
            long selCenter = (editor.SelectionStart + editor.SelectionEnd) / 2;
            // The selection's middle is used only when it lies in the view and there is a
            // selection or the caret is past frame 0.
            if (selCenter >= start && selCenter <= end && (editor.HasSelection || editor.SelectionStart > 0))
            {
                center = selCenter;
            }
            // For example, a view of 0..1000 zoomed in gives a span of 500 around 500, so
            // 250..750. SetView keeps the span between one frame per column and the whole length,
            // so zooming stops at both ends.
            long span = zoomIn ? (end - start) / 2 : (end - start) * 2;
            SetView(center - span / 2, center - span / 2 + span);
        }

        private void UpdateState()
        {
            // CanDo is evaluated for every code. Each menu is reset and then receives the whole
            // table, so no item keeps an old state.
            var itemStates = Enum.GetValues(typeof(EditorMenuCode)).Cast<EditorMenuCode>().ToDictionary(code => code, CanDo);
            foreach (var menu in Menus)
            {
                menu.Reset();
                foreach (var item in itemStates)
                {
                    menu.EnableItem(item.Key, item.Value);
                }
            }

            bool ready = editor.IsLoaded && !editor.IsBusy;
            btnZoomIn.Enabled = itemStates[EditorMenuCode.ZOOM_IN];
            btnZoomOut.Enabled = itemStates[EditorMenuCode.ZOOM_OUT];
            btnLoad.Enabled = itemStates[EditorMenuCode.FILE_LOAD];
            btnPlayAll.Enabled = ready;
            btnPlaySel.Enabled = ready && editor.HasSelection;
            // Pause and Stop follow the playing flag, which changes through player events.
            btnPause.Enabled = btnStop.Enabled = playing;
            btnExport.Enabled = ready;

            // The title names the file only while audio is loaded, with " *" appended when the
            // editor reports unsaved changes.
            this.Text = string.IsNullOrEmpty(filePath) || !editor.IsLoaded ? LangEx.Get("EditorTitle")
                : string.Format("{0} - {1}{2}", LangEx.Get("EditorTitle"), Path.GetFileName(filePath), editor.IsModified ? " *" : "");
            UpdateTimes();
            waveView.Invalidate();
        }

        private void UpdateTimes()
        {
            // Shows the play position while playing, otherwise the caret or selection start.
            long position = waveView.PlayFrame >= 0 ? waveView.PlayFrame : editor.SelectionStart;
            lblTime.Text = string.Format("{0} / {1}", FormatTime(position), FormatTime(editor.Length));
            lblSelection.Text = editor.HasSelection
                ? string.Format("{0} - {1} ({2})", FormatTime(editor.SelectionStart), FormatTime(editor.SelectionEnd),
                    FormatTime(editor.SelectionEnd - editor.SelectionStart))
                : "";
        }

        private static string FormatTime(long frames)
        {
            // Frames are converted through Editor.FramesToMs and shown as hours, minutes, seconds
            // and milliseconds.
            return TimeSpan.FromMilliseconds(Editor.FramesToMs(frames)).ToString(@"hh\:mm\:ss\.fff");
        }

        private IEnumerable<EditorMenuBase> Menus
        {
            // A new array in a fixed order on each call, used for subscription, closing, state
            // updates and disposal.
            get { return new EditorMenuBase[] { menuFile, menuEdit, menuTool, menuZoom, menuHelp }; }
        }

        private void LoadVisualStyle()
        {
            BackColor = ResMgr.Table.MainWinHeaderBackColor;
            ForeColor = ResMgr.Table.ContentForeColor;
            lblTime.BackgroundImage = ResMgr.Table.EditorPlayTime;

            btnFile.SetImages(ResMgr.Table.EditorFile, ResMgr.Table.EditorFile, ResMgr.Table.EditorFile);
            btnEdit.SetImages(ResMgr.Table.EditorEdit, ResMgr.Table.EditorEdit, ResMgr.Table.EditorEdit);
            btnTool.SetImages(ResMgr.Table.EditorTool, ResMgr.Table.EditorTool, ResMgr.Table.EditorTool);
            btnZoom.SetImages(ResMgr.Table.EditorZoom, ResMgr.Table.EditorZoom, ResMgr.Table.EditorZoom);
            btnHelp.SetImages(ResMgr.Table.EditorHelp, ResMgr.Table.EditorHelp, ResMgr.Table.EditorHelp);
            btnLoad.SetImages(ResMgr.Table.EditorLoadFile, ResMgr.Table.EditorLoadFile, ResMgr.Table.EditorLoadFile);
            btnExport.SetImages(ResMgr.Table.EditorExportNormal, ResMgr.Table.EditorExportHover, ResMgr.Table.EditorExportHover);

            btnZoomIn.SetImages(ResMgr.Table.EditorZoomInNormal, ResMgr.Table.EditorZoomInHover, ResMgr.Table.EditorZoomInDown);
            btnZoomOut.SetImages(ResMgr.Table.EditorZoomOutNormal, ResMgr.Table.EditorZoomOutHover, ResMgr.Table.EditorZoomOutDown);
            btnPlayAll.SetImages(ResMgr.Table.EditorPlayAllNormal, ResMgr.Table.EditorPlayAllHover, ResMgr.Table.EditorPlayAllDown,
                ResMgr.Table.EditorPlayAllDisabled);
            btnPlaySel.SetImages(ResMgr.Table.EditorPlaySelNormal, ResMgr.Table.EditorPlaySelHover, ResMgr.Table.EditorPlaySelDown,
                ResMgr.Table.EditorPlaySelDisabled);
            btnPause.SetImages(ResMgr.Table.EditorPauseNormal, ResMgr.Table.EditorPauseHover, ResMgr.Table.EditorPauseDown);
            btnStop.SetImages(ResMgr.Table.EditorStopNormal, ResMgr.Table.EditorStopHover, ResMgr.Table.EditorStopDown,
                ResMgr.Table.EditorStopDisabled);
        }

        private void UpdateLayout()
        {
            SuspendLayout();

            // Lays the six toolbar buttons out left to right with scaled gaps, with a wider gap
            // after Help, and centers each one vertically in the toolbar.
            int left = DpiHelper.GetScaledValue(12, ScaleXY.X);
            foreach (var button in new[] { btnFile, btnEdit, btnTool, btnZoom, btnHelp, btnLoad })
            {
                button.Height = DpiHelper.GetScaledValue(24, ScaleXY.Y);
                button.UpdateWidth();
                button.Left = left;
                button.Top = (pnlToolbar.Height - button.Height) / 2;
                left = button.Right + DpiHelper.GetScaledValue(button == btnHelp ? 36 : 12, ScaleXY.X);
            }
            btnExport.UpdateWidth();
            // Export sits against pnlBottom's right edge, 20 scaled pixels in.
            btnExport.Left = pnlBottom.Width - btnExport.Width - DpiHelper.GetScaledValue(20, ScaleXY.X);

            ResumeLayout();
        }

        private void OnLanguageChanged()
        {
            this.Text = LangEx.Get("EditorTitle");
            btnFile.TextStr = LangEx.Get("File");
            btnEdit.TextStr = LangEx.Get("Edit");
            btnTool.TextStr = LangEx.Get("EditorTool");
            btnZoom.TextStr = LangEx.Get("EditorZoom");
            btnHelp.TextStr = LangEx.Get("Help");
            btnLoad.TextStr = LangEx.Get("EditormenuLoadFile");
            btnExport.TextStr = LangEx.Get("EditorExport");

            btnZoomIn.TooltipText = LangEx.Get("EditormenuZoomIn");
            btnZoomOut.TooltipText = LangEx.Get("EditormenuZoomOut");
            btnPlayAll.TooltipText = LangEx.Get("EditorPlayAll");
            btnPlaySel.TooltipText = LangEx.Get("EditorPlaySelection");
            btnPause.TooltipText = LangEx.Get("Pause");
            btnStop.TooltipText = LangEx.Get("Stop");

            // Layout comes last because the new texts change the button widths.
            UpdateLayout();
        }
        #endregion

        /// <summary>
        /// Draws the peaks of frames [ViewStart, ViewEnd) of the editor's audio, the selection, the
        /// caret and the play position; a mouse drag selects.
        /// </summary>
        internal class WaveView : Control
        {
            private static readonly Color WaveColor = Color.FromArgb(114, 190, 213);
            private static readonly Color SelectionColor = Color.FromArgb(70, 90, 110);
            /// <summary>
            /// Frame where the current drag began, -1 when no drag is in progress.
            /// </summary>
            private long anchor = -1;
            private long playFrame = -1;

            public Editor Editor { get; set; }
            public long ViewStart { get; set; }
            public long ViewEnd { get; set; }

            /// <summary>The frame being played, -1 when not playing.</summary>
            public long PlayFrame
            {
                get { return playFrame; }
                set
                {
                    playFrame = value;
                    Invalidate();
                }
            }

            public event EventHandler SelectionChanged;

            public WaveView()
            {
                SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer
                    | ControlStyles.ResizeRedraw, true);
                BackColor = Color.FromArgb(40, 44, 52);
                Cursor = Cursors.IBeam;
            }

            private bool HasView
            {
                get { return Editor != null && Editor.IsLoaded && ViewEnd > ViewStart && Width > 0; }
            }

            private long FrameAt(int x)
            {
                // Maps a column to a frame linearly, clamped to the audio. For example, view
                // 1000..3000, width 400 and x=100 give 1000+100*2000/400 = 1500.
                long frame = ViewStart + (long)((double)x * (ViewEnd - ViewStart) / Width);
                return Math.Max(0, Math.Min(frame, Editor.Length));
            }

            private int XOf(long frame)
            {
                // The inverse of FrameAt. Frames outside the view are clamped to just beyond
                // either edge, so lines for them fall outside the control and the int cast stays
                // in range.
                return (int)Math.Max(-1, Math.Min(Width + 1, (frame - ViewStart) * (double)Width / (ViewEnd - ViewStart)));
            }

            protected override void OnPaint(PaintEventArgs e)
            {
                base.OnPaint(e);
                int middle = Height / 2;
                using (var pen = new Pen(Color.FromArgb(90, 96, 104)))
                {
                    // The middle line is drawn even with nothing loaded.
                    e.Graphics.DrawLine(pen, 0, middle, Width, middle);
                }
                if (!HasView)
                {
                    return;
                }

                // The selection is filled before the wave so the wave draws on top, with at least
                // one pixel of width.
                if (Editor.HasSelection)
                {
                    int x1 = XOf(Editor.SelectionStart), x2 = XOf(Editor.SelectionEnd);
                    using (var brush = new SolidBrush(SelectionColor))
                    {
                        e.Graphics.FillRectangle(brush, x1, 0, Math.Max(1, x2 - x1), Height);
                    }
                }

                // Two values per column; the one at the odd index gives the upper end of the
                // column's line. Each line is at least one pixel tall.
                float[] peaks = Editor.Peaks(ViewStart, ViewEnd, Width);
                using (var pen = new Pen(WaveColor))
                {
                    for (int i = 0; i < Width; i++)
                    {
                        int top = middle - (int)(peaks[2 * i + 1] * middle);
                        int bottom = middle - (int)(peaks[2 * i] * middle);
                        e.Graphics.DrawLine(pen, i, top, i, Math.Max(top + 1, bottom));
                    }
                }

                // The caret line is drawn only when there is no selection.
                if (!Editor.HasSelection)
                {
                    int x = XOf(Editor.SelectionStart);
                    e.Graphics.DrawLine(Pens.White, x, 0, x, Height);
                }
                if (playFrame >= 0)
                {
                    int x = XOf(playFrame);
                    e.Graphics.DrawLine(Pens.Orange, x, 0, x, Height);
                }
            }

            protected override void OnMouseDown(MouseEventArgs e)
            {
                base.OnMouseDown(e);
                // A left press puts the caret at the pointer and starts a drag, unless the editor
                // is busy.
                if (e.Button == MouseButtons.Left && HasView && !Editor.IsBusy)
                {
                    anchor = FrameAt(e.X);
                    Editor.Select(anchor, anchor);
                    OnSelectionChanged();
                }
            }

            protected override void OnMouseMove(MouseEventArgs e)
            {
                base.OnMouseMove(e);
                // Extends the selection from the press point to the pointer only while a drag
                // started here and the left button is still held.
                if (anchor >= 0 && (e.Button & MouseButtons.Left) != 0 && HasView)
                {
                    Editor.Select(anchor, FrameAt(e.X));
                    OnSelectionChanged();
                }
            }

            protected override void OnMouseUp(MouseEventArgs e)
            {
                base.OnMouseUp(e);
                anchor = -1;
            }

            private void OnSelectionChanged()
            {
                Invalidate();
                // The handler is copied first so it cannot become null between the check and the
                // call.
                var handler = SelectionChanged;
                if (handler != null)
                {
                    handler(this, EventArgs.Empty);
                }
            }
        }
    }
}
