using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using Zenvitor.AudioRecorder.Controls;
using Zenvitor.AudioPlayer;
using Zenvitor.CommUtilities.Native;

namespace Zenvitor.AudioRecorder.Tests
{
    public class StartTests
    {
        public StartTests()
        {
            TestEnv.NewFolder();
        }

        private static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
        }

        private static object CallProgram(string name)
        {
            return typeof(Program).GetMethod(name, BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, null);
        }

        /// <summary>
        /// Program.Main's order: settings, CommNative.Init (which creates the main form for its
        /// handle), language packs, recorder, player, downloads, schedule; then the form shows.
        /// The six navigation items switch the pages, and the player strip shows on all but Record.
        /// </summary>
        [Fact]
        public void MainFormStartsAsProgramMainAndSwitchesThroughTheSixPages()
        {
            AppConfig.LoadConfigs();
            bool guide = AppConfig.AppShowNewerGuide;
            bool update = AppConfig.AppCheckUdpateStartup;
            AppConfig.AppShowNewerGuide = false;
            AppConfig.AppCheckUdpateStartup = false;
            AudioRecorderForm form = null;
            // With the guide and the update check off, nothing may open a window at the start; a
            // dialog that does is noted and closed so that it cannot block the UI thread.
            var unexpected = new List<string>();
            List<Form> before = null;
            Timer watch = null;
            try
            {
                TestEnv.OnUI(() =>
                {
                    watch = new Timer { Interval = 200 };
                    watch.Tick += (s, e) =>
                    {
                        foreach (var f in Application.OpenForms.Cast<Form>().Where(f => f.Visible && f != form && (before == null || !before.Contains(f))).ToList())
                        {
                            if (before != null)
                            {
                                unexpected.Add(f.GetType().Name);
                            }
                            f.Close();
                        }
                    };
                    watch.Start();
                    // A main form another test made leaves by the tray's Exit (its own start
                    // steps still queued run first), so this one starts afresh as in Program.Main.
                    var field = typeof(AudioRecorderForm).GetField("instance", BindingFlags.Static | BindingFlags.NonPublic);
                    var earlier = (AudioRecorderForm)field.GetValue(null);
                    if (earlier != null)
                    {
                        Application.DoEvents();
                        typeof(AudioRecorderForm).GetMethod("nimiExit_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(earlier, new object[] { null, EventArgs.Empty });
                        field.SetValue(null, null);
                    }
                    before = Application.OpenForms.Cast<Form>().ToList();
                    CommNative.Init((CommAppInfo)CallProgram("GetCommAppNativeInfo"), (CommProductInfo)CallProgram("GetCommProductNativeInfo"),
                        (CommWindowInfo)CallProgram("GetCommWindowNativeInfo"));
                    LangHelper.Initilize();
                    RecordEnv.InitRecorder();
                    // Once a process, as in Program.Main: another test may have done it already.
                    var played = (Delegate)typeof(Player).GetField("onPlayStateChanged", BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public).GetValue(null);
                    if (played == null || !played.GetInvocationList().Any(d => d.Method.DeclaringType == typeof(PlayerHelper)))
                    {
                        PlayerHelper.Initialize();
                    }
                    DownloadHelper.Initialize();
                    ScheduleTaskHelper.Initialize();
                    form = AudioRecorderForm.Instance;
                    Assert.True(form.IsHandleCreated);
                    form.Show();
                });

                var onClick = typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic);
                string[] items = { "niRecord", "niLibrary", "niSearch", "niDownload", "niRadio", "niAudioText" };
                string[] pages = { "contentIndex", "contentLib", "contentSearch", "contentDownload", "contentRadio", "contentAudioText" };
                string[] keys = { "Record", "Library", "SearchTitle", "Download", "Radio", "AudioToText" };
                // Forward, then back to Record, so each page is left as well as entered.
                int[] order = { 1, 2, 3, 4, 5, 0 };
                TestEnv.OnUI(() =>
                {
                    Assert.Equal(App.Name, form.Text);
                    for (int i = 0; i < items.Length; i++)
                    {
                        // The form was made before the language packs loaded; its texts must be the pack's.
                        string text = Field<NavigationItem>(form, items[i]).CustomText;
                        Assert.Equal(LangEx.Get(keys[i]), text);
                        Assert.DoesNotContain("#", text);
                    }
                    Assert.True(Field<BaseContent>(form, "contentIndex").Visible);
                    Assert.False(Field<Control>(form, "pnlPlayer").Visible);
                });
                foreach (int k in order)
                {
                    TestEnv.OnUI(() =>
                    {
                        onClick.Invoke(Field<NavigationItem>(form, items[k]), new object[] { EventArgs.Empty });
                        Application.DoEvents();
                        for (int i = 0; i < pages.Length; i++)
                        {
                            Assert.Equal(i == k, Field<BaseContent>(form, pages[i]).Visible);
                            Assert.Equal(i == k, Field<NavigationItem>(form, items[i]).IsChecked);
                        }
                        Assert.Equal(k != 0, Field<Control>(form, "pnlPlayer").Visible);
                    });
                }
                Assert.Empty(unexpected);
            }
            finally
            {
                // The main form is a singleton the pages call back into: it goes to the tray
                // (hidden), as the program does, rather than being disposed under them.
                TestEnv.OnUI(() =>
                {
                    watch?.Dispose();
                    if (form != null)
                    {
                        form.Hide();
                        Field<NotifyIcon>(form, "notifyIcon").Visible = false;
                    }
                });
                AppConfig.AppShowNewerGuide = guide;
                AppConfig.AppCheckUdpateStartup = update;
            }
        }
    }
}
