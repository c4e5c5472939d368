// Part of the replacement for the maker's download library (Zenvitor.MusicDownloader). Does the real
// work: keeps the pending download list in data/list-downloading.xml under the user data folder.
using System;
using System.IO;
using System.Xml.Serialization;
using log4net;

namespace Zenvitor.MusicDownloader
{
    public class DownloadTaskInfo
    {
        public string Url { get; set; }
        public string OutputFile { get; set; }
        public string Format { get; set; }
        public enumDownloadQuality Quality { get; set; }
        public enumDownloadState State { get; set; }
        public long Size { get; set; }
        /// <summary>Milliseconds.</summary>
        public int TrackInfoDuration { get; set; }
        public string ID3Title { get; set; }
        public string ID3Artist { get; set; }
        public string ID3Album { get; set; }
        public string ID3CoverUrl { get; set; }
        public DateTime CreateTime { get; set; }
    }

    public static class DownloadTask
    {
        static ILog log = LogManager.GetLogger(typeof(DownloadTask));
        static readonly object sync = new object();

        static string FilePath
        {
            get { return Path.Combine(Zenvitor.AudioLibrary.Config.UserDataPath, "data", "list-downloading.xml"); }
        }

        public static void ClearTask()
        {
            lock (sync)
            {
                File.Delete(FilePath);
            }
        }

        public static bool SaveTask(DownloadTaskInfo[] tasks, ref string errorMessage)
        {
            try
            {
                lock (sync)
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(FilePath));
                    using (var stream = File.Create(FilePath))
                    {
                        new XmlSerializer(typeof(DownloadTaskInfo[])).Serialize(stream, tasks ?? new DownloadTaskInfo[0]);
                    }
                }
                return true;
            }
            catch (Exception e)
            {
                errorMessage = e.Message;
                return false;
            }
        }

        /// <summary>
        /// The saved tasks, null when none were saved. A task saved while it ran (downloading or
        /// converting) comes back paused, since nothing runs it any more.
        /// </summary>
        public static DownloadTaskInfo[] LoadTask()
        {
            try
            {
                DownloadTaskInfo[] tasks;
                lock (sync)
                {
                    if (!File.Exists(FilePath))
                    {
                        return null;
                    }
                    using (var stream = File.OpenRead(FilePath))
                    {
                        tasks = (DownloadTaskInfo[])new XmlSerializer(typeof(DownloadTaskInfo[])).Deserialize(stream);
                    }
                }
                foreach (var t in tasks)
                {
                    if (t != null && (t.State == enumDownloadState.Downloading || t.State == enumDownloadState.Converting))
                    {
                        t.State = enumDownloadState.Paused;
                    }
                }
                return tasks;
            }
            catch (Exception e)
            {
                log.ErrorFormat("Failed to load download tasks, {0}.", e.Message);
                return null;
            }
        }
    }
}
