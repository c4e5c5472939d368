/*
 * Turns start at logon on or off for the current user by writing or deleting one named value under
 * the per-user Run key, and reports whether that value exists. Every failure is logged and
 * returned as false rather than thrown.
 */
using System;
using Microsoft.Win32;
using System.Windows.Forms;
using log4net;

namespace Zenvitor.AudioRecorder
{
    public class AutoRunHelper
    {
        static readonly string regKey = "ZenvitorStreamingAudioRecorder";
        static ILog log = LogManager.GetLogger(typeof(AutoRunHelper));

        public static bool SetAutoRun(bool runWhenWinStart)
        {
            if (!runWhenWinStart)
            {
                return DisableAutoRun();
            }

            return EnableAutoRun();
        }

        public static bool IsAutoRun()
        {
            try
            {
                // Registry.GetValue returns null when the value is absent, so any stored value
                // counts as enabled.
                object value = Registry.GetValue(@"HKEY_CURRENT_USER\SOFTWARE\Microsoft\Windows\CurrentVersion\Run", regKey, null);
                return value != null;
            }
            catch (Exception ex)
            {
                log.ErrorFormat("Failed to get auto run value, {0}", ex.Message);
            }

            return false;
        }

        private static bool EnableAutoRun()
        {
            try
            {
                // CreateSubKey opens the key for writing, and makes it where it is missing (Mono's registry).
                RegistryKey key = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Run");
                // The stored command line is the running executable plus /autoStart, which
                // Program.ParseComandLine looks for to set App.StartedWithWindows.
                key.SetValue(regKey, Application.ExecutablePath + " /autoStart");
                return true;
            }
            catch (Exception ex)
            {
                log.ErrorFormat("Failed to enable auto run, {0}", ex.Message);
            }

            return false;
        }

        private static bool DisableAutoRun()
        {
            try
            {
                RegistryKey key = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Run", true);
                // If the key cannot be opened or the value is already gone, this throws, and the
                // method logs the error and returns false.
                key.DeleteValue(regKey);
                return true;
            }
            catch (Exception ex)
            {
                log.ErrorFormat("Failed to disable auto run, {0}", ex.Message);
            }

            return false;
        }
    }
}
