/*
 * Main sets environment and TLS options, ensures a single instance, hooks the global exception
 * events, and reads the command line and configuration. It then initialises the native common
 * library and the recorder, player, download and scheduling helpers, runs the main form, shuts
 * those parts down and exits. The order matters because later steps read what earlier ones set,
 * such as the language that UnlimitedAuthorizeCheck may overwrite before CommNative.Init reads it.
 */
using log4net;
using System;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using System.Windows.Forms;
using Zenvitor.WinAPI;
using Zenvitor.CommUtilities.Native;

namespace Zenvitor.AudioRecorder
{
    static class Program
    {
        static ILog log;

        public static bool StartedByUnlimited { get; private set; }

        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Environment.SetEnvironmentVariable("AudioRecorderUserAppDataPath", AppConfig.UserAppDataPath);
            System.Net.ServicePointManager.SecurityProtocol = SecurityProtocolType.Ssl3 | SecurityProtocolType.Tls | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;

            log = log4net.LogManager.GetLogger("MainLog");

            // Runs before the exception handlers and form setup, so a second launch leaves early.
            CheckProgramUnique();

            Application.SetUnhandledExceptionMode(UnhandledExceptionMode.CatchException);
            Application.ThreadException += Application_ThreadException;
            AppDomain.CurrentDomain.UnhandledException += CurrentDomain_UnhandledException;
            System.Threading.Tasks.TaskScheduler.UnobservedTaskException += TaskScheduler_UnobservedTaskException;

            log.Info("App starting...");
            LogEnvironmentInfo(log);

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            ParseComandLine();

            AppConfig.LoadConfigs();

            // Must follow LoadConfigs. When launched by Unlimited it overwrites the loaded
            // AppConfig.AppLanguage, which GetCommAppNativeInfo then passes to CommNative.Init.
            UnlimitedAuthorizeCheck();

            CommNative.Init(GetCommAppNativeInfo(), GetCommProductNativeInfo(), GetCommWindowNativeInfo());

            LangHelper.Initilize();
            // Keeps the native library's product info and language in step with later language
            // switches.
            LangHelper.LanguageChanged += () =>
            {
                CommNative.UpdateProductInfo(GetCommProductNativeInfo(), AppConfig.AppLanguage, App.CommInfo.Name);
            };

            RecordEnv.InitRecorder();

            PlayerHelper.Initialize();
            DownloadHelper.Initialize();
            ScheduleTaskHelper.Initialize();

            try
            {
                Application.Run(AudioRecorderForm.Instance);
            }
            catch (Exception e)
            {
                log.ErrorFormat("Fatal error: " + e.ToString());
            }

            // Runs after the main form's message loop ends, including after a fatal error.
            // Downloads stop and the recorder is released before settings are saved and the
            // single-instance mutex is freed.
            DownloadHelper.StopAllDownloading();
            RecordEnv.Uninitialize();
            
            AppConfig.SaveConfigs();

            SingleInstance.ReleaseMutex();

            CommNative.Dispose();

            log.InfoFormat("App exited.");
            // Exits with code 0 explicitly; a second instance instead leaves with code 1 from
            // CheckProgramUnique.
            Environment.Exit(0);
        }

        private static void LogEnvironmentInfo(ILog log)
        {
            string os = Environment.OSVersion.ToString();
            string bits = Environment.Is64BitOperatingSystem ? "64bit" : "32bit";
            string lang = System.Globalization.CultureInfo.InstalledUICulture.Name;
            log.InfoFormat("System: {0} {1}, {2}.", os, bits, lang);

            log.InfoFormat("App: {0}, {1}, {2}.", App.CommonName, App.Version, AppConfig.AppType);
        }


        private static void CheckProgramUnique()
        {
            // When this process creates the mutex, it is the only instance and startup continues.
            if (SingleInstance.CreateMutex())
            {
                return;
            }

            try
            {
                // Otherwise the running instance is asked, through its stored main window handle,
                // to show its window. A handle of 0 skips the message, and the process exits with
                // code 1 either way, even if sending fails.
                int mainHandle = AppConfig.GetMainWindowHandle();

                if (mainHandle != 0)
                {
                    Win32.SendArgs((IntPtr)mainHandle, "SHOW_MAIN_WINDOW");
                }
            }
            finally
            {
                try
                {
                    Environment.Exit(1);
                }
                catch { }
            }
        }

