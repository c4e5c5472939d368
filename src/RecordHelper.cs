/*
 * Wraps the Rec engine for the UI as one static entry point. Start checks the output directory,
 * builds a Record and calls SetRecOptions to fill Rec.Options (output path, devices, silence and
 * split settings, quality, stop type) before Rec.Start. IsRecording, RecordingFile and
 * ManualStopped are updated by these calls and also by the engine callbacks that the static
 * constructor wires up. IsRecordingChanged fires each time IsRecording flips. Options are always
 * applied before Rec.Start, and SetRecStopType runs last in option setup, so its stop values are
 * the ones in effect.
 */
using Zenvitor.AudioRecorder.Controls;
using Zenvitor.RecordAudio;
using log4net;
using System;
using System.IO;
using System.Windows.Forms;

namespace Zenvitor.AudioRecorder
{
    public static class RecordHelper
    {
        #region Logger

        private static readonly ILog log = LogManager.GetLogger(typeof(RecordHelper));

        #endregion

        #region Events

        /// <summary>
        /// Starts with an empty delegate, so the event can be raised with no null check even when
        /// nobody has subscribed. The sender is null because the class is static.
        /// </summary>
        public static event EventHandler IsRecordingChanged = delegate { };

        #endregion

        #region Properties

        private static bool isRecording = false;
        /// <summary>
        /// The setter raises IsRecordingChanged only when the value actually flips. Setting true in
        /// Start and again in OnRecStart therefore produces a single notification.
        /// </summary>
        public static bool IsRecording
        {
            get { return isRecording; }
            private set
            {
                if (isRecording != value)
                {
                    isRecording = value;
                    IsRecordingChanged(null, EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// Holds the path reported by the engine's start callback. It is cleared to an empty string
        /// on stop, on error, and when Stop finds the engine already stopped.
        /// </summary>
        public static string RecordingFile
        {
            get;
            private set;
        }

        /// <summary>
        /// Becomes true once Stop has been requested through this class. Start resets it to false
        /// after a successful Rec.Start.
        /// </summary>
        public static bool ManualStopped
        {
            get;
            private set;
        }

        // Record to playlist
        public static DataGridViewPlayList RecordingPlaylist { get; set; }
        #endregion

        /// <summary>
        /// Runs once before the class is first used, so the engine callbacks are wired before any
        /// Start call can trigger them.
        /// </summary>
        static RecordHelper()
        {
            // Init record states
            Rec.onStart += OnRecStart;
            Rec.onStopped += OnRecStopped;
            Rec.onError += OnRecError;
        }

        #region Public Method

        /// <summary>
        /// On a missing output directory it shows an error, opens the options dialog on the Record
        /// tab and returns false without touching the engine.
        /// </summary>
        public static bool Start(Form callerForm = null)
        {
            if (!Directory.Exists(AppConfig.RecOutputDir))
            {
                log.ErrorFormat("Rec output dir not exist, {0}.", AppConfig.RecOutputDir);

                MessageBoxForm.Show(callerForm,
                    string.Format("{0}\n{1}",
                        LangEx.Get("OutputDirNotExists"),
                        AppConfig.RecOutputDir),
                    LangEx.Get("Error"),
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);

                OptionsForm.ShowForm(callerForm, OptionsForm.ShowTab.Record);

                return false;
            }

            // Only an IOException code returned by Rec.Start gets the not-writable dialog. Other
            // failures are logged by the inner Start and simply yield false.
            enumErrorCode errCode;
            var rec = new Record() { FileFormat = AppConfig.RecAudioFormat };
            bool ret = Start(rec, out errCode);
            if (!ret && errCode == enumErrorCode.IOException)
            {
                MessageBoxForm.Show(callerForm,
                string.Format("{0}:\n{1}",
                    LangEx.Get("OutputDirNotWritable"),
                    AppConfig.RecOutputDir),
                LangEx.Get("Error"),
                MessageBoxButtons.OK,
                MessageBoxIcon.Error);
            }

            return ret;
        }

        public static void Start2()
        {
            Start();
        }

        /// <summary>
        /// Overload for callers that build their own Record and do not need the error code.
        /// </summary>
        public static bool Start(Record record)
        {
            enumErrorCode errCode;
            return Start(record, out errCode);
        }

        /// <summary>
        /// errCode stays SUCCESS when the call fails before Rec.Start: a null record, a recording
        /// already running, failed option setup, or an exception. Callers must check the returned
        /// bool, not the code alone.
        /// </summary>
        static bool Start(Record record, out enumErrorCode errCode)
        {
            errCode = enumErrorCode.SUCCESS;

            if (record == null)
                return false;

            // Only one recording runs at a time; a second Start while IsRecording is true is
            // refused.
            if (IsRecording)
            {
                log.Info("A recording is running, can't start another.");
                return false;
            }

            // Warn the trial is must be done in outside.
            try
            {
                // Set options
                if (!SetRecOptions(record))
                {
                    log.Info("Failed to set rec options.");
                    return false;
                }

                // Start
                errCode = Rec.Start();
                // On success the state flips here at once. OnRecStart later sets IsRecording
                // again, which raises nothing, and supplies RecordingFile.
                if (errCode == enumErrorCode.SUCCESS)
                {
                    IsRecording = true;
                    ManualStopped = false;
                    return true;
                }
                else
                {
                    log.ErrorFormat("Failed to start recording, {0}.", errCode.ToString());
                }
            }
            catch (Exception ex)
            {
                log.ErrorFormat("Error in starting recording, {0}.", ex.Message);
            }

            return false;
        }

        public static void Stop2()
        {
            Stop();
        }

        public static void Stop()
        {
            if (!IsRecording)
                return;

            // If the engine reports Stopped while this class still counts as recording, the local
            // state is reset first, raising IsRecordingChanged. Rec.Stop is still called below.
            if (Rec.Status == enumRecState.Stopped && IsRecording)
            {
                log.Warn("Rec is stopped but recording.");
                RecordingFile = "";
                IsRecording = false;
            }

            // Stop
            try
            {
                // ManualStopped is set before Rec.Stop, so it already reads true if the engine
                // reports the stop during that call. An exception from Rec.Stop is only logged.
                ManualStopped = true;
                Rec.Stop(false);
            }
            catch (Exception ex)
            {
                log.ErrorFormat("Failed to stop recording, {0}.", ex.Message);
            }
        }

        /// <summary>
        /// Pause and Resume pass straight to the engine and log exceptions instead of throwing, so
        /// a caller gets no failure signal.
        /// </summary>
        public static void Pause()
        {
            try
            {
                Rec.Pause();
            }
            catch (Exception ex)
            {
                log.ErrorFormat("Failed to pause recording, {0}.", ex.Message);
            }
        }

        public static void Resume()
        {
            try
            {
                Rec.Resume();
            }
            catch (Exception ex)
            {
                log.ErrorFormat("Failed to resume recording, {0}.", ex.Message);
            }
        }

        /// <summary>
        /// Toggles on the engine status: Recording pauses and Paused resumes. Any other status, or
        /// IsRecording being false, changes nothing.
        /// </summary>
        public static void PauseOrResume()
        {
            if (IsRecording)
            {
                if (Rec.Status == enumRecState.Recording)
                {
                    Pause();
                }
                else if (Rec.Status == enumRecState.Paused)
                {
                    Resume();
                }
            }
        }
        #endregion

        #region Private Method
        /// <summary>
        /// Resolves the output path first, then copies devices, format, silence, split and
        /// small-file settings onto Rec.Options. Returns false on a cancelled or failed output
        /// choice, or on an exception while assigning options.
        /// </summary>
        static bool SetRecOptions(Record record)
        {
            // Set by SetRecOutput when the user declines the save dialog or the replace
            // confirmation.
            bool cancel = false;

            // Output file
            if (!SetRecOutput(record != null ? record.OutputFile : "", record != null ? record.FileFormat : AppConfig.RecAudioFormat, ref cancel))
            {
                if (cancel)
                    log.Warn("Rec output canceled form manaul setting.");

                return false;
            }

            try
            {
                // Others
                Rec.Options.PlaySoundTip = AppConfig.RecBeepOnStart;
                Rec.Options.AudioSystemDevice = RecordEnv.UsingSystemSoundDevice;
                Rec.Options.AudioMicrophoneDevice = RecordEnv.UsingMicrophoneDevice;
                Rec.Options.AudioInput = RecordEnv.UsingAudioInput;
                Rec.Options.AudioFormat = record != null ? record.FileFormat : RecordEnv.UsingAudioFormat;

                // These stop values are provisional: SetRecStopType, called at the end of this
                // block, overwrites both.
                Rec.Options.StopType = record != null ? record.StopType : enumRecStopType.None;
                Rec.Options.StopForDuration = record != null ? record.StopDuration : long.MaxValue;

                Rec.Options.AudioEnableSkipSilence = AppConfig.RecSkipSilence;

                Rec.Options.AudioEnableAutoSplitByInterval = AppConfig.RecAutoSplitByInterval;
                Rec.Options.AudioAutoSplitInterval = AppConfig.RecAutoSplitInterval;
                Rec.Options.AudioEnableAutoSplitBySilence = AppConfig.RecAutoSplitBySilence;
                Rec.Options.AudioAutoSplitSilence = AppConfig.RecAutoSplitSilence;

                Rec.Options.AudioEnableDeleteSmallFile = AppConfig.RecDeleteSmallFile;
                Rec.Options.AudioDeleteSamllFileSeconds = AppConfig.RecDeleteSmallFileSeconds;

                // 阈值使用新值
                #region RecordSetting

                if (AppConfig.RecSilenceThreshold >= RecordEnv.SilenceThresholdMin && AppConfig.RecSilenceThreshold <= RecordEnv.SilenceThresholdMax)
                {
                    // The configured threshold is used only inside the inclusive range from
                    // RecordEnv.SilenceThresholdMin to RecordEnv.SilenceThresholdMax; any value
                    // outside it falls back to 50.
                    Rec.Options.AudioSileceThreshoud = AppConfig.RecSilenceThreshold;
                }
                else
                {
                    Rec.Options.AudioSileceThreshoud = 50;
                }

                SetAudioQuality();
                SetRecStopType(record);

                #endregion

                return true;
            }
            catch (Exception ex)
            {
                log.ErrorFormat("Error in setting rec options, {0}.", ex.Message);
            }

            return false;
        }

        /// <summary>
        /// A preset quality is copied as is. BitrateCustom is honoured only when
        /// AppConfig.RecAudioFormat supports it, and then the configured bitrate is applied.
        /// Otherwise quality drops to BitrateNormal with a warning.
        /// </summary>
        static void SetAudioQuality()
        {
            if (RecordEnv.UsingAudioQuality != enumAudioQuality.BitrateCustom)
            {
                Rec.Options.AudioQuality = RecordEnv.UsingAudioQuality;
            }
            else
            {
                if (RecordEnv.FormatSupportCustomQuality(AppConfig.RecAudioFormat))
                {
                    Rec.Options.AudioQuality = enumAudioQuality.BitrateCustom;
                    Rec.Options.AudioBitrate = AppConfig.RecAudioBitrate;
                }
                else
                {
                    Rec.Options.AudioQuality = enumAudioQuality.BitrateNormal;
                    log.WarnFormat("Custom audio quality not supported by format {0}.", AppConfig.RecAudioFormat);
                }
            }

            log.InfoFormat("Rec audio quality: {0}, {1}.", Rec.Options.AudioQuality.ToString(), Rec.Options.AudioBitrate);
        }

        /// <summary>
        /// When registered, the record's stop settings are applied. Otherwise a Duration stop
        /// capped at 61000 is forced: StopDuration 30000 stays 30000, while 90000 becomes 61000.
        /// Without a record, registered means no limit (None, long.MaxValue) and unregistered means
        /// Duration 61000.
        /// </summary>
        static void SetRecStopType(Record record)
        {
            bool isRegistered = RegisterMgr.IsRegistered;
            if (record != null)
            {
                if (isRegistered)
                {
                    Rec.Options.StopType = record.StopType;
                    Rec.Options.StopForDuration = record.StopDuration;
                }
                else
                {
                    Rec.Options.StopType = enumRecStopType.Duration;
                    Rec.Options.StopForDuration = record.StopDuration < 61000L ?
                        record.StopDuration : 61000L;
                }
            }
            else
            {
                // Stop control
                Rec.Options.StopType = isRegistered ? enumRecStopType.None : enumRecStopType.Duration;
                Rec.Options.StopForDuration = isRegistered ? long.MaxValue : 61000L;
            }
        }

        #region Event handler
        /// <summary>
        /// Rec start
        /// </summary>
        /// <param name="outputFile"></param>
        static void OnRecStart(string outputFile)
        {
            // Engine start callback: stores the path the engine reports and calls
            // BehaviorData.AddUsed with the key recording_used.
            IsRecording = true;
            RecordingFile = outputFile;

            BehaviorData.AddUsed("recording_used");
        }

        /// <summary>
        /// Rec error
        /// </summary>
        /// <param name="erroCode"></param>
        /// <param name="message"></param>
        static void OnRecError(enumErrorCode erroCode, string message)
        {
            // The error callback clears only the file path. IsRecording is left as is until the
            // stopped callback or Stop resets it.
            RecordingFile = "";
            log.ErrorFormat("Rec errored, {0}, {1}.", erroCode.ToString(), message);
        }

        /// <summary>
        /// Rec stopped
        /// </summary>
        /// <param name="stopType"></param>
        /// <param name="outputFile"></param>
        static void OnRecStopped(enumRecStopType stopType, string outputFile, bool fileDeleted, long duration, long size)
        {
            // The stopped callback resets both state values whatever stopType is, then runs the
            // trial warning and ignores its result.
            RecordingFile = "";
            IsRecording = false;

            log.InfoFormat("Rec stopped, type: {0}, file: {1}, deleted: {2}.", stopType.ToString(), outputFile, fileDeleted.ToString());

            // Warn
            WarnTrial(null);
        }
        #endregion
        #endregion

        /// <summary>
        /// When no path is given, builds one either automatically in AppConfig.RecOutputDir or
        /// through a save dialog. If the path's directory does not exist, only the file name is
        /// kept and placed under the default recording directory. canceled reports a user
        /// cancellation.
        /// </summary>
        static bool SetRecOutput(string specifiedFilePath, string fileFormat, ref bool canceled)
        {
            if (string.IsNullOrEmpty(specifiedFilePath))
            {
                // 没有指定输出文件，根据参数生成
                try
                {
                    if (AppConfig.RecAutoOutputFile)
                    {
                        // Example: format MP3 with a generated title T gives RecOutputDir\T.mp3.
                        // If GetFileTitleNotExist returns an empty title, the Datetime naming rule
                        // is used instead.
                        string format = fileFormat.ToLower();
                        string fileTitle = FileNameHelper.GenerateFileName(FileNameRule.Simple);
                        fileTitle = FileNameHelper.GetFileTitleNotExist(AppConfig.RecOutputDir, fileTitle, format);
                        if (string.IsNullOrEmpty(fileTitle))    // 遍历无结果，使用固定规则：Datetime
                        {
                            fileTitle = FileNameHelper.GenerateFileName(FileNameRule.Datetime);
                        }

                        specifiedFilePath = Path.Combine(AppConfig.RecOutputDir, string.Format("{0}.{1}", fileTitle, format));
                    }
                    else
                    {
                        // A cancelled dialog returns an empty path with canceled set. File.Exists
                        // is false for it, and the empty check below then makes the method return
                        // false.
                        specifiedFilePath = GetManualChoosedFileName(fileFormat, ref canceled);
                        // Overwrite the same file name file
                        if (File.Exists(specifiedFilePath))
                        {
                            // The recording goes ahead with the same path only when replacing is
                            // confirmed; otherwise it is treated as cancelled.
                            if (MessageBoxForm.Show(
                                LangEx.Get("ReplaceFileConfirm"),
                                LangEx.Get("Confirm"),
                                MessageBoxButtons.YesNo,
                                MessageBoxIcon.Warning) != DialogResult.Yes)
                            {
                                canceled = true;
                                return false;
                            }
                            log.WarnFormat("Existing file replaced, {0}.", specifiedFilePath);
                        }
                    }
                }
                catch (Exception ex)
                {
                    log.ErrorFormat("Error in setting rec output files, {0}.", ex.Message);
                    return false;
                }
            }

            // A cancelled dialog leaves the path empty, and the method ends here with false.
            if (string.IsNullOrEmpty(specifiedFilePath))
                return false;

            // 检查目录是否存在
            string fileDir, fileName;
            FileDirectoryHelper.GetFileDirAndName(specifiedFilePath, out fileDir, out fileName);
            // A path whose folder does not exist keeps its file name but is redirected to
            // FileDirectoryHelper.DefaultRecordingOutputDir. An exception while building that path
            // is logged and gives false.
            if (Directory.Exists(fileDir))
            {
                // 指定目录可用，设置完成
                Rec.Options.OutputFile = specifiedFilePath;
                return true;
            }

            log.WarnFormat("Directory of specified output path not exists, try using default, {0}.", specifiedFilePath);
            // 目录或者文件不可用，使用默认目录
            try
            {
                Rec.Options.OutputFile = Path.Combine(FileDirectoryHelper.DefaultRecordingOutputDir, fileName);
                return true;
            }
            catch (Exception ex)
            {
                log.ErrorFormat("Failed to set output path for default, {0}.", ex.Message);
            }

            return false;
        }

        /// <summary>
        /// Shows a save dialog with a generated default name and one filter built from format: WAV
        /// gives WAV|*.wav, and an empty format gives MP3|*.mp3. Returns the chosen path, or an
        /// empty string with canceled true for any result other than OK.
        /// </summary>
        public static string GetManualChoosedFileName(string format, ref bool canceled)
        {
            using (var dlg = new SaveFileDialog())
            {
                dlg.RestoreDirectory = true;
                dlg.OverwritePrompt = true;
                dlg.CheckPathExists = false;     // 允许输入不存在的目录，后来会生成
                dlg.AddExtension = true;
                dlg.FileName = FileNameHelper.GenerateFileName(FileNameRule.Simple);
                dlg.Filter = (string.IsNullOrEmpty(format) ? "MP3|*.mp3" : string.Format("{0}|*.{1}", format, format.ToLower()));

                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    canceled = false;
                    return dlg.FileName;
                }
                canceled = true;
            }
            return "";
        }

        /// <summary>
        /// Registered installs return true without any UI. Otherwise the warning runs through
        /// AudioRecorderForm.Instance.SafeInvokeCallback, and ret stays false unless the delegate
        /// has run by the time that call returns.
        /// </summary>
        static bool WarnTrial(Form callerForm)
        {
            if (RegisterMgr.IsRegistered)
            {
                return true;
            }

            bool ret = false;
            MethodInvoker mi = delegate
            {
                ret = RegisterMgr.WarnTrial(callerForm, true, 1, false);
            };
            AudioRecorderForm.Instance.SafeInvokeCallback(mi);
            return ret;
        }
    }
}
