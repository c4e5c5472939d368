/*
 * Tests the schedule's overlap check, ScheduleForm's Create with its repeat and stop choices, and
 * the task list's round trip through XML. Tasks added through ScheduleTaskHelper are removed by
 * name in finally blocks, so that other tests do not meet them in the shared list. Form code runs
 * on TestEnv's single UI thread, and the form's private controls and handler are reached by
 * reflection.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Zenvitor.AudioRecorder.Tests
{
    public class ScheduleTests
    {
        /// <summary>
        /// Touching TestEnv first runs its static constructor, which points the user data folder at
        /// a temporary folder before any settings or task lists are read.
        /// </summary>
        public ScheduleTests()
        {
            TestEnv.NewFolder();
        }

        /// <summary>
        /// Sets only the name, the start and the length in seconds; every other task option keeps
        /// its default.
        /// </summary>
        private static ScheduledTask NewTask(string name, DateTime start, int seconds)
        {
            var task = new ScheduledTask { Name = name, StartTime = start, Duration = seconds };
            return task;
        }

        [Fact]
        public void OverlapCheckerRefusesOverlappingAndAcceptsFreeTimes()
        {
            // Two days ahead at 10:00, so the task lies in the future; its 600 seconds cover 10:00
            // to 10:10.
            DateTime start = DateTime.Today.AddDays(2).AddHours(10);
            Assert.True(ScheduleTaskHelper.AddTask(NewTask("morning", start, 600)));
            try
            {
                string name;
                // starts inside the existing task
                Assert.Equal(1, TaskOverlapChecker.IsOverlapped(start.AddMinutes(5), TimeSpan.FromMinutes(10), 1, false, new int[0], out name));
                Assert.Equal("morning", name);
                // the existing task starts inside the new one, counting its repeats
                Assert.Equal(2, TaskOverlapChecker.IsOverlapped(start.AddMinutes(-30), TimeSpan.FromMinutes(10), 3, false, new int[0], out name));
                Assert.Equal("morning", name);
                // a free hour later on the same day
                Assert.Equal(0, TaskOverlapChecker.IsOverlapped(start.AddHours(2), TimeSpan.FromMinutes(10), 1, false, new int[0], out name));
                Assert.Equal("", name);
                // a daily task on the weekday of the existing one, at the same time
                Assert.Equal(1, TaskOverlapChecker.IsOverlapped(start, TimeSpan.FromMinutes(1), 1, true, new[] { (int)start.DayOfWeek }, out name));
            }
            finally
            {
                // Removed by name even when an assertion fails, so the list does not keep
                // "morning".
                ScheduleTaskHelper.RemoveTask("morning");
            }
        }

        /// <summary>
        /// ScheduleForm's Create: Repeat with a count is kept only with the duration trigger; a task
        /// ending at a stop time runs once although the repeat box stays ticked (greyed), and one
        /// that stops on a later date lasts the whole span.
        /// </summary>
        [Fact]
        public void ScheduleFormRepeatsOnlyTasksWithADuration()
        {
            DateTime start = DateTime.Today.AddDays(4).AddHours(20);
            // The GUID suffixes make each name unique, so Single finds exactly one task and the
            // removals touch only these.
            string stopped = "stop time " + Guid.NewGuid().ToString("N"), timed = "duration " + Guid.NewGuid().ToString("N");
            string nextDay = "next day " + Guid.NewGuid().ToString("N");
            ScheduleForm form = null;
            // Reads a private control by name from whichever form the captured variable holds at
            // call time, which is set later on the UI thread.
            Func<string, object> field = name => typeof(ScheduleForm).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
            // Sets the task name, then calls the Create button's click handler directly, as a
            // click would.
            Action<string> create = name =>
            {
                ((TextBox)field("txtTaskName")).Text = name;
                typeof(ScheduleForm).GetMethod("btnCreate_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { null, EventArgs.Empty });
            };
            try
            {
                TestEnv.OnUI(() =>
                {
                    // The true argument lets Activator use a non-public constructor.
                    form = (ScheduleForm)Activator.CreateInstance(typeof(ScheduleForm), true);
                    form.Show();
                    ((CheckBox)field("chkRepeatRec")).Checked = true;
                    ((RadioButton)field("rbtnTimes")).Checked = true;
                    ((NumericUpDown)field("numTimes")).Value = 3;
                    ((DateTimePicker)field("dtpStart")).Value = start;
                    ((DateTimePicker)field("dtpStop")).Value = start.AddMinutes(30);
                    ((RadioButton)field("rbtnStopTime")).Checked = true;
                    // Stop time 20:30 minus start 20:00 gives 1800 seconds; the repeat settings
                    // are not kept for this task.
                    create(stopped);
                    ((DateTimePicker)field("dtpStart")).Value = start.AddHours(1);
                    ((RadioButton)field("rbtnDuration")).Checked = true;
                    create(timed);
                    ((DateTimePicker)field("dtpStart")).Value = start.AddHours(2);
                    ((DateTimePicker)field("dtpStop")).Value = start.AddDays(1).AddHours(2).AddMinutes(30);
                    ((RadioButton)field("rbtnStopTime")).Checked = true;
                    // From 22:00 to 22:30 the next day is 24.5 hours, that is 88200 seconds.
                    create(nextDay);
                });
                // Both the in-memory list and the list read back from XML are checked, so Create
                // must both add the task and save it.
                foreach (var tasks in new[] { ScheduleTaskHelper.TaskList, TaskIO.ReadTaskListFormXml() })
                {
                    var once = tasks.Single(t => t.Name == stopped);
                    Assert.False(once.RepeatEnabled);
                    Assert.Equal(1800, once.Duration);
                    var repeated = tasks.Single(t => t.Name == timed);
                    Assert.True(repeated.RepeatEnabled);
                    Assert.False(repeated.RepeatStopManually);
                    Assert.Equal(3, repeated.RepeatStopCount);
                    Assert.Equal(600, repeated.Duration);
                    Assert.Equal(88200, tasks.Single(t => t.Name == nextDay).Duration);
                }
            }
            finally
            {
                // The form belongs to the UI thread, so it is disposed there; the null check
                // covers a failure before it was made.
                TestEnv.OnUI(() => form?.Dispose());
                ScheduleTaskHelper.RemoveTask(stopped);
                ScheduleTaskHelper.RemoveTask(timed);
                ScheduleTaskHelper.RemoveTask(nextDay);
            }
        }

        [Fact]
        public void TaskListIsWrittenAndReadBack()
        {
            DateTime start = DateTime.Today.AddDays(3).AddHours(8).AddMinutes(15);
            var once = NewTask("once", start, 90);
            once.Shutdown = true;
            var daily = NewTask("daily", start.AddHours(1), 30);
            daily.Daily = true;
            daily.DaysOn.AddRange(new[] { 1, 3, 5 });
            daily.RepeatEnabled = true;
            daily.RepeatStopCount = 4;

            TaskIO.SaveTaskListToXml(new List<ScheduledTask> { once, daily });
            List<ScheduledTask> read = TaskIO.ReadTaskListFormXml();

            // Order, names and each option must come back as they were saved.
            Assert.Equal(new[] { "once", "daily" }, read.Select(t => t.Name).ToArray());
            Assert.Equal(start, read[0].StartTime);
            Assert.Equal(90, read[0].Duration);
            Assert.True(read[0].Shutdown);
            Assert.False(read[0].Daily);
            Assert.True(read[1].Daily);
            Assert.Equal(new[] { 1, 3, 5 }, read[1].DaysOn.ToArray());
            Assert.True(read[1].RepeatEnabled);
            Assert.Equal(4, read[1].RepeatStopCount);
            // For the daily task only the time of day is compared, not the full start date.
            Assert.Equal(start.AddHours(1).TimeOfDay, read[1].StartTime.TimeOfDay);
        }
    }
}
