// Replaces the maker's feedback, usage-statistics and bundle-launcher services and its log
// settings (Zenvitor.CommUtilities.Native Config, Feedback, SubmitUserBehaviorService, Unlimited).
// Plain stand-ins: feedback (asked for in a small window) and statistics are written to the log
// instead of being sent; the program is never reported as launched by a bundle host.
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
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
        /// Asks for the feedback text and writes it with the attached log files to the log;
        /// nothing is sent.
        /// </summary>
        public static void SubmitFeedback()
        {
            using (var form = new Form { Text = "Feedback", ClientSize = new Size(400, 220), StartPosition = FormStartPosition.CenterScreen, MinimizeBox = false, MaximizeBox = false })
            {
                var text = new TextBox { Multiline = true, ScrollBars = ScrollBars.Vertical, Bounds = new Rectangle(10, 10, 380, 165) };
                var ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Bounds = new Rectangle(230, 185, 75, 25) };
                var cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Bounds = new Rectangle(315, 185, 75, 25) };
                form.Controls.AddRange(new Control[] { text, ok, cancel });
                form.CancelButton = cancel;
                if (form.ShowDialog() == DialogResult.OK && text.Text.Trim().Length > 0)
                {
                    log.InfoFormat("Feedback submitted (stand-in, not sent): {0} Log files: {1}", text.Text.Trim(), string.Join(", ", logFiles));
                }
            }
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
