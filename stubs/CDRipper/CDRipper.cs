// Replaces the maker's CD ripping library (Zenvitor.CDRipper). Stand-in for the CD drive: the one
// drive is the folder of VirtualDrive (setting ZENVITOR_CD_DRIVE); its audio files are the tracks,
// which are really encoded with ffmpeg (separate files, or one merged file with silence between the
// tracks); the disc info and cover come from the files' tags (TagLibSharp) in place of a CD database.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using log4net;
using Zenvitor.AudioConverter;

namespace Zenvitor.CDRipper
{
    public static class Config
    {
        public static string LogFile
        {
            get { return FFmpeg.LogFile("CDRipper"); }
        }
    }

    public enum enumCdStatus
    {
        Ok,
        NoDisc,
        DoorOpen,
        NoDevice
    }

    public enum enumRipType
    {
        SeperateFile,
        MergeFile
    }

    public enum enumRipState
    {
        StartRip,
        Ripping,
        Completed,
        Failed
    }

    public enum enumCDDBInfoState
    {
        Success,
        NotFound,
        Failed
    }

    public class DeviceInfo
    {
        public int Index { get; internal set; }
        public string Desc { get; internal set; }

        public override string ToString()
        {
            return Desc;
        }
    }

    public class TrackInfo
    {
        /// <summary>1-based track number.</summary>
        public int Index { get; internal set; }
        public string Title { get; internal set; }
        /// <summary>Seconds.</summary>
        public int Duration { get; internal set; }
        public string DurationString
        {
            get { return FFmpeg.FormatDuration(Duration); }
        }
        internal string FileName { get; set; }
        internal double Seconds { get; set; }
    }

    public class CDRipperCddbInfo
    {
        public enumCDDBInfoState State { get; internal set; }
        public string AlbumTitle { get; internal set; }
        public string AlbumArtist { get; internal set; }
        public string AlbumGenre { get; internal set; }
        public string AlbumYear { get; internal set; }
    }

    public class CDRipperEventArgs : EventArgs
    {
        public DeviceInfo Device { get; internal set; }
        public enumRipState State { get; internal set; }
        public enumRipType RipType { get; internal set; }
        /// <summary>Index (1-based) of the track being ripped.</summary>
        public int TrackIndex { get; internal set; }
        public int TrackPercent { get; internal set; }
        public int TotalPercent { get; internal set; }
        public string OutputFolder { get; internal set; }
        public string ErrorMessage { get; internal set; }
    }

    public static class CDRipper
    {
        public delegate void onCDPlayerStatusChangedEventHandler(DeviceInfo device, bool isReady);
        public delegate void onRippingEventHandler(CDRipperEventArgs e);
        public delegate void onCddbInfoAvailableEventHandler(CDRipperCddbInfo Info, DeviceInfo Device);
        public delegate void onCddbCDCoverAvailableEventHandler(DeviceInfo Device, Image CoverImage);
        public delegate void onCddbServersAvailableEventHandler(bool available);

        public static event onCDPlayerStatusChangedEventHandler onCDPlayerStatusChanged;
        public static event onRippingEventHandler onRipping;
        public static event onCddbInfoAvailableEventHandler onCddbInfoAvailable;
        public static event onCddbCDCoverAvailableEventHandler onCddbCDCoverAvailable;
        /// <summary>Raised shortly after Init: the tag reader that stands in for the CD database is always there.</summary>
        public static event onCddbServersAvailableEventHandler onCddbServersAvailable;

        private static ILog log = LogManager.GetLogger(typeof(CDRipper));
        private static DeviceInfo device = new DeviceInfo { Index = 0, Desc = VirtualDrive.Name };
        private static bool inited;
        private static volatile bool stopping;
        private static volatile bool ripping;

        public static string[] OutputFormats
        {
            get { return (string[])FFmpeg.Formats.Clone(); }
        }

        public static string[] AudioQualitys
        {
            get { return (string[])FFmpeg.Qualities.Clone(); }
        }

        public static bool IsRipping
        {
            get { return ripping; }
        }

        public static void Init()
        {
            if (inited)
            {
                return;
            }
            inited = true;
            VirtualDrive.DoorChanged += ready =>
            {
                var handler = onCDPlayerStatusChanged;
                if (handler != null)
                {
                    handler(device, ready);
                }
            };
            ThreadPool.QueueUserWorkItem(s =>
            {
                Thread.Sleep(200);
                var handler = onCddbServersAvailable;
                if (handler != null)
                {
                    handler(true);
                }
            });
        }

        public static DeviceInfo[] GetDevices()
        {
            return new DeviceInfo[] { device };
        }

