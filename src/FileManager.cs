using System;
using System.Diagnostics;
using System.IO;
using log4net;

namespace Zenvitor.AudioRecorder
{
    /// <summary>
    /// Opens web pages and local files with the desktop's handler: xdg-open on Linux, the shell on
    /// Windows.
    /// </summary>
    public static class FileManager
    {
        private static ILog log = LogManager.GetLogger(typeof(FileManager));

        public static void OpenWebUrl(string url)
        {
            Open(url);
        }

        public static void OpenLocalUrl(string path)
        {
            Open(path);
        }

        private static void Open(string target)
        {
            if (string.IsNullOrEmpty(target))
            {
                return;
            }

            try
            {
                if (Path.DirectorySeparatorChar == '/')
                {
                    // Local paths are built with backslashes in the code.
                    if (!target.Contains("://"))
                    {
                        target = target.Replace('\\', '/');
                    }
                    Process.Start(new ProcessStartInfo("xdg-open", "\"" + target.Replace("\"", "\\\"") + "\"") { UseShellExecute = false });
                }
                else
                {
                    Process.Start(target);
                }
                log.InfoFormat("Opened {0}.", target);
            }
            catch (Exception ex)
            {
                log.ErrorFormat("Failed to open {0}, {1}.", target, ex.Message);
            }
        }
    }
}
