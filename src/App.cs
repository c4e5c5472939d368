using System.Reflection;
using Zenvitor.CommUtilities.Native;

namespace Zenvitor.AudioRecorder
{
    /// <summary>
    /// Names, version and edition of the program. This is the plain Zenvitor edition: every
    /// edition flag is false.
    /// </summary>
    public static class App
    {
        private static readonly System.Version version = Assembly.GetExecutingAssembly().GetName().Version;
        private static CommAppInfo commInfo;

        public static string Name
        {
            get { return "Zenvitor Audio Recorder"; }
        }

        /// <summary>
        /// Name without spaces, used for the registry key, the user data folder and the modules.
        /// </summary>
        public static string CommonName
        {
            get { return "AudioRecorder"; }
        }

        /// <summary>
        /// Folder name under Music\Zenvitor\ for the output folders (FileDirectoryHelper).
        /// </summary>
        public static string StorageName
        {
            get { return "AudioRecorder"; }
        }

        public static int ProductID
        {
            get { return 1; }
        }

        public static string Version
        {
            get { return version.ToString(); }
        }

        /// <summary>
        /// Major.minor; BehaviorData writes it unquoted into JSON, so it must read as a number.
        /// </summary>
        public static string ShortVersion
        {
            get { return string.Format("{0}.{1}", version.Major, version.Minor); }
        }

        public static string Copyright
        {
            get { return "Copyright (C) Zenvitor. All rights reserved."; }
        }

        /// <summary>
        /// The shared app info; Name is the shown (localized) product name.
        /// </summary>
        public static CommAppInfo CommInfo
        {
            get
            {
                if (commInfo == null)
                {
                    commInfo = new CommAppInfo() { AppID = ProductID, Name = Name, LocalizedName = Name, AppVersion = Version };
                }
                return commInfo;
            }
        }

        public static bool ShowRegInfo
        {
            get { return true; }
        }

        /// <summary>
        /// Set by Program when started with /autoStart; the main window then stays in the tray.
        /// </summary>
        public static bool StartedWithWindows { get; set; }

        public static bool IsLorroTraVersion
        {
            get { return false; }
        }

        public static bool IsVelreDexVersion
        {
            get { return false; }
        }

        public static bool IsDrateVan
        {
            get { return false; }
        }

        public static bool IsSaasCN
        {
            get { return false; }
        }

        public static bool ConvertAnyMusicVersion
        {
            get { return false; }
        }
    }
}
