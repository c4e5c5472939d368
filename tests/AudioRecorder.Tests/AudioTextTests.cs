/*
 * Tests the audio/text page end to end against a separate local HTTP service process. Input speech
 * is made with espeak-ng and ffmpeg. Local text-to-speech output is checked by parsing the WAV it
 * writes, and paid and unpaid conversions are driven through the page's private click handlers and
 * the dialogs they open. Task records kept by AudioTextFileHelper are checked too.
 * CloudServiceFixture starts the service process once for the test class, waits for its
 * "listening" line and points ZENVITOR_CLOUD_URL at it; its captured output is how tests count
 * requests and watch task statuses. Clicks are queued with BeginInvoke so the dialogs they open
 * can be answered from the test thread through Answer.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Xunit;
using Zenvitor.AudioRecorder.AudioText;
using Zenvitor.AudioRecorder.Controls;
using Zenvitor.CommUtilities.Native.Passport;

namespace Zenvitor.AudioRecorder.Tests
{
    /// <summary>
    /// Starts the cloud service stand-in (built with the tests) on a free port for the test class,
    /// points ZENVITOR_CLOUD_URL at it and keeps what it prints, one line per request.
    /// </summary>
    public sealed class CloudServiceFixture : IDisposable
    {
        /// <summary>
        /// The service process, alive for the whole test class, until Dispose.
        /// </summary>
        private readonly Process process;
        /// <summary>
        /// Every line the service prints on stdout or stderr, appended under a lock on this
        /// builder.
        /// </summary>
        private readonly StringBuilder output = new StringBuilder();
        /// <summary>
        /// Read once at construction, so Dispose can put the variable back; a null restores it as
        /// unset.
        /// </summary>
        private readonly string oldUrl = Environment.GetEnvironmentVariable("ZENVITOR_CLOUD_URL");

        public CloudServiceFixture()
        {
            // CodeBase, not Location: the runner may load a shadow copy.
            BinDir = Path.GetDirectoryName(new Uri(typeof(CloudServiceFixture).Assembly.CodeBase).LocalPath);
            // The parent of BinDir is the build configuration, so the service built in the same
            // configuration is used. For example, from
            // root/tests/AudioRecorder.Tests/bin/Debug/net48, config is Debug and five ".." steps
            // reach root.
            string config = Directory.GetParent(BinDir).Name;
            string root = Path.GetFullPath(Path.Combine(BinDir, "..", "..", "..", "..", ".."));
            string exe = Path.Combine(root, "stubs", "CloudService", "bin", config, "net48", "CloudService.exe");
            Assert.True(File.Exists(exe), "not built: " + exe);

            // Port 0 asks the system for a free loopback port; the listener is stopped at once so
            // the service can bind that port.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();

            // Runs the service under mono, with the quoted exe path and the port as arguments;
            // both streams are redirected so the lines can be captured.
            process = Process.Start(new ProcessStartInfo("mono", string.Format("\"{0}\" {1}", exe, port))
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true
            });
            // These handlers run on pool threads, so appends and the Output getter share the lock
            // on output.
            process.OutputDataReceived += (s, e) => { lock (output) output.AppendLine(e.Data); };
            process.ErrorDataReceived += (s, e) => { lock (output) output.AppendLine(e.Data); };
            process.BeginOutputReadLine();
            process.BeginErrorReadLine();
            // Allows up to 15 s for "listening"; on failure, the message is everything the service
            // printed.
            Assert.True(TestEnv.WaitFor(() => Output.Contains("listening"), 15000), Output);
            // The URL is set only once the service listens, so no test can reach it before it is
            // ready.
            Environment.SetEnvironmentVariable("ZENVITOR_CLOUD_URL", string.Format("http://127.0.0.1:{0}/", port));
        }

        /// <summary>
        /// The tests' build folder, where the program's files are copied too.
        /// </summary>
        public string BinDir { get; private set; }

        public string Output
        {
            get { lock (output) return output.ToString(); }
        }

        public void Dispose()
        {
            // The variable is restored first; then the process is killed if still running and
            // awaited for up to 5 s before its handle is disposed.
            Environment.SetEnvironmentVariable("ZENVITOR_CLOUD_URL", oldUrl);
            if (!process.HasExited)
            {
                process.Kill();
            }
            process.WaitForExit(5000);
            process.Dispose();
        }
    }

    public class AudioTextTests : IClassFixture<CloudServiceFixture>
    {
        private readonly CloudServiceFixture service;
        private readonly string dir;

        public AudioTextTests(CloudServiceFixture service)
        {
            // Each test gets its own folder for generated audio.
            dir = TestEnv.NewFolder();
            this.service = service;
        }

        [Fact]
        public void LocalVoiceWritesAWavOfSpeechAsLongAsTheText()
        {
            const string text = "The quick brown fox jumps over the lazy dog near the river bank at noon.";
            // The local voice must exist, or the conversion below has nothing to speak with.
            Assert.True(TextToAudioLocalConverter.HasValidVoice);

            // As the page makes it when cloud is not ticked.
            bool usingCache;
            // usingCache reports whether an earlier result was returned instead of a new
            // conversion.
            string wav = new TextToAudioLocalConverter(text) { OutputDir = dir, OutputFileName = "speech" }.StartConvert(out usingCache);

            Assert.False(usingCache);
            Assert.Equal(Path.Combine(dir, "speech.wav"), wav);
            double seconds;
            int peak;
            ReadWav(wav, out seconds, out peak);
            // espeak-ng speaks about 175 words a minute: 15 words are about 5 s.
            double expected = text.Split(' ').Length * 60.0 / 175;
            // Accepts half to double the estimate: 15 words give 15 × 60 / 175 ≈ 5.1 s, so about
            // 2.6 to 10.3 s.
            Assert.InRange(seconds, expected / 2, expected * 2);
            // A peak above 3000 (16-bit samples reach 32767) rules out a silent or nearly silent
            // file.
            Assert.True(peak > 3000, "no speech in the WAV, peak " + peak);

            // The same text again is the file already made.
            Assert.Equal(wav, new TextToAudioLocalConverter(text) { OutputDir = dir, OutputFileName = "other" }.StartConvert(out usingCache));
            // A different output name but the same text returns the first file's path and reports
            // the cache.
            Assert.True(usingCache);
        }

        [Fact]
        public void PaidAudioToTextShowsRecognisedTextAndKeepsTheTask()
        {
            string speech = Speak("Hello world. This is a test of speech recognition.");
            string silence = Path.Combine(dir, "silence.mp3");
            // Two seconds of mono silence at 16 kHz, used at the end for the empty-result case.
            Ffmpeg("-f lavfi -i anullsrc=r=16000:cl=mono -t 2 \"" + silence + "\"");
            string language = AppConfig.AppLanguage;
            Form form = null;
            // The encoder launcher lies beside the program, which is not the test host's folder.
            FieldInfo encoder = typeof(TempAudioConverter).GetField("ffmpegName", BindingFlags.NonPublic | BindingFlags.Static);
            // The program's value is kept so finally can put it back for later tests.
            object programEncoder = encoder.GetValue(null);
            try
            {
                encoder.SetValue(null, Path.Combine(service.BinDir, "ZenvitorConverter.dll"));
                AppConfig.AppLanguage = "English";
                // Paid time of 600 for this test; finally sets it back to 0.
                Passport.Instance.SetDurationForTest(600);
                AudioTextContent page = null;
                form = TestEnv.OnUI(() => NewPage(out page));
                TestEnv.OnUI(() => Field<TextBox>(page, "txtAudioFile").Text = speech);

                Click(page, "btnConvertAudioToText_Click");
                // Paid time left: buy or OK; OK goes on.
                Answer<MessageBox2Form>(DialogResult.OK);
                // The page tells of the finished conversion.
                Answer<MessageBoxForm>(DialogResult.OK, 60000);

                // The 60 s wait above covers the upload and the recognition that run before the
                // finish message.
                string text = TestEnv.OnUI(() => Field<TextBox>(page, "txtAudioToText").Text);
                Assert.True(text.Trim().Length > 3, "recognised: " + text);
                // The request log shows the audio went through the service's upload endpoint.
                Assert.Contains("POST /upload", service.Output);

                // The finished task is kept with its text, and read back after a reload.
                var task = AudioTextFileHelper.TaskInfos.Single(t => t.AudioFile == speech);
                Assert.Equal((int)AudioTextFileHelper.Status.Finished, task.Status);
                Assert.Equal(text, AudioTextFileHelper.GetText(task));
                var data = (System.Collections.IDictionary)typeof(AudioTextFileHelper)
                    .GetField("data", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
                // Clearing the private dictionary and calling Initialize makes the tasks come back
                // from storage, not from memory.
                data.Clear();
                AudioTextFileHelper.Initialize();
                // The wait lasts until the private refreshing flag is false, for up to 10 s, so
                // the next lookup sees the reloaded tasks.
                TestEnv.WaitFor(() => !(bool)typeof(AudioTextFileHelper).GetField("refreshing", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null), 10000);
                task = AudioTextFileHelper.TaskInfos.Single(t => t.AudioFile == speech);
                Assert.Equal((int)AudioTextFileHelper.Status.Finished, task.Status);
                Assert.Equal(text, AudioTextFileHelper.GetText(task));

                // A task that the service fails is kept as Failed.
                string notAudio = Path.Combine(dir, "not-audio.mp3");
                File.WriteAllText(notAudio, "no sound here");
                // Calls the service directly: a token, then the upload of a text file named .mp3,
                // then a task for English.
                string failedId = WebServer.CreateAudioToTextTask(WebServer.UploadFile(WebServer.GetTokenFromServer(), notAudio, p => { }), "en", 1);
                // Waits until the service's log line for this task shows status 3.
                Assert.True(TestEnv.WaitFor(() => service.Output.Contains("Task " + failedId + ": status 3"), 10000));
                // The task is recorded as Processing by hand, so Refresh must ask the service and
                // turn it into Failed.
                AudioTextFileHelper.Update(failedId, new AudioTextFileHelper.TaskInfo { Id = failedId, Status = (int)AudioTextFileHelper.Status.Processing, AudioFile = notAudio });
                AudioTextFileHelper.Refresh();
                Assert.True(TestEnv.WaitFor(() => AudioTextFileHelper.GetTaskById(failedId).Status == (int)AudioTextFileHelper.Status.Failed, 10000));

                // Silence is recognised as no text at all.
                bool usedCache;
                string[] none = new AudioToTextCloudConverter(silence) { Language = "en" }.StartConvert(out usedCache, 600);
                Assert.NotNull(none);
                // Not null and empty: the call succeeds and returns no lines for the silence.
                Assert.Empty(none);
            }
            finally
            {
                encoder.SetValue(null, programEncoder);
                Passport.Instance.SetDurationForTest(0);
                AppConfig.AppLanguage = language;
                if (form != null)
                {
                    TestEnv.OnUI(() => form.Dispose());
                }
            }
        }

        [Fact]
        public void UnpaidConversionsStopAtTheBuyPromptBeforeTheService()
        {
            string speech = Speak("Nothing of this is sent.");
            string language = AppConfig.AppLanguage;
            Form form = null;
            try
            {
                AppConfig.AppLanguage = "English";
                Passport.Instance.SetDurationForTest(0);
                AudioTextContent page = null;
                form = TestEnv.OnUI(() => NewPage(out page));
                // Request count before any click; the final assertion compares with it to show
                // nothing reached the service.
                int requests = Requests();

                // Audio to text: no time left, the prompt offers only buying; cancelled, nothing runs.
                TestEnv.OnUI(() => Field<TextBox>(page, "txtAudioFile").Text = speech);
                Click(page, "btnConvertAudioToText_Click");
                Answer<MessageBox2Form>(DialogResult.Cancel);
                // The Tag back at null and the button enabled again show that no conversion
                // started or was left pending.
                Assert.True(TestEnv.OnUI(() => Field<Button>(page, "btnConvertAudioToText").Tag == null && Field<Button>(page, "btnConvertAudioToText").Enabled));

                // Text to audio in the cloud: the same prompt, and no speech is asked for.
                TestEnv.OnUI(() =>
                {
                    Field<CustomCheckBox>(page, "chkUseCloud").IsChecked = true;
                    // The cloud takes at most 300 characters; a longer text is cut.
                    Field<TextBox>(page, "txtTextToAudio").Text = new string('a', 400);
                    // Assigning 400 characters leaves 300, so the text box itself enforces the
                    // limit.
                    Assert.Equal(300, Field<TextBox>(page, "txtTextToAudio").Text.Length);
                    Field<TextBox>(page, "txtTextToAudio").Text = "Nothing of this is sent.";
                });
                Click(page, "btnConvertTextToAudio_Click");
                Answer<MessageBox2Form>(DialogResult.Cancel);
                Assert.True(TestEnv.OnUI(() => Field<Button>(page, "btnConvertTextToAudio").Tag == null));

                // No new GET, POST or DELETE lines appeared since the first count.
                Assert.Equal(requests, Requests());
            }
            finally
            {
                AppConfig.AppLanguage = language;
                if (form != null)
                {
                    TestEnv.OnUI(() => form.Dispose());
                }
            }
        }

        private int Requests()
        {
            // Counts output lines that start with GET, POST or DELETE; each request adds one such
            // line.
            return service.Output.Split('\n').Count(l => l.StartsWith("GET ") || l.StartsWith("POST ") || l.StartsWith("DELETE "));
        }

        private static Form NewPage(out AudioTextContent page)
        {
            page = new AudioTextContent { Dock = DockStyle.Fill };
            var form = new Form { ClientSize = new System.Drawing.Size(1110, 700), ShowInTaskbar = false };
            form.Controls.Add(page);
            form.Show();
            return form;
        }

        private static T Field<T>(object page, string name)
        {
            // Reads a private instance field by name and casts it; a wrong name throws here and
            // fails the test.
            return (T)page.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(page);
        }

        /// <summary>
        /// Clicks a button of the page as the user does; the handler may open a dialog, so the
        /// click is queued and the test goes on.
        /// </summary>
        private static void Click(AudioTextContent page, string handler)
        {
            MethodInfo method = typeof(AudioTextContent).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance);
            // OnUI returns once BeginInvoke has queued the call; the handler runs later on the
            // page's thread, where it may wait in a dialog that Answer then closes.
            TestEnv.OnUI(() => page.BeginInvoke((MethodInvoker)(() => method.Invoke(page, new object[] { page, EventArgs.Empty }))));
        }

        /// <summary>
        /// Waits for the dialog of type T and closes it with the answer.
        /// </summary>
        private static void Answer<T>(DialogResult answer, int ms = 10000) where T : Form
        {
            T dialog = null;
            // Polls through OnUI for the first visible form of type T; the assignment inside the
            // lambda keeps it for the steps below.
            Assert.True(TestEnv.WaitFor(() => (dialog = TestEnv.OnUI(() => Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible))) != null, ms),
                typeof(T).Name + " did not show");
            // Setting DialogResult closes a form shown with ShowDialog; the next wait checks that
            // it is hidden.
            TestEnv.OnUI(() => dialog.DialogResult = answer);
            TestEnv.WaitFor(() => TestEnv.OnUI(() => !dialog.Visible), 5000);
        }

        private string Speak(string text)
        {
            string wav = Path.Combine(dir, "speech.wav"), mp3 = Path.Combine(dir, "speech.mp3");
            // espeak-ng writes a US English WAV, and ffmpeg turns it into the MP3 the page is
            // given; repeated calls reuse both names.
            Run("espeak-ng", string.Format("-v en-us -w \"{0}\" \"{1}\"", wav, text));
            Ffmpeg(string.Format("-i \"{0}\" \"{1}\"", wav, mp3));
            return mp3;
        }

        private static void Ffmpeg(string args)
        {
            // -y lets ffmpeg overwrite an existing output instead of stopping to ask.
            Run("ffmpeg", "-loglevel error -y " + args);
        }

        private static void Run(string exe, string args)
        {
            using (var p = Process.Start(new ProcessStartInfo(exe, args) { UseShellExecute = false }))
            {
                p.WaitForExit();
                // A nonzero exit code from either tool fails the test here.
                Assert.Equal(0, p.ExitCode);
            }
        }

        /// <summary>
        /// Length in seconds and the loudest 16-bit sample of a PCM WAV file.
        /// </summary>
        private static void ReadWav(string file, out double seconds, out int peak)
        {
            byte[] b = File.ReadAllBytes(file);
            Assert.Equal("RIFF", Encoding.ASCII.GetString(b, 0, 4));
            Assert.Equal("WAVE", Encoding.ASCII.GetString(b, 8, 4));
            // Chunks begin after the 12-byte RIFF header; each chunk has a 4-byte id, a 4-byte
            // little-endian size, then its body.
            int byteRate = 0, pos = 12;
            seconds = 0;
            peak = 0;
            while (pos + 8 <= b.Length)
            {
                string id = Encoding.ASCII.GetString(b, pos, 4);
                int size = BitConverter.ToInt32(b, pos + 4);
                if (id == "fmt ")
                {
                    // Offset 16 from the chunk start is the byte rate and offset 22 the bits per
                    // sample, which must be 16.
                    Assert.Equal(16, BitConverter.ToInt16(b, pos + 22));
                    byteRate = BitConverter.ToInt32(b, pos + 16);
                }
                else if (id == "data")
                {
                    // A size read as negative, or one larger than the bytes left, is clamped to
                    // the bytes actually present.
                    size = Math.Min(size < 0 ? int.MaxValue : size, b.Length - pos - 8);
                    // For example, 352,800 data bytes at 44,100 bytes per second give 8 s.
                    seconds = (double)size / byteRate;
                    // Steps two bytes per little-endian sample, and the i + 1 bound keeps the last
                    // read inside the data. The cast to int before Abs turns -32768 into 32768
                    // without overflow.
                    for (int i = pos + 8; i + 1 < pos + 8 + size; i += 2)
                    {
                        peak = Math.Max(peak, Math.Abs((int)BitConverter.ToInt16(b, i)));
                    }
                    return;
                }
                // Skips this chunk's 8-byte header and its body to reach the next chunk.
                pos += 8 + size;
            }
        }
    }
}
