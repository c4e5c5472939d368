// Part of the replacement for the maker's conversion library (Zenvitor.AudioConverter): does the real
// work by running the machine's ffmpeg and ffprobe (found on PATH). Shared, internal to the stubs, by
// the converter, the CD ripper and burner stand-ins and the audio editor.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using log4net;

namespace Zenvitor.AudioConverter
{
    internal static class FFmpeg
    {
        private static ILog log = LogManager.GetLogger(typeof(FFmpeg));
        private static Regex timeRegex = new Regex(@"time=\s*(-?\d+):(\d+):(\d+(?:\.\d+)?)");

        /// <summary>Formats offered for output, each with its codec arguments and extension.</summary>
        public static readonly string[] Formats = { "MP3", "WAV", "WMA", "M4A", "AAC", "FLAC", "OGG", "AIFF", "AC3", "MP2" };

        /// <summary>Quality names in the order High, Standard, Low.</summary>
        public static readonly string[] Qualities = { "High", "Standard", "Low" };

        /// <summary>The user data folder the program exports (AudioRecorderUserAppDataPath), else LocalAppData\Zenvitor.</summary>
        public static string UserDataPath
        {
            get
            {
                string path = Environment.GetEnvironmentVariable("AudioRecorderUserAppDataPath");
                if (string.IsNullOrEmpty(path))
                {
                    path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Zenvitor");
                }
                return path;
            }
        }

        public static string LogFile(string name)
        {
            return Path.Combine(Path.Combine(UserDataPath, "log"), name + ".log");
        }

        public static string Quote(string path)
        {
            return "\"" + path.Replace("\"", "\\\"") + "\"";
        }

        /// <summary>
        /// The path as ffmpeg must see it: the program builds its default folders with '\', which
        /// Mono maps for its own file access but an outside process does not.
        /// </summary>
        public static string LocalPath(string path)
        {
            return path == null || Path.DirectorySeparatorChar == '\\' ? path : path.Replace('\\', Path.DirectorySeparatorChar);
        }

        /// <summary>Quote of LocalPath(path), for file names on ffmpeg's command line.</summary>
        public static string QuotePath(string path)
        {
            return Quote(LocalPath(path));
        }

        public static string Extension(string format)
        {
            string f = (format ?? "MP3").ToUpperInvariant();
            return "." + (Array.IndexOf(Formats, f) >= 0 ? f.ToLowerInvariant() : "mp3");
        }

        /// <summary>Encoder arguments for a format (see Formats) at a quality (High/Standard/Low).</summary>
        public static string CodecArgs(string format, string quality)
        {
            string kbps = quality == "High" ? "320k" : quality == "Low" ? "96k" : "192k";
            switch ((format ?? "MP3").ToUpperInvariant())
            {
                case "WAV": return "-c:a pcm_s16le -f wav";
                case "AIFF": return "-c:a pcm_s16be -f aiff";
                case "FLAC": return "-c:a flac -f flac";
                case "WMA": return "-c:a wmav2 -b:a " + kbps + " -f asf";
                case "M4A": return "-c:a aac -b:a " + kbps + " -f ipod";
                case "AAC": return "-c:a aac -b:a " + kbps + " -f adts";
                case "OGG": return "-c:a libvorbis -q:a " + (quality == "High" ? "8" : quality == "Low" ? "2" : "5") + " -f ogg";
                case "AC3": return "-c:a ac3 -b:a " + (quality == "Low" ? "128k" : kbps) + " -f ac3";
                case "MP2": return "-c:a mp2 -b:a " + kbps + " -f mp2";
                default: return "-c:a libmp3lame -b:a " + kbps + " -id3v2_version 3 -f mp3";
            }
        }

