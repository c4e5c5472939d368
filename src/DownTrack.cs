/*
 * Wraps one download job. A DownTrack is built from a bare URL and target file, from a search
 * TrackItem, or from a saved DownloadTaskInfo. Once SetUrl receives a usable URL, it creates a
 * Downloader and subscribes to its progress, state, file-info and conversion events. The handlers
 * copy the Downloader's figures into this object's properties and re-raise them as plain
 * EventHandler events. Output format and quality are read from AppConfig when the track is made,
 * and AppConfig is corrected when the stored setting is not recognised. Sizes are in bytes and
 * durations in milliseconds.
 */
using Zenvitor.AudioConverter;
using Zenvitor.CommUtilities;
using Zenvitor.CommUtilities.EasyHttp;
using Zenvitor.MusicDownloader;
using Zenvitor.SearchMusic;
using log4net;
using System;
using System.Drawing;
using System.IO;

namespace Zenvitor.AudioRecorder
{
    public class DownTrack : FileRelatedObject, ITrack
    {
        public enum RemovingTpye
        {
            Manual,
            Finished,
            Invalid,
        }

        long duration;
        long size;
        Downloader downloader;

        public string ID { get; private set; }
        public string RelatedObjectID
        {
            // Empty for tracks made from a bare URL, which have no TrackItem.
            get { return TrackItem == null ? "" : TrackItem.GUID; }
        }
        public bool GettingUrl { get; set; }
        public string Url { get; private set; }
        public bool WaittingStart { get; set; }
        public TrackItem TrackItem { get; private set; }
        public enumDownloadState DownloadState { get; private set; }
        public enumDownloadQuality DownloadQuality { get; set; }
        public string DownloadFormat { get; set; }
        public double DownloadProcess { get; private set; }
        public double ConvertProcess { get; private set; }
        public double Speed { get; set; }
        public string DownloadedSizeStr { get; private set; }
        /// <summary>
        /// Held in milliseconds. The setter rebuilds DurationStr only on change, from whole
        /// seconds, so 215999 formats as 215 seconds.
        /// </summary>
        public long Duration
        {
            get { return duration; }
            set
            {
                if (duration != value)
                {
                    duration = value;
                    DurationStr = TimeHelper.SecondToFormattedTime(duration / 1000);
                }
            }
        }
        public string DurationStr { get; private set; }
        public long Size
        {
            get { return size; }
            set
            {
                if (size != value)
                {
                    size = value;
                    SizeStr = SizeHelper.SizeToFormatted(size);
                }
            }
        }
        public string SizeStr { get; private set; }
        public DateTime CreateTime { get; set; }

        public string ID3Title { get; private set; }
        public string ID3Artist { get; private set; }
        public string ID3Album { get; private set; }
        public string ImageUrl { get; private set; }

        /// <summary>
        /// Each event starts with an empty handler, so the raise calls below need no null check.
        /// </summary>
        public event EventHandler DownloadProgressChanged = new EventHandler((a, b) => { });
        public event EventHandler DownloadStateChanged = new EventHandler((a, b) => { });
        public event EventHandler DownloadFileInfoChanged = new EventHandler((a, b) => { });
        public event EventHandler ConvertProgressChanged = new EventHandler((a, b) => { });
        public event EventHandler IDChanged = new EventHandler((a, b) => { });

        ILog log = log4net.LogManager.GetLogger(typeof(DownTrack));

        public string LogText
        {
            get
            {
                // No Downloader exists until SetUrl accepts a URL, so there are no logs before
                // then.
                if (downloader == null) return "";

                return downloader.Logs;
            }
        }

        /// <summary>
        /// The ID3 fields stay null here, and they are what SetUrl passes to the Downloader.
        /// </summary>
        public DownTrack(string url, string file)
        {
            this.ID = Guid.NewGuid().ToString();

            this.DownloadState = enumDownloadState.Waitting;
            this.DownloadQuality = GetDownloadQuality();
            this.DownloadFormat = GetDownloadFormat();

            this.CreateTime = DateTime.Now;

            this.FullPath = file;

            this.SetUrl(url);
        }

