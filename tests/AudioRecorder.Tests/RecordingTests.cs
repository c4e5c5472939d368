using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using Zenvitor.RecordAudio;

namespace Zenvitor.AudioRecorder.Tests
{
    /// <summary>
    /// Recording through RecordHelper and ScheduleTaskHelper as the Record page, the hotkeys and
    /// the scheduler call them, with the main form made as the program makes it (its recorder
    /// events feed the Recordings list; its UI thread shows the trial reminder after each stop).
    /// </summary>
    public class RecordingTests
    {
        private readonly string outDir;

        public RecordingTests()
        {
            TestEnv.NewFolder();
            outDir = TestEnv.NewFolder();
        }

        /// <summary>
        /// Closes the trial reminders that are open; returns how many.
        /// </summary>
        private static int CloseTrialReminders()
        {
            return TestEnv.OnUI(() =>
            {
                var open = Application.OpenForms.OfType<TrialReminderForm>().ToList();
                open.ForEach(f => f.Close());
                return open.Count;
            });
        }

        /// <summary>
        /// Waits until the recording has ended, the condition holds and the trial reminders its
        /// stops raise (one a stop, the program being unregistered) were shown; closes them.
        /// </summary>
        private static void WaitForStops(int reminders, Func<bool> condition)
        {
            int closed = 0;
            bool done = TestEnv.WaitFor(() =>
            {
                closed += CloseTrialReminders();
                return closed >= reminders && !RecordHelper.IsRecording && condition();
            }, 20000);
            Assert.True(closed >= reminders, "trial reminders shown: " + closed + " of " + reminders);
            Assert.True(done);
        }

        private static double Duration(string file, out string format)
        {
            var psi = new ProcessStartInfo("ffprobe", "-v error -show_entries format=duration,format_name -of csv=p=0 \"" + file + "\"")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true
            };
            using (var p = Process.Start(psi))
            {
                string[] parts = p.StandardOutput.ReadToEnd().Trim().Split(',');
                p.WaitForExit();
                Assert.Equal(0, p.ExitCode);
                format = parts[0];
                return double.Parse(parts[1], CultureInfo.InvariantCulture);
            }
        }

        /// <summary>
        /// Sets the recording settings for one test and gives back a call that restores them.
        /// </summary>
        private Action UseSettings(string format)
        {
            string dir = AppConfig.RecOutputDir, fmt = AppConfig.RecAudioFormat, input = AppConfig.RecAudioInput;
            bool auto = AppConfig.RecAutoOutputFile, identify = AppConfig.RecAutoIdentify, split = AppConfig.RecAutoSplitByInterval;
            bool small = AppConfig.RecDeleteSmallFile, skip = AppConfig.RecSkipSilence;
            AppConfig.RecOutputDir = outDir;
            AppConfig.RecAudioFormat = format;
            AppConfig.RecAudioInput = "Mix";
            AppConfig.RecAutoOutputFile = true;
            AppConfig.RecAutoIdentify = AppConfig.RecAutoSplitByInterval = AppConfig.RecDeleteSmallFile = AppConfig.RecSkipSilence = false;
            return () =>
            {
                if (RecordHelper.IsRecording)
                {
                    RecordHelper.Stop();
                    TestEnv.WaitFor(() => CloseTrialReminders() > 0 && !RecordHelper.IsRecording, 10000);
                }
                CloseTrialReminders();
                AppConfig.RecOutputDir = dir;
                AppConfig.RecAudioFormat = fmt;
                AppConfig.RecAudioInput = input;
                AppConfig.RecAutoOutputFile = auto;
                AppConfig.RecAutoIdentify = identify;
                AppConfig.RecAutoSplitByInterval = split;
                AppConfig.RecDeleteSmallFile = small;
                AppConfig.RecSkipSilence = skip;
            };
        }

        /// <summary>
        /// The Record button's path: an automatic name in the output folder, the chosen format
        /// and input, a file as long as the recording, a row in the Recordings list, and the trial
        /// reminder once the recording stops (the program is unregistered); a record with its own
        /// format gets that format's extension.
        /// </summary>
        [Fact]
        public void RecordingStartedAndStoppedGivesAFileOfThatLengthInTheRecordingsList()
        {
            var form = TestEnv.MainForm();
            var restore = UseSettings("OGG");
            try
            {
                Assert.True(TestEnv.OnUI(() => RecordHelper.Start(form)));
                Assert.True(RecordHelper.IsRecording);
                Assert.Equal(enumAudioInput.Mix, Rec.Options.AudioInput);
                string file = Rec.Options.OutputFile;
                Assert.Equal(outDir, Path.GetDirectoryName(file));
                Assert.Matches(@"^Track\d+\.ogg$", Path.GetFileName(file));

                System.Threading.Thread.Sleep(2000);
                Assert.Equal(0, CloseTrialReminders());
                TestEnv.OnUI(() => RecordHelper.Stop());
                Track track = null;
                WaitForStops(1, () =>
                {
                    track = TestEnv.OnUI(() => RecordHelper.RecordingPlaylist.FindTrack(file));
                    return track != null && track.Status == TrackStatus.Done;
                });

                string format;
                double seconds = Duration(file, out format);
                Assert.Equal("ogg", format);
                Assert.InRange(seconds, 1.7, 2.8);

                // A record of another format than the setting's is named by its own format.
                Assert.True(TestEnv.OnUI(() => RecordHelper.Start(new Record { FileFormat = "WAV" })));
                Assert.Equal(".wav", Path.GetExtension(Rec.Options.OutputFile));
                TestEnv.OnUI(() => RecordHelper.Stop());
                WaitForStops(1, () => true);
            }
            finally
            {
                restore();
            }
        }

