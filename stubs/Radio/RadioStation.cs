// Replaces the maker's online radio library (Zenvitor.Radio). Stand-in for the online music service:
// the stations are the lines of stations.txt in the catalogue folder (see SearchMusic/Catalogue.cs):
// name, genre, country, stream url and cover image file, separated by tabs; '#' starts a comment.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using log4net;
using Zenvitor.SearchMusic;

namespace Zenvitor.Radio
{
    public static class Config
    {
        /// <summary>The stand-in logs into the program's log.</summary>
        public static string LogFile
        {
            get { return Zenvitor.AudioLibrary.Config.LogFile; }
        }
    }

    public class StationInfo
    {
        public string Name { get; set; }
        public string Genre { get; set; }
        public string Country { get; set; }
        /// <summary>The stream url as the list gives it.</summary>
        public string Url { get; set; }
        /// <summary>Cover image file (full path), null when none.</summary>
        public string CoverFile { get; set; }
    }

    public static class RadioStation
    {
        static ILog log = LogManager.GetLogger(typeof(RadioStation));

        /// <summary>The stations of the list, in its order; empty when there is no list.</summary>
        public static List<StationInfo> GetStations()
        {
            var stations = new List<StationInfo>();
            string file = Path.Combine(Catalogue.Folder, "stations.txt");
            if (!File.Exists(file))
            {
                log.WarnFormat("No station list at {0}.", file);
                return stations;
            }
            foreach (string line in File.ReadAllLines(file))
            {
                if (line.Trim().Length == 0 || line.TrimStart().StartsWith("#"))
                {
                    continue;
                }
                string[] f = line.Split('\t');
                if (f.Length < 4)
                {
                    log.WarnFormat("Bad station line: {0}", line);
                    continue;
                }
                string cover = f.Length > 4 && f[4].Trim().Length > 0 ? Path.Combine(Catalogue.Folder, f[4].Trim()) : null;
                stations.Add(new StationInfo { Name = f[0].Trim(), Genre = f[1].Trim(), Country = f[2].Trim(), Url = f[3].Trim(), CoverFile = cover });
            }
            return stations;
        }

        /// <summary>The url to play: the station's stream url; a relative one names a catalogue file.</summary>
        public static string GetPlaybackableUrl(StationInfo station)
        {
            if (station == null || string.IsNullOrEmpty(station.Url))
            {
                return null;
            }
            Uri uri;
            return Uri.TryCreate(station.Url, UriKind.Absolute, out uri) ? station.Url : Path.Combine(Catalogue.Folder, station.Url);
        }

        public static Image GetStationCoverImage(StationInfo station)
        {
            return station == null ? null : Music.LoadImage(station.CoverFile);
        }
    }
}
