// Replaces the part of the maker's HTTP helper library (Zenvitor.CommUtilities.EasyHttp) that the
// program uses: the progress of a transfer, as the downloader (MusicDownloader/Downloader.cs) reports
// it. Real.
using System;

namespace Zenvitor.CommUtilities.EasyHttp
{
    public class ProgressChangedEventArgs : EventArgs
    {
        public long ProcessedBytes { get; private set; }
        /// <summary>0 when the size is not known.</summary>
        public long TotalBytes { get; private set; }
        /// <summary>0 to 100.</summary>
        public double ProgressPercentage { get; private set; }
        /// <summary>Bytes per second over the last report interval.</summary>
        public double InstantaneousSpeed { get; private set; }

        public ProgressChangedEventArgs(long processedBytes, long totalBytes, double instantaneousSpeed)
        {
            ProcessedBytes = processedBytes;
            TotalBytes = totalBytes;
            ProgressPercentage = totalBytes > 0 ? Math.Min(100.0, processedBytes * 100.0 / totalBytes) : 0;
            InstantaneousSpeed = instantaneousSpeed;
        }
    }
}
