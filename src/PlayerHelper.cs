/*
 * Coordinates audio playback for three kinds of item: local track files, searched track items
 * resolved to online URLs, and radio stations, and exposes the current item, preparing state and
 * playlist as static state with change events. Each Play overload records a preparing item, stops
 * current playback, sets the playing item, then hands a path or URL to Player, resolving URLs on a
 * background thread where needed. Player state callbacks, which Initialize must wire up first,
 * clear or restore the playing item and drive auto-advance through the playlist. Player calls go
 * through UIPlayExecuter when it is set, otherwise they run on the calling thread.
 */
using System;
using System.Collections.Generic;
using log4net;
using Zenvitor.AudioPlayer;
using System.Text;
using System.Windows.Forms;
using Zenvitor.SearchMusic;
using System.Threading;
using Zenvitor.Radio;
using Zenvitor.MusicDownloader;

namespace Zenvitor.AudioRecorder
{
    public static class PlayerHelper
    {
        private static ILog log = LogManager.GetLogger(typeof(PlayerHelper));
        /// <summary>
        /// Each event starts with an empty handler, so it can be raised without a null check even
        /// when nobody has subscribed.
        /// </summary>
        public static event EventHandler PreparingChanged = (c, e) =>
        {};
        private static bool preparing = false;
        /// <summary>
        /// Set to true at the start of every stop and left true only while the player still reports
        /// an active state; onPlayStateChanged reads it to tell a requested stop from a track that
        /// reached its end.
        /// </summary>
        public static bool StoppingPlaying
        {
            get;
            set;
        }

        public static Track PlayingTrack
        {
            get;
            private set;
        }

        public static TrackItem PlayingTrackItem
        {
            get;
            private set;
        }

        public static StationInfo PlayingStation
        {
            get;
            private set;
        }

        public static Control UIPlayExecuter
        {
            get;
            set;
        }

        /// <summary>
        /// Setting raises PreparingChanged only when the value actually changes. It is also set
        /// from background threads in the TrackItem and station paths, so handlers may run off the
        /// UI thread.
        /// </summary>
        public static bool Preparing
        {
            get
            {
                return preparing;
            }
            set
            {
                if (preparing != value)
                {
                    preparing = value;
                    PreparingChanged(null, EventArgs.Empty);
                }
            }
        }

