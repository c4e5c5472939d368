// Replaces the maker's conversion library (Zenvitor.AudioConverter): Converter, its events and enums,
// Config. Does the real work with ffmpeg: each file converted to the chosen format and quality, or all
// files merged into one; tags copied on request; progress from ffmpeg's time= output.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using log4net;

namespace Zenvitor.AudioConverter
{
    public static class Config
    {
        public static string LogFile
        {
            get { return FFmpeg.LogFile("AudioConverter"); }
        }
    }

    public enum enumConvertState
    {
        ReadyToConvert,
        Converting,
        Converted,
        Stopped,
        Error
    }

    /// <summary>High, Standard and Low match Converter.OutputQuality by name; GoodQuality encodes as High.</summary>
    public enum enumOutputQuality
    {
        High,
        Standard,
        Low,
        GoodQuality
    }

    public class ConverterEventArgs : EventArgs
    {
        /// <summary>The input file (the first input while merging).</summary>
        public string FileName { get; internal set; }
        public string OutputFile { get; internal set; }
        public bool IsMerging { get; internal set; }
        public enumConvertState State { get; internal set; }
        /// <summary>Percent 0-100.</summary>
        public int Progress { get; internal set; }
        /// <summary>Length of the input (of all inputs while merging) in seconds.</summary>
        public int TotalSeconds { get; internal set; }
    }

    public delegate void ConvertEventHandler(Converter sender, ConverterEventArgs e);

    /// <summary>
    /// Converts files on a worker thread. Per file (not merging): ReadyToConvert, progress,
    /// Converted/Error; merging: Converting, progress, Converted/Error, all with IsMerging. StopConvert
    /// ends with Stopped for the file (or merge) under way.
    /// </summary>
    public class Converter
    {
        private static ILog log = LogManager.GetLogger(typeof(Converter));

        public static string[] OutputFormats
        {
            get { return (string[])FFmpeg.Formats.Clone(); }
        }

        public static string[] OutputQuality
        {
            get { return (string[])FFmpeg.Qualities.Clone(); }
        }

        public event ConvertEventHandler onConvertStateChanged;
        public event ConvertEventHandler onConvertProgressChanged;

        private string[] files;
        private string outputDir;
        private string outputFile;
        private string format;
        private string quality;
        private bool merge;
        private string extraArgs = "";
        private volatile bool stopping;
        private Thread worker;

        /// <summary>Converts files into outputDir (each as title.ext), or merges them into one file there.</summary>
        public Converter(string[] files, string outputDir, string format, enumOutputQuality quality, bool merge)
        {
            this.files = files ?? new string[0];
            this.outputDir = FFmpeg.LocalPath(outputDir);
            this.format = format;
            this.quality = QualityName(quality);
            this.merge = merge;
        }

        /// <summary>Converts one file to exactly outputFile; extraArgs are added to ffmpeg's output options.</summary>
        public Converter(string file, string outputFile, string format, enumOutputQuality quality, string extraArgs)
        {
            this.files = new string[] { file };
            this.outputFile = FFmpeg.LocalPath(outputFile);
            this.outputDir = Path.GetDirectoryName(this.outputFile);
            this.format = format;
            this.quality = QualityName(quality);
            this.extraArgs = extraArgs ?? "";
        }

        /// <summary>The open-file dialog; null when cancelled.</summary>
        public static string[] GetLocalFiles(string filterName)
        {
            return FFmpeg.BrowseFiles(filterName);
        }

        /// <summary>Infos of the files ffprobe can read, in order; unreadable files are left out.</summary>
        public static MediaInfo[] GetMediaInfos(string[] files)
        {
            if (files == null)
            {
                return null;
            }
            var list = new List<MediaInfo>();
            foreach (string file in files)
            {
                var info = MediaInfo.GetInfo(file);
                if (info != null)
                {
                    list.Add(info);
                }
                else
                {
                    log.WarnFormat("No media info for {0}.", file);
                }
            }
            return list.ToArray();
        }

