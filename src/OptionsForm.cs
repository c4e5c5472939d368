/*
 * Shows a modal settings dialog with General, Record and Download tabs. It copies values from
 * AppConfig and other helpers into the controls when it loads, and copies them back when OK is
 * pressed. The hotkey list, the audio quality lists and the output folders are edited only on the
 * form; AppConfig changes on OK, except for the reset-warnings button. Callers open the form only
 * through the static ShowForm, which lets one instance exist at a time by keeping it in
 * showingInstance. The construction order matters: controls are built, styled, scaled and given
 * text, and only then laid out.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Zenvitor.AudioRecorder.Controls;
using Zenvitor.RecordAudio;
using log4net;
using Zenvitor.CommUtilities;
using Zenvitor.MusicDownloader;

namespace Zenvitor.AudioRecorder
{
    public partial class OptionsForm : PopupFrameForm
    {
        #region Fields and consts

        /// <summary>
        /// Logger for this form; used for a warning when the recorder reports an unexpected number
        /// of audio inputs.
        /// </summary>
        private ILog log = LogManager.GetLogger(typeof(OptionsForm));

        /// <summary>
        /// Working copies of the three recording hotkeys. Index i here matches item i of
        /// lsboxHotkeys, and edits go into these entries until SaveHotkeys writes them to
        /// AppConfig.
        /// </summary>
        private List<HotkeyInfo> hotkeysList = new List<HotkeyInfo>();

        /// <summary>
        /// Indicate the tab that should be showing when the dialog is loaded.
        /// </summary>
        public enum ShowTab
        {
            General,
            Record,
            Download,
        }

        #endregion Fields and consts

        /// <summary>
        /// Private, so ShowForm is the only way to build the dialog. The steps run in order: styles
        /// and DPI sizes must exist before OnLanguageChanged, whose final layout pass measures the
        /// auto-sized labels after their text is set.
        /// </summary>
        private OptionsForm()
        {
            InitializeComponent();

            LoadVisualStyles();

            AdjustDPISettings();

            // Localization
            OnLanguageChanged();
        }

        #region Overrides

        /// <summary>
        /// Reads the stored settings once the window is about to appear.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // These combo handlers are attached here, after the designer code and before
            // LoadConfigs. The selections that LoadConfigs makes therefore run them too: choosing
            // the loaded format decides which quality list is shown, and selecting the first
            // hotkey fills the key box.
            cboAudioFormats.ComboBox.SelectedIndexChanged += cboAudioFormats_SelectedIndexChanged;
            cboKeys.ComboBox.SelectedIndexChanged += cboKeys_SelectedIndexChanged;
            cboAudioQuality2.ComboBox.SelectedIndexChanged += cboAudioQuality2_SelectedIndexChanged;

            LoadConfigs();
        }

        #endregion Overrides

        #region Private UI event callbacks

        #region Basic

        /// <summary>
        /// Writes every control back to AppConfig before asking the main window to re-register
        /// hotkeys. If UpdateHotkeys returns false, the dialog closes. Otherwise it stays open on
        /// the General tab, where the hotkey editor is. AppConfig.SaveConfigs runs in both cases,
        /// so the values are stored even when the dialog stays open.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            SaveConfigs();

            if (!AudioRecorderForm.Instance.UpdateHotkeys())
            {
                DialogResult = DialogResult.OK;
            }
            else
            {
                SetShowingTab(ShowTab.General);
            }

            AppConfig.SaveConfigs();
        }

        /// <summary>
        /// Closes the modal dialog without calling SaveConfigs, so control edits are not copied to
        /// AppConfig.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
        }

        private void btnResetDlgWarning_Click(object sender, EventArgs e)
        {
            // This sets the flags straight on AppConfig, apart from OK, and ticks the exit-confirm
            // box so that OK keeps it. They are written to disk only by a later AppConfig.SaveConfigs.
            AppConfig.AppExitConfirm = chkExitConfirm.IsChecked = true;
            AppConfig.ConvertShowFinishTip = true;
            AppConfig.DownShowLogCopyTip = true;
            AppConfig.CDBurnRemindSelect = true;
            AppConfig.CDRipperShowFinishTip = true;
            MessageBoxForm.Show(this, LangEx.Get("WarningsReset"), App.Name, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        /// <summary>
        /// WarnTrial runs first. CanIdentify is read again afterwards, so any change in it during
        /// that call shows at once: the checkbox turns on and the marker button hides, or the
        /// reverse.
        /// </summary>
        private void btnForRegOnly_Click(object sender, EventArgs e)
        {
            RegisterMgr.WarnTrial();
            chkAutoIdentify.Enabled = MusicIdentifyHelper.CanIdentify;
            btnForRegOnly.Visible = !chkAutoIdentify.Enabled;
        }

        #endregion Basic

        #region General

        /// <summary>
        /// Turns the whole hotkey editor on or off together. cboKeys_SelectedIndexChanged later
        /// refines the modifier boxes by the chosen key.
        /// </summary>
        private void chkEnableHotkey_CheckedChanged(object sender, EventArgs e)
        {
            bool enabled = chkEnableHotkey.IsChecked;
            chkShift.Enabled = chkCtrl.Enabled = enabled;
            chkAlt.Enabled = enabled;
            cboKeys.Enabled = enabled;
            lsboxHotkeys.Enabled = enabled;
        }

        /// <summary>
        /// Opens the advanced recording settings as a nested modal dialog and disposes it when it
        /// closes.
        /// </summary>
        private void lnkAdvanced_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            using (RecAdvancedSettingForm settingsForm = new RecAdvancedSettingForm())
            {
                settingsForm.ShowDialog(this);
            }
        }

        /// <summary>
        /// Shows the selected hotkey in the editor. The stored string, for example "Ctrl+Alt+F5",
        /// is split by HotkeyHelper into modifier flags for the three checkboxes and a main key. An
        /// index outside hotkeysList is ignored, which covers the -1 sent when the selection is
        /// cleared.
        /// </summary>
        private void lsboxHotkeys_SelectedIndexChanged(object sender, EventArgs e)
        {
            int index = lsboxHotkeys.SelectedIndex;
            if (index < 0 || index >= hotkeysList.Count)
            {
                return;
            }

            // Update modifiers
            Keys modifiers = HotkeyHelper.GetHotkeyModifiersFromString(hotkeysList[index].Key);
            chkCtrl.IsChecked = (modifiers & Keys.Control) > 0;
            chkShift.IsChecked = (modifiers & Keys.Shift) > 0;
            chkAlt.IsChecked = (modifiers & Keys.Alt) > 0;

            // Update key
            Keys key = HotkeyHelper.GetHotkeyFromString(hotkeysList[index].Key);
            // The key is matched case-insensitively by its Keys name against the combo items.
            // Setting the index fires cboKeys_SelectedIndexChanged. If no item matches, the
            // previous key selection stays.
            string value = key.ToString().ToLower();
            for (int i = 0; i < cboKeys.ComboBox.Items.Count; i++)
            {
                if (cboKeys.ComboBox.Items[i].ToString().ToLower() == value)
                {
                    cboKeys.ComboBox.SelectedIndex = i;
                    return;
                }
            }
        }

        /// <summary>
        /// With the key "None", modifiers have no meaning, so their boxes are disabled. They are
        /// also disabled whenever hotkeys as a whole are off. The edit is then written into the
        /// selected hotkey entry.
        /// </summary>
        private void cboKeys_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cboKeys.ComboBox.SelectedIndex != -1)
            {
                bool isNone = (cboKeys.ComboBox.SelectedItem.ToString() == "None");
                chkCtrl.Enabled = chkEnableHotkey.IsChecked && !isNone;
                chkShift.Enabled = chkEnableHotkey.IsChecked && !isNone;
                chkAlt.Enabled = chkEnableHotkey.IsChecked && !isNone;

                UpdateHotkeyShowing();
            }
        }

        /// <summary>
        /// Each modifier click rebuilds the selected hotkey string from the current boxes and key.
        /// </summary>
        private void chkCtrl_Click(object sender, EventArgs e)
        {
            UpdateHotkeyShowing();
        }

        private void chkShift_Click(object sender, EventArgs e)
        {
            UpdateHotkeyShowing();
        }

        private void chkAlt_Click(object sender, EventArgs e)
        {
            UpdateHotkeyShowing();
        }

        #endregion General

        #region Record

        /// <summary>
        /// The browser starts at the saved recording folder when it still exists, not at the folder
        /// shown in the label. The choice goes only into the label; AppConfig.RecOutputDir is set
        /// from the label on OK. A cancelled or empty choice leaves the label as it was.
        /// </summary>
        private void btnBrowseRec_RegionClick(object sender, EventArgs e)
        {
            using (FolderBrowserDialog folder = new FolderBrowserDialog())
            {
                folder.Description = LangEx.Get("SelectFolder");
                folder.ShowNewFolderButton = true;
                folder.RootFolder = Environment.SpecialFolder.Desktop;
                if (System.IO.Directory.Exists(AppConfig.RecOutputDir))
                {
                    folder.SelectedPath = AppConfig.RecOutputDir;
                }

                if (folder.ShowDialog() == DialogResult.OK && !string.IsNullOrEmpty(folder.SelectedPath))
                {
                    lblRecOutputDir.Text = folder.SelectedPath;
                }
            }
        }

        /// <summary>
        /// Opens the folder in the label, which may be a chosen but not yet saved path.
        /// </summary>
        private void btnOpenRecFolder_RegionClick(object sender, EventArgs e)
        {
            FileDirectoryHelper.OpenDirectory(lblRecOutputDir.Text);
        }

        #endregion Record

        #region Download

        /// <summary>
        /// Same flow as the recording browser, using the download folder and its label.
        /// </summary>
        private void btnDownBrowse_RegionClick(object sender, EventArgs e)
        {
            using (FolderBrowserDialog folder = new FolderBrowserDialog())
            {
                folder.Description = LangEx.Get("SelectFolder");
                folder.ShowNewFolderButton = true;
                folder.RootFolder = Environment.SpecialFolder.Desktop;
                if (System.IO.Directory.Exists(AppConfig.DownOutputDir))
                {
                    folder.SelectedPath = AppConfig.DownOutputDir;
                }

                if (folder.ShowDialog() == DialogResult.OK && !string.IsNullOrEmpty(folder.SelectedPath))
                {
                    lblDownOutputDir.Text = folder.SelectedPath;
                }
            }
        }

        private void btnDownOpenFolder_RegionClick(object sender, EventArgs e)
        {
            FileDirectoryHelper.OpenDirectory(lblDownOutputDir.Text);
        }

        #endregion Download

        #region Private

        /// <summary>
        /// Picks which quality list is shown. Formats that RecordEnv says support custom quality
        /// get cboAudioQuality2 (High, Standard, Low, Custom). Other formats get cboAudioQuality,
        /// which has only the first three. The bitrate combo and its label appear only when Custom
        /// (index 3) is chosen. The VisibleChanged handlers carry the choice from one list to the
        /// other.
        /// </summary>
        private void cboAudioFormats_SelectedIndexChanged(object sender, EventArgs e)
        {
            var cboCtrl = cboAudioFormats.ComboBox;
            if (cboCtrl.SelectedItem != null && RecordEnv.FormatSupportCustomQuality(cboCtrl.SelectedItem.ToString()))
            {
                cboAudioQuality.Visible = false;
                cboAudioQuality2.Visible = true;

                cboKbps.Visible = lblkbps.Visible = (cboAudioQuality2.ComboBox.SelectedIndex == 3);
            }
            else
            {
                cboAudioQuality2.Visible = false;
                cboAudioQuality.Visible = true;

                cboKbps.Visible = lblkbps.Visible = false;
            }
        }

        /// <summary>
        /// Skips work while the list is hidden, so only the visible custom-capable list can show
        /// the bitrate combo.
        /// </summary>
        private void cboAudioQuality2_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cboAudioQuality2.Visible)
            {
                cboKbps.Visible = lblkbps.Visible = cboAudioQuality2.ComboBox.SelectedIndex == 3;
            }
        }

        /// <summary>
        /// When the three-entry list appears, it takes the index from the four-entry list if that
        /// index exists here. Example: index 3 (Custom) is out of range for 3 items, so it falls
        /// back to index 1.
        /// </summary>
        private void cboAudioQuality_VisibleChanged(object sender, EventArgs e)
        {
            if (cboAudioQuality.Visible)
            {
                var cbo = cboAudioQuality.ComboBox;
                var prevIndex = cboAudioQuality2.ComboBox.SelectedIndex;
                if (prevIndex >= 0 && prevIndex < cbo.Items.Count)
                {
                    cbo.SelectedIndex = prevIndex;
                    return;
                }

                if (cbo.Items.Count > 1)
                {
                    cbo.SelectedIndex = 1;  // Standard
                }
            }
        }

        /// <summary>
        /// When the four-entry list appears, it takes the other list's index. Every index 0 to 2
        /// fits, so High, Standard and Low carry over unchanged.
        /// </summary>
        private void cboAudioQuality2_VisibleChanged(object sender, EventArgs e)
        {
            if (cboAudioQuality2.Visible)
            {
                var cbo = cboAudioQuality2.ComboBox;
                var prevIndex = cboAudioQuality.ComboBox.SelectedIndex;
                if (prevIndex >= 0 && prevIndex < cbo.Items.Count)
                {
                    cbo.SelectedIndex = prevIndex;
                }
            }

            // This runs on hide as well as show, so hiding this list always hides the bitrate
            // combo and its label.
            cboKbps.Visible = lblkbps.Visible = cboAudioQuality2.Visible && cboAudioQuality2.ComboBox.SelectedIndex == 3;
        }

        #endregion Private

        #endregion Private UI event callback

        #region UI management

        /// <summary>
        /// The three loaders only fill controls; they can also replace an AppConfig value that no
        /// longer matches any choice.
        /// </summary>
        private void LoadConfigs()
        {
            LoadGeneralConfigs();
            LoadRecConfigs();
            LoadDownloadConfigs();
        }

        /// <summary>
        /// Copies controls back into AppConfig in memory. Writing to disk is left to the caller,
        /// btnOK_Click.
        /// </summary>
        private void SaveConfigs()
        {
            SaveGeneralConfigs();
            SaveRecConfigs();
            SaveDownloadConfigs();
        }

        private void LoadGeneralConfigs()
        {
            // Auto-start is read from AutoRunHelper, not from AppConfig.
            chkAutoStart.IsChecked = AutoRunHelper.IsAutoRun();
            chkExitConfirm.IsChecked = AppConfig.AppExitConfirm;
            chkCheckUpdate.IsChecked = AppConfig.AppCheckUdpateStartup;
            // Set before LoadHotkeys, which takes the editor's enabled state from this box.
            chkEnableHotkey.IsChecked = AppConfig.HotkeyEnabled;
            LoadHotkeys();
        }

        /// <summary>
        /// Rebuilds both the hotkey list and the key combo. Entries are added in a fixed order so
        /// that list and listbox indexes stay in step.
        /// </summary>
        private void LoadHotkeys()
        {
            hotkeysList.Clear();
            hotkeysList.Add(new HotkeyInfo("RecStart", LangEx.Get("GeneralHotkeyStart"), AppConfig.HotkeyRecStart, null));
            hotkeysList.Add(new HotkeyInfo("RecStop", LangEx.Get("GeneralHotkeyStop"), AppConfig.HotkeyRecStop, null));
            hotkeysList.Add(new HotkeyInfo("RecPauseResume", LangEx.Get("GeneralHotkeyPause"), AppConfig.HotkeyRecPauseResume, null));
            lsboxHotkeys.Items.Clear();
            for (int i = 0; i < hotkeysList.Count; i++)
            {
                HotkeyInfo info = hotkeysList[i];
                string showingText = GetShowingKeyName(info.ShowingText, info.Key);
                lsboxHotkeys.Items.Add(showingText);
            }

            chkShift.Enabled = chkCtrl.Enabled = chkAlt.Enabled = chkEnableHotkey.IsChecked;

            cboKeys.ComboBox.Items.Clear();
            // Keys.A to Keys.Z and Keys.F1 to Keys.F12 are consecutive enum values. The combo gets
            // 26 letters, then 12 function keys, then "None": 39 items in all.
            for (Keys letterKey = Keys.A; letterKey <= Keys.Z; letterKey++)
            {
                cboKeys.ComboBox.Items.Add(letterKey.ToString());
            }

            for (Keys funcKey = Keys.F1; funcKey <= Keys.F12; funcKey++)
            {
                cboKeys.ComboBox.Items.Add(funcKey.ToString());
            }

            cboKeys.ComboBox.Items.Add("None");
            cboKeys.Enabled = chkEnableHotkey.IsChecked;

            if (lsboxHotkeys.Items.Count > 0)
            {
                // Selecting the first hotkey fills the modifier boxes and key combo through
                // lsboxHotkeys_SelectedIndexChanged.
                lsboxHotkeys.SelectedIndex = 0;
            }

            lsboxHotkeys.Enabled = chkEnableHotkey.IsChecked;
        }

        private void SaveGeneralConfigs()
        {
            // SetAutoRun is called only when the wanted state differs from the current one.
            if (AutoRunHelper.IsAutoRun() != chkAutoStart.IsChecked)
            {
                AutoRunHelper.SetAutoRun(chkAutoStart.IsChecked);
            }

            AppConfig.AppExitConfirm = chkExitConfirm.IsChecked;
            AppConfig.AppCheckUdpateStartup = chkCheckUpdate.IsChecked;
            AppConfig.HotkeyEnabled = chkEnableHotkey.IsChecked;
            SaveHotkeys();
        }

        /// <summary>
        /// Matches entries by Name to the AppConfig property. Null entries and unknown names are
        /// skipped.
        /// </summary>
        private void SaveHotkeys()
        {
            foreach (var hotkeyInfo in hotkeysList)
            {
                if (hotkeyInfo != null)
                {
                    switch (hotkeyInfo.Name)
                    {
                        case "RecStart":
                            AppConfig.HotkeyRecStart = hotkeyInfo.Key;
                            break;

                        case "RecStop":
                            AppConfig.HotkeyRecStop = hotkeyInfo.Key;
                            break;

                        case "RecPauseResume":
                            AppConfig.HotkeyRecPauseResume = hotkeyInfo.Key;
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// The load order matters: both quality lists are filled before the format. Selecting the
        /// format then runs cboAudioFormats_SelectedIndexChanged, which chooses the visible list.
        /// </summary>
        private void LoadRecConfigs()
        {
            chkPlaySoundTip.IsChecked = AppConfig.RecBeepOnStart;
            chkAutoRecFileName.IsChecked = AppConfig.RecAutoOutputFile;
            lblRecOutputDir.Text = AppConfig.RecOutputDir;

            // Auto identify after recording
            chkAutoIdentify.IsChecked = AppConfig.RecAutoIdentify;
            chkAutoIdentify.Enabled = MusicIdentifyHelper.CanIdentify;
            btnForRegOnly.Visible = !chkAutoIdentify.Enabled;

            var cboCtrl = cboAudioInput.ComboBox;
            // Display names exist only for a 3-input or 1-input setup, in the order RecordEnv
            // lists them. Any other count logs the inputs, joined with ", ", and leaves the input
            // combo unfilled; SaveRecConfigs then keeps the stored input.
            if (RecordEnv.AudioInputs.Length == 3)
            {
                string[] inputTexts = new string[] { LangEx.Get("RecordSystemSound"), LangEx.Get("RecordMicrophone"), LangEx.Get("RecordBoth") };
                AppConfig.RecAudioInput = LoadItemsWithFix<string>(ref cboCtrl,
                    RecordEnv.AudioInputs, AppConfig.RecAudioInput,
                    RecAudio.DefaultOptions.Input.ToString(), inputTexts);
            }
            else if (RecordEnv.AudioInputs.Length == 1)
            {
                string[] inputTexts = new string[] { LangEx.Get("RecordMicrophone") };
                AppConfig.RecAudioInput = LoadItemsWithFix<string>(ref cboCtrl,
                   RecordEnv.AudioInputs, AppConfig.RecAudioInput,
                   RecAudio.DefaultOptions.Input.ToString(), inputTexts);
            }
            else
            {
                string support = "";
                foreach (string input in RecordEnv.AudioInputs)
                {
                    support += input;
                    support += ", ";
                }
                log.WarnFormat("UnExpected audio inputs, {0}.", support);
            }

            cboCtrl = cboKbps.ComboBox;
            // No display texts, so the items show the bitrate numbers. 128 is used when the stored
            // bitrate is not offered.
            AppConfig.RecAudioBitrate = LoadItemsWithFix<int>(ref cboCtrl,
                RecordEnv.AudioBitrates, AppConfig.RecAudioBitrate, 128);

            cboCtrl = cboAudioQuality2.ComboBox;
            string[] qualityTexts = new string[] {
                LangEx.Get("AudioQualityHigh"), LangEx.Get("AudioQualityStandard"),
                LangEx.Get("AudioQualityLow"), LangEx.Get("Custom")};
            // The four display texts line up with RecordEnv.AudioQualities by position. If that
            // array does not have exactly 4 entries, LoadItemsWithFix leaves the combo empty and
            // the stored quality unchanged.
            AppConfig.RecAudioQuality = LoadItemsWithFix<string>(ref cboCtrl,
                RecordEnv.AudioQualities, AppConfig.RecAudioQuality,
                RecAudio.DefaultOptions.Quality.ToString(), qualityTexts);

            cboCtrl = cboAudioQuality.ComboBox;
            string[] qualityTexts2 = new string[] { LangEx.Get("AudioQualityHigh"), LangEx.Get("AudioQualityStandard"), LangEx.Get("AudioQualityLow") };
            // Takes at most the first three qualities, so index i means the same quality in both
            // lists.
            var qualities = new List<string>();
            for (int i = 0; i < qualityTexts2.Length && i < RecordEnv.AudioQualities.Length; i++)
            {
                qualities.Add(RecordEnv.AudioQualities[i]);
            }

            // Loaded with fix off and the result ignored: a stored "Custom" is not replaced here,
            // because the four-entry list has already checked the value.
            LoadItemsWithFix<string>(ref cboCtrl,
                qualities.ToArray(), AppConfig.RecAudioQuality,
                RecAudio.DefaultOptions.Quality.ToString(), qualityTexts2, false);

            cboCtrl = cboAudioFormats.ComboBox;
            // The format names serve as their own display texts, so SaveRecConfigs can store
            // SelectedItem directly.
            AppConfig.RecAudioFormat = LoadItemsWithFix<string>(ref cboCtrl,
                RecordEnv.AudioFormats, AppConfig.RecAudioFormat, "MP3", RecordEnv.AudioFormats);
        }

        private void SaveRecConfigs()
        {
            AppConfig.RecBeepOnStart = chkPlaySoundTip.IsChecked;
            AppConfig.RecAutoIdentify = chkAutoIdentify.IsChecked;
            AppConfig.RecAutoOutputFile = chkAutoRecFileName.IsChecked;
            AppConfig.RecOutputDir = lblRecOutputDir.Text;

            // Each combo index maps straight back into the RecordEnv array it was filled from. An
            // index of -1 or out of range leaves the stored value as it is.
            var cboCtrl = cboAudioInput.ComboBox;
            if (cboCtrl.SelectedIndex >= 0 && cboCtrl.SelectedIndex < RecordEnv.AudioInputs.Length)
            {
                AppConfig.RecAudioInput = RecordEnv.AudioInputs[cboCtrl.SelectedIndex];
            }

            // Reads whichever quality list is currently shown. Both lists share indexes 0 to 2, so
            // the lookup into AudioQualities works for either.
            cboCtrl = cboAudioQuality.Visible ? cboAudioQuality.ComboBox : cboAudioQuality2.ComboBox;
            if (cboCtrl.SelectedIndex >= 0 && cboCtrl.SelectedIndex < RecordEnv.AudioQualities.Length)
            {
                AppConfig.RecAudioQuality = RecordEnv.AudioQualities[cboCtrl.SelectedIndex];
            }

            cboCtrl = cboKbps.ComboBox;
            if (cboCtrl.SelectedIndex >= 0 && cboCtrl.SelectedIndex < RecordEnv.AudioBitrates.Length)
            {
                AppConfig.RecAudioBitrate = RecordEnv.AudioBitrates[cboCtrl.SelectedIndex];
            }

            cboCtrl = cboAudioFormats.ComboBox;
            if (cboCtrl.SelectedItem != null)
            {
                AppConfig.RecAudioFormat = cboCtrl.SelectedItem.ToString();
            }
        }

        private void LoadDownloadConfigs()
        {
            chkBeepDownFinished.IsChecked = AppConfig.DownBeepOnFinish;
            chkPromptRemoveDown.IsChecked = AppConfig.DownRemoveConfirm;
            lblDownOutputDir.Text = AppConfig.DownOutputDir;

            // Unregistered copies show 1 and lock the control. SaveDownloadConfigs then skips this
            // value, so the stored count is not overwritten.
            if (RegisterMgr.IsRegistered)
            {
                AppConfig.DownMaxCountSimultaneous = SetNudVaule(nudMaxDown, AppConfig.DownMaxCountSimultaneous);
            }
            else
            {
                nudMaxDown.Value = 1;
                nudMaxDown.Enabled = false;
            }

            var cboCtrl = cboDownFormats.ComboBox;
            // Without display texts the format names are shown as they are. "MP3" is used when the
            // stored format is not offered.
            AppConfig.DownOutputFormat = LoadItemsWithFix<string>(ref cboCtrl,
                Downloader.OutputFormats,
                AppConfig.DownOutputFormat, "MP3");

            cboCtrl = cboDownQuality.ComboBox;
            string[] qualityTexts = new string[] { LangEx.Get("AudioQualityHigh"), LangEx.Get("AudioQualityStandard"), LangEx.Get("AudioQualityLow") };
            // The three quality texts must match Downloader.OutputQualities in length and order.
            // Otherwise the combo stays empty and nothing is saved from it.
            AppConfig.DownOutputQuality = LoadItemsWithFix<string>(ref cboCtrl,
                Downloader.OutputQualities,
                AppConfig.DownOutputQuality,
                "Standard", qualityTexts);
        }

        private void SaveDownloadConfigs()
        {
            AppConfig.DownBeepOnFinish = chkBeepDownFinished.IsChecked;
            AppConfig.DownRemoveConfirm = chkPromptRemoveDown.IsChecked;
            AppConfig.DownOutputDir = lblDownOutputDir.Text;
            if (RegisterMgr.IsRegistered)
            {
                AppConfig.DownMaxCountSimultaneous = (int)nudMaxDown.Value;
            }

            var cboCtrl = cboDownQuality.ComboBox;
            if (cboCtrl.SelectedIndex >= 0 && cboCtrl.SelectedIndex < Downloader.OutputQualities.Length)
            {
                AppConfig.DownOutputQuality = Downloader.OutputQualities[cboCtrl.SelectedIndex];
            }

            cboCtrl = cboDownFormats.ComboBox;
            if (cboCtrl.SelectedIndex >= 0 && cboCtrl.SelectedIndex < Downloader.OutputFormats.Length)
            {
                AppConfig.DownOutputFormat = Downloader.OutputFormats[cboCtrl.SelectedIndex];
            }
        }

        /// <summary>
        /// Load a combobox with fix a overflow value.
        /// </summary>
        /// <typeparam name="T">The type of values to be loaded.</typeparam>
        /// <param name="cboCtrl">The target combobox.</param>
        /// <param name="dataArray">The items to be loaded.</param>
        /// <param name="curValue">Current value.</param>
        /// <param name="defaultValue">If current value does not exist in the <paramref name="dataArray"/>,
        /// use this value instead.</param>
        /// <param name="showingArray">Texts to showing in the combobox.</param>
        /// <returns></returns>
        public static T LoadItemsWithFix<T>(ref ComboBox cboCtrl, T[] dataArray, T curValue, T defaultValue, string[] showingArray = null, bool fix = true)
        {
            // Items are cleared first, so the selection starts at -1. A selection after the loop
            // therefore always means a match was found.
            cboCtrl.Items.Clear();
            // A length mismatch leaves the combo empty and returns the stored value unchanged.
            if (showingArray != null && dataArray.Length != showingArray.Length)
            {
                return curValue;
            }

            for (int i = 0; i < dataArray.Length; i++)
            {
                if (showingArray != null)
                {
                    cboCtrl.Items.Add(showingArray[i]);
                }
                else
                {
                    cboCtrl.Items.Add(dataArray[i].ToString());
                }

                // Compares ToString forms without regard to case. If several entries match, the
                // last one stays selected.
                if (dataArray[i].ToString().ToLower() == curValue.ToString().ToLower())
                {
                    cboCtrl.SelectedIndex = i;
                }
            }

            // On a match, the stored value comes back as given. For example "custom" selects
            // "Custom" but still returns "custom".
            if (cboCtrl.SelectedIndex != -1)
            {
                return curValue;
            }

            // Exception
            if (fix)
            {
                for (int i = 0; i < dataArray.Length; i++)
                {
                    if (dataArray[i].ToString().ToLower() == defaultValue.ToString().ToLower())
                    {
                        cboCtrl.SelectedIndex = i;
                        break;
                    }
                }

                return defaultValue;
            }

            // With fix off, an unmatched value leaves nothing selected and is returned unchanged.
            return curValue;
        }

        /// <summary>
        /// Puts a value into the spinner. An out-of-range value is replaced by the spinner's
        /// current value, and the value actually set is returned so the caller can write it back.
        /// Example: with the designer range 1 to 10 and value 4, an input of 25 gives 4. A null
        /// control returns 0.
        /// </summary>
        private int SetNudVaule(NumericUpDown nud, int val)
        {
            if (nud != null)
            {
                if (val < nud.Minimum || val > nud.Maximum)
                {
                    val = (int)nud.Value;
                }

                nud.Value = val;
                return val;
            }

            return 0;
        }

        /// <summary>
        /// Any value not handled here, including General, selects the General tab.
        /// </summary>
        private void SetShowingTab(ShowTab tab)
        {
            switch (tab)
            {
                case ShowTab.Record:
                    tabMain.SelectedTab = tabpRecording;
                    break;

                case ShowTab.Download:
                    tabMain.SelectedTab = tabpDownload;
                    break;

                case ShowTab.General:
                default:
                    tabMain.SelectedTab = tabpGeneral;
                    break;
            }
        }

        /// <summary>
        /// Returns the plain action name when the hotkey is empty or contains "None". Otherwise it
        /// adds the key in brackets, for example "Start (Ctrl+F9)".
        /// </summary>
        private string GetShowingKeyName(string hotkeyName, string hotkeyValue)
        {
            if (string.IsNullOrEmpty(hotkeyValue) || hotkeyValue.Contains("None"))
            {
                return hotkeyName;
            }

            return string.Format("{0} ({1})", hotkeyName, hotkeyValue);
        }

        /// <summary>
        /// Builds the hotkey string from the editor and stores it in the selected entry. Each
        /// modifier is put in front of the key in turn (Alt, then Shift, then Ctrl), so the result
        /// always reads Ctrl+Shift+Alt+Key. Example: Ctrl and Alt ticked with F5 gives
        /// "Ctrl+Alt+F5". "None" ignores the modifiers.
        /// </summary>
        private void UpdateHotkeyShowing()
        {
            int index = lsboxHotkeys.SelectedIndex;
            if (index < 0 || index >= hotkeysList.Count)
            {
                return;
            }

            if (cboKeys.ComboBox.SelectedIndex == -1)
            {
                return;
            }

            string value = cboKeys.ComboBox.SelectedItem.ToString();
            if (value != "None")
            {
                if (chkAlt.IsChecked)
                {
                    value = "Alt+" + value;
                }

                if (chkShift.IsChecked)
                {
                    value = "Shift+" + value;
                }

                if (chkCtrl.IsChecked)
                {
                    value = "Ctrl+" + value;
                }
            }

            // The entry and its listbox text change only when the string actually differs. This
            // makes the call a no-op when it runs while a stored hotkey is being loaded into the
            // editor.
            if (hotkeysList[index].Key != value)
            {
                hotkeysList[index].Key = value;
                lsboxHotkeys.Items[index] = GetShowingKeyName(hotkeysList[index].ShowingText, value);
            }
        }

        /// <summary>
        /// Uses theme colours and images from ResMgr.Table, including the three button states for
        /// each folder button.
        /// </summary>
        private void LoadVisualStyles()
        {
            this.ForeColor = Color.Black;

            btnResetDlgWarning.ColorStyle = btnOK.ColorStyle = RoundButton2.ColorStyles.Style2;
            lnkAdvanced.LinkColor = this.ForeColor;
            lnkAdvanced.ActiveLinkColor = lnkAdvanced.VisitedLinkColor = ResMgr.Table.ContentHighlightColor;

            this.btnBrowseRec.SetImages(ResMgr.Table.SelectFolderBtnNormal,
                ResMgr.Table.SelectFolderBtnHover, ResMgr.Table.SetlectFolderBtnDown);
            this.btnOpenRecFolder.SetImages(ResMgr.Table.OpenFolderBtnNormal,
                ResMgr.Table.OpenFolderBtnHover, ResMgr.Table.OpenFolderBtnDown);
            this.btnDownBrowse.SetImages(ResMgr.Table.SelectFolderBtnNormal,
                ResMgr.Table.SelectFolderBtnHover, ResMgr.Table.SetlectFolderBtnDown);
            this.btnDownOpenFolder.SetImages(ResMgr.Table.OpenFolderBtnNormal,
                ResMgr.Table.OpenFolderBtnHover, ResMgr.Table.OpenFolderBtnDown);
            btnForRegOnly.SetImages(ResMgr.Table.Invalid, ResMgr.Table.Invalid, ResMgr.Table.Invalid);
        }

        /// <summary>
        /// Gives the fixed-size tabs equal widths across the control. For example, if the scaled
        /// margin is 4, a 580-wide client area gives (580 − 4) / 3 = 192 per tab. The folder
        /// buttons' sizes and image sizes are set to the same scaled square.
        /// </summary>
        private void AdjustDPISettings()
        {
            var tabSize = tabMain.ClientSize;
            int tItemW = (tabSize.Width - DpiHelper.GetScaledValue(4, ScaleXY.X)) / tabMain.TabCount;
            tabMain.ItemSize = new Size(tItemW, DpiHelper.GetScaledValue(26, ScaleXY.Y));

            lsboxHotkeys.Size = DpiHelper.GetScaledSize(320, 136);
            lsboxHotkeys.ItemHeight = DpiHelper.GetScaledValue(24, ScaleXY.Y);

            var imgSize = DpiHelper.GetScaledSize(20, 20);
            this.btnOpenRecFolder.Size = this.btnOpenRecFolder.ImageSize = this.btnBrowseRec.Size = this.btnBrowseRec.ImageSize = imgSize;
            this.btnDownOpenFolder.Size = this.btnDownOpenFolder.ImageSize = this.btnDownBrowse.Size = this.btnDownBrowse.ImageSize = imgSize;

            btnForRegOnly.Size = DpiHelper.GetScaledSize(11, 11);
        }

        /// <summary>
        /// Aligns controls against the labels' final widths, so it must run after their text is
        /// set. Each combo is centred on its label: top = label top + (label height − combo height)
        /// / 2. Example: a label at 69 with height 15 and a combo of height 26 gives 69 + (−11 / 2)
        /// = 64.
        /// </summary>
        private void UpdateLyaout()
        {
            this.SuspendLayout();

            // Update size of reset warnings button.
            btnResetDlgWarning.UpdateWidth();

            int margin = DpiHelper.GetScaledValue(4, ScaleXY.X);
            cboAudioQuality.Top = cboAudioQuality2.Top = lblAudioQuality.Top + (lblAudioQuality.Height - cboAudioQuality.Height) / 2;
            cboKbps.Top = cboAudioQuality.Top;
            cboAudioInput.Top = lblAudioInput.Top + (lblAudioInput.Height - cboAudioInput.Height) / 2;
            cboAudioFormats.Top = lblOutFormat.Top + (lblOutFormat.Height - cboAudioFormats.Height) / 2;
            lblRecOutputDir.Top = btnBrowseRec.Top + (btnBrowseRec.Height - lblRecOutputDir.Height) / 2;
            lblDownOutputDir.Top = btnDownBrowse.Top + (btnDownBrowse.Height - lblDownOutputDir.Height) / 2;
            nudMaxDown.Top = lblMaxDown.Top + (lblMaxDown.Height - nudMaxDown.PreferredHeight) / 2;
            nudMaxDown.Left = lblMaxDown.Right + margin;

            // The shared combo column starts 4 margins past the widest of the three labels, so
            // longer translated labels push it right rather than overlap.
            int delta = margin * 4;
            int left = lblAudioQuality.Right + delta;
            if (left < lblAudioInput.Right + delta)
            {
                left = lblAudioInput.Right + delta;
            }

            if (left < lblOutFormat.Right + delta)
            {
                left = lblOutFormat.Right + delta;
            }

            cboAudioInput.Left = cboAudioFormats.Left = cboAudioQuality.Left = cboAudioQuality2.Left = left;
            cboKbps.Left = cboAudioQuality.Right + delta;
            lblkbps.Left = cboKbps.Right + margin;

            cboDownFormats.Left = lblDownFormat.Right + margin;
            cboDownFormats.Top = lblDownFormat.Top + (lblDownFormat.PreferredHeight - cboDownFormats.Height) / 2;
            cboDownQuality.Left = lblDownQuality.Right + margin;
            cboDownQuality.Top = lblDownQuality.Top + (lblDownQuality.PreferredHeight - cboDownQuality.Height) / 2;

            // Puts the small marker just right of the auto-identify box, vertically centred and
            // moved down 1 pixel.
            btnForRegOnly.Left = chkAutoIdentify.Right;
            btnForRegOnly.Top = chkAutoIdentify.Top + (chkAutoIdentify.Height - btnForRegOnly.Height) / 2 + 1;

            this.ResumeLayout();
        }

        /// <summary>
        /// Let controls display text in specific language.
        /// </summary>
        private void OnLanguageChanged()
        {
            // Every text comes from LangEx by key. The layout pass at the end places controls by
            // the new label sizes.
            this.Text = LangEx.Get("Settings");

            // Tabs
            tabpGeneral.Text = LangEx.Get("GeneralTitle");
            tabpRecording.Text = LangEx.Get("RecordTitle");
            tabpDownload.Text = LangEx.Get("DownloadTitle");

            // General
            chkAutoStart.CustomText = LangEx.Get("AutoStart");
            chkExitConfirm.CustomText = LangEx.Get("GeneralExitConfirm");
            chkCheckUpdate.CustomText = LangEx.Get("GeneralCheckForUpdates");
            chkEnableHotkey.CustomText = LangEx.Get("GeneralHotkey");

            // Record
            chkPlaySoundTip.CustomText = LangEx.Get("BeepBeforeRec");
            chkAutoIdentify.CustomText = LangEx.Get("RecordAutoIdentifyID3");
            btnForRegOnly.TooltipText = LangEx.Get("UseAfterRegister");

            gpbAudioSettings.Text = LangEx.Get("AudioSettings");
            lblAudioInput.Text = LangEx.Get("RecordAudioSource");
            lblAudioQuality.Text = LangEx.Get("AudioQuality");

            gpbOutput.Text = LangEx.Get("Output");
            chkAutoRecFileName.CustomText = LangEx.Get("RecordAutoName");
            lblOutFormat.Text = LangEx.Get("Format");
            lblRecOutDir.Text = LangEx.Get("OutputDirectory");

            lnkAdvanced.Text = LangEx.Get("AdvancedOptions") + "...";

            // Download
            chkBeepDownFinished.CustomText = LangEx.Get("DownloadPlaySound");
            chkPromptRemoveDown.CustomText = LangEx.Get("DownloadRemoveConfirm");
            lblDownOutDir.Text = LangEx.Get("OutputDirectory");
            lblMaxDown.Text = LangEx.Get("DownloadMaxCount");

            // Common
            btnBrowseRec.ToolTipText = btnDownBrowse.ToolTipText = LangEx.Get("ChooseFolder");
            btnOpenRecFolder.ToolTipText = btnDownOpenFolder.ToolTipText = LangEx.Get("OpenFolder");
            lblDownFormat.Text = LangEx.Get("Format");
            lblDownQuality.Text = LangEx.Get("Quality");

            // Below
            btnResetDlgWarning.CustomText = LangEx.Get("ResetWarnings");
            btnOK.CustomText = LangEx.Get("OK");
            btnCancel.CustomText = LangEx.Get("Cancel");

            // Update layout.
            UpdateLyaout();
        }

        #endregion UI management

        #region Window showing static interface

        /// <summary>
        /// Display the specific tab of the dialog.
        /// </summary>
        /// <param name="owner"></param>
        /// <param name="showingTab"></param>
        public static void ShowForm(IWin32Window owner, ShowTab showingTab = ShowTab.General)
        {
            // A dialog that is already open is brought to the front instead of opening a second
            // one.
            if (showingInstance != null)
            {
                showingInstance.BringToFront();
                return;
            }

            OptionsForm form = null;
            try
            {
                form = new OptionsForm();
                showingInstance = form;
                form.Owner = owner as Form;
                form.SetShowingTab(showingTab);
                // With no usable owner (none given, not a Form, hidden or minimized), the dialog
                // is centred on screen and shown without an owner. Otherwise it is centred over
                // the owner.
                if (form.Owner == null || !form.Owner.Visible || form.Owner.WindowState == FormWindowState.Minimized)
                {
                    form.StartPosition = FormStartPosition.CenterScreen;
                    form.ShowDialog();
                }
                else
                {
                    form.StartPosition = FormStartPosition.CenterParent;
                    form.ShowDialog(owner);
                }
            }
            catch
            {
            }
            finally
            {
                // Cleared on every exit path, including a swallowed exception, so the next call
                // can open a new dialog.
                showingInstance = null;
            }
        }

        /// <summary>
        /// Set to the dialog while ShowForm is inside ShowDialog, and null otherwise.
        /// </summary>
        private static OptionsForm showingInstance;

        #endregion Window showing static interface
    }
}
