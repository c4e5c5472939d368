/*
 * Drives the audio editor window end to end on a two-second 440 Hz tone that the constructor
 * writes with ffmpeg into a fresh folder before each test. WithEditor opens the form on that file.
 * It waits until the engine is idle and no loading window or message box is open, then runs the
 * test body on the UI thread and closes the form afterwards. Menu items are reached by clicking
 * the toolbar button that shows an EditorMenuBase drop-down and finding the item there by name.
 * Clicks and drags call the controls' protected On* handlers through reflection, and modal dialogs
 * are answered by a timer that Answer arms before the click that opens them.
 */
using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using Zenvitor.AudioEditor;

namespace Zenvitor.AudioRecorder.Tests
{
    /// <summary>
    /// The audio editor as the Library's Edit opens it (FileObj), driven through its own buttons,
    /// menu items and mouse handlers; dialogs are answered from a timer on the UI thread.
    /// </summary>
    public class EditorTests
    {
        private readonly string folder;
        private readonly string song;

        public EditorTests()
        {
            folder = TestEnv.NewFolder();
            song = Path.Combine(folder, "song.mp3");
            // Run asserts a zero exit code, so without a working ffmpeg the constructor fails and
            // with it every test of the class.
            Run("ffmpeg", string.Format("-loglevel error -y -f lavfi -i sine=frequency=440:duration=2 \"{0}\"", song));
        }

        [Fact]
        public void EditMenuCutsAndPastesTheSelectionAndEnablesByState()
        {
            WithEditor((form, wave) =>
            {
                Editor engine = wave.Editor;
                long length = engine.Length;
                // Two seconds of samples give or take 2000, leaving room for the few frames MP3
                // encoding adds or drops at the ends.
                Assert.InRange(length, 2 * Editor.SampleRate - 2000, 2 * Editor.SampleRate + 2000);
                // Each EditItem call clicks btnEdit again and reads the item from the newly shown
                // drop-down, so the states read here are current.
                Assert.False(EditItem(form, "mmiCut").Enabled);
                Assert.False(EditItem(form, "mmiCopy").Enabled);
                Assert.False(EditItem(form, "mmiPasteInsert").Enabled);

                // A drag from a quarter to half of the view width leaves a selection of nonzero
                // length, which enables Copy.
                Drag(wave, wave.Width / 4, wave.Width / 2);
                long cut = engine.SelectionEnd - engine.SelectionStart;
                Assert.True(cut > 0);
                Assert.True(EditItem(form, "mmiCopy").Enabled);
                Click(EditItem(form, "mmiCut"));
                // Cut removes exactly the selected span of samples.
                Assert.Equal(length - cut, engine.Length);

                // The caret is left where the cut was: nothing to cut, something to paste.
                Assert.False(EditItem(form, "mmiCut").Enabled);
                // Pasting puts the cut samples back, so the length returns to its starting value
                // and the pasted span becomes a selection of the same size.
                Click(EditItem(form, "mmiPasteInsert"));
                Assert.Equal(length, engine.Length);
                Assert.Equal(cut, engine.SelectionEnd - engine.SelectionStart);
            });
        }

        [Fact]
        public void InsertSilenceAddsSilentAudioAtTheCaret()
        {
            WithEditor((form, wave) =>
            {
                Editor engine = wave.Editor;
                long length = engine.Length;
                // Equal start and end positions give a plain click: an empty selection whose start
                // is the caret.
                Drag(wave, wave.Width / 2, wave.Width / 2);
                long caret = engine.SelectionStart;

                // The answer must be armed before the click, because Click only returns after the
                // modal dialog closes, and the timer ticks inside the dialog's message loop.
                Answer<AudioSilenceForm>(dlg =>
                {
                    ((NumericUpDown)dlg.Controls.Find("nudLength", true)[0]).Value = 1000;
                    Click(dlg.Controls.Find("btnOK", true)[0]);
                });
                Click(MenuItem(form, "btnTool", "mmiInsertSilence"));

                // The value 1000 in nudLength is expected to add exactly SampleRate samples, one
                // second.
                Assert.Equal(length + Editor.SampleRate, engine.Length);
                // One bucket over the inserted second reads as two zeros, while the bucket after
                // it is not silent, so the tone follows the silence rather than being replaced.
                Assert.Equal(new float[] { 0, 0 }, engine.Peaks(caret, caret + Editor.SampleRate, 1));
                Assert.NotEqual(0, engine.Peaks(caret + Editor.SampleRate, engine.Length, 1)[1]);
            });
        }

        [Fact]
        public void ExportWritesTheEditedAudioToTheEditorFolder()
        {
            // AppConfig is shared by every test, so the three settings are saved here and put back
            // in finally.
            string dir = AppConfig.EditorOutputDir, format = AppConfig.EditorOutputFormat;
            bool ask = AppConfig.EditorExportAskFileName;
            string output = TestEnv.NewFolder();
            try
            {
                // Written as the program writes its default folders.
                AppConfig.EditorOutputDir = output + "\\Editor\\";
                AppConfig.EditorOutputFormat = "MP3";
                AppConfig.EditorExportAskFileName = false;
                WithEditor((form, wave) =>
                {
                    // The first half is cut before export, so the written file's length tells the
                    // edited audio apart from the source.
                    Drag(wave, 0, wave.Width / 2);
                    Click(EditItem(form, "mmiCut"));
                    // Expected seconds are worked out from the samples left after the cut, e.g.
                    // 44100 samples at a 44100 rate give 1.0.
                    double seconds = (double)wave.Editor.Length / Editor.SampleRate;

                    // With EditorExportAskFileName off, the file takes the source title and the
                    // chosen format, so song.mp3 is expected in the Editor folder.
                    Answer<AudioExportForm>(dlg => Click(dlg.Controls.Find("btnOK", true)[0]));
                    Click(form.Controls.Find("btnExport", true)[0]);

                    string file = Path.Combine(output, "Editor", "song.mp3");
                    Assert.True(File.Exists(file));
                    Assert.InRange(Duration(file), seconds - 0.1, seconds + 0.1);
                });
            }
            finally
            {
                AppConfig.EditorOutputDir = dir;
                AppConfig.EditorOutputFormat = format;
                AppConfig.EditorExportAskFileName = ask;
            }
        }