        public static enumCdStatus DetectDeviceState(DeviceInfo dev)
        {
            if (dev == null)
            {
                return enumCdStatus.NoDevice;
            }
            if (VirtualDrive.DoorOpen)
            {
                return enumCdStatus.DoorOpen;
            }
            return VirtualDrive.AudioFiles().Length > 0 ? enumCdStatus.Ok : enumCdStatus.NoDisc;
        }

        public static void OpenDoor(DeviceInfo dev)
        {
            VirtualDrive.DoorOpen = true;
        }

        public static void CloseDoor(DeviceInfo dev)
        {
            VirtualDrive.DoorOpen = false;
        }

        /// <summary>The disc's tracks: title from the tag (else the file name), duration by ffprobe.</summary>
        public static TrackInfo[] GetTracks(DeviceInfo dev)
        {
            var tracks = new List<TrackInfo>();
            if (dev == null)
            {
                return tracks.ToArray();
            }
            foreach (string file in VirtualDrive.AudioFiles())
            {
                var info = MediaInfo.GetInfo(file);
                if (info == null)
                {
                    continue;
                }
                string title = null;
                try
                {
                    using (var tf = TagLib.File.Create(file))
                    {
                        title = tf.Tag.Title;
                    }
                }
                catch { }
                tracks.Add(new TrackInfo
                {
                    Index = tracks.Count + 1,
                    Title = string.IsNullOrEmpty(title) ? Path.GetFileNameWithoutExtension(file) : title,
                    Duration = info.Duration,
                    Seconds = info.Seconds,
                    FileName = file
                });
            }
            return tracks.ToArray();
        }

        /// <summary>Reads album, artist, genre, year and the first picture from the tracks' tags, on a worker thread.</summary>
        public static void FetchCDDBInfo(DeviceInfo dev, int timeoutSeconds)
        {
            ThreadPool.QueueUserWorkItem(s =>
            {
                var info = new CDRipperCddbInfo { State = enumCDDBInfoState.NotFound, AlbumTitle = "", AlbumArtist = "", AlbumGenre = "", AlbumYear = "" };
                Image cover = null;
                string[] files = VirtualDrive.AudioFiles();
                if (files.Length == 0)
                {
                    info.State = enumCDDBInfoState.Failed;
                }
                foreach (string file in files)
                {
                    try
                    {
                        using (var tf = TagLib.File.Create(file))
                        {
                            var tag = tf.Tag;
                            if (info.AlbumTitle == "" && !string.IsNullOrEmpty(tag.Album)) info.AlbumTitle = tag.Album;
                            string artist = !string.IsNullOrEmpty(tag.FirstAlbumArtist) ? tag.FirstAlbumArtist : tag.FirstPerformer;
                            if (info.AlbumArtist == "" && !string.IsNullOrEmpty(artist)) info.AlbumArtist = artist;
                            if (info.AlbumGenre == "" && !string.IsNullOrEmpty(tag.FirstGenre)) info.AlbumGenre = tag.FirstGenre;
                            if (info.AlbumYear == "" && tag.Year != 0) info.AlbumYear = tag.Year.ToString();
                            if (cover == null && tag.Pictures != null && tag.Pictures.Length > 0)
                            {
                                try
                                {
                                    cover = Image.FromStream(new MemoryStream(tag.Pictures[0].Data.Data));
                                }
                                catch { }
                            }
                        }
                    }
                    catch (Exception e)
                    {
                        log.WarnFormat("No tags read from {0}: {1}", file, e.Message);
                    }
                }
                if (info.AlbumTitle != "" || info.AlbumArtist != "")
                {
                    info.State = enumCDDBInfoState.Success;
                }
                var handler = onCddbInfoAvailable;
                if (handler != null)
                {
                    handler(info, dev);
                }
                var coverHandler = onCddbCDCoverAvailable;
                if (cover != null && coverHandler != null)
                {
                    coverHandler(dev, cover);
                }
            });
        }

        /// <summary>
        /// Rips on a worker thread into outputFolder: StartRip per track, then Ripping with the track
        /// and total percent, then Completed (percent below 100 when stopped) or Failed.
        /// </summary>
        public static void StartRip(DeviceInfo dev, TrackInfo[] tracks, string format, string quality, string outputFolder, enumRipType ripType, int intervalMs)
        {
            if (ripping)
            {
                throw new InvalidOperationException("A rip is already running.");
            }
            if (tracks == null || tracks.Length == 0 || tracks.Any(t => t == null))
            {
                throw new ArgumentException("No tracks to rip.");
            }
            stopping = false;
            ripping = true;
            outputFolder = FFmpeg.LocalPath(outputFolder);
            var thread = new Thread(() =>
            {
                try
                {
                    Rip(dev, tracks, format, quality, outputFolder, ripType, intervalMs);
                }
                catch (Exception e)
                {
                    log.Error("Rip failed.", e);
                    Raise(new CDRipperEventArgs { Device = dev, State = enumRipState.Failed, RipType = ripType, OutputFolder = outputFolder, ErrorMessage = e.Message });
                }
                finally
                {
                    ripping = false;
                }
            });
            thread.IsBackground = true;
            thread.Start();
        }

