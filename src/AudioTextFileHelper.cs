/*
 * Keeps speech-to-text tasks in a thread-safe map keyed by task id. The map is loaded from a JSON
 * file under the user's app data path, and the whole map is written back after each change.
 * Initialize loads the file and then starts Refresh, which runs on a pool thread. Refresh asks the
 * server about each unfinished task, stores finished results as text files, saves, and raises
 * RefreshingDone. Update and Remove save at once, and Update also raises StatusUpdated. GetText
 * reads a stored result back.
 */
using Zenvitor.AudioRecorder.AudioText;
using log4net;
using Newtonsoft.Json;
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading.Tasks;

namespace Zenvitor.AudioRecorder
{
    internal static class AudioTextFileHelper
    {
        private static ILog log = LogManager.GetLogger(typeof(AudioTextFileHelper));
        /// <summary>
        /// Save writes here with File.WriteAllText, which does not create missing folders; if the
        /// folder is absent, the failure is only logged.
        /// </summary>
        private static readonly string dataFile = Path.Combine(AppConfig.UserAppDataPath, @"data\audio2text.json");
        private static readonly ConcurrentDictionary<string, TaskInfo> data = new ConcurrentDictionary<string, TaskInfo>();
        /// <summary>
        /// Stops Refresh from starting a second pass while one is running. It is cleared only after
        /// that pass has saved.
        /// </summary>
        private static bool refreshing = false;

        /// <summary>
        /// Invoked on the pool thread at the end of each Refresh pass, so a handler that touches
        /// controls must marshal to the UI thread.
        /// </summary>
        public static System.Action RefreshingDone = () => { };
        /// <summary>
        /// Receives the task id after Update has stored and saved the task.
        /// </summary>
        public static System.Action<string> StatusUpdated = c => { };

        public static TaskInfo[] TaskInfos
        {
            get
            {
                // Returns a snapshot array: later adds and removes don't change it, but the
                // TaskInfo objects in it are the same ones the map holds.
                return data.Values.ToArray();
            }
        }