        /// <summary>
        /// Runs ffmpeg with the given arguments. onTime gets the seconds of output written so far (from
        /// the time= status lines); cancelled is polled and kills ffmpeg when it turns true. output, if
        /// given, receives ffmpeg's stdout; input, if given, writes ffmpeg's stdin. Returns true when
        /// ffmpeg ended with code 0 and was not cancelled; error holds the last lines it printed.
        /// </summary>
        public static bool Run(string args, Action<double> onTime, Func<bool> cancelled, out string error,
            Stream output = null, Action<Stream> input = null)
        {
            var lines = new Queue<string>();
            error = "";
            var psi = new ProcessStartInfo("ffmpeg", "-hide_banner " + (input == null ? "-nostdin " : "") + args)
            {
                UseShellExecute = false,
                CreateNoWindow = true,
                RedirectStandardError = true,
                RedirectStandardOutput = output != null,
                RedirectStandardInput = input != null
            };
            log.Debug("ffmpeg " + psi.Arguments);
            Process p;
            try
            {
                p = Process.Start(psi);
            }
            catch (Exception e)
            {
                error = "ffmpeg could not be started: " + e.Message;
                log.Error(error);
                return false;
            }
            using (p)
            {
                var threads = new List<Thread>();
                threads.Add(new Thread(() => ReadStatus(p.StandardError, lines, onTime)));
                if (output != null)
                {
                    threads.Add(new Thread(() =>
                    {
                        try { p.StandardOutput.BaseStream.CopyTo(output); } catch { }
                    }));
                }
                if (input != null)
                {
                    threads.Add(new Thread(() =>
                    {
                        try
                        {
                            input(p.StandardInput.BaseStream);
                            p.StandardInput.Close();
                        }
                        catch { }
                    }));
                }
                foreach (var t in threads)
                {
                    t.IsBackground = true;
                    t.Start();
                }
                bool killed = false;
                while (!p.WaitForExit(100))
                {
                    if (!killed && cancelled != null && cancelled())
                    {
                        killed = true;
                        try { p.Kill(); } catch { }
                    }
                }
                foreach (var t in threads)
                {
                    t.Join(5000);
                }
                lock (lines)
                {
                    error = string.Join("\n", lines.ToArray());
                }
                if (killed || (cancelled != null && cancelled()))
                {
                    return false;
                }
                if (p.ExitCode != 0)
                {
                    log.ErrorFormat("ffmpeg failed ({0}): {1}", p.ExitCode, error);
                    return false;
                }
                return true;
            }
        }

