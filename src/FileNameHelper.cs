/*
 * Produces output file titles by one of several rules: an incrementing index, the current date and
 * time, or a user pattern with % placeholders. It also strips forbidden characters from titles and
 * adds a numeric suffix until no existing file clashes. Index-based names read and advance
 * AppConfig.RecFileNameIndex under a lock, so two concurrent calls cannot take the same value. The
 * pattern is shared static state, set through Pattern and read by FillPattern.
 */
using log4net;
using System;

using System.Linq;
using System.Text;
using System.IO;

namespace Zenvitor.AudioRecorder
{
    /// <summary>
    /// Manage the file names for output, such as auto naming, add index, etc.
    /// </summary>
    public class FileNameHelper
    {
        private static ILog log = LogManager.GetLogger(typeof(FileNameHelper));
        private static object indexNumMutex = new object();

        /// <summary>
        /// Null until a non-empty value is assigned; while it is null, the Pattern rule falls back
        /// to Track names.
        /// </summary>
        private static string pattern;

        public static string Pattern
        {
            get
            {
                return pattern;
            }
            set
            {
                // Null or empty assignments are ignored, so a pattern can be replaced but never
                // cleared.
                if (!string.IsNullOrEmpty(value))
                {
                    pattern = value;
                }
            }
        }
        /// <summary>
        /// Get the invalid characters from the path for our app.
        /// </summary>
        /// <see cref="System.IO.Path.GetInvalidFileNameChars()" />
        /// <see cref="System.IO.Path.GetInvalidPathChars()" />
        public static string FileNameErrorChars
        {
            get
            {
                // RemoveErrorChars drops every character found in this string, the comma included.
                return "/\\:,*?\"<>|";
            }
        }

        /// <summary>
        /// Generate a file name for different kinds of rules.
        /// </summary>
        public static string GenerateFileName(FileNameRule fileNameRule)
        {
            string fileTitle = "";

            try
            {
                // Any rule other than Number, Datetime or Pattern produces a Track name; if
                // generation throws, the title "screenshot" is used instead.
                switch (fileNameRule)
                {
                    case FileNameRule.Number:
                        fileTitle = GetIndexNum().ToString();
                        break;

                    case FileNameRule.Datetime:
                        fileTitle = GenerateDateTimeFileName();
                        break;

                    case FileNameRule.Pattern:
                        fileTitle = GenerateFileNameByPattern();
                        break;

                    default:
                        fileTitle = GenerateSimpleFileName();
                        break;
                }
            }
            catch (Exception ex)
            {
                log.ErrorFormat("Failed to GenerateFileName, {0}, {1}.", fileNameRule.ToString(), ex.Message);
                fileTitle = "screenshot";
            }

            return fileTitle;
        }

        /// <summary>
        /// Remove invalid chars for file system, Windows only.
        /// </summary>
        /// <see cref="FileNameErrorChars" />
        public static string RemoveErrorChars(string str)
        {
            if (string.IsNullOrEmpty(str))
            {
                return "";
            }

            // Keeps the characters in order and drops any that appear in FileNameErrorChars, so
            // "a:b?c" becomes "abc".
            StringBuilder sb = new StringBuilder(str.Length);
            foreach (char c in str)
            {
                if (FileNameErrorChars.IndexOf(c) == -1)
                {
                    sb.Append(c);
                }
            }

            return sb.ToString();
        }

        /// <summary>
        /// Return the title not exists in dir.
        /// </summary>
        /// <param name="ext">For the file extension name, without ".", e.g. "png"</param>
        public static string GetFileTitleNotExist(string dir, string title, string ext)
        {
            try
            {
                title = RemoveErrorChars(title);

                // No duplicates.
                if (!File.Exists(Path.Combine(dir, string.Format("{0}.{1}", title, ext))))
                {
                    return title;
                }

                // If not unique, find one index until 1000 tried.
                int index = 1;
                // Tries "title (1).ext" through "title (1000).ext" and returns the first free one,
                // for example "song (2)" when "song.mp3" and "song (1).mp3" exist. If all are
                // taken or a check throws, the method returns an empty string.
                for (; index < 1001; index++)
                {
                    string newTitle = string.Format("{0} ({1}).{2}", title, index, ext);
                    if (!File.Exists(Path.Combine(dir, newTitle)))
                    {
                        return (string.Format("{0} ({1})", title, index));
                    }
                }

                if (index >= 1000)
                {
                    log.ErrorFormat("Not find suitable name for {0}, {1}, {2}, 1000 tried.", dir, title, ext);
                }
            }
            catch (Exception ex)
            {
                log.ErrorFormat("Failed to find suitable name for {0}, {1}, {2}; {3}.", dir, title, ext, ex.Message);
            }

            return "";
        }

