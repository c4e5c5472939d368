// Replaces the maker's update client (Vdisk.ProductUpdateClient). A plain stand-in: there is no
// update server, so the check never finds a newer version.
using log4net;

namespace Vdisk.ProductUpdateClient
{
    public static class UpdateClient
    {
        private static readonly ILog log = LogManager.GetLogger(typeof(UpdateClient));

        /// <summary>
        /// Always false, with latestVersion set to currentVersion: no newer version exists.
        /// </summary>
        public static bool CheckForUpdate(int productId, string currentVersion, out string latestVersion)
        {
            latestVersion = currentVersion;
            log.InfoFormat("Update check (stand-in) for product {0}, version {1}: no newer version.", productId, currentVersion);
            return false;
        }
    }
}
