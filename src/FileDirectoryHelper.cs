/*
 * Builds a set of per-feature output directories once, from the static constructor, and exposes
 * them through read-only properties. It also provides hand-written path-splitting helpers and
 * opens folders in the desktop file browser. The root is a subfolder of the user's Music folder,
 * chosen by the App version flags and App.StorageName. Each feature folder is created below the
 * root, and any folder that cannot be created is replaced by its parent. Failures to create or
 * open folders are logged through log4net rather than thrown.
 */
using log4net;
using System;

using System.IO;
using System.Diagnostics;

namespace Zenvitor.AudioRecorder
{
    /// <summary>
    /// File, directory help methods.
    /// </summary>
    public class FileDirectoryHelper
    {
        private static ILog log = LogManager.GetLogger(typeof(FileDirectoryHelper));

        /// <summary>
        /// These are filled by IntializeDefaultOutputDirectory before any property is read, because
        /// the static constructor runs first; every value ends with a backslash.
        /// </summary>
        private static string defaultOutputDir = "";
        private static string defaultRecordingOutputDir = "";
        private static string defaultDownloadOutputDir = "";
        private static string defaultEditorOutputDir = "";
        private static string defaultConvertOutputDir = "";
        private static string defaultCDRipperOutputDir = "";
        private static string defaultTextToAudioOutputDir = "";
        private static string defaultAudioToTextOutputDir = "";

        static FileDirectoryHelper()
        {
            IntializeDefaultOutputDirectory();
        }

        /// <summary>
        /// The private constructor means the class is used only through its static members.
        /// </summary>
        private FileDirectoryHelper()
        {

        }

        /// <summary>
        /// The default recording save directory, falls back to the common output directory.
        /// </summary>
        public static string DefaultRecordingOutputDir
        {
            get
            {
                return defaultRecordingOutputDir;
            }
        }

        /// <summary>
        /// Each of these directories is a subfolder of the root, or the root itself if that
        /// subfolder could not be created.
        /// </summary>
        public static string DefaultDownloadOutputDir
        {
            get
            {
                return defaultDownloadOutputDir;
            }
        }

        public static string DefaultEditorOutputDir
        {
            get
            {
                return defaultEditorOutputDir;
            }
        }

        public static string DefaultConvertOutputDir
        {
            get
            {
                return defaultConvertOutputDir;
            }
        }

        public static string DefaultCDRipperOutputDir
        {
            get
            {
                return defaultCDRipperOutputDir;
            }
        }

        public static string DefaultTextToAudioOutputDir
        {
            get
            {
                return defaultTextToAudioOutputDir;
            }
        }

        public static string DefaultAudioToTextOutputDir
        {
            get
            {
                return defaultAudioToTextOutputDir;
            }
        }

        /// <summary>
        /// Open the directory for the file, and select the file if exists.
        /// </summary>
        public static void OpenDirectoryForFile(string targetFile)
        {
            // A bare file name or an empty path leaves dirPath empty, so nothing opens; the full
            // path is passed on so the file can be selected.
            string dirPath = "";
            string fileName = "";

            GetFileDirAndName(targetFile, out dirPath, out fileName);
            if (!string.IsNullOrEmpty(dirPath))
            {
                OpenDirectory(dirPath, targetFile);
            }
        }

        /// <summary>
        /// Open specially directory. Can also select one file inside the directory if necessary.
        /// </summary>
        /// <param name="dirPath">the directory to open</param>
        /// <param name="targetFile">the file to select, default empty</param>
        public static void OpenDirectory(string dirPath, string targetFile = "")
        {
            // If neither the file nor the directory exists, no branch runs and nothing opens;
            // exceptions from starting the process are logged, not rethrown.
            try
            {
                // Off Windows there is no explorer.exe: the folder opens in the desktop's file manager.
                if (Environment.OSVersion.Platform == PlatformID.Unix && Directory.Exists(dirPath))
                {
                    FileManager.OpenLocalUrl(dirPath);
                }
                else if (!string.IsNullOrEmpty(targetFile) && File.Exists(targetFile))
                {
                    // The path is quoted so that spaces survive as a single argument. The
                    // selection case is checked before the plain directory case, so an existing
                    // file takes priority.
                    Process.Start("explorer.exe", string.Format(" /select,\"{0}\"", targetFile));
                }
                else if (Directory.Exists(dirPath))
                {
                    Process.Start("explorer.exe", string.Format("\"{0}\"", dirPath));
                }

            }
            catch (Exception ex)
            {
                log.ErrorFormat("Failed to open dir, {0}, {1}, {2}.", dirPath, targetFile, ex.Message);
            }
        }

        /// <summary>
        /// Judge if dir exists.
        /// </summary>
        public static bool IsValidDir(string path)
        {
            // A null or empty path returns false without touching the disk.
            return (!string.IsNullOrEmpty(path) && Directory.Exists(path));
        }

        /// <summary>
        /// Splits at the last backslash, or at the last forward slash only when there is no
        /// backslash, and the directory keeps its trailing separator: "C:\a\b.txt" gives dir
        /// "C:\a\" and name "b.txt".
        /// </summary>
        public static void GetFileDirAndName(string fullPath, out string dir, out string name)
        {
            dir = "";
            name = "";
            if (string.IsNullOrEmpty(fullPath))
            {
                return;
            }

            int idx = fullPath.LastIndexOf('\\');
            if (idx == -1)
            {
                idx = fullPath.LastIndexOf('/');
            }

            // With no separator, or a separator only at index 0 as in "\b.txt", the whole input
            // becomes the name and dir stays empty.
            if (idx == -1 || idx == 0)
            {
                name = fullPath;
            }
            else
            {
                // A path that ends in a separator, such as "C:\a\", is all directory, so name
                // stays empty.
                if (idx == fullPath.Length - 1)
                {
                    dir = fullPath;
                }
                else
                {
                    dir = fullPath.Substring(0, idx + 1);
                    name = fullPath.Substring(idx + 1);
                }
            }
        }

