/*
 * Saves and restores two download lists for the recorder. Completed tracks go to a hand-built XML
 * file in the user's app data folder, with one item element per track holding its path, date,
 * duration and size. In-progress tracks are copied into DownloadTaskInfo records and handed to
 * DownloadTask, which does its own storage. Each public method filters or builds the list, passes
 * it to a private helper, and catches every exception by logging it. Callers therefore get no
 * exceptions, and the load methods return whatever was collected. The writer and the reader of the
 * completed file must keep the same element and attribute names.
 */
using Zenvitor.MusicDownloader;
using System;
using System.IO;
using System.Collections.Generic;
using System.Xml;
using System.Text;
using System.Web;

namespace Zenvitor.AudioRecorder
{
    public static class DownloadIO
    {
        /// <summary>
        /// save task download completed
        /// </summary>
        /// <param name="completedList"></param>
        public static void SaveCompletedItems(TrackList completedList)
        {
            // A null list leaves the existing file untouched rather than writing an empty one.
            if (completedList == null)
            {
                return;
            }
            try
            {
                List<Track> items = new List<Track>();
                for (int i = 0; i < completedList.Count; i++)
                {
                    // The `as` cast makes entries that are null or not a Track drop out silently
                    // instead of throwing.
                    Track track = completedList.GetTrack(i) as Track;
                    if (track != null)
                    {
                        items.Add(track);
                    }
                }
                // The file is rewritten as a whole each time, so it holds exactly the tracks
                // collected here.
                SaveCompletedItemsToXml(items, GetCompletedXmlFilePath());
            }
            catch (Exception ex)
            {
                // Any failure, including a missing data folder or an IO error, ends here as a log
                // entry; the caller is not told.
                log.ErrorFormat("Failed to save download completed to file, {0}.", ex.Message);
            }
        }

        /// <summary>
        /// load task download completed
        /// </summary>
        public static List<Track> LoadCompletedItems()
        {
            // The list is created before the try and filled in place, so the result is never null.
            // It is empty when the file is missing or unreadable, and tracks added before an error
            // stay in it.
            List<Track> items = new List<Track>();
            try
            {
                LoadCompletedItemsFromXml(items, GetCompletedXmlFilePath());
            }
            catch (Exception ex)
            {
                log.ErrorFormat("Failed to load download completed from file, {0}.", ex.Message);
            }
            return items;
        }

        /// <summary>
        /// save task total downloading tasks
        /// </summary>
        public static void SaveDownloadingItems(TrackList downloadingList)
        {
            if (downloadingList == null)
            {
                return;
            }
            try
            {
                List<DownTrack> items = new List<DownTrack>();
                for (int i = 0; i < downloadingList.Count; i++)
                {
                    // Same filtering as for completed items, but only DownTrack entries survive.
                    DownTrack track = downloadingList.GetTrack(i) as DownTrack;
                    if (track != null)
                    {
                        items.Add(track);
                    }
                }
                SaveDownloadingItemsToXml(items);
            }
            catch (Exception ex)
            {
                log.ErrorFormat("Failed to save downloading items to file, {0}.", ex.Message);
            }
        }

        public static List<DownTrack> LoadDwonloadingItems()
        {
            // As with completed items, an empty list comes back when loading fails.
            List<DownTrack> items = new List<DownTrack>();
            try
            {
                LoadDownloadingItemsFromXml(items);
            }
            catch (Exception ex)
            {
                log.ErrorFormat("Failed to load downloading items from file, {0}.", ex.Message);
            }
            return items;
        }

        /// <summary>
        /// save task download completed to xml
        /// </summary>
        /// <param name="items"></param>
        /// <param name="xmlFilePath"></param>
        private static void SaveCompletedItemsToXml(List<Track> items, string xmlFilePath)
        {
            if (items == null || string.IsNullOrEmpty(xmlFilePath))
            {
                return;
            }

            // The XML text is assembled by hand rather than through an XML writer, so every value
            // placed inside an attribute must already be escaped.
            StringBuilder sb = new StringBuilder();
            sb.Append("<?xml version=\"1.0\" encoding=\"utf-8\" standalone=\"yes\" ?>\r\n");
            sb.Append("<Zenvitor>\r\n");

            foreach (Track item in items)
            {
                if (item != null)
                {
                    // Only the path goes through HtmlEncode, which escapes quotes, ampersands and
                    // angle brackets so it fits inside a quoted attribute. Date, duration and size
                    // are written with their default ToString text.
                    sb.Append(string.Format("\t<item path=\"{0}\" date=\"{1}\" duration=\"{2}\" size=\"{3}\" />\r\n",
                        HttpUtility.HtmlEncode(item.FullPath),
                        item.DateAdded,
                        item.Duration,
                        item.Size));
                }
            }

            sb.Append("</Zenvitor>");

            // Encoding.UTF8 writes a byte order mark before the text, matching the declared
            // encoding. The data folder has to exist already or this throws.
            File.WriteAllText(xmlFilePath, sb.ToString(), Encoding.UTF8);
        }

