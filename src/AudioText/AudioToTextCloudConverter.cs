/*
 * Converts a recorded audio file to text through a remote service, and caches the results per file
 * hash. StartConvert first looks in a process-wide cache keyed by the hash of the file contents.
 * Only on a miss does it run ConvertProc, which goes through fixed stages: language and token
 * checks, a local re-encode through TempAudioConverter into a temp mp3, upload, task creation,
 * then polling once a second until the server reports a final status. Progress climbs through 1,
 * 10, 20–30, 40, then slowly during polling, then 90 and 100, and each change raises
 * ConvertProgressChanged. StopConvert kills the shared re-encode process and sets Canceled, which
 * ConvertProc checks between stages and on every polling pass.
 */
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Linq;
using Zenvitor.CommUtilities;

namespace Zenvitor.AudioRecorder.AudioText
{
    class AudioToTextCloudConverter
    {
        /// <summary>
        /// Backing field for Progress; it is written only through the property, so listeners see
        /// each change.
        /// </summary>
        private int progress = 0;
        public event Action<AudioToTextCloudConverter, int> ConvertProgressChanged = (c, e) => { };
        public bool Canceled { get; private set; }

        public string SourceFile { get; private set; }
        public string Language { get; set; }

        public int Id { get; private set; }

        public int Progress
        {
            get
            {
                return progress;
            }
            set
            {
                // Assigning the current value again raises no event.
                if (progress != value)
                {
                    progress = value;
                    ConvertProgressChanged(this, this.progress);
                }
            }
        }

        /// <summary>
        /// Counter shared by all instances; Interlocked in the constructor gives unique ids
        /// starting at 1, even when converters are created on several threads.
        /// </summary>
        static int idNumber = 0;

        /// <summary>
        /// Maps a file hash to its recognised sentences for the whole process; entries are never
        /// removed here, and a hit returns the same array object that was stored.
        /// </summary>
        static ConcurrentDictionary<string, string[]> results = new ConcurrentDictionary<string, string[]>();
        log4net.ILog log = log4net.LogManager.GetLogger(typeof(AudioToTextCloudConverter));

        public AudioToTextCloudConverter(string sourceAudioFile)
        {
            this.SourceFile = sourceAudioFile;

            Id = System.Threading.Interlocked.Add(ref idNumber, 1);
        }

        /// <summary>
        /// Returns the sentences, or null when any stage fails or the run is canceled; usedCache
        /// tells whether the result came from the cache. Only non-null results are stored, so a
        /// failed or canceled file is converted again in full next time. An empty hash turns off
        /// both lookup and storage.
        /// </summary>
        public string[] StartConvert(out bool usedCache, long duration)
        {
            string srcFileCode = WebServer.ComputeFileMD5(SourceFile);
            if (!string.IsNullOrEmpty(srcFileCode) && results.ContainsKey(srcFileCode))
            {
                usedCache = true;
                return results[srcFileCode];
            }

            BehaviorData.AddCount("audio_to_text_used");
            usedCache = false;
            
            string[] text = ConvertProc(duration);

            if (text != null)
            {
                BehaviorData.AddCount("audio_to_text_done");
                if (!string.IsNullOrEmpty(srcFileCode))
                {
                    results[srcFileCode] = text;
                }
            }

            return text;
        }

        public void StopConvert()
        {
            // AudioToTextProcess is static and holds the converter process only while
            // TempAudioConverter.StartConvertFile runs; killing it ends the blocking WaitForExit
            // there, so the re-encode stage ends early.
            if (TempAudioConverter.AudioToTextProcess != null)
            {
                TempAudioConverter.AudioToTextProcess.Kill();
            }
            Canceled = true;
        }

        private bool CheckFileExistsFirst()
        {
            if (!File.Exists(SourceFile))
            {
                log.WarnFormat("Source file not exists: {0}", SourceFile ?? "");
                return false;
            }

            return true;
        }

        private void DeleteTempFiles(params string[] files)
        {
            foreach (var f in files)
            {
                try
                {
                    if (File.Exists(f))
                        File.Delete(f);
                }
                catch (Exception ex)
                {
                    log.WarnFormat("Failed to delete temp file {0}: {1}", f, ex.Message);
                }
            }
        }