        public DownTrack(TrackItem item, string url = "")
        {
            this.ID = Guid.NewGuid().ToString();

            this.TrackItem = item;
            ImageUrl = item.ImageUrl;
            ID3Artist = item.ArtistName;
            ID3Album = item.AlbumName;
            ID3Title = item.TrackName;

            // Goes through the Duration setter, so DurationStr is filled at once.
            Duration = item.Duration;

            this.DownloadState = enumDownloadState.Waitting;
            this.DownloadQuality = GetDownloadQuality();
            this.DownloadFormat = GetDownloadFormat();
            this.CreateTime = DateTime.Now;

            // Builds the output path from the configured folder, the track name with invalid file
            // name characters replaced, and the lower-cased format. For example, folder C:\Out,
            // name Live/Remix and MP3 give C:\Out\Live_Remix.mp3.
            this.FullPath = string.Format("{0}.{1}", Path.Combine(AppConfig.DownOutputDir, item == null ? ID : ToFileName(item.TrackName)), DownloadFormat.ToLower());

            this.SetUrl(url);
        }

        /// <summary>
        /// Restores a saved task, and its saved state becomes DownloadState directly. A new
        /// TrackItem with a fresh GUID is built from the saved tags, so RelatedObjectID differs on
        /// every restore.
        /// </summary>
        public DownTrack(DownloadTaskInfo dti)
        {
            this.ID = Guid.NewGuid().ToString();

            ImageUrl = dti.ID3CoverUrl;
            ID3Artist = dti.ID3Artist;
            ID3Album = dti.ID3Album;
            ID3Title = dti.ID3Title;

            this.DownloadState = dti.State;
            this.DownloadQuality = dti.Quality;
            this.DownloadFormat = string.IsNullOrEmpty(dti.Format) ? GetDownloadFormat() : dti.Format;
            this.CreateTime = dti.CreateTime;
            this.Duration = dti.TrackInfoDuration;

            this.FullPath = dti.OutputFile;

            this.TrackItem = new TrackItem();
            TrackItem.GUID = Guid.NewGuid().ToString();
            TrackItem.ArtistName = dti.ID3Artist;
            TrackItem.TrackName = dti.ID3Title;
            TrackItem.AlbumName = dti.ID3Album;
            TrackItem.Duration = dti.TrackInfoDuration;

            SetUrl(dti.Url);
        }

        /// <summary>
        /// Returns null or empty input unchanged. Otherwise each character listed by
        /// Path.GetInvalidFileNameChars becomes an underscore, so the length never changes.
        /// </summary>
        private static string ToFileName(string name)
        {
            if (string.IsNullOrEmpty(name))
            {
                return name;
            }

            char[] invalid = Path.GetInvalidFileNameChars();
            char[] chars = name.ToCharArray();
            for (int i = 0; i < chars.Length; i++)
            {
                if (Array.IndexOf(invalid, chars[i]) >= 0)
                {
                    chars[i] = '_';
                }
            }

            return new string(chars);
        }

        public void SetUrl(string url)
        {
            // A URL is accepted once: later calls, and null, empty or whitespace URLs, are
            // ignored, so at most one Downloader is created per track.
            if (!string.IsNullOrEmpty(Url) || string.IsNullOrEmpty(url) || string.IsNullOrWhiteSpace(url))
            {
                return;
            }

            Url = url;

            // The tags, format and quality are handed to the Downloader as they are now, so
            // changing DownloadFormat or DownloadQuality afterwards does not reach it.
            downloader = new Downloader(Url, ID3Title, ID3Artist, ID3Album, ImageUrl);
            downloader.OutputFormat = DownloadFormat;
            downloader.OutputQuality = DownloadQuality;

            downloader.OnDownloadProgressChanged += onDownloadProgressChanged;
            downloader.OnDownloadStateChanged += onDownloadStateChanged;
            downloader.OnDownloadVideoInfoReceived += onDownloadVideoInfoReceived;
            downloader.OnConvertProgressChanged += onConvertProgressChanged;
        }

        public void StartDownload()
        {
            // Only a Downloader still in its Waitting state is started. Calls before SetUrl, or in
            // any other state, do nothing, and start failures are logged, not thrown.
            if (downloader != null && downloader.State == enumDownloadState.Waitting)
            {
                try
                {
                    downloader.StartDownload();
                }
                catch (Exception e)
                {
                    log.ErrorFormat("Failed to start downloading, {0}.", e.Message);
                }
            }
        }

