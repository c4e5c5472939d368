// Replaces the maker's feedback, usage-statistics and bundle-launcher services and its log
// settings (Zenvitor.CommUtilities.Native Config, Feedback, SubmitUserBehaviorService, Unlimited).
// Plain stand-ins: feedback and statistics are written to the log instead of being sent; the
// program is never reported as launched by a bundle host.
using System.Collections.Generic;
using System.Linq;
using log4net;
using log4net.Appender;

namespace Zenvitor.CommUtilities.Native
{
    public static class Config
    {
        /// <summary>
        /// This library writes through log4net, so its log file is the program's own log file
        /// (empty when log4net writes to no file).
        /// </summary>
        public static string CommUtilitiesLogFile
        {
            get
            {
                var appender = LogManager.GetRepository().GetAppenders().OfType<FileAppender>().FirstOrDefault();
                return appender != null ? appender.File : "";
            }
        }
    }

    public static class Feedback
    {
        private static readonly ILog log = LogManager.GetLogger(typeof(Feedback));

        private static readonly List<string> logFiles = new List<string>();

        public static void AddLogFile(string file)
        {
            if (!string.IsNullOrEmpty(file) && !logFiles.Contains(file))
            {
                logFiles.Add(file);
            }
        }

        /// <summary>
        /// Writes the feedback request and the attached log files to the log; nothing is sent.
        /// </summary>
        public static void SubmitFeedback()
        {
            log.InfoFormat("Feedback submitted (stand-in, not sent). Log files: {0}", string.Join(", ", logFiles));
            logFiles.Clear();
        }
    }

    public static class SubmitUserBehaviorService
    {
        private static readonly ILog log = LogManager.GetLogger(typeof(SubmitUserBehaviorService));

        public static void SubmitUserBehaviorData(string data, string extra1, string extra2)
        {
            log.InfoFormat("User behavior data (stand-in, not sent): {0} {1} {2}", data, extra1, extra2);
        }
    }

    public static class Unlimited
    {
        public static class NativeUnlimited
        {
            private static readonly ILog log = LogManager.GetLogger(typeof(NativeUnlimited));

            /// <summary>
            /// No bundle host exists here, so the check always finds the program started on its own.
            /// </summary>
            public static void AuthorizeCheck()
            {
                log.Info("Bundle launch check: not launched by a bundle host.");
            }

            public static bool LaunchedByUnlimited
            {
                get { return false; }
            }

            public static string AuthorizedAppLanguage
            {
                get { return ""; }
            }
        }
    }
}
