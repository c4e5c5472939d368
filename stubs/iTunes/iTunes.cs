// Replaces the maker's iTunes bridge (Zenvitor.iTunes). Plain stand-in for iTunes: the library is a
// folder. Setting: environment variable ZENVITOR_ITUNES_LIBRARY; without it the folder
// "iTunesLibrary" under the user data folder (AudioRecorderUserAppDataPath). Adding a file copies it
// there; the library's tracks are the folder's audio files.
using System;
using System.IO;
using System.Linq;
using log4net;
using Zenvitor.AudioConverter;

namespace Zenvitor.iTunes
{
    public static class Config
    {
        public static string LogFile
        {
            get { return FFmpeg.LogFile("iTunes"); }
        }
    }

    public class iTunesInfo
    {
        public string Version { get; internal set; }
        public string LibraryFolder { get; internal set; }
        /// <summary>The audio files in the library folder.</summary>
        public string[] Tracks { get; internal set; }
    }

    public static class iTunes
    {
        private static ILog log = LogManager.GetLogger(typeof(iTunes));

        public static string LibraryFolder
        {
            get
            {
                string folder = Environment.GetEnvironmentVariable("ZENVITOR_ITUNES_LIBRARY");
                return string.IsNullOrEmpty(folder) ? Path.Combine(FFmpeg.UserDataPath, "iTunesLibrary") : folder;
            }
        }

        /// <summary>True when the library folder exists or could be made.</summary>
        public static bool IsAvailable()
        {
            try
            {
                Directory.CreateDirectory(LibraryFolder);
                return true;
            }
            catch (Exception e)
            {
                log.ErrorFormat("Library folder not available, {0}: {1}", LibraryFolder, e.Message);
                return false;
            }
        }

        public static iTunesInfo GetInfo()
        {
            if (!IsAvailable())
            {
                return null;
            }
            return new iTunesInfo
            {
                Version = "1.0",
                LibraryFolder = LibraryFolder,
                Tracks = Directory.GetFiles(LibraryFolder).Where(FFmpeg.IsAudioFile).OrderBy(f => f).ToArray()
            };
        }

        /// <summary>Copies the file into the library folder (a file of the same name is replaced).</summary>
        public static bool AddFile(string file)
        {
            try
            {
                if (!File.Exists(file) || !IsAvailable())
                {
                    return false;
                }
                File.Copy(file, Path.Combine(LibraryFolder, Path.GetFileName(file)), true);
                log.InfoFormat("Added to the library: {0}", file);
                return true;
            }
            catch (Exception e)
            {
                log.ErrorFormat("Failed to add {0} to the library: {1}", file, e.Message);
                return false;
            }
        }
    }
}
