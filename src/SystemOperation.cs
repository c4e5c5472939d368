using log4net;

namespace Zenvitor.AudioRecorder
{
    /// <summary>
    /// Stand-in for the shutdown after a scheduled task: it logs the request and never shuts the
    /// machine down. It reports success, so ScheduledTask does not fall back to the shutdown
    /// command.
    /// </summary>
    public static class SystemOperation
    {
        private static ILog log = LogManager.GetLogger(typeof(SystemOperation));

        public static bool ShutDown()
        {
            log.Info("Shutdown requested; the machine is not shut down (stand-in).");
            return true;
        }
    }
}
