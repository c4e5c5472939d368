// Replaces the maker's tag library (Zenvitor.Utils.ID3). Does the real work with TagLibSharp 2.3.0:
// reads, writes and removes the title, artist, album, year, genre and pictures of audio files; the
// file duration for the library and the player stand-in comes from TagLibSharp, else ffprobe.
using System;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Linq;
using log4net;

namespace Zenvitor.Utils.ID3
{
    public class ID3Tag
    {
        public string Title { get; set; }
        public string Performer { get; set; }
        public string AlbumArtist { get; set; }
        public string Album { get; set; }
        public string Genre { get; set; }
        /// <summary>0 when unknown.</summary>
        public uint Year { get; set; }
        /// <summary>Null when not read or none wanted; SaveTag then removes the file's pictures.</summary>
        public Image[] Pictures { get; set; }
    }

    public static class Genres
    {
        public static string[] Audio
        {
            get { return TagLib.Genres.Audio; }
        }
    }

    public static class Tag
    {
        static readonly ILog log = LogManager.GetLogger(typeof(Tag));

        public static string[] SupportedAudioFormats { get; } = { "MP3", "WMA", "OGG", "FLAC", "M4A", "WAV" };

        public static bool IsSupportedFormat(string file)
        {
            if (string.IsNullOrEmpty(file))
            {
                return false;
            }
            string ext = Path.GetExtension(file).TrimStart('.').ToUpperInvariant();
            return SupportedAudioFormats.Contains(ext);
        }

        /// <summary>
        /// The file's tag (empty fields when it has none); null when the file cannot be read.
        /// </summary>
        public static ID3Tag GetTag(string file, bool readPictures)
        {
            try
            {
                using (var f = TagLib.File.Create(file))
                {
                    var t = f.Tag;
                    var tag = new ID3Tag
                    {
                        Title = t.Title ?? "",
                        Performer = t.FirstPerformer ?? "",
                        AlbumArtist = t.FirstAlbumArtist ?? "",
                        Album = t.Album ?? "",
                        Genre = t.FirstGenre ?? "",
                        Year = t.Year
                    };
                    if (readPictures)
                    {
                        tag.Pictures = t.Pictures.Select(p => ToImage(p.Data.Data)).Where(i => i != null).ToArray();
                    }
                    return tag;
                }
            }
            catch (Exception e)
            {
                log.WarnFormat("Failed to read tag of {0}, {1}.", file, e.Message);
                return null;
            }
        }

        public static bool SaveTag(string file, ID3Tag tag)
        {
            if (tag == null)
            {
                return false;
            }
            try
            {
                using (var f = TagLib.File.Create(file))
                {
                    if (f is TagLib.Riff.File)
                    {
                        f.GetTag(TagLib.TagTypes.Id3v2, true);
                    }
                    var t = f.Tag;
                    t.Title = Empty(tag.Title);
                    t.Performers = Many(tag.Performer);
                    t.AlbumArtists = Many(tag.AlbumArtist);
                    t.Album = Empty(tag.Album);
                    t.Genres = Many(tag.Genre);
                    t.Year = tag.Year;
                    t.Pictures = tag.Pictures == null ? new TagLib.IPicture[0]
                        : tag.Pictures.Where(i => i != null).Select(ToPicture).ToArray();
                    f.Save();
                }
                return true;
            }
            catch (Exception e)
            {
                log.ErrorFormat("Failed to save tag of {0}, {1}.", file, e.Message);
                return false;
            }
        }

        public static bool RemoveTag(string file)
        {
            try
            {
                using (var f = TagLib.File.Create(file))
                {
                    f.RemoveTags(TagLib.TagTypes.AllTags);
                    f.Save();
                }
                return true;
            }
            catch (Exception e)
            {
                log.ErrorFormat("Failed to remove tag of {0}, {1}.", file, e.Message);
                return false;
            }
        }

        static string Empty(string s)
        {
            return string.IsNullOrEmpty(s) ? null : s;
        }

        static string[] Many(string s)
        {
            return string.IsNullOrEmpty(s) ? new string[0] : new[] { s };
        }

        static Image ToImage(byte[] bytes)
        {
            try
            {
                using (var ms = new MemoryStream(bytes))
                using (var img = Image.FromStream(ms))
                {
                    return new Bitmap(img);
                }
            }
            catch
            {
                return null;
            }
        }

        static TagLib.IPicture ToPicture(Image img)
        {
            using (var ms = new MemoryStream())
            {
                using (var bmp = new Bitmap(img))
                {
                    bmp.Save(ms, ImageFormat.Jpeg);
                }
                return new TagLib.Picture(new TagLib.ByteVector(ms.ToArray()))
                {
                    Type = TagLib.PictureType.FrontCover,
                    MimeType = "image/jpeg"
                };
            }
        }
    }

    /// <summary>
    /// Length of an audio file: TagLibSharp's (quick, for lists) or ffprobe's (exact, for the player)
    /// first, then the other; zero when neither knows.
    /// </summary>
    internal static class AudioDuration
    {
        public static TimeSpan Get(string file, bool probeFirst)
        {
            TimeSpan d = probeFirst ? Probe(file) : Read(file);
            return d > TimeSpan.Zero ? d : (probeFirst ? Read(file) : Probe(file));
        }

        static TimeSpan Read(string file)
        {
            try
            {
                using (var f = TagLib.File.Create(file))
                {
                    return f.Properties != null ? f.Properties.Duration : TimeSpan.Zero;
                }
            }
            catch
            {
                return TimeSpan.Zero;
            }
        }

        static TimeSpan Probe(string file)
        {
            try
            {
                var psi = new ProcessStartInfo("ffprobe", "-v error -show_entries format=duration -of default=nw=1:nk=1 "
                    + Zenvitor.AudioConverter.FFmpeg.QuotePath(file))
                {
                    UseShellExecute = false,
                    RedirectStandardOutput = true,
                    RedirectStandardError = true,
                    CreateNoWindow = true
                };
                using (var p = Process.Start(psi))
                {
                    p.StandardError.ReadToEndAsync();
                    string output = p.StandardOutput.ReadToEnd().Trim();
                    p.WaitForExit();
                    double sec;
                    if (double.TryParse(output, NumberStyles.Float, CultureInfo.InvariantCulture, out sec))
                    {
                        return TimeSpan.FromSeconds(sec);
                    }
                }
            }
            catch (Exception e)
            {
                LogManager.GetLogger(typeof(AudioDuration)).WarnFormat("Failed to probe {0}, {1}.", file, e.Message);
            }
            return TimeSpan.Zero;
        }
    }
}