        private static void ParseComandLine()
        {
            string[] args = Environment.GetCommandLineArgs();
            // Needs at least one argument beyond the executable path. Any argument containing
            // autoStart, as in the /autoStart that AutoRunHelper registers, marks the launch as
            // started with Windows.
            if (args.Length >= 2)
            {
                foreach (string arg in args)
                {
                    if (arg.Contains("autoStart"))
                    {
                        App.StartedWithWindows = true;
                        return;
                    }
                }
            }
        }

        static void Application_ThreadException(object sender, System.Threading.ThreadExceptionEventArgs e)
        {
            if (log != null)
            {
                log.ErrorFormat("Thread Exception: " + e.Exception.ToString());
            }
        }

        static void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            if (log != null)
            {
                log.ErrorFormat("Domain Exception: " + e.ExceptionObject.ToString());
            }
        }

        static void TaskScheduler_UnobservedTaskException(object sender, System.Threading.Tasks.UnobservedTaskExceptionEventArgs e)
        {
            if (log != null)
            {
                log.ErrorFormat("TaskScheduler Exception: " + e.Exception.ToString());
            }

            // Marks the exception as observed so it is not rethrown when the faulted task is
            // finalized.
            e.SetObserved();
        }

        static CommAppInfo GetCommAppNativeInfo()
        {
            try
            {
                CommAppInfo info = new CommAppInfo()
                {
                    AppID = (int)App.ProductID,
                    Name = App.CommonName,
                    ExtendType = enumExtendType.LEOnly,
                    LocalizedName = App.CommInfo.Name,
                    AppVersion = App.Version,
                    Language = AppConfig.AppLanguage,
                    OemBrand = "hidBrand",
                };

                if (App.IsDrateVan)
                {
                    info.PurchaseType = enumPurchaseType.AdvancedProduct;
                }

                if (!AppConfig.AppAudioTextVisible)
                {
                    // When AppAudioTextVisible is off, the extend type set above is replaced by
                    // the value -1.
                    info.ExtendType = (enumExtendType)(-1);
                }

                return info;
            }
            catch
            {
                // Each of these native-info builders returns null on any exception rather than
                // stopping startup.
                return null;
            }
        }

        static CommProductInfo GetCommProductNativeInfo()
        {
            try
            {
                CommProductInfo info = new CommProductInfo()
                {
                    HomeUrl = Urls.HomePage,
                    ProductUrl = Urls.PruductPage,
                    ForumUrl = Urls.Forum,
                    FAQUrl = Urls.FAQ,
                    SupportUrl = Urls.Support,
                    StoreUrl = Urls.Purchase,
                };

                return info;
            }
            catch (Exception) { }

            return null;
        }

        static CommWindowInfo GetCommWindowNativeInfo()
        {
            try
            {
                // Reading the main form's Handle here happens before Application.Run shows that
                // form.
                CommWindowInfo info = new CommWindowInfo()
                {
                    Icon = ResMgr.Table.AppIcon,
                    Handle = AudioRecorderForm.Instance.Handle,
                };

                return info;
            }
            catch
            {
            }

            return null;
        }

        static void UnlimitedAuthorizeCheck()
        {
            Unlimited.NativeUnlimited.AuthorizeCheck();
            // StartedByUnlimited stays false unless the check reports a launch by Unlimited.
            if (Unlimited.NativeUnlimited.LaunchedByUnlimited)
            {
                StartedByUnlimited = true;
                AppConfig.AppLanguage = Unlimited.NativeUnlimited.AuthorizedAppLanguage;
                log.InfoFormat("Started by Unlimited, {0}, {1}.", AppConfig.AppLanguage, AppConfig.AppType);
            }
        }
    }
}
