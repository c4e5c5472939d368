/*
 * Provides a modal dialog for creating scheduled recording tasks and managing the existing ones,
 * and the static ShowForm keeps at most one open at a time. The constructor builds the controls,
 * applies fonts and styles, then OnLanguageChanged sets localized texts, lays the controls out for
 * the current DPI and fills the grid from ScheduleTaskHelper.TaskList. Input handlers keep the
 * warning icons in step with the pickers and options. Creating a task runs ValidateNewTask, builds
 * a ScheduledTask with CreateNewTask, registers it through ScheduleTaskHelper.AddTask and appends
 * a grid row. Every grid row is keyed by the task name in column 0, which the stop, delete and
 * detail actions pass back to ScheduleTaskHelper.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Zenvitor.AudioRecorder.Controls;
using log4net;

namespace Zenvitor.AudioRecorder
{
    public partial class ScheduleForm : PopupFrameForm
    {
        /// <summary>
        /// Static, so every opening of the dialog resumes the search for a free default name where
        /// the last one stopped; UpdateDefaultTaskName only ever moves it forward. Example: with
        /// Task1 and Task2 existing, the first search leaves it at 3 and offers Task3.
        /// </summary>
        static int taskNameIndex = 1;

        private ILog log = LogManager.GetLogger(typeof(ScheduleForm));
        /// <summary>
        /// Set while ShowDialog is running, so a second ShowForm call brings the open dialog to the
        /// front instead of opening another one; the finally block in ShowForm clears it.
        /// </summary>
        static ScheduleForm showingInstance = null;

        /// <summary>
        /// Shows the dialog modally and returns only after it closes. When the owner is null,
        /// hidden or minimized, the dialog is centered on the screen and shown without an owner;
        /// otherwise it is centered on the owner.
        /// </summary>
        public static void ShowForm(Form owner)
        {
            if (null != showingInstance)
            {
                showingInstance.BringToFront();
                return;
            }

            // The empty catch swallows any exception from building or showing the form, and
            // finally still resets showingInstance, so a later call can open the dialog again.
            try
            {
                ScheduleForm form = new ScheduleForm();
                showingInstance = form;
                form.Owner = owner;
                if (null == form.Owner || !form.Owner.Visible || form.Owner.WindowState == FormWindowState.Minimized)
                {
                    form.StartPosition = FormStartPosition.CenterScreen;
                    form.ShowDialog();
                }
                else
                {
                    form.StartPosition = FormStartPosition.CenterParent;
                    form.ShowDialog(owner);
                }
            }
            catch
            {

            }
            finally
            {
                showingInstance = null;
            }
        }

        /// <summary>
        /// Private, so ShowForm is the only way to open the dialog. The order matters: SetFonts
        /// must run before OnLanguageChanged, whose UpdateLayout sizes controls from preferred
        /// sizes that depend on the fonts.
        /// </summary>
        private ScheduleForm()
        {
            InitializeComponent();
            SetFonts();
            LoadVisualStyle();
            OnLanguageChanged();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Invalidating on every scroll makes the whole grid repaint, so dgvTasks_Paint draws
            // its border again over the full client area.
            dgvTasks.Scroll += (_sender, _e) =>
            {
                dgvTasks.Invalidate();
            };

            DateTime now = DateTime.Now;
            // Drops the milliseconds because the pickers show whole seconds. Example: 10:15:42.730
            // becomes 10:15:42, so start defaults to 10:16:42 and stop to 11:16:42, one hour after
            // the start.
            now = new DateTime(now.Year, now.Month, now.Day, now.Hour, now.Minute, now.Second);
            dtpStart.Value = now + new TimeSpan(0, 1, 0);
            dtpStop.Value = now + new TimeSpan(1, 1, 0);

            // Runs after the pickers are set so that the form opens with the next unused default
            // name.
            UpdateDefaultTaskName();
        }

        #region Handlers

        private void rbtnTimes_CheckedChanged(object sender, EventArgs e)
        {
            // The repeat count can only be edited while the fixed-count option is chosen.
            numTimes.Enabled = rbtnTimes.Checked;
        }

        private void rbtnDuration_CheckedChanged(object sender, EventArgs e)
        {
            // The duration picker and the repeat checkbox follow the Duration option. The repeat
            // panel can only be disabled here; enabling it is left to chkRepeatRec_CheckedChanged.
            chkRepeatRec.Enabled = dtpDuration.Enabled = rbtnDuration.Checked;
            pnlRepeatStop.Enabled = pnlRepeatStop.Enabled && rbtnDuration.Checked;
        }

        private void rbtnStopTime_CheckedChanged(object sender, EventArgs e)
        {
            dtpStop.Enabled = rbtnStopTime.Checked;
            // The stop-time warning applies only in stop-time mode, and this handler compares full
            // date-time values.
            warnStopTime.Visible = rbtnStopTime.Checked && dtpStop.Value <= dtpStart.Value;
        }
        
        /// <summary>
        /// ValidateNewTask shows every failing warning before returning. CreateNewTask returns null
        /// when the stop-time span cannot be made non-negative, which is reported in a message box.
        /// If ScheduleTaskHelper.AddTask refuses the task, this method only logs the failure and
        /// leaves the form as it was. On success the method adds a row and proposes the next free
        /// default name.
        /// </summary>
        private void btnCreate_Click(object sender, EventArgs e)
        {
            if (!ValidateNewTask())
                return;

            var task = CreateNewTask();
            if (task == null)
            {
                MessageBoxForm.Show(this, "Failed to created task.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            if (!ScheduleTaskHelper.AddTask(task))
            {
                log.ErrorFormat("Failed to add new task {0}.", task.Name);
                return;
            }

            log.Info("Task create: " + task.ToString());
            AddTaskIntoList(task);
            UpdateDefaultTaskName();
        }

        private void txtTaskName_TextChanged(object sender, EventArgs e)
        {
            // Only an empty name is flagged while typing; an existing name is caught later by
            // ValidateNewTask.
            warnTaskName.Visible = string.IsNullOrEmpty(txtTaskName.Text);
        }

        private void dtpStart_ValueChanged(object sender, EventArgs e)
        {
            warnStartTime.Visible = !StartTimeValid();
        }

        private void dtpInterval_ValueChanged(object sender, EventArgs e)
        {
            // Reads only the time fields of the duration picker and ignores its date. The warning
            // shows for spans under 4 seconds: 00:00:03 warns and 00:00:04 does not.
            warnDuration.Visible = dtpDuration.Value.Hour == 0 && dtpDuration.Value.Minute == 0 && dtpDuration.Value.Second < 4;
        }

        private void dtpStop_ValueChanged(object sender, EventArgs e)
        {
            warnStopTime.Visible = rbtnStopTime.Checked && dtpStop.Value <= dtpStart.Value;
        }

        private void rbtnStopManual_CheckedChanged(object sender, EventArgs e)
        {
            // When repeats are stopped manually, the shutdown option is disabled and also
            // unchecked, so a hidden checked state cannot carry into CreateNewTask.
            chkShutdown.Enabled = !rbtnStopManual.Checked;
            if (rbtnStopManual.Checked)
                chkShutdown.Checked = false;
        }

        private void chkRepeatRec_CheckedChanged(object sender, EventArgs e)
        {
            pnlRepeatStop.Enabled = chkRepeatRec.Checked;
        }

        private void chkDaily_CheckedChanged(object sender, EventArgs e)
        {
            // Layout is suspended while several controls change, so the form is laid out once.
            // Daily mode shows only the time of day and narrows both pickers, and DpiHelper scales
            // each width for the current DPI. The controls that follow the start picker are then
            // moved to its new right edge. Both warnings are recomputed because the validity rules
            // depend on daily mode.
            this.SuspendLayout();
            if (chkDaily.Checked)
            {
                dtpStop.CustomFormat = dtpStart.CustomFormat = "HH:mm:ss";
                dtpStop.Width = dtpStart.Width = DpiHelper.GetScaledValue(80, ScaleXY.X);
            }
            else
            {
                dtpStop.CustomFormat = dtpStart.CustomFormat = "yyyy-MM-dd HH:mm:ss";
                dtpStop.Width = dtpStart.Width = DpiHelper.GetScaledValue(152, ScaleXY.X);
            }

            pnlWeekdays.Left = lblWeekly.Left = warnStartTime.Left = dtpStart.Right + 1;
            warnStopTime.Left = dtpStop.Right + 1;
            lblWeekly.Visible = chkDaily.Checked;
            warnStartTime.Visible = !StartTimeValid();
            warnStopTime.Visible = !StopTimeValid();
            this.ResumeLayout();
        }

        private void lblWeekly_Click(object sender, EventArgs e)
        {
            // The link toggles the weekday panel, and AnimateShow is used only when the panel is
            // being opened.
            if (pnlWeekdays.Visible)
                pnlWeekdays.Visible = false;
            else
                pnlWeekdays.AnimateShow();
        }

        private void btnWeeklyOk_Click(object sender, EventArgs e)
        {
            pnlWeekdays.Visible = false;
        }

        /// <summary>
        /// btnOk carries DialogResult.Cancel from the designer and is also the form's CancelButton,
        /// so Escape closes the dialog as Cancel. A click sets OK instead, which closes the modal
        /// dialog.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
        }
        
        private void listTasks_MouseDown(object sender, MouseEventArgs e)
        {
            // A press below the last row or on empty space gives a negative index, which clears
            // the selection. A right click on an unselected row selects that row alone so the
            // context menu acts on it. A right click on a row that is already selected keeps a
            // multi-row selection.
            int rowIndex = dgvTasks.GetRowIndexAt(e.Y);
            if (rowIndex < 0)
            {
                dgvTasks.ClearSelection();
                dgvTasks.EndEdit();
                return;
            }

            if (e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                if (rowIndex < dgvTasks.Rows.Count && !dgvTasks.Rows[rowIndex].Selected)
                {
                    dgvTasks.ClearSelection();
                    dgvTasks.Rows[rowIndex].Selected = true;
                }
            }
        }

        private void dgvTasks_SelectionChanged(object sender, EventArgs e)
        {
            // An empty selection clears the detail text.
            if (dgvTasks.SelectedRows.Count < 1)
            {
                lblDetail.Text = "";
                return;
            }

            // Column 0 holds the task name, which is the key used for every ScheduleTaskHelper
            // lookup. AddTaskIntoList must keep the name first. Mono selects a new row before its
            // values are set, so the name may still be null here.
            var task = ScheduleTaskHelper.GetTask(Convert.ToString(dgvTasks.SelectedRows[0].Cells[0].Value));
            lblDetail.Text = (null != task ? GetTaskDetails(task) : "");
        }

        private void dgvTasks_HotKeyEvent(object sender, DataGridViewEx.HotKeyEventArgs e)
        {
            // Delete removes the selected tasks, and Ctrl+A selects all rows; every other key is
            // ignored.
            switch (e.KeyData)
            {
                case Keys.Delete:
                    this.DeleteSelectedTasks();
                    break;
                case Keys.Control | Keys.A:
                    dgvTasks.SelectAll();
                    break;
                default:
                    break;
            }
        }

        private void menuTaskItem_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Delete is enabled for any selection. Stop is enabled only when ScheduleTaskHelper
            // reports at least one selected task as Running, and the loop ends at the first match.
            tsmiDelTask.Enabled = dgvTasks.SelectedRows.Count > 0;

            bool hasRunning = false;
            foreach (DataGridViewRow row in dgvTasks.SelectedRows)
            {
                var status = ScheduleTaskHelper.GetTaskStatus(row.Cells[0].Value.ToString());
                if (status == ScheduledTask.TaskStatus.Running)
                {
                    hasRunning = true;
                    break;
                }
            }
            tsmiStopTask.Enabled = hasRunning;
        }

        private void tsmiDelTask_Click(object sender, EventArgs e)
        {
            DeleteSelectedTasks();
        }

        private void tsmiStopTask_Click(object sender, EventArgs e)
        {
            // StopTask is called for every selected row, including rows whose tasks are not
            // running.
            foreach (DataGridViewRow row in dgvTasks.SelectedRows)
            {
                ScheduleTaskHelper.StopTask(row.Cells[0].Value.ToString());
            }
        }

        private void dgvTasks_Paint(object sender, PaintEventArgs e)
        {
            // The designer sets the grid's BorderStyle to None, so this draws a one-pixel light
            // grey border around the client area instead.
            ControlPaint.DrawBorder(e.Graphics, dgvTasks.ClientRectangle, Color.FromArgb(221, 221, 221), ButtonBorderStyle.Solid);
        }

        #endregion

        #region Own Method

        /// <summary>
        /// Each row's name is read from column 0 before the row is removed from the grid. The tasks
        /// are then removed from ScheduleTaskHelper by name after the grid loop finishes.
        /// </summary>
        private void DeleteSelectedTasks()
        {
            List<string> tasks = new List<string>();
            foreach (DataGridViewRow row in dgvTasks.SelectedRows)
            {
                tasks.Add(row.Cells[0].Value.ToString());
                dgvTasks.Rows.RemoveAt(row.Index);
            }

            foreach (var task in tasks)
            {
                ScheduleTaskHelper.RemoveTask(task);
            }
        }

        /// <summary>
        /// Runs all five checks without stopping at the first failure, so every invalid field
        /// flashes its warning at once. CheckOverlap reads warnStartTime.Visible, which the start
        /// picker and daily handlers keep up to date.
        /// </summary>
        bool ValidateNewTask()
        {
            bool valid = true;

            // check task name
            string taskName = txtTaskName.Text;
            if (string.IsNullOrEmpty(taskName) || ScheduleTaskHelper.TaskExist(taskName))
            {
                warnTaskName.Warn();
                valid = false;
            }

            // check start time
            if (!StartTimeValid())
            {
                warnStartTime.Warn();
                valid = false;
            }

            if (!CheckOverlap())
            {
                warnOverlap.Warn();
                valid = false;
            }

            // check interval
            if (dtpDuration.Value.Hour == 0 && dtpDuration.Value.Minute == 0 && dtpDuration.Value.Second < 4)
            {
                warnDuration.Warn();
                valid = false;
            }

            // check stop time
            if (rbtnStopTime.Checked && !StopTimeValid())
            {
                warnStopTime.Warn();
                valid = false;
            }

            return valid;
        }

        bool StartTimeValid()
        {
            // Any start time is accepted for a daily task, because CreateNewTask moves a time that
            // has already passed to the next day.
            return chkDaily.Checked || dtpStart.Value > DateTime.Now;
        }

        /// <summary>
        /// While the start-time warning is showing, the overlap icon is hidden and the check
        /// passes, because both icons share one location. Otherwise the name returned by
        /// TimeConflit is appended in parentheses to the localized warning, for example "…(Task2)".
        /// </summary>
        bool CheckOverlap()
        {
            // No warning if start error
            if (warnStartTime.Visible)
            {
                warnOverlap.Visible = false;
                return true;
            }

            string conflitTask = TimeConflit();
            if (!string.IsNullOrEmpty(conflitTask))
            {
                warnOverlap.TipText = string.Format("{0}({1})", LangEx.Get("SchedulerTaskOverlappedWarn"), conflitTask);
                warnOverlap.Visible = true;
                return false;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// Rebuilds the trigger being entered and passes it to TaskOverlapChecker.IsOverlapped,
        /// returning the conflicting task name from its out argument. Returns an empty string when
        /// no tasks exist.
        /// </summary>
        string TimeConflit()
        {
            var tasks = ScheduleTaskHelper.TaskList;
            if (null == tasks || tasks.Count == 0)
                return "";

            // Get trigger of creating task
            TimeSpan duration = rbtnDuration.Checked ? dtpDuration.Value - dtpDuration.Value.Date : dtpStop.Value - dtpStart.Value;
            // The number of repeats comes from numTimes only when the task repeats a fixed number
            // of times; in every other case it is 1. Example: a 00:10:00 duration repeated 3 times
            // gives a 600-second span and a count of 3.
            int repeatCount = rbtnDuration.Checked && chkRepeatRec.Checked && !rbtnStopManual.Checked ? (int)numTimes.Value : 1;
            bool dailyTask = chkDaily.Checked;
            List<int> daysOn = new List<int>();
            // Index 0 is Sunday through index 6 Saturday, which matches DayOfWeek numbering. Days
            // are collected here even for tasks that are not daily.
            CheckBox[] dayBoxes = new CheckBox[] { chkSunday, chkMonday, chkTuesday, chkWedesday, chkThursday, chkFriday, chkSaturday };
            for (int i = 0; i < dayBoxes.Length; ++i)
            {
                if (dayBoxes[i].Checked)
                    daysOn.Add(i);
            }

            string conflitTask;
            TaskOverlapChecker.IsOverlapped(dtpStart.Value, duration, repeatCount, dailyTask, daysOn.ToArray(), out conflitTask);
            return conflitTask;
        }

        /// <summary>
        /// A daily task compares only times of day, so 08:00 to 09:30 is valid and 09:30 to 08:00
        /// is not. A task that is not daily compares full date-times, and that branch also flashes
        /// warnStopTime itself.
        /// </summary>
        bool StopTimeValid()
        {
            if (chkDaily.Checked)
            {
                if (dtpStop.Value.TimeOfDay <= dtpStart.Value.TimeOfDay)
                {
                    return false;
                }
            }
            else
            {
                if (dtpStop.Value <= dtpStart.Value)
                {
                    warnStopTime.Warn();
                    return false;
                }
            }
            return true;
        }

        ScheduledTask CreateNewTask()
        {
            ScheduledTask task = new ScheduledTask();
            task.Name = txtTaskName.Text;
            task.Daily = chkDaily.Checked;
            task.StartTime = dtpStart.Value;
            // A daily start time that has already passed is moved 24 hours ahead. Example: at
            // 14:00, a start of 09:00 today becomes 09:00 tomorrow.
            if (task.Daily && task.StartTime < DateTime.Now)
            {
                task.StartTime = task.StartTime + new TimeSpan(24, 0, 0);
            }
            if (rbtnDuration.Checked)
            {
                // Converts only the time fields to seconds, so 00:10:00 gives 600.
                task.Duration = dtpDuration.Value.Hour * 3600 + dtpDuration.Value.Minute * 60 + dtpDuration.Value.Second;
            }
            else
            {
                // A daily task uses only the time of day of both pickers; any other task spans
                // the whole dates. Example: start 23:30:00, stop 00:15:00 gives -23:15:00, and
                // adding 24 hours gives 00:45:00, which is 2700 seconds.
                var duration = task.Daily ? dtpStop.Value.TimeOfDay - dtpStart.Value.TimeOfDay : dtpStop.Value - dtpStart.Value;
                if (duration.TotalSeconds < 0)
                {
                    log.WarnFormat("Duration is nagative: {0}.", duration.TotalSeconds);
                    // For a daily task both operands are times of day, so one 24-hour shift is
                    // enough to make the span non-negative. The second check only guards the null
                    // return, which btnCreate_Click reports as a failure.
                    duration = duration.Add(new TimeSpan(24, 0, 0));
                    if (duration.TotalSeconds < 0)
                    {
                        log.WarnFormat("Duration is nagative: {0} after fix.", duration.TotalSeconds);
                        return null;
                    }
                }
                task.Duration = (int)duration.TotalSeconds;
            }

            // Repeats exist only in duration mode. Stopping manually is stored as a count of 9999,
            // while a fixed count uses numTimes, which the designer limits to 1–99999. Without
            // repeats the count is 1 and RepeatStopManually keeps its default.
            task.RepeatEnabled = rbtnDuration.Checked && chkRepeatRec.Checked;
            if (task.RepeatEnabled)
            {
                if (rbtnStopManual.Checked)
                {
                    task.RepeatStopManually = true;
                    task.RepeatStopCount = 9999;
                }
                else
                {
                    task.RepeatStopManually = false;
                    task.RepeatStopCount = (int)numTimes.Value;
                }
            }
            else
            {
                task.RepeatStopCount = 1;
            }

            task.Shutdown = chkShutdown.Checked;

            if (task.Daily)
            {
                // Stores indices 0–6 with Sunday first, the same order that TimeConflit and
                // GetTaskDetails use.
                CheckBox[] dayBoxes = new CheckBox[] { chkSunday, chkMonday, chkTuesday, chkWedesday, chkThursday, chkFriday, chkSaturday };
                for (int i = 0; i < dayBoxes.Length && i < 7; ++i)
                {
                    if (dayBoxes[i].Checked)
                        task.DaysOn.Add(i);
                }
            }
            return task;
        }

        void RefreshTaskList()
        {
            // Rebuilds the grid from ScheduleTaskHelper.TaskList, then clears the selection so no
            // row and no details show at first.
            dgvTasks.Rows.Clear();
            foreach (var task in ScheduleTaskHelper.TaskList)
            {
                AddTaskIntoList(task);
            }
            dgvTasks.ClearSelection();
        }

        void AddTaskIntoList(ScheduledTask task)
        {
            if (task == null)
                return;

            // The value order must match the designer's column order. The name must stay in column
            // 0 because every lookup reads Cells[0], and the handler below writes the status to
            // Cells[1]. A daily task shows only its start time, while any other task shows the
            // full date and time.
            string[] vals = new string[]
            {
                task.Name,
                GetTaskStatusText(task.Status),
                (task.Daily ? task.StartTime.ToLongTimeString() : task.StartTime.ToString()),
                TimeHelper.SecondToFormattedTime(task.Duration),
                task.Shutdown ? LangEx.Get("Yes") : "",
                task.Daily ? LangEx.Get("Yes") : ""
            };
            int idx = dgvTasks.Rows.Add(vals);
            // The row's Tag holds the task so the handler below can find its row by reference
            // rather than by name.
            dgvTasks.Rows[idx].Tag = task;

            // A handler is added for each row, and it reacts only to "Status" changes. It scans
            // the rows for the one whose Tag is this task and rewrites only that row's status
            // cell.
            task.PropertyChanged += (sender, e) =>
            {
                var t = sender as ScheduledTask;
                if (null == t || e.PropertyName != "Status")
                    return;

                foreach (DataGridViewRow row in dgvTasks.Rows)
                {
                    if (ReferenceEquals(row.Tag, t))
                    {
                        row.Cells[1].Value = GetTaskStatusText(t.Status);
                        break;
                    }
                }
            };
        }

        /// <summary>
        /// Any status other than Waiting, Running or Stopped gives an empty string.
        /// </summary>
        string GetTaskStatusText(ScheduledTask.TaskStatus status)
        {
            if (ScheduledTask.TaskStatus.Waiting == status)
                return LangEx.Get("Waiting");
            else if (ScheduledTask.TaskStatus.Running == status)
                return LangEx.Get("Running");
            else if (ScheduledTask.TaskStatus.Stopped == status)
                return LangEx.Get("Stopped");
            else
                return "";
        }

        /// <summary>
        /// For a daily task, the text is the localized "Weekly" label followed by the enabled days
        /// in Sunday-first order. Example: DaysOn {1, 3} gives "Weekly:  Monday Wednesday " and a
        /// newline. The result always ends with a newline, so a task that is not daily yields just
        /// "\n".
        /// </summary>
        string GetTaskDetails(ScheduledTask task)
        {
            if (null == task)
                return "";

            StringBuilder sb = new StringBuilder();
            if (task.Daily)
            {
                sb.Append(LangEx.Get("Weekly"));
                sb.Append(":  ");
                string[] dayNames = new string[]
                {
                    LangEx.Get("Sunday"),
                    LangEx.Get("Monday"),
                    LangEx.Get("Tuesday"),
                    LangEx.Get("Wednesday"),
                    LangEx.Get("Thursday"),
                    LangEx.Get("Friday"),
                    LangEx.Get("Saturday")
                };

                for (int i = 0; i < dayNames.Length; ++i)
                {
                    if (task.DaysOn.Contains(i))
                    {
                        sb.Append(dayNames[i]);
                        sb.Append(" ");
                    }
                }
                sb.Append("\n");
            }

            sb.Append("\n");

            return sb.ToString();
        }

        /// <summary>
        /// Counts up from the static index to the first unused name of the form TaskN below 10000.
        /// If no name is free, the text box keeps its current text. Because the index is never
        /// reset, names freed by deleting tasks with lower numbers are not offered again. Example:
        /// with Task1–Task3 existing and the index at 1, the search offers Task4 and leaves the
        /// index at 4.
        /// </summary>
        void UpdateDefaultTaskName()
        {
            while (taskNameIndex < 10000)
            {
                string taskName = string.Format("Task{0}", taskNameIndex);
                if (!ScheduleTaskHelper.TaskExist(taskName))
                {
                    txtTaskName.Text = taskName;
                    break;
                }
                ++taskNameIndex;
            }
        }

        /// <summary>
        /// Must run before UpdateLayout, because the layout reads preferred sizes that depend on
        /// these fonts.
        /// </summary>
        void SetFonts()
        {
            this.Font = Fonts.Font12;
            lblTaskName.Font = Fonts.Font12Bold;
            lblWeekly.Font = Fonts.Font12Underline;

            dgvTasks.Font = Fonts.Font11;
            lblDetail.Font = Fonts.Font11;
        }

        void LoadVisualStyle()
        {
            btnCreate.ColorStyle = btnOk.ColorStyle = RoundButton2.ColorStyles.Blue;

            // The context menu uses the project's renderer and icons from ResMgr.
            menuTaskItem.Renderer = new NotifyIconToolStripRender();
            tsmiStopTask.Image = ResMgr.Table.TaskItemStop;
            tsmiDelTask.Image = ResMgr.Table.TaskItemDelete;
        }

        /// <summary>
        /// Rescales the fixed sizes with DpiHelper, then places controls left to right from the
        /// preferred widths of their localized texts, so it has to run after the texts are set.
        /// Each warning icon is centered vertically on its field. Example: a field 23 high and an
        /// icon 16 high give 23/2 − 16/2 = 11 − 8 = 3 pixels of offset.
        /// </summary>
        void UpdateLayout()
        {
            this.SuspendLayout();
            dgvTasks.ColumnHeadersHeight = DpiHelper.GetScaledValue(24, ScaleXY.Y);
            dgvTasks.RowTemplate.Height = DpiHelper.GetScaledValue(24, ScaleXY.Y);

            lblTaskName.Size = DpiHelper.GetScaledSize(96, 24);
            lblTrigger.Size = DpiHelper.GetScaledSize(64, 24);
            lblStart.Size = DpiHelper.GetScaledSize(92, 24);
            lblWeekly.Size = DpiHelper.GetScaledSize(72, 24);

            int padding = DpiHelper.GetScaledValue(6, ScaleXY.X);
            lblTrigger.Width = lblTrigger.PreferredWidth + padding;
            chkDaily.Left = lblTrigger.Right;
            chkDaily.Width = chkDaily.PreferredSize.Width;
            dtpStart.Left = lblStart.Right + padding;
            warnStartTime.Left = dtpStart.Right + 1;
            lblWeekly.Left = warnStartTime.Right + 1;

            rbtnDuration.Width = rbtnDuration.PreferredSize.Width;
            dtpDuration.Left = rbtnDuration.Right + 1;
            chkRepeatRec.Width = chkRepeatRec.PreferredSize.Width;
            // The repeat checkbox is indented two paddings under the Duration option, and the
            // repeat panel a further two paddings.
            chkRepeatRec.Left = rbtnDuration.Left + (padding * 2);
            pnlRepeatStop.Left = chkRepeatRec.Left + (padding * 2);
            rbtnStopManual.Width = rbtnStopManual.PreferredSize.Width;
            rbtnTimes.Width = rbtnTimes.PreferredSize.Width;
            rbtnTimes.Left = rbtnStopManual.Right + padding;
            numTimes.Left = rbtnTimes.Right + padding;
            warnDuration.Left = dtpDuration.Right + 1;

            rbtnStopTime.Width = rbtnStopTime.PreferredSize.Width;
            rbtnStopTime.Left = rbtnDuration.Left;
            dtpStop.Width = dtpStop.PreferredSize.Width + 4;
            dtpStop.Left = rbtnStopTime.Right + padding;
            warnStopTime.Left = dtpStop.Right + 1;
            rbtnStopManual.Width = rbtnStopManual.PreferredSize.Width;

            warnTaskName.Top = txtTaskName.Top + (txtTaskName.PreferredHeight / 2 - warnTaskName.Height / 2);
            warnStartTime.Top = dtpStart.Top + (dtpStart.PreferredHeight / 2 - warnStartTime.Height / 2);
            // The overlap icon shares the start warning's spot, which is why CheckOverlap hides it
            // whenever the start warning is showing.
            warnOverlap.Location = warnStartTime.Location;
            warnStopTime.Top = dtpStop.Top + (dtpStop.PreferredHeight / 2 - warnStopTime.Height / 2);
            warnDuration.Top = dtpDuration.Top + (dtpDuration.PreferredHeight / 2 - warnDuration.Height / 2);
            lblWeekly.Width = lblWeekly.PreferredWidth;
            pnlWeekdays.Left = lblWeekly.Left;
            pnlWeekdays.Top = lblWeekly.Bottom + 1;

            menuTaskItem.ImageScalingSize = DpiHelper.GetScaledSize(16, 16);
            tsmiStopTask.Padding = DpiHelper.GetScaledPadding(0, 4, 0, 4);
            tsmiDelTask.Padding = DpiHelper.GetScaledPadding(0, 4, 0, 4);
            this.ResumeLayout();
        }

        /// <summary>
        /// Fills every visible text from LangEx keys, then runs UpdateLayout and RefreshTaskList.
        /// Layout must come after the texts because widths follow the preferred sizes of those
        /// texts.
        /// </summary>
        void OnLanguageChanged()
        {
            this.Text = LangEx.Get("ScheduleTaskTitle");

            gpbCreateTask.Text = LangEx.Get("ScheduleTaskCreateTak");
            lblTaskName.Text = LangEx.Get("ScheduleTaskTaskName");
            lblTrigger.Text = LangEx.Get("ScheduleTaskTrigger");
            lblStart.Text = LangEx.Get("ScheduleTaskStartTime");
            lblWeekly.Text = LangEx.Get("Weekly");
            chkDaily.Text = LangEx.Get("Daily");

            rbtnDuration.Text = LangEx.Get("Duration");
            chkRepeatRec.Text = LangEx.Get("RepeatRec");
            rbtnStopManual.Text = LangEx.Get("StopManually");
            rbtnTimes.Text = LangEx.Get("RepeatTimes");
            rbtnStopTime.Text = LangEx.Get("StopTime");

            chkShutdown.Text = LangEx.Get("ScheduleTaskShutdown");

            gpbTaskList.Text = LangEx.Get("ScheduleTaskTaskList");

            btnCreate.CustomText = LangEx.Get("Create");
            btnOk.CustomText = LangEx.Get("OK");
            btnWeeklyOk.CustomText = LangEx.Get("OK");

            chkSunday.Text = LangEx.Get("Sunday");
            chkMonday.Text = LangEx.Get("Monday");
            chkTuesday.Text = LangEx.Get("Tuesday");
            chkWedesday.Text = LangEx.Get("Wednesday");
            chkThursday.Text = LangEx.Get("Thursday");
            chkFriday.Text = LangEx.Get("Friday");
            chkSaturday.Text = LangEx.Get("Saturday");

            warnTaskName.TipText = LangEx.Get("TaskNameWarn");
            warnStartTime.TipText = LangEx.Get("ScheduleTaskErrorStarTime");
            warnDuration.TipText = LangEx.Get("ScheduleTaskErrorDuration");
            warnStopTime.TipText = LangEx.Get("StopTimeWarn");
            warnOverlap.TipText = LangEx.Get("SchedulerTaskOverlappedWarn");

            colName.HeaderText = LangEx.Get("ScheduleTaskTaskName");
            colStatus.HeaderText = LangEx.Get("Status");
            colStartTime.HeaderText = LangEx.Get("ScheduleTaskStartTime");
            colDuration.HeaderText = LangEx.Get("Duration");
            colShutdown.HeaderText = LangEx.Get("ShutDown");
            colDaily.HeaderText = LangEx.Get("Daily");

            tsmiStopTask.Text = LangEx.Get("Stop");
            tsmiDelTask.Text = LangEx.Get("Delete");

            UpdateLayout();
            RefreshTaskList();
        }

        #endregion
    }
}
