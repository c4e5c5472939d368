/*
 * Runs one timed recording job: when its start time arrives a caller invokes Start, which hooks
 * the static Rec events, builds a Record that stops after Duration and starts it through
 * RecordHelper. From then on the Rec callbacks drive the task: OnRecStopped and OnRecError count
 * each finished recording and either start another one or call Stop, which sets the final status
 * and, through OnTaskStopped, stops any live recording, unhooks the events and may shut the
 * computer down. A daily task goes back to Waiting after Stop, and its StartTime is recomputed
 * from DaysOn each time it is read. Status changes raise PropertyChanged so bound views can
 * refresh.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Text;
using Zenvitor.RecordAudio;
using System.IO;

namespace Zenvitor.AudioRecorder
{
    //计划任务类
    public class ScheduledTask : INotifyPropertyChanged
    {
        /// <summary>
        /// 任务状态
        /// </summary>
        public enum TaskStatus
        {
            /// <summary>
            /// Waiting is the initial state and the state a daily task returns to, Running lasts
            /// from a successful Start until Stop, and Stopped marks a one-off task that ended or
            /// whose start time has passed.
            /// </summary>
            Stopped, Running, Waiting, Pending
        }

        /// <summary>
        /// 任务停止原因
        /// </summary>
        public enum TaskStopReason
        {
            /// <summary>
            /// Only Finished can lead to a computer shutdown; the others only end the run.
            /// </summary>
            Finished, Deleted, Manual, ErrorOccurred
        }


        /// <summary>
        /// 任务属性修改事件
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged =(object sender, PropertyChangedEventArgs e)=>{};

        //当前录制
        private Record record = null;

        //任务名
        private string name = "";
        /// <summary>
        /// Used in log messages and as the first part of every output file name, after
        /// FileNameHelper.RemoveErrorChars.
        /// </summary>
        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        //任务状态

        private TaskStatus status = TaskStatus.Waiting;
        /// <summary>
        /// The setter is private, so status moves only through Start, Stop and the StartTime
        /// setter.
        /// </summary>
        public TaskStatus Status
        {
            get { return status; }
            private set
            {
                // Raising only on a real change keeps listeners from refreshing when Stop or the
                // StartTime setter writes the same value again.
                if(status != value)
                {
                    status = value;
                    PropertyChanged(this, new PropertyChangedEventArgs("Status"));
                }
            }
        }

        //录制开始时间
        private DateTime startTime = DateTime.MaxValue;
        /// <summary>
        /// For a daily task with weekdays set, the stored value supplies only the time of day and
        /// the date is the next matching weekday; otherwise the stored value is returned as is.
        /// </summary>
        public DateTime StartTime
        {
            get
            {
                // Example: now is Wednesday (3) 10:00, start time 09:00, DaysOn {1, 3}; day 3 is
                // today but 09:00 has passed, giving 7, day 1 gives 1 + 7 - 3 = 5, so the result
                // is next Monday 09:00.
                if (Daily && daysOn.Count > 0)
                {
                    DateTime now = DateTime.Now;
                    int today = (int)now.DayOfWeek;
                    int daysToAdd = int.MaxValue;
                    foreach (int day in daysOn)
                    {
                        if (day == today)
                            daysToAdd = Math.Min(daysToAdd, now.TimeOfDay <= startTime.TimeOfDay ? 0 : 7);
                        else
                            daysToAdd = Math.Min(daysToAdd, day > today ? day - today : day + 7 - today);
                    }
                    now += new TimeSpan(daysToAdd, 0, 0, 0);
                    // Only the year, month and day come from the shifted current date; hours,
                    // minutes and seconds come from the stored start time.
                    return new DateTime(now.Year, now.Month, now.Day, startTime.Hour, startTime.Minute, startTime.Second);
                }
                return startTime;
            }
            set
            {
                startTime = value;
                // Every assignment resets Status, which reads the getter above through Outdate: a
                // past one-off start gives Stopped, anything else Waiting.
                Status = Outdate ? TaskStatus.Stopped : TaskStatus.Waiting;
            }
        }

        //录制时长
        private int duration = 60; //seconds
        /// <summary>
        /// Seconds for one recording; CreateRecord converts it to milliseconds for the Record's
        /// stop duration.
        /// </summary>
        public int Duration
        {
            get { return duration; }
            set { duration = value; }
        }

        //录制后关机标志
        private bool shutdown = false;
        public bool Shutdown
        {
            get { return shutdown; }
            set { shutdown = value; }
        }

        //每日一次任务标记
        private bool daily = false;
        public bool Daily 
        {
            get { return daily; }
            set { daily = value; }
        }

        //循环任务标记
        private bool repeatEnabled = false;
        /// <summary>
        /// When false, OnRecStopped finishes the task after the first recording and OnRecError
        /// stops it after the first error.
        /// </summary>
        public bool RepeatEnabled 
        {
            get { return repeatEnabled; }
            set { repeatEnabled = value; }
        }

        //循环标记是否手动终止才停止
        private bool repeatStopManually = false;
        /// <summary>
        /// Read by ToString here and by TaskOverlapChecker, which treats such a task as lasting a
        /// single Duration when measuring its window.
        /// </summary>
        public bool RepeatStopManually
        {
            get { return repeatStopManually; }
            set { repeatStopManually = value; }
        }

        //循环停止条件个数
        private int repeatStopCount = 10;
        /// <summary>
        /// Counts recordings in total, including the first: with 3, OnRecStopped restarts while
        /// RepeatedCount is 1 and 2 and finishes when it reaches 3.
        /// </summary>
        public int RepeatStopCount
        {
            get { return repeatStopCount; }
            set { repeatStopCount = value; }
        }

        //循环任务当前已完成的次数
        private int repeatedCount = 0;
        /// <summary>
        /// Reset to 0 by both Start and Stop, and incremented once per stop or error callback.
        /// </summary>
        public int RepeatedCount
        {
            get { return repeatedCount; }
            private set { repeatedCount = value; }
        }

        //日期设置
        private List<int> daysOn = new List<int>();
        /// <summary>
        /// Weekday numbers as in DayOfWeek, 0 being Sunday; the live list is returned, so callers
        /// such as TaskIO fill it directly.
        /// </summary>
        public List<int> DaysOn
        {
            get { return daysOn; }
        }

        /// <summary>
        /// Start logs this text, and it shows the computed StartTime, so a daily task shows its
        /// next occurrence rather than the stored date.
        /// </summary>
        public override string ToString()
        {
            StringBuilder strb = new StringBuilder();
            strb.Append("Name:");
            strb.Append(Name);
            strb.Append(", Start time:");
            strb.Append(StartTime.ToString());
            strb.Append(", Duration:");
            strb.Append(Duration.ToString());
            strb.Append(", Shutdown:");
            strb.Append(Shutdown ? "Yes" : "No");
            strb.Append(", Daily:");
            if (!Daily)
            {
                strb.Append("No, ");
            }
            else
            {
                strb.Append("Yes, Days:");
                foreach (var day in DaysOn)
                {
                    strb.Append(day);
                    strb.Append(", ");
                }
            }
            strb.Append("Repeat:");
            if (!RepeatEnabled)
            {
                strb.Append("No");
            }
            else
            {
                strb.Append("Yes, Stop:");
                if (RepeatStopManually)
                {
                    strb.Append("manually");
                }
                else
                {
                    strb.Append(RepeatStopCount);
                }
            }
            return strb.ToString();
        }

        //定时任务日志记录器
        log4net.ILog log = log4net.LogManager.GetLogger(typeof(ScheduledTask));

        //属性
        //任务是否过期
        public bool Outdate
        {
            // Daily tasks never become outdated; a one-off task is outdated from the moment the
            // current time reaches its start.
            get { return Daily == false && DateTime.Now >= StartTime; }
        }

        //检查是当前时间是否为任务开始时间
        public bool IsStartTime(DateTime curTime)
        {
            // Both branches accept only a difference in the range [0, 1) second, so a caller
            // polling less often than once per second can step over the moment.
            if (Daily)
            {
                if (DaysOn.Contains((int)curTime.DayOfWeek))
                {
                    // Only the time of day is compared here; the weekday test above replaces any
                    // date check.
                    double diff = curTime.TimeOfDay.TotalSeconds - StartTime.TimeOfDay.TotalSeconds;
                    if (diff >= 0 && diff < 1)
                    {
                        log.DebugFormat("Task {0} daily start time reached, {1}, {2}, {3}."
                            , Name, startTime, curTime.DayOfWeek.ToString(), curTime);
                        return true;
                    }
                }
            }
            else
            {
                // A one-off task compares the full date and time.
                TimeSpan diff = curTime - StartTime;
                if (diff.TotalSeconds >= 0 && diff.TotalSeconds < 1)
                {
                    log.DebugFormat("Task {0} start time reached, {1}.", Name, startTime);
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// start the task
        /// </summary>
        public void Start()
        {
            // A second Start while running is ignored, so events are not bound twice.
            if (Status == TaskStatus.Running)
                return;
            log.InfoFormat("Schedule task starting, details is {0}.",ToString());
            RepeatedCount = 0;
            // Handlers are bound before the recording starts so that its first events already
            // reach this task.
            BindRecEvents();
            CreateRecord();
            // On failure the task is left Stopped and the handlers are removed again, so a failed
            // start leaves no hooks behind.
            if (!RecordHelper.Start(this.record))
            {
                Status = TaskStatus.Stopped;
                UnbindRecEvents();
                log.ErrorFormat("Task {0} failed to start, start recordign failed.", Name);
                return;
            }
            Status = TaskStatus.Running;
            log.DebugFormat("Task {0} started.", Name);
        }

        /// <summary>
        /// stop the task, call OnTaskStopped and update status
        /// </summary>
        /// <param name="reason"></param>
        public void Stop(TaskStopReason reason)
        {
            // Only a Running task can be stopped; other calls are logged and ignored, which also
            // absorbs a second stop from a late callback.
            if (Status == TaskStatus.Stopped || Status == TaskStatus.Waiting)
            {
                log.ErrorFormat("Trying Stop task {0} while {1} status, {2}.", Name, Status.ToString(), reason.ToString());
                return;
            }
            //daily task stops waiting until next start
            if (Daily)
            {
                // A daily task returns to Waiting and moves its start time ahead so the next cycle
                // can be scheduled.
                Status = TaskStatus.Waiting;
                //update start time to next day and wait for next wake up
                UpdateStartTimeForDaily();
            }
            else
            {
                Status = TaskStatus.Stopped;
            }
            RepeatedCount = 0;
            log.InfoFormat("Task {0} stoped, {1}.", Name, reason.ToString());
            // Runs after the status change, so listeners already see the new status while the
            // recording is stopped and events are unbound.
            OnTaskStopped(reason);
        }

        /// <summary>
        /// executed after task stopped while restart not scheduled
        /// shutdown computer if needed
        /// </summary>
        /// <param name="reason">finished, deleted etc.</param>
        private void OnTaskStopped(TaskStopReason reason)
        {
            log.DebugFormat("{0}: OnTaskStopped {1}.", Name, reason.ToString());
            // The recording is stopped only if it is still in progress, as after an error or a
            // direct Stop call.
            if (Rec.Status == enumRecState.Recording)
            {
                RecordHelper.Stop();
            }
            UnbindRecEvents();
            // Shutdown happens only for a normal finish, never after a manual stop, an error or a
            // deletion.
            if (Shutdown && reason == TaskStopReason.Finished)
            {
                ShutdownComputer();
            }
        }

        /// <summary>
        /// сalculate new DateTime after add 24 hours for next StartTime of daily jobs
        /// </summary>
        public void UpdateStartTimeForDaily()
        {
            // Adds 24 hours to the computed StartTime and stores it through the setter; with
            // DaysOn set, the getter then uses only its time of day again.
            if (Daily)
            {
                StartTime = StartTime + new TimeSpan(24, 0, 0);
            }
        }

        /// <summary>
        /// bind rec events
        /// </summary>
        private void BindRecEvents()
        {
            // The events are static on Rec, so a bound task receives the callbacks of whatever
            // recording is running.
            Rec.onStart += new Rec.onStartEventHandler(OnRecStart);
            Rec.onError += new Rec.onErrorEventHandler(OnRecError);
            Rec.onStopped += new Rec.onStoppedEventHandler(OnRecStopped);
            log.DebugFormat("{0}: Rec events binded.", Name);
        }
        /// <summary>
        /// unbind rec events
        /// </summary>
        private void UnbindRecEvents()
        {
            // Removing a freshly created delegate works because delegates compare equal by target
            // and method.
            Rec.onStart -= new Rec.onStartEventHandler(OnRecStart);
            Rec.onError -= new Rec.onErrorEventHandler(OnRecError);
            Rec.onStopped -= new Rec.onStoppedEventHandler(OnRecStopped);
            log.DebugFormat("{0}: Rec events unbinded...", Name);
        }
        /// <summary>
        /// shut down
        /// </summary>
        private void ShutdownComputer()
        {
            try
            {
                // SystemOperation.ShutDown is tried first; only if it reports false is the
                // shutdown command run with -s (power off), -f (force applications closed) and -t
                // 0 (no delay).
                bool shuted = SystemOperation.ShutDown();
                if (!shuted)
                {
                    System.Diagnostics.Process process = new System.Diagnostics.Process();
                    process.StartInfo.FileName = "shutdown";
                    process.StartInfo.Arguments = " -s -f -t 0";
                    process.StartInfo.CreateNoWindow = true;
                    process.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                    process.Start();
                    process.WaitForExit();
                }
            }
            catch (Exception e)
            {
                // Any failure is logged and swallowed, so the stop path that called this still
                // completes.
                log.ErrorFormat("{0}: Error while shuting down, {1}.", Name, e.Message);
            }
        }

        private void OnRecStart(string sessionID)
        {
            log.InfoFormat("Task {0}: OnRecStart:{1}, {2} times.", Name, sessionID, this.RepeatedCount);
        }

        //错误事件 repeat or error out
        private void OnRecError(enumErrorCode erroCode, string message)
        {
            log.ErrorFormat("Task {0}: OnRecError: {1}, {2}, {3} times, {4} total.", Name, erroCode.ToString(), message, this.RepeatedCount, this.RepeatStopCount);
            // An error counts as one completed repetition.
            ++this.RepeatedCount;
            // A retry reuses the same Record, including its output file; if repeating is off, the
            // count is reached or the restart fails, the task stops with ErrorOccurred.
            if (this.RepeatEnabled && this.RepeatedCount < this.RepeatStopCount)
            {
                if (RecordHelper.Start(this.record))
                    return;
            }
            Stop(TaskStopReason.ErrorOccurred);
        }
        //停止事件  repeat or finish
        private void OnRecStopped(enumRecStopType stopType, string outputFile, bool fileDeleted, long duration, long size)
        {
            log.InfoFormat("Task {0}: OnRecStopped: {1}, {2} times done, {3} total, stopped by {4}.", Name, outputFile, RepeatedCount, RepeatStopCount, stopType.ToString());

            ++this.RepeatedCount;
            // A manual stop wins over any remaining repetitions.
            if (RecordHelper.ManualStopped)  //当手动停止的时候的处理
            {
                Stop(TaskStopReason.Manual);
            }
            else if (!this.RepeatEnabled || this.RepeatedCount >= this.RepeatStopCount)
            {
                Stop(TaskStopReason.Finished);
            }
            else
            {
                // The restart runs on a new thread that hands its work to the UI thread, so this
                // handler returns before the next recording begins.
                System.Threading.Thread reStart = new System.Threading.Thread(() =>
                {
                    RepeateStartRecording();
                });
                reStart.Start();
            }
        }

        //循环任务再次开始录制
        private void RepeateStartRecording()
        {
            // Waits at most 10 × 100 ms, about one second, for the previous recording to settle,
            // pumping messages with DoEvents so the UI thread keeps responding; after that it
            // starts anyway.
            ScheduleTaskHelper.UiInvoke(new System.Windows.Forms.MethodInvoker(() =>
            {
                int waitCount = 0;
                while (waitCount < 10 && (RecordHelper.IsRecording || Rec.Status != enumRecState.Stopped && Rec.Status != enumRecState.Ready))
                {
                    log.WarnFormat("Task {0}: Pending for reapeat starting, cur rec status is {1}, process record {2}."
                    , Name, Rec.Status.ToString(), RecordHelper.IsRecording.ToString());
                    waitCount++;
                    System.Threading.Thread.Sleep(100);
                    System.Windows.Forms.Application.DoEvents();
                }
                // Each repetition gets a freshly generated file name.
                this.record.OutputFile = GetTaskRecordOutputFileName(this.record.FileFormat);
                if (!RecordHelper.Start(this.record))
                {
                    Stop(TaskStopReason.ErrorOccurred);
                }
            }));
        }


        //获取任务的录制文件名
        private string GetTaskRecordOutputFileName(string fileFormat = "")
        {
            // Stays empty if building the path throws.
            string fileName = "";
            try
            {
                // Example: task "Morning" with format "MP3" gives RecOutputDir\Morning_<generated
                // part>.mp3, the extension lower-cased.
                fileName = Path.Combine(AppConfig.RecOutputDir, string.Format("{0}_{1}.{2}", FileNameHelper.RemoveErrorChars(Name), FileNameHelper.GenerateFileName(FileNameRule.Datetime), fileFormat.ToLower()));
            }
            catch (Exception ex)
            {
                log.ErrorFormat("Failed to create file name for task, {0}, {1}, {2}.", Name, fileFormat, ex.Message);
            }
            return fileName;
        }

        //创建录制
        private void CreateRecord()
        {
            // A new Record per Start; repetitions reuse it and change only the output file.
            this.record = new Record();
            this.record.StopType = enumRecStopType.Duration;
            // Example: the default 60 seconds becomes 60000.
            this.record.StopDuration = this.Duration * 1000;
            this.record.FileFormat = AppConfig.RecAudioFormat;
            this.record.OutputFile = GetTaskRecordOutputFileName(this.record.FileFormat);
        }
    }
}
