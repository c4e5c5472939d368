/*
 * Builds and runs the application's single main window: a left column of six navigation items, a
 * content area that shows one page at a time, a player strip, a tray icon and two drop-down menus.
 * A locked lazy singleton (Instance) is reached through static helpers that show, hide or switch
 * pages from anywhere in the program. OnLoad sets up accounts, language, the page controls and the
 * Rec event handlers, in an order where InitContents must run before any ShowContent call. Rec
 * callbacks are routed through SafeInvokeCallback and drive a blinking tray icon. Closing either
 * hides to the tray or tears the form down and exits the app.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Zenvitor.CommUtilities;
using Zenvitor.RecordAudio;
using Zenvitor.AudioRecorder.Controls;
using Zenvitor.AudioRecorder.BaseForms;
using Zenvitor.CommUtilities.Native.Passport;

namespace Zenvitor.AudioRecorder
{
    public partial class AudioRecorderForm : AppMainForm
    {
        /// <summary>
        /// Lock object guarding the lazy creation of the single form instance.
        /// </summary>
        private static object instMutexOjb = new object();
        private static AudioRecorderForm instance = null;
        public static AudioRecorderForm Instance
        {
            get
            {
                // The lock makes concurrent first callers share one AudioRecorderForm; the
                // constructor is private, so this getter is the only way to create it.
                lock (instMutexOjb)
                {
                    if (instance == null)
                    {
                        instance = new AudioRecorderForm();
                    }
                    return instance;
                }
            }
        }
        public static void ShowForm()
        {
            // Show alone leaves a minimized window minimized, so the state is reset to Normal
            // before BringToFront.
            MethodInvoker action = new MethodInvoker(() => {
                Instance.Show();
                if(Instance.WindowState == FormWindowState.Minimized)
                {
                    Instance.WindowState = FormWindowState.Normal;
                }
                Instance.BringToFront();
            });
            // The steps are handed to SafeBeginInvokeCallback as one MethodInvoker rather than run
            // inline.
            Instance.SafeBeginInvokeCallback(action);
        }
        public static bool HideForm()
        {
            // Returns false when the window is already hidden, so callers can tell whether this
            // call actually hid it.
            if(!Instance.Visible)
            {
                return false;
            }
            Instance.Hide();
            return true;
        }
        public static void ShowContent(ContentType ctype, int childTabIndex = -1)
        {
            // Each line sets a navigation item's checked state and its page's visibility from the
            // same comparison, so exactly one pair is on. For example, ctype Library turns on
            // niLibrary and contentLib and turns the other five off. The page fields are created
            // by InitContents, so this must not run before OnLoad has called it.
            Instance.niRecord.IsChecked = Instance.contentIndex.Visible = ctype == ContentType.Index;
            Instance.niLibrary.IsChecked = Instance.contentLib.Visible = ctype == ContentType.Library;
            Instance.niSearch.IsChecked = Instance.contentSearch.Visible = ctype == ContentType.Search;
            Instance.niDownload.IsChecked = Instance.contentDownload.Visible = ctype == ContentType.Download;
            Instance.niRadio.IsChecked = Instance.contentRadio.Visible = ctype == ContentType.Radio;
            Instance.niAudioText.IsChecked = Instance.contentAudioText.Visible = ctype == ContentType.AudioText;

            // The player strip is hidden only on the Index page; the change fires
            // pnlPlayer_VisibleChanged, which redoes the layout.
            Instance.pnlPlayer.Visible = !Instance.contentIndex.Visible;

            // -1, the default, means the page is shown without a sub-tab request; any other value
            // is passed to the page's OnShow.
            if (childTabIndex != -1)
            {
                BaseContent[] contents = new BaseContent[] { Instance.contentIndex,
                    Instance.contentLib, Instance.contentSearch, Instance.contentDownload,
                    Instance.contentAudioText, Instance.contentRadio };
                foreach (var item in contents)
                {
                    // Only one page is visible after the assignments above, so the first visible
                    // match gets OnShow and the loop stops. For example,
                    // ShowContent(ContentType.Download, 0) ends in contentDownload.OnShow(0).
                    if (item.Visible)
                    {
                        item.OnShow(childTabIndex);
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// The six page controls are created in InitContents, not by the designer, and are docked
        /// inside pnlContent.
        /// </summary>
        Controls.IndexContent contentIndex;
        Controls.LibraryContent contentLib;
        Controls.SearchContent contentSearch;
        Controls.DownloadContent contentDownload;
        Controls.RadioContent contentRadio;
        Controls.AudioTextContent contentAudioText;

        /// <summary>
        /// Counts blink timer ticks; its parity picks the tray icon in UpdateNotifyIcon, and
        /// StopNotifyIconTimer resets it to 0.
        /// </summary>
        int notifyIconTimerTickCount = 0;
        System.Timers.Timer notifyIconTimer;

        /// <summary>
        /// The pop-up forms are non-null only while shown; each FormClosed handler sets its field
        /// back to null, which allows the next one to open.
        /// </summary>
        RecVolumeForm recVolum;
        RecAudioInputForm recInput;
        RecFormatForm recFormat;
        PlayingModeForm playMode;

        private AudioRecorderForm()
        {
            // Designer controls must exist before AdjustDpiSettings and LoadVisualStyles change
            // their padding, fonts and images.
            InitializeComponent();
            AdjustDpiSettings();
            LoadVisualStyles();
            ScheduleTaskHelper.UiCaller = this;
            // Hands the designer's tray icon to the base form as its main notify icon.
            MainNotifyIcon = notifyIcon;
            tsmiFeedback.Visible = !App.IsLorroTraVersion;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            BehaviorData.AddUsed("program_runed");
            // Passport UI setup receives this.Handle; reading Handle here in OnLoad creates the
            // window handle if it does not exist yet.
            Zenvitor.CommUtilities.Native.Passport.Passport.UIInit(this.Handle, true);

            if (!this.DesignMode)
            {
                bool useAccount = Account.UseAccount;
                Account.Initialize(this);
                // Account events are routed through SafeInvokeCallback before they change
                // ShowAccountAlert or the buy button.
                Account.PassportWillExpire += (c, g) =>
                {
                    this.SafeInvokeCallback(() =>
                    {
                        ShowAccountAlert = true;
                    });
                };
                Account.PassportActivatedStatusChanged += () =>
                {
                    this.SafeInvokeCallback(() =>
                    {
                        UpdateBuyButton();
                    });
                };
            }

            CheckLicense();

            // Menu items are filled in and translated once before subscribing, so later language
            // changes go through the same OnLanguageChanged path.
            LangHelper.LoadUILangItems(tsmiLang);
            OnLanguageChanged();
            LangHelper.LanguageChanged += OnLanguageChanged;

            // Only the TextToAudioShowIndex property matters here; it decides which image and
            // label the audio-text tab shows.
            AppConfig.PropertyChanged += (propertyName) =>
            {
                if (propertyName == "TextToAudioShowIndex")
                {
                    UpdateAudioTextTab();
                }
            };

            // Order matters: the pages must exist before the navigation handlers can switch them,
            // before ShowContent(Index) and before SetRecHandlers uses contentIndex.
            InitContents();
            BindNavigationItemEvents();
            BindRecEvents();
            ShowContent(ContentType.Index);

            // Gives the Index page the callbacks that open the volume, input and format pop-ups
            // next to its buttons.
            contentIndex.SetRecHandlers(OnContentIndexRecVolume, OnContentIndexRecAudioInput, OnContentIndexRecFormat);

            // Initial buy-button visibility; UpdateBuyButton later recomputes it from the account
            // state on layout, language and activation changes.
            btnBuy.Visible = !RegisterMgr.IsRegistered && !App.IsDrateVan && AppConfig.PurchaseType != "3";
        }
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            // When launched with Windows the window goes straight to the tray; the guide, the
            // hotkey options prompt and the update check are skipped in that case.
            if (App.StartedWithWindows)
            {
                this.Hide();
            }
            else
            {
                this.Activate();
                // Exceptions from the first-run guide are swallowed so that hotkey registration
                // and the update check below still run.
                try
                {
                    ShowNewerGuide();
                }
                catch (Exception)
                {

                }
            }
            bool dueToFailed = false;
            // RegisterHotkey reports a failure through dueToFailed; on a manual start the Options
            // form then opens on its General tab.
            RegisterHotkey(ref dueToFailed);
            if (dueToFailed && !App.StartedWithWindows)
            {
                OptionsForm.ShowForm(this, OptionsForm.ShowTab.General);
            }

            if (!this.DesignMode && !App.StartedWithWindows && AppConfig.AppCheckUdpateStartup)
            {
                #region 自动检查更新
                // Startup check passes false, while the Check update menu item passes true.
                CheckUpdate(false);
                #endregion
            }
        }
        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            UpdateFrameLayout();
        }
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);
            // Respects a cancel already set by base or other handlers before asking anything.
            if (e.Cancel)
                return;
            // Only a user close can be turned into a confirmation or a hide to the tray; other
            // close reasons, and an Exit from the tray menu (directExiting), always proceed.
            bool cancelable = e.CloseReason == CloseReason.UserClosing;
            if (!directExiting && cancelable && AppConfig.AppExitConfirm)
            {
                using (CloseActionForm dlg = new CloseActionForm())
                {
                    if (this.WindowState == FormWindowState.Minimized)
                    {
                        dlg.StartPosition = FormStartPosition.CenterScreen;
                    }
                    // Any result other than OK cancels the close and keeps the window as it was.
                    if (dlg.ShowDialog(this) != DialogResult.OK)
                    {
                        e.Cancel = true;
                        return;
                    }
                }
            }
            // With close-to-tray enabled the close is cancelled and the window is hidden, so pages
            // and Rec handlers stay live.
            if (!directExiting && cancelable && AppConfig.AppCloseToTray)
            {
                e.Cancel = true;
                AppHideToTray();
                return;
            }

            // Reached only when the form will really close: each page gets OnFormClosing, then the
            // Rec and language handlers are removed and the tray icon is hidden.
            BaseContent[] contents = new BaseContent[] { contentIndex, contentLib,
                contentSearch, contentDownload, contentAudioText,contentRadio};
            foreach (var item in contents)
            {
                item.OnFormClosing();
            }
            UnBindRecEvents();
            LangHelper.LanguageChanged -= OnLanguageChanged;
            notifyIcon.Visible = false;
        }
        protected override void OnClosed(EventArgs e)
        {
            // Hides before AppExit so the window disappears while shutdown work runs.
            this.Hide();
            AppExit();
            base.OnClosed(e);
        }
        protected override void OnDeactivate(EventArgs e)
        {
            base.OnDeactivate(e);

            // Control.MousePosition and a top-level form's Bounds are both screen coordinates, so
            // a click inside an open pop-up keeps it open while a click anywhere else closes it.
            // The same check repeats for the other three pop-ups.
            if (recVolum != null)
            {
                if (!recVolum.Bounds.Contains(Control.MousePosition))
                {
                    recVolum.DoClose();
                }
            }
            if (recInput != null)
            {
                if (!recInput.Bounds.Contains(Control.MousePosition))
                {
                    recInput.DoClose();
                }
            }
            if (recFormat != null)
            {
                if (!recFormat.Bounds.Contains(Control.MousePosition))
                {
                    recFormat.DoClose();
                }
            }
            if (playMode != null)
            {
                if (!playMode.Bounds.Contains(Control.MousePosition))
                {
                    playMode.DoClose();
                }
            }
        }
        protected override void OnMenuButtonClicked()
        {
            // Converts the bottom-left of the menu button to screen coordinates and opens the menu
            // one pixel lower, so its top edge sits just under the button.
            var rt = this.MenuButtonBounds;
            var p = this.PointToScreen(new Point(rt.Left, rt.Bottom));
            mainMenuStrip.Show(p.X, p.Y + 1);
        }
        protected override void OnOptionsButtonClicked()
        {
            var rt = this.OptionsButtonBounds;
            var p = this.PointToScreen(new Point(rt.Left, rt.Bottom));
            toolMenuStrip.Show(p.X, p.Y + 1);
        }

        protected override void OnMessageButtonClicked()
        {
            if (Account.ShowAcountMessages)
            {
                Account.DisplayMessageCenter(this);
            }
        }
        protected override void OnAccountBuutonClicked()
        {
            // The alert flag is cleared before the UseAccount check, so the click dismisses the
            // alert even when accounts are off.
            ShowAccountAlert = false;
            if (!Account.UseAccount)
            {
                return;
            }
            Account.Display();
        }

        public void ShowPlayModes()
        {
            // Allows one play-mode pop-up at a time; the FormClosed handler clears the field so
            // the next call can open a new one.
            if (playMode != null)
                return;
            playMode = new PlayingModeForm();
            playMode.Owner = this;
            playMode.FormClosed += (c, e) =>
            {
                playMode = null;
            };
            // Anchors the pop-up's bottom center at the top middle of the play-mode button. For
            // example, a button at X 100 with width 40 gives the point (120, rt.Y).
            var rt = this.playerCtrl.PlayModeButtonBounds;
            this.playMode.ShowAt(NoActiveShadowedForm.LocationReference.BottomCenter, new Point(rt.X + rt.Width / 2, rt.Y), this);
        }

        private void BindNavigationItemEvents()
        {
            // All six items share a single handler that tells them apart by reference.
            NavigationItem[] items = new NavigationItem[]{ niRecord, niLibrary, niSearch,
             niDownload, niAudioText, niRadio };

            foreach (var item in items)
            {
                item.Click += OnNavigationItemClicked;
            }
        }

        private void OnNavigationItemClicked(object sender, EventArgs e)
        {
            var item = sender as NavigationItem;
            // Record switches pages without logging usage, AudioText logs a count under a key
            // chosen by TextToAudioShowIndex, and the others log a usage key.
            if (item == niRecord)
            {
                ShowContent(ContentType.Index);
            }
            else if (item == niLibrary)
            {
                ShowContent(ContentType.Library);
                BehaviorData.AddUsed("tab_lib_selected");
            }
            else if (item == niSearch)
            {
                ShowContent(ContentType.Search);
                BehaviorData.AddUsed("tab_search_selected");
            }
            else if (item == niDownload)
            {
                ShowContent(ContentType.Download);
                BehaviorData.AddUsed("tab_download_selected");
            }
            else if (item == niAudioText)
            {
                ShowContent(ContentType.AudioText);
                if (AppConfig.TextToAudioShowIndex == 0)
                {
                    BehaviorData.AddCount("tab_audio_text_selected");
                }
                else
                {
                    BehaviorData.AddCount("tab_text_audio_selected");
                }
            }
            else if (item == niRadio)
            {
                ShowContent(ContentType.Radio);
                BehaviorData.AddUsed("tab_radio_selected");
            }
        }
        private void ShowNewerGuide()
        {
            // The guide is shown once: the flag is cleared and saved only after the dialog
            // returns, so if ShowDialog throws, the flag stays set and the guide comes back on a
            // later start.
            if (!AppConfig.AppShowNewerGuide)
                return;
            MaskForm frm = new MaskForm();
            // The mask covers the whole main window and is pointed at the record button's center.
            frm.Bounds = this.Bounds;
            frm.ReferPoint = contentIndex.GetRecordButtonCenterPoint();
            frm.ShowDialog(this);
            AppConfig.AppShowNewerGuide = false;
            AppConfig.SaveConfigs();
        }

        private void BindRecEvents()
        {
            // Must be paired with UnBindRecEvents; unbinding happens only in OnFormClosing when
            // the close actually goes ahead.
            Rec.onStart += OnRecStart;
            Rec.onError += OnRecError;
            Rec.onPaused += OnRecPaused;
            Rec.onResume += OnRecResume;
            Rec.onStopped += OnRecStopped;
        }

        private void UnBindRecEvents()
        {
            Rec.onStart -= OnRecStart;
            Rec.onError -= OnRecError;
            Rec.onPaused -= OnRecPaused;
            Rec.onResume -= OnRecResume;
            Rec.onStopped -= OnRecStopped;
        }

        private void OnRecStart(string outputFile)
        {
            // Each Rec callback only wraps its icon work in SafeInvokeCallback; recording starts
            // the blink timer.
            MethodInvoker action = new MethodInvoker(() =>
            {
                StartNotifyIconTimer();
            });
            this.SafeInvokeCallback(action);
        }
        private void OnRecError(Zenvitor.RecordAudio.enumErrorCode erroCode, string message)
        {
            MethodInvoker action = new MethodInvoker(() =>
            {
                UpdateNotifyIcon();
            });
            this.SafeInvokeCallback(action);
        }
        private void OnRecPaused(long millisecond)
        {
            MethodInvoker action = new MethodInvoker(() =>
            {
                UpdateNotifyIcon();
            });
            this.SafeInvokeCallback(action);
        }
        private void OnRecResume()
        {
            MethodInvoker action = new MethodInvoker(() =>
            {
                UpdateNotifyIcon();
            });
            this.SafeInvokeCallback(action);
        }
        private void OnRecStopped(enumRecStopType stopType, string outputFile, bool fileDeleted, long duration, long size)
        {
            MethodInvoker action = new MethodInvoker(() =>
            {
                // The timer is stopped, and the tick count reset to 0, before the refresh, so the
                // final icon is AppIcon unless Rec still reports Paused.
                StopNotifyIconTimer();
                UpdateNotifyIcon();
            });
            this.SafeInvokeCallback(action);
        }

        private void StartNotifyIconTimer()
        {
            // Ticks every 400 ms. Each tick raises the count and refreshes the icon, so the icon
            // alternates and one full blink takes 800 ms.
            this.notifyIconTimer = new System.Timers.Timer();
            this.notifyIconTimer.Interval = 400;
            this.notifyIconTimer.Elapsed += (c, e) =>
            {
                this.notifyIconTimerTickCount++;
                UpdateNotifyIcon();
            };
            this.notifyIconTimer.Start();
        }
        private void StopNotifyIconTimer()
        {
            if (this.notifyIconTimer != null)
            {
                var timer = this.notifyIconTimer;
                timer.Stop();
                this.notifyIconTimer = null;
                timer.Dispose();
            }
            notifyIconTimerTickCount = 0;
        }
        private void UpdateNotifyIcon()
        {
            // Paused takes priority over blinking and shows the paused icon whatever the tick
            // count is.
            if (Rec.Status == enumRecState.Paused)
            {
                notifyIcon.Icon = ResMgr.Table.PausedIcon;
                return;
            }

            // Even counts show AppIcon and odd counts show RecordingIcon; for example, tick 1
            // shows RecordingIcon and tick 2 shows AppIcon.
            if (this.notifyIconTimerTickCount % 2 == 0)
            {
                notifyIcon.Icon = ResMgr.Table.AppIcon;
            }
            else
            {
                notifyIcon.Icon = ResMgr.Table.RecordingIcon;
            }
        }

        private void nimiShowMain_Click(object sender, EventArgs e)
        {
            ActivateMe();
        }

        private void nimiOptions_Click(object sender, EventArgs e)
        {
            // From the tray the Options form opens with a null owner, unlike the toolbar item,
            // which passes this form.
            OptionsForm.ShowForm(null, OptionsForm.ShowTab.General);
        }

        private void nimiAbout_Click(object sender, EventArgs e)
        {
            AboutForm.ShowForm(null);
        }

        private void nimiExit_Click(object sender, EventArgs e)
        {
            // The flag makes OnFormClosing skip both the exit confirmation and the hide to the
            // tray.
            directExiting = true;
            this.Close();
        }

        private void notifyIcon_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            ActivateMe();
        }

        private void btnBuy_Click(object sender, EventArgs e)
        {
            Account.DisplayPurchase();
        }

        private void pnlPlayer_VisibleChanged(object sender, EventArgs e)
        {
            UpdateFrameLayout();
        }

        private void pnlPlayer_SizeChanged(object sender, EventArgs e)
        {
            // Keeps the player control filling the strip, then calls Update so it repaints at the
            // new size right away.
            playerCtrl.Bounds = pnlPlayer.ClientRectangle;
            playerCtrl.Update();
        }

        private void OnContentIndexRecVolume()
        {
            // Same one-at-a-time pattern as ShowPlayModes; on close the field is cleared and focus
            // returns to the main form.
            if (recVolum != null)
            {
                return;
            }
            recVolum = new RecVolumeForm();
            recVolum.Owner = this;
            recVolum.FormClosed += (c, e) =>
            {
                this.recVolum = null;
                this.Focus();
            };
            var rt = contentIndex.RecVolumeBtnBounds;
            // Anchor is the top middle of the Index page's volume button; the other two pop-ups
            // below use their own buttons in the same way.
            var p = new Point(rt.Left + rt.Width / 2, rt.Top);
            recVolum.ShowAt(NoActiveShadowedForm.LocationReference.BottomCenter, p, this);
        }
        private void OnContentIndexRecAudioInput()
        {
            if (recInput != null)
            {
                return;
            }
            recInput = new RecAudioInputForm();
            recInput.Owner = this;
            recInput.FormClosed += (c, e) =>
            {
                this.recInput = null;
                this.Focus();
            };
            var rt = contentIndex.RecInputBtnBounds;
            var p = new Point(rt.Left + rt.Width / 2, rt.Top);
            recInput.ShowAt(NoActiveShadowedForm.LocationReference.BottomCenter, p, this);
        }
        private void OnContentIndexRecFormat()
        {
            if (recFormat != null)
            {
                return;
            }
            recFormat = new RecFormatForm();
            recFormat.Owner = this;
            recFormat.FormClosed += (c, e) =>
            {
                this.recFormat = null;
                this.Focus();
            };
            var rt = contentIndex.RecFormatBtnBounds;
            var p = new Point(rt.Left + rt.Width / 2, rt.Top);
            recFormat.ShowAt(NoActiveShadowedForm.LocationReference.BottomCenter, p, this);
        }

        private void toolMenuStrip_Opening(object sender, CancelEventArgs e)
        {
            // Recomputed on each opening, so account or config changes take effect without a
            // restart.
            tsmiRegister.Visible = !Account.UseAccount && !Program.StartedByUnlimited;
            tsmiLang.Visible = AppConfig.AppHideLang == 0 && !Program.StartedByUnlimited;
        }

        private void tsmiRegister_Click(object sender, EventArgs e)
        {
            if (!Account.UseAccount)
            {
                RegisterForm.ShowForm(this);
            }
        }

        private void tsmiOptions_Click(object sender, EventArgs e)
        {
            OptionsForm.ShowForm(this, OptionsForm.ShowTab.General);
        }

        private void tsmiFAQ_Click(object sender, EventArgs e)
        {
            // In the LorroTra version the targets shift: the FAQ item opens the user guide and the
            // Forum item opens the FAQ, which matches the Forum label set in OnLanguageChanged.
            if (App.IsLorroTraVersion)
            {
                FileManager.OpenWebUrl(Urls.UserGuide);
            }
            else
            {
                FileManager.OpenWebUrl(Urls.FAQ);
            }
        }

        private void tsmiForum_Click(object sender, EventArgs e)
        {
            if (App.IsLorroTraVersion)
            {
                FileManager.OpenWebUrl(Urls.FAQ);
            }
            else
            {
                FileManager.OpenWebUrl(Urls.Forum);
            }
        }

        private void tsmiSupport_Click(object sender, EventArgs e)
        {
            FileManager.OpenWebUrl(Urls.Support);
        }

        private void tsmiFeedback_Click(object sender, EventArgs e)
        {
            ShowFeedback();
        }

        private void tsmiCheckUpdate_Click(object sender, EventArgs e)
        {
            CheckUpdate(true);
        }

        private void tsmiAbout_Click(object sender, EventArgs e)
        {
            AboutForm.ShowForm(this);
        }

        private void tsmiConverter_Click(object sender, EventArgs e)
        {
            // Each tool dialog is modal to this form and is disposed by the using block once it
            // closes.
            using (ConvertorForm dlg = new ConvertorForm())
            {
                dlg.ShowDialog(this);
            }
        }

        private void tsmiEditor_Click(object sender, EventArgs e)
        {
            using (AudioEditorForm dlg = new AudioEditorForm())
            {
                dlg.ShowDialog(this);
            }
        }

        private void tsmiItunes_Click(object sender, EventArgs e)
        {
            iTunesForm.ShowForm(this);
        }

        private void tsmiVideoToMP3_Click(object sender, EventArgs e)
        {
            using (VideoToMP3Form dlg = new VideoToMP3Form())
            {
                // A confirmed conversion switches to the Download page and asks it for child tab
                // 0.
                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    ShowContent(ContentType.Download, 0);
                }
            }
        }

        private void tsmiID3Editor_Click(object sender, EventArgs e)
        {
            using (ID3EditForm dlg = new ID3EditForm())
            {
                dlg.ShowDialog(this);
            }
        }

        private void tsmiID3Identifier_Click(object sender, EventArgs e)
        {
            using (ID3IdentifierForm dlg = new ID3IdentifierForm())
            {
                dlg.ShowDialog(this);
            }
        }

        private void tsmiCDBurner_Click(object sender, EventArgs e)
        {
            using (CDBurnerForm dlg = new CDBurnerForm())
            {
                dlg.ShowDialog(this);
            }
        }

        private void tsmiCDRipper_Click(object sender, EventArgs e)
        {
            using (CDRipperForm dlg = new CDRipperForm())
            {
                dlg.ShowDialog(this);
            }
        }

        private void tsmiTask_Click(object sender, EventArgs e)
        {
            ScheduleForm.ShowForm(this);
        }

        private void InitContents()
        {
            this.contentIndex = new Zenvitor.AudioRecorder.Controls.IndexContent();
            this.contentLib = new Zenvitor.AudioRecorder.Controls.LibraryContent();
            this.contentSearch = new Zenvitor.AudioRecorder.Controls.SearchContent();
            this.contentDownload = new Zenvitor.AudioRecorder.Controls.DownloadContent();
            this.contentRadio = new Zenvitor.AudioRecorder.Controls.RadioContent();
            this.contentAudioText = new Zenvitor.AudioRecorder.Controls.AudioTextContent();
            BaseContent[] contents = new BaseContent[] { contentIndex, contentLib, contentSearch,
                contentDownload, contentAudioText, contentRadio};
            foreach (var item in contents)
            {
                // Every page starts hidden and docked to fill pnlContent; ShowContent later makes
                // exactly one of them visible.
                item.Dock = DockStyle.Fill;
                item.Visible = false;
                item.OwnerForm = this;
                this.pnlContent.Controls.Add(item);
                // OnInitialize runs after the page is added to pnlContent and its owner form is
                // set.
                item.OnInitialize();
            }
        }
        private void AdjustDpiSettings()
        {
            this.notifyIconMenu.ImageScalingSize = DpiHelper.GetScaledSize(18, 18);
            foreach(var item in this.notifyIconMenu.Items)
            {
                // The pattern match skips separators, so only real menu items get the scaled
                // padding; the scaled 18x18 image size replaces the designer's fixed value.
                if(item is ToolStripMenuItem menuItem)
                {
                    menuItem.Padding = DpiHelper.GetScaledPadding(0,4,0,4);
                }
            }
        }
        private void UpdateFrameLayout()
        {
            // Guards against calls made before InitializeComponent has created the panels.
            if (pnlRight == null || pnlContent == null || pnlPlayer == null)
            {
                return;
            }
            pnlRight.Location = new Point(pnlLeft.Right, this.Padding.Top);
            // The right panel fills the client area beside the left column, inside the form's top
            // and bottom padding. For example, with ClientSize 1020x668, pnlLeft 136 wide and
            // padding of 36 top and 0 bottom, it becomes 884x632.
            pnlRight.Size = new Size(this.ClientSize.Width - pnlLeft.Width,
                                    this.ClientSize.Height - this.Padding.Top - this.Padding.Bottom);
            pnlContent.Location = pnlRight.ClientRectangle.Location;
            if (pnlPlayer.Visible)
            {
                // The player strip is 64 pixels scaled by DPI and sits on the bottom edge; the
                // content takes the rest. At 96 DPI with the 884x632 example, the player sits at y
                // 568 and the content is 884x568.
                pnlPlayer.Size = new Size(pnlRight.ClientSize.Width, DpiHelper.GetScaledValue(64, ScaleXY.Y));
                pnlPlayer.Location = new Point(pnlRight.ClientRectangle.Left,
                    pnlRight.ClientRectangle.Bottom - pnlPlayer.Height);
                pnlContent.Size = new Size(pnlRight.ClientSize.Width, pnlRight.ClientSize.Height - pnlPlayer.Height);
            }
            else
            {
                pnlContent.Size = pnlRight.ClientSize;
            }
            // The buy button is placed against the account button, so it is repositioned whenever
            // the layout changes.
            UpdateBuyButton();
        }
        private void UpdateAudioTextTab()
        {
            this.niAudioText.Visible = AppConfig.AppAudioTextVisible;
            // 0 selects the audio-to-text images and label, and any other value selects
            // text-to-audio; the same value chooses the usage key in OnNavigationItemClicked.
            if (AppConfig.TextToAudioShowIndex == 0)
            {
                niAudioText.SetImages(ResMgr.Table.LeftAudioToTextNormal, ResMgr.Table.LeftAudioToTextHover);
                niAudioText.CustomText = LangEx.Get("AudioToText");
            }
            else
            {
                niAudioText.SetImages(ResMgr.Table.LeftTextToAudioNormal, ResMgr.Table.LeftTextToAudioHover);
                niAudioText.CustomText = LangEx.Get("TextToAudio");
            }
        }
        private void LoadVisualStyles()
        {
            notifyIconMenu.Font = Fonts.Font12;
            nimiShowMain.Font = nimiOptions.Font = nimiAbout.Font = nimiExit.Font = Fonts.Font12;
            notifyIcon.Icon = ResMgr.Table.AppIcon;
            notifyIconMenu.Renderer = new NotifyIconToolStripRender();
            nimiShowMain.Image = ResMgr.Table.Logo18;
            nimiOptions.Image = ResMgr.Table.OptionNormal;
            nimiAbout.Image = ResMgr.Table.AboutNormal;
            nimiExit.Image = ResMgr.Table.EditorCloseNormal;

            pnlLeft.BackColor = ResMgr.Table.NavigationBackColor;
            niRecord.SetImages(ResMgr.Table.LeftRecorderNormal, ResMgr.Table.LeftRecorderHover);
            niLibrary.SetImages(ResMgr.Table.LeftLibraryNormal, ResMgr.Table.LeftLibraryHover);
            niSearch.SetImages(ResMgr.Table.LeftSearchNormal, ResMgr.Table.LeftSearchHover);
            niDownload.SetImages(ResMgr.Table.LeftDownloadNormal, ResMgr.Table.LeftDownloadHover);
            // The audio-text tab's images are left to UpdateAudioTextTab, because they depend on a
            // config value that can change at run time.
            niRadio.SetImages(ResMgr.Table.LeftRadioNormal, ResMgr.Table.LeftRadioHover);

            // Both drop-down menus share one renderer instance and one DPI-scaled image size.
            toolMenuStrip.Renderer = mainMenuStrip.Renderer = new ContentMenuRender();
            toolMenuStrip.ImageScalingSize = mainMenuStrip.ImageScalingSize = DpiHelper.GetScaledSize(18, 18);
            tsmiConverter.SetImages(ResMgr.Table.AudioConvertorNormal, ResMgr.Table.AudioConvertorHover);
            tsmiEditor.SetImages(ResMgr.Table.AudioEditorNormal, ResMgr.Table.AudioEditorHover);
            tsmiItunes.SetImages(ResMgr.Table.ToiTunesNormal, ResMgr.Table.ToiTunesHover);
            tsmiVideoToMP3.SetImages(ResMgr.Table.VideoToMP3Normal, ResMgr.Table.VideoToMP3Hover);
            tsmiID3Editor.SetImages(ResMgr.Table.MenuID3EditorNormal, ResMgr.Table.MenuID3EditorHover);
            tsmiID3Identifier.SetImages(ResMgr.Table.MenuID3IdentifyNormal, ResMgr.Table.MenuID3IdentifyHover);
            tsmiCDBurner.SetImages(ResMgr.Table.MenuCDBurnerNormal, ResMgr.Table.MenuCDBurnerHover);
            tsmiCDRipper.SetImages(ResMgr.Table.MenuCDRipperNormal, ResMgr.Table.MenuCDRipperHover);
            tsmiTask.SetImages(ResMgr.Table.TaskNormal, ResMgr.Table.TaskHover);

            tsmiOptions.SetImages(ResMgr.Table.OptionNormal, ResMgr.Table.OptionHover);
            tsmiRegister.SetImages(ResMgr.Table.RegisterNormal, ResMgr.Table.RegisterHover);
            tsmiCheckUpdate.SetImages(ResMgr.Table.CheckUpdateNormal, ResMgr.Table.CheckUpdateHover);
            tsmiFAQ.SetImages(ResMgr.Table.UserGuideNormal, ResMgr.Table.UserGuideHover);
            tsmiForum.SetImages(ResMgr.Table.ForumNormal, ResMgr.Table.ForumHover);

            UpdateAudioTextTab();

            btnBuy.ImageSize = DpiHelper.GetScaledSize(16, 16);
            btnBuy.SetImages(ResMgr.Table.PurchaseNormal, ResMgr.Table.PurchaseHover, ResMgr.Table.PurchaseDown);
        }
        private void UpdateBuyButton()
        {
            // Also hidden for the DrateVan build and when PurchaseType is "3", whatever the
            // account state.
            btnBuy.Visible = !Account.IsActived && !App.IsDrateVan && AppConfig.PurchaseType != "3";
            // Shows Renew for a logged-in but not activated account, and OrderNow otherwise.
            btnBuy.TextStr = Account.IsLogged && !Account.IsActived ? LangEx.Get("Renew") : LangEx.Get("OrderNow");
            var rt = this.GetAccountButtonRect();
            // Width is recomputed from the new text before positioning, so the button's right edge
            // meets the account button's left edge, centered vertically. For example, an account
            // rect at left 900, top 5 and height 30 with a 120x20 button gives location (780, 10).
            btnBuy.UpdateWidth();
            btnBuy.Location = new Point(rt.Left - btnBuy.Width, rt.Top + (rt.Height - btnBuy.Height) / 2);
        }
        private void OnLanguageChanged()
        {
            // The window and tray titles use App.Name instead of a translated string.
            this.Text = App.Name;
            notifyIcon.Text = App.Name;
            niRecord.CustomText = LangEx.Get("Record");
            niLibrary.CustomText = LangEx.Get("Library");
            niSearch.CustomText = LangEx.Get("SearchTitle");
            niDownload.CustomText = LangEx.Get("Download");
            niRadio.CustomText = LangEx.Get("Radio");

            nimiShowMain.Text = LangEx.Get("ShowMainWindow");
            nimiOptions.Text = LangEx.Get("Settings");
            nimiAbout.Text = LangEx.Get("About");
            nimiExit.Text = LangEx.Get("Exit");

            tsmiConverter.Text = LangEx.Get("AudioConverter") + "...";
            tsmiEditor.Text = LangEx.Get("EditorTitle") + "...";
            tsmiItunes.Text = LangEx.Get("iTunesTitle") + "...";
            tsmiVideoToMP3.Text = LangEx.Get("video2mp3Title") + "...";
            tsmiID3Identifier.Text = LangEx.Get("ID3TagsTagsIdentify") + "...";
            tsmiID3Editor.Text = LangEx.Get("ID3") + "...";
            tsmiCDBurner.Text = LangEx.Get("CDBurner") + "...";
            tsmiCDRipper.Text = LangEx.Get("CDRipper") + "...";
            tsmiTask.Text = LangEx.Get("ScheduleTaskTitle") + "...";

            tsmiOptions.Text = LangEx.Get("Settings") + "...";
            tsmiSupport.Text = LangEx.Get("Support");
            tsmiRegister.Text = LangEx.Get("Register");
            tsmiCheckUpdate.Text = LangEx.Get("CheckforUpdates");
            tsmiAbout.Text = LangEx.Get("About");
            tsmiHelp.Text = LangEx.Get("Help");
            tsmiFeedback.Text = LangEx.Get("Feedback");
            tsmiFAQ.Text = LangEx.Get("UserGuide");
            tsmiLang.Text = LangEx.Get("Language");
            // In the LorroTra version the Forum item opens the FAQ, so it gets a FAQ label: the
            // Japanese text when the app language is Japanese, and "FAQ" otherwise.
            if (!App.IsLorroTraVersion)
            {
                tsmiForum.Text = LangEx.Get("Forum");
            }
            else
            {
                tsmiForum.Text = (AppConfig.AppLanguage == "Japanese") ? "よくある質問" : "FAQ";
            }

            // Translated text changes the buy button's width and the audio-text label, so both are
            // refreshed after every language change.
            UpdateBuyButton();
            UpdateAudioTextTab();
        }
    }
}