        /// <summary>
        /// Unregistered, every start is held to a 61 s time stop, whatever the caller asked; a
        /// shorter time stop is kept and ends the recording by itself.
        /// </summary>
        [Fact]
        public void UnregisteredRecordingsStopByThemselvesAtMost61SecondsIn()
        {
            Assert.False(RegisterMgr.IsRegistered);
            var form = TestEnv.MainForm();
            var restore = UseSettings("WAV");
            try
            {
                Assert.True(TestEnv.OnUI(() => RecordHelper.Start(form)));
                Assert.Equal(enumRecStopType.Duration, Rec.Options.StopType);
                Assert.Equal(61000L, Rec.Options.StopForDuration);
                TestEnv.OnUI(() => RecordHelper.Stop());
                WaitForStops(1, () => true);

                var unlimited = new Record { StopType = enumRecStopType.None, FileFormat = "WAV" };
                Assert.True(TestEnv.OnUI(() => RecordHelper.Start(unlimited)));
                Assert.Equal(enumRecStopType.Duration, Rec.Options.StopType);
                Assert.Equal(61000L, Rec.Options.StopForDuration);
                TestEnv.OnUI(() => RecordHelper.Stop());
                WaitForStops(1, () => true);

                var shortOne = new Record { StopDuration = 1500, FileFormat = "WAV", OutputFile = Path.Combine(outDir, "short.wav") };
                Assert.True(TestEnv.OnUI(() => RecordHelper.Start(shortOne)));
                Assert.Equal(1500L, Rec.Options.StopForDuration);
                WaitForStops(1, () => true);
                Assert.False(RecordHelper.ManualStopped);
                string format;
                Assert.InRange(Duration(shortOne.OutputFile, out format), 1.45, 1.55);
                Assert.Equal("wav", format);
            }
            finally
            {
                restore();
            }
        }

        /// <summary>
        /// Pause and resume (the hotkey's PauseOrResume) keep one file, and the paused time is not
        /// in it.
        /// </summary>
        [Fact]
        public void PauseAndResumeKeepOneFileWithoutThePausedTime()
        {
            var form = TestEnv.MainForm();
            var restore = UseSettings("MP3");
            try
            {
                Assert.True(TestEnv.OnUI(() => RecordHelper.Start(form)));
                string file = Rec.Options.OutputFile;
                System.Threading.Thread.Sleep(1000);
                TestEnv.OnUI(() => RecordHelper.PauseOrResume());
                Assert.Equal(enumRecState.Paused, Rec.Status);
                System.Threading.Thread.Sleep(1500);
                TestEnv.OnUI(() => RecordHelper.PauseOrResume());
                Assert.Equal(enumRecState.Recording, Rec.Status);
                System.Threading.Thread.Sleep(1000);
                TestEnv.OnUI(() => RecordHelper.Stop());
                WaitForStops(1, () => true);

                Assert.Equal(new[] { file }, Directory.GetFiles(outDir));
                string format;
                Assert.InRange(Duration(file, out format), 1.7, 2.6);
                Assert.Equal("mp3", format);
            }
            finally
            {
                restore();
            }
        }

        /// <summary>
        /// A task due now is started by the scheduler's timer, records for its duration, repeats
        /// as many times as set (a new file each time) and then stops.
        /// </summary>
        [Fact]
        public void ScheduledTaskDueNowRecordsAndRepeatsAsSet()
        {
            TestEnv.MainForm();
            var restore = UseSettings("FLAC");
            var task = new ScheduledTask { Name = "rectest", Duration = 1, RepeatEnabled = true, RepeatStopCount = 2 };
            try
            {
                TestEnv.OnUI(() => ScheduleTaskHelper.Initialize());
                task.StartTime = DateTime.Now.AddSeconds(1.5);
                Assert.True(ScheduleTaskHelper.AddTask(task));
                Assert.True(TestEnv.WaitFor(() => task.Status == ScheduledTask.TaskStatus.Running, 4000));
                WaitForStops(2, () => task.Status == ScheduledTask.TaskStatus.Stopped);

                string[] files = Directory.GetFiles(outDir, "rectest_*.flac");
                Assert.Equal(2, files.Length);
                foreach (var file in files)
                {
                    string format;
                    Assert.InRange(Duration(file, out format), 0.95, 1.1);
                    Assert.Equal("flac", format);
                }
            }
            finally
            {
                ScheduleTaskHelper.RemoveTask(task.Name);
                restore();
            }
        }
    }
}
