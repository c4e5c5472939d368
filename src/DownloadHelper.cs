/*
 * Runs a shared download queue that one background thread polls. AddToDownload puts tracks in the
 * list under a lock and starts that thread on the first add. Every 500 ms the thread counts active
 * downloads and starts URL lookups for waiting tracks that have no URL. It then removes invalid
 * and completed tracks and starts waiting tracks up to the allowed count. FindPlayableEntry
 * doesn't set a track's Url itself; it reports the URL it found through OnUpdatingUrl.
 */
using Zenvitor.MusicDownloader;
using Zenvitor.SearchMusic;
using log4net;
using System;
using System.Collections.Generic;
using System.Threading;

namespace Zenvitor.AudioRecorder
{
    public static class DownloadHelper
    {
        public static TrackList DownloadingList { get; set; }
        private static bool initialized = false;

        public static void Initialize()
        {
            // A successful call makes later calls return at once; after a failure initialized
            // stays false, so the next call tries again.
            if (initialized)
            {
                return;
            }
            try
            {
                Downloader.Init(App.CommonName);

                Downloader.OutputFolder = AppConfig.DownOutputDir;
                Downloader.PlaySoundWhenDownloadCompleted = AppConfig.DownBeepOnFinish;

                // Subscribed only on a successful initialization, and the guard above keeps it to
                // one subscription.
                AppConfig.PropertyChanged += OnAppConfigChanged;

                initialized = true;
            }
            catch (Exception ex)
            {
                initialized = false;
                log.DebugFormat("Failed to initialize Downloader, {0}.", ex.Message);
            }
        }

        private static ILog log = log4net.LogManager.GetLogger(typeof(DownloadHelper));
        /// <summary>
        /// Every access to this list here happens under downloadListMutex.
        /// </summary>
        private static TrackList downloadList = new TrackList();
        private static object downloadListMutex = new object();
        private static Thread listMgrThd = null;

        /// <summary>
        /// Each event starts with an empty handler, so raising it needs no null check.
        /// </summary>
        public static event EventHandler OnAddingToDownload = (c, e) => { };
        public static event EventHandler OnRemovingFromDownload = (c, e) => { };
        public static event EventHandler OnUpdatingUrl = (c, e) => { };
        public static event EventHandler OnPlayableEntryNotFound = (c, e) => { };

        public static void AddToDownload(DownTrack track, bool autoStart)
        {
            if (track == null)
                return;

            // With autoStart false the track stays in the list but is never started or looked up
            // until WaittingStart is set.
            track.WaittingStart = autoStart;
            // Raised before the track is put in the list.
            OnAddingToDownload(track, EventArgs.Empty);
            lock (downloadListMutex)
            {
                downloadList.AddTrack(track);
            }

            // The polling thread is created on the first add and then loops for the rest of the
            // process.
            if (listMgrThd == null)
            {
                // A background thread: the endless loop must not keep the process alive.
                listMgrThd = new Thread(ListMgrProc) { IsBackground = true };
                listMgrThd.Start();
            }
        }

        public static void RemoveFromDownload(DownTrack dtrack, DownTrack.RemovingTpye rtype)
        {
            if (dtrack != null)
            {
                log.InfoFormat("Removing down track, {0}, {1}.", dtrack.FullPath, rtype.ToString());

                OnRemovingFromDownload(dtrack, EventArgs.Empty);
                // Only the list change is made under the lock; StopDownload runs after the lock is
                // released.
                lock (downloadListMutex)
                {
                    downloadList.Remove(dtrack);
                }
                dtrack.StopDownload();
            }
        }

        public static void StopAllDownloading()
        {
            // Stops each track but leaves it in the list.
            lock (downloadListMutex)
            {
                for (int i = 0; i < downloadList.Count; i++)
                {
                    DownTrack dtrack = downloadList.GetTrack(i) as DownTrack;
                    if (dtrack != null)
                    {
                        dtrack.StopDownload();
                    }
                }
            }
        }
        
        private static void ListMgrProc()
        {
            int downloadingCount = 0;
            List<DownTrack> invalidTracks = new List<DownTrack>();
            List<DownTrack> finishedTracks = new List<DownTrack>();

            while (true)
            {
                downloadingCount = 0;
                invalidTracks.Clear();
                finishedTracks.Clear();

                // Removals run after the lock is released. RemoveFromDownload locks again only
                // around its list change, so StopDownload is never called while the lock is held.
                lock (downloadListMutex)
                {
                    PollingTrackList(ref downloadingCount, invalidTracks, finishedTracks);
                }
                if (invalidTracks.Count > 0)
                {
                    foreach (var item in invalidTracks)
                    {
                        RemoveFromDownload(item, DownTrack.RemovingTpye.Invalid);
                    }
                }
                if (finishedTracks.Count > 0)
                {
                    foreach (var item in finishedTracks)
                    {
                        RemoveFromDownload(item, DownTrack.RemovingTpye.Finished);
                    }
                }
                // Paused and converting tracks count as active, so with a limit of 3 and 2 paused
                // tracks only 1 new one may start.
                int numCanStart = MaxDownloadingCount - downloadingCount;
                if (numCanStart > 0)
                {
                    lock (downloadListMutex)
                    {
                        StartTrackDowloadingInList(numCanStart);
                    }
                }
                Thread.Sleep(500);
            }
        }

