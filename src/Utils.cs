using System.IO;
using System.Text.RegularExpressions;

namespace Zenvitor.AudioRecorder
{
    /// <summary>
    /// Helpers the program's files call as Utils.X (the simple name binds to this class, not to
    /// Zenvitor.CommUtilities.Utils; the folder and recycle-bin helpers forward there).
    /// </summary>
    public static class Utils
    {
        public static void CreateDirectory(string dir)
        {
            Zenvitor.CommUtilities.Utils.CreateDirectory(dir);
        }

        public static void SendFileToRecycleBin(string file)
        {
            Zenvitor.CommUtilities.Utils.SendFileToRecycleBin(file);
        }

        /// <summary>
        /// The first match of the pattern in the input, or "" when there is none.
        /// </summary>
        public static string RegexGet(string input, string pattern, bool ignoreCase)
        {
            if (string.IsNullOrEmpty(input))
            {
                return "";
            }
            Match m = Regex.Match(input, pattern, ignoreCase ? RegexOptions.IgnoreCase : RegexOptions.None);
            return m.Success ? m.Value : "";
        }

        /// <summary>
        /// "hh:mm:ss", "mm:ss" or "ss" (a fraction after '.' is dropped) to whole seconds; 0 when
        /// the text is not a time.
        /// </summary>
        public static int FormatTimeFromString2Second(string time)
        {
            int seconds = 0;
            if (string.IsNullOrEmpty(time))
            {
                return 0;
            }
            foreach (string part in time.Split('.')[0].Split(':'))
            {
                int value;
                if (!int.TryParse(part.Trim(), out value))
                {
                    return 0;
                }
                seconds = seconds * 60 + value;
            }
            return seconds;
        }

        /// <summary>
        /// The path itself when no file has it, else "title (n).ext" with the first free n.
        /// </summary>
        public static string GetNoDuplicateName(string path)
        {
            if (!File.Exists(path))
            {
                return path;
            }
            string dir = Path.GetDirectoryName(path);
            string title = Path.GetFileNameWithoutExtension(path);
            string ext = Path.GetExtension(path);
            for (int index = 1; ; index++)
            {
                string candidate = Path.Combine(dir, string.Format("{0} ({1}){2}", title, index, ext));
                if (!File.Exists(candidate))
                {
                    return candidate;
                }
            }
        }
    }
}
