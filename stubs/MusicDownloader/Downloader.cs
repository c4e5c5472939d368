// Replaces the maker's download library (Zenvitor.MusicDownloader). Does the real work: copies the
// bytes of a URL (http/https, a file:// url or a file path) into the output folder with progress,
// pause and resume, then converts them with ffmpeg to the chosen format and quality. A video link of
// a supported site is the one stand-in part: it resolves to a file of the catalogue folder that
// stands in for the online music service (see SearchMusic/Catalogue.cs); the finish sound is only
// logged (no speaker).
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using log4net;
using Zenvitor.AudioConverter;
using Zenvitor.CommUtilities.EasyHttp;
using Zenvitor.SearchMusic;

namespace Zenvitor.MusicDownloader
{
    public static class Config
    {
        /// <summary>The downloader logs into the program's log.</summary>
        public static string LogFile
        {
            get { return Zenvitor.AudioLibrary.Config.LogFile; }
        }
    }

    /// <summary>Named as in OutputQualities.</summary>
    public enum enumDownloadQuality
    {
        High,
        Standard,
        Low
    }

    public enum enumDownloadState
    {
        /// <summary>Not started (or, as Downloader.State, not running: see there).</summary>
        Waitting,
        Downloading,
        Converting,
        /// <summary>Stopped by PauseDownload or by a failure; StartDownload goes on.</summary>
        Paused,
        Completed
    }

    public class DownloaderEventArgs : EventArgs
    {
        public enumDownloadState State { get; private set; }
        public string OutputFile { get; private set; }
        /// <summary>Cover image (a file path or url), may be null.</summary>
        public string ThumbnailPath { get; private set; }

        public DownloaderEventArgs(enumDownloadState state, string outputFile, string thumbnailPath)
        {
            State = state;
            OutputFile = outputFile;
            ThumbnailPath = thumbnailPath;
        }
    }

    public delegate void DownloadProgressChangedEventHandler(Downloader sender, ProgressChangedEventArgs e);
    public delegate void DownloaderEventHandler(Downloader sender, DownloaderEventArgs e);
    /// <summary>process: 0 to 100.</summary>
    public delegate void ConvertProgressChangedEventHandler(Downloader sender, double process);

    /// <summary>
    /// One download. The events come from the download's own thread.
    /// </summary>
    public class Downloader
    {
        static ILog log = LogManager.GetLogger(typeof(Downloader));

        public static string[] OutputFormats { get; } = { "MP3", "M4A", "AAC", "WMA", "OGG", "FLAC", "WAV" };
        public static string[] OutputQualities { get; } = { "High", "Standard", "Low" };
        public static string OutputFolder { get; set; }
        public static bool PlaySoundWhenDownloadCompleted { get; set; }

        /// <summary>Host names of the video sites whose links can be downloaded.</summary>
        public static string[] SupportedSites
        {
            get { return (string[])Catalogue.Sites.Clone(); }
        }

        public static void Init(string appName)
        {
            log.InfoFormat("Downloader ready for {0}; video links resolve in {1}.", appName, Catalogue.Folder);
        }

        /// <summary>Index in SupportedSites of the link's site, -1 when it is none of them.</summary>
        public static int GetSiteIndex(string url)
        {
            return Catalogue.SiteIndex(url);
        }

        /// <summary>What the player can play for a video link; null when the link names nothing.</summary>
        public static string[] GetYouTubePlaybackableUrl(string url, string playerVersion, bool preferAudio)
        {
            CatalogueEntry e = Catalogue.FromVideoLink(url);
            return e == null ? null : new[] { e.File };
        }

        readonly string url, title, artist, album, imageUrl;
        readonly StringBuilder logs = new StringBuilder();
        readonly object sync = new object();
        volatile bool pausing;
        bool downloaded;
        string outputFile, partFile;

        public string OutputFormat { get; set; }
        public enumDownloadQuality OutputQuality { get; set; }

        /// <summary>
        /// Waitting while not running: before the start and after a pause or failure (the events
        /// report those as Paused), so StartDownload may be called again; then Downloading,
        /// Converting and Completed.
        /// </summary>
        public enumDownloadState State { get; private set; }

        public string Logs
        {
            get { lock (logs) { return logs.ToString(); } }
        }

