// Replaces the maker's recording library (Zenvitor.RecordAudio): the recorder itself. Stand-in for
// the sound card: the input is silence. Start/Pause/Resume/Stop keep the state and raise the events
// from the recorder's own thread, whose clock stands still while a handler runs (a dialog shown
// from a stop is not recorded time); at stop the recording (silence of the recorded length) is
// written in the chosen format: WAV by this code, MP3/OGG/WMA/FLAC by the machine's ffmpeg. It stops by
// itself at StopForDuration and starts a new file each split interval. As the input is never
// audible, skip silence keeps nothing and split by silence never splits.
using System;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using log4net;

namespace Zenvitor.RecordAudio
{
    public class RecOptions
    {
        public PictureBox VisualFeedbackDisplayBox { get; set; }
        public enumVisualFeedback VisualFeedbackType { get; set; }
        public Color VisualFeedbackBandsColor { get; set; }
        public int VisualFeedbackBandLineBottomHeight { get; set; }
        public int VisualFeedbackBandLineTopHeight { get; set; }
        public Padding VisualFeedbackBandLineMargin { get; set; }
        public int VisualFeedbackBandsCount { get; set; }

        public bool PlaySoundTip { get; set; }
        public RecAudio.AudioDevice AudioSystemDevice { get; set; }
        public RecAudio.AudioDevice AudioMicrophoneDevice { get; set; }
        public enumAudioInput AudioInput { get; set; }
        /// <summary>MP3, OGG, WMA, WAV or FLAC.</summary>
        public string AudioFormat { get; set; } = "MP3";
        public enumAudioQuality AudioQuality { get; set; } = enumAudioQuality.BitrateNormal;
        /// <summary>kbps, used with BitrateCustom.</summary>
        public int AudioBitrate { get; set; } = 128;
        public string OutputFile { get; set; }

        public enumRecStopType StopType { get; set; }
        /// <summary>Milliseconds of recording (pauses not counted) after which a Duration stop ends it.</summary>
        public long StopForDuration { get; set; } = long.MaxValue;

        public int AudioSileceThreshoud { get; set; } = 50;
        public bool AudioEnableSkipSilence { get; set; }
        public bool AudioEnableAutoSplitByInterval { get; set; }
        /// <summary>Seconds.</summary>
        public long AudioAutoSplitInterval { get; set; }
        public bool AudioEnableAutoSplitBySilence { get; set; }
        /// <summary>Seconds.</summary>
        public long AudioAutoSplitSilence { get; set; }
        public bool AudioEnableDeleteSmallFile { get; set; }
        /// <summary>Seconds; shorter files are deleted at stop.</summary>
        public long AudioDeleteSamllFileSeconds { get; set; }
    }

    public static class Rec
    {
        public delegate void onStartEventHandler(string sessionID);
        public delegate void onErrorEventHandler(enumErrorCode erroCode, string message);
        public delegate void onStoppedEventHandler(enumRecStopType stopType, string outputFile, bool fileDeleted, long duration, long size);
        public delegate void onRecordingEventHandler(long duration, long size);
        public delegate void onPausedEventHandler(long millisecond);
        public delegate void onResumeEventHandler();
        public delegate void onRecordingDataEventHandler();

        /// <summary>Raised with the output file when a file begins.</summary>
        public static event onStartEventHandler onStart;
        public static event onErrorEventHandler onError;
        /// <summary>Raised when a file is finished: duration in ms, size in bytes.</summary>
        public static event onStoppedEventHandler onStopped;
        /// <summary>Raised about twice a second: duration (ms) and size (bytes) of the current file.</summary>
        public static event onRecordingEventHandler onRecording;
        public static event onPausedEventHandler onPaused;
        public static event onResumeEventHandler onResume;
        public static event onRecordingDataEventHandler onRecordingSilentData;
        public static event onRecordingDataEventHandler onRecordingAudibleData;

        static readonly ILog log = LogManager.GetLogger(typeof(Rec));
        static readonly object sync = new object();
        static Session current;

        class Session
        {
            public string File;
            public string FirstFile;
            public int Part = 1;
            public string Format;
            public int Bitrate;
            public enumRecStopType StopType;
            public long StopMs;
            public long SplitMs;
            public long DeleteSmallMs;
            public bool SkipSilence;
            public volatile bool PauseWanted;
            public volatile bool StopWanted;
            public volatile bool Discard;
            public volatile bool Released;
            public Thread Thread;
            /// <summary>Milliseconds spent in event handlers, left out of the recorded time.</summary>
            public long Held;
        }

        public static RecOptions Options { get; } = new RecOptions();

        public static enumRecState Status { get; private set; } = enumRecState.Ready;

        public static void Init()
        {
            log.Info("Recorder stand-in ready; the input is silence.");
        }

        /// <summary>
        /// Finishes a running recording without raising events (waits up to 10 s for its file).
        /// </summary>
        public static void Release()
        {
            Session s;
            lock (sync)
            {
                s = current;
            }
            if (s != null)
            {
                s.Released = true;
                s.StopWanted = true;
                s.Thread.Join(10000);
            }
        }