        public static void Initialize()
        {
            try
            {
                string json = "";
                if (File.Exists(dataFile))
                {
                    json = File.ReadAllText(dataFile);
                }

                if (!string.IsNullOrEmpty(json))
                {
                    // The file holds a JSON array. If two items share an id, the later one wins,
                    // because the indexer overwrites.
                    var items = JsonConvert.DeserializeObject(json, typeof(TaskInfo[])) as TaskInfo[];
                    if (items != null)
                    {
                        foreach (var item in items)
                        {
                            data[item.Id] = item;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // A read or parse failure is only logged: tasks added before it stay in the map,
                // and Refresh still runs.
                log.Error(string.Format("Error while reading and parsing data from file, {0}", ex.Message));
            }

            // Runs even when nothing loaded; with an empty map the pass just saves an empty array
            // and raises RefreshingDone.
            Refresh();
        }

        /// <summary>
        /// No save operation is required since it is read only
        /// </summary>
        public static TaskInfo GetTaskById(string taskId)
        {
            // Returns null for a null or empty id and for an unknown id.
            TaskInfo info = null;
            if (!string.IsNullOrEmpty(taskId))
            {
                data.TryGetValue(taskId, out info);
            }
            return info;
        }

        public static void Refresh()
        {
            if (refreshing)
            {
                return;
            }
            refreshing = true;

            Task.Factory.StartNew(() =>
            {
                // Walks a snapshot, so tasks added or removed meanwhile don't disturb the loop. A
                // failure on one task is logged and the loop goes on to the next.
                foreach (var task in data.Values.ToArray())
                {
                    try
                    {
                        InterRefreshTask(task);
                    }
                    catch (Exception ex)
                    {
                        log.Error(string.Format("Error in refreshing task, {0}, {1}, {2}", task.Id, task.AudioFile, ex.Message));
                    }
                }

                // Saves once after all tasks, even when every query failed, so the status changes
                // made by InterRefreshTask are persisted together.
                Save();
                refreshing = false;

                RefreshingDone();
            });
        }

        public static void Update(string taskId, TaskInfo info)
        {
            // Ignored unless the id is non-empty and equals info.Id. Since info.Id is read, info
            // must not be null.
            if (!string.IsNullOrEmpty(taskId) && taskId == info.Id)
            {
                data[taskId] = info;
                Save();
                StatusUpdated(taskId);
            }
        }

        public static void Remove(string taskId)
        {
            TaskInfo info;
            // Saves only when a task was actually removed.
            if (!string.IsNullOrEmpty(taskId) && data.TryRemove(taskId, out info))
            {
                Save();
            }
        }

        public static string SaveTextsToFile(string taskId, string[] sentences)
        {
            if (string.IsNullOrWhiteSpace(taskId) || sentences == null || sentences.Length == 0)
            {
                return "";
            }

            StringBuilder text = new StringBuilder();
            // Sentences are joined with no separator: ["Hi.", "Bye."] gives "Hi.Bye.".
            foreach (var item in sentences)
            {
                text.Append(item);
            }
            try
            {
                string dir = FileDirectoryHelper.DefaultAudioToTextOutputDir;
                if (!Directory.Exists(dir))
                {
                    Zenvitor.CommUtilities.Utils.CreateDirectory(dir, "");
                }
                // One file per task id in the output folder; an existing file is overwritten. The
                // full path is returned, or "" on failure.
                string file = Path.Combine(dir, taskId + ".txt");
                File.WriteAllText(file, text.ToString());
                return file;
            }
            catch (Exception ex)
            {
                log.Error(string.Format("Error in saving results to file, {0}", ex.Message));
            }

            return "";
        }

        public static string GetText(TaskInfo taskInfo)
        {
            // Returns null when the task, its path or the file is missing, and when reading fails.
            if (string.IsNullOrEmpty(taskInfo?.TextFile) || !File.Exists(taskInfo.TextFile))
            {
                return null;
            }

            try
            {
                return File.ReadAllText(taskInfo.TextFile);
            }
            catch (Exception ex)
            {
                log.Error(string.Format("Error in reading text file, {0}, {1}", ex.Message, taskInfo.TextFile));
            }

            return null;
        }

        private static void Save()
        {
            var tasks = data.Values.ToArray();
            try
            {
                var json = JsonConvert.SerializeObject(tasks);
                log.Info(string.Format("Saving tasks info: {0}", json));
                File.WriteAllText(dataFile, json);
            }
            catch (Exception ex)
            {
                log.Error(string.Format("Error while saving data to file, {0}", ex.Message));
            }
        }

        private static void InterRefreshTask(TaskInfo task)
        {
            // Finished and Failed are final states, so such tasks are never queried again.
            if (task.Status == (int)Status.Finished || task.Status == (int)Status.Failed)
            {
                return;
            }

            var taskResult = WebServer.QueryTaskResult(task.Id);
            switch (taskResult.status)
            {
                case (int)Status.None:
                    task.Status = (int)Status.None;
                    break;
                case (int)Status.Processing:
                    task.Status = (int)Status.Processing;
                    break;
                case (int)Status.Finished:
                    var texts = taskResult.sentences.Select(item => item.Text).ToArray();
                    // The result is written locally before the server copy is deleted; if writing
                    // fails the task stays pending and is queried again on the next refresh.
                    var textFile = SaveTextsToFile(task.Id, texts);
                    // When a finished result has no sentences, texts is empty and textFile is "".
                    // The task is still marked finished, with an empty TextFile.
                    if (texts.Length > 0 && string.IsNullOrEmpty(textFile))
                    {
                        break;
                    }
                    task.Status = (int)Status.Finished;
                    task.TextFile = textFile;
                    // The server copy is deleted only after the status and path are set on the
                    // local task.
                    WebServer.DeleteTaskOnServer(task.Id);
                    break;
                case (int)Status.Failed:
                    task.Status = (int)Status.Failed;
                    break;
                // Outdate and unknown codes leave the task unchanged, so it is queried again on
                // the next refresh.
                case (int)Status.Outdate:
                    break;
                default:
                    break;
            }
        }

        #region enum, classes

        /// <summary>
        /// Stored as an int in TaskInfo.Status and compared directly with the status number the
        /// server returns.
        /// </summary>
        public enum Status
        {
            /// <summary>
            /// 任务条目已经删除
            /// </summary>
            None = 0,
            /// <summary>
            /// 正在识别
            /// </summary>
            Processing = 1,
            /// <summary>
            /// 任务成功
            /// </summary>
            Finished = 2,
            /// <summary>
            /// 任务失败
            /// </summary>
            Failed = 3,
            /// <summary>
            /// 任务过期
            /// </summary>
            Outdate = 4
        }

        /// <summary>
        /// The record stored in the JSON file. Id is both the map key and the id used in server
        /// calls; TextFile is set once the task has finished.
        /// </summary>
        public class TaskInfo
        {
            public string AudioFile { get; set; }
            public string Id { get; set; }
            public int Status { get; set; }

            public string TextFile { get; set; }
        }

        #endregion
    }
}
