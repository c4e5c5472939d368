/*
 * Formats a byte count with 1024-based units: whole bytes and kilobytes, or megabytes and
 * gigabytes with two digits taken from the remainder.
 */
namespace Zenvitor.AudioRecorder
{
    public static class SizeHelper
    {
        const long KB = 1024;
        const long MB = 1024 * 1024;
        const long GB = 1024 * 1024 * 1024;

        public static string SizeToFormatted(long bytes)
        {
            if (bytes < KB)
            {
                return string.Format("{0}B", bytes);
            }
            else if (bytes < MB)
            {
                return string.Format("{0}KB", bytes / KB);
            }
            else if (bytes < GB)
            {
                // Example: 1572864 bytes gives 1, and 524288 % MB / KB / 10 gives 51, so the
                // result is 1.51MB.
                return string.Format("{0}.{1:d2}MB", bytes / MB, (bytes % MB / KB / 10));
            }
            else
            {
                return string.Format("{0}.{1:d2}GB", bytes / GB, (bytes % GB / MB / 10));
            }
        }
    }
}
