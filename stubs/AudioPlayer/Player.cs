// Replaces the maker's playback library (Zenvitor.AudioPlayer). Stand-in for the sound output: it
// plays nothing aloud but keeps a real clock. The duration is read from the file (ffprobe, else
// TagLibSharp), the position advances on the player's own thread, pause/resume/seek/stop work, and the
// end of a track raises ConnectionLost (what PlayerHelper goes on to the next track at), then
// Stopped if nothing new was started. Streams (http urls) have no end.
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using log4net;
using Zenvitor.Utils.ID3;

namespace Zenvitor.AudioPlayer
{
    public enum enumPlayerState
    {
        None,
        Idle,
        Opening,
        Preparing,
        Connectioning,
        Buffering,
        Playing,
        Paused,
        Seeking,
        Stopped,
        ConnectionPaused,
        ConnectionLost,
        Error
    }

    public enum enumPlayerErrorCode
    {
        None,
        OpenFailed
    }

    public enum enumPlayerType
    {
        Music
    }

    /// <summary>
    /// The code stored in AppConfig.AppPlayLoopMode (PlayingModeForm: 0 single track, 1 loop track,
    /// 2 sequential, 3 loop list, 4 random).
    /// </summary>
    public enum PlayLoopMode
    {
        TrackOnly = 0,
        TrackLoop = 1,
        Sequential = 2,
        ListLoop = 3,
        Random = 4
    }

    public static class Config
    {
        public static string LogFile
        {
            get { return Zenvitor.AudioLibrary.Config.LogFile; }
        }
    }

    public static class Player
    {
        public delegate void onPlayStateChangedEventHandler(enumPlayerState state, enumPlayerErrorCode errCode, string errDesc);
        public delegate void onPlayPositionChangedEventHandler(double currentPosition, double totalDuration);

        public static event onPlayStateChangedEventHandler onPlayStateChanged;
        /// <summary>Position and duration in seconds (duration 0 for a stream), about twice a second.</summary>
        public static event onPlayPositionChangedEventHandler onPlayPositionChanged;

        static readonly ILog log = LogManager.GetLogger(typeof(Player));
        static readonly object sync = new object();
        static readonly Stopwatch clock = new Stopwatch();
        static int session;
        static double duration;
        static double offset;

        public static enumPlayerState Status { get; private set; } = enumPlayerState.None;

        public static bool Mute { get; set; }

        public static string[] SupportFormats { get; } = { "MP3", "WMA", "WAV", "OGG", "FLAC", "M4A", "AAC" };

        public static void Init()
        {
            log.Info("Player stand-in ready; nothing is played aloud.");
        }

        public static string GetWMPVersion()
        {
            return "12.0";
        }

        public static void PlayUrls(string[] urls)
        {
            foreach (var url in urls ?? new string[0])
            {
                if (!string.IsNullOrEmpty(url))
                {
                    Play(url, enumPlayerType.Music);
                    return;
                }
            }
        }

        /// <summary>
        /// Plays a file path, a file:// url or a stream url.
        /// </summary>
        public static void Play(string url, enumPlayerType type)
        {
            Stop();
            int id;
            lock (sync)
            {
                id = ++session;
            }
            Uri uri;
            bool stream = Uri.TryCreate(url, UriKind.Absolute, out uri) && !uri.IsFile;
            double dur = 0;
            SetState(id, stream ? enumPlayerState.Connectioning : enumPlayerState.Opening);
            if (!stream)
            {
                string file = uri != null ? uri.LocalPath : url;
                if (!File.Exists(file))
                {
                    SetState(id, enumPlayerState.Error, enumPlayerErrorCode.OpenFailed, "File not found: " + url);
                    return;
                }
                dur = AudioDuration.Get(file, true).TotalSeconds;
                if (dur <= 0)
                {
                    SetState(id, enumPlayerState.Error, enumPlayerErrorCode.OpenFailed, "Unsupported or damaged file: " + url);
                    return;
                }
            }
            lock (sync)
            {
                if (id != session)
                {
                    return;
                }
                duration = dur;
                offset = 0;
                clock.Restart();
            }
            log.InfoFormat("Playing {0}, {1:0.0} s.", url, dur);
            SetState(id, enumPlayerState.Playing);
            new Thread(() => Run(id)) { IsBackground = true, Name = "Player" }.Start();
        }