        private static int MaxDownloadingCount
        {
            get
            {
                // Unregistered use allows one download at a time; registered use takes the limit
                // from AppConfig.
                return RegisterMgr.IsRegistered ? AppConfig.DownMaxCountSimultaneous : 1;
            }
        }

        private static void PollingTrackList(ref int downloadingCount, List<DownTrack> invalidTracks, List<DownTrack> finishedTracks)
        {
            for (int i = 0; i < downloadList.Count; i++)
            {
                DownTrack dtrack = downloadList.GetTrack(i) as DownTrack;
                if (dtrack == null)
                {
                    continue;
                }
                // A track with a lookup in progress is neither counted as active nor started.
                if (dtrack.GettingUrl)
                {
                    continue;
                }
                // GettingUrl is set before the lookup thread starts, so the next poll doesn't
                // start a second lookup. A track without a TrackItem can't be looked up and is
                // removed as invalid.
                if (dtrack.WaittingStart && string.IsNullOrEmpty(dtrack.Url))
                {
                    var trackItem = dtrack.TrackItem;
                    if (trackItem != null)
                    {
                        dtrack.GettingUrl = true;
                        Thread thr = new Thread(() => FindPlayableEntry(dtrack));
                        thr.Start();
                    }
                    else
                    {
                        invalidTracks.Add(dtrack);
                    }
                }
                else
                {
                    if (dtrack.DownloadState == enumDownloadState.Completed)
                    {
                        finishedTracks.Add(dtrack);
                        continue;
                    }
                    if (dtrack.DownloadState == enumDownloadState.Downloading
                        || dtrack.DownloadState == enumDownloadState.Converting
                        || dtrack.DownloadState == enumDownloadState.Paused)
                    {
                        downloadingCount++;
                    }
                }
            }
        }

        private static void StartTrackDowloadingInList(int numCanStart)
        {
            int numStarted = 0;
            // Walks the list in order, so earlier tracks start first; with numCanStart 2, the
            // first two matching Waitting tracks start and the loop stops.
            for (int i = 0; i < downloadList.Count; i++)
            {
                DownTrack dtrack = downloadList.GetTrack(i) as DownTrack;
                if (dtrack == null)
                {
                    continue;
                }
                if (dtrack.WaittingStart
                    && !dtrack.GettingUrl
                    && dtrack.DownloadState == enumDownloadState.Waitting)
                {
                    dtrack.StartDownload();
                    // Cleared so the same track is not started again on the next poll.
                    dtrack.WaittingStart = false;
                    numStarted++;
                }
                if (numStarted >= numCanStart)
                {
                    break;
                }
            }
        }

        private static void FindPlayableEntry(DownTrack dtrack)
        {
            if (dtrack == null || dtrack.TrackItem == null)
            {
                return;
            }
            var item = dtrack.TrackItem;
            var youtubeEntry = Music.GetPlayableEntry(item.ArtistName, item.TrackName, item.Duration, 10000);
            // In each outcome GettingUrl is cleared, so the next poll looks at the track again. On
            // success the flag is cleared only after the OnUpdatingUrl handlers have run.
            if (youtubeEntry == null)
            {
                log.ErrorFormat("Palyable entry is not found, {0}, {1}.", item.GUID, item.TrackName);
                dtrack.GettingUrl = false;
                // The failure is reported with an empty URL.
                OnPlayableEntryNotFound(new TrackItemWithUrl(item.GUID, ""), EventArgs.Empty);
                return;
            }
            // An entry with an empty URL is only logged; no event is raised.
            if (string.IsNullOrEmpty(youtubeEntry.Url))
            {
                dtrack.GettingUrl = false;
                log.ErrorFormat("Palyable entry is empty url, {0}, {1}.", item.GUID, item.TrackName);
                return;
            }

            log.InfoFormat("Playable entry found, {0}, {1}, {2}.", item.GUID, item.TrackName, youtubeEntry.Url);
            OnUpdatingUrl(new TrackItemWithUrl(item.GUID, youtubeEntry.Url), EventArgs.Empty);
            dtrack.GettingUrl = false;
        }

        private static void OnAppConfigChanged(string propertyName)
        {
            // Only the beep setting follows config changes; the output folder keeps the value set
            // in Initialize.
            if (propertyName == "DownBeepOnFinish")
            {
                Downloader.PlaySoundWhenDownloadCompleted = AppConfig.DownBeepOnFinish;
            }
        }
    }
}