        [Fact]
        public void AFileWithoutAudioIsToldAndLeavesTheEditorEmpty()
        {
            // The MP3 file is overwritten with text before the editor opens, so loading has to
            // fail.
            File.WriteAllText(song, "not audio");
            bool told = false;
            WithEditor((form, wave) =>
            {
                // WithEditor only runs this body after no MessageBoxForm is left open, so by now
                // the error box has been shown and answered.
                Assert.True(told);
                Assert.False(wave.Editor.IsLoaded);
                Assert.False(EditItem(form, "mmiSelectAll").Enabled);
                Assert.False(form.Controls.Find("btnExport", true)[0].Enabled);
            }, () => Answer<MessageBoxForm>(box =>
            {
                told = true;
                // Setting DialogResult on a modal form closes it, which lets the load finish.
                box.DialogResult = DialogResult.OK;
            }));
        }

        /// <summary>
        /// Opens the editor on song as the Library does, waits for the load and runs test on the
        /// UI thread; the window is closed afterwards.
        /// </summary>
        private void WithEditor(Action<AudioEditorForm, AudioEditorForm.WaveView> test, Action beforeShow = null)
        {
            AudioEditorForm form = null;
            AudioEditorForm.WaveView wave = null;
            try
            {
                TestEnv.OnUI(() =>
                {
                    // beforeShow runs first so that its timer is already armed when the load
                    // reports an error.
                    beforeShow?.Invoke();
                    form = new AudioEditorForm { FileObj = new FileRelatedObject(song) };
                    wave = (AudioEditorForm.WaveView)form.Controls.Find("waveView", true)[0];
                    form.Show();
                });
                // Every poll reads the state on the UI thread; after 20 seconds without idling the
                // assertion fails.
                Assert.True(TestEnv.WaitFor(() => TestEnv.OnUI(() => !wave.Editor.IsBusy
                    && !Application.OpenForms.OfType<AudioLoadingForm>().Any() && !Application.OpenForms.OfType<MessageBoxForm>().Any()), 20000));
                TestEnv.OnUI(() => test(form, wave));
            }
            finally
            {
                TestEnv.OnUI(() =>
                {
                    // form stays null when construction threw, so there is nothing to close.
                    if (form != null)
                    {
                        form.Close();
                        form.Dispose();
                    }
                });
            }
        }

        /// <summary>The item of the Edit drop-down after the Edit button shows it.</summary>
        private static Control EditItem(AudioEditorForm form, string item)
        {
            return MenuItem(form, "btnEdit", item);
        }

        private static Control MenuItem(AudioEditorForm form, string button, string item)
        {
            Click(form.Controls.Find(button, true)[0]);
            // Single throws unless exactly one drop-down is visible.
            var menu = Application.OpenForms.OfType<EditorMenuBase>().Single(m => m.Visible);
            return menu.Controls.Find(item, true)[0];
        }

        /// <summary>Answers the next dialog of type T once it shows (run on the UI thread).</summary>
        private static void Answer<T>(Action<T> answer) where T : Form
        {
            // A Windows Forms timer ticks on the UI thread, so it keeps running while that thread
            // sits in the dialog's modal loop.
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                var dlg = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                if (dlg != null)
                {
                    // The timer is disposed before the answer runs, so the dialog is answered only
                    // once.
                    timer.Dispose();
                    answer(dlg);
                }
            };
            timer.Start();
        }

        private static void Click(Control control)
        {
            Invoke(control, "OnClick", EventArgs.Empty);
        }

        /// <summary>A left-button drag from x1 to x2 (a click when equal), as the mouse does it.</summary>
        private static void Drag(Control control, int x1, int x2)
        {
            Invoke(control, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, x1, 10, 0));
            Invoke(control, "OnMouseMove", new MouseEventArgs(MouseButtons.Left, 0, x2, 10, 0));
            Invoke(control, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, x2, 10, 0));
        }

        private static void Invoke(Control control, string method, EventArgs e)
        {
            // The method is looked up by its exact argument type, which picks the overload that
            // takes this kind of event arguments.
            control.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { e.GetType() }, null)
                .Invoke(control, new object[] { e });
        }

        private static double Duration(string file)
        {
            // ffprobe prints the duration with a decimal point, so the invariant culture keeps
            // parsing independent of the machine's locale.
            return double.Parse(Run("ffprobe", string.Format("-v error -show_entries format=duration -of csv=p=0 \"{0}\"", file)),
                CultureInfo.InvariantCulture);
        }

        private static string Run(string program, string args)
        {
            var info = new ProcessStartInfo(program, args) { UseShellExecute = false, RedirectStandardOutput = true };
            using (var p = Process.Start(info))
            {
                // All of standard output is read before waiting for exit, so a full pipe can't
                // block the child process.
                string output = p.StandardOutput.ReadToEnd();
                p.WaitForExit();
                Assert.Equal(0, p.ExitCode);
                return output.Trim();
            }
        }
    }
}