        private string[] ConvertProc(long duration)
        {
            Progress = 1;

            // Only "cn" and "en" are accepted; null or any other value fails before any network
            // call.
            string recognitionLan = Language;

            if (recognitionLan != "cn" && recognitionLan != "en")
            {
                log.ErrorFormat("Language not set or not supported: {0}", recognitionLan);
                return null;
            }

            var token = WebServer.GetTokenFromServer();
            if (token == null)
            {
                log.ErrorFormat("Failed to get token.");
                return null;
            }

            Progress = 10;

            if (Canceled)
                return null;

            // create temp file
            string baseTempFile = Path.GetTempFileName();
            string tempFile = baseTempFile + ".mp3";
            log.Info("Create temp file: " + tempFile);
            var converter = new TempAudioConverter();
            // Re-encodes the source locally before upload; the output format is set in
            // TempAudioConverter.StartConvertFile.
            if (!converter.StartConvertFile(this.SourceFile, tempFile, duration))
            {
                log.ErrorFormat("Failed to create temp file.");
                DeleteTempFiles(baseTempFile, tempFile);
                return null;
            }

            Progress = 20;

            if (Canceled)
            {
                DeleteTempFiles(baseTempFile, tempFile);
                return null;
            }

            // For p from 0 to 100 the callback maps upload progress onto 20..30 by integer
            // division: p = 55 gives 20 + 5 = 25.
            string fileName = WebServer.UploadFile(token, tempFile, (p) =>
            {
                Progress = 20 + p / 10;
            });
            // Temp files are removed before the upload result is checked, so they are gone whether
            // or not the upload worked.
            DeleteTempFiles(baseTempFile, tempFile);
            if (string.IsNullOrEmpty(fileName))
            {
                log.Error("Failed to upload source file.");
                return null;
            }

            Progress = 30;

            if (Canceled)
                return null;

            string taskId = WebServer.CreateAudioToTextTask(fileName, recognitionLan, duration);
            log.InfoFormat("Task id got: {0}", taskId ?? "");
            if (string.IsNullOrEmpty(taskId))
            {
                log.Error("Failed to create task.");
                return null;
            }

            // The task is recorded through AudioTextFileHelper as Processing before polling; later
            // stages update the same record to Failed or Finished.
            AudioTextFileHelper.TaskInfo taskInfo = new AudioTextFileHelper.TaskInfo()
            {
                Id = taskId,
                Status = (int)AudioTextFileHelper.Status.Processing,
                AudioFile = this.SourceFile,
            };

            AudioTextFileHelper.Update(taskId, taskInfo);

            Progress = 40;
            if (Canceled)
                return null;

            int queryResult = 0;
            string[] sentences = null;

            // Polls at most 600 times with a one-second sleep before each query, so about ten
            // minutes in all; inside the body step runs from 1 to 600.
            int step = 0;
            while (step++ < 600)
            {
                System.Threading.Thread.Sleep(1000);
                if (Canceled)
                {
                    log.InfoFormat("Canceled while in processing: {0}", this.SourceFile);
                    return null;
                }

                int interval = 1;

                if (step % interval == 0)
                {
                    var tr = WebServer.QueryTaskResult(taskId);
                    queryResult = tr.status;
                    // Sentences are read only for the recognised status; any other outcome leaves
                    // them null.
                    if (queryResult == (int)WebServer.QueryTaskResult_Status.STATUS_RECOGNITIONED)
                    {
                        sentences = tr.sentences.Select(item => item.Text).ToArray();
                    }
                }

                // A failed status marks the task record Failed; a status that is neither failed
                // nor processing ends polling.
                if (queryResult == (int)WebServer.QueryTaskResult_Status.STATUS_FAILED)
                {
                    taskInfo.Status = (int)AudioTextFileHelper.Status.Failed;
                    AudioTextFileHelper.Update(taskInfo.Id, taskInfo);
                }
                else if (queryResult != (int)WebServer.QueryTaskResult_Status.STATUS_PROCESSING)
                {
                    break;
                }

                // Progress grows more slowly over time: one point on each of steps 1–9, on every
                // 2nd step up to 18, on every 4th step from 20 to 68, then on every 60th step. A
                // full 600-step wait adds 9 + 5 + 13 + 9 = 36 points, taking Progress from 40 to
                // 76.
                if (step < 10 || step < 20 && step % 2 == 0 || step < 70 && step % 4 == 0 || step % 60 == 0)
                {
                    Progress++;
                }
            }

            Progress = 90;
            if (Canceled)
                return null;

            // Also reached on timeout; queryResult then still holds the last processing status,
            // and null is returned.
            if (queryResult != (int)WebServer.QueryTaskResult_Status.STATUS_RECOGNITIONED)
            {
                log.ErrorFormat("Failed to get task result: {0}", queryResult);
                return null;
            }
            // On success the server-side task is deleted, and the record is marked Finished with
            // the path that SaveTextsToFile returns.
            Progress = 100;
            WebServer.DeleteTaskOnServer(taskId);

            taskInfo.Status = (int)AudioTextFileHelper.Status.Finished;
            taskInfo.TextFile = AudioTextFileHelper.SaveTextsToFile(taskId, sentences);
            AudioTextFileHelper.Update(taskInfo.Id, taskInfo);
            return sentences;
        }
    }
}
