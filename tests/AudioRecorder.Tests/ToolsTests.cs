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
using Zenvitor.CDRipper;

namespace Zenvitor.AudioRecorder.Tests
{
    /// <summary>
    /// Converter, CD ripper and CD burner (jobs C1-C3), called the way ConvertorForm, CDRipperForm
    /// and CDBurnerForm call them.
    /// </summary>
    public class ToolsTests
    {
        private readonly string folder;

        public ToolsTests()
        {
            folder = TestEnv.NewFolder();
        }

        private string MakeTone(string name, double seconds, int frequency = 440, string dir = null)
        {
            string path = Path.Combine(dir ?? folder, name);
            var psi = new ProcessStartInfo("ffmpeg", string.Format(System.Globalization.CultureInfo.InvariantCulture,
                "-v error -y -f lavfi -i sine=frequency={0}:duration={1} -metadata album=Tones \"{2}\"", frequency, seconds, path))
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

        /// <summary>
        /// Runs a Converter as ConvertorForm.StartConverting does, until it stops or has ended
        /// (Converted or Error) for the given number of outputs; returns the state events.
        /// </summary>
        private static List<ConverterEventArgs> Convert(Converter converter, int outputs, Action<Converter, ConverterEventArgs> onProgress = null)
        {
            var states = new ConcurrentQueue<ConverterEventArgs>();
            converter.onConvertStateChanged += (s, e) => states.Enqueue(e);
            if (onProgress != null)
            {
                converter.onConvertProgressChanged += (s, e) => onProgress(s, e);
            }
            converter.StartConvert(false, true);
            Assert.True(TestEnv.WaitFor(() => states.Any(e => e.State == enumConvertState.Stopped)
                || states.Count(e => e.State == enumConvertState.Converted || e.State == enumConvertState.Error) == outputs, 30000));
            return states.ToList();
        }

        [Fact]
        public void ConvertTwoFilesToMp3KeepsTheirLengthsAndMergingSumsThem()
        {
            string a = MakeTone("a.wav", 2), b = MakeTone("b.ogg", 3, 660);
            string outDir = Path.Combine(folder, "out"), mergeDir = Path.Combine(folder, "merged");

            var states = Convert(new Converter(new[] { a, b }, outDir, "MP3", enumOutputQuality.Standard, false), 2);
            Assert.Equal(new[] { a, b }, states.Where(e => e.State == enumConvertState.Converted).Select(e => e.FileName));
            AssertLength(2.0, Path.Combine(outDir, "a.mp3"));
            AssertLength(3.0, Path.Combine(outDir, "b.mp3"));

            states = Convert(new Converter(new[] { a, b }, mergeDir, "MP3", enumOutputQuality.Standard, true), 1);
            Assert.All(states, e => Assert.True(e.IsMerging));
            Assert.Equal(enumConvertState.Converted, states.Last().State);
            string merged = Assert.Single(Directory.GetFiles(mergeDir));
            Assert.Equal(merged, states.Last().OutputFile);
            Assert.Equal(".mp3", Path.GetExtension(merged));
            AssertLength(5.0, merged);
        }

        [Fact]
        public void StopEndsARunningConversionAndLeavesNoPartFile()
        {
            string longFile = MakeTone("long.wav", 300), next = MakeTone("next.wav", 1);
            string outDir = Path.Combine(folder, "out");
            var converter = new Converter(new[] { longFile, next }, outDir, "MP3", enumOutputQuality.High, false);

            var states = Convert(converter, 2, (c, e) =>
            {
                if (e.Progress > 0)
                {
                    c.StopConvert();
                }
            });

            Assert.Equal(enumConvertState.Stopped, states.Last().State);
            Assert.Equal(longFile, states.Last().FileName);
            Assert.DoesNotContain(states, e => e.State == enumConvertState.Converted);
            Assert.Empty(Directory.GetFiles(outDir));
        }

        [Fact]
        public void AFileThatIsNoAudioFailsAndTheNextIsStillConverted()
        {
            string bad = Path.Combine(folder, "bad.mp3");
            File.WriteAllText(bad, "not audio");
            string good = MakeTone("good.wav", 1);
            string outDir = Path.Combine(folder, "out");

            var states = Convert(new Converter(new[] { bad, good }, outDir, "MP3", enumOutputQuality.Low, false), 2);

            Assert.Contains(states, e => e.FileName == bad && e.State == enumConvertState.Error);
            Assert.Contains(states, e => e.FileName == good && e.State == enumConvertState.Converted);
            Assert.Equal(new[] { Path.Combine(outDir, "good.mp3") }, Directory.GetFiles(outDir));
        }

        [Fact]
        public void RipTwoTracksToSeparateFilesAndToOneMergedFile()
        {
            string drive = Path.Combine(folder, "drive");
            Directory.CreateDirectory(drive);
            MakeTone("01 one.mp3", 2, 440, drive);
            MakeTone("02 two.wav", 1, 550, drive);
            MakeTone("03 three.flac", 3, 660, drive);
            string old = Environment.GetEnvironmentVariable("ZENVITOR_CD_DRIVE");
            Environment.SetEnvironmentVariable("ZENVITOR_CD_DRIVE", drive);
            var events = new ConcurrentQueue<CDRipperEventArgs>();
            CDRipper.CDRipper.onRippingEventHandler handler = e => events.Enqueue(e);
            CDRipper.CDRipper.Init();
            CDRipper.CDRipper.onRipping += handler;
            try
            {
                var device = CDRipper.CDRipper.GetDevices()[0];
                Assert.Equal(enumCdStatus.Ok, CDRipper.CDRipper.DetectDeviceState(device));
                var tracks = CDRipper.CDRipper.GetTracks(device);
                Assert.Equal(new[] { 1, 2, 3 }, tracks.Select(t => t.Index));
                var chosen = new[] { tracks[0], tracks[2] };

                string sepDir = Path.Combine(folder, "separate");
                CDRipper.CDRipper.StartRip(device, chosen, "MP3", "Standard", sepDir, enumRipType.SeperateFile, 0);
                Assert.True(TestEnv.WaitFor(() => events.Any(e => e.State == enumRipState.Completed || e.State == enumRipState.Failed), 30000));
                Assert.Equal(100, events.Last().TotalPercent);
                Assert.Equal(enumRipState.Completed, events.Last().State);
                var files = Directory.GetFiles(sepDir).OrderBy(f => f).ToArray();
                Assert.Equal(2, files.Length);
                AssertLength(2.0, files[0]);
                AssertLength(3.0, files[1]);

                while (events.TryDequeue(out _)) { }
                Assert.True(TestEnv.WaitFor(() => !CDRipper.CDRipper.IsRipping, 5000));
                string mergeDir = Path.Combine(folder, "merged");
                CDRipper.CDRipper.StartRip(device, chosen, "MP3", "Standard", mergeDir, enumRipType.MergeFile, 500);
                Assert.True(TestEnv.WaitFor(() => events.Any(e => e.State == enumRipState.Completed || e.State == enumRipState.Failed), 30000));
                Assert.Equal(enumRipState.Completed, events.Last().State);
                Assert.Equal(100, events.Last().TotalPercent);
                string merged = Assert.Single(Directory.GetFiles(mergeDir));
                AssertLength(5.5, merged);
            }
            finally
            {
                CDRipper.CDRipper.onRipping -= handler;
                Environment.SetEnvironmentVariable("ZENVITOR_CD_DRIVE", old);
            }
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
            string old = Environment.GetEnvironmentVariable("ZENVITOR_CD_DRIVE");
            bool oldEject = AppConfig.CDBurnAutoEject;
            Environment.SetEnvironmentVariable("ZENVITOR_CD_DRIVE", drive);
            AppConfig.CDBurnAutoEject = false;
            var events = new ConcurrentQueue<CDBurnerEventArgs>();
            BurnStatusChangedEventHandler handler = e => events.Enqueue(e);
            CDBurner.CDBurner.onBurnStatusChanged += handler;
            CDBurnerForm form = null;
            const BindingFlags hidden = BindingFlags.NonPublic | BindingFlags.Instance;
            try
            {
                form = TestEnv.OnUI(() =>
                {
                    var f = new CDBurnerForm { PreAddFiles = new List<string> { a, b, gone } };
                    f.Show();
                    return f;
                });
                var grid = (DataGridView)typeof(CDBurnerForm).GetField("dgvFiles", hidden).GetValue(form);
                Assert.True(TestEnv.WaitFor(() => TestEnv.OnUI(() => grid.RowCount) == 3, 10000));
                File.Delete(gone);

                TestEnv.OnUI(() => typeof(CDBurnerForm).GetMethod("StartBuring", hidden).Invoke(form, null));
                Func<bool> burning = () => TestEnv.OnUI(() => (bool)typeof(CDBurnerForm).GetField("burning", hidden).GetValue(form));
                Assert.True(burning());
                Assert.True(TestEnv.WaitFor(() => !burning(), 30000));

                var last = events.GroupBy(e => e.WritingFile).ToDictionary(g => g.Key, g => g.Last().State);
                Assert.Equal(enumBurnState.bsCompleted, last[a]);
                Assert.Equal(enumBurnState.bsCompleted, last[b]);
                Assert.Equal(enumBurnState.bsError, last[gone]);
                var statuses = TestEnv.OnUI(() => grid.Rows.Cast<DataGridViewRow>().Select(r => ((DataGridViewProcessCell)r.Cells[4]).Status).ToArray());
                Assert.Equal(new[] { DataGridViewProcessCell.CellStatus.Completed, DataGridViewProcessCell.CellStatus.Completed, DataGridViewProcessCell.CellStatus.Failed }, statuses);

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
                if (form != null)
                {
                    TestEnv.OnUI(() => form.Close());
                }
                CDBurner.CDBurner.onBurnStatusChanged -= handler;
                AppConfig.CDBurnAutoEject = oldEject;
                Environment.SetEnvironmentVariable("ZENVITOR_CD_DRIVE", old);
            }
        }
    }
}
