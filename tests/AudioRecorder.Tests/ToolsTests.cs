using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using Zenvitor.AudioConverter;
using Zenvitor.AudioRecorder.Controls;
using Zenvitor.CDBurner;

namespace Zenvitor.AudioRecorder.Tests
{
    /// <summary>
    /// Converter, CD ripper and CD burner through their windows ConvertorForm,
    /// CDRipperForm and CDBurnerForm, shown as the program shows them.
    /// </summary>
    public class ToolsTests
    {
        private readonly string folder;

        public ToolsTests()
        {
            folder = TestEnv.NewFolder();
        }

        private static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
        }

        private string MakeTone(string name, double seconds, int frequency = 440, string dir = null, string tags = "")
        {
            string path = Path.Combine(dir ?? folder, name);
            var psi = new ProcessStartInfo("ffmpeg", string.Format(System.Globalization.CultureInfo.InvariantCulture,
                "-v error -y -f lavfi -i sine=frequency={0}:duration={1} -metadata album=Tones {2} \"{3}\"", frequency, seconds, tags, path))
            {
                UseShellExecute = false
            };
            using (var p = Process.Start(psi))
            {
                p.WaitForExit();
                Assert.Equal(0, p.ExitCode);
            }
            return path;
        }

        /// <summary>The file's length is the expected one (an encoder may add a few milliseconds).</summary>
        private static void AssertLength(double seconds, string file)
        {
            var info = MediaInfo.GetInfo(file);
            Assert.NotNull(info);
            Assert.InRange(info.Seconds, seconds - 0.1, seconds + 0.15);
        }

        /// <summary>The states of the grid's progress cells, row by row.</summary>
        private static DataGridViewProcessCell.CellStatus[] Statuses(DataGridView grid)
        {
            return TestEnv.OnUI(() => grid.Rows.Cast<DataGridViewRow>().Select(r => ((DataGridViewProcessCell)r.Cells[4]).Status).ToArray());
        }

        /// <summary>
        /// Shows a tool's form (made by make) on the UI thread as the program does, waits until its
        /// grid lists the given number of rows and runs test with the form, the grid and the
        /// answerer of the dialogs the form opens meanwhile; then closes the form.
        /// </summary>
        private static void WithForm<T>(Func<T> make, string grid, int rows, Action<T, DataGridViewWithCustomSelect, DialogAnswerer> test) where T : Form
        {
            T form = null;
            using (var answerer = new DialogAnswerer())
            {
                try
                {
                    form = TestEnv.OnUI(() =>
                    {
                        var f = make();
                        f.Show();
                        return f;
                    });
                    var list = Field<DataGridViewWithCustomSelect>(form, grid);
                    Assert.True(TestEnv.WaitFor(() => TestEnv.OnUI(() => list.RowCount) == rows, 10000));
                    test(form, list, answerer);
                }
                finally
                {
                    if (form != null)
                    {
                        TestEnv.OnUI(() => form.Close());
                    }
                }
            }
        }

        /// <summary>Presses the form's Start button (Stop while it works) as the user does.</summary>
        private static void PressStart(Form form)
        {
            TestEnv.OnUI(() =>
            {
                var start = Field<RoundButton2>(form, "btnStart");
                Assert.True(start.Enabled);
                start.PerformClick();
            });
        }

        /// <summary>
        /// Runs test with the virtual CD drive at the folder drive (when given), then puts back the
        /// drive and the named AppConfig settings (which the forms save) as they were.
        /// </summary>
        private static void KeepingSettings(string drive, Action test, params string[] settings)
        {
            string old = Environment.GetEnvironmentVariable("ZENVITOR_CD_DRIVE");
            var properties = settings.Select(typeof(AppConfig).GetProperty).ToArray();
            var kept = properties.Select(p => p.GetValue(null)).ToArray();
            if (drive != null)
            {
                Environment.SetEnvironmentVariable("ZENVITOR_CD_DRIVE", drive);
            }
            try
            {
                test();
            }
            finally
            {
                for (int i = 0; i < properties.Length; i++)
                {
                    properties[i].SetValue(null, kept[i]);
                }
                Environment.SetEnvironmentVariable("ZENVITOR_CD_DRIVE", old);
            }
        }