        public void StopDownload()
        {
            if (downloader != null)
            {
                // Only a running download or conversion is paused. WaittingStart is cleared in
                // every case, even when nothing was running.
                if (downloader.State == enumDownloadState.Downloading || downloader.State == enumDownloadState.Converting)
                {
                    try
                    {
                        downloader.PauseDownload();
                    }
                    catch (Exception e)
                    {
                        log.ErrorFormat("Failed to stop downloading, {0}.", e.Message);
                    }
                }
            }

            WaittingStart = false;
        }

        #region 下载
        private void onDownloadProgressChanged(Downloader sender, ProgressChangedEventArgs e)
        {
            // Events from any Downloader other than the current one are dropped.
            if (sender == downloader)
            {
                Size = e.TotalBytes;
                DownloadProcess = e.ProgressPercentage;
                DownloadedSizeStr = string.Format("{0}/{1}", SizeHelper.SizeToFormatted(e.ProcessedBytes), SizeHelper.SizeToFormatted(e.TotalBytes));
                // This is the Downloader's instantaneous figure, not an average.
                Speed = e.InstantaneousSpeed;

                DownloadProgressChanged(this, EventArgs.Empty);
            }
        }

        private void onDownloadStateChanged(Downloader sender, DownloaderEventArgs e)
        {
            if (sender != downloader)
            {
                return;
            }

            if (e.State == enumDownloadState.Paused)
            {
                // A paused download sends no more progress events, so without this the last speed
                // would stay on show.
                Speed = 0;
            }
            else if (e.State == enumDownloadState.Completed)
            {
                // The Downloader may finish under another file name, so the new path is adopted
                // and announced before the file is read.
                if (e.OutputFile != FullPath)
                {
                    FullPath = e.OutputFile;
                    DownloadFileInfoChanged(this, EventArgs.Empty);
                }

                GetInfoFormFile();
            }
            // Set after the file's size and length are read: the queue hands a Completed track on at once.
            DownloadState = e.State;

            DownloadStateChanged(this, EventArgs.Empty);
        }

        private void onDownloadVideoInfoReceived(Downloader sender, DownloaderEventArgs e)
        {
            if (sender == downloader)
            {
                // The thumbnail path replaces the image URL taken from the track or saved task.
                ImageUrl = e.ThumbnailPath;
                FullPath = e.OutputFile;
                DownloadFileInfoChanged(this, EventArgs.Empty);
            }
        }
        #endregion

        #region 转换
        private void onConvertProgressChanged(Downloader sender, double process)
        {
            if (sender == downloader)
            {
                ConvertProcess = process;
                ConvertProgressChanged(this, EventArgs.Empty);
            }
        }
        #endregion

        private void GetInfoFormFile()
        {
            try
            {
                MediaInfo mi = MediaInfo.GetInfo(FullPath);
                if (mi != null)
                {
                    Size = mi.Size;
                    // Multiplied by 1000 to keep Duration in milliseconds, so 215 becomes 215000.
                    // Any read error leaves the earlier Size and Duration in place.
                    Duration = mi.Duration * 1000;
                }
            }
            catch { }
        }

        private string GetDownloadFormat()
        {
            // MP3 is accepted without a lookup. Any other value must appear in
            // Downloader.OutputFormats; an unknown one such as XYZ is written back to AppConfig as
            // MP3 and returned.
            if (AppConfig.DownOutputFormat == "MP3")
            {
                return AppConfig.DownOutputFormat;
            }

            bool isInvalied = true;
            foreach (string format in Downloader.OutputFormats)
            {
                if (format == AppConfig.DownOutputFormat)
                {
                    isInvalied = false;
                    break;
                }
            }

            if (isInvalied)
            {
                AppConfig.DownOutputFormat = "MP3";
            }

            return AppConfig.DownOutputFormat;
        }

        private enumDownloadQuality GetDownloadQuality()
        {
            // Matches are exact and case-sensitive, so a setting such as high is not recognised:
            // it is reset to Standard in AppConfig and Standard is returned.
            if (AppConfig.DownOutputQuality == "Standard")
            {
                return enumDownloadQuality.Standard;
            }
            else if (AppConfig.DownOutputQuality == "High")
            {
                return enumDownloadQuality.High;
            }
            else if (AppConfig.DownOutputQuality == "Low")
            {
                return enumDownloadQuality.Low;
            }
            else
            {
                AppConfig.DownOutputQuality = "Standard";
            }

            return enumDownloadQuality.Standard;
        }
    }
}
