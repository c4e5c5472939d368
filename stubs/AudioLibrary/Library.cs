// Replaces the maker's media library (Zenvitor.AudioLibrary). Does the real work: playlists ("" is
// the recordings list, "{DefaultPlaylist}" and custom names) and their files, kept in one XML file
// (data/library.xml under the user data folder); file facts and tags are read from the files.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using log4net;
using Zenvitor.Utils.ID3;

namespace Zenvitor.AudioLibrary
{
    public static class Config
    {
        /// <summary>
        /// The folder the program exports in AudioRecorderUserAppDataPath, else the per-user default.
        /// </summary>
        public static string UserDataPath
        {
            get
            {
                string path = Environment.GetEnvironmentVariable("AudioRecorderUserAppDataPath");
                if (string.IsNullOrEmpty(path))
                {
                    path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Zenvitor", "AudioRecorder");
                }
                return path;
            }
        }

        /// <summary>
        /// The library logs into the program's log.
        /// </summary>
        public static string LogFile
        {
            get { return Path.Combine(UserDataPath, "log", "AudioRecorder.log"); }
        }
    }

    public class AudioInfo
    {
        public string FileName { get; set; }
        /// <summary>Seconds.</summary>
        public int Duration { get; set; }
        public long Size { get; set; }
        /// <summary>When the file was added to the playlist (or created, for GetFilesFromDir).</summary>
        public string CreatTime { get; set; }
        public ID3Tag Tag { get; set; }
    }

    public static class Library
    {
        [DataContract(Name = "Library", Namespace = "")]
        class Data
        {
            [DataMember(Order = 0)]
            public List<Playlist> Playlists = new List<Playlist>();
        }

        [DataContract(Name = "Playlist", Namespace = "")]
        class Playlist
        {
            [DataMember(Order = 0)]
            public string Name;
            [DataMember(Order = 1)]
            public List<Entry> Files = new List<Entry>();
        }

        [DataContract(Name = "File", Namespace = "")]
        class Entry
        {
            [DataMember(Order = 0)]
            public string Path;
            [DataMember(Order = 1)]
            public string Added;
        }

        static readonly ILog log = LogManager.GetLogger(typeof(Library));
        static readonly object sync = new object();
        static readonly string[] audioExts = { ".mp3", ".wma", ".wav", ".ogg", ".flac", ".m4a", ".aac" };
        static string loadedFrom;
        static Data data;

        /// <summary>
        /// Name and file count of every playlist, the recordings list ("") first.
        /// </summary>
        public static KeyValuePair<string, int>[] GetPlaylists()
        {
            lock (sync)
            {
                return Load().Playlists.Select(p => new KeyValuePair<string, int>(p.Name, p.Files.Count)).ToArray();
            }
        }

        public static bool CreatePlaylist(string name)
        {
            if (string.IsNullOrEmpty(name))
            {
                return false;
            }
            lock (sync)
            {
                if (Find(name) != null)
                {
                    return false;
                }
                Load().Playlists.Add(new Playlist { Name = name });
                return Save();
            }
        }

        public static bool RenamePlaylist(string oldName, string newName, ref string msg)
        {
            lock (sync)
            {
                var p = Find(oldName);
                if (string.IsNullOrEmpty(oldName) || p == null)
                {
                    msg = "Playlist not found: " + oldName;
                    return false;
                }
                if (string.IsNullOrEmpty(newName) || Find(newName) != null)
                {
                    msg = "Playlist name already used: " + newName;
                    return false;
                }
                p.Name = newName;
                return Save(ref msg);
            }
        }

        public static bool DeletePlaylist(string name, ref string msg)
        {
            lock (sync)
            {
                var p = Find(name);
                if (string.IsNullOrEmpty(name) || p == null)
                {
                    msg = "Playlist not found: " + name;
                    return false;
                }
                Load().Playlists.Remove(p);
                return Save(ref msg);
            }
        }

        /// <summary>
        /// Adds the files not yet in the playlist; false when the playlist does not exist.
        /// </summary>
        public static bool AppendFiles(string[] files, string playlistName)
        {
            lock (sync)
            {
                var p = Find(playlistName);
                if (p == null || files == null)
                {
                    return false;
                }
                foreach (var f in files)
                {
                    if (string.IsNullOrEmpty(f))
                    {
                        continue;
                    }
                    string path = Path.GetFullPath(f);
                    if (!p.Files.Any(e => e.Path == path))
                    {
                        p.Files.Add(new Entry { Path = path, Added = DateTime.Now.ToString() });
                    }
                }
                return Save();
            }
        }