        /// <summary>
        /// ConvertorForm with the files listed as the Library's Convert passes them, the finish
        /// prompt off; the converter settings the form saves are put back afterwards.
        /// </summary>
        private static void WithConvertorForm(string[] files, Action<ConvertorForm, DataGridViewWithCustomSelect, DialogAnswerer> test)
        {
            KeepingSettings(null, () =>
            {
                AppConfig.ConvertShowFinishTip = false;
                WithForm(() => new ConvertorForm { PreAddFiles = files.ToList() }, "dgvFiles", files.Length, test);
            }, nameof(AppConfig.ConvertOutputDir), nameof(AppConfig.ConvertOutputFormat), nameof(AppConfig.ConvertOutputQuality),
                nameof(AppConfig.ConvertInsertID3), nameof(AppConfig.ConvertShowFinishTip));
        }

        /// <summary>
        /// Sets the convertor's inputs as the user does (every row ticked, MP3, the output folder,
        /// merge or not, copy tags) and presses Start, which converts after the trial reminder.
        /// </summary>
        private static void StartConverting(ConvertorForm form, string outDir, bool merge)
        {
            TestEnv.OnUI(() =>
            {
                Field<DataGridViewWithCustomSelect>(form, "dgvFiles").HeaderChecked = true;
                Field<RoundDropDownList>(form, "cboAudioFormats").ComboBox.SelectedIndex = Array.IndexOf(Converter.OutputFormats, "MP3");
                Field<RoundLabel>(form, "txtOutputDir").Text = outDir;
                Field<CustomCheckBox>(form, "chkMerge").IsChecked = merge;
                Field<CustomCheckBox>(form, "chkInsertID3").IsChecked = true;
            });
            PressStart(form);
        }

        private static bool Converting(ConvertorForm form)
        {
            return TestEnv.OnUI(() => Field<bool>(form, "converting"));
        }

        private static void Convert(ConvertorForm form, string outDir, bool merge)
        {
            StartConverting(form, outDir, merge);
            Assert.True(TestEnv.WaitFor(() => !Converting(form), 30000));
        }

        /// <summary>
        /// ConvertorForm converts the ticked files to MP3, keeping the lengths and the
        /// title and artist of an Ogg file (tags copied as the form's box asks), and merges them
        /// into one MP3 of their summed length; every row ends Completed.
        /// </summary>
        [Fact]
        public void ConvertFromTheFormWritesMp3sWithTheirTagsAndMergingSumsThem()
        {
            string a = MakeTone("a.wav", 2), b = MakeTone("b.ogg", 3, 660, tags: "-metadata title=Second -metadata artist=Tester");
            string outDir = Path.Combine(folder, "out"), mergeDir = Path.Combine(folder, "merged");
            var completed = new[] { DataGridViewProcessCell.CellStatus.Completed, DataGridViewProcessCell.CellStatus.Completed };
            WithConvertorForm(new[] { a, b }, (form, grid, answerer) =>
            {
                Convert(form, outDir, false);
                Assert.Equal(completed, Statuses(grid));
                AssertLength(2.0, Path.Combine(outDir, "a.mp3"));
                string mp3 = Path.Combine(outDir, "b.mp3");
                AssertLength(3.0, mp3);
                var tag = Zenvitor.Utils.ID3.Tag.GetTag(mp3, false);
                Assert.Equal(new[] { "Second", "Tester" }, new[] { tag.Title, tag.Performer });

                Convert(form, mergeDir, true);
                Assert.Equal(completed, Statuses(grid));
                string merged = Assert.Single(Directory.GetFiles(mergeDir));
                Assert.Equal(".mp3", Path.GetExtension(merged));
                AssertLength(5.0, merged);
                Assert.Empty(answerer.Messages);
            });
        }

        /// <summary>
        /// Start is Stop while the form converts: the file under way and the next go back to
        /// Waiting and no part file is left.
        /// </summary>
        [Fact]
        public void StopFromTheFormEndsARunningConversionAndLeavesNoPartFile()
        {
            string longFile = MakeTone("long.wav", 300), next = MakeTone("next.wav", 1);
            string outDir = Path.Combine(folder, "out");
            WithConvertorForm(new[] { longFile, next }, (form, grid, answerer) =>
            {
                StartConverting(form, outDir, false);
                Assert.True(TestEnv.WaitFor(() => TestEnv.OnUI(() => ((DataGridViewProcessCell)grid.Rows[0].Cells[4]).Percent) > 0, 30000));
                PressStart(form);
                Assert.True(TestEnv.WaitFor(() => !Converting(form), 30000));

                Assert.Equal(new[] { DataGridViewProcessCell.CellStatus.Waiting, DataGridViewProcessCell.CellStatus.Waiting }, Statuses(grid));
                Assert.Empty(Directory.GetFiles(outDir));
            });
        }