        public event DownloadProgressChangedEventHandler OnDownloadProgressChanged = (s, e) => { };
        public event DownloaderEventHandler OnDownloadStateChanged = (s, e) => { };
        /// <summary>Raised once the output file and cover are known.</summary>
        public event DownloaderEventHandler OnDownloadVideoInfoReceived = (s, e) => { };
        public event ConvertProgressChangedEventHandler OnConvertProgressChanged = (s, p) => { };

        /// <summary>title, artist and album (any may be null) name the output file and go into its tags.</summary>
        public Downloader(string url, string title, string artist, string album, string imageUrl)
        {
            this.url = url == null ? "" : url.Trim();
            this.title = title;
            this.artist = artist;
            this.album = album;
            this.imageUrl = imageUrl;
            OutputFormat = "MP3";
            OutputQuality = enumDownloadQuality.Standard;
            State = enumDownloadState.Waitting;
        }

        public void StartDownload()
        {
            lock (sync)
            {
                if (State != enumDownloadState.Waitting)
                {
                    return;
                }
                pausing = false;
                State = downloaded ? enumDownloadState.Converting : enumDownloadState.Downloading;
            }
            // Reported before the thread starts, so the caller sees the download running at once.
            OnDownloadStateChanged(this, new DownloaderEventArgs(State, outputFile, imageUrl));
            new Thread(Run) { IsBackground = true, Name = "Downloader" }.Start();
        }

        /// <summary>Stops the transfer or the conversion; the state event follows from the download's thread.</summary>
        public void PauseDownload()
        {
            if (State == enumDownloadState.Downloading || State == enumDownloadState.Converting)
            {
                pausing = true;
                Log("Pausing.");
            }
        }

        void Run()
        {
            try
            {
                if (!downloaded)
                {
                    if (outputFile == null)
                    {
                        PrepareOutput();
                    }
                    if (!Transfer())
                    {
                        Stop();
                        return;
                    }
                    downloaded = true;
                    SetState(enumDownloadState.Converting);
                }
                if (!Convert())
                {
                    Stop();
                    return;
                }
                File.Delete(partFile);
                Log("Completed: " + outputFile);
                SetState(enumDownloadState.Completed);
                if (PlaySoundWhenDownloadCompleted)
                {
                    log.Info("Download finished sound (no speaker).");
                }
            }
            catch (Exception e)
            {
                Log("Failed: " + e.Message);
                log.Error("Download failed, " + url, e);
                Stop();
            }
        }

        /// <summary>Names the output file (in OutputFolder, from the title) and reports it with the cover.</summary>
        void PrepareOutput()
        {
            string name = title, thumbnail = imageUrl;
            CatalogueEntry entry = Catalogue.FromVideoLink(url);
            if (entry != null)
            {
                name = string.IsNullOrEmpty(name) ? entry.Title : name;
                thumbnail = string.IsNullOrEmpty(thumbnail) ? entry.Cover : thumbnail;
            }
            if (string.IsNullOrEmpty(name))
            {
                string path = Source();
                Uri uri;
                name = Path.GetFileNameWithoutExtension(Uri.TryCreate(path, UriKind.Absolute, out uri) ? Uri.UnescapeDataString(uri.AbsolutePath) : path);
            }
            string folder = string.IsNullOrEmpty(OutputFolder) ? Environment.GetFolderPath(Environment.SpecialFolder.MyMusic) : OutputFolder;
            folder = FFmpeg.LocalPath(folder);
            Directory.CreateDirectory(folder);
            outputFile = FFmpeg.NoDuplicateName(Path.Combine(folder, FFmpeg.SafeFileName(name) + FFmpeg.Extension(OutputFormat)));
            partFile = outputFile + ".part";
            Log(string.Format("Url {0}, output {1}.", url, outputFile));
            OnDownloadVideoInfoReceived(this, new DownloaderEventArgs(State, outputFile, thumbnail));
        }

        /// <summary>The url to copy: the catalogue file of a video link, else the url itself.</summary>
        string Source()
        {
            CatalogueEntry entry = Catalogue.FromVideoLink(url);
            if (entry != null)
            {
                return entry.File;
            }
            if (Catalogue.SiteIndex(url) >= 0)
            {
                throw new InvalidOperationException("The video link names nothing: " + url);
            }
            return url;
        }

