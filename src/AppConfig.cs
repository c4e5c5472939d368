/*
 * Keeps every setting in memory as a case-insensitive map of ini sections to keys and values,
 * loaded from AudioRecorder.ini on first access and replaced as a whole by LoadConfigs. Typed
 * properties read through Get, which converts the stored text with the invariant culture and falls
 * back to the property's default. They write through Set, which only changes memory; nothing
 * reaches disk until SaveConfigs or WriteIniStrValue runs. All access to the map goes through
 * mutex. The static constructor sets up log4net and gives Ini the file path before any setting is
 * read.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Runtime.CompilerServices;
using System.Text;
using log4net;
using log4net.Appender;
using log4net.Config;
using log4net.Layout;

namespace Zenvitor.AudioRecorder
{
    /// <summary>
    /// The settings, kept in AudioRecorder.ini under UserAppDataPath. Each typed setting lives in
    /// section [Settings] under its own name; a setting not in the file has its default. Setters
    /// raise PropertyChanged with the setting's name when the value changes; SaveConfigs writes
    /// the file.
    /// </summary>
    public static class AppConfig
    {
        /// <summary>
        /// Environment variable that moves the user data folder (Program.Main also exports it for
        /// child processes); tests point it at a temporary folder.
        /// </summary>
        public const string UserAppDataPathVariable = "AudioRecorderUserAppDataPath";

        /// <summary>
        /// Section used by Get and Set; the key is the calling property's name, supplied by
        /// CallerMemberName.
        /// </summary>
        private const string Section = "Settings";
        private static ILog log = LogManager.GetLogger(typeof(AppConfig));
        private static string userAppDataPath;
        /// <summary>
        /// Section name to key to value, both levels case-insensitive. It stays null until Values
        /// first loads it, and LoadConfigs swaps it whole.
        /// </summary>
        private static Dictionary<string, Dictionary<string, string>> values;
        /// <summary>
        /// Guards values and its inner dictionaries. C# lock is re-entrant, so Values can call
        /// LoadConfigs, which locks again, while a caller already holds it.
        /// </summary>
        private static readonly object mutex = new object();

        /// <summary>
        /// Raised only by Set, with the property name. WriteIniStrValue and LoadConfigs never raise
        /// it.
        /// </summary>
        public static event Action<string> PropertyChanged;

        /// <summary>
        /// Program.Main reads UserAppDataPath first, so the log is set up before its first line.
        /// </summary>
        static AppConfig()
        {
            // ConfigureLog reads UserAppDataPath, which creates the data folder before the log
            // path is built under it.
            ConfigureLog();
            Ini.IniFilePath = IniFilePath;
        }

        public static string UserAppDataPath
        {
            get
            {
                // Computed once and cached, so later changes to the environment variable have no
                // effect in this process.
                if (userAppDataPath == null)
                {
                    string path = Environment.GetEnvironmentVariable(UserAppDataPathVariable);
                    // An unset or empty variable falls back to %AppData%\Zenvitor\AudioRecorder.
                    if (string.IsNullOrEmpty(path))
                    {
                        path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Zenvitor", App.CommonName);
                    }
                    // The lists under data\ (downloads, audio-to-text tasks) are saved there.
                    Directory.CreateDirectory(Path.Combine(path, "data"));
                    // Cached only after the folder creation succeeds; if CreateDirectory throws,
                    // the next read tries again.
                    userAppDataPath = path;
                }
                return userAppDataPath;
            }
        }

        public static string IniFilePath
        {
            get { return Path.Combine(UserAppDataPath, "AudioRecorder.ini"); }
        }

        #region Load and save

        /// <summary>
        /// Any unsaved Set changes are discarded because the map is rebuilt from the file. If
        /// reading fails, the map becomes what was parsed before the error, and unmatched settings
        /// return their defaults.
        /// </summary>
        public static void LoadConfigs()
        {
            var loaded = new Dictionary<string, Dictionary<string, string>>(StringComparer.OrdinalIgnoreCase);
            try
            {
                if (File.Exists(IniFilePath))
                {
                    Dictionary<string, string> section = null;
                    foreach (string raw in File.ReadAllLines(IniFilePath, Encoding.UTF8))
                    {
                        string line = raw.Trim();
                        // The header test comes first, so a line like "[a=b]" is still read as a
                        // section header.
                        int eq = line.IndexOf('=');
                        if (line.StartsWith("[") && line.EndsWith("]"))
                        {
                            section = SectionOf(loaded, line.Substring(1, line.Length - 2).Trim());
                        }
                        else if (section != null && eq > 0 && !line.StartsWith(";"))
                        {
                            section[line.Substring(0, eq).Trim()] = line.Substring(eq + 1).Trim();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                log.ErrorFormat("Failed to load configs from {0}, {1}.", IniFilePath, ex.Message);
            }
            lock (mutex)
            {
                // Swapped under the lock so readers see either the old map or the new one, never a
                // half-built one.
                values = loaded;
            }
        }

        /// <summary>
        /// Rewrites the whole file from memory, so comments and layout from the old file are lost.
        /// The text is built under the lock and written outside it.
        /// </summary>
        public static void SaveConfigs()
        {
            try
            {
                var text = new StringBuilder();
                lock (mutex)
                {
                    foreach (var section in Values)
                    {
                        text.AppendFormat("[{0}]\r\n", section.Key);
                        foreach (var item in section.Value)
                        {
                            text.AppendFormat("{0}={1}\r\n", item.Key, item.Value);
                        }
                        text.Append("\r\n");
                    }
                }
                // UTF-8 without BOM, which LoadConfigs reads back. A failure is only logged, and
                // the in-memory values stay as they are.
                File.WriteAllText(IniFilePath, text.ToString(), new UTF8Encoding(false));
            }
            catch (Exception ex)
            {
                log.ErrorFormat("Failed to save configs to {0}, {1}.", IniFilePath, ex.Message);
            }
        }

        /// <summary>
        /// The value of a key of the ini file, "" when it has none.
        /// </summary>
        public static string ReadIniStrValue(string section, string key)
        {
            string value;
            // A missing section or key and a stored empty value both give "".
            return TryRead(section, key, out value) ? value : "";
        }

        /// <summary>
        /// Sets a key of the ini file and writes the file at once.
        /// </summary>
        public static void WriteIniStrValue(string section, string key, string value)
        {
            lock (mutex)
            {
                // Line breaks are stripped so the value stays on one line and parses back, and
                // null is stored as "".
                SectionOf(Values, section)[key] = (value ?? "").Replace("\r", "").Replace("\n", "");
            }
            // Saves every section, including any pending changes made through Set.
            SaveConfigs();
        }

        /// <summary>
        /// The main window handle the running instance wrote (AppMainForm), 0 when none; a second
        /// start sends it "SHOW_MAIN_WINDOW".
        /// </summary>
        public static int GetMainWindowHandle()
        {
            int handle;
            // A missing or non-numeric value gives 0.
            return int.TryParse(ReadIniStrValue("App", "MainWindowHandle"), out handle) ? handle : 0;
        }

        private static Dictionary<string, Dictionary<string, string>> Values
        {
            get
            {
                // Every caller already holds mutex, so the lazy load cannot run twice at once.
                if (values == null)
                {
                    LoadConfigs();
                }
                return values;
            }
        }

        private static Dictionary<string, string> SectionOf(Dictionary<string, Dictionary<string, string>> all, string name)
        {
            Dictionary<string, string> section;
            // New sections are case-insensitive too, matching the ones LoadConfigs builds.
            if (!all.TryGetValue(name, out section))
            {
                section = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
                all[name] = section;
            }
            return section;
        }

        private static bool TryRead(string section, string key, out string value)
        {
            lock (mutex)
            {
                Dictionary<string, string> items;
                value = null;
                // value stays null when the section is missing.
                return Values.TryGetValue(section, out items) && items.TryGetValue(key, out value);
            }
        }

        /// <summary>
        /// A key that is present wins even when empty: RecOutputDir= yields "", not the default
        /// folder. Unconvertible text such as "abc" for an int throws inside ChangeType, logs a
        /// warning and returns the default. Bools must read True or False in any case, as Set
        /// writes them; "1" fails.
        /// </summary>
        private static T Get<T>(T defaultValue, [CallerMemberName] string name = null)
        {
            string text;
            if (TryRead(Section, name, out text))
            {
                try
                {
                    return (T)Convert.ChangeType(text, typeof(T), CultureInfo.InvariantCulture);
                }
                catch (Exception)
                {
                    log.WarnFormat("Bad value for {0}: {1}.", name, text);
                }
            }
            return defaultValue;
        }

        private static void Set<T>(T value, [CallerMemberName] string name = null)
        {
            // Invariant text, for example true becomes "True" and 128 becomes "128"; a null string
            // becomes "".
            string text = Convert.ToString(value, CultureInfo.InvariantCulture) ?? "";
            text = text.Replace("\r", "").Replace("\n", "");
            lock (mutex)
            {
                var section = SectionOf(Values, Section);
                string old;
                // An unchanged value returns early and raises no event. The comparison is exact
                // and made on the stripped text.
                if (section.TryGetValue(name, out old) && old == text)
                {
                    return;
                }
                section[name] = text;
            }
            // Handlers run on the setting thread after the lock is released; the change is still
            // unsaved at this point.
            PropertyChanged?.Invoke(name);
        }

        private static void ConfigureLog()
        {
            var repository = LogManager.GetRepository(typeof(AppConfig).Assembly);
            // An already-configured repository is left as it is, so a later call adds no second
            // appender.
            if (repository.Configured)
            {
                return;
            }
            var layout = new PatternLayout("%date [%thread] %-5level %logger - %message%newline");
            layout.ActivateOptions();
            // Rolls the log at 5MB and keeps three backups while still writing to
            // AudioRecorder.log. MinimalLock holds the file only during each write, so other
            // processes can append to the same file.
            var appender = new RollingFileAppender()
            {
                File = Path.Combine(UserAppDataPath, "log", "AudioRecorder.log"),
                AppendToFile = true,
                RollingStyle = RollingFileAppender.RollingMode.Size,
                MaximumFileSize = "5MB",
                MaxSizeRollBackups = 3,
                StaticLogFileName = true,
                LockingModel = new FileAppender.MinimalLock(),
                Encoding = new UTF8Encoding(false),
                Layout = layout,
            };
            appender.ActivateOptions();
            // Attaches the appender to the root logger, so every logger in the assembly writes to
            // this file.
            BasicConfigurator.Configure(repository, appender);
        }

        #endregion

        #region App

        /// <summary>
        /// Read-only settings can only be changed by editing the file.
        /// </summary>
        public static string AppType { get { return Get("standard"); } }
        public static string PackageType { get { return Get("1"); } }
        public static string PurchaseType { get { return Get("1"); } }
        public static string AppLanguage { get { return Get(""); } set { Set(value); } }
        public static int AppHideLang { get { return Get(0); } }
        public static bool AppAudioTextVisible { get { return Get(true); } }
        public static bool AppCheckUdpateStartup { get { return Get(true); } set { Set(value); } }
        public static bool AppExitConfirm { get { return Get(true); } set { Set(value); } }
        public static bool AppCloseToTray { get { return Get(false); } set { Set(value); } }
        public static bool AppShowNewerGuide { get { return Get(true); } set { Set(value); } }
        /// <summary>0 single, 1 loop track, 2 sequential, 3 loop list, 4 random (PlayingModeForm).</summary>
        public static int AppPlayLoopMode { get { return Get(2); } set { Set(value); } }

        #endregion

        #region Hotkeys

        public static bool HotkeyEnabled { get { return Get(true); } set { Set(value); } }
        public static string HotkeyRecStart { get { return Get("Ctrl+Shift+R"); } set { Set(value); } }
        public static string HotkeyRecStop { get { return Get("Ctrl+Shift+S"); } set { Set(value); } }
        public static string HotkeyRecPauseResume { get { return Get("Ctrl+Shift+P"); } set { Set(value); } }

        #endregion

        #region Record

        /// <summary>
        /// The default comes from FileDirectoryHelper and is fetched on each read while the key is
        /// absent.
        /// </summary>
        public static string RecOutputDir { get { return Get(FileDirectoryHelper.DefaultRecordingOutputDir); } set { Set(value); } }
        public static string RecAudioFormat { get { return Get("MP3"); } set { Set(value); } }
        /// <summary>"" until RecAudio fills in the recorder's default.</summary>
        public static string RecAudioInput { get { return Get(""); } set { Set(value); } }
        public static string RecAudioQuality { get { return Get(""); } set { Set(value); } }
        public static int RecAudioBitrate { get { return Get(128); } set { Set(value); } }
        public static bool RecBeepOnStart { get { return Get(false); } set { Set(value); } }
        public static bool RecAutoOutputFile { get { return Get(true); } set { Set(value); } }
        public static bool RecAutoIdentify { get { return Get(false); } set { Set(value); } }
        public static int RecFileNameIndex { get { return Get(1); } set { Set(value); } }
        public static int RecSilenceThreshold { get { return Get(50); } set { Set(value); } }
        public static bool RecSkipSilence { get { return Get(false); } set { Set(value); } }
        public static bool RecAutoSplitByInterval { get { return Get(false); } set { Set(value); } }
        /// <summary>Seconds.</summary>
        public static int RecAutoSplitInterval { get { return Get(600); } set { Set(value); } }
        public static bool RecAutoSplitBySilence { get { return Get(false); } set { Set(value); } }
        /// <summary>Seconds.</summary>
        public static int RecAutoSplitSilence { get { return Get(3); } set { Set(value); } }
        public static bool RecDeleteSmallFile { get { return Get(false); } set { Set(value); } }
        public static int RecDeleteSmallFileSeconds { get { return Get(3); } set { Set(value); } }

        #endregion

        #region Download

        public static string DownOutputDir { get { return Get(FileDirectoryHelper.DefaultDownloadOutputDir); } set { Set(value); } }
        public static string DownOutputFormat { get { return Get("MP3"); } set { Set(value); } }
        public static string DownOutputQuality { get { return Get("Standard"); } set { Set(value); } }
        public static int DownMaxCountSimultaneous { get { return Get(3); } set { Set(value); } }
        public static bool DownBeepOnFinish { get { return Get(true); } set { Set(value); } }
        public static bool DownRemoveConfirm { get { return Get(true); } set { Set(value); } }
        public static bool DownShowLogCopyTip { get { return Get(true); } set { Set(value); } }

        #endregion

        #region Convert, editor, CD, text to audio

        public static string ConvertOutputDir { get { return Get(FileDirectoryHelper.DefaultConvertOutputDir); } set { Set(value); } }
        public static string ConvertOutputFormat { get { return Get("MP3"); } set { Set(value); } }
        public static string ConvertOutputQuality { get { return Get("Standard"); } set { Set(value); } }
        public static bool ConvertInsertID3 { get { return Get(true); } set { Set(value); } }
        public static bool ConvertShowFinishTip { get { return Get(true); } set { Set(value); } }

        public static string EditorOutputDir { get { return Get(FileDirectoryHelper.DefaultEditorOutputDir); } set { Set(value); } }
        public static string EditorOutputFormat { get { return Get("MP3"); } set { Set(value); } }
        public static string EditorOutputQuality { get { return Get("Standard"); } set { Set(value); } }
        public static bool EditorExportAskFileName { get { return Get(false); } set { Set(value); } }

        public static bool CDBurnAutoEject { get { return Get(true); } set { Set(value); } }
        public static bool CDBurnRemindSelect { get { return Get(true); } set { Set(value); } }
        public static string CDRipperOutputDir { get { return Get(FileDirectoryHelper.DefaultCDRipperOutputDir); } set { Set(value); } }
        public static string CDRipperOutputFormat { get { return Get("MP3"); } set { Set(value); } }
        public static string CDRipperOutputQuality { get { return Get("Standard"); } set { Set(value); } }
        /// <summary>Milliseconds between tracks (CDRipperForm clamps it to its box).</summary>
        public static int CDRipperInterval { get { return Get(0); } set { Set(value); } }
        public static bool CDRipperAutoEject { get { return Get(true); } set { Set(value); } }
        public static bool CDRipperShowFinishTip { get { return Get(true); } set { Set(value); } }

        public static string TextToAudioOutputDir { get { return Get(FileDirectoryHelper.DefaultTextToAudioOutputDir); } set { Set(value); } }
        /// <summary>0 audio to text, 1 text to audio (AudioTextContent).</summary>
        public static int TextToAudioShowIndex { get { return Get(0); } set { Set(value); } }

        #endregion
    }
}
