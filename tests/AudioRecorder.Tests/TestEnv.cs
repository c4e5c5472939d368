using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Zenvitor.AudioRecorder.Tests
{
    /// <summary>
    /// Points the program's user data folder at a temporary folder before any settings are read,
    /// and runs window code on one UI thread shared by all tests.
    /// </summary>
    internal static class TestEnv
    {
        public static readonly string DataDir = Path.Combine(Path.GetTempPath(), "AudioRecorderTests-" + Guid.NewGuid().ToString("N"));

        private static Control uiControl;

        static TestEnv()
        {
            Directory.CreateDirectory(DataDir);
            Environment.SetEnvironmentVariable("AudioRecorderUserAppDataPath", DataDir);
            // A main form that tests show must open no first-run guide, update dialog or hotkey
            // message on its own (the main forms of several tests would claim the same keys): a
            // modal one would block the UI thread for the tests after it.
            AppConfig.AppShowNewerGuide = false;
            AppConfig.AppCheckUdpateStartup = false;
            AppConfig.HotkeyEnabled = false;
            AppConfig.SaveConfigs();
        }

        public static string NewFolder()
        {
            string dir = Path.Combine(DataDir, Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        /// <summary>
        /// Runs f on the UI thread (a message loop started on first use) and returns its result.
        /// </summary>
        public static T OnUI<T>(Func<T> f)
        {
            lock (DataDir)
            {
                if (uiControl == null)
                {
                    var ready = new ManualResetEvent(false);
                    var thread = new Thread(() =>
                    {
                        uiControl = new Control();
                        uiControl.CreateControl();
                        ready.Set();
                        Application.Run();
                    });
                    thread.IsBackground = true;
                    thread.SetApartmentState(ApartmentState.STA);
                    thread.Start();
                    ready.WaitOne();
                }
            }
            return (T)uiControl.Invoke(f);
        }

        public static void OnUI(Action a)
        {
            OnUI<object>(() => { a(); return null; });
        }

        /// <summary>
        /// The program's main form, made with the recorder ready, shown once and hidden (as in the
        /// tray), its tray icon off.
        /// </summary>
        public static AudioRecorderForm MainForm()
        {
            return OnUI(() =>
            {
                RecordEnv.InitRecorder();
                var form = AudioRecorderForm.Instance;
                if (!form.Visible && !form.IsHandleCreated)
                {
                    form.Show();
                    form.Hide();
                    ((NotifyIcon)typeof(AudioRecorderForm).GetField("notifyIcon", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form)).Visible = false;
                }
                return form;
            });
        }

        /// <summary>
        /// Answers, on the UI thread where it is made, the modal dialogs the code under test opens;
        /// answer returns true when it handled one.
        /// </summary>
        public static System.Windows.Forms.Timer AnswerDialogs(Func<Form, bool> answer)
        {
            var timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (var form in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (form.Visible && form.Modal)
                    {
                        answer(form);
                    }
                }
            };
            timer.Start();
            return timer;
        }

        /// <summary>
        /// Waits up to ms milliseconds for the condition, letting the UI thread work meanwhile.
        /// </summary>
        public static bool WaitFor(Func<bool> condition, int ms)
        {
            DateTime end = DateTime.Now.AddMilliseconds(ms);
            while (DateTime.Now < end)
            {
                if (condition())
                {
                    return true;
                }
                Thread.Sleep(50);
            }
            return condition();
        }
    }

    /// <summary>
    /// While open, answers on the UI thread the modal dialogs the program shows, as an
    /// unregistered user does, so that none blocks the thread: the trial reminder by its Evaluate
    /// button, a message box by its first button (OK or Yes), its text noted.
    /// </summary>
    internal sealed class DialogAnswerer : IDisposable
    {
        private const BindingFlags Hidden = BindingFlags.NonPublic | BindingFlags.Instance;
        private readonly List<string> messages = new List<string>();
        private readonly System.Windows.Forms.Timer timer;

        public DialogAnswerer()
        {
            timer = TestEnv.OnUI(() => TestEnv.AnswerDialogs(Answer));
        }

        /// <summary>The texts of the message boxes answered so far.</summary>
        public string[] Messages
        {
            get { return TestEnv.OnUI(() => messages.ToArray()); }
        }

        private bool Answer(Form dialog)
        {
            if (dialog.DialogResult != DialogResult.None)
            {
                return false;
            }
            if (dialog is TrialReminderForm)
            {
                typeof(TrialReminderForm).GetMethod("btnEvaluate_Click", Hidden).Invoke(dialog, new object[] { dialog, EventArgs.Empty });
                return true;
            }
            if (dialog is MessageBoxForm)
            {
                messages.Add(((Label)typeof(MessageBoxForm).GetField("lblMessage", Hidden).GetValue(dialog)).Text);
                ((Button)typeof(MessageBoxForm).GetField("btnOk", Hidden).GetValue(dialog)).PerformClick();
                return true;
            }
            return false;
        }

        public void Dispose()
        {
            TestEnv.OnUI(() => timer.Dispose());
        }
    }
}
