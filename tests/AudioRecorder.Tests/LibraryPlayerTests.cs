/*
 * Drives the Library page, the playing list and the tag editor end to end against real audio files
 * made by ffmpeg, reaching private fields and handlers by reflection so each step takes the same
 * path as a click or key press. Each test makes its own playlist or file in a fresh folder and
 * shows a Host window holding a LibraryContent. It waits for the grid to fill off the UI thread,
 * then acts and asserts on the UI thread through TestEnv.OnUI. Shared static state is saved first
 * and put back in finally blocks: the library folder, the play mode, the player's executer and
 * playing list, and the dialog answerers. Playlists are deleted there too, so the next test finds
 * the library as it was.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using Zenvitor.AudioLibrary;
using Zenvitor.AudioPlayer;
using Zenvitor.AudioRecorder.Controls;
using Zenvitor.RecordAudio;
using Zenvitor.Utils.ID3;

namespace Zenvitor.AudioRecorder.Tests
{
    /// <summary>
    /// The Library page, the player and the tag editor as the program joins them: LibraryContent
    /// over the library file, its grids as PlayerHelper's playing list, ID3EditForm's save.
    /// </summary>
    public class LibraryPlayerTests
    {
        /// <summary>
        /// Covers private, protected, public and static members alike, because the tests read
        /// fields such as playlists and call handlers such as btnSave_Click that are not public.
        /// </summary>
        private const BindingFlags Any = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;

        /// <summary>
        /// xUnit builds a new instance for each Fact, so every test writes its audio into its own
        /// new folder.
        /// </summary>
        private readonly string dir;

        public LibraryPlayerTests()
        {
            dir = TestEnv.NewFolder();
        }

        /// <summary>
        /// Writes a 440 Hz sine tone of the given length, with ffmpeg choosing the format from the
        /// file extension. Each metadata entry becomes a quoted -metadata option, so
        /// "artist=Singer" becomes -metadata "artist=Singer" and lands in the file's tags. The file
        /// must exist afterwards, so a failed encode shows up here rather than in a later step.
        /// </summary>
        private static string MakeAudio(string folder, string name, int seconds, params string[] metadata)
        {
            string path = Path.Combine(folder, name);
            string meta = string.Concat(metadata.Select(m => " -metadata \"" + m + "\""));
            var psi = new ProcessStartInfo("ffmpeg", "-v error -y -f lavfi -i sine=frequency=440:duration=" + seconds + meta + " \"" + path + "\"")
            {
                UseShellExecute = false,
                CreateNoWindow = true
            };
            using (var p = Process.Start(psi))
            {
                // Waits for ffmpeg to finish so the file is complete before it is checked, copied
                // or imported.
                p.WaitForExit();
            }
            Assert.True(File.Exists(path));
            return path;
        }

        /// <summary>
        /// Reads a field by name, whatever its visibility, and casts it to T.
        /// </summary>
        private static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, Any).GetValue(owner);
        }

        private static object Call(object owner, string name, params object[] args)
        {
            // A Type passed as owner means a static method, invoked with a null target, as
            // GetNextIndex is on PlayerHelper; any other owner is itself the instance.
            var type = owner as Type ?? owner.GetType();
            return type.GetMethod(name, Any).Invoke(owner is Type ? null : owner, args);
        }

        /// <summary>
        /// The library keeps what it read; pointing it at another folder and back makes it read
        /// its file from disk again, as a new start would.
        /// </summary>
        private static void ReloadLibrary()
        {
            const string key = "AudioRecorderUserAppDataPath";
            string data = Environment.GetEnvironmentVariable(key);
            // A fresh empty folder under the same variable makes the library see a different
            // location on its next call.
            Environment.SetEnvironmentVariable(key, TestEnv.NewFolder());
            try
            {
                // The call is made only so the library notices the changed folder; its result is
                // not used.
                Library.GetPlaylists();
            }
            finally
            {
                // Put back even if the call throws. The next library call then rereads the real
                // library file from disk.
                Environment.SetEnvironmentVariable(key, data);
            }
        }

        /// <summary>
        /// The Library page inside a shown window, initialised as the main window does it; on
        /// dispose the statics it set and the handlers it hooked are taken back.
        /// </summary>
        private sealed class Host : IDisposable
        {
            public Form Form;
            public LibraryContent Lib;
            /// <summary>
            /// Taken before the page is built, because the page sets
            /// RecordHelper.RecordingPlaylist; Dispose puts this value back.
            /// </summary>
            private readonly DataGridViewPlayList recording = RecordHelper.RecordingPlaylist;
            /// <summary>
            /// Field initializers run before the constructor body, so this holds the
            /// LibraryContent.instance from before this page was made.
            /// </summary>
            private readonly object instance = typeof(LibraryContent).GetField("instance", Any).GetValue(null);

            public Host()
            {
                // Built on the UI thread TestEnv runs, since the controls must live on the thread
                // that owns their windows.
                TestEnv.OnUI(() =>
                {
                    Form = new Form { Size = new Size(900, 600) };
                    Lib = new LibraryContent { Dock = DockStyle.Fill, OwnerForm = Form };
                    Form.Controls.Add(Lib);
                    // As in the program, the page has its window before its lists load off the UI thread.
                    Assert.NotEqual(IntPtr.Zero, Lib.Handle);
                    // The grids fill later, off the UI thread, which is why every test waits on
                    // grid.Count before acting.
                    Lib.OnInitialize();
                    Form.Show();
                });
            }

            public DataGridViewPlayList Grid(string playlist)
            {
                // Looks the grid up by playlist name in the page's private dictionary; a name that
                // is not there throws KeyNotFoundException.
                return TestEnv.OnUI(() => Field<Dictionary<string, DataGridViewPlayList>>(Lib, "playlists")[playlist]);
            }

            public void Dispose()
            {
                TestEnv.OnUI(() =>
                {
                    // Finds every static delegate field of LangHelper and Rec. Each field whose
                    // invocation list holds a target that is this page or one of its child
                    // controls is rebuilt without those entries. A closed page is then no longer
                    // called on a later language change or recorder event.
                    foreach (var type in new[] { typeof(LangHelper), typeof(Rec) })
                    {
                        foreach (var f in type.GetFields(Any).Where(f => typeof(Delegate).IsAssignableFrom(f.FieldType)))
                        {
                            // A null field gives an empty list. Delegate.Combine of an empty array
                            // gives null, so a field left with no handlers is set back to null.
                            var all = (f.GetValue(null) as Delegate)?.GetInvocationList() ?? new Delegate[0];
                            var keep = all.Where(d => !(d.Target is Control c && (c == Lib || Lib.Contains(c)))).ToArray();
                            // Fields holding nothing from this page are not written, so handlers
                            // other tests hooked stay as they are.
                            if (keep.Length != all.Length)
                            {
                                f.SetValue(null, Delegate.Combine(keep));
                            }
                        }
                    }
                    Form.Close();
                    Form.Dispose();
                });
                RecordHelper.RecordingPlaylist = recording;
                // Put back after the window is closed, so a later Host again captures the value
                // from before any page.
                typeof(LibraryContent).GetField("instance", Any).SetValue(null, instance);
            }
        }

        /// <summary>
        /// Files imported into a playlist land in its grid and in the library file, a file
        /// already in the list is skipped, and after a reload a new page shows every track again
        /// with its length, also past the first hundred (the loader hands rows over in batches of
        /// 100).
        /// </summary>
        [Fact]
        public void ImportedFilesAreKeptAcrossAReloadAndDuplicatesAreSkipped()
        {
            // The Guid keeps this playlist apart from any list already in the library.
            string name = "Import " + Guid.NewGuid().ToString("N");
            string a = MakeAudio(dir, "a.mp3", 6, "artist=Singer");
            string b = MakeAudio(dir, "b.ogg", 1);
            string c = MakeAudio(dir, "c.wav", 1);
            // Ninety-eight copies of b are in the playlist before the page opens. With a, b and c
            // that makes 101, one row past the first batch of 100.
            var earlier = Enumerable.Range(0, 98).Select(i => Path.Combine(dir, "old" + i + ".ogg")).ToArray();
            foreach (var f in earlier)
            {
                File.Copy(b, f);
            }
            Assert.True(Library.CreatePlaylist(name));
            Assert.True(Library.AppendFiles(earlier, name));
            try
            {
                using (var host = new Host())
                {
                    var grid = host.Grid(name);
                    // Waits up to 10 s for the background load to hand over all 98 rows.
                    Assert.True(TestEnv.WaitFor(() => TestEnv.OnUI(() => grid.Count) == 98, 10000));
                    TestEnv.OnUI(() =>
                    {
                        // earlier[3] is already listed and is skipped. The second call offers b
                        // again and is skipped too, so 98 + 3 = 101.
                        LibraryContent.AddFilesToPlayList(new List<string> { a, b, earlier[3], c }, name);
                        LibraryContent.AddFilesToPlayList(new List<string> { b }, name);
                        Assert.Equal(101, grid.Count);
                        // The artist comes from the tag MakeAudio wrote, so importing reads each
                        // file's metadata.
                        Assert.Equal("Singer", grid.FindTrack(a).Artist);
                    });
                }

                // The page is gone, and the library is made to reread its file, so the list below
                // comes from disk and not from memory.
                ReloadLibrary();
                var files = Library.GetFilesFromPlaylist(name).Select(f => f.FileName).ToList();
                // The stored order is the order of appending: the 98 earlier files, then a, b and
                // c, with no second b.
                Assert.Equal(earlier.Concat(new[] { a, b, c }), files);
                using (var host = new Host())
                {
                    var grid = host.Grid(name);
                    // A new page must load 101 rows, which takes a second batch after the first
                    // hundred.
                    Assert.True(TestEnv.WaitFor(() => TestEnv.OnUI(() => grid.Count) == 101, 10000));
                    TestEnv.OnUI(() =>
                    {
                        Assert.True(files.All(grid.ContainTrack));
                        // The lengths are read from the files (c was made 1 s long, a 6 s) and
                        // shown as hours:minutes:seconds.
                        Assert.Equal("00:00:01", grid.FindTrack(c).DurationStr);
                        Assert.Equal("00:00:06", grid.FindTrack(a).DurationStr);
                    });
                }
            }
            finally
            {
                string msg = "";
                // Runs even when an assertion failed; the message handed back is not used.
                Library.DeletePlaylist(name, ref msg);
            }
        }

        /// <summary>
        /// A playlist made, renamed and deleted through the naming dialog and the confirmation,
        /// as the buttons and the playlist menu do; a name in use is refused; in a window too
        /// narrow for its button a new list is still made.
        /// </summary>
        [Fact]
        public void PlaylistsAreCreatedRenamedAndDeletedThroughTheirDialogs()
        {
            const string narrow = "Kept Out Of Sight";
            string typed = null;
            var messages = new List<string>();
            // Set from TestEnv.AnswerDialogs on the UI thread and disposed there in finally.
            Timer answerer = null;
            // Reads the names the library holds, not the page's grids, so checks on it prove what
            // was stored.
            Func<string[]> names = () => Library.GetPlaylists().Select(p => p.Key).ToArray();
            using (var host = new Host())
            {
                try
                {
                    // A naming dialog gets the queued name and OK. Any message box is recorded and
                    // answered Yes. Returning false leaves other forms alone.
                    TestEnv.OnUI(() => answerer = TestEnv.AnswerDialogs(f =>
                    {
                        if (f is PlaylistNamingForm && typed != null)
                        {
                            Field<TextBox>(f, "txtName").Text = typed;
                            // Cleared once used, so a naming dialog with no name queued is not
                            // answered.
                            typed = null;
                            Call(f, "btnOK_Click", null, EventArgs.Empty);
                            return true;
                        }
                        if (f is MessageBoxForm)
                        {
                            messages.Add(f.Text);
                            f.DialogResult = DialogResult.Yes;
                            return true;
                        }
                        return false;
                    }));
                    var lib = host.Lib;
                    // The same dictionary object is kept, so later checks see the renames and
                    // deletes the page makes in it.
                    var dict = TestEnv.OnUI(() => Field<Dictionary<string, DataGridViewPlayList>>(lib, "playlists"));

                    typed = "Road Trip";
                    TestEnv.OnUI(() => Call(lib, "btnAddPlaylist_RegionClick", null, EventArgs.Empty));
                    Assert.Contains("Road Trip", names());
                    Assert.True(TestEnv.OnUI(() => dict.ContainsKey("Road Trip")));

                    // The same name again: an error, and still one such list.
                    typed = "Road Trip";
                    TestEnv.OnUI(() => Call(lib, "btnAddPlaylist_RegionClick", null, EventArgs.Empty));
                    // The refused duplicate raised the first message box.
                    Assert.Single(messages);
                    Assert.Single(names(), n => n == "Road Trip");

                    // The playlist menu's items act on the button it was opened on.
                    Action<string> onButton = item => TestEnv.OnUI(() =>
                    {
                        // Finds the button whose Tag is the grid of Road Trip, or of Night Drive
                        // after the rename; Single fails if both lists or neither exist.
                        var btn = Field<List<RoundButton>>(lib, "playlistBtns").Single(x => x.Tag == dict.Values.Single(g => g.PlaylistName == "Road Trip" || g.PlaylistName == "Night Drive"));
                        // The menu's Tag tells its items which playlist button they act on, as
                        // opening the menu over a button would set it.
                        Field<ContextMenuStrip>(lib, "playlistBtnMenu").Tag = btn;
                        Call(lib, item, null, EventArgs.Empty);
                    });
                    typed = "Night Drive";
                    onButton("cmsiPlbRename_Click");
                    Assert.True(TestEnv.OnUI(() => dict.ContainsKey("Night Drive") && !dict.ContainsKey("Road Trip")));
                    // Rereading the library file proves the rename was stored, not only shown.
                    ReloadLibrary();
                    Assert.Contains("Night Drive", names());
                    Assert.DoesNotContain("Road Trip", names());

                    onButton("cmsiPlbDelete_Click");
                    // The second message box is the delete confirmation, answered Yes.
                    Assert.Equal(2, messages.Count);
                    Assert.False(TestEnv.OnUI(() => dict.ContainsKey("Night Drive")));
                    ReloadLibrary();
                    Assert.DoesNotContain("Night Drive", names());
                    // The default playlist remains after the delete.
                    Assert.Contains(LibraryContent.DefaultPlaylistName, names());

                    typed = narrow;
                    TestEnv.OnUI(() => host.Form.Width = 240);
                    // Queued with BeginInvoke and waited on with a 10 s limit, so an add that
                    // never returns in the 240-pixel window fails the test with a message instead
                    // of blocking.
                    var adding = TestEnv.OnUI(() => lib.BeginInvoke(new Action(() => Call(lib, "btnAddPlaylist_RegionClick", null, EventArgs.Empty))));
                    Assert.True(adding.AsyncWaitHandle.WaitOne(10000), "adding a playlist did not end");
                    Assert.Contains(narrow, names());
                }
                finally
                {
                    TestEnv.OnUI(() => answerer?.Dispose());
                    string msg = "";
                    // Every name the test may have made is deleted, whatever step it reached.
                    Library.DeletePlaylist("Road Trip", ref msg);
                    Library.DeletePlaylist("Night Drive", ref msg);
                    Library.DeletePlaylist(narrow, ref msg);
                }
            }
        }

        /// <summary>
        /// L4: the playlist keys as the grid receives them. F2 opens the name editor on the title;
        /// while it is open Delete and F2 are the editor's (no question), Escape ends the edit with
        /// the file name back and the grid focused, Enter after a new name renames the file.
        /// Shift+Delete asks and sends the selected files to the trash, as the Delete button does.
        /// A rename to the name of a listed file that is gone takes that name.
        /// </summary>
        [Fact]
        public void PlaylistKeysRenameInTheEditorAndShiftDeleteSendsToTheTrash()
        {
            string name = "Keys " + Guid.NewGuid().ToString("N");
            var files = new[] { "one.mp3", "two.ogg", "three.wav" }.Select(f => MakeAudio(dir, f, 1)).ToArray();
            Assert.True(Library.CreatePlaylist(name));
            Assert.True(Library.AppendFiles(files, name));
            const string xdg = "XDG_DATA_HOME";
            string dataHome = Environment.GetEnvironmentVariable(xdg);
            string trash = TestEnv.NewFolder();
            // Files sent to the trash then land under Trash/files in this fresh folder, where the
            // test can check them; the old value is restored in finally.
            Environment.SetEnvironmentVariable(xdg, trash);
            var questions = new List<string>();
            Timer answerer = null;
            try
            {
                using (var host = new Host())
                {
                    var grid = host.Grid(name);
                    Assert.True(TestEnv.WaitFor(() => TestEnv.OnUI(() => grid.Count) == 3, 5000));
                    // Hands a key straight to the grid's ProcessCmdKey, with a message built for
                    // the grid's handle that carries only the key code. The bool says whether the
                    // grid took the key.
                    Func<Keys, bool> press = keys => TestEnv.OnUI(() =>
                        (bool)Call(grid, "ProcessCmdKey", Message.Create(grid.Handle, 0x100, (IntPtr)(keys & Keys.KeyCode), IntPtr.Zero), keys));
                    // Rows are found by the Track in their Tag, because the grid does not show the
                    // tracks in the order they were added.
                    Func<string, int> rowOf = file => TestEnv.OnUI(() => grid.Rows.Cast<DataGridViewRow>().Single(r => ((Track)r.Tag).FullPath == file).Index);
                    Action<string[]> select = chosen => TestEnv.OnUI(() =>
                    {
                        grid.ClearSelection();
                        foreach (var f in chosen)
                        {
                            grid.Rows[rowOf(f)].Selected = true;
                        }
                    });
                    TestEnv.OnUI(() =>
                    {
                        // Only message boxes are answered, and each is recorded, so the test can
                        // count how many questions each key raised.
                        answerer = TestEnv.AnswerDialogs(f =>
                        {
                            if (f is MessageBoxForm)
                            {
                                questions.Add(f.Text);
                                f.DialogResult = DialogResult.Yes;
                                return true;
                            }
                            return false;
                        });
                        var button = Field<List<RoundButton>>(host.Lib, "playlistBtns").Single(b => b.Tag == grid);
                        // Goes through the page's own click handler for this playlist's button
                        // before any key is sent.
                        Call(host.Lib, "OnPlaylistButtonClick", button, EventArgs.Empty);
                    });

                    // The grid shows the last added first: one.mp3 is the last row.
                    select(new[] { files[0] });
                    // F2 is taken and opens the editor on the name without its extension: "one"
                    // for one.mp3.
                    Assert.True(press(Keys.F2));
                    Assert.True(TestEnv.OnUI(() => grid.IsCurrentCellInEditMode));
                    Assert.Equal("one", TestEnv.OnUI(() => grid.EditingControl.Text));
                    // Not taken by the list: the message goes on to the editor.
                    Assert.False(press(Keys.Delete));
                    Assert.False(press(Keys.F2));
                    Assert.True(TestEnv.OnUI(() => grid.IsCurrentCellInEditMode));
                    Assert.Empty(questions);

                    // Escape is taken and cancels the edit: the cell shows one.mp3 again and the
                    // file is not renamed.
                    Assert.True(press(Keys.Escape));
                    TestEnv.OnUI(() =>
                    {
                        Assert.False(grid.IsCurrentCellInEditMode);
                        Assert.Equal("one.mp3", grid.Rows[rowOf(files[0])].Cells[1].Value);
                        Assert.True(grid.Focused);
                    });
                    Assert.True(File.Exists(files[0]));

                    Assert.True(press(Keys.F2));
                    TestEnv.OnUI(() => grid.EditingControl.Text = "first");
                    // Enter is no command key: from the editor it reaches the grid as a dialog key.
                    Assert.False(press(Keys.Enter));
                    // Delivers Enter the way it arrives from the editor, which commits the name.
                    // The row and the file become first.mp3, keeping the extension.
                    TestEnv.OnUI(() => Call(grid, "ProcessDialogKey", Keys.Enter));
                    string renamed = Path.Combine(dir, "first.mp3");
                    Assert.False(TestEnv.OnUI(() => grid.IsCurrentCellInEditMode));
                    Assert.Equal("first.mp3", TestEnv.OnUI(() => grid.Rows[rowOf(renamed)].Cells[1].Value));
                    Assert.True(File.Exists(renamed));
                    Assert.False(File.Exists(files[0]));
                    Assert.Empty(questions);

                    select(new[] { files[1], files[2] });
                    // One question for two rows. Both rows leave the grid and the library, and
                    // both files move into the trash folder set above.
                    Assert.True(press(Keys.Shift | Keys.Delete));
                    Assert.Single(questions);
                    Assert.Equal(1, TestEnv.OnUI(() => grid.Count));
                    Assert.Equal(new[] { renamed }, Library.GetFilesFromPlaylist(name).Select(f => f.FileName));
                    foreach (var f in files.Skip(1))
                    {
                        Assert.False(File.Exists(f));
                        Assert.True(File.Exists(Path.Combine(trash, "Trash", "files", Path.GetFileName(f))));
                    }

                    // A row for a file that does not exist. Renaming first.mp3 to "gone" takes
                    // that name, and the same Track object then holds the new path.
                    string gone = Path.Combine(dir, "gone.mp3");
                    TestEnv.OnUI(() => grid.AddTrack(new Track(gone)));
                    var kept = TestEnv.OnUI(() => (Track)grid.Rows[rowOf(renamed)].Tag);
                    select(new[] { renamed });
                    Assert.True(press(Keys.F2));
                    TestEnv.OnUI(() => grid.EditingControl.Text = "gone");
                    TestEnv.OnUI(() => Call(grid, "ProcessDialogKey", Keys.Enter));
                    Assert.True(File.Exists(gone));
                    Assert.Equal(gone, kept.FullPath);
                    // The library then lists one entry, gone.mp3, the renamed file under its new
                    // path.
                    Assert.Equal(new[] { gone }, Library.GetFilesFromPlaylist(name).Select(f => f.FileName));
                    // Neither rename asked a question; the only one is still the Shift+Delete.
                    Assert.Single(questions);
                }
            }
            finally
            {
                TestEnv.OnUI(() => answerer?.Dispose());
                Environment.SetEnvironmentVariable(xdg, dataHome);
                string msg = "";
                Library.DeletePlaylist(name, ref msg);
            }
        }

        /// <summary>
        /// A double-click plays the row and makes its grid the playing list; pause and
        /// resume mark the track (what the Record page's thumbnails follow); at the end of each
        /// track the next row plays in sequential mode, and after the last one playing stops.
        /// </summary>
        [Fact]
        public void PlayingAListGoesOnToTheNextTrackAtTheEndInSequentialMode()
        {
            string name = "Play " + Guid.NewGuid().ToString("N");
            // The grid shows the last added first: three.wav plays first, long enough to pause it.
            var files = new[] { "one.mp3", "two.ogg", "three.wav" }.Select((f, i) => MakeAudio(dir, f, i == 2 ? 2 : 1)).ToArray();
            Assert.True(Library.CreatePlaylist(name));
            Assert.True(Library.AppendFiles(files, name));
            int mode = AppConfig.AppPlayLoopMode;
            var executer = PlayerHelper.UIPlayExecuter;
            // If the player's static state event has no handler declared in PlayerHelper,
            // PlayerHelper is initialised here. The end-of-track handling the test waits on goes
            // through it.
            var handler = (Delegate)typeof(Player).GetField("onPlayStateChanged", Any).GetValue(null);
            if (handler == null || !handler.GetInvocationList().Any(d => d.Method.DeclaringType == typeof(PlayerHelper)))
            {
                PlayerHelper.Initialize();
            }
            AppConfig.AppPlayLoopMode = (int)PlayLoopMode.Sequential;
            try
            {
                using (var host = new Host())
                {
                    // The page is made the player's UI executer for the test; the earlier one is
                    // restored in finally.
                    PlayerHelper.UIPlayExecuter = host.Lib;
                    var grid = host.Grid(name);
                    Assert.True(TestEnv.WaitFor(() => TestEnv.OnUI(() => grid.Count) == 3, 5000));
                    // The Track of each of rows 0 to 2 is captured once, so later checks compare
                    // the same objects.
                    var rows = TestEnv.OnUI(() => Enumerable.Range(0, 3).Select(grid.GetTrackOfRow).ToArray());
                    Func<int, string> wave = i => TestEnv.OnUI(() => ((DataGridViewWaveCell)grid.Rows[i].Cells[2]).Value);

                    // A left-button double-click on row 0, column 1, as the grid receives it.
                    TestEnv.OnUI(() => Call(grid, "OnCellMouseDoubleClick",
                        new DataGridViewCellMouseEventArgs(1, 0, 5, 5, new MouseEventArgs(MouseButtons.Left, 2, 5, 5, 0))));
                    Assert.Same(grid, PlayerHelper.PlayingPlaylist);
                    Assert.Same(rows[0], PlayerHelper.PlayingTrack);
                    // Waits for the Track flag and the row's wave cell to both show playing.
                    Assert.True(TestEnv.WaitFor(() => rows[0].IsPlaying && wave(0) == DataGridViewWaveCell.PLAYING, 2000), "playing: " + wave(0));

                    TestEnv.OnUI(() => Player.Pause());
                    // Pausing sets IsPaused and leaves IsPlaying true; the wave cell shows PAUSED.
                    Assert.True(TestEnv.WaitFor(() => rows[0].IsPaused && rows[0].IsPlaying && wave(0) == DataGridViewWaveCell.PAUSED, 2000), "paused: " + wave(0));
                    TestEnv.OnUI(() => Player.Resume());
                    Assert.True(TestEnv.WaitFor(() => !rows[0].IsPaused && wave(0) == DataGridViewWaveCell.PLAYING, 2000), "resumed: " + wave(0));

                    // Each track ends by itself. Sequential mode plays the next row, moves
                    // CurrentIndex to it and clears the previous row's wave cell and playing flag.
                    for (int i = 1; i < 3; i++)
                    {
                        int k = i;
                        Assert.True(TestEnv.WaitFor(() => PlayerHelper.PlayingTrack == rows[k], 4000), "row " + k + " did not follow");
                        Assert.Equal(k, TestEnv.OnUI(() => grid.CurrentIndex));
                        Assert.True(TestEnv.WaitFor(() => wave(k) == DataGridViewWaveCell.PLAYING && wave(k - 1) == DataGridViewWaveCell.NONE, 2000));
                        Assert.False(rows[k - 1].IsPlaying);
                    }
                    // After row 2 there is no next index in sequential mode, so the player stops
                    // and no track is current.
                    Assert.True(TestEnv.WaitFor(() => PlayerHelper.PlayingTrack == null && Player.Status == enumPlayerState.Stopped, 4000));
                    Assert.False(rows[2].IsPlaying);
                    // CurrentIndex stays on the last row that played.
                    Assert.Equal(2, TestEnv.OnUI(() => grid.CurrentIndex));

                    // A track added on top moves the mark down with its row.
                    var added = new Track(MakeAudio(dir, "four.wav", 1));
                    // The new row goes on top. Row 2 moves to 3, and CurrentIndex follows it,
                    // still pointing at the same Track.
                    TestEnv.OnUI(() => grid.AddTrack(added));
                    Assert.Same(rows[2], TestEnv.OnUI(() => grid.GetTrackOfRow(grid.CurrentIndex)));
                }
            }
            finally
            {
                TestEnv.OnUI(() =>
                {
                    // Stopped on the UI thread and the playing list dropped, so the next test
                    // starts with nothing playing.
                    PlayerHelper.Stop();
                    PlayerHelper.PlayingPlaylist = null;
                });
                PlayerHelper.UIPlayExecuter = executer;
                AppConfig.AppPlayLoopMode = mode;
                string msg = "";
                Library.DeletePlaylist(name, ref msg);
            }
        }

        /// <summary>
        /// The index the player goes on to, in each mode (the codes PlayingModeForm stores), at
        /// the end of a track and when the user presses next or previous.
        /// </summary>
        [Fact]
        public void EachPlayModeGivesItsNextIndex()
        {
            int mode = AppConfig.AppPlayLoopMode;
            // Sets the mode, then asks PlayerHelper for the next index in a list of 3 tracks.
            // manually is true for a press of next or previous, false for the end of a track.
            Func<PlayLoopMode, int, bool, int> next = (m, cur, manually) =>
            {
                AppConfig.AppPlayLoopMode = (int)m;
                return (int)Call(typeof(PlayerHelper), "GetNextIndex", cur, 3, manually);
            };
            Func<PlayLoopMode, int, bool, int> previous = (m, cur, manually) =>
            {
                AppConfig.AppPlayLoopMode = (int)m;
                return (int)Call(typeof(PlayerHelper), "GetPreviousIndex", cur, 3, manually);
            };
            try
            {
                // TrackOnly gives -1, nothing more to play; TrackLoop gives index 1 again.
                Assert.Equal(-1, next(PlayLoopMode.TrackOnly, 1, false));
                Assert.Equal(1, next(PlayLoopMode.TrackLoop, 1, false));
                Assert.Equal(2, next(PlayLoopMode.Sequential, 1, false));
                // Sequential gives -1 past the end and before the start. ListLoop wraps 2 to 0
                // going forward and 0 to 2 going back.
                Assert.Equal(-1, next(PlayLoopMode.Sequential, 2, false));
                Assert.Equal(-1, previous(PlayLoopMode.Sequential, 0, false));
                Assert.Equal(0, next(PlayLoopMode.ListLoop, 2, false));
                Assert.Equal(2, previous(PlayLoopMode.ListLoop, 0, false));
                // Random never repeats the current index: from 1 only 0 or 2, from 2 only 0 or 1.
                // Twenty draws of each are checked.
                for (int i = 0; i < 20; i++)
                {
                    int r = next(PlayLoopMode.Random, 1, false);
                    Assert.True(r == 0 || r == 2, "random gave " + r);
                    r = next(PlayLoopMode.Random, 2, true);
                    Assert.True(r == 0 || r == 1, "random gave " + r);
                }
                // Next and previous by hand wrap around in every mode but random.
                foreach (var m in new[] { PlayLoopMode.TrackOnly, PlayLoopMode.TrackLoop, PlayLoopMode.Sequential, PlayLoopMode.ListLoop })
                {
                    // By hand, from index 2 next gives 0 and from 0 previous gives 2.
                    Assert.Equal(0, next(m, 2, true));
                    Assert.Equal(2, previous(m, 0, true));
                }
            }
            finally
            {
                AppConfig.AppPlayLoopMode = mode;
            }
        }

        /// <summary>
        /// T1: title, artist, album, year, genre and cover typed into ID3EditForm are in the file
        /// after Save, and Clear then Save removes the tag; each save meets the trial reminder.
        /// </summary>
        [Fact]
        public void TagsSavedByTheEditorAreReadBackAndClearedTagsAreRemoved()
        {
            // A one-second mp3 with an old title and artist, so the editor can be seen to load
            // them and then replace them.
            string file = MakeAudio(dir, "tagged.mp3", 1, "title=Old", "artist=Nobody");
            var track = new Track(file);
            int reminders = 0;
            var messages = new List<string>();
            ID3EditForm editor = null;
            Timer answerer = null;
            try
            {
                TestEnv.OnUI(() =>
                {
                    // Trial reminders and message boxes are counted and closed. Each save is
                    // expected to raise one reminder, and the first save one message.
                    answerer = TestEnv.AnswerDialogs(f =>
                    {
                        if (f is TrialReminderForm)
                        {
                            reminders++;
                            f.Close();
                            return true;
                        }
                        if (f is MessageBoxForm)
                        {
                            messages.Add(f.Text);
                            f.Close();
                            return true;
                        }
                        return false;
                    });
                    editor = new ID3EditForm();
                    editor.TrackFile = track;
                    editor.Show();
                    // The editor already shows the title read from the file's tag before anything
                    // is typed.
                    Assert.Equal("Old", Field<RoundTextBox>(editor, "txtTitle").Text);
                    Field<RoundTextBox>(editor, "txtTitle").Text = "New Title";
                    Field<RoundTextBox>(editor, "txtArtist").Text = "Band";
                    Field<RoundTextBox>(editor, "txtAlbum").Text = "First Album";
                    Field<RoundTextBox>(editor, "txtYear").Text = "2024";
                    Field<RoundTextBox>(editor, "cboGenre").Text = "Rock";
                    // A 16×16 red bitmap as the cover; the saved tag must hold exactly one
                    // picture.
                    var cover = new Bitmap(16, 16);
                    using (var g = Graphics.FromImage(cover))
                    {
                        g.Clear(Color.Red);
                    }
                    Field<PictureBox>(editor, "picImg").Image = cover;
                    Call(editor, "btnSave_Click", null, EventArgs.Empty);
                });
                Assert.Equal(1, reminders);
                Assert.Single(messages);
                // Read back from the file itself, not from the editor's fields.
                var tag = Tag.GetTag(file, true);
                Assert.Equal("New Title", tag.Title);
                Assert.Equal("Band", tag.Performer);
                Assert.Equal("First Album", tag.Album);
                // The typed year comes back as an unsigned number.
                Assert.Equal(2024u, tag.Year);
                Assert.Equal("Rock", tag.Genre);
                Assert.Single(tag.Pictures);
                // The Track given to the editor is updated as well as the file.
                Assert.Equal("Band", track.Artist);
                Assert.Equal("2024", track.Year);

                TestEnv.OnUI(() =>
                {
                    // Clear, then Save: empty strings, year 0 and no pictures read back, and a
                    // second reminder.
                    Call(editor, "btnClear_Click", null, EventArgs.Empty);
                    Call(editor, "btnSave_Click", null, EventArgs.Empty);
                });
                Assert.Equal(2, reminders);
                tag = Tag.GetTag(file, true);
                Assert.Equal("", tag.Title);
                Assert.Equal("", tag.Performer);
                Assert.Equal(0u, tag.Year);
                Assert.Empty(tag.Pictures);
                Assert.Equal("", track.Artist);
            }
            finally
            {
                TestEnv.OnUI(() =>
                {
                    answerer?.Dispose();
                    // Closed and disposed on the UI thread even when an assertion failed, so no
                    // editor window outlives the test.
                    editor?.Close();
                    editor?.Dispose();
                });
            }
        }
    }
}