        /// <summary>
        /// deleteFiles also deletes the files from disk.
        /// </summary>
        public static void RemoveFilesFromPlaylist(string[] files, bool deleteFiles, string playlistName)
        {
            lock (sync)
            {
                var p = Find(playlistName);
                if (p == null || files == null)
                {
                    return;
                }
                var paths = new HashSet<string>(files.Where(f => !string.IsNullOrEmpty(f)).Select(Path.GetFullPath));
                p.Files.RemoveAll(e => paths.Contains(e.Path));
                Save();
            }
            if (deleteFiles)
            {
                foreach (var f in files)
                {
                    try
                    {
                        File.Delete(f);
                    }
                    catch (Exception e)
                    {
                        log.ErrorFormat("Failed to delete {0}, {1}.", f, e.Message);
                    }
                }
            }
        }

        /// <summary>
        /// The file has moved on disk, so its entry is renamed in every playlist that holds it
        /// (the named one included).
        /// </summary>
        public static void RenameFileName(string oldFullPath, string newFullPath, string playlistName)
        {
            if (string.IsNullOrEmpty(oldFullPath) || string.IsNullOrEmpty(newFullPath))
            {
                return;
            }
            string oldPath = Path.GetFullPath(oldFullPath), newPath = Path.GetFullPath(newFullPath);
            lock (sync)
            {
                foreach (var p in Load().Playlists)
                {
                    foreach (var e in p.Files.Where(e => e.Path == oldPath))
                    {
                        e.Path = newPath;
                    }
                }
                Save();
            }
        }

        /// <summary>
        /// The playlist's files in the order added (missing files included); null for an unknown
        /// playlist.
        /// </summary>
        public static AudioInfo[] GetFilesFromPlaylist(string playlistName)
        {
            List<Entry> entries;
            lock (sync)
            {
                var p = Find(playlistName);
                if (p == null)
                {
                    return null;
                }
                entries = p.Files.ToList();
            }
            return entries.Select(e => ReadInfo(e.Path, e.Added)).ToArray();
        }

        /// <summary>
        /// The audio files directly in dir.
        /// </summary>
        public static AudioInfo[] GetFilesFromDir(string dir)
        {
            return Directory.GetFiles(dir)
                .Where(f => audioExts.Contains(Path.GetExtension(f).ToLowerInvariant()))
                .OrderBy(f => f, StringComparer.OrdinalIgnoreCase)
                .Select(f => ReadInfo(f, File.GetCreationTime(f).ToString()))
                .ToArray();
        }

        static AudioInfo ReadInfo(string path, string added)
        {
            var info = new AudioInfo { FileName = path, CreatTime = added };
            try
            {
                if (File.Exists(path))
                {
                    info.Size = new FileInfo(path).Length;
                    info.Tag = Tag.GetTag(path, false);
                    // TagLibSharp takes an MP3's bitrate from its first frame, which in ffmpeg's (and
                    // the recorder's) files is the header frame, and is then off by up to a second.
                    bool mp3 = Path.GetExtension(path).Equals(".mp3", StringComparison.OrdinalIgnoreCase);
                    info.Duration = (int)Math.Round(AudioDuration.Get(path, mp3).TotalSeconds);
                }
            }
            catch (Exception e)
            {
                log.WarnFormat("Failed to read {0}, {1}.", path, e.Message);
            }
            return info;
        }

        static Playlist Find(string name)
        {
            name = name ?? "";
            return Load().Playlists.FirstOrDefault(p => p.Name == name);
        }

        static string FilePath
        {
            get { return Path.Combine(Config.UserDataPath, "data", "library.xml"); }
        }

        /// <summary>
        /// Loads the file once per user data folder; the recordings list always exists.
        /// </summary>
        static Data Load()
        {
            string path = FilePath;
            if (data != null && loadedFrom == path)
            {
                return data;
            }
            data = null;
            if (File.Exists(path))
            {
                try
                {
                    using (var fs = File.OpenRead(path))
                    {
                        data = (Data)new DataContractSerializer(typeof(Data)).ReadObject(fs);
                    }
                }
                catch (Exception e)
                {
                    log.ErrorFormat("Failed to load library {0}, {1}.", path, e.Message);
                }
            }
            data = data ?? new Data();
            data.Playlists = data.Playlists ?? new List<Playlist>();
            foreach (var p in data.Playlists)
            {
                p.Name = p.Name ?? "";
                p.Files = p.Files ?? new List<Entry>();
            }
            if (!data.Playlists.Any(p => p.Name == ""))
            {
                data.Playlists.Insert(0, new Playlist { Name = "" });
            }
            loadedFrom = path;
            return data;
        }

        static bool Save()
        {
            string msg = "";
            return Save(ref msg);
        }

        static bool Save(ref string msg)
        {
            string path = FilePath;
            try
            {
                Directory.CreateDirectory(Path.GetDirectoryName(path));
                string tmp = path + ".tmp";
                using (var fs = File.Create(tmp))
                {
                    new DataContractSerializer(typeof(Data)).WriteObject(fs, Load());
                }
                if (File.Exists(path))
                {
                    File.Delete(path);
                }
                File.Move(tmp, path);
                return true;
            }
            catch (Exception e)
            {
                msg = e.Message;
                log.ErrorFormat("Failed to save library {0}, {1}.", path, e.Message);
                return false;
            }
        }
    }
}
