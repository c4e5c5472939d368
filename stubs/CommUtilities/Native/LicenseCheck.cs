// Replaces the licence server that RegisterMgr.Register asks. A plain stand-in that always
// refuses: no e-mail and code is ever accepted.
using log4net;

namespace Zenvitor.CommUtilities.Native
{
    public static class LicenseCheck
    {
        private static readonly ILog log = LogManager.GetLogger(typeof(LicenseCheck));

        /// <summary>
        /// Always false: the licence is never valid.
        /// </summary>
        public static bool Verify(string email, string code)
        {
            log.InfoFormat("Licence check refused (stand-in): {0}", email);
            return false;
        }
    }
}