        public static void Pause()
        {
            int id;
            lock (sync)
            {
                if (Status != enumPlayerState.Playing)
                {
                    return;
                }
                clock.Stop();
                id = session;
            }
            SetState(id, enumPlayerState.Paused);
        }

        public static void Resume()
        {
            int id;
            lock (sync)
            {
                if (Status != enumPlayerState.Paused)
                {
                    return;
                }
                clock.Start();
                id = session;
            }
            SetState(id, enumPlayerState.Playing);
        }

        /// <summary>
        /// Raises Stopped before it returns, unless nothing was loaded.
        /// </summary>
        public static void Stop()
        {
            int id;
            lock (sync)
            {
                if (Status == enumPlayerState.None || Status == enumPlayerState.Stopped)
                {
                    return;
                }
                id = ++session;
                clock.Reset();
                offset = 0;
            }
            SetState(id, enumPlayerState.Stopped);
        }

        /// <summary>
        /// Moves to the second given; the second being played is ignored (the progress bar sends back
        /// the whole seconds it shows).
        /// </summary>
        public static void Seek(int second)
        {
            double pos, dur;
            lock (sync)
            {
                if (duration <= 0 || (Status != enumPlayerState.Playing && Status != enumPlayerState.Paused))
                {
                    return;
                }
                if (second == (int)Position)
                {
                    return;
                }
                pos = Math.Max(0, Math.Min(second, duration));
                offset = pos;
                bool running = clock.IsRunning;
                clock.Reset();
                if (running)
                {
                    clock.Start();
                }
                dur = duration;
            }
            RaisePosition(pos, dur);
        }

        static double Position
        {
            get { return offset + clock.Elapsed.TotalSeconds; }
        }

        static void Run(int id)
        {
            long lastReport = 0;
            var ticks = Stopwatch.StartNew();
            while (true)
            {
                Thread.Sleep(200);
                double pos, dur;
                lock (sync)
                {
                    if (id != session)
                    {
                        return;
                    }
                    if (Status != enumPlayerState.Playing)
                    {
                        continue;
                    }
                    pos = Position;
                    dur = duration;
                    if (dur > 0 && pos >= dur)
                    {
                        clock.Stop();
                    }
                }
                if (dur > 0 && pos >= dur)
                {
                    RaisePosition(dur, dur);
                    SetState(id, enumPlayerState.ConnectionLost);
                    // A handler may have started the next track meanwhile.
                    SetState(id, enumPlayerState.Stopped, enumPlayerErrorCode.None, "", enumPlayerState.ConnectionLost);
                    return;
                }
                if (ticks.ElapsedMilliseconds - lastReport >= 500)
                {
                    lastReport = ticks.ElapsedMilliseconds;
                    RaisePosition(pos, dur);
                }
            }
        }

        /// <summary>
        /// Sets the state and raises it, if the session is still current (and the state is still
        /// `from`, when given).
        /// </summary>
        static void SetState(int id, enumPlayerState state, enumPlayerErrorCode err = enumPlayerErrorCode.None, string desc = "",
            enumPlayerState? from = null)
        {
            lock (sync)
            {
                if (id != session || (from != null && Status != from))
                {
                    return;
                }
                Status = state;
            }
            if (state == enumPlayerState.Error)
            {
                log.ErrorFormat("Play error, {0}.", desc);
            }
            try
            {
                onPlayStateChanged?.Invoke(state, err, desc);
            }
            catch (Exception e)
            {
                log.ErrorFormat("Player state handler failed, {0}.", e);
            }
        }

        static void RaisePosition(double pos, double dur)
        {
            try
            {
                onPlayPositionChanged?.Invoke(pos, dur);
            }
            catch (Exception e)
            {
                log.ErrorFormat("Player position handler failed, {0}.", e);
            }
        }
    }
}