        /// <summary>Copies the bytes into the part file, going on from what it holds; false when paused.</summary>
        bool Transfer()
        {
            string source = Source();
            long done = File.Exists(partFile) ? new FileInfo(partFile).Length : 0;
            Uri uri;
            bool http = Uri.TryCreate(source, UriKind.Absolute, out uri) && (uri.Scheme == "http" || uri.Scheme == "https");
            Stream input;
            long total;
            WebResponse response = null;
            if (http)
            {
                var request = (HttpWebRequest)WebRequest.Create(uri);
                if (done > 0)
                {
                    request.AddRange(done);
                }
                var r = (HttpWebResponse)request.GetResponse();
                response = r;
                if (r.StatusCode != HttpStatusCode.PartialContent)
                {
                    done = 0;
                }
                total = r.ContentLength >= 0 ? done + r.ContentLength : 0;
                input = r.GetResponseStream();
            }
            else
            {
                string file = uri != null && uri.IsFile ? uri.LocalPath : source;
                input = File.OpenRead(file);
                total = input.Length;
                input.Seek(Math.Min(done, total), SeekOrigin.Begin);
            }
            Log(string.Format("Copying {0} from byte {1}.", source, done));
            using (response)
            using (input)
            using (var output = new FileStream(partFile, done > 0 ? FileMode.Append : FileMode.Create))
            {
                var buffer = new byte[65536];
                var clock = Stopwatch.StartNew();
                long lastBytes = done;
                double lastTime = 0;
                int n;
                while ((n = input.Read(buffer, 0, buffer.Length)) > 0)
                {
                    output.Write(buffer, 0, n);
                    done += n;
                    double now = clock.Elapsed.TotalSeconds;
                    if (now - lastTime >= 0.2)
                    {
                        OnDownloadProgressChanged(this, new ProgressChangedEventArgs(done, total, (done - lastBytes) / (now - lastTime)));
                        lastBytes = done;
                        lastTime = now;
                    }
                    if (pausing)
                    {
                        return false;
                    }
                }
                double t = clock.Elapsed.TotalSeconds;
                OnDownloadProgressChanged(this, new ProgressChangedEventArgs(done, total > 0 ? total : done, t > lastTime ? (done - lastBytes) / (t - lastTime) : 0));
            }
            Log(string.Format("Copied {0} bytes.", done));
            return true;
        }

        /// <summary>Converts the part file into the output file by ffmpeg; false when paused.</summary>
        bool Convert()
        {
            double duration;
            bool hasAudio;
            if (!FFmpeg.Probe(partFile, out duration, out hasAudio) || !hasAudio)
            {
                throw new InvalidDataException("The download holds no audio.");
            }
            var meta = new StringBuilder();
            foreach (var kv in new[] { new[] { "title", title }, new[] { "artist", artist }, new[] { "album", album } })
            {
                if (!string.IsNullOrEmpty(kv[1]))
                {
                    meta.AppendFormat("-metadata {0}={1} ", kv[0], FFmpeg.Quote(kv[1]));
                }
            }
            string args = string.Format("-y -i {0} -vn -map 0:a:0 -map_metadata 0 {1}{2} {3}", FFmpeg.Quote(partFile), meta,
                FFmpeg.CodecArgs(OutputFormat, OutputQuality.ToString()), FFmpeg.Quote(outputFile));
            Log("Converting to " + OutputFormat + ", " + OutputQuality + ".");
            string error;
            bool ok = FFmpeg.Run(args, t => OnConvertProgressChanged(this, duration > 0 ? Math.Min(100, t * 100 / duration) : 0), () => pausing, out error);
            if (!ok)
            {
                File.Delete(outputFile);
                if (pausing)
                {
                    return false;
                }
                throw new InvalidDataException("ffmpeg failed: " + error);
            }
            OnConvertProgressChanged(this, 100);
            return true;
        }

        /// <summary>After a pause or a failure: ready to start again, reported as Paused.</summary>
        void Stop()
        {
            lock (sync)
            {
                State = enumDownloadState.Waitting;
            }
            OnDownloadStateChanged(this, new DownloaderEventArgs(enumDownloadState.Paused, outputFile, imageUrl));
        }

        void SetState(enumDownloadState state)
        {
            lock (sync)
            {
                State = state;
            }
            OnDownloadStateChanged(this, new DownloaderEventArgs(state, outputFile, imageUrl));
        }

        void Log(string text)
        {
            lock (logs)
            {
                logs.AppendFormat("{0:HH:mm:ss} {1}\r\n", DateTime.Now, text);
            }
            log.Info(text);
        }
    }
}