        /// <summary>
        /// load task download completed from xml
        /// </summary>
        /// <param name="xmlFilePath"></param>
        private static void LoadCompletedItemsFromXml(List<Track> items, string xmlFilePath)
        {
            // A missing file just means nothing has been completed yet, so it is not treated as an
            // error.
            if (items == null || !File.Exists(xmlFilePath))
            {
                return;
            }

            XmlDocument xmlDoc = new XmlDocument();
            // The whole file is parsed before any item is read, so malformed XML adds nothing to
            // the list.
            xmlDoc.Load(xmlFilePath);

            foreach (XmlNode item in xmlDoc.SelectNodes("/Zenvitor/item"))
            {
                if (item.Attributes["path"] == null)
                {
                    log.ErrorFormat("A task read has no file path, ingoring it.");
                    continue;
                }

                // The path is trimmed and then decoded, reversing the HtmlEncode used when saving.
                string path = item.Attributes["path"].Value.Trim();
                path = HttpUtility.HtmlDecode(path);

                if (string.IsNullOrEmpty(path))
                {
                    log.ErrorFormat("Empty task name.");
                    continue;
                }

                // A missing date becomes an empty string.
                string date = item.Attributes["date"] != null ? item.Attributes["date"].Value : "";
                int duration = 0;
                if (item.Attributes["duration"] != null)
                {
                    // TryParse sets duration to 0 when the text is not a whole number, e.g. "12.5"
                    // or "abc", so a bad value does not stop the load.
                    int.TryParse(item.Attributes["duration"].Value.Trim(), out duration);
                }

                int size = 0;
                if (item.Attributes["size"] != null)
                {
                    int.TryParse(item.Attributes["size"].Value.Trim(), out size);
                }

                Track track = new Track(path);
                track.Duration = duration;
                track.DateAdded = date;
                track.Size = size;
                items.Add(track);
            }
        }

        /// <summary>
        /// save task total downloading tasks to xml
        /// </summary>
        /// <param name="items"></param>
        private static void SaveDownloadingItemsToXml(List<DownTrack> items)
        {
            if (items == null)
            {
                return;
            }

            // Each DownTrack is flattened into a DownloadTaskInfo. LoadDownloadingItemsFromXml
            // rebuilds the track from this record through the DownTrack constructor, so only the
            // fields copied here survive a save and load.
            List<DownloadTaskInfo> infos = new List<DownloadTaskInfo>();
            foreach (DownTrack item in items)
            {
                if (item != null)
                {
                    DownloadTaskInfo taskInfo = new DownloadTaskInfo();
                    taskInfo.ID3Artist = item.ID3Artist;
                    taskInfo.ID3Title = item.ID3Title;
                    taskInfo.ID3Album = item.ID3Album;
                    taskInfo.ID3CoverUrl = item.ImageUrl;
                    taskInfo.Format = item.DownloadFormat;
                    taskInfo.State = item.DownloadState;
                    // The cast drops any fractional part of Duration.
                    taskInfo.TrackInfoDuration = (int)item.Duration;
                    taskInfo.Url = item.Url;
                    taskInfo.Size = item.Size;
                    // The track's full path is stored as the task's output file.
                    taskInfo.OutputFile = item.FullPath;
                    taskInfo.Quality = item.DownloadQuality;
                    taskInfo.CreateTime = item.CreateTime;
                    infos.Add(taskInfo);
                }
            }

            string errorMessage = "";
            // ClearTask runs before SaveTask. A failed save is reported through errorMessage and
            // only logged.
            DownloadTask.ClearTask();
            if (!DownloadTask.SaveTask(infos.ToArray(), ref errorMessage))
            {
                log.ErrorFormat("Download task failed to save, {0}.", errorMessage);
            }
        }

        /// <summary>
        /// load task total downloading from xml
        /// </summary>
        /// <param name="items"></param>
        private static void LoadDownloadingItemsFromXml(List<DownTrack> items)
        {
            if (items == null)
            {
                return;
            }

            // LoadTask may return null, which counts as no saved tasks; null entries in the array
            // are skipped.
            DownloadTaskInfo[] taskInfos = DownloadTask.LoadTask();
            if (taskInfos == null)
            {
                log.Debug("Nothing loaded by download task.");
                return;
            }

            foreach (DownloadTaskInfo taskInfo in taskInfos)
            {
                if (taskInfo != null)
                {
                    DownTrack item = new DownTrack(taskInfo);
                    items.Add(item);
                }
            }
        }

        /// <summary>
        /// get downloading XML file
        /// </summary>
        private static string GetDownloadingXmlFilePath()
        {
            return Path.Combine(AppConfig.UserAppDataPath, @"data\list-downloading.xml");
        }

        /// <summary>
        /// get downloaded XML file
        /// </summary>
        private static string GetCompletedXmlFilePath()
        {
            // Both file paths sit in a data subfolder of AppConfig.UserAppDataPath, joined with a
            // Windows backslash.
            return Path.Combine(AppConfig.UserAppDataPath, @"data\list-downloaded.xml");
        }

        /// <summary>
        /// One static logger serves all methods of the class.
        /// </summary>
        private static log4net.ILog log  = log4net.LogManager.GetLogger(typeof(DownloadIO));
    }
}