        public static event EventHandler IngorePlayingProcessChanged = (c, e) =>
        {};
        private static bool ingorePlayingProcess = false;
        /// <summary>
        /// SetPlayingItem recomputes this whenever the playing item changes: true for a station,
        /// false for a track or track item.
        /// </summary>
        public static bool IngorePlayingProcess
        {
            get
            {
                return ingorePlayingProcess;
            }
            set
            {
                if (ingorePlayingProcess != value)
                {
                    ingorePlayingProcess = value;
                    IngorePlayingProcessChanged(null, EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// Holds the item whose playback is being set up, from the start of a Play call until a
        /// playable path or URL is found or the lookup fails.
        /// </summary>
        public static IPlayItem PreparingItem
        {
            get;
            private set;
        }

        /// <summary>
        /// Must run before any Play call, because the state handler attached here is what updates
        /// the playing item and advances the playlist.
        /// </summary>
        public static void Initialize()
        {
            Player.Init();
            Player.onPlayStateChanged += new Player.onPlayStateChangedEventHandler(onPlayStateChanged);
        }

        /// <summary>
        /// Dispatches on the runtime type of the item. A station that is already playing, compared
        /// by reference, is not restarted; unknown item types are ignored.
        /// </summary>
        public static void Play(IPlayItem playItem)
        {
            if (playItem is Track)
            {
                Play(playItem as Track);
            }
            else if (playItem is PlayTrackItem)
            {
                PlayTrackItem pti = playItem as PlayTrackItem;
                if (pti != null)
                {
                    Play(pti.TrackItem);
                }
            }
            else if (playItem is PlayStationInfo)
            {
                PlayStationInfo psi = playItem as PlayStationInfo;
                if (psi != null && (PlayingStation == null || psi.StationInfo != PlayingStation))
                {
                    Play(psi.StationInfo);
                }
            }
        }

        /// <summary>
        /// Local files play synchronously: nothing needs resolving, so Preparing ends up false and
        /// PreparingItem null before the play call is issued.
        /// </summary>
        public static void Play(Track track)
        {
            if (track == null)
            {
                return;
            }
            // Tracks that cannot be operated on or whose file is missing are only logged, and the
            // current playback keeps running because the stop comes after these checks.
            if (!track.CanOperate)
            {
                log.WarnFormat("Can't play track not can operate, {0}.", track.FullPath);
                return;
            }
            else if (!track.FileExists)
            {
                log.WarnFormat("Can't play track file not exist, {0}.", track.FullPath);
                return;
            }
            PreparingItem = track;
            StopCurrentPlaying();
            SetPlayingItem(track, null, null);
            Preparing = false;
            PreparingItem = null;
            CallUiPlay(track.FullPath);
        }

        /// <summary>
        /// Raises the flag before stopping so the ConnectionLost that a stop may trigger does not
        /// auto-advance. If the stop is marshalled to the UI thread, the player may still report
        /// Playing here, so the flag stays true. It drops back to false once the status is already
        /// None, Stopped or ConnectionLost.
        /// </summary>
        private static void StopCurrentPlaying()
        {
            StoppingPlaying = true;
            CallUiStop();

            // The flag is only narrowed, never raised again, so a value cleared while the stop ran
            // stays cleared.
            if (StoppingPlaying)
            {
                StoppingPlaying =
                        Player.Status != enumPlayerState.None
                    &&  Player.Status != enumPlayerState.Stopped
                    &&  Player.Status != enumPlayerState.ConnectionLost;
            }
        }

        /// <summary>
        /// Searched tracks need an online lookup, so Preparing stays true while a new thread
        /// resolves a playable URL. The playing item is set first so that FindTrackPlayableEntry
        /// can tell whether it is still wanted when the lookup returns.
        /// </summary>
        public static void Play(TrackItem trackItem)
        {
            if (trackItem == null)
            {
                return;
            }

            PreparingItem = new PlayTrackItem(trackItem);
            StopCurrentPlaying();
            SetPlayingItem(null, trackItem, null);
            Preparing = true;
            Thread t = new Thread(() => {
                FindTrackPlayableEntry(trackItem);
            });
            t.Start();
            BehaviorData.AddUsed("searched_music_played");
        }

        /// <summary>
        /// The station URL is resolved on a background thread. If it comes back empty, nothing is
        /// played, but PlayingStation stays set and the preparing state is cleared.
        /// </summary>
        public static void Play(StationInfo station)
        {
            if (station == null)
            {
                return;
            }

            PreparingItem = new PlayStationInfo(station); 
            StopCurrentPlaying();
            SetPlayingItem(null, null, station);
            Thread t = new Thread(() => {
                string url = RadioStation.GetPlaybackableUrl(station);
                Preparing = false;
                PreparingItem = null;
                if (!string.IsNullOrEmpty(url))
                {
                    CallUiPlay(url);
                }
            });
            t.Start();
            BehaviorData.AddUsed("radio_played");
        }

        public static void Stop()
        {
            StopCurrentPlaying();
        }

        public static List<string> BrowseFile()
        {
            List<string> fileNames = new List<string>();
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.Multiselect = true;
                dialog.Filter = GetBrowingFilter();
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    foreach (string fileName in dialog.FileNames)
                    {
                        fileNames.Add(fileName);
                    }
                }
            }
            return fileNames;
        }

        /// <summary>
        /// Raised by Player for each state change. The playlist row is updated through
        /// UIPlayExecuter, then the playing-item bookkeeping is adjusted for the new state.
        /// </summary>
        private static void onPlayStateChanged(enumPlayerState state, enumPlayerErrorCode errCode, string errDesc)
        {
            if (PlayingPlaylist != null && UIPlayExecuter != null)
            {
                UIPlayExecuter.SafeInvokeCallback(
                    new MethodInvoker(() =>
                    {
                        PlayingPlaylist.UpdatePlayingItemState(state);
                    })
                );
            }
            switch (state)
            {
                // When playback ends, the item is remembered in lastPlayedItem before the playing
                // slots are cleared, so that a later Playing state with no playing item can
                // restore it. Tracks are stored as they are; track items and stations are wrapped
                // in their play-item types.
                case enumPlayerState.Stopped:
                case enumPlayerState.ConnectionLost:
                    if (PlayingTrack != null)
                    {
                        lastPlayedItem = PlayingTrack;
                        PlayingTrack.IsPlaying = false;
                        PlayingTrack.IsPaused = false;
                    }
                    else if (PlayingTrackItem != null)
                    {
                        lastPlayedItem = new PlayTrackItem(PlayingTrackItem);
                    }
                    else if (PlayingStation != null)
                    {
                        lastPlayedItem = new PlayStationInfo(PlayingStation);
                    }
                    SetPlayingItem(null, null, null);
                    break;
                case enumPlayerState.Playing:
                    if (PlayingTrack != null)
                    {
                        PlayingTrack.IsPlaying = true;
                        PlayingTrack.IsPaused = false;
                    }
                    // Playback that resumes after the slots were cleared, for example by a Playing
                    // state that follows ConnectionLost, restores a track item or station from
                    // lastPlayedItem. A plain Track is not restored here.
                    if (PlayingTrack == null && PlayingStation == null && PlayingTrackItem == null)
                    {
                        PlayTrackItem pti = lastPlayedItem as PlayTrackItem;
                        if (pti != null)
                        {
                            SetPlayingItem(null, pti.TrackItem, null);
                        }
                        else
                        {
                            PlayStationInfo psi = lastPlayedItem as PlayStationInfo;
                            if (psi != null)
                            {
                                SetPlayingItem(null, null, psi.StationInfo);
                            }
                        }
                    }
                    break;
                case enumPlayerState.Paused:
                    if (PlayingTrack != null)
                    {
                        PlayingTrack.IsPaused = true;
                    }
                    break;
                case enumPlayerState.ConnectionPaused:
                    if (PlayingTrack != null)
                    {
                        PlayingTrack.IsPaused = true;
                    }
                    break;
            }
            // Auto-advance happens only on a real ConnectionLost (the end of a track, local or
            // online), not while a stop is being requested.
            if (Player.Status == state && state == enumPlayerState.ConnectionLost)
            {
                // Auto-advance needs no stop in progress, a playlist that allows auto play, and a
                // UI control to run PlayNext on; PlayNext(false) then follows the configured loop
                // mode.
                bool playNext = (!StoppingPlaying
                    && PlayingPlaylist != null
                    && PlayingPlaylist.SupportAutoPlay
                    && UIPlayExecuter != null
                );
                if (playNext)
                {
                    UIPlayExecuter.SafeInvokeCallback(new MethodInvoker(() =>
                    {
                        PlayNext(false);
                    }));
                }
            }
        }

        /// <summary>
        /// Written only by onPlayStateChanged when playback stops, and read back when playback
        /// resumes with no playing item.
        /// </summary>
        private static IPlayItem lastPlayedItem = null;

        /// <summary>
        /// Runs on a worker thread and may block for the lookup. It checks twice, after each slow
        /// call, that PlayingTrackItem still has the same GUID. If the user has started something
        /// else in the meantime, it returns without touching Preparing or the player, leaving that
        /// state to the newer Play call.
        /// </summary>
        private static void FindTrackPlayableEntry(TrackItem trackItem)
        {
            if (trackItem == null)
            {
                return;
            }
            YouTubeMusicEntry entry = Music.GetPlayableEntry(trackItem, 10000);
            if (PlayingTrackItem == null || PlayingTrackItem.GUID != trackItem.GUID)
            {
                log.WarnFormat("Track playable entry found; playing item is null or changed.");
                return;
            }

            if (entry == null)
            {
                log.InfoFormat("Track playable entry not found, playing item is {0}.", PlayingTrackItem.TrackName);
                Preparing = false;
                PreparingItem = null;
                SetPlayingItem(null, null, null);
                return;
            }

            // The found entry's URL and thumbnail are written back onto the shared TrackItem
            // before the playback URLs are requested.
            PlayingTrackItem.URL = entry.Url;
            PlayingTrackItem.ImageUrl = entry.Thumbnail;
            string[] urls = Downloader.GetYouTubePlaybackableUrl(entry.Url, Player.GetWMPVersion(), true);
            if (urls == null || urls.Length == 0)
            {
                // When the downloader returns no URLs, the entry's own playback URL is used as a
                // single-element list.
                urls = new string[] { entry.PlaybackUrl };
            }

            if (PlayingTrackItem == null || PlayingTrackItem.GUID != trackItem.GUID)
            {
                log.WarnFormat("Track youtube playback url found; playing item is null or changed.");
                return;
            }

            Preparing = false;
            PreparingItem = null;
            if (urls != null && urls.Length > 0)
            {
                CallUiPlay(urls);
            }
            else
            {
                log.InfoFormat("Track playbackableUrls not found, playing item is {0}.", PlayingTrackItem.TrackName);
                SetPlayingItem(null, null, null);
            }
        }

        public static event EventHandler PlayingItemChanged = (c, e) =>
        {};

        /// <summary>
        /// Compares each slot by reference and raises PlayingItemChanged at most once per call.
        /// Station is handled last, so its value decides IngorePlayingProcess when several slots
        /// change. Example: moving from a track to a station first sets the flag false for the
        /// track slot, then true for the station slot.
        /// </summary>
        private static void SetPlayingItem(Track track, TrackItem titem, StationInfo station)
        {
            bool fireEvent = false;
            if (PlayingTrack != track)
            {
                PlayingTrack = track;
                IngorePlayingProcess = false;
                fireEvent = true;
            }
            if (PlayingTrackItem != titem)
            {
                PlayingTrackItem = titem;
                IngorePlayingProcess = false;
                fireEvent = true;
            }
            if (PlayingStation != station)
            {
                PlayingStation = station;
                IngorePlayingProcess = station != null;
                fireEvent = true;
            }
            if (fireEvent)
            {
                PlayingItemChanged(null, EventArgs.Empty);
            }
        }

        /// <summary>
        /// With no UI control the stop runs on the caller's thread; otherwise it is handed to
        /// UIPlayExecuter. In both cases exceptions are logged and not rethrown.
        /// </summary>
        private static void CallUiStop()
        {
            if (UIPlayExecuter == null)
            {
                try
                {
                    Player.Stop();
                }
                catch (Exception ex)
                {
                    log.ErrorFormat("Error in stopping player, {0}.", ex.Message);
                }
                return;
            }
            UIPlayExecuter.SafeInvokeCallback(new MethodInvoker(() =>
            {
                try
                {
                    Player.Stop();
                }
                catch (Exception ex)
                {
                    log.ErrorFormat("Error in stopping player, {0}.", ex.Message);
                }
            }));
        }

        /// <summary>
        /// Passes several candidate URLs to Player in one call. An empty or null list is ignored,
        /// and play errors are logged, not thrown.
        /// </summary>
        private static void CallUiPlay(string[] urls)
        {
            if (urls == null || urls.Length == 0)
            {
                return;
            }
            if (UIPlayExecuter == null)
            {
                try
                {
                    Player.PlayUrls(urls);
                }
                catch (Exception ex)
                {
                    log.ErrorFormat("Error in starting play player, {0}.", ex.Message);
                }
                return;
            }
            UIPlayExecuter.SafeInvokeCallback(new MethodInvoker(() =>
            {
                try
                {
                    Player.PlayUrls(urls);
                }
                catch (Exception ex)
                {
                    log.ErrorFormat("Error in starting play player, {0}.", ex.Message);
                }
            }));
        }

        /// <summary>
        /// Plays a single path or URL as music, on UIPlayExecuter when it is set. Failures are
        /// logged together with the URL.
        /// </summary>
        private static void CallUiPlay(string url)
        {
            if (UIPlayExecuter == null)
            {
                try
                {
                    Player.Play(url, enumPlayerType.Music);
                }
                catch (Exception ex)
                {
                    log.ErrorFormat("Error in starting play player, {0}, {1}.", ex.Message, url);
                }
                return;
            }
            UIPlayExecuter.SafeInvokeCallback(new MethodInvoker(() =>
            {
                try
                {
                    Player.Play(url, enumPlayerType.Music);
                }
                catch (Exception ex)
                {
                    log.ErrorFormat("Error in starting play player, {0}, {1}.", ex.Message, url);
                }
            }));
        }

        /// <summary>
        /// The filter is built once and cached here. While Player.SupportFormats is empty the
        /// string stays empty, so it is rebuilt on every call.
        /// </summary>
        private static string browseFileFilter = "";
        /// <summary>
        /// Builds a description|pattern filter. Example: formats {"MP3","WAV"} give "All supported
        /// formats|*.mp3;*.wav". With no formats only the label is returned.
        /// </summary>
        private static string GetBrowingFilter()
        {
            if (!string.IsNullOrEmpty(browseFileFilter))
            {
                return browseFileFilter;
            }
            StringBuilder sb = new StringBuilder();
            sb.Append("All supported formats");
            string[] formats = Player.SupportFormats;
            if (formats == null || formats.Length == 0)
            {
                return sb.ToString();
            }
            sb.Append("|");
            for (int i = 0; i < formats.Length; i++)
            {
                sb.Append("*.");
                sb.Append(formats[i].ToLower());
                if (i != formats.Length - 1)
                {
                    sb.Append(";");
                }
            }
            browseFileFilter = sb.ToString();
            return browseFileFilter;
        }

        private static IPlayList playingPlaylist = null;
        public static IPlayList PlayingPlaylist
        {
            get
            {
                return playingPlaylist;
            }
            // Before switching, the old playlist's playing index is reset to -1 so it no longer
            // marks an item as playing; PlayingPlaylistChanged fires only on a real change.
            set
            {
                if (playingPlaylist != value)
                {
                    if (playingPlaylist != null)
                    {
                        playingPlaylist.SetCurrentIndexPlaying(-1);
                    }
                    playingPlaylist = value;
                    PlayingPlaylistChanged(null, EventArgs.Empty);
                }
            }
        }
        public static event EventHandler PlayingPlaylistChanged = (c, e) =>
        {};

        /// <summary>
        /// When the playlist has items but no current index, the first item is selected before
        /// playing. An empty playlist passes its current index through unchanged.
        /// </summary>
        public static void PlayCurrent()
        {
            if (PlayingPlaylist != null)
            {
                if (PlayingPlaylist.CurrentIndex < 0 && PlayingPlaylist.Count > 0)
                {
                    PlayingPlaylist.SetCurrentIndexPlaying(0);
                }
                Play(PlayingPlaylist.GetItemByIndex(PlayingPlaylist.CurrentIndex));
            }
        }

        /// <summary>
        /// manually is true for user skips and false for auto-advance from onPlayStateChanged. When
        /// the index lookup gives no item, the playlist index and playback are left as they were.
        /// </summary>
        public static void PlayNext(bool manually)
        {
            if (PlayingPlaylist != null)
            {
                int newIndex = GetNextIndex(PlayingPlaylist.CurrentIndex, PlayingPlaylist.Count, manually);
                IPlayItem item = PlayingPlaylist.GetItemByIndex(newIndex);
                if (item != null)
                {
                    PlayingPlaylist.SetCurrentIndexPlaying(newIndex);
                    Play(item);
                }
            }
        }

        public static void PlayPrevious(bool manually)
        {
            if (PlayingPlaylist != null)
            {
                int newIndex = GetPreviousIndex(PlayingPlaylist.CurrentIndex, PlayingPlaylist.Count, manually);
                IPlayItem item = PlayingPlaylist.GetItemByIndex(newIndex);
                if (item != null)
                {
                    PlayingPlaylist.SetCurrentIndexPlaying(newIndex);
                    Play(item);
                }
            }
        }

        /// <summary>
        /// Manual skips wrap around unless the configured mode value is 4. Example: curIndex 4,
        /// count 5 gives 0, and curIndex -1 gives 0. Otherwise the loop mode decides: Sequential
        /// returns -1 past the end (4 of 5 gives -1), TrackOnly always returns -1, TrackLoop
        /// repeats the index, and any other mode wraps like a manual skip.
        /// </summary>
        private static int GetNextIndex(int curIndex, int count, bool manually)
        {
            if (count < 1)
            {
                return -1;
            }
            if (manually && AppConfig.AppPlayLoopMode != 4)
            {
                curIndex += 1;
                if (curIndex >= count)
                {
                    curIndex -= count;
                }
                return curIndex;
            }
            PlayLoopMode mode = (PlayLoopMode)AppConfig.AppPlayLoopMode;
            switch (mode)
            {
                case PlayLoopMode.Sequential:
                    curIndex += 1;
                    return curIndex < count ? curIndex : -1;
                case PlayLoopMode.Random:
                    if (count == 1)
                    {
                        return curIndex;
                    }
                    // Random retries up to five extra times to avoid repeating the current index,
                    // then steps to a neighbour. Example: count 3, curIndex 2 and every draw 2
                    // gives 3 >= 3, so 1 is returned.
                    Random random = new Random();
                    int repeateCount = 0;
                    int newIndex = random.Next(count);
                    while ((newIndex == curIndex) && (repeateCount < 5))
                    {
                        newIndex = random.Next(count);
                        repeateCount++;
                    }
                    if (newIndex == curIndex)
                    {
                        newIndex = (curIndex + 1) >= count ? (curIndex - 1) : (curIndex + 1);
                    }
                    Console.WriteLine(curIndex.ToString() + ", " + newIndex.ToString());
                    return newIndex;
                case PlayLoopMode.TrackOnly:
                    return -1;
                case PlayLoopMode.TrackLoop:
                    return curIndex;
                default:
                    curIndex += 1;
                    if (curIndex >= count)
                    {
                        curIndex -= count;
                    }
                    return curIndex;
            }
        }

        /// <summary>
        /// Mirrors GetNextIndex going backwards. A manual previous from 0 with count 5 gives 4,
        /// Sequential at 0 gives -1, and Random picks an index with the same rules as going
        /// forward.
        /// </summary>
        private static int GetPreviousIndex(int curIndex, int count, bool manually)
        {
            if (count < 1)
            {
                return -1;
            }
            if (manually && AppConfig.AppPlayLoopMode != 4)
            {
                curIndex -= 1;
                if (curIndex < 0)
                {
                    curIndex += count;
                }
                return curIndex;
            }
            PlayLoopMode mode = (PlayLoopMode)AppConfig.AppPlayLoopMode;
            switch (mode)
            {
                case PlayLoopMode.Sequential:
                    curIndex -= 1;
                    return (curIndex >= 0) ? curIndex : -1;
                case PlayLoopMode.Random:
                    if (count == 1)
                    {
                        return curIndex;
                    }
                    Random random = new Random();
                    int repeateCount = 0;
                    int newIndex = random.Next(count);
                    while ((newIndex == curIndex) && (repeateCount < 5))
                    {
                        newIndex = random.Next(count);
                        repeateCount++;
                    }
                    if (newIndex == curIndex)
                    {
                        newIndex = (curIndex + 1) >= count ? (curIndex - 1) : (curIndex + 1);
                    }
                    return newIndex;
                case PlayLoopMode.TrackOnly:
                    return -1;
                case PlayLoopMode.TrackLoop:
                    return curIndex;
                default:
                    curIndex -= 1;
                    if (curIndex < 0)
                    {
                        curIndex += count;
                    }
                    return curIndex;
            }
        }
    }
}