        /// <summary>
        /// Splits at the last dot: "song.mp3" gives "song" and "mp3", "song." gives "song" and an
        /// empty ext, and ".wav" gives an empty title and "wav". With no dot, the whole string is
        /// the title.
        /// </summary>
        public static void GetFileTitleAndExt(string fileName, out string title, out string ext)
        {
            title = "";
            ext = "";
            if (string.IsNullOrEmpty(fileName))
            {
                return;
            }

            int idx = fileName.LastIndexOf('.');
            if (idx == -1)
            {
                title = fileName;
            }
            else
            {
                if (idx == fileName.Length - 1)
                {
                    title = fileName.Substring(0, idx);
                }
                else
                {
                    title = fileName.Substring(0, idx);
                    ext = fileName.Substring(idx + 1);
                }
            }
        }

        /// <summary>
        /// Get file title by full path. The extension will not be included.
        /// </summary>
        public static string GetFileTitle(string fullPath)
        {
            // Reuses GetFileDirAndName and then keeps the part of the name before its last dot, so
            // "C:\a\b.c.mp3" gives "b.c"; a path ending in a separator yields an empty string.
            string dir = "";
            string name = "";
            string title = "";

            GetFileDirAndName(fullPath, out dir, out name);
            if (!string.IsNullOrEmpty(name))
            {
                int idx = name.LastIndexOf('.');
                if (idx == -1)
                {
                    title = name;
                }
                else
                {
                    if (idx == name.Length - 1)
                    {
                        title = name.Substring(0, idx);
                    }
                    else
                    {
                        title = name.Substring(0, idx);
                    }
                }
            }
            return title;
        }

        /// <summary>
        /// Initialize default output directories under the user's music folder.
        /// If CreateDir failed, fall back to the parent output directory.
        /// </summary>
        private static void IntializeDefaultOutputDirectory()
        {
            // The middle folder comes from the App version flags; the first flag that is true
            // wins, and the last name is the default.
            string type;
            if (App.IsVelreDexVersion)
            {
                type = "VelreDex";
            }
            else if (App.IsLorroTraVersion)
            {
                type = "LorroTra";
            }
            else
            {
                type = "Zenvitor";
            }
            // Path ends with a separator so Path.Combine below appends subfolders under it, e.g.
            // Music\Zenvitor\<StorageName>\Recording\.
            defaultOutputDir = string.Format("{0}\\{1}\\{2}\\",
                Environment.GetFolderPath(Environment.SpecialFolder.MyMusic), type, App.StorageName);
            // The root must exist before the subfolders, because each one is combined onto it. If
            // the root cannot be created, the application's startup directory becomes the root.
            if (!CreateDir(defaultOutputDir))
            {
                defaultOutputDir = System.Windows.Forms.Application.StartupPath + "\\";
            }

            // Each feature folder goes through its own create-or-fall-back step, so one failure
            // points only that property at the root.
            defaultRecordingOutputDir = Path.Combine(defaultOutputDir, "Recording\\");
            if (!CreateDir(defaultRecordingOutputDir))
            {
                defaultRecordingOutputDir = defaultOutputDir;
            }

            defaultDownloadOutputDir = Path.Combine(defaultOutputDir, "Download\\");
            if (!CreateDir(defaultDownloadOutputDir))
            {
                defaultDownloadOutputDir = defaultOutputDir;
            }

            defaultEditorOutputDir = Path.Combine(defaultOutputDir, "Editor\\");
            if (!CreateDir(defaultEditorOutputDir))
            {
                defaultEditorOutputDir = defaultOutputDir;
            }

            defaultConvertOutputDir = Path.Combine(defaultOutputDir, "Convert\\");
            if (!CreateDir(defaultConvertOutputDir))
            {
                defaultConvertOutputDir = defaultOutputDir;
            }

            defaultCDRipperOutputDir = Path.Combine(defaultOutputDir, "CDRipper\\");
            if (!CreateDir(defaultCDRipperOutputDir))
            {
                defaultCDRipperOutputDir = defaultOutputDir;
            }

            defaultTextToAudioOutputDir = Path.Combine(defaultOutputDir, "TextToAudio\\");
            if (!CreateDir(defaultTextToAudioOutputDir))
            {
                defaultTextToAudioOutputDir = defaultOutputDir;
            }

            defaultAudioToTextOutputDir = Path.Combine(defaultOutputDir, "AudioToText\\");
            if (!CreateDir(defaultAudioToTextOutputDir))
            {
                defaultAudioToTextOutputDir = defaultOutputDir;
            }
        }

        /// <summary>
        /// Create the dir for the path, if the directory already exists, return true.
        /// Else try to create and return the result. If failed, return false.
        /// </summary>
        /// <param name="dirPath">specified path</param>
        /// <returns>if the path is already there or created successfully</returns>
        private static bool CreateDir(string dirPath)
        {
            if (!Directory.Exists(dirPath))
            {
                try
                {
                    // CreateDirectory also creates any missing parent folders; any exception, such
                    // as a permission or path error, is logged and turned into false.
                    Directory.CreateDirectory(dirPath);
                    log.InfoFormat("Directory {0} created.", dirPath);
                }
                catch (Exception ex)
                {
                    log.ErrorFormat("Failed to create {0}, {1}.", dirPath, ex.Message);
                    return false;
                }
            }

            return true;
        }
    }
}
