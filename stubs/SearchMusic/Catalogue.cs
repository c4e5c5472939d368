// Part of the stand-in for the online music service (search, radio, video sites, identification):
// the catalogue folder that takes the service's place. Its path is the setting ZENVITOR_CATALOGUE
// (environment variable), by default the folder "Catalogue" beside the executable. It holds a few
// tagged audio files (the songs; an entry's id is its file name without extension), cover images
// ("<id>.jpg"/".png" for one song, else "cover.jpg"/".png" for all) and stations.txt.
// A "video link" of a supported site names an entry: http://<site>/watch?v=<id>, or <id> as the
// last path segment (http://<site>/<any>/<id>).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Zenvitor.Utils.ID3;

namespace Zenvitor.SearchMusic
{
    internal class CatalogueEntry
    {
        public string Id { get; set; }
        public string File { get; set; }
        public string Title { get; set; }
        public string Artist { get; set; }
        public string Album { get; set; }
        /// <summary>Milliseconds.</summary>
        public int Duration { get; set; }
        /// <summary>Cover image file, null when the catalogue has none.</summary>
        public string Cover { get; set; }
    }

    internal static class Catalogue
    {
        /// <summary>Host names of the video sites whose links resolve to catalogue entries.</summary>
        public static readonly string[] Sites = { "video.example.com", "tube.example.org", "clips.example.net" };

        static readonly string[] imageExtensions = { ".jpg", ".png" };

        public static string Folder
        {
            get
            {
                string path = Environment.GetEnvironmentVariable("ZENVITOR_CATALOGUE");
                return string.IsNullOrEmpty(path) ? Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Catalogue") : path;
            }
        }

        /// <summary>The songs, read from the folder at each call (it holds only a few files).</summary>
        public static List<CatalogueEntry> Entries
        {
            get
            {
                var entries = new List<CatalogueEntry>();
                if (!Directory.Exists(Folder))
                {
                    return entries;
                }
                foreach (string file in Directory.GetFiles(Folder).OrderBy(f => f, StringComparer.Ordinal))
                {
                    if (!Tag.IsSupportedFormat(file))
                    {
                        continue;
                    }
                    ID3Tag tag = Tag.GetTag(file, false) ?? new ID3Tag();
                    string id = Path.GetFileNameWithoutExtension(file);
                    entries.Add(new CatalogueEntry
                    {
                        Id = id,
                        File = file,
                        Title = string.IsNullOrEmpty(tag.Title) ? id : tag.Title,
                        Artist = tag.Performer ?? "",
                        Album = tag.Album ?? "",
                        Duration = Duration(file),
                        Cover = ImageFile(id) ?? ImageFile("cover")
                    });
                }
                return entries;
            }
        }

        /// <summary>Milliseconds, 0 when unknown.</summary>
        static int Duration(string file)
        {
            try
            {
                using (var f = TagLib.File.Create(file))
                {
                    return f.Properties == null ? 0 : (int)f.Properties.Duration.TotalMilliseconds;
                }
            }
            catch (Exception)
            {
                return 0;
            }
        }

        /// <summary>A file "name.jpg" or "name.png" of the folder, else null.</summary>
        public static string ImageFile(string name)
        {
            foreach (string ext in imageExtensions)
            {
                string path = Path.Combine(Folder, name + ext);
                if (System.IO.File.Exists(path))
                {
                    return path;
                }
            }
            return null;
        }

        public static CatalogueEntry Find(string id)
        {
            return string.IsNullOrEmpty(id) ? null
                : Entries.FirstOrDefault(e => string.Equals(e.Id, id, StringComparison.OrdinalIgnoreCase));
        }

        public static string VideoLink(CatalogueEntry entry)
        {
            return string.Format("http://{0}/watch?v={1}", Sites[0], Uri.EscapeDataString(entry.Id));
        }

        /// <summary>Index in Sites of the link's host (a leading "www." ignored), else -1.</summary>
        public static int SiteIndex(string url)
        {
            Uri uri = ToUri(url);
            if (uri == null)
            {
                return -1;
            }
            string host = uri.Host.ToLowerInvariant();
            if (host.StartsWith("www."))
            {
                host = host.Substring(4);
            }
            return Array.IndexOf(Sites, host);
        }

        /// <summary>The entry a video link of a supported site names, else null.</summary>
        public static CatalogueEntry FromVideoLink(string url)
        {
            if (SiteIndex(url) < 0)
            {
                return null;
            }
            Uri uri = ToUri(url);
            string id = System.Web.HttpUtility.ParseQueryString(uri.Query)["v"];
            if (string.IsNullOrEmpty(id))
            {
                id = Uri.UnescapeDataString(uri.AbsolutePath.TrimEnd('/'));
                id = id.Substring(id.LastIndexOf('/') + 1);
            }
            return Find(id);
        }

        static Uri ToUri(string url)
        {
            if (string.IsNullOrWhiteSpace(url))
            {
                return null;
            }
            url = url.Trim();
            Uri uri;
            if (!url.Contains("://"))
            {
                url = "http://" + url;
            }
            return Uri.TryCreate(url, UriKind.Absolute, out uri) && (uri.Scheme == "http" || uri.Scheme == "https") ? uri : null;
        }
    }
}