        /// <summary>
        /// Starts on a worker thread. overwrite: replace existing outputs instead of numbering new
        /// names; copyTags: copy the input's tags (the first input's when merging).
        /// </summary>
        public void StartConvert(bool overwrite, bool copyTags)
        {
            stopping = false;
            worker = new Thread(() =>
            {
                try
                {
                    if (merge)
                    {
                        Merge(overwrite, copyTags);
                    }
                    else
                    {
                        foreach (string file in files)
                        {
                            if (stopping)
                            {
                                Raise(onConvertStateChanged, file, "", false, enumConvertState.Stopped, 0, 0);
                                break;
                            }
                            if (!ConvertOne(file, overwrite, copyTags))
                            {
                                break;
                            }
                        }
                    }
                }
                catch (Exception e)
                {
                    log.Error("Conversion failed.", e);
                }
            });
            worker.IsBackground = true;
            worker.Start();
        }

        public void StopConvert()
        {
            stopping = true;
        }

        private static string QualityName(enumOutputQuality quality)
        {
            return quality == enumOutputQuality.GoodQuality ? "High" : quality.ToString();
        }

        private string OutputFor(string input, bool overwrite)
        {
            if (!string.IsNullOrEmpty(outputFile))
            {
                return outputFile;
            }
            string path = Path.Combine(outputDir, Path.GetFileNameWithoutExtension(input) + FFmpeg.Extension(format));
            if (!overwrite || string.Equals(Path.GetFullPath(path), Path.GetFullPath(input), StringComparison.OrdinalIgnoreCase))
            {
                path = FFmpeg.NoDuplicateName(path);
            }
            return path;
        }

        /// <summary>Returns false when stopped.</summary>
        private bool ConvertOne(string file, bool overwrite, bool copyTags)
        {
            var info = MediaInfo.GetInfo(file);
            int total = info != null ? info.Duration : 0;
            double seconds = info != null ? info.Seconds : 0;
            string output = "";
            try
            {
                output = OutputFor(file, overwrite);
                Directory.CreateDirectory(Path.GetDirectoryName(output));
            }
            catch (Exception e)
            {
                log.ErrorFormat("No output for {0}: {1}", file, e.Message);
                Raise(onConvertStateChanged, file, output, false, enumConvertState.Error, 0, total);
                return true;
            }
            Raise(onConvertStateChanged, file, output, false, enumConvertState.ReadyToConvert, 0, total);
            Raise(onConvertStateChanged, file, output, false, enumConvertState.Converting, 0, total);
            if (info == null)
            {
                Raise(onConvertStateChanged, file, output, false, enumConvertState.Error, 0, total);
                return true;
            }
            string args = string.Format("-y -i {0} -map 0:a:0 {1} {2} {3} {4}", FFmpeg.QuotePath(file),
                MetadataArgs(copyTags), FFmpeg.CodecArgs(format, quality), extraArgs, FFmpeg.QuotePath(output));
            string error;
            int last = -1;
            bool ok = FFmpeg.Run(args, t =>
            {
                int p = Percent(t, seconds);
                if (p != last)
                {
                    last = p;
                    Raise(onConvertProgressChanged, file, output, false, enumConvertState.Converting, p, total);
                }
            }, () => stopping, out error);
            if (stopping)
            {
                TryDelete(output);
                Raise(onConvertStateChanged, file, output, false, enumConvertState.Stopped, Math.Max(0, last), total);
                return false;
            }
            if (!ok)
            {
                log.ErrorFormat("Failed to convert {0}: {1}", file, error);
                TryDelete(output);
                Raise(onConvertStateChanged, file, output, false, enumConvertState.Error, Math.Max(0, last), total);
                return true;
            }
            Raise(onConvertProgressChanged, file, output, false, enumConvertState.Converting, 100, total);
            Raise(onConvertStateChanged, file, output, false, enumConvertState.Converted, 100, total);
            return true;
        }

