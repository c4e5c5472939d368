/*
 * Builds the pop-up tools menu for settings, support, registration, update checks, logs and the
 * about box, and runs the chosen action. Setup follows the same sequence as the main menu:
 * register the controls, set the icons, then set the labels. It also hides the Register item
 * depending on App.ShowRegInfo. Each click handler calls DoClose first, then opens a window owned
 * by AudioRecorderForm.Instance or hands the work to another component. Failures while opening the
 * log or collecting feedback files are written to this type's logger instead of being shown.
 */
using log4net;
using System;
using System.IO;
using Zenvitor.AudioRecorder.Controls;

namespace Zenvitor.AudioRecorder
{
    public partial class ToolsMenuForm : MenuBaseForm
    {
        #region MyRegion

        /// <summary>
        /// Used only by the two catch blocks below, which record the exception message and nothing
        /// else.
        /// </summary>
        private ILog log = LogManager.GetLogger(typeof(ToolsMenuForm));

        #endregion

        public ToolsMenuForm()
        {
            InitializeComponent();

            RegisterControls();
            // The Register item is visible only when App.ShowRegInfo is true; the rest of the
            // setup runs either way.
            mmiRegister.Visible = App.ShowRegInfo;
            LoadVisualStyle();
            OnLanguageChanged();
        }

        private void mmiOptions_Click(object sender, EventArgs e)
        {
            DoClose();
            // The options window opens on its General tab.
            OptionsForm.ShowForm(AudioRecorderForm.Instance, OptionsForm.ShowTab.General);
        }

        private void mmiSupport_Click(object sender, EventArgs e)
        {
            DoClose();
            ShowFeedback();
        }

        private void mmiRegister_Click(object sender, EventArgs e)
        {
            DoClose();
            RegisterForm.ShowForm(AudioRecorderForm.Instance);
        }

        private void mmiCheckUpdate_Click(object sender, EventArgs e)
        {
            DoClose();
            // The update check is delegated to the main window instead of being run from this
            // menu.
            AudioRecorderForm.Instance.CheckUpdate(true);
        }

        private void mmiViewLog_Click(object sender, EventArgs e)
        {
            DoClose();
            try
            {
                // This is the same file that ShowFeedback attaches first. If it does not exist,
                // the click does nothing and shows no message.
                string logFile = Path.Combine(AppConfig.UserAppDataPath, "log\\AudioRecorder.log");
                if (File.Exists(logFile))
                {
                    // The file is handed to FileManager.OpenWebUrl; any exception from building
                    // the path or opening the file is caught below, and only its message is
                    // logged.
                    FileManager.OpenWebUrl(logFile);
                }
            }
            catch (Exception exp)
            {
                log.ErrorFormat("Failed to open log file, {0}.", exp.Message);
            }

        }

        private void mmiAbout_Click(object sender, EventArgs e)
        {
            DoClose();
            AboutForm.ShowForm(AudioRecorderForm.Instance);
        }

        private void ShowFeedback()
        {
            try
            {
                // All AddLogFile calls share one try block, so if one throws, the files after it
                // are not added; the error is logged and the method continues.
                Zenvitor.CommUtilities.Native.Feedback.AddLogFile(Path.Combine(AppConfig.UserAppDataPath, "log\\AudioRecorder.log"));
                Zenvitor.CommUtilities.Native.Feedback.AddLogFile(AudioConverter.Config.LogFile);
                Zenvitor.CommUtilities.Native.Feedback.AddLogFile(AudioEditor.Config.LogFile);
                Zenvitor.CommUtilities.Native.Feedback.AddLogFile(AudioIdentify.Config.LogFile);
                Zenvitor.CommUtilities.Native.Feedback.AddLogFile(AudioLibrary.Config.LogFile);
                Zenvitor.CommUtilities.Native.Feedback.AddLogFile(AudioPlayer.Config.LogFile);
                Zenvitor.CommUtilities.Native.Feedback.AddLogFile(iTunes.Config.LogFile);
                Zenvitor.CommUtilities.Native.Feedback.AddLogFile(MusicDownloader.Config.LogFile);
                Zenvitor.CommUtilities.Native.Feedback.AddLogFile(Radio.Config.LogFile);
                Zenvitor.CommUtilities.Native.Feedback.AddLogFile(RecordAudio.Config.LogFile);
                Zenvitor.CommUtilities.Native.Feedback.AddLogFile(SearchMusic.Config.LogFile);
                Zenvitor.CommUtilities.Native.Feedback.AddLogFile(CDBurner.Config.LogFile);
                Zenvitor.CommUtilities.Native.Feedback.AddLogFile(CDRipper.Config.LogFile);
                Zenvitor.CommUtilities.Native.Feedback.AddLogFile(CommUtilities.Native.Config.CommUtilitiesLogFile);
            }
            catch (Exception exp)
            {
                log.ErrorFormat("Error in feedback adding log, {0}.", exp.Message);
            }

            // This call sits outside the try, so feedback is submitted even when adding logs
            // failed, with whatever files were added before the error.
            Zenvitor.CommUtilities.Native.Feedback.SubmitFeedback();
        }

        #region Helper

        private void RegisterControls()
        {
            // Six items are registered in one call, and both separators go in through the array
            // overload RegisterSeperators.
            MainMenuItem[] items = { mmiOptions, mmiSupport, mmiRegister, mmiCheckUpdate, mmiViewLog, mmiAbout };
            RegisterMenuItems(items);
            SetMenuItemImageSize(DpiHelper.GetScaledSize(18, 18));
            MainMenuSeperator[] seperators = { seperator1, seperator2 };
            RegisterSeperators(seperators);
        }

        private void LoadVisualStyle()
        {
            // Both separators take ContentSeperatorColor from the resource table, replacing the
            // two different designer colors (the system Control color and a light gray).
            seperator1.BackColor = seperator2.BackColor = ResMgr.Table.ContentSeperatorColor;
            mmiOptions.SetImages(ResMgr.Table.OptionNormal, ResMgr.Table.OptionHover);
            mmiSupport.SetImages(ResMgr.Table.SupportNormal, ResMgr.Table.SupportHover);
            mmiRegister.SetImages(ResMgr.Table.RegisterNormal, ResMgr.Table.RegisterHover);
            mmiCheckUpdate.SetImages(ResMgr.Table.CheckUpdateNormal, ResMgr.Table.CheckUpdateHover);
            mmiViewLog.SetImages(ResMgr.Table.ViewLogsNormal, ResMgr.Table.ViewLogsHover);
            mmiAbout.SetImages(ResMgr.Table.AboutNormal, ResMgr.Table.AboutHover);
        }

        private void OnLanguageChanged()
        {
            // Only the Settings label gets "..." appended; the other labels are plain lookups.
            mmiOptions.CustomText = LangEx.Get("Settings") + "...";
            mmiSupport.CustomText = LangEx.Get("Support");
            mmiRegister.CustomText = LangEx.Get("Register");
            mmiCheckUpdate.CustomText = LangEx.Get("CheckforUpdates");
            mmiViewLog.CustomText = LangEx.Get("ViewLogs");
            mmiAbout.CustomText = LangEx.Get("About");
            // Runs after every label is set so that the menu size reflects the final text.
            UpdateSize();
        }

        #endregion
    }
}
