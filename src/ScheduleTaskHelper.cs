/*
 * Keeps scheduled tasks in a name-keyed dictionary guarded by taskListMutexObj, saves them to XML
 * through TaskIO, and drives them from a one-second Windows Forms timer. Initialize must be called
 * to load the stored tasks and start the timer. Each tick scans a copy of the tasks, starts the
 * one that is due through UiInvoke, and publishes a summary to attached observers: the running
 * task, or the next waiting task with its countdown. Observers hear only changes to that summary,
 * and both lists are copied under their locks so callbacks run outside them.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using log4net;

namespace Zenvitor.AudioRecorder
{
    public static class ScheduleTaskHelper
    {
        #region Logger

        private static readonly ILog log = LogManager.GetLogger(typeof(ScheduleTaskHelper));

        #endregion

        #region UiCaller

        /// <summary>
        /// Control used to run task starts on the UI thread. While it is null, UiInvoke drops the
        /// callback, so a due task is not started.
        /// </summary>
        public static Control UiCaller { get; set; }

        public static void UiInvoke(MethodInvoker cb)
        {
            if (UiCaller != null)
            {
                UiCaller.SafeInvokeCallback(cb);
            }
        }

        #endregion

        #region Interface

        /// <summary>
        /// Receives the summary built by OnTick. running and coming are never both true, and
        /// countDown is nonzero only when coming is true.
        /// </summary>
        public interface IScheduleTaskNotifyObserver
        {
            void OnScheduleTaskNotify(bool running, bool coming, string taskName, int countDown);
        }

        #endregion

        #region Task list

        static object taskListMutexObj = new object();
        static Dictionary<string, ScheduledTask> taskList = new Dictionary<string, ScheduledTask>();

        #endregion

        #region Task manager

        /// <summary>
        /// Created once by RunTasks; a non-null value marks the scheduler as started.
        /// </summary>
        static Timer timmer = null;

        #endregion

        #region Observer

        static object notifyObsvMutexObj = new object();
        static List<IScheduleTaskNotifyObserver> notifyObservers = new List<IScheduleTaskNotifyObserver>();
        /// <summary>
        /// Snapshot of what observers were last told; it is compared through Euqals to suppress
        /// repeated notifications.
        /// </summary>
        struct NotifyArgs
        {
            public bool HasRunningTask;
            public bool HasComingTask;
            public int CountDown;
            public string TaskName;

            public NotifyArgs(bool running, bool coming, int cd, string name)
            {
                HasRunningTask = running;
                HasComingTask = coming;
                CountDown = cd;
                TaskName = name;
            }

            public static NotifyArgs Empty
            {
                get
                {
                    return new NotifyArgs { HasRunningTask = false, HasComingTask = false, CountDown = 0, TaskName = "" };
                }
            }

            /// <summary>
            /// CountDown is compared only when HasComingTask is true. For example, two running-task
            /// values for the same name are equal whatever their countdowns.
            /// </summary>
            public bool Euqals(NotifyArgs obj)
            {
                if (TaskName != obj.TaskName)
                    return false;

                if (HasRunningTask != obj.HasRunningTask)
                    return false;

                if (HasComingTask != obj.HasComingTask)
                    return false;

                if (HasComingTask && CountDown != obj.CountDown)
                    return false;

                return true;
            }
        }

        /// <summary>
        /// Starts as Empty, so a first tick that finds no tasks notifies nobody.
        /// </summary>
        static NotifyArgs curNotifyArgs = NotifyArgs.Empty;

        #endregion

        /// <summary>
        /// Loads before starting the timer, so the first tick already sees the stored tasks.
        /// Calling it again reloads the list but creates no second timer.
        /// </summary>
        public static void Initialize()
        {
            log.Debug("Task processor initializing...");
            LoadTasks();
            RunTasks();
        }

        /// <summary>
        /// Returns a copy taken under the lock, so callers can iterate while tasks are added or
        /// removed.
        /// </summary>
        public static List<ScheduledTask> TaskList
        {
            get
            {
                var taskListTemp = new List<ScheduledTask>();

                lock (taskListMutexObj)
                {
                    taskListTemp.AddRange(taskList.Values);
                }

                return taskListTemp;
            }
        }

        /// <summary>
        /// True when at least one task is not outdated; outdated tasks still in the dictionary are
        /// ignored.
        /// </summary>
        public static bool HasTask()
        {
            lock (taskListMutexObj)
            {
                foreach (var task in taskList.Values)
                {
                    if (!task.Outdate)
                        return true;
                }
            }
            return false;
        }
        
        #region Task operation
        /// <summary>
        /// ReadTaskListFromFile takes the same lock again. Monitor locks are reentrant on one
        /// thread, so this nesting does not deadlock.
        /// </summary>
        public static void LoadTasks()
        {
            lock (taskListMutexObj)
            {
                ReadTaskListFromFile();
            }
        }

        public static void SaveTasks()
        {
            lock (taskListMutexObj)
            {
                SaveTaskListToFile();
            }
        }

        /// <summary>
        /// A duplicate name is rejected with false and nothing is saved. The file is written after
        /// the lock is released, from a fresh copy.
        /// </summary>
        public static bool AddTask(ScheduledTask task)
        {
            if (task == null)
                return false;

            lock (taskListMutexObj)
            {
                if (taskList.ContainsKey(task.Name))
                    return false;

                taskList.Add(task.Name, task);
                log.DebugFormat("Task added, {0}.", task.Name);
            }

            SaveTaskListToFile();

            return true;
        }

        /// <summary>
        /// A matching task is stopped with reason Deleted before it is removed. An unknown name
        /// still logs and rewrites the file. Emptying the list resets the summary to Empty, which
        /// notifies observers if it was showing a task.
        /// </summary>
        public static void RemoveTask(string taskName)
        {
            if (string.IsNullOrEmpty(taskName))
                return;

            bool isTaskListEmpty = false;
            lock (taskListMutexObj)
            {
                if (taskList.ContainsKey(taskName))
                {
                    if (taskList[taskName] != null)
                        taskList[taskName].Stop(ScheduledTask.TaskStopReason.Deleted);
                }

                taskList.Remove(taskName);
                log.DebugFormat("Task removed, {0}.", taskName);

                isTaskListEmpty = (taskList.Count == 0);
            }

            SaveTaskListToFile();
            if (isTaskListEmpty)
                CurNotifyArgs = NotifyArgs.Empty;
        }

        /// <summary>
        /// Stops the task with reason Manual but keeps it in the list and does not save.
        /// </summary>
        public static void StopTask(string taskName)
        {
            if (string.IsNullOrEmpty(taskName))
                return;

            lock (taskListMutexObj)
            {
                if (taskList.ContainsKey(taskName) && taskList[taskName] != null)
                {
                    taskList[taskName].Stop(ScheduledTask.TaskStopReason.Manual);
                }
            }
        }

        public static ScheduledTask GetTask(string taskName)
        {
            if (string.IsNullOrEmpty(taskName))
                return null;

            lock (taskListMutexObj)
            {
                if (taskList.ContainsKey(taskName))
                    return taskList[taskName];
            }

            return null;
        }

        /// <summary>
        /// An empty name, an unknown name and a null entry all report Stopped.
        /// </summary>
        public static ScheduledTask.TaskStatus GetTaskStatus(string taskName)
        {
            if (string.IsNullOrEmpty(taskName))
                return ScheduledTask.TaskStatus.Stopped;

            lock (taskListMutexObj)
            {
                if (taskList.ContainsKey(taskName) &&
                    taskList[taskName] != null)
                {
                    return taskList[taskName].Status;
                }
            }
            return ScheduledTask.TaskStatus.Stopped;
        }

        public static bool TaskExist(string taskName)
        {
            lock (taskListMutexObj)
            {
                return taskList.ContainsKey(taskName);
            }
        }
        #endregion

        #region Task manager

        /// <summary>
        /// A Windows Forms timer raises Tick through the message loop of the thread that created
        /// it, so ticks run one at a time on that thread.
        /// </summary>
        static void RunTasks()
        {
            if (timmer != null)   // already started
                return;

            timmer = new System.Windows.Forms.Timer();
            timmer.Interval = 1000;
            timmer.Tick += (s, e) => { OnTick(); };
            timmer.Start();
        }

        static void OnTick()
        {
            // Starts at MaxValue so that any waiting task with an earlier StartTime replaces it.
            DateTime earliestStart = DateTime.MaxValue;     // 最小等待时间
            DateTime now = DateTime.Now;

            #region Update status and find the nearest task
            ScheduledTask startingTask = null;

            ScheduledTask runningTask = null;
            ScheduledTask waitingTask = null;
            // A due waiting task becomes startingTask, and the last due one wins. Other waiting
            // tasks compete for the earliest StartTime, keeping the first of equal times. A
            // running task becomes runningTask, again the last one wins.
            foreach (var task in TaskList)
            {
                if (task != null)
                {
                    if (task.Status == ScheduledTask.TaskStatus.Waiting)
                    {
                        if (task.IsStartTime(now))
                        {
                            // running in next step
                            startingTask = task;
                        }
                        else
                        {
                            if (earliestStart > task.StartTime)
                            {
                                earliestStart = task.StartTime;
                                waitingTask = task;
                            }
                        }
                    }
                    else if (task.Status == ScheduledTask.TaskStatus.Running)
                    {
                        runningTask = task;
                    }
                }
            }

            // Prepare to notify observers
            if (runningTask != null)
            {
                // A running task takes priority over any waiting one; the summary carries its name
                // with a zero countdown.
                CurNotifyArgs = new NotifyArgs(runningTask != null, false, 0, runningTask.Name);
            }
            else if (waitingTask != null)
            {
                // The countdown truncates to whole seconds, so a start 10.7 s away gives 10. A
                // negative value leaves the previous summary unchanged.
                int cd = (int)(earliestStart - now).TotalSeconds;
                if (cd >= 0)
                    CurNotifyArgs = new NotifyArgs(false, true, cd, waitingTask.Name);
            }
            else
            {
                CurNotifyArgs = NotifyArgs.Empty;
            }
            #endregion

            #region Start tasks
            // The due task was kept out of waitingTask above, so the summary already points at the
            // next waiting task while this one starts. Its own state is read on a later tick.
            if (startingTask != null)
            {
                log.DebugFormat("Task {0} starting...", startingTask.Name);

                UiInvoke(delegate
                {
                    startingTask.Start();
                });
            }
            #endregion
        }
        #endregion

        #region File transaction
        /// <summary>
        /// Writes a copy taken outside the lock, so file I/O does not block access to the list.
        /// Write errors are only logged.
        /// </summary>
        private static void SaveTaskListToFile()
        {
            try
            {
                var tempTaskList = new List<ScheduledTask>();

                lock (taskListMutexObj)
                {
                    tempTaskList.AddRange(taskList.Values);
                }

                // Write to file....
                TaskIO.SaveTaskListToXml(tempTaskList);
            }
            catch (Exception ex)
            {
                log.ErrorFormat("Error while saving tasks to xml file, {0}.", ex.Message);
            }
        }

        /// <summary>
        /// A null result or an exception keeps the current list. Null entries are skipped, outdated
        /// tasks dropped, and for a repeated name the first one kept. The new dictionary then
        /// replaces the old one under the lock.
        /// </summary>
        private static void ReadTaskListFromFile()
        {
            try
            {
                List<ScheduledTask> tempTaskList = TaskIO.ReadTaskListFormXml();
                if (tempTaskList != null)
                {
                    // Remove out dated tasks
                    Dictionary<string, ScheduledTask> newTaskList = new Dictionary<string, ScheduledTask>();
                    foreach (var task in tempTaskList)
                    {
                        if (task != null)
                        {
                            if (task.Outdate)
                            {
                                log.InfoFormat("Task {0} outdate, delete it.", task.Name);
                            }
                            else if (newTaskList.ContainsKey(task.Name))
                            {
                                log.ErrorFormat("Same name task read from file, {0}.", task.Name);
                            }
                            else
                            {
                                newTaskList.Add(task.Name, task);
                            }
                        }
                        
                    }

                    // Apply the task list
                    lock (taskListMutexObj)
                    {
                        taskList.Clear();
                        taskList = newTaskList;
                    }
                }
            }
            catch (Exception ex)
            {
                log.ErrorFormat("Error while reading task form file, {0}.", ex.Message);
            }
        }
        #endregion

        #region Observer operation

        /// <summary>
        /// Setting a value equal to the current one by Euqals does nothing. Otherwise the value is
        /// stored and pushed to observers on the calling thread.
        /// </summary>
        private static NotifyArgs CurNotifyArgs
        {
            get { return curNotifyArgs; }
            set
            {
                if (!curNotifyArgs.Euqals(value))
                {
                    curNotifyArgs = value;
                    Notify(curNotifyArgs);
                }
            }
        }

        /// <summary>
        /// There is no duplicate check: an observer attached twice is notified twice, and must be
        /// detached twice because Remove takes out one occurrence.
        /// </summary>
        public static void AttacthObserver(IScheduleTaskNotifyObserver observer)
        {
            lock (notifyObsvMutexObj)
            {
                notifyObservers.Add(observer);
            }
        }

        public static void DetacthObserver(IScheduleTaskNotifyObserver observer)
        {
            lock (notifyObsvMutexObj)
            {
                notifyObservers.Remove(observer);
            }
        }

        /// <summary>
        /// Observers are called from a copy taken under the lock, so a callback may attach or
        /// detach observers without disturbing the loop. Null entries are skipped.
        /// </summary>
        private static void Notify(NotifyArgs args)
        {
            var observers = new List<IScheduleTaskNotifyObserver>();
            lock (notifyObsvMutexObj)
            {
                observers.AddRange(notifyObservers);
            }

            foreach (var obs in observers)
            {
                if (obs != null)
                {
                    obs.OnScheduleTaskNotify(args.HasRunningTask, args.HasComingTask, args.TaskName, args.CountDown);
                }
            }
        }
        #endregion
    }
}