        /// <summary>
        /// Get one index number for the sequence.
        /// </summary>
        private static int GetIndexNum()
        {
            // Keeps the index within 1 to 9999, restarting at 1 when it is out of range. The
            // current value is returned and then advanced, so after 9999 is handed out the stored
            // 10000 makes the next call return 1.
            lock (indexNumMutex)
            {
                if (AppConfig.RecFileNameIndex < 1 || AppConfig.RecFileNameIndex > 9999)
                {
                    AppConfig.RecFileNameIndex = 1;
                }

                int result = AppConfig.RecFileNameIndex;
                AppConfig.RecFileNameIndex++;

                return result;
            }
        }

        /// <summary>
        /// Generate a simple file name for recording.
        /// </summary>
        private static string GenerateSimpleFileName()
        {
            return string.Format("Track{0}", GetIndexNum());
        }

        /// <summary>
        /// Generate a file name using date and time.
        /// </summary>
        private static string GenerateDateTimeFileName()
        {
            // Gives a fifteen-character local-time title: a four-digit year, then two-digit month
            // and day, an underscore, and two-digit hour, minute and second.
            DateTime now = DateTime.Now;
            return string.Format("{0:d4}{1:d2}{2:d2}_{3:d2}{4:d2}{5:d2}",
                now.Year, now.Month, now.Day, now.Hour, now.Minute, now.Second);
        }

        /// <summary>
        /// Generate a file title by the pattern, or a simple name if no pattern is set.
        /// Supported: %Y year; %M month; %D day; %h hour; %m minute; %s second; %c index count.
        /// </summary>
        private static string GenerateFileNameByPattern()
        {
            if (string.IsNullOrEmpty(pattern))
            {
                return GenerateSimpleFileName();
            }
            else
            {
                return FillPattern();
            }
        }

        #region Use our defined pattern
        private static string FillPattern()
        {
            string str = pattern;

            bool bY = false;
            bool bM = false;
            bool bD = false;
            bool bh = false;
            bool bm = false;
            bool bs = false;
            bool bc = false;

            // The scan stops one character short of the end so str[i + 1] is always in range; a
            // lone trailing % stays as literal text.
            for (int i = 0; i < str.Length - 1; i++)
            {
                if (str[i] != '%')
                {
                    continue;
                }
                else
                {
                    // Placeholders are case-sensitive, so %M is month and %m is minute; unknown
                    // letters after % are left as they are.
                    switch (str[i + 1])
                    {
                        case 'Y':
                            bY = true;
                            break;

                        case 'M':
                            bM = true;
                            break;

                        case 'D':
                            bD = true;
                            break;

                        case 'h':
                            bh = true;
                            break;

                        case 'm':
                            bm = true;
                            break;

                        case 's':
                            bs = true;
                            break;

                        case 'c':
                            bc = true;
                            break;

                        default:
                            break;
                    }
                }
            }

            // Replace swaps every occurrence, so a repeated placeholder gets the same value each
            // time. %c takes a single index, and only if it appears, so "Rec_%Y_%c" with index 5
            // gives "Rec_", the year, "_5".
            DateTime now = DateTime.Now;
            if (bY)
            {
                str = str.Replace("%Y", now.Year.ToString());
            }
            if (bM)
            {
                str = str.Replace("%M", string.Format("{0:d2}", now.Month));
            }
            if (bD)
            {
                str = str.Replace("%D", string.Format("{0:d2}", now.Day));
            }
            if (bh)
            {
                str = str.Replace("%h", string.Format("{0:d2}", now.Hour));
            }
            if (bm)
            {
                str = str.Replace("%m", string.Format("{0:d2}", now.Minute));
            }
            if (bs)
            {
                str = str.Replace("%s", string.Format("{0:d2}", now.Second));
            }
            if (bc)
            {
                str = str.Replace("%c", GetIndexNum().ToString());
            }

            return str;
        }
        #endregion
    }
}
