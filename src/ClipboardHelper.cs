/*
 * Reads and writes clipboard text, swallowing any exception; a failed read returns an empty
 * string.
 */
using System.Windows.Forms;

namespace Zenvitor.AudioRecorder
{
    internal static class ClipboardHelper
    {
        public static string GetString()
        {
            try
            {
                return Clipboard.GetText();
            }
            catch
            { }
            return "";
        }

        public static void SetString(string str)
        {
            try
            {
                Clipboard.SetText(str);
            }
            catch
            { }
        }
    }
}