        /// <summary>
        /// A listed file that is no audio any more fails its row with the form's message, and the
        /// next file is still converted and ends the job.
        /// </summary>
        [Fact]
        public void AFileThatIsNoAudioFailsItsRowWithAMessageAndTheNextIsStillConverted()
        {
            string bad = MakeTone("bad.wav", 1), good = MakeTone("good.wav", 1);
            string outDir = Path.Combine(folder, "out");
            WithConvertorForm(new[] { bad, good }, (form, grid, answerer) =>
            {
                File.WriteAllText(bad, "not audio");
                Convert(form, outDir, false);

                Assert.Equal(new[] { DataGridViewProcessCell.CellStatus.Failed, DataGridViewProcessCell.CellStatus.Completed }, Statuses(grid));
                Assert.Equal(new[] { LangEx.Get("ConvertFailed") + "\n" + bad }, answerer.Messages);
                Assert.Equal(new[] { Path.Combine(outDir, "good.mp3") }, Directory.GetFiles(outDir));
            });
        }

        /// <summary>
        /// Move Up and Move Down in the convertor and the burner leave selected rows packed at the
        /// top or bottom in place, move the other selected rows past their neighbours and keep
        /// them all selected.
        /// </summary>
        [Fact]
        public void MovingSelectedRowsKeepsThoseAtTheEdgeInPlace()
        {
            var files = new List<string> { MakeTone("a.wav", 1), MakeTone("b.wav", 1), MakeTone("c.wav", 1), MakeTone("d.wav", 1) };
            Action<Form, DataGridViewWithCustomSelect, DialogAnswerer> test = (form, grid, answerer) => TestEnv.OnUI(() =>
            {
                Action<string, int[], string> move = (button, rows, expected) =>
                {
                    grid.ClearSelection();
                    foreach (int row in rows)
                    {
                        grid.Rows[row].Selected = true;
                    }
                    var press = Field<RoundButton2>(form, button);
                    Assert.True(press.Enabled);
                    press.PerformClick();
                    Assert.Equal(expected, string.Concat(grid.Rows.Cast<DataGridViewRow>().Select(r => Path.GetFileNameWithoutExtension(((MediaInfo)r.Tag).FileName))));
                    Assert.Equal(rows.Length, grid.SelectedRows.Count);
                };
                move("btnMoveUp", new[] { 1, 0, 3 }, "abdc");
                move("btnMoveUp", new[] { 0, 1, 2 }, "abdc");
                move("btnMoveDown", new[] { 3, 2, 0 }, "badc");
            });
            WithConvertorForm(files.ToArray(), test);
            WithForm(() => new CDBurnerForm { PreAddFiles = files }, "dgvFiles", files.Count, test);
        }

        /// <summary>
        /// CDRipperForm lists the disc's tracks and rips the ticked ones to separate files,
        /// then into one file with the gap set in the form; either way every ripped row ends
        /// Completed, the status shows whole percents and no finish prompt shows with the finish
        /// tip and eject off.
        /// </summary>
        [Fact]
        public void RipFromTheFormWritesSeparateFilesAndOneMergedFileAndCompletesTheRows()
        {
            string drive = Path.Combine(folder, "drive");
            Directory.CreateDirectory(drive);
            MakeTone("01 one.mp3", 2, 440, drive);
            MakeTone("02 two.wav", 1, 550, drive);
            MakeTone("03 three.flac", 3, 660, drive);
            var ripped = new[] { DataGridViewProcessCell.CellStatus.Completed, DataGridViewProcessCell.CellStatus.None, DataGridViewProcessCell.CellStatus.Completed };
            KeepingSettings(drive, () =>
            {
                AppConfig.CDRipperAutoEject = false;
                AppConfig.CDRipperShowFinishTip = false;
                WithForm(() => new CDRipperForm(), "dgvTracks", 3, (form, grid, answerer) =>
                {
                    var status = new List<string>();
                    TestEnv.OnUI(() =>
                    {
                        var label = Field<Label>(form, "lblStatus");
                        label.TextChanged += (s, e) => status.Add(label.Text);
                        grid.Rows[0].Selected = true;
                        grid.Rows[2].Selected = true;
                        Assert.Equal(new[] { 0, 2 }, grid.GetSelectedRowsIndexOrdered());
                    });
                    Action<string, bool> rip = (outDir, merge) =>
                    {
                        TestEnv.OnUI(() =>
                        {
                            Field<RoundDropDownList>(form, "cboAudioFormats").ComboBox.SelectedIndex = Array.IndexOf(CDRipper.CDRipper.OutputFormats, "MP3");
                            Field<RoundLabel>(form, "txtOutputDir").Text = outDir;
                            Field<RadioButton>(form, merge ? "rbtnOneFile" : "rbtnSepFiles").Checked = true;
                            Field<NumericUpDown>(form, "nudInterval").Value = 500;
                        });
                        PressStart(form);
                        Assert.True(TestEnv.WaitFor(() => !CDRipper.CDRipper.IsRipping && !TestEnv.OnUI(() => Field<bool>(form, "rippingTracks")), 30000));
                        Assert.Equal(ripped, Statuses(grid));
                    };

                    string sepDir = Path.Combine(folder, "separate"), mergeDir = Path.Combine(folder, "merged");
                    rip(sepDir, false);
                    var files = Directory.GetFiles(sepDir).OrderBy(f => f).ToArray();
                    Assert.Equal(2, files.Length);
                    AssertLength(2.0, files[0]);
                    AssertLength(3.0, files[1]);

                    rip(mergeDir, true);
                    string merged = Assert.Single(Directory.GetFiles(mergeDir));
                    AssertLength(5.5, merged);

                    var percents = TestEnv.OnUI(() => status.Where(t => t.EndsWith("%")).ToList());
                    Assert.NotEmpty(percents);
                    Assert.All(percents, t => Assert.Matches(@"\s\d+%$", t));
                    Assert.Empty(answerer.Messages);
                });
            }, nameof(AppConfig.CDRipperOutputDir), nameof(AppConfig.CDRipperOutputFormat), nameof(AppConfig.CDRipperOutputQuality),
                nameof(AppConfig.CDRipperInterval), nameof(AppConfig.CDRipperAutoEject), nameof(AppConfig.CDRipperShowFinishTip));
        }