        public static enumErrorCode Start()
        {
            var o = Options;
            lock (sync)
            {
                if (current != null)
                {
                    log.Warn("Start while recording.");
                    return enumErrorCode.Failed;
                }
            }
            if (string.IsNullOrEmpty(o.OutputFile))
            {
                return enumErrorCode.Failed;
            }
            try
            {
                using (File.Create(o.OutputFile))
                {
                }
            }
            catch (Exception e)
            {
                log.ErrorFormat("Output file not writable, {0}, {1}.", o.OutputFile, e.Message);
                return enumErrorCode.IOException;
            }

            var s = new Session
            {
                File = o.OutputFile,
                FirstFile = o.OutputFile,
                Format = string.IsNullOrEmpty(o.AudioFormat) ? "MP3" : o.AudioFormat.ToUpperInvariant(),
                Bitrate = BitrateOf(o.AudioQuality, o.AudioBitrate),
                StopType = o.StopType,
                StopMs = o.StopType == enumRecStopType.Duration ? o.StopForDuration : long.MaxValue,
                SplitMs = o.AudioEnableAutoSplitByInterval && o.AudioAutoSplitInterval > 0 ? o.AudioAutoSplitInterval * 1000 : long.MaxValue,
                DeleteSmallMs = o.AudioEnableDeleteSmallFile ? o.AudioDeleteSamllFileSeconds * 1000 : 0,
                SkipSilence = o.AudioEnableSkipSilence
            };
            s.Thread = new Thread(() => Run(s)) { IsBackground = true, Name = "Rec" };
            lock (sync)
            {
                current = s;
                Status = enumRecState.Recording;
            }
            log.InfoFormat("Rec start, {0}, {1}, {2} kbps, input {3}, stop {4} {5} ms{6}.", s.File, s.Format, s.Bitrate,
                o.AudioInput, s.StopType, s.StopMs, o.PlaySoundTip ? ", start tip (no speaker)" : "");
            s.Thread.Start();
            return enumErrorCode.SUCCESS;
        }

        public static void Pause()
        {
            lock (sync)
            {
                if (current != null && Status == enumRecState.Recording)
                {
                    Status = enumRecState.Paused;
                    current.PauseWanted = true;
                }
            }
        }

        public static void Resume()
        {
            lock (sync)
            {
                if (current != null && Status == enumRecState.Paused)
                {
                    Status = enumRecState.Recording;
                    current.PauseWanted = false;
                }
            }
        }

        /// <summary>
        /// Asks the recorder thread to finish the file; discard deletes it instead. onStopped follows.
        /// </summary>
        public static void Stop(bool discard)
        {
            lock (sync)
            {
                if (current != null)
                {
                    current.Discard = discard;
                    current.StopWanted = true;
                }
            }
        }

        static void Run(Session s)
        {
            Raise(s, () => onStart?.Invoke(s.File));
            Raise(s, () => onRecordingSilentData?.Invoke());
            var clock = Stopwatch.StartNew();
            long last = 0, lastReport = 0, recorded = 0, segStart = 0;
            bool paused = false;
            while (true)
            {
                Thread.Sleep(100);
                long now = clock.ElapsedMilliseconds - s.Held;
                long delta = now - last;
                last = now;
                if (s.PauseWanted != paused)
                {
                    paused = s.PauseWanted;
                    if (paused)
                    {
                        Raise(s, () => onPaused?.Invoke(recorded));
                    }
                    else
                    {
                        Raise(s, () => onResume?.Invoke());
                        Raise(s, () => onRecordingSilentData?.Invoke());
                    }
                }
                if (!paused && !s.SkipSilence)
                {
                    recorded += delta;
                }

                if (recorded >= s.StopMs)
                {
                    Finish(s, enumRecStopType.Duration, s.StopMs - segStart, true);
                    return;
                }
                if (s.StopWanted)
                {
                    Finish(s, enumRecStopType.None, recorded - segStart, true);
                    return;
                }
                if (recorded - segStart >= s.SplitMs)
                {
                    Finish(s, enumRecStopType.Duration, s.SplitMs, false);
                    segStart += s.SplitMs;
                    s.File = NextPartFile(s);
                    Raise(s, () => onStart?.Invoke(s.File));
                }
                if (now - lastReport >= 500)
                {
                    lastReport = now;
                    long dur = recorded - segStart;
                    Raise(s, () => onRecording?.Invoke(dur, EstimateSize(s, dur)));
                }
            }
        }

        /// <summary>
        /// Writes one file of the recording and raises onStopped for it; last ends the session.
        /// </summary>
        static void Finish(Session s, enumRecStopType type, long durationMs, bool last)
        {
            string file = s.File;
            bool deleted = s.Discard || durationMs <= 0 || durationMs < s.DeleteSmallMs;
            string error = null;
            long size = 0;
            try
            {
                if (deleted)
                {
                    File.Delete(file);
                }
                else
                {
                    error = WriteSilence(file, s.Format, s.Bitrate, durationMs);
                    size = new FileInfo(file).Length;
                }
            }
            catch (Exception e)
            {
                error = e.Message;
            }
            if (last)
            {
                lock (sync)
                {
                    current = null;
                    Status = enumRecState.Stopped;
                }
            }
            log.InfoFormat("Rec file done, {0}, {1} ms, {2} bytes, deleted {3}, {4}.", file, durationMs, size, deleted, error ?? "ok");
            if (error != null)
            {
                Raise(s, () => onError?.Invoke(enumErrorCode.IOException, error));
            }
            else
            {
                Raise(s, () => onStopped?.Invoke(type, file, deleted, durationMs, size));
            }
        }

