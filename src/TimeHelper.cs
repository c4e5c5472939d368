/*
 * Splits durations into days, hours, minutes and seconds by integer division and renders them as
 * colon-separated strings with two-digit minutes and seconds. Each string method returns an empty
 * string for negative input.
 */
namespace Zenvitor.AudioRecorder
{
    public static class TimeHelper
    {
        /// <summary>
        /// Fractional seconds are truncated: 3725999 ms gives 3725 s, hence 1 h, 2 min and 5 s.
        /// </summary>
        public static void MillisecondToHourMinSec(long millisecond, out long hour, out long minute, out long second)
        {
            long totoalSeconds = millisecond / 1000;
            hour = totoalSeconds / 3600;
            minute = (totoalSeconds % 3600) / 60;
            second = totoalSeconds - hour * 3600 - minute * 60;
        }

        /// <summary>
        /// 将秒转换成hh:mm:ss（小时冒号分钟冒号秒），小时数不满足两位就补0
        /// </summary>
        /// <param name="totoalSeconds"></param>
        /// <returns></returns>
        public static string SecondToFormattedTimeNoDay(long totoalSeconds)
        {
            if (totoalSeconds < 0)
                return "";

            long h = totoalSeconds / 3600;
            long m = (totoalSeconds % 3600) / 60;
            long s = totoalSeconds - h * 3600 - m * 60;

            // Hours are not padded and appear only when non-zero, so 3725 gives 1:02:05 and 125
            // gives 02:05.
            if (h > 0)
            {
                return string.Format("{0}:{1:d2}:{2:d2}", h, m, s);
            }
            else
            {
                return string.Format("{0:d2}:{1:d2}", m, s);
            }
        }

        public static string SecondToFormattedTimeWithDay(long totoalSeconds)
        {
            if (totoalSeconds < 0)
                return "";

            long d = totoalSeconds / (24 * 3600);
            totoalSeconds -= (d * 24 * 3600);
            long h = totoalSeconds / 3600;
            long m = (totoalSeconds % 3600) / 60;
            long s = totoalSeconds - h * 3600 - m * 60;

            // Example: 90061 s gives 1 day with 3661 s left. It renders as 1, then the localised
            // Days text, then 01:01:01, with no separator in between.
            if (d > 0)
            {
                return string.Format("{0}{1}{2:d2}:{3:d2}:{4:d2}", d, LangEx.Get("Days"), h, m, s);
            }
            else
            {
                return string.Format("{0:d2}:{1:d2}:{2:d2}", h, m, s);
            }
        }

        /// <summary>
        /// 将秒转换成dd:hh:mm:ss（小时冒号分钟冒号秒），小时数不满足两位就补0，天数也补满两位
        /// </summary>
        /// <param name="totoalSeconds"></param>
        /// <returns></returns>
        public static string SecondToFormattedTime(long totoalSeconds)
        {
            if (totoalSeconds < 0)
                return "";

            long d = totoalSeconds / (24 * 3600);
            totoalSeconds -= (d * 24 * 3600);
            long h = totoalSeconds / 3600;
            long m = (totoalSeconds % 3600) / 60;
            long s = totoalSeconds - h * 3600 - m * 60;

            // Days are unpadded and joined with a dot, so 90061 gives 1.01:01:01, while 3661 gives
            // 01:01:01.
            if (d > 0)
            {
                return string.Format("{0}.{1:d2}:{2:d2}:{3:d2}", d, h, m, s);
            }
            else
            {
                return string.Format("{0:d2}:{1:d2}:{2:d2}", h, m, s);
            }
        }

        public static string SecondToShortFormattedTime(long totoalSeconds)
        {
            if (totoalSeconds < 0)
                return "";

            long d = totoalSeconds / (24 * 3600);
            totoalSeconds -= (d * 24 * 3600);
            long h = totoalSeconds / 3600;
            long m = (totoalSeconds % 3600) / 60;
            long s = totoalSeconds - h * 3600 - m * 60;

            // Like SecondToFormattedTime, but a zero hour field is dropped: 125 gives 02:05 and
            // 3661 gives 01:01:01.
            if (d > 0)
            {
                return string.Format("{0}.{1:d2}:{2:d2}:{3:d2}", d, h, m, s);
            }
            else if (h > 0)
            {
                return string.Format("{0:d2}:{1:d2}:{2:d2}", h, m, s);
            }
            else
            {
                return string.Format("{0:d2}:{1:d2}", m, s);
            }
        }
    }
}
