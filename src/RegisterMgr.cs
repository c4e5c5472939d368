using System;
using System.Windows.Forms;
using log4net;
using Zenvitor.CommUtilities.Native;

namespace Zenvitor.AudioRecorder
{
    /// <summary>
    /// Registration state. A code is checked by the licence server stand-in, which refuses every
    /// code, so the program stays unregistered.
    /// </summary>
    public static class RegisterMgr
    {
        private static ILog log = LogManager.GetLogger(typeof(RegisterMgr));
        private static string registeredEmail;

        public static bool IsRegistered
        {
            get { return !string.IsNullOrEmpty(registeredEmail); }
        }

        /// <summary>
        /// False: RegisterForm asks for the e-mail as well as the licence code.
        /// </summary>
        public static bool OnlyLicenseCode
        {
            get { return false; }
        }

        public static bool Register(string email, string code)
        {
            bool accepted = !string.IsNullOrEmpty(code) && LicenseCheck.Verify(email, code);
            log.InfoFormat("Register with code {0}: {1}.", string.IsNullOrEmpty(code) ? "(empty)" : "(given)", accepted ? "accepted" : "refused");
            if (accepted)
            {
                registeredEmail = string.IsNullOrEmpty(email) ? "-" : email;
            }
            return accepted;
        }

        /// <summary>
        /// The registered e-mail with the middle of the name hidden, "" when unregistered.
        /// </summary>
        public static string GetRegisteredEmailShown()
        {
            if (!IsRegistered)
            {
                return "";
            }
            int at = registeredEmail.IndexOf('@');
            return at > 2 ? registeredEmail.Substring(0, 2) + "***" + registeredEmail.Substring(at) : registeredEmail;
        }

        /// <summary>
        /// Shows the trial reminder to an unregistered user; true when registered, or when the user
        /// registered or chose to evaluate (see TrialReminderForm.WarnTrial).
        /// </summary>
        public static bool WarnTrial(Form callerForm = null, bool countDown = true, int highlightIndex = 0, bool disableEvalute = false)
        {
            return TrialReminderForm.WarnTrial(callerForm, countDown, highlightIndex, disableEvalute);
        }
    }
}