        private void Merge(bool overwrite, bool copyTags)
        {
            string first = files.Length > 0 ? files[0] : "";
            var infos = GetMediaInfos(files);
            double seconds = infos.Sum(i => i.Seconds);
            int total = (int)Math.Round(seconds);
            string output = "";
            if (infos.Length > 0)
            {
                string name = Path.GetFileNameWithoutExtension(infos[0].FileName) + " (merged)" + FFmpeg.Extension(format);
                output = Path.Combine(outputDir, name);
                if (!overwrite)
                {
                    output = FFmpeg.NoDuplicateName(output);
                }
            }
            Raise(onConvertStateChanged, first, output, true, enumConvertState.Converting, 0, total);
            if (infos.Length != files.Length || infos.Length == 0)
            {
                log.Error("Some files to merge have no audio.");
                Raise(onConvertStateChanged, first, output, true, enumConvertState.Error, 0, total);
                return;
            }
            Directory.CreateDirectory(outputDir);
            string error;
            int last = -1;
            bool ok = FFmpeg.Run("-y " + ConcatArgs(infos.Select(i => i.FileName), 0) + " "
                + MetadataArgs(copyTags) + " " + FFmpeg.CodecArgs(format, quality) + " " + FFmpeg.QuotePath(output),
                t =>
                {
                    int p = Percent(t, seconds);
                    if (p != last)
                    {
                        last = p;
                        Raise(onConvertProgressChanged, first, output, true, enumConvertState.Converting, p, total);
                    }
                }, () => stopping, out error);
            if (stopping)
            {
                TryDelete(output);
                Raise(onConvertStateChanged, first, output, true, enumConvertState.Stopped, Math.Max(0, last), total);
                return;
            }
            if (!ok)
            {
                log.ErrorFormat("Failed to merge: {0}", error);
                TryDelete(output);
                Raise(onConvertStateChanged, first, output, true, enumConvertState.Error, Math.Max(0, last), total);
                return;
            }
            Raise(onConvertProgressChanged, first, output, true, enumConvertState.Converting, 100, total);
            Raise(onConvertStateChanged, first, output, true, enumConvertState.Converted, 100, total);
        }

        /// <summary>
        /// ffmpeg inputs and a filter that joins them (44.1 kHz stereo) into the output [out], with
        /// gapMs of silence between them. Ends with "-map [out]".
        /// </summary>
        internal static string ConcatArgs(IEnumerable<string> inputs, int gapMs)
        {
            var args = new StringBuilder();
            var filter = new StringBuilder();
            var labels = new StringBuilder();
            int n = 0, count = 0;
            foreach (string file in inputs)
            {
                if (count > 0 && gapMs > 0)
                {
                    args.AppendFormat(System.Globalization.CultureInfo.InvariantCulture,
                        "-f lavfi -t {0:0.###} -i anullsrc=r=44100:cl=stereo ", gapMs / 1000.0);
                    filter.AppendFormat("[{0}:a]aformat=sample_rates=44100:channel_layouts=stereo[a{0}];", n);
                    labels.AppendFormat("[a{0}]", n);
                    n++;
                }
                args.AppendFormat("-i {0} ", FFmpeg.QuotePath(file));
                filter.AppendFormat("[{0}:a:0]aformat=sample_rates=44100:channel_layouts=stereo[a{0}];", n);
                labels.AppendFormat("[a{0}]", n);
                n++;
                count++;
            }
            filter.Append(labels).AppendFormat("concat=n={0}:v=0:a=1[out]", n);
            return args + "-filter_complex " + FFmpeg.Quote(filter.ToString()) + " -map [out]";
        }

        /// <summary>
        /// Copies the input's tags, the container's and then the audio stream's (where Ogg and
        /// Opus keep theirs), or drops them all.
        /// </summary>
        private static string MetadataArgs(bool copyTags)
        {
            return copyTags ? "-map_metadata 0 -map_metadata 0:s:a:0" : "-map_metadata -1";
        }

        internal static int Percent(double done, double total)
        {
            if (total <= 0)
            {
                return 0;
            }
            return (int)Math.Max(0, Math.Min(100, done * 100 / total));
        }

        internal static void TryDelete(string file)
        {
            try
            {
                if (!string.IsNullOrEmpty(file) && File.Exists(file))
                {
                    File.Delete(file);
                }
            }
            catch { }
        }

        private void Raise(ConvertEventHandler handler, string file, string output, bool merging, enumConvertState state, int progress, int total)
        {
            if (handler == null)
            {
                return;
            }
            try
            {
                handler(this, new ConverterEventArgs
                {
                    FileName = file,
                    OutputFile = output,
                    IsMerging = merging,
                    State = state,
                    Progress = progress,
                    TotalSeconds = total
                });
            }
            catch (Exception e)
            {
                log.Error("Error in a converter event handler.", e);
            }
        }
    }
}
