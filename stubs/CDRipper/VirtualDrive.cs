// Part of the stand-in for the CD drive (used by Zenvitor.CDRipper and Zenvitor.CDBurner): one
// virtual drive backed by a folder. Setting: environment variable ZENVITOR_CD_DRIVE; without it the
// folder "CDDrive" under the user data folder (AudioRecorderUserAppDataPath). The audio files at the
// top of the folder, sorted by name, are the disc's tracks; the door is state only.
using System;
using System.IO;
using System.Linq;
using Zenvitor.AudioConverter;

namespace Zenvitor.CDRipper
{
    internal static class VirtualDrive
    {
        public const string Name = "Virtual CD drive";

        private static bool doorOpen;

        /// <summary>Raised with the new ready state when the door is opened or closed.</summary>
        public static event Action<bool> DoorChanged;

        public static string Folder
        {
            get
            {
                string folder = Environment.GetEnvironmentVariable("ZENVITOR_CD_DRIVE");
                if (string.IsNullOrEmpty(folder))
                {
                    folder = Path.Combine(FFmpeg.UserDataPath, "CDDrive");
                }
                try
                {
                    Directory.CreateDirectory(folder);
                }
                catch { }
                return folder;
            }
        }

        public static bool DoorOpen
        {
            get { return doorOpen; }
            set
            {
                if (doorOpen != value)
                {
                    doorOpen = value;
                    var handler = DoorChanged;
                    if (handler != null)
                    {
                        handler(!value && AudioFiles().Length > 0);
                    }
                }
            }
        }

        /// <summary>The disc's tracks: the folder's audio files sorted by name (none while the door is open).</summary>
        public static string[] AudioFiles()
        {
            if (doorOpen)
            {
                return new string[0];
            }
            try
            {
                return Directory.GetFiles(Folder).Where(FFmpeg.IsAudioFile)
                    .OrderBy(f => Path.GetFileName(f), StringComparer.OrdinalIgnoreCase).ToArray();
            }
            catch
            {
                return new string[0];
            }
        }
    }
}
