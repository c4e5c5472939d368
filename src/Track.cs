/*
 * Represents one audio file in the recorder's lists. It can be built from a bare path, from
 * library or media info, or from a finished download, and it fills the duration, size, date and
 * tag fields from whichever source it is given. Duration is kept in milliseconds, so durations
 * from AudioInfo and MediaInfo are multiplied by 1000. RenameTrack moves the file on disk and then
 * calls Rename, which updates the path and raises IDChanged, because the ID is the full path.
 * IsPlaying and IsPaused raise their events only when the value actually changes.
 */
using Zenvitor.AudioConverter;
using Zenvitor.AudioLibrary;
using Zenvitor.AudioPlayer;
using Zenvitor.CommUtilities;
using Zenvitor.RecordAudio;
using Zenvitor.Utils.ID3;
using log4net;
using System;
using System.Collections.Generic;
using System.IO;

namespace Zenvitor.AudioRecorder
{
    public class Track : FileRelatedObject, ITrack, IPlayItem
    {
        /// <summary>
        /// Null entries from the library are skipped. A null playlist result gives an empty list,
        /// never null.
        /// </summary>
        public static List<Track> LoadFromLibPlaylist(string playlistName)
        {
            List<Track> ret = new List<Track>();
            var tracks = Library.GetFilesFromPlaylist(playlistName);
            if (tracks != null)
            {
                foreach (var t in tracks)
                {
                    if (t != null)
                    {
                        ret.Add(new Track(t));
                    }
                }
            }

            return ret;
        }

        /// <summary>
        /// Returns true without touching the disk when the name is unchanged. targetFileExist is
        /// only ever set to true here, so callers must reset it themselves. The file is moved
        /// first, and the in-memory rename happens only after the move succeeds.
        /// </summary>
        public static bool RenameTrack(Track track, string newFileName, ref bool targetFileExist)
        {
            if (track == null || string.IsNullOrEmpty(newFileName))
            {
                return false;
            }

            if (track.FileName == newFileName)
            {
                return true;
            }

            slog.InfoFormat("Renaming track, {0}, {1}.", track.FullPath, newFileName);
            // Only the file name changes; the track stays in its current directory.
            string newFilePath = Path.Combine(track.Directory, newFileName);
            if (File.Exists(newFilePath))
            {
                targetFileExist = true;
                slog.ErrorFormat("Failed to rename {0} to {1}, file exists.", track.FullPath, newFileName);
                return false;
            }

            try
            {
                FileInfo info = new FileInfo(track.FullPath);
                info.MoveTo(newFilePath);
            }
            catch (Exception e)
            {
                slog.ErrorFormat("Failed to rename {0} to {1}, {2}.", track.FullPath, newFileName, e.Message);
                return false;
            }

            track.Rename(newFileName);
            return true;
        }

        public Track(string fullPath)
        {
            FullPath = fullPath;

            CanIdentify = true;
            CanOperate = true;
        }

        public Track(AudioInfo info)
            : this(info.FileName)
        {
            // Converts seconds to milliseconds. A 215-second file stores 215000, and DurationStr
            // is then built from 215000 / 1000 = 215 seconds.
            Duration = info.Duration * 1000;
            Size = info.Size;
            DateAdded = info.CreatTime;
            ID3 = info.Tag;
            if (info.Tag != null)
            {
                // A tag year of 0 is shown as an empty string rather than "0".
                Year = info.Tag.Year != 0 ? info.Tag.Year.ToString() : "";
                Artist = GetArtist(info.Tag);
                Album = info.Tag.Album == null ? "" : info.Tag.Album;
            }
        }

        public Track(MediaInfo info)
            : this(info.FileName)
        {
            Duration = info.Duration * 1000;
            Size = info.Size;
        }

        public Track(DownTrack dtrack)
            : this(dtrack.FullPath)
        {
            Duration = dtrack.Duration;
            Size = dtrack.Size;
            // The date added is the current date in the current culture's short date format; it is
            // not read from the file.
            DateAdded = DateTime.Now.ToShortDateString();
            CreateByDownload = true;
            ImageUrl = dtrack.ImageUrl;
        }

        public event EventHandler IDChanged = (c, e) => { };
        public event EventHandler IsPlayingChanged = (c, e) => { };
        public event EventHandler IsPausedChanged = (c, e) => { };

        public string ID
        {
            get { return FullPath; }
        }

