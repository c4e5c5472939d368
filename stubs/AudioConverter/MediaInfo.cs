// Replaces the maker's conversion library (Zenvitor.AudioConverter): MediaInfo. Does the real work:
// duration by ffprobe, size from the file system.
using System;
using System.IO;

namespace Zenvitor.AudioConverter
{
    public class MediaInfo
    {
        /// <summary>Full path of the file.</summary>
        public string FileName { get; private set; }

        /// <summary>Duration in whole seconds (rounded).</summary>
        public int Duration { get; private set; }

        /// <summary>Exact duration in seconds.</summary>
        public double Seconds { get; private set; }

        public string DurationString
        {
            get { return FFmpeg.FormatDuration(Duration); }
        }

        /// <summary>Size in bytes.</summary>
        public long Size { get; private set; }

        public string SizeString
        {
            get { return FFmpeg.FormatSize(Size); }
        }

        /// <summary>Reads the file with ffprobe; null when it is missing or holds no audio.</summary>
        public static MediaInfo GetInfo(string file)
        {
            if (string.IsNullOrEmpty(file) || !File.Exists(file))
            {
                return null;
            }
            double seconds;
            bool hasAudio;
            if (!FFmpeg.Probe(file, out seconds, out hasAudio) || !hasAudio)
            {
                return null;
            }
            return new MediaInfo
            {
                FileName = Path.GetFullPath(file),
                Seconds = seconds,
                Duration = (int)Math.Round(seconds),
                Size = new FileInfo(file).Length
            };
        }
    }
}