        /// <summary>
        /// Returns null on success, else the error text.
        /// </summary>
        static string WriteSilence(string file, string format, int bitrate, long durationMs)
        {
            if (format == "WAV")
            {
                WriteWav(file, durationMs);
                return null;
            }

            string codec, container, rate = " -b:a " + bitrate + "k";
            switch (format)
            {
                case "OGG":
                    // The vorbis encoder takes 48-256 kbps for 44.1 kHz stereo.
                    rate = " -b:a " + Math.Max(48, Math.Min(256, bitrate)) + "k";
                    codec = "libvorbis";
                    container = "ogg";
                    break;
                case "WMA":
                    codec = "wmav2";
                    container = "asf";
                    break;
                case "FLAC":
                    codec = "flac";
                    container = "flac";
                    rate = "";
                    break;
                default:
                    codec = "libmp3lame";
                    container = "mp3";
                    break;
            }
            string args = string.Format(CultureInfo.InvariantCulture,
                "-y -hide_banner -loglevel error -f lavfi -i anullsrc=r=44100:cl=stereo -t {0:0.000} -c:a {1}{2} -f {3} {4}",
                durationMs / 1000.0, codec, rate, container, Zenvitor.AudioConverter.FFmpeg.QuotePath(file));
            var psi = new ProcessStartInfo("ffmpeg", args)
            {
                UseShellExecute = false,
                RedirectStandardError = true,
                RedirectStandardOutput = true,
                CreateNoWindow = true
            };
            using (var p = Process.Start(psi))
            {
                p.StandardOutput.ReadToEndAsync();
                string err = p.StandardError.ReadToEnd();
                p.WaitForExit();
                return p.ExitCode == 0 ? null : "ffmpeg: " + err.Trim();
            }
        }

        /// <summary>
        /// 44.1 kHz, 16-bit stereo PCM of zeros.
        /// </summary>
        static void WriteWav(string file, long durationMs)
        {
            long dataLen = durationMs * 44100 / 1000 * 4;
            using (var w = new BinaryWriter(File.Create(file)))
            {
                w.Write(new[] { 'R', 'I', 'F', 'F' });
                w.Write((int)(36 + dataLen));
                w.Write(new[] { 'W', 'A', 'V', 'E', 'f', 'm', 't', ' ' });
                w.Write(16);
                w.Write((short)1);
                w.Write((short)2);
                w.Write(44100);
                w.Write(44100 * 4);
                w.Write((short)4);
                w.Write((short)16);
                w.Write(new[] { 'd', 'a', 't', 'a' });
                w.Write((int)dataLen);
                var zeros = new byte[65536];
                for (long left = dataLen; left > 0; left -= zeros.Length)
                {
                    w.Write(zeros, 0, (int)Math.Min(left, zeros.Length));
                }
            }
        }

        static long EstimateSize(Session s, long durationMs)
        {
            switch (s.Format)
            {
                case "WAV":
                    return 44 + durationMs * 44100 / 1000 * 4;
                case "FLAC":
                    return durationMs;
                default:
                    return durationMs * s.Bitrate / 8;
            }
        }

        static int BitrateOf(enumAudioQuality quality, int custom)
        {
            switch (quality)
            {
                case enumAudioQuality.BitrateHigh:
                    return 192;
                case enumAudioQuality.BitrateLow:
                    return 64;
                case enumAudioQuality.BitrateCustom:
                    return custom > 0 ? custom : 128;
                default:
                    return 128;
            }
        }

        /// <summary>
        /// Name of the next split part, not yet taken: "rec.mp3" gives "rec_2.mp3", then "rec_3.mp3".
        /// </summary>
        static string NextPartFile(Session s)
        {
            string dir = Path.GetDirectoryName(s.FirstFile), ext = Path.GetExtension(s.FirstFile);
            string title = Path.GetFileNameWithoutExtension(s.FirstFile);
            string next;
            do
            {
                s.Part++;
                next = Path.Combine(dir, title + "_" + s.Part + ext);
            }
            while (File.Exists(next));
            return next;
        }

        /// <summary>
        /// Handlers run on the recorder thread; one that throws is logged, and the time they take is
        /// held off the recording's clock. Nothing is raised after Release.
        /// </summary>
        static void Raise(Session s, Action raise)
        {
            if (s.Released)
            {
                return;
            }
            var held = Stopwatch.StartNew();
            try
            {
                raise();
            }
            catch (Exception e)
            {
                log.ErrorFormat("Rec event handler failed, {0}.", e);
            }
            s.Held += held.ElapsedMilliseconds;
        }
    }
}
