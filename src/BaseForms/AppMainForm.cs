using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using log4net;
using Vdisk.ProductUpdateClient;
using Zenvitor.CommUtilities.Native;
using Zenvitor.WinAPI;

namespace Zenvitor.AudioRecorder.BaseForms
{
    /// <summary>
    /// The application's main window: licence and update checks, feedback, tray, exit, hotkeys,
    /// and the "SHOW_MAIN_WINDOW" message a second start sends (Program.CheckProgramUnique).
    /// </summary>
    public class AppMainForm : MainFrameForm
    {
        private static ILog log = LogManager.GetLogger(typeof(AppMainForm));

        /// <summary>
        /// Set before Close to skip the exit confirmation and the hide to tray.
        /// </summary>
        protected bool directExiting { get; set; }

        protected NotifyIcon MainNotifyIcon { get; set; }

        /// <summary>
        /// The running instance leaves its handle in the settings, where a second start finds it
        /// (AppConfig.GetMainWindowHandle).
        /// </summary>
        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            if (!DesignMode)
            {
                AppConfig.WriteIniStrValue("App", "MainWindowHandle", Handle.ToInt64().ToString());
            }
        }

        protected override void WndProc(ref Message m)
        {
            if (HotkeyHelper.HandleMessages(ref m))
            {
                return;
            }

            // A second start's Win32.SendArgs arrives as WM_COPYDATA.
            string args = Win32.GetArgs(ref m);
            if (args != null)
            {
                log.InfoFormat("Args received: {0}.", args);
                if (args == "SHOW_MAIN_WINDOW")
                {
                    ActivateMe();
                }
                m.Result = (IntPtr)1;
                return;
            }

            base.WndProc(ref m);
        }

        /// <summary>
        /// Logs the licence state; the licence server stand-in never registers the program.
        /// </summary>
        protected void CheckLicense()
        {
            log.InfoFormat("Licence: {0}.", RegisterMgr.IsRegistered ? "registered" : "unregistered");
        }

        /// <summary>
        /// Asks the update service for a newer version. A check by hand always answers; the silent
        /// check at start speaks only when there is one.
        /// </summary>
        public void CheckUpdate(bool manual)
        {
            bool newer = false;
            try
            {
                string latestVersion;
                newer = UpdateClient.CheckForUpdate(App.ProductID, App.Version, out latestVersion);
            }
            catch (Exception ex)
            {
                log.ErrorFormat("Failed to check for updates, {0}.", ex.Message);
            }
            log.InfoFormat("Update check ({0}): {1}.", manual ? "manual" : "startup", newer ? "newer version" : "up to date");

            if (newer)
            {
                FileManager.OpenWebUrl(Urls.PruductPage);
            }
            else if (manual)
            {
                MessageBoxForm.Show(this, LangEx.Get("NoNewerVersion"), LangEx.Get("CheckforUpdates"), MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Hands the main log to the feedback service and opens it.
        /// </summary>
        public void ShowFeedback()
        {
            try
            {
                Feedback.AddLogFile(Path.Combine(AppConfig.UserAppDataPath, "log", "AudioRecorder.log"));
            }
            catch (Exception ex)
            {
                log.ErrorFormat("Error in feedback adding log, {0}.", ex.Message);
            }
            Feedback.SubmitFeedback();
        }

        protected void AppHideToTray()
        {
            if (MainNotifyIcon != null)
            {
                MainNotifyIcon.Visible = true;
            }
            Hide();
        }

        /// <summary>
        /// Run when the main window has closed; Program.Main then stops the rest and saves.
        /// </summary>
        protected void AppExit()
        {
            HotkeyHelper.UnRegisterHotkeys();
            if (MainNotifyIcon != null)
            {
                MainNotifyIcon.Visible = false;
            }
            AppConfig.WriteIniStrValue("App", "MainWindowHandle", "0");
            log.Info("Main window closed.");
        }

        protected void ActivateMe()
        {
            Show();
            if (WindowState == FormWindowState.Minimized)
            {
                WindowState = FormWindowState.Normal;
            }
            Activate();
            BringToFront();
        }

        /// <summary>
        /// Registers the record hotkeys when they are enabled; dueToFailed is set when one could
        /// not be registered (a message lists them).
        /// </summary>
        protected void RegisterHotkey(ref bool dueToFailed)
        {
            HotkeyHelper.UnRegisterHotkeys();
            dueToFailed = false;
            if (!AppConfig.HotkeyEnabled)
            {
                return;
            }

            var hotkeys = new List<HotkeyInfo>()
            {
                new HotkeyInfo("RecStart", LangEx.Get("GeneralHotkeyStart"), AppConfig.HotkeyRecStart, RecordHelper.Start2),
                new HotkeyInfo("RecStop", LangEx.Get("GeneralHotkeyStop"), AppConfig.HotkeyRecStop, RecordHelper.Stop2),
                new HotkeyInfo("RecPauseResume", LangEx.Get("GeneralHotkeyPause"), AppConfig.HotkeyRecPauseResume, RecordHelper.PauseOrResume),
            };
            if (!HotkeyHelper.RegisterHotkeys(Handle, hotkeys))
            {
                dueToFailed = true;
                string failed = HotkeyHelper.GetFailedKeyNames();
                log.WarnFormat("Hotkeys not registered: {0}", failed);
                MessageBoxForm.Show(this, LangEx.Get("HotkeyFailed") + "\n" + failed, App.Name, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Registers the hotkeys again after the options changed; true when one failed.
        /// </summary>
        public bool UpdateHotkeys()
        {
            bool failed = false;
            RegisterHotkey(ref failed);
            return failed;
        }
    }
}