        public static void StopRip()
        {
            stopping = true;
        }

        private static void Rip(DeviceInfo dev, TrackInfo[] tracks, string format, string quality, string folder, enumRipType ripType, int intervalMs)
        {
            Func<enumRipState, int, double, double, CDRipperEventArgs> args = (state, index, trackPct, totalPct) => new CDRipperEventArgs
            {
                Device = dev, State = state, RipType = ripType, TrackIndex = index,
                TrackPercent = (int)trackPct, TotalPercent = (int)totalPct, OutputFolder = folder
            };
            foreach (var t in tracks)
            {
                Raise(args(enumRipState.StartRip, t.Index, 0, 0));
            }
            Directory.CreateDirectory(folder);
            string codec = FFmpeg.CodecArgs(format, quality);
            string error = "";
            if (ripType == enumRipType.MergeFile)
            {
                double seconds = tracks.Sum(t => t.Seconds) + (tracks.Length - 1) * intervalMs / 1000.0;
                string output = FFmpeg.NoDuplicateName(Path.Combine(folder, FFmpeg.SafeFileName(AlbumName()) + FFmpeg.Extension(format)));
                double totalPercent = 0;
                bool ok = FFmpeg.Run("-y " + Converter.ConcatArgs(tracks.Select(t => t.FileName), intervalMs) + " -map_metadata 0 " + codec + " " + FFmpeg.QuotePath(output), time =>
                {
                    totalPercent = Math.Min(99, Converter.Percent(time, seconds));
                    Raise(args(enumRipState.Ripping, tracks[0].Index, totalPercent, totalPercent));
                }, () => stopping, out error);
                if (!ok)
                {
                    Converter.TryDelete(output);
                    Raise(stopping ? args(enumRipState.Completed, tracks[0].Index, totalPercent, totalPercent)
                        : new CDRipperEventArgs { Device = dev, State = enumRipState.Failed, RipType = ripType, OutputFolder = folder, ErrorMessage = error });
                    return;
                }
                Raise(args(enumRipState.Ripping, tracks[0].Index, 100, 100));
                Raise(args(enumRipState.Completed, tracks[tracks.Length - 1].Index, 100, 100));
                return;
            }
            double all = Math.Max(0.001, tracks.Sum(t => t.Seconds)), done = 0;
            foreach (var track in tracks)
            {
                string output = FFmpeg.NoDuplicateName(Path.Combine(folder,
                    string.Format("{0:00} {1}{2}", track.Index, FFmpeg.SafeFileName(track.Title), FFmpeg.Extension(format))));
                double trackPercent = 0, totalPercent = done * 100 / all;
                Raise(args(enumRipState.Ripping, track.Index, 0, totalPercent));
                bool ok = !stopping && FFmpeg.Run(string.Format("-y -i {0} -map 0:a:0 -map_metadata 0 {1} {2}", FFmpeg.QuotePath(track.FileName), codec, FFmpeg.QuotePath(output)), time =>
                {
                    trackPercent = Math.Min(99, Converter.Percent(time, track.Seconds));
                    totalPercent = Math.Min(99, (done + Math.Min(time, track.Seconds)) * 100 / all);
                    Raise(args(enumRipState.Ripping, track.Index, trackPercent, totalPercent));
                }, () => stopping, out error);
                if (!ok)
                {
                    Converter.TryDelete(output);
                    Raise(stopping ? args(enumRipState.Completed, track.Index, trackPercent, totalPercent)
                        : new CDRipperEventArgs { Device = dev, State = enumRipState.Failed, RipType = ripType, TrackIndex = track.Index, OutputFolder = folder, ErrorMessage = error });
                    return;
                }
                done += track.Seconds;
                Raise(args(enumRipState.Ripping, track.Index, 100, Math.Min(100, done * 100 / all)));
            }
            Raise(args(enumRipState.Completed, tracks[tracks.Length - 1].Index, 100, 100));
        }

        private static string AlbumName()
        {
            foreach (string file in VirtualDrive.AudioFiles())
            {
                try
                {
                    using (var tf = TagLib.File.Create(file))
                    {
                        if (!string.IsNullOrEmpty(tf.Tag.Album))
                        {
                            return tf.Tag.Album;
                        }
                    }
                }
                catch { }
            }
            return "Audio CD";
        }

        private static void Raise(CDRipperEventArgs e)
        {
            var handler = onRipping;
            if (handler == null)
            {
                return;
            }
            try
            {
                handler(e);
            }
            catch (Exception ex)
            {
                log.Error("Error in a rip event handler.", ex);
            }
        }
    }
}
