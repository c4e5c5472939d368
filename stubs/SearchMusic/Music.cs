// Replaces the maker's online music search library (Zenvitor.SearchMusic). Stand-in for the online
// music service: it searches the catalogue folder (see Catalogue.cs) instead of the service, does the
// real keyword search over title, artist and album, and gives each result a playable entry (a video
// link of a supported site, the catalogue file to play and its cover).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using log4net;

namespace Zenvitor.SearchMusic
{
    public static class Config
    {
        /// <summary>The stand-in logs into the program's log.</summary>
        public static string LogFile
        {
            get { return Zenvitor.AudioLibrary.Config.LogFile; }
        }
    }

    public class TrackItem
    {
        /// <summary>Identifies this result (a new one per search result).</summary>
        public string GUID { get; set; }
        /// <summary>The catalogue entry's id.</summary>
        public string TrackID { get; set; }
        public string TrackName { get; set; }
        public string ArtistName { get; set; }
        public string AlbumName { get; set; }
        /// <summary>Milliseconds.</summary>
        public int Duration { get; set; }
        /// <summary>Cover image (a file path).</summary>
        public string ImageUrl { get; set; }
        /// <summary>The video link it was found at, set once it is played.</summary>
        public string URL { get; set; }
    }

    public class YouTubeMusicEntry
    {
        /// <summary>Video link of a supported site (what is downloaded).</summary>
        public string Url { get; set; }
        /// <summary>What the player plays.</summary>
        public string PlaybackUrl { get; set; }
        /// <summary>Cover image (a file path), may be null.</summary>
        public string Thumbnail { get; set; }
    }

    public static class Music
    {
        static ILog log = LogManager.GetLogger(typeof(Music));

        /// <summary>
        /// The catalogue songs whose title, artist or album holds every word of the keyword (case
        /// does not matter); an empty keyword finds all.
        /// </summary>
        public static List<TrackItem> Search(string keyword)
        {
            string[] words = (keyword ?? "").Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
            var items = new List<TrackItem>();
            foreach (CatalogueEntry e in Catalogue.Entries)
            {
                string text = string.Join("\n", e.Title, e.Artist, e.Album);
                if (words.All(w => text.IndexOf(w, StringComparison.OrdinalIgnoreCase) >= 0))
                {
                    items.Add(new TrackItem
                    {
                        GUID = Guid.NewGuid().ToString(),
                        TrackID = e.Id,
                        TrackName = e.Title,
                        ArtistName = e.Artist,
                        AlbumName = e.Album,
                        Duration = e.Duration,
                        ImageUrl = e.Cover
                    });
                }
            }
            log.InfoFormat("Search \"{0}\": {1} found in {2}.", keyword, items.Count, Catalogue.Folder);
            return items;
        }

        /// <summary>The entry of a search result; null when the catalogue no longer has it.</summary>
        public static YouTubeMusicEntry GetPlayableEntry(TrackItem item, int timeout)
        {
            if (item == null)
            {
                return null;
            }
            CatalogueEntry e = Catalogue.Find(item.TrackID);
            return e != null ? ToEntry(e) : GetPlayableEntry(item.ArtistName, item.TrackName, item.Duration, timeout);
        }

        /// <summary>
        /// The entry of the song with this title (and artist, when given); the duration only chooses
        /// between songs of the same name. Null when there is none.
        /// </summary>
        public static YouTubeMusicEntry GetPlayableEntry(string artist, string track, int duration, int timeout)
        {
            CatalogueEntry e = Catalogue.Entries
                .Where(c => string.Equals(c.Title, track, StringComparison.OrdinalIgnoreCase)
                    && (string.IsNullOrEmpty(artist) || string.Equals(c.Artist, artist, StringComparison.OrdinalIgnoreCase)))
                .OrderBy(c => Math.Abs(c.Duration - duration))
                .FirstOrDefault();
            if (e == null)
            {
                log.InfoFormat("No playable entry for {0} - {1}.", artist, track);
                return null;
            }
            return ToEntry(e);
        }

        /// <summary>The result's cover: its image file, else the catalogue cover; null when none.</summary>
        public static Image GetImage(TrackItem item)
        {
            if (item == null)
            {
                return null;
            }
            string file = item.ImageUrl;
            if (string.IsNullOrEmpty(file) || !File.Exists(file))
            {
                CatalogueEntry e = Catalogue.Find(item.TrackID);
                file = e != null ? e.Cover : null;
            }
            return LoadImage(file);
        }

        /// <summary>An image read into memory (the file is not kept open); null when it cannot be read.</summary>
        internal static Image LoadImage(string file)
        {
            if (string.IsNullOrEmpty(file) || !File.Exists(file))
            {
                return null;
            }
            try
            {
                using (var ms = new MemoryStream(File.ReadAllBytes(file)))
                using (var img = Image.FromStream(ms))
                {
                    return new Bitmap(img);
                }
            }
            catch (Exception ex)
            {
                log.WarnFormat("Failed to read image {0}, {1}.", file, ex.Message);
                return null;
            }
        }

        static YouTubeMusicEntry ToEntry(CatalogueEntry e)
        {
            return new YouTubeMusicEntry { Url = Catalogue.VideoLink(e), PlaybackUrl = e.File, Thumbnail = e.Cover };
        }
    }
}