        public string RelatedObjectID
        {
            get { return ""; }
        }

        long duration;
        public long Duration
        {
            get
            {
                return duration;
            }
            set
            {
                // Equal values skip the update. Because the field starts at 0, DurationStr stays
                // null until a non-zero duration is set. Size and SizeStr behave the same way.
                if (duration != value)
                {
                    duration = value;
                    DurationStr = TimeHelper.SecondToFormattedTime(duration / 1000);
                }
            }
        }

        public string DurationStr
        {
            get;
            private set;
        }

        long size;
        public long Size
        {
            get
            {
                return size;
            }
            set
            {
                if (size != value)
                {
                    size = value;
                    SizeStr = SizeHelper.SizeToFormatted(size);
                }
            }
        }

        public string SizeStr
        {
            get;
            private set;
        }

        public string DateAdded { get; set; }

        public bool CreateByDownload
        {
            get;
            private set;
        }

        public string ImageUrl
        {
            get;
            private set;
        }

        public string Artist { get; set; }

        public string Album { get; set; }

        public string Year { get; set; }

        public TrackStatus Status { get; set; }

        public bool CanIdentify { get; set; }

        public bool CanOperate { get; set; }

        public string PlayInfoTitle
        {
            get { return FileTitle; }
        }

        /// <summary>
        /// None and Done show nothing. Any status without a localized case falls back to its enum
        /// name.
        /// </summary>
        public string StatusStr
        {
            get
            {
                switch (Status)
                {
                    case TrackStatus.Failed:
                        return LangEx.Get("Failed");
                    case TrackStatus.Identifying:
                        return LangEx.Get("Identifying");
                    case TrackStatus.Paused:
                        return LangEx.Get("RecordStatusPaused");
                    case TrackStatus.Recording:
                        return LangEx.Get("RecordStatusRecording");
                    case TrackStatus.None:
                    case TrackStatus.Done:
                        return "";
                    default:
                        return Status.ToString();
                }
            }
        }

        public ID3Tag ID3 { get; set; }

        public bool FileExists
        {
            get { return File.Exists(FullPath); }
        }

        bool isPlaying = false;
        public bool IsPlaying
        {
            get
            {
                return isPlaying;
            }
            set
            {
                if (isPlaying != value)
                {
                    isPlaying = value;
                    IsPlayingChanged(this, EventArgs.Empty);
                }
            }
        }

        bool isPaused = false;
        public bool IsPaused
        {
            get
            {
                return isPaused;
            }
            set
            {
                if (isPaused != value)
                {
                    isPaused = value;
                    IsPausedChanged(this, EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// Changes only the in-memory path; RenameTrack is what moves the file. If setting the path
        /// or an IDChanged handler throws, the previous path is put back.
        /// </summary>
        public void Rename(string newFileName)
        {
            if (string.IsNullOrEmpty(newFileName) || newFileName == FileName)
            {
                return;
            }

            string oldFullPath = FullPath;
            try
            {
                FullPath = Path.Combine(Directory, newFileName);
                IDChanged(this, EventArgs.Empty);
            }
            catch
            {
                FullPath = oldFullPath;
            }
        }

        /// <summary>
        /// Errors from reading media info or tags are swallowed and the fields already set are
        /// kept. Size and Duration are updated before the tag read, so they survive a tag failure.
        /// </summary>
        public void GetInfoFormFile(bool getId3)
        {
            try
            {
                var info = MediaInfo.GetInfo(FullPath);
                if (info != null)
                {
                    Size = info.Size;
                    Duration = info.Duration * 1000;
                }

                if (getId3)
                {
                    ID3 = Tag.GetTag(FullPath, false);
                    if (ID3 != null)
                    {
                        Artist = GetArtist(ID3);
                        Album = ID3.Album;
                        Year = ID3.Year != 0 ? ID3.Year.ToString() : "";
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Performer takes precedence over AlbumArtist. If both are empty the result is an empty
        /// string, never null.
        /// </summary>
        string GetArtist(ID3Tag tag)
        {
            if (!string.IsNullOrEmpty(tag.Performer))
            {
                return tag.Performer;
            }

            if (!string.IsNullOrEmpty(tag.AlbumArtist))
            {
                return tag.AlbumArtist;
            }

            return "";
        }

        static ILog slog = LogManager.GetLogger("S_Track");
    }
}