        /// <summary>
        /// CDBurnerForm burns the selected rows (after its trial warning, which the test steps
        /// over by calling StartBuring). A file gone since it was listed fails its row, and the
        /// burn still ends.
        /// </summary>
        [Fact]
        public void BurnFromTheFormWritesAudioCdTracksIntoTheDriveAndEnds()
        {
            string drive = Path.Combine(folder, "drive");
            string a = MakeTone("a.mp3", 2), b = MakeTone("b.ogg", 3, 660), gone = MakeTone("gone.wav", 1);
            var events = new ConcurrentQueue<CDBurnerEventArgs>();
            BurnStatusChangedEventHandler handler = e => events.Enqueue(e);
            CDBurner.CDBurner.onBurnStatusChanged += handler;
            try
            {
                KeepingSettings(drive, () =>
                {
                    AppConfig.CDBurnAutoEject = false;
                    WithForm(() => new CDBurnerForm { PreAddFiles = new List<string> { a, b, gone } }, "dgvFiles", 3, (form, grid, answerer) =>
                    {
                        File.Delete(gone);
                        TestEnv.OnUI(() => typeof(CDBurnerForm).GetMethod("StartBuring", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, null));
                        Func<bool> burning = () => TestEnv.OnUI(() => Field<bool>(form, "burning"));
                        Assert.True(burning());
                        Assert.True(TestEnv.WaitFor(() => !burning(), 30000));

                        var last = events.GroupBy(e => e.WritingFile).ToDictionary(g => g.Key, g => g.Last().State);
                        Assert.Equal(enumBurnState.bsCompleted, last[a]);
                        Assert.Equal(enumBurnState.bsCompleted, last[b]);
                        Assert.Equal(enumBurnState.bsError, last[gone]);
                        Assert.Equal(new[] { DataGridViewProcessCell.CellStatus.Completed, DataGridViewProcessCell.CellStatus.Completed, DataGridViewProcessCell.CellStatus.Failed }, Statuses(grid));
                    });
                }, nameof(AppConfig.CDBurnAutoEject));

                var tracks = Directory.GetFiles(drive).OrderBy(f => f).ToArray();
                Assert.Equal(new[] { "01 a.wav", "02 b.wav" }, tracks.Select(Path.GetFileName));
                AssertLength(2.0, tracks[0]);
                AssertLength(3.0, tracks[1]);
                foreach (string track in tracks)
                {
                    var header = new byte[36];
                    using (var s = File.OpenRead(track))
                    {
                        s.Read(header, 0, header.Length);
                    }
                    // WAV header: channels, sample rate, bits per sample.
                    Assert.Equal(2, BitConverter.ToInt16(header, 22));
                    Assert.Equal(44100, BitConverter.ToInt32(header, 24));
                    Assert.Equal(16, BitConverter.ToInt16(header, 34));
                }
            }
            finally
            {
                CDBurner.CDBurner.onBurnStatusChanged -= handler;
            }
        }
    }
}
