/*
 * Exercises the recorder's application core through its public statics and, by reflection, through
 * private handlers and fields. It covers settings saved to and read from the INI file, the options
 * dialog, language packs, the first-run mask, trial counting across the settings file and the
 * registry, registration, and global hotkeys. AppConfig, Limit, LangEx and HotkeyHelper are static
 * and shared by every test in the process. So the tests that change them read the current values
 * first, change them inside try, and put them back in finally. Dialogs the code opens are closed
 * by a timer or a helper, so the test thread is not left waiting for a user.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;
using Zenvitor.CommUtilities.Native;

namespace Zenvitor.AudioRecorder.Tests
{
    public class AppCoreTests
    {
        /// <summary>
        /// xUnit builds a new instance for every test, so TestEnv.NewFolder runs once before each
        /// test method.
        /// </summary>
        public AppCoreTests()
        {
            TestEnv.NewFolder();
        }

        [Fact]
        public void SettingsSurviveSaveAndLoadAndAnnounceChanges()
        {
            // These three values are kept so finally can put them back and save them; otherwise
            // later tests would inherit a 320 bitrate and a flipped hotkey switch.
            string dir = AppConfig.RecOutputDir;
            int bitrate = AppConfig.RecAudioBitrate;
            bool hotkeys = AppConfig.HotkeyEnabled;
            var changed = new List<string>();
            // Records each announced property name in order, so the assertion below can check both
            // which events came and their sequence.
            Action<string> onChanged = name => changed.Add(name);
            AppConfig.PropertyChanged += onChanged;
            try
            {
                // a folder with spaces, '=' and Chinese, as a user may choose
                string folder = Path.Combine(TestEnv.NewFolder(), "我的 录音=1");
                AppConfig.RecOutputDir = folder;
                AppConfig.RecAudioBitrate = 320;
                AppConfig.HotkeyEnabled = !hotkeys;
                // The expected order is the order of the three assignments above, one event for
                // each setter given a new value.
                Assert.Equal(new[] { "RecOutputDir", "RecAudioBitrate", "HotkeyEnabled" }, changed);
                // the same value again is no change
                AppConfig.RecAudioBitrate = 320;
                // Still three: assigning 320 when the bitrate already is 320 raises no event.
                Assert.Equal(3, changed.Count);

                // The file now holds folder, 320 and !hotkeys; the memory values are then
                // overwritten so only a real read from the file can bring them back.
                AppConfig.SaveConfigs();
                AppConfig.RecOutputDir = "elsewhere";
                AppConfig.RecAudioBitrate = 64;
                AppConfig.HotkeyEnabled = hotkeys;
                // the next start reads the file
                AppConfig.LoadConfigs();
                // The path with spaces, '=' and Chinese must come back unchanged, so the file
                // format has to keep such characters within one value.
                Assert.Equal(folder, AppConfig.RecOutputDir);
                Assert.Equal(320, AppConfig.RecAudioBitrate);
                Assert.Equal(!hotkeys, AppConfig.HotkeyEnabled);
            }
            finally
            {
                // The handler is removed first, so the restoring assignments are not recorded and
                // the list does not outlive the test.
                AppConfig.PropertyChanged -= onChanged;
                AppConfig.RecOutputDir = dir;
                AppConfig.RecAudioBitrate = bitrate;
                AppConfig.HotkeyEnabled = hotkeys;
                // Saving makes the file match the restored values again.
                AppConfig.SaveConfigs();
            }
        }

        /// <summary>
        /// Options' "Reset warnings" turns the warnings back on, the exit confirmation too, and OK
        /// afterwards keeps them (OK saves what the boxes show).
        /// </summary>
        [Fact]
        public void ResetWarningsInOptionsIsKeptByOk()
        {
            // OK registers the hotkeys again through the main form; the settings file is put back
            // afterwards, as OK writes every page of the dialog.
            TestEnv.MainForm();
            // Saving first makes the file match memory, so the bytes kept here are exactly what
            // finally writes back.
            AppConfig.SaveConfigs();
            byte[] kept = File.ReadAllBytes(AppConfig.IniFilePath);
            const BindingFlags hidden = BindingFlags.Instance | BindingFlags.NonPublic;
            // Invokes a private click handler by name with a null sender and empty EventArgs, as
            // the wired-up event would, without a real mouse click.
            Action<OptionsForm, string> click = (form, handler) => typeof(OptionsForm).GetMethod(handler, hidden).Invoke(form, new object[] { null, EventArgs.Empty });
            OptionsForm options = null;
            Timer answer = null;
            // Counts message boxes the timer closed; exactly one is expected, from Reset warnings.
            int told = 0;
            try
            {
                AppConfig.AppExitConfirm = false;
                AppConfig.ConvertShowFinishTip = false;
                TestEnv.OnUI(() =>
                {
                    // Every 50 ms the timer closes any visible MessageBoxForm; without it, a box
                    // opened by the handlers would wait for a user and this OnUI call would not
                    // return.
                    answer = new Timer { Interval = 50 };
                    answer.Tick += (s, e) =>
                    {
                        // ToList copies the forms first, because Close removes a form from
                        // Application.OpenForms while the loop would still be enumerating it.
                        foreach (var box in Application.OpenForms.OfType<MessageBoxForm>().Where(f => f.Visible).ToList())
                        {
                            told++;
                            box.Close();
                        }
                    };
                    answer.Start();
                    // CreateInstance with nonPublic true can also reach a non-public constructor.
                    options = (OptionsForm)Activator.CreateInstance(typeof(OptionsForm), true);
                    options.Show();
                    click(options, "btnResetDlgWarning_Click");
                    click(options, "btnOK_Click");
                });
                // One box in total: the Reset warnings confirmation. Any other box shown by either
                // handler would raise told above 1.
                Assert.Equal(1, told);
                Assert.True(AppConfig.AppExitConfirm);
                Assert.True(AppConfig.ConvertShowFinishTip);
                // Reloading from the file shows that OK saved the reset to disk and did not only
                // keep it in memory.
                AppConfig.LoadConfigs();
                Assert.True(AppConfig.AppExitConfirm);
            }
            finally
            {
                TestEnv.OnUI(() =>
                {
                    // Both objects were made inside OnUI, so they are disposed there too.
                    answer?.Dispose();
                    options?.Dispose();
                });
                // Writing the kept bytes and reloading undoes every page OK saved, hotkeys and
                // both warning flags included.
                File.WriteAllBytes(AppConfig.IniFilePath, kept);
                AppConfig.LoadConfigs();
            }
        }

        [Fact]
        public void DamagedOrMissingSettingsGiveTheDefaults()
        {
            // The raw texts are kept so finally can write the two entries back exactly as they
            // were.
            string bitrate = AppConfig.ReadIniStrValue("Settings", "RecAudioBitrate");
            string confirm = AppConfig.ReadIniStrValue("Settings", "AppExitConfirm");
            try
            {
                // "loud" is not a number and an empty AppExitConfirm is not a boolean; LoadConfigs
                // must fall back to 128 and true instead of failing.
                AppConfig.WriteIniStrValue("Settings", "RecAudioBitrate", "loud");
                AppConfig.WriteIniStrValue("Settings", "AppExitConfirm", "");
                AppConfig.LoadConfigs();
                Assert.Equal(128, AppConfig.RecAudioBitrate);
                Assert.True(AppConfig.AppExitConfirm);
                // a value can't add a line of its own to the file
                AppConfig.WriteIniStrValue("Settings", "RecAudioBitrate", "1\r\nAppExitConfirm=False");
                AppConfig.LoadConfigs();
                // If the CR LF were stored literally, "AppExitConfirm=False" would become its own
                // line and be read back as false.
                Assert.True(AppConfig.AppExitConfirm);
            }
            finally
            {
                AppConfig.WriteIniStrValue("Settings", "RecAudioBitrate", bitrate);
                AppConfig.WriteIniStrValue("Settings", "AppExitConfirm", confirm);
                // Reloading after the restore brings the memory values back in line with the file.
                AppConfig.LoadConfigs();
            }
        }

        [Fact]
        public void LanguageFollowsTheSettingFallsBackToEnglishAndSwitches()
        {
            // LangHelper changes all three: the stored choice, LangEx's initialised flag and the
            // loaded pack. Each is kept so finally can restore it.
            string setting = AppConfig.AppLanguage;
            bool initialized = LangEx.LangInitialized;
            string current = Lang.CurrentLanguageName;
            try
            {
                TestEnv.OnUI(() =>
                {
                    AppConfig.AppLanguage = "ChineseSimplified";
                    // Initilize follows AppConfig.AppLanguage, so the setting is changed before
                    // each call.
                    LangHelper.Initilize();
                    Assert.Equal("ChineseSimplified", LangHelper.CurLangInfo.LanguageName);
                    Assert.Equal("录音", LangEx.Get("Record"));

                    // a pack that is not there: English, and the setting follows
                    AppConfig.AppLanguage = "Klingon";
                    LangHelper.Initilize();
                    Assert.Equal("English", LangHelper.CurLangInfo.LanguageName);
                    // The fallback also writes English into AppLanguage, besides loading the
                    // English pack.
                    Assert.Equal("English", AppConfig.AppLanguage);
                    Assert.Equal("Record", LangEx.Get("Record"));

                    // the tool menu's choice, kept for the next start
                    LangHelper.ChangeLanguage("ChineseSimplified");
                    Assert.Equal("录音", LangEx.Get("Record"));
                    Assert.Equal("ChineseSimplified", AppConfig.AppLanguage);
                    LangHelper.ChangeLanguage("English");
                    Assert.Equal("Record", LangEx.Get("Record"));
                    Assert.Equal("English", AppConfig.AppLanguage);
                });
            }
            finally
            {
                TestEnv.OnUI(() =>
                {
                    // current may be null when no pack had been loaded before the test; English is
                    // then used.
                    LangHelper.ChangeLanguage(current ?? "English");
                    AppConfig.AppLanguage = setting;
                    LangEx.LangInitialized = initialized;
                });
            }
        }

        [Fact]
        public void EveryTextTheCodeAsksForIsInBothPacks()
        {
            // Five levels above the test build folder is the repository root, whose src folder
            // holds the program's sources and its Lang packs.
            string src = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", "..", "..", "src"));
            // Only literal keys are collected: the pattern matches LangEx.Get with one quoted
            // argument containing no quote, so keys built at run time are not checked.
            var keys = Directory.GetFiles(src, "*.cs", SearchOption.AllDirectories)
                .SelectMany(f => Regex.Matches(File.ReadAllText(f), "LangEx\\.Get\\(\"([^\"]+)\"\\)").Cast<Match>())
                .Select(m => m.Groups[1].Value).Distinct().ToList();
            // A floor of 300 keys catches a wrong path or a pattern that matches nothing, either
            // of which would make the loop below pass with nothing checked.
            Assert.True(keys.Count > 300);
            foreach (string pack in new[] { "English", "ChineseSimplified" })
            {
                // A pack line defines a key when it contains '=' and does not start with ';'; the
                // key is the trimmed text before the first '='.
                var defined = new HashSet<string>(File.ReadAllLines(Path.Combine(src, "Lang", pack + ".lang"))
                    .Where(l => l.Contains("=") && !l.StartsWith(";")).Select(l => l.Substring(0, l.IndexOf('=')).Trim()));
                // Each missing key is prefixed with its pack name, so one failure lists every
                // "pack: key" pair at once.
                Assert.Empty(keys.Where(k => !defined.Contains(k)).Select(k => pack + ": " + k));
            }
        }

        [Fact]
        public void FirstRunGuideLetsTheWindowBelowShow()
        {
            Form below = null;
            MaskForm mask = null;
            // Copies the single screen pixel at (110,110), 10 pixels inside the red form placed at
            // (100,100), and returns its colour through OnUI.
            Func<Color> pixel = () => TestEnv.OnUI(() =>
            {
                using (var shot = new Bitmap(1, 1))
                {
                    using (Graphics g = Graphics.FromImage(shot))
                    {
                        g.CopyFromScreen(110, 110, 0, 0, new Size(1, 1));
                    }
                    return shot.GetPixel(0, 0);
                }
            });
            try
            {
                TestEnv.OnUI(() =>
                {
                    below = new Form { FormBorderStyle = FormBorderStyle.None, BackColor = Color.Red, StartPosition = FormStartPosition.Manual, Bounds = new Rectangle(100, 100, 400, 300) };
                    below.Show();
                });
                // Waits up to 3 s until the red form really shows on screen; otherwise the second
                // check could be comparing against the desktop.
                Assert.True(TestEnv.WaitFor(() => pixel().ToArgb() == Color.Red.ToArgb(), 3000));
                TestEnv.OnUI(() =>
                {
                    // The mask gets exactly the red form's bounds and is owned by it, so it stays
                    // above it; ReferPoint (300,350) lies well away from the sampled pixel.
                    mask = new MaskForm { Bounds = below.Bounds, ReferPoint = new Point(300, 350) };
                    mask.Show(below);
                });
                // a light veil over the red window: neither red nor plain white
                Assert.True(TestEnv.WaitFor(() => { Color c = pixel(); return c.R > 200 && c.G > 60 && c.G < 200; }, 3000), pixel().ToString());
            }
            finally
            {
                TestEnv.OnUI(() =>
                {
                    mask?.Dispose();
                    below?.Dispose();
                });
            }
        }

        [Fact]
        public void TrialCountSurvivesARestartAndBothStoresMustBeCleared()
        {
            // Limit keeps the count in the settings file and in the registry ($HOME/.mono/registry
            // under Mono) and takes the larger; the registry copy is put back afterwards.
            const string regPath = @"Software\" + "AudioRecorder";
            // restart reloads the settings and sets the private count field to -1, which this test
            // uses to make Limit act as on a fresh start.
            const string regName = "AudioToText.Finished";
            string iniOld = AppConfig.ReadIniStrValue("AudioToText", "Finished");
            // A null result, from a missing key or a missing value, is remembered so finally
            // deletes the value instead of writing one.
            object regOld = Registry.CurrentUser.OpenSubKey(regPath)?.GetValue(regName);
            FieldInfo count = typeof(Limit).GetField("finishedCountAudioToText", BindingFlags.Static | BindingFlags.NonPublic);
            Action restart = () =>
            {
                AppConfig.LoadConfigs();
                count.SetValue(null, -1);
            };
            try
            {
                // Both stores are emptied so the count starts from zero; DeleteValue with false
                // raises no error when the value is absent.
                AppConfig.WriteIniStrValue("AudioToText", "Finished", "");
                using (var key = Registry.CurrentUser.CreateSubKey(regPath))
                {
                    key.DeleteValue(regName, false);
                }
                restart();
                // The trial limits checked below apply while the program is unregistered.
                Assert.False(RegisterMgr.IsRegistered);
                Assert.Equal(Limit.MaxCountAudioToTextTrial, Limit.LeftCountAudioToTextTrial);

                Limit.IncreaseFinishCount(Limit.LimitType.AudioToText);
                Limit.IncreaseFinishCount(Limit.LimitType.AudioToText);
                restart();
                // Two finished conversions leave Max minus 2; for example, a limit of 5 would
                // leave 3. The count comes back after the restart.
                Assert.Equal(Limit.MaxCountAudioToTextTrial - 2, Limit.LeftCountAudioToTextTrial);

                // clearing or spoiling the settings file alone gives no trials back
                AppConfig.WriteIniStrValue("AudioToText", "Finished", "0");
                restart();
                // Still Max minus 2: the registry holds 2, and the larger of 0 and 2 is used.
                Assert.Equal(Limit.MaxCountAudioToTextTrial - 2, Limit.LeftCountAudioToTextTrial);

                // Uses up the remaining trials; each one before the limit must still be allowed.
                while (Limit.LeftCountAudioToTextTrial > 0)
                {
                    Assert.True(Limit.CanAudioToTextMore);
                    Limit.IncreaseFinishCount(Limit.LimitType.AudioToText);
                }
                restart();
                // After a restart, the exhausted count is read back from the stores, so no
                // conversion is allowed.
                Assert.False(Limit.CanAudioToTextMore);
            }
            finally
            {
                AppConfig.WriteIniStrValue("AudioToText", "Finished", iniOld);
                using (var key = Registry.CurrentUser.CreateSubKey(regPath))
                {
                    // Deleting, rather than writing a null, leaves the registry as it was when the
                    // value did not exist before.
                    if (regOld == null)
                    {
                        key.DeleteValue(regName, false);
                    }
                    else
                    {
                        key.SetValue(regName, regOld);
                    }
                }
                // One more restart makes Limit's cached count match the restored stores.
                restart();
            }
        }

        /// <summary>
        /// RegisterForm: an e-mail and a code typed and Register pressed; the licence
        /// stand-in refuses the code, so the form says the code is invalid, stays open and the
        /// program stays unregistered.
        /// </summary>
        [Fact]
        public void RegisterFormRefusesACodeWithTheInvalidCodeMessage()
        {
            const BindingFlags hidden = BindingFlags.NonPublic | BindingFlags.Instance;
            RegisterForm form = null;
            // The using block wraps the try, so the answerer is disposed only after finally has
            // closed the form.
            using (var answerer = new DialogAnswerer())
            {
                try
                {
                    TestEnv.OnUI(() =>
                    {
                        form = new RegisterForm();
                        form.Show();
                        ((TextBox)typeof(RegisterForm).GetField("txtEmail", hidden).GetValue(form)).Text = "user@example.com";
                        ((TextBox)typeof(RegisterForm).GetField("txtCode", hidden).GetValue(form)).Text = "ABCD-EFGH-IJKL-MNOP";
                        var register = (Button)typeof(RegisterForm).GetField("btnRegister", hidden).GetValue(form);
                        // Button.PerformClick does nothing on a disabled button, so the click
                        // below would test nothing unless Register is enabled here.
                        Assert.True(register.Enabled);
                        register.PerformClick();
                    });
                    // Exactly one message, the text LangEx gives for InvalidCode, so the check
                    // holds whichever language is loaded.
                    Assert.Equal(new[] { LangEx.Get("InvalidCode") }, answerer.Messages);
                    Assert.True(TestEnv.OnUI(() => form.Visible));
                    Assert.False(RegisterMgr.IsRegistered);
                    // The shown e-mail stays empty, so nothing from the refused attempt was
                    // stored.
                    Assert.Equal("", RegisterMgr.GetRegisteredEmailShown());
                }
                finally
                {
                    if (form != null)
                    {
                        TestEnv.OnUI(() => form.Close());
                    }
                }
            }
        }

        [Fact]
        public void HotkeyTextsGiveTheirModifiersAndKey()
        {
            // the texts Options stores: modifiers, then A-Z or F1-F12, or "None"
            Assert.Equal(Keys.Control | Keys.Shift, HotkeyHelper.GetHotkeyModifiersFromString("Ctrl+Shift+R"));
            Assert.Equal(Keys.R, HotkeyHelper.GetHotkeyFromString("Ctrl+Shift+R"));
            Assert.Equal(Keys.Alt, HotkeyHelper.GetHotkeyModifiersFromString("Alt+F5"));
            Assert.Equal(Keys.F5, HotkeyHelper.GetHotkeyFromString("Alt+F5"));
            Assert.Equal(Keys.Control | Keys.Shift | Keys.Alt, HotkeyHelper.GetHotkeyModifiersFromString("Ctrl+Shift+Alt+F12"));
            // A text with no modifiers gives Keys.None for the modifier part.
            Assert.Equal(Keys.None, HotkeyHelper.GetHotkeyModifiersFromString("F12"));
            Assert.Equal(Keys.F12, HotkeyHelper.GetHotkeyFromString("F12"));
            Assert.Equal(Keys.None, HotkeyHelper.GetHotkeyFromString("None"));
            // "None" and a trailing '+' with no key both give Keys.None.
            Assert.Equal(Keys.None, HotkeyHelper.GetHotkeyFromString("Ctrl+Shift+"));
        }

        [Fact]
        public void HotkeysRegisterOnceAndAClashIsNamed()
        {
            TestEnv.OnUI(() =>
            {
                using (var form = new Form())
                {
                    // The same chord, Ctrl+Alt+Q, is listed twice, and RecStop is "None"; the
                    // second use of the chord cannot register beside the first.
                    var keys = new List<HotkeyInfo>
                    {
                        new HotkeyInfo("RecStart", "Start", "Ctrl+Alt+Q", null),
                        new HotkeyInfo("RecStop", "Stop", "None", null),
                        new HotkeyInfo("RecPauseResume", "Pause", "Ctrl+Alt+Q", null),
                    };
                    try
                    {
                        // RegisterHotkeys returns false when any entry fails, while the first
                        // Ctrl+Alt+Q stays registered.
                        Assert.False(HotkeyHelper.RegisterHotkeys(form.Handle, keys));
                        Assert.True(keys[0].registeredOK);
                        Assert.False(keys[2].registeredOK);
                        // GetFailedKeyNames includes the clashing chord's text.
                        Assert.Contains("Ctrl+Alt+Q", HotkeyHelper.GetFailedKeyNames());
                    }
                    finally
                    {
                        // Unregistering in finally keeps the chord from staying registered for
                        // later tests, even when an assertion fails.
                        HotkeyHelper.UnRegisterHotkeys();
                    }
                    // once unregistered the key is free again
                    try
                    {
                        // Only the first entry now; it succeeds, showing UnRegisterHotkeys
                        // released the chord.
                        Assert.True(HotkeyHelper.RegisterHotkeys(form.Handle, keys.Take(1).ToList()));
                    }
                    finally
                    {
                        HotkeyHelper.UnRegisterHotkeys();
                    }
                }
            });
        }
    }
}