        private static void ReadStatus(StreamReader reader, Queue<string> lines, Action<double> onTime)
        {
            var sb = new StringBuilder();
            var buf = new char[1024];
            int n;
            try
            {
                while ((n = reader.Read(buf, 0, buf.Length)) > 0)
                {
                    for (int i = 0; i < n; i++)
                    {
                        if (buf[i] != '\r' && buf[i] != '\n')
                        {
                            sb.Append(buf[i]);
                            continue;
                        }
                        if (sb.Length == 0)
                        {
                            continue;
                        }
                        string line = sb.ToString();
                        sb.Length = 0;
                        var m = timeRegex.Match(line);
                        if (m.Success)
                        {
                            if (onTime != null)
                            {
                                double t = int.Parse(m.Groups[1].Value) * 3600 + int.Parse(m.Groups[2].Value) * 60
                                    + double.Parse(m.Groups[3].Value, CultureInfo.InvariantCulture);
                                onTime(Math.Max(0, t));
                            }
                            continue;
                        }
                        lock (lines)
                        {
                            lines.Enqueue(line);
                            if (lines.Count > 8)
                            {
                                lines.Dequeue();
                            }
                        }
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Reads duration (seconds), size and whether there is an audio stream with ffprobe. Returns
        /// false when ffprobe cannot read the file.
        /// </summary>
        public static bool Probe(string file, out double duration, out bool hasAudio)
        {
            duration = 0;
            hasAudio = false;
            var psi = new ProcessStartInfo("ffprobe",
                "-v error -show_entries format=duration:stream=codec_type -of default=noprint_wrappers=1 " + QuotePath(file))
            {
                UseShellExecute = false,
                CreateNoWindow = true,
                RedirectStandardOutput = true,
                RedirectStandardError = true
            };
            try
            {
                using (var p = Process.Start(psi))
                {
                    string err = "";
                    var t = new Thread(() => { try { err = p.StandardError.ReadToEnd(); } catch { } });
                    t.Start();
                    string text = p.StandardOutput.ReadToEnd();
                    p.WaitForExit();
                    t.Join();
                    if (p.ExitCode != 0)
                    {
                        log.WarnFormat("ffprobe failed for {0}: {1}", file, err.Trim());
                        return false;
                    }
                    foreach (string raw in text.Split('\n'))
                    {
                        string line = raw.Trim();
                        if (line == "codec_type=audio")
                        {
                            hasAudio = true;
                        }
                        else if (line.StartsWith("duration="))
                        {
                            double.TryParse(line.Substring(9), NumberStyles.Float, CultureInfo.InvariantCulture, out duration);
                        }
                    }
                    return true;
                }
            }
            catch (Exception e)
            {
                log.ErrorFormat("ffprobe could not be run for {0}: {1}", file, e.Message);
                return false;
            }
        }

        /// <summary>Returns path, or "name (1).ext", "name (2).ext"... when path exists.</summary>
        public static string NoDuplicateName(string path)
        {
            if (!File.Exists(path))
            {
                return path;
            }
            string dir = Path.GetDirectoryName(path), title = Path.GetFileNameWithoutExtension(path), ext = Path.GetExtension(path);
            for (int i = 1; ; i++)
            {
                string p = Path.Combine(dir, string.Format("{0} ({1}){2}", title, i, ext));
                if (!File.Exists(p))
                {
                    return p;
                }
            }
        }

        public static string SafeFileName(string name)
        {
            foreach (char c in Path.GetInvalidFileNameChars())
            {
                name = name.Replace(c, '_');
            }
            return name.Replace('\\', '_').Replace(':', '_').Trim();
        }

        /// <summary>"m:ss" or "h:mm:ss".</summary>
        public static string FormatDuration(int seconds)
        {
            var t = TimeSpan.FromSeconds(Math.Max(0, seconds));
            return t.TotalHours >= 1
                ? string.Format("{0}:{1:00}:{2:00}", (int)t.TotalHours, t.Minutes, t.Seconds)
                : string.Format("{0:00}:{1:00}", t.Minutes, t.Seconds);
        }

        public static string FormatSize(long bytes)
        {
            if (bytes >= 1024L * 1024 * 1024)
            {
                return (bytes / 1024.0 / 1024 / 1024).ToString("0.00", CultureInfo.InvariantCulture) + " GB";
            }
            if (bytes >= 1024L * 1024)
            {
                return (bytes / 1024.0 / 1024).ToString("0.00", CultureInfo.InvariantCulture) + " MB";
            }
            return (bytes / 1024.0).ToString("0.00", CultureInfo.InvariantCulture) + " KB";
        }

        /// <summary>The open-file dialog for audio files; null when cancelled.</summary>
        public static string[] BrowseFiles(string filterName)
        {
            string[] files = null;
            Action show = () =>
            {
                using (var dlg = new System.Windows.Forms.OpenFileDialog())
                {
                    dlg.Multiselect = true;
                    dlg.RestoreDirectory = true;
                    string name = string.IsNullOrEmpty(filterName) ? "Audio files" : filterName;
                    dlg.Filter = name + "|" + AudioPattern + "|*.*|*.*";
                    if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    {
                        files = dlg.FileNames;
                    }
                }
            };
            if (Thread.CurrentThread.GetApartmentState() == ApartmentState.STA)
            {
                show();
            }
            else
            {
                var t = new Thread(() => show());
                t.SetApartmentState(ApartmentState.STA);
                t.Start();
                t.Join();
            }
            return files;
        }

        public static readonly string[] AudioExtensions = { ".mp3", ".wav", ".wma", ".m4a", ".aac", ".flac", ".ogg", ".oga", ".opus",
            ".aif", ".aiff", ".ac3", ".mp2", ".ape", ".amr", ".au", ".mka", ".mp4", ".m4b", ".webm", ".3gp" };

        public static string AudioPattern
        {
            get { return "*" + string.Join(";*", AudioExtensions); }
        }

        public static bool IsAudioFile(string file)
        {
            return Array.IndexOf(AudioExtensions, Path.GetExtension(file).ToLowerInvariant()) >= 0;
        }
    }
}
