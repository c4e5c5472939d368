/*
 * Re-encodes an audio file by running an external converter executable with ffmpeg-style
 * arguments, and turns its console output into progress events. StartConvertFile builds the
 * command line and starts the process through CreateProcess. It publishes the process in the
 * static AudioToTextProcess so another thread can kill it, then blocks until it exits; success
 * means exit code 0. While the process runs, OnOutputData gets stdout and stderr lines
 * asynchronously. It reads the total length from a "duration" line and the position from "size"
 * lines, and UpdateProgress turns them into a clamped percentage.
 */
using Zenvitor.CommUtilities;
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
namespace Zenvitor.AudioRecorder.AudioText
{
    class TempAudioConverter
    {
        /// <summary>
        /// Seconds parsed from the converter output; totalSeconds stays zero until a duration line
        /// arrives, which keeps UpdateProgress from dividing.
        /// </summary>
        private int totalSeconds;
        private int currentSeconds;
        private int percent;
        private ConvertState state;

        public bool NeedProgress { get; set; }

        static readonly string ffmpegName = Path.Combine(System.Windows.Forms.Application.StartupPath, "ZenvitorConverter.dll");
        static log4net.ILog log = log4net.LogManager.GetLogger(typeof(TempAudioConverter));

        /// <summary>
        /// Static so AudioToTextCloudConverter.StopConvert can kill the running conversion; it
        /// holds only the most recently started process.
        /// </summary>
        public static Process AudioToTextProcess = null;

        public TempAudioConverter()
        {
        }

        public event Action<TempAudioConverter, ConvertState> ConvertStateChanged = (c, e) => { };
        public event Action<TempAudioConverter, int> ConvertProgressChanged = (c, e) => { };

        private void UpdateState(ConvertState state)
        {
            this.state = state;
            // Completion forces percent to 100 and reports it before the state event, so listeners
            // see a full bar even if the last output line showed less.
            if (state == ConvertState.STATE_COMPLETED)
            {
                percent = 100;
                this.ConvertProgressChanged(this, percent);
            }
            this.ConvertStateChanged(this, state);
        }

        private void UpdateProgress()
        {
            if (totalSeconds > 0)
            {
                // Integer percentage clamped to 0..100: 50 of 200 seconds gives 25, and 210 of 200
                // gives 100. When no total is known, the last percent is sent again unchanged.
                percent = currentSeconds * 100 / totalSeconds;
                percent = Math.Max(0, Math.Min(100, percent));
            }
            this.ConvertProgressChanged(this, percent);
        }

        private Process CreateProcess()
        {
            Process process = new Process();
            process.StartInfo.FileName = ffmpegName;
            process.StartInfo.UseShellExecute = false;
            process.StartInfo.RedirectStandardOutput = true;
            process.StartInfo.RedirectStandardError = true;
            process.StartInfo.CreateNoWindow = true;
            process.StartInfo.WorkingDirectory = Application.StartupPath;
            // Handlers are attached only when progress is wanted; StartConvertFile sets
            // NeedProgress before calling this.
            if (this.NeedProgress)
            {
                process.OutputDataReceived += new DataReceivedEventHandler(OnOutputData);
                process.ErrorDataReceived += new DataReceivedEventHandler(OnOutputData);
            }
            return process;
        }

        /// <summary>
        /// Runs on a thread-pool thread for each line of stdout or stderr; lines are trimmed and
        /// lower-cased before matching, and any parse exception is swallowed so a malformed line
        /// cannot stop the conversion.
        /// </summary>
        void OnOutputData(Object sendingProcess, DataReceivedEventArgs outLine)
        {
            if (string.IsNullOrEmpty(outLine.Data))
            {
                return;
            }

            try
            {
                string data = outLine.Data.Trim().ToLower();
                if (data.StartsWith("duration"))
                {
                    string duration = Utils.RegexGet(data, @"\d+:+[\d\:]+", true);
                    if (!string.IsNullOrEmpty(duration))
                    {
                        totalSeconds = Utils.FormatTimeFromString2Second(duration);
                    }
                    UpdateProgress();
                }
                else if (data.StartsWith("size"))
                {
                    // Takes the h:m:s value after "time="; if the output gives plain seconds
                    // instead, the second pattern takes the digits after "time=".
                    string time = Utils.RegexGet(Utils.RegexGet(data, @"time=\d+:+[\d\:]+", true), @"\d+:+[\d\:]+", true);
                    if (string.IsNullOrEmpty(time))
                    {
                        time = Utils.RegexGet(Utils.RegexGet(data, @"time=\d+", true), @"\d+", true);
                    }

                    if (!string.IsNullOrEmpty(time))
                    {
                        currentSeconds = Utils.FormatTimeFromString2Second(time);
                    }
                    UpdateProgress();
                }
            }
            catch
            {
            }
        }

        public bool StartConvertFile(string srcFileName, string dstFileName, long duration)
        {
            if (!File.Exists(srcFileName))
            {
                return false;
            }

            log.InfoFormat("Converting file, {0}, {1} ", srcFileName, dstFileName);
            bool succeeded = false;
            try
            {
                UpdateState(ConvertState.STATE_CONVERTING);
                string audio_param;
                // Output is 128 kbit/s, one channel, 16000 Hz, with video dropped (-vn) and the
                // destination overwritten (-y); the empty customSampling and param2 slots add only
                // spaces.
                audio_param = string.Format(" -ab {0}k ", 128);
                int numChannels = 1;
                int samplingRate = 16000;
                string customSampling = "";
                string param2 = "";

                string param = string.Format("-i \"{0}\" {1} -ac {2} -ar {3} {4} -vn {5} -y \"{6}\"",
                    srcFileName, audio_param, numChannels, samplingRate, customSampling, param2, dstFileName);
                log.Info("args: " + param);

                // Must be set before CreateProcess, which reads it to decide whether to attach the
                // output handlers.
                NeedProgress = true;

                Process process = CreateProcess();
                // Published before Start, so a cancel request can reach the process as soon as it
                // exists.
                AudioToTextProcess = process;
                process.StartInfo.Arguments = param;

                process.Start();
                if (NeedProgress)
                {
                    process.BeginOutputReadLine();
                    process.BeginErrorReadLine();
                }

                // Blocks the calling thread until the converter exits or is killed; the exit code
                // is read before Dispose.
                process.WaitForExit();
                int exitCode = process.ExitCode;
                succeeded = exitCode == 0;
                process.Dispose();
                this.UpdateState(succeeded ? ConvertState.STATE_COMPLETED : ConvertState.STATE_ERROR);
                log.Info("Exit code: " + exitCode);
                AudioToTextProcess = null;
            }
            catch (Exception e)
            {
                // Exceptions from starting or waiting on the process are logged, and the method
                // returns false.
                log.ErrorFormat("Error: {0}", e.Message);
                succeeded = false;
            }

            return succeeded;
        }

        /// <summary>
        /// Only Converting, Completed and Error are raised in this file.
        /// </summary>
        public enum ConvertState
        {
            STATE_WAITTING,
            STATE_ERROR,
            STATE_CONVERTING,
            STATE_MERGEING,
            STATE_COMPLETED,
            STATE_STOPPED
        }
    }
}
