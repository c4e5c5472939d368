/*
 * Decides whether a proposed recording window collides with any task in
 * ScheduleTaskHelper.TaskList that is not Stopped, returning which kind of collision was found and
 * the name of the first colliding task. A window runs from the start time for duration times
 * repeat count, with both ends inclusive, so windows that merely touch count as overlapping.
 * Weekly tasks are placed on concrete dates: each proposed weekday lands in the current week, or
 * in the week of a one-off date, and the other side's weekdays are tried in that week, the week
 * before and the week after, so windows that cross a week boundary are still found. Branches cover
 * all four pairings of daily and one-off tasks.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Zenvitor.AudioRecorder
{
    static class TaskOverlapChecker
    {
        /// <summary>
        /// check if a task with the given settings overlapped with existing timed tasks.
        /// </summary>
        /// <param name="startTimeChosen">
        ///     The start of the task to check.
        /// </param>
        /// <param name="thisDuration">
        ///     The duration of the task to check.
        /// </param>
        /// <param name="thisRepeatCount">
        ///     The count of recordings executed by a task with repeat enabled.
        /// </param>
        /// <param name="thisDaily">
        ///     Whether the task to check runs daily or once.
        /// </param>
        /// <param name="thisDaysOn">
        ///     The days on which the task to check begins to run.
        /// </param>
        /// <param name="overlappedName">
        ///     The name of the overlapped task found among the existing tasks.
        /// </param>
        /// <returns>
        ///     0 if no overlapped task is found, 1 if the task to check starts within an existing task,
        ///     2 if an existing task starts within the task to check.
        /// </returns>
        public static int IsOverlapped(DateTime startTimeChosen, TimeSpan thisDuration, int thisRepeatCount, bool thisDaily, int[] thisDaysOn, out string overlappedName)
        {
            // Captured by the lambda and written just before it returns a non-zero value; the lazy
            // Select is pulled only until the first positive result, so it belongs to that task.
            int overlapKind = 0;
            List<ScheduledTask> tasks = ScheduleTaskHelper.TaskList;
            // Each task maps to its index plus one on a collision and to 0 otherwise, so after the
            // final subtraction -1 means none was found.
            int iOverlapped = tasks.Select((task, index) =>
            {
                // Stopped tasks never block a new one.
                if (task.Status == ScheduledTask.TaskStatus.Stopped) return 0;
                //calc time period
                int repeat = (task.RepeatEnabled && !task.RepeatStopManually) ? task.RepeatStopCount : 1;

                if (thisDaily)
                {
                    if (task.Daily)
                    {
                        //switch to exact daily dateteime
                        DateTime dateToCheck = DateTime.Today;
                        foreach (int dayToCheck in thisDaysOn)
                        {
                            // Places the proposed weekday in the current week: if today is
                            // Wednesday (3) and dayToCheck is 1, this is Today minus 2 days,
                            // Monday, plus the chosen time of day.
                            DateTime start1 = dateToCheck +
                                              startTimeChosen.TimeOfDay +
                                              TimeSpan.FromDays(dayToCheck - (int)dateToCheck.DayOfWeek);
                            DateTime end1 = start1 + TimeSpan.FromSeconds(thisDuration.TotalSeconds * thisRepeatCount);
                            //xxxx-----
                            //----xxxx-
                            //----1234-
                            foreach (int taskDaysOn in task.DaysOn)
                            {
                                // Existing weekdays placed in the same week as the proposed day.
                                DateTime start2 = start1.Date +
                                                  task.StartTime.TimeOfDay +
                                                  TimeSpan.FromDays(taskDaysOn - (int)start1.DayOfWeek);
                                DateTime end2 = start2 +
                                                TimeSpan.FromSeconds(task.Duration * repeat);
                                // Kind 1: the proposed start falls inside the existing window;
                                // kind 2 below: an existing start falls inside the proposed
                                // window.
                                if (start2 <= start1 && start1 <= end2)
                                {
                                    overlapKind = 1;
                                    return index + 1;
                                }
                                if (start1 <= start2 && start2 <= end1)
                                {
                                    overlapKind = 2;
                                    return index + 1;
                                }
                                //xxxx-----
                                //----xxxx-
                                //--34xx--
                            }
                            foreach (int taskDaysOn in task.DaysOn)
                            {
                                // The previous week catches an existing run that starts late on
                                // one week's final days and reaches into the proposed day.
                                DateTime start2 = start1.Date +
                                                  task.StartTime.TimeOfDay +
                                                  TimeSpan.FromDays(taskDaysOn - (int)start1.DayOfWeek - 7);
                                DateTime end2 = start2 +
                                                TimeSpan.FromSeconds(task.Duration * repeat);
                                if (start2 <= start1 && start1 <= end2)
                                {
                                    overlapKind = 1;
                                    return index + 1;
                                }
                                if (start1 <= start2 && start2 <= end1)
                                {
                                    overlapKind = 2;
                                    return index + 1;
                                }
                                //xxxx-----
                                //xxxx-----
                                //--34xx--
                            }
                            foreach (int taskDaysOn in task.DaysOn)
                            {
                                // The following week catches a long proposed window that reaches
                                // the existing task's next occurrence.
                                DateTime start2 = start1.Date +
                                                  task.StartTime.TimeOfDay +
                                                  TimeSpan.FromDays(taskDaysOn - (int)start1.DayOfWeek + 7);
                                DateTime end2 = start2 +
                                                TimeSpan.FromSeconds(task.Duration * repeat);
                                if (start2 <= start1 && start1 <= end2)
                                {
                                    overlapKind = 1;
                                    return index + 1;
                                }
                                else if (start1 <= start2 && start2 <= end1)
                                {
                                    overlapKind = 2;
                                    return index + 1;
                                }
                                //--34xx--
                                //xxxx-----
                                //----xxxx-
                            }
                        }
                    }
                    else
                    {
                        // Here start1 and end1 belong to the existing one-off task and start2 and
                        // end2 to the proposed one, so the two tests are written the other way
                        // round while keeping the same meaning of kind 1 and kind 2.
                        DateTime start1 = task.StartTime;
                        DateTime end1 = start1 + TimeSpan.FromSeconds(task.Duration * repeat);
                        foreach (int dayToCheck in thisDaysOn)
                        {
                            // Proposed weekdays are placed in the week of the existing task's
                            // date, then in the week before and after below.
                            DateTime start2 = start1.Date +
                                              startTimeChosen.TimeOfDay +
                                              TimeSpan.FromDays(dayToCheck - (int)start1.DayOfWeek);
                            DateTime end2 = start2 + TimeSpan.FromSeconds(thisDuration.TotalSeconds * thisRepeatCount);
                            //xxxx-----
                            //----xxxxxx
                            //--34xx--
                            if (start1 <= start2 && start2 <= end1)
                            {
                                overlapKind = 1;
                                return index + 1;
                            }
                            //xxxx-----
                            //xxxxxx----
                            //--34xx--
                            else if (start2 <= start1 && start1 <= end2)
                            {
                                overlapKind = 2;
                                return index + 1;
                            }
                        }
                        foreach (int dayToCheck in thisDaysOn)
                        {
                            DateTime start2 = start1.Date +
                                              startTimeChosen.TimeOfDay +
                                              TimeSpan.FromDays(dayToCheck - (int)start1.DayOfWeek - 7);
                            DateTime end2 = start2 + TimeSpan.FromSeconds(thisDuration.TotalSeconds * thisRepeatCount);
                            //xxxx-----
                            //xxxxxx----
                            //--34xx--
                            if (start1 <= start2 && start2 <= end1)
                            {
                                overlapKind = 1;
                                return index + 1;
                            }
                            //xxxx-----
                            //--34xx--
                            //xxxxxx----
                            else if (start2 <= start1 && start1 <= end2)
                            {
                                overlapKind = 2;
                                return index + 1;
                            }
                        }
                        foreach (int dayToCheck in thisDaysOn)
                        {
                            DateTime start2 = start1.Date +
                                              startTimeChosen.TimeOfDay +
                                              TimeSpan.FromDays(dayToCheck - (int)start1.DayOfWeek + 7);
                            DateTime end2 = start2 + TimeSpan.FromSeconds(thisDuration.TotalSeconds * thisRepeatCount);
                            //xxxx-----
                            //    ----xxxxxx
                            //--34xx--
                            if (start1 <= start2 && start2 <= end1)
                            {
                                overlapKind = 1;
                                return index + 1;
                            }
                            //--34xx--
                            //xxxx-----
                            //----xxxxxx
                            else if (start2 <= start1 && start1 <= end2)
                            {
                                overlapKind = 2;
                                return index + 1;
                            }
                        }
                    }
                }
                else
                {
                    // A one-off proposed task is compared at its exact date and time.
                    DateTime start1 = startTimeChosen;
                    DateTime end1 = start1 + TimeSpan.FromSeconds(thisDuration.TotalSeconds * thisRepeatCount);
                    if (task.Daily)
                    {
                        foreach (int dayToCheck in task.DaysOn)
                        {
                            // Existing weekdays are placed in the week of the proposed date, then
                            // a week earlier and later below.
                            DateTime start2 = start1.Date +
                                              task.StartTime.TimeOfDay +
                                              TimeSpan.FromDays(dayToCheck - (int)start1.DayOfWeek);
                            DateTime end2 = start2 + TimeSpan.FromSeconds((double)task.Duration * repeat);
                            //xxxx-----
                            //----xxxx-
                            //--34xx--
                            if (start2 <= start1 && start1 <= end2)
                            {
                                overlapKind = 1;
                                return index + 1;
                            }
                            //xxxx-----
                            //----xxxx-
                            //----1234
                            else if (start1 <= start2 && start2 <= end1)
                            {
                                overlapKind = 2;
                                return index + 1;
                            }
                        }
                        foreach (int dayToCheck in task.DaysOn)
                        {
                            DateTime start2 = start1.Date +
                                              task.StartTime.TimeOfDay +
                                              TimeSpan.FromDays(dayToCheck - (int)start1.DayOfWeek - 7);
                            DateTime end2 = start2 + TimeSpan.FromSeconds((double)task.Duration * repeat);
                            //xxxx-----
                            //xxxx-----
                            //--34xx--
                            if (start2 <= start1 && start1 <= end2)
                            {
                                overlapKind = 1;
                                return index + 1;
                            }
                            //xxxx-----
                            //xxxx-----
                            //----1234
                            else if (start1 <= start2 && start2 <= end1)
                            {
                                overlapKind = 2;
                                return index + 1;
                            }
                        }
                        foreach (int dayToCheck in task.DaysOn)
                        {
                            DateTime start2 = start1.Date +
                                              task.StartTime.TimeOfDay +
                                              TimeSpan.FromDays(dayToCheck - (int)start1.DayOfWeek + 7);
                            DateTime end2 = start2 + TimeSpan.FromSeconds((double)task.Duration * repeat);
                            //xxxx-----
                            //    ----xxxx-
                            //--34xx--
                            if (start2 <= start1 && start1 <= end2)
                            {
                                overlapKind = 1;
                                return index + 1;
                            }
                            //xxxx-----
                            //    ----xxxx-
                            //----1234
                            else if (start1 <= start2 && start2 <= end1)
                            {
                                overlapKind = 2;
                                return index + 1;
                            }
                        }
                    }
                    else
                    {
                        // Two one-off tasks compare their exact windows directly.
                        DateTime start2 = task.StartTime;
                        DateTime end2 = start2 + TimeSpan.FromSeconds((double)task.Duration * repeat);
                        //--34xx--
                        //xxxx---
                        if (start2 <= start1 && start1 <= end2)
                        {
                            overlapKind = 1;
                            return index + 1;
                        }
                        //xxxx---
                        //--34xx--
                        else if (start1 <= start2 && start2 <= end1)
                        {
                            overlapKind = 2;
                            return index + 1;
                        }
                    }
                }

                // No collision with this task.
                return 0;
            }).FirstOrDefault(index => index > 0) - 1;
            // With no collision the index is -1 and the name is empty.
            overlappedName = (iOverlapped >= 0 && iOverlapped < tasks.Count) ? tasks[iOverlapped].Name : "";
            // 0 when nothing overlaps, else 1 or 2 as set for the first colliding task.
            return overlapKind;
        }
    }
}
