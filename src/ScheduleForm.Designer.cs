namespace Zenvitor.AudioRecorder
{
    partial class ScheduleForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle headerCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            this.gpbCreateTask = new System.Windows.Forms.GroupBox();
            this.warnTaskName = new Zenvitor.AudioRecorder.Controls.AnimateWarning();
            this.btnCreate = new Zenvitor.AudioRecorder.Controls.RoundButton2();
            this.chkShutdown = new System.Windows.Forms.CheckBox();
            this.gpbTrigger = new System.Windows.Forms.GroupBox();
            this.pnlWeekdays = new Zenvitor.AudioRecorder.Controls.AnimatePanel();
            this.chkSaturday = new System.Windows.Forms.CheckBox();
            this.chkFriday = new System.Windows.Forms.CheckBox();
            this.chkThursday = new System.Windows.Forms.CheckBox();
            this.chkWedesday = new System.Windows.Forms.CheckBox();
            this.chkTuesday = new System.Windows.Forms.CheckBox();
            this.chkMonday = new System.Windows.Forms.CheckBox();
            this.chkSunday = new System.Windows.Forms.CheckBox();
            this.btnWeeklyOk = new Zenvitor.AudioRecorder.Controls.RoundButton2();
            this.pnlRepeatStop = new System.Windows.Forms.Panel();
            this.numTimes = new System.Windows.Forms.NumericUpDown();
            this.rbtnStopManual = new System.Windows.Forms.RadioButton();
            this.rbtnTimes = new System.Windows.Forms.RadioButton();
            this.chkRepeatRec = new System.Windows.Forms.CheckBox();
            this.rbtnDuration = new System.Windows.Forms.RadioButton();
            this.warnStopTime = new Zenvitor.AudioRecorder.Controls.AnimateWarning();
            this.warnDuration = new Zenvitor.AudioRecorder.Controls.AnimateWarning();
            this.warnStartTime = new Zenvitor.AudioRecorder.Controls.AnimateWarning();
            this.lblTrigger = new System.Windows.Forms.Label();
            this.dtpStop = new System.Windows.Forms.DateTimePicker();
            this.rbtnStopTime = new System.Windows.Forms.RadioButton();
            this.dtpDuration = new System.Windows.Forms.DateTimePicker();
            this.dtpStart = new System.Windows.Forms.DateTimePicker();
            this.lblStart = new System.Windows.Forms.Label();
            this.chkDaily = new System.Windows.Forms.CheckBox();
            this.lblWeekly = new System.Windows.Forms.Label();
            this.txtTaskName = new System.Windows.Forms.TextBox();
            this.lblTaskName = new System.Windows.Forms.Label();
            this.gpbTaskList = new System.Windows.Forms.GroupBox();
            this.dgvTasks = new Zenvitor.AudioRecorder.Controls.DataGridViewEx();
            this.colName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colStatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colStartTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDuration = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colShutdown = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDaily = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.menuTaskItem = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiStopTask = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiDelTask = new System.Windows.Forms.ToolStripMenuItem();
            this.btnOk = new Zenvitor.AudioRecorder.Controls.RoundButton2();
            this.lblDetail = new System.Windows.Forms.Label();
            this.pnlBottom = new System.Windows.Forms.Panel();
            this.warnOverlap = new Zenvitor.AudioRecorder.Controls.AnimateWarning();
            this.gpbCreateTask.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.warnTaskName)).BeginInit();
            this.gpbTrigger.SuspendLayout();
            this.pnlWeekdays.SuspendLayout();
            this.pnlRepeatStop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numTimes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.warnStopTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.warnDuration)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.warnStartTime)).BeginInit();
            this.gpbTaskList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvTasks)).BeginInit();
            this.menuTaskItem.SuspendLayout();
            this.pnlBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.warnOverlap)).BeginInit();
            this.SuspendLayout();
            // 
            // gpbCreateTask
            // 
            this.gpbCreateTask.Controls.Add(this.warnTaskName);
            this.gpbCreateTask.Controls.Add(this.btnCreate);
            this.gpbCreateTask.Controls.Add(this.chkShutdown);
            this.gpbCreateTask.Controls.Add(this.gpbTrigger);
            this.gpbCreateTask.Controls.Add(this.txtTaskName);
            this.gpbCreateTask.Controls.Add(this.lblTaskName);
            this.gpbCreateTask.Location = new System.Drawing.Point(12, 43);
            this.gpbCreateTask.Name = "gpbCreateTask";
            this.gpbCreateTask.Size = new System.Drawing.Size(612, 309);
            this.gpbCreateTask.TabIndex = 4;
            this.gpbCreateTask.TabStop = false;
            this.gpbCreateTask.Text = "Create task";
            // 
            // warnTaskName
            // 
            this.warnTaskName.Location = new System.Drawing.Point(580, 31);
            this.warnTaskName.Name = "warnTaskName";
            this.warnTaskName.Size = new System.Drawing.Size(16, 16);
            this.warnTaskName.TabIndex = 10;
            this.warnTaskName.TabStop = false;
            this.warnTaskName.TipText = "Task name can not be blank or same with an existing task";
            this.warnTaskName.Visible = false;
            // 
            // btnCreate
            // 
            this.btnCreate.AutoWidth = false;
            this.btnCreate.ColorStyle = Zenvitor.AudioRecorder.Controls.RoundButton2.ColorStyles.Blue;
            this.btnCreate.CustomText = "Create";
            this.btnCreate.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F);
            this.btnCreate.HoverImage = null;
            this.btnCreate.Location = new System.Drawing.Point(509, 272);
            this.btnCreate.Name = "btnCreate";
            this.btnCreate.NormalImage = null;
            this.btnCreate.Size = new System.Drawing.Size(92, 24);
            this.btnCreate.TabIndex = 7;
            this.btnCreate.Click += new System.EventHandler(this.btnCreate_Click);
            // 
            // chkShutdown
            // 
            this.chkShutdown.Location = new System.Drawing.Point(11, 271);
            this.chkShutdown.Name = "chkShutdown";
            this.chkShutdown.Size = new System.Drawing.Size(468, 24);
            this.chkShutdown.TabIndex = 9;
            this.chkShutdown.Text = "Shut down after finished";
            this.chkShutdown.UseVisualStyleBackColor = true;
            // 
            // gpbTrigger
            // 
            this.gpbTrigger.Controls.Add(this.warnOverlap);
            this.gpbTrigger.Controls.Add(this.pnlWeekdays);
            this.gpbTrigger.Controls.Add(this.pnlRepeatStop);
            this.gpbTrigger.Controls.Add(this.chkRepeatRec);
            this.gpbTrigger.Controls.Add(this.rbtnDuration);
            this.gpbTrigger.Controls.Add(this.warnStopTime);
            this.gpbTrigger.Controls.Add(this.warnDuration);
            this.gpbTrigger.Controls.Add(this.warnStartTime);
            this.gpbTrigger.Controls.Add(this.lblTrigger);
            this.gpbTrigger.Controls.Add(this.dtpStop);
            this.gpbTrigger.Controls.Add(this.rbtnStopTime);
            this.gpbTrigger.Controls.Add(this.dtpDuration);
            this.gpbTrigger.Controls.Add(this.dtpStart);
            this.gpbTrigger.Controls.Add(this.lblStart);
            this.gpbTrigger.Controls.Add(this.chkDaily);
            this.gpbTrigger.Controls.Add(this.lblWeekly);
            this.gpbTrigger.Location = new System.Drawing.Point(11, 57);
            this.gpbTrigger.Name = "gpbTrigger";
            this.gpbTrigger.Size = new System.Drawing.Size(590, 208);
            this.gpbTrigger.TabIndex = 7;
            this.gpbTrigger.TabStop = false;
            // 
            // pnlWeekdays
            // 
            this.pnlWeekdays.BackColor = System.Drawing.Color.FromArgb(236, 240, 241);
            this.pnlWeekdays.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlWeekdays.Controls.Add(this.chkSaturday);
            this.pnlWeekdays.Controls.Add(this.chkFriday);
            this.pnlWeekdays.Controls.Add(this.chkThursday);
            this.pnlWeekdays.Controls.Add(this.chkWedesday);
            this.pnlWeekdays.Controls.Add(this.chkTuesday);
            this.pnlWeekdays.Controls.Add(this.chkMonday);
            this.pnlWeekdays.Controls.Add(this.chkSunday);
            this.pnlWeekdays.Controls.Add(this.btnWeeklyOk);
            this.pnlWeekdays.Location = new System.Drawing.Point(345, 1);
            this.pnlWeekdays.Name = "pnlWeekdays";
            this.pnlWeekdays.Size = new System.Drawing.Size(208, 110);
            this.pnlWeekdays.TabIndex = 23;
            this.pnlWeekdays.Visible = false;
            // 
            // chkSaturday
            // 
            this.chkSaturday.AutoSize = true;
            this.chkSaturday.Checked = true;
            this.chkSaturday.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkSaturday.Location = new System.Drawing.Point(12, 74);
            this.chkSaturday.Name = "chkSaturday";
            this.chkSaturday.Size = new System.Drawing.Size(78, 21);
            this.chkSaturday.TabIndex = 7;
            this.chkSaturday.Text = "Staurday";
            this.chkSaturday.UseVisualStyleBackColor = true;
            // 
            // chkFriday
            // 
            this.chkFriday.AutoSize = true;
            this.chkFriday.Checked = true;
            this.chkFriday.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkFriday.Location = new System.Drawing.Point(112, 52);
            this.chkFriday.Name = "chkFriday";
            this.chkFriday.Size = new System.Drawing.Size(62, 21);
            this.chkFriday.TabIndex = 6;
            this.chkFriday.Text = "Friday";
            this.chkFriday.UseVisualStyleBackColor = true;
            // 
            // chkThursday
            // 
            this.chkThursday.AutoSize = true;
            this.chkThursday.Checked = true;
            this.chkThursday.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkThursday.Location = new System.Drawing.Point(12, 52);
            this.chkThursday.Name = "chkThursday";
            this.chkThursday.Size = new System.Drawing.Size(80, 21);
            this.chkThursday.TabIndex = 5;
            this.chkThursday.Text = "Thursday";
            this.chkThursday.UseVisualStyleBackColor = true;
            // 
            // chkWedesday
            // 
            this.chkWedesday.AutoSize = true;
            this.chkWedesday.Checked = true;
            this.chkWedesday.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkWedesday.Location = new System.Drawing.Point(112, 30);
            this.chkWedesday.Name = "chkWedesday";
            this.chkWedesday.Size = new System.Drawing.Size(95, 21);
            this.chkWedesday.TabIndex = 4;
            this.chkWedesday.Text = "Wednesday";
            this.chkWedesday.UseVisualStyleBackColor = true;
            // 
            // chkTuesday
            // 
            this.chkTuesday.AutoSize = true;
            this.chkTuesday.Checked = true;
            this.chkTuesday.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkTuesday.Location = new System.Drawing.Point(12, 30);
            this.chkTuesday.Name = "chkTuesday";
            this.chkTuesday.Size = new System.Drawing.Size(75, 21);
            this.chkTuesday.TabIndex = 3;
            this.chkTuesday.Text = "Tuesday";
            this.chkTuesday.UseVisualStyleBackColor = true;
            // 
            // chkMonday
            // 
            this.chkMonday.AutoSize = true;
            this.chkMonday.Checked = true;
            this.chkMonday.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkMonday.Location = new System.Drawing.Point(112, 8);
            this.chkMonday.Name = "chkMonday";
            this.chkMonday.Size = new System.Drawing.Size(75, 21);
            this.chkMonday.TabIndex = 2;
            this.chkMonday.Text = "Monday";
            this.chkMonday.UseVisualStyleBackColor = true;
            // 
            // chkSunday
            // 
            this.chkSunday.AutoSize = true;
            this.chkSunday.Checked = true;
            this.chkSunday.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkSunday.Location = new System.Drawing.Point(12, 8);
            this.chkSunday.Name = "chkSunday";
            this.chkSunday.Size = new System.Drawing.Size(69, 21);
            this.chkSunday.TabIndex = 1;
            this.chkSunday.Text = "Sunday";
            this.chkSunday.UseVisualStyleBackColor = true;
            // 
            // btnWeeklyOk
            // 
            this.btnWeeklyOk.AutoWidth = false;
            this.btnWeeklyOk.CustomText = "OK";
            this.btnWeeklyOk.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F);
            this.btnWeeklyOk.HoverImage = null;
            this.btnWeeklyOk.Location = new System.Drawing.Point(117, 80);
            this.btnWeeklyOk.Name = "btnWeeklyOk";
            this.btnWeeklyOk.NormalImage = null;
            this.btnWeeklyOk.Size = new System.Drawing.Size(84, 24);
            this.btnWeeklyOk.TabIndex = 0;
            this.btnWeeklyOk.Click += new System.EventHandler(this.btnWeeklyOk_Click);
            // 
            // pnlRepeatStop
            // 
            this.pnlRepeatStop.Controls.Add(this.numTimes);
            this.pnlRepeatStop.Controls.Add(this.rbtnStopManual);
            this.pnlRepeatStop.Controls.Add(this.rbtnTimes);
            this.pnlRepeatStop.Enabled = false;
            this.pnlRepeatStop.Location = new System.Drawing.Point(43, 128);
            this.pnlRepeatStop.Name = "pnlRepeatStop";
            this.pnlRepeatStop.Size = new System.Drawing.Size(510, 33);
            this.pnlRepeatStop.TabIndex = 25;
            // 
            // numTimes
            // 
            this.numTimes.Location = new System.Drawing.Point(266, 4);
            this.numTimes.Maximum = new decimal(new int[] { 99999, 0, 0, 0 });
            this.numTimes.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numTimes.Name = "numTimes";
            this.numTimes.Size = new System.Drawing.Size(86, 23);
            this.numTimes.TabIndex = 17;
            this.numTimes.Value = new decimal(new int[] { 10, 0, 0, 0 });
            // 
            // rbtnStopManual
            // 
            this.rbtnStopManual.Checked = true;
            this.rbtnStopManual.Location = new System.Drawing.Point(4, 4);
            this.rbtnStopManual.Name = "rbtnStopManual";
            this.rbtnStopManual.Size = new System.Drawing.Size(117, 24);
            this.rbtnStopManual.TabIndex = 13;
            this.rbtnStopManual.TabStop = true;
            this.rbtnStopManual.Text = "Stop manually";
            this.rbtnStopManual.UseVisualStyleBackColor = true;
            this.rbtnStopManual.CheckedChanged += new System.EventHandler(this.rbtnStopManual_CheckedChanged);
            // 
            // rbtnTimes
            // 
            this.rbtnTimes.Location = new System.Drawing.Point(135, 4);
            this.rbtnTimes.Name = "rbtnTimes";
            this.rbtnTimes.Size = new System.Drawing.Size(125, 24);
            this.rbtnTimes.TabIndex = 14;
            this.rbtnTimes.Text = "Repeat times:";
            this.rbtnTimes.UseVisualStyleBackColor = true;
            this.rbtnTimes.CheckedChanged += new System.EventHandler(this.rbtnTimes_CheckedChanged);
            // 
            // chkRepeatRec
            // 
            this.chkRepeatRec.Location = new System.Drawing.Point(43, 93);
            this.chkRepeatRec.Name = "chkRepeatRec";
            this.chkRepeatRec.Size = new System.Drawing.Size(161, 24);
            this.chkRepeatRec.TabIndex = 24;
            this.chkRepeatRec.Text = "Repeat recording";
            this.chkRepeatRec.UseVisualStyleBackColor = true;
            this.chkRepeatRec.CheckedChanged += new System.EventHandler(this.chkRepeatRec_CheckedChanged);
            // 
            // rbtnDuration
            // 
            this.rbtnDuration.Checked = true;
            this.rbtnDuration.Location = new System.Drawing.Point(24, 61);
            this.rbtnDuration.Name = "rbtnDuration";
            this.rbtnDuration.Size = new System.Drawing.Size(88, 24);
            this.rbtnDuration.TabIndex = 8;
            this.rbtnDuration.TabStop = true;
            this.rbtnDuration.Text = "Duration:";
            this.rbtnDuration.UseVisualStyleBackColor = true;
            this.rbtnDuration.CheckedChanged += new System.EventHandler(this.rbtnDuration_CheckedChanged);
            // 
            // warnStopTime
            // 
            this.warnStopTime.Location = new System.Drawing.Point(383, 175);
            this.warnStopTime.Name = "warnStopTime";
            this.warnStopTime.Size = new System.Drawing.Size(16, 16);
            this.warnStopTime.TabIndex = 21;
            this.warnStopTime.TabStop = false;
            this.warnStopTime.TipText = "Stop time should be greater than start time";
            this.warnStopTime.Visible = false;
            // 
            // warnDuration
            // 
            this.warnDuration.Location = new System.Drawing.Point(201, 64);
            this.warnDuration.Name = "warnDuration";
            this.warnDuration.Size = new System.Drawing.Size(16, 16);
            this.warnDuration.TabIndex = 20;
            this.warnDuration.TabStop = false;
            this.warnDuration.TipText = "Capture interval must be 1 second at least.";
            this.warnDuration.Visible = false;
            // 
            // warnStartTime
            // 
            this.warnStartTime.Location = new System.Drawing.Point(269, 30);
            this.warnStartTime.Name = "warnStartTime";
            this.warnStartTime.Size = new System.Drawing.Size(16, 16);
            this.warnStartTime.TabIndex = 19;
            this.warnStartTime.TabStop = false;
            this.warnStartTime.TipText = "The start time must be greater than now";
            this.warnStartTime.Visible = false;
            // 
            // lblTrigger
            // 
            this.lblTrigger.BackColor = System.Drawing.Color.White;
            this.lblTrigger.Location = new System.Drawing.Point(18, -3);
            this.lblTrigger.Name = "lblTrigger";
            this.lblTrigger.Size = new System.Drawing.Size(64, 24);
            this.lblTrigger.TabIndex = 18;
            this.lblTrigger.Text = "Trigger";
            this.lblTrigger.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // dtpStop
            // 
            this.dtpStop.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            this.dtpStop.Enabled = false;
            this.dtpStop.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpStop.Location = new System.Drawing.Point(214, 170);
            this.dtpStop.Name = "dtpStop";
            this.dtpStop.ShowUpDown = true;
            this.dtpStop.Size = new System.Drawing.Size(152, 23);
            this.dtpStop.TabIndex = 16;
            this.dtpStop.ValueChanged += new System.EventHandler(this.dtpStop_ValueChanged);
            // 
            // rbtnStopTime
            // 
            this.rbtnStopTime.Location = new System.Drawing.Point(24, 170);
            this.rbtnStopTime.Name = "rbtnStopTime";
            this.rbtnStopTime.Size = new System.Drawing.Size(177, 24);
            this.rbtnStopTime.TabIndex = 15;
            this.rbtnStopTime.Text = "Stop time:";
            this.rbtnStopTime.UseVisualStyleBackColor = true;
            this.rbtnStopTime.CheckedChanged += new System.EventHandler(this.rbtnStopTime_CheckedChanged);
            // 
            // dtpDuration
            // 
            this.dtpDuration.CustomFormat = "HH:mm:ss";
            this.dtpDuration.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpDuration.Location = new System.Drawing.Point(112, 62);
            this.dtpDuration.Name = "dtpDuration";
            this.dtpDuration.ShowUpDown = true;
            this.dtpDuration.Size = new System.Drawing.Size(80, 23);
            this.dtpDuration.TabIndex = 12;
            this.dtpDuration.Value = new System.DateTime(2014, 12, 20, 0, 10, 0, 0);
            this.dtpDuration.ValueChanged += new System.EventHandler(this.dtpInterval_ValueChanged);
            // 
            // dtpStart
            // 
            this.dtpStart.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            this.dtpStart.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpStart.Location = new System.Drawing.Point(112, 29);
            this.dtpStart.Name = "dtpStart";
            this.dtpStart.ShowUpDown = true;
            this.dtpStart.Size = new System.Drawing.Size(152, 23);
            this.dtpStart.TabIndex = 9;
            this.dtpStart.ValueChanged += new System.EventHandler(this.dtpStart_ValueChanged);
            // 
            // lblStart
            // 
            this.lblStart.Location = new System.Drawing.Point(6, 28);
            this.lblStart.Name = "lblStart";
            this.lblStart.Size = new System.Drawing.Size(92, 24);
            this.lblStart.TabIndex = 8;
            this.lblStart.Text = "Start time:";
            this.lblStart.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // chkDaily
            // 
            this.chkDaily.BackColor = System.Drawing.Color.White;
            this.chkDaily.Location = new System.Drawing.Point(87, -2);
            this.chkDaily.Name = "chkDaily";
            this.chkDaily.Size = new System.Drawing.Size(54, 24);
            this.chkDaily.TabIndex = 7;
            this.chkDaily.Text = "Daily";
            this.chkDaily.UseVisualStyleBackColor = false;
            this.chkDaily.CheckedChanged += new System.EventHandler(this.chkDaily_CheckedChanged);
            // 
            // lblWeekly
            // 
            this.lblWeekly.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblWeekly.ForeColor = System.Drawing.Color.Blue;
            this.lblWeekly.Location = new System.Drawing.Point(269, 28);
            this.lblWeekly.Name = "lblWeekly";
            this.lblWeekly.Size = new System.Drawing.Size(72, 24);
            this.lblWeekly.TabIndex = 22;
            this.lblWeekly.Text = "Weekly...";
            this.lblWeekly.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblWeekly.Visible = false;
            this.lblWeekly.Click += new System.EventHandler(this.lblWeekly_Click);
            // 
            // txtTaskName
            // 
            this.txtTaskName.Location = new System.Drawing.Point(123, 24);
            this.txtTaskName.MaxLength = 64;
            this.txtTaskName.Name = "txtTaskName";
            this.txtTaskName.Size = new System.Drawing.Size(456, 23);
            this.txtTaskName.TabIndex = 1;
            this.txtTaskName.TextChanged += new System.EventHandler(this.txtTaskName_TextChanged);
            // 
            // lblTaskName
            // 
            this.lblTaskName.BackColor = System.Drawing.Color.White;
            this.lblTaskName.Location = new System.Drawing.Point(11, 24);
            this.lblTaskName.Name = "lblTaskName";
            this.lblTaskName.Size = new System.Drawing.Size(96, 24);
            this.lblTaskName.TabIndex = 0;
            this.lblTaskName.Text = "Task name";
            this.lblTaskName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // gpbTaskList
            // 
            this.gpbTaskList.Controls.Add(this.dgvTasks);
            this.gpbTaskList.Location = new System.Drawing.Point(12, 358);
            this.gpbTaskList.Name = "gpbTaskList";
            this.gpbTaskList.Size = new System.Drawing.Size(612, 162);
            this.gpbTaskList.TabIndex = 5;
            this.gpbTaskList.TabStop = false;
            this.gpbTaskList.Text = "Task list";
            // 
            // dgvTasks
            // 
            this.dgvTasks.AllowUserToAddRows = false;
            this.dgvTasks.AllowUserToDeleteRows = false;
            this.dgvTasks.AllowUserToResizeRows = false;
            this.dgvTasks.BackgroundColor = System.Drawing.Color.White;
            this.dgvTasks.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvTasks.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.dgvTasks.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            headerCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            headerCellStyle.BackColor = System.Drawing.SystemColors.Control;
            headerCellStyle.Font = new System.Drawing.Font("微软雅黑", 9F);
            headerCellStyle.ForeColor = System.Drawing.SystemColors.WindowText;
            headerCellStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            headerCellStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            headerCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvTasks.ColumnHeadersDefaultCellStyle = headerCellStyle;
            this.dgvTasks.ColumnHeadersHeight = 24;
            this.dgvTasks.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colName,
            this.colStatus,
            this.colStartTime,
            this.colDuration,
            this.colShutdown,
            this.colDaily});
            this.dgvTasks.ContextMenuStrip = this.menuTaskItem;
            this.dgvTasks.Location = new System.Drawing.Point(11, 25);
            this.dgvTasks.Name = "dgvTasks";
            this.dgvTasks.ReadOnly = true;
            this.dgvTasks.RowHeadersVisible = false;
            this.dgvTasks.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.dgvTasks.RowTemplate.DefaultCellStyle.Padding = new System.Windows.Forms.Padding(4, 0, 0, 0);
            this.dgvTasks.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.FromArgb(221, 244, 255);
            this.dgvTasks.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.Black;
            this.dgvTasks.RowTemplate.DefaultCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvTasks.RowTemplate.Height = 24;
            this.dgvTasks.RowTemplate.ReadOnly = true;
            this.dgvTasks.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvTasks.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvTasks.Size = new System.Drawing.Size(590, 124);
            this.dgvTasks.StandardTab = true;
            this.dgvTasks.TabIndex = 0;
            this.dgvTasks.HotKeyEvent += new Zenvitor.AudioRecorder.Controls.DataGridViewEx.HotKeyEventHandler(this.dgvTasks_HotKeyEvent);
            this.dgvTasks.SelectionChanged += new System.EventHandler(this.dgvTasks_SelectionChanged);
            this.dgvTasks.Paint += new System.Windows.Forms.PaintEventHandler(this.dgvTasks_Paint);
            this.dgvTasks.MouseDown += new System.Windows.Forms.MouseEventHandler(this.listTasks_MouseDown);
            // 
            // colName
            // 
            this.colName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colName.FillWeight = 16F;
            this.colName.HeaderText = "Name";
            this.colName.Name = "colName";
            this.colName.ReadOnly = true;
            this.colName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colStatus
            // 
            this.colStatus.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colStatus.FillWeight = 12F;
            this.colStatus.HeaderText = "Status";
            this.colStatus.Name = "colStatus";
            this.colStatus.ReadOnly = true;
            this.colStatus.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colStartTime
            // 
            this.colStartTime.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colStartTime.FillWeight = 18F;
            this.colStartTime.HeaderText = "Start time";
            this.colStartTime.Name = "colStartTime";
            this.colStartTime.ReadOnly = true;
            this.colStartTime.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colDuration
            // 
            this.colDuration.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colDuration.FillWeight = 11F;
            this.colDuration.HeaderText = "Duration";
            this.colDuration.Name = "colDuration";
            this.colDuration.ReadOnly = true;
            this.colDuration.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colShutdown
            // 
            this.colShutdown.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colShutdown.FillWeight = 13F;
            this.colShutdown.HeaderText = "Shutdown";
            this.colShutdown.Name = "colShutdown";
            this.colShutdown.ReadOnly = true;
            this.colShutdown.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colDaily
            // 
            this.colDaily.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colDaily.FillWeight = 8F;
            this.colDaily.HeaderText = "Daily";
            this.colDaily.Name = "colDaily";
            this.colDaily.ReadOnly = true;
            this.colDaily.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // menuTaskItem
            // 
            this.menuTaskItem.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiStopTask,
            this.tsmiDelTask});
            this.menuTaskItem.Name = "menuTaskItem";
            this.menuTaskItem.Size = new System.Drawing.Size(114, 48);
            this.menuTaskItem.Opening += new System.ComponentModel.CancelEventHandler(this.menuTaskItem_Opening);
            // 
            // tsmiStopTask
            // 
            this.tsmiStopTask.Enabled = false;
            this.tsmiStopTask.Name = "tsmiStopTask";
            this.tsmiStopTask.Size = new System.Drawing.Size(113, 22);
            this.tsmiStopTask.Text = "Stop";
            this.tsmiStopTask.Click += new System.EventHandler(this.tsmiStopTask_Click);
            // 
            // tsmiDelTask
            // 
            this.tsmiDelTask.Enabled = false;
            this.tsmiDelTask.Name = "tsmiDelTask";
            this.tsmiDelTask.Size = new System.Drawing.Size(113, 22);
            this.tsmiDelTask.Text = "Delete";
            this.tsmiDelTask.Click += new System.EventHandler(this.tsmiDelTask_Click);
            // 
            // btnOk
            // 
            this.btnOk.AutoWidth = false;
            this.btnOk.ColorStyle = Zenvitor.AudioRecorder.Controls.RoundButton2.ColorStyles.Blue;
            this.btnOk.CustomText = "OK";
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnOk.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F);
            this.btnOk.HoverImage = null;
            this.btnOk.Location = new System.Drawing.Point(529, 9);
            this.btnOk.Name = "btnOk";
            this.btnOk.NormalImage = null;
            this.btnOk.Size = new System.Drawing.Size(92, 24);
            this.btnOk.TabIndex = 6;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // lblDetail
            // 
            this.lblDetail.BackColor = System.Drawing.Color.Transparent;
            this.lblDetail.ForeColor = System.Drawing.Color.FromArgb(31, 31, 31);
            this.lblDetail.Location = new System.Drawing.Point(12, 2);
            this.lblDetail.Name = "lblDetail";
            this.lblDetail.Size = new System.Drawing.Size(483, 32);
            this.lblDetail.TabIndex = 7;
            // 
            // pnlBottom
            // 
            this.pnlBottom.BackColor = System.Drawing.Color.White;
            this.pnlBottom.Controls.Add(this.btnOk);
            this.pnlBottom.Controls.Add(this.lblDetail);
            this.pnlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlBottom.Location = new System.Drawing.Point(0, 534);
            this.pnlBottom.Name = "pnlBottom";
            this.pnlBottom.Size = new System.Drawing.Size(636, 42);
            this.pnlBottom.TabIndex = 8;
            // 
            // warnOverlap
            // 
            this.warnOverlap.Location = new System.Drawing.Point(269, 69);
            this.warnOverlap.Name = "warnOverlap";
            this.warnOverlap.Size = new System.Drawing.Size(16, 16);
            this.warnOverlap.TabIndex = 26;
            this.warnOverlap.TabStop = false;
            this.warnOverlap.TipText = "The start time must be greater than now";
            this.warnOverlap.Visible = false;
            // 
            // ScheduleForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.btnOk;
            this.ClientSize = new System.Drawing.Size(636, 576);
            this.Controls.Add(this.pnlBottom);
            this.Controls.Add(this.gpbTaskList);
            this.Controls.Add(this.gpbCreateTask);
            this.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Margin = new System.Windows.Forms.Padding(9);
            this.MaximumSize = new System.Drawing.Size(3240, 2076);
            this.Name = "ScheduleForm";
            this.Padding = new System.Windows.Forms.Padding(0, 72, 0, 0);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "ScheduleForm";
            this.gpbCreateTask.ResumeLayout(false);
            this.gpbCreateTask.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.warnTaskName)).EndInit();
            this.gpbTrigger.ResumeLayout(false);
            this.pnlWeekdays.ResumeLayout(false);
            this.pnlWeekdays.PerformLayout();
            this.pnlRepeatStop.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numTimes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.warnStopTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.warnDuration)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.warnStartTime)).EndInit();
            this.gpbTaskList.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvTasks)).EndInit();
            this.menuTaskItem.ResumeLayout(false);
            this.pnlBottom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.warnOverlap)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.GroupBox gpbCreateTask;
        private System.Windows.Forms.GroupBox gpbTaskList;
        private Zenvitor.AudioRecorder.Controls.RoundButton2 btnCreate;
        private System.Windows.Forms.CheckBox chkShutdown;
        private System.Windows.Forms.GroupBox gpbTrigger;
        private System.Windows.Forms.TextBox txtTaskName;
        private System.Windows.Forms.Label lblTaskName;
        private Zenvitor.AudioRecorder.Controls.RoundButton2 btnOk;
        private System.Windows.Forms.RadioButton rbtnStopTime;
        private System.Windows.Forms.RadioButton rbtnTimes;
        private System.Windows.Forms.RadioButton rbtnStopManual;
        private System.Windows.Forms.DateTimePicker dtpDuration;
        private System.Windows.Forms.DateTimePicker dtpStart;
        private System.Windows.Forms.Label lblStart;
        private System.Windows.Forms.CheckBox chkDaily;
        private System.Windows.Forms.DateTimePicker dtpStop;
        private System.Windows.Forms.NumericUpDown numTimes;
        private Zenvitor.AudioRecorder.Controls.AnimateWarning warnTaskName;
        private Zenvitor.AudioRecorder.Controls.AnimateWarning warnDuration;
        private Zenvitor.AudioRecorder.Controls.AnimateWarning warnStartTime;
        private Zenvitor.AudioRecorder.Controls.AnimateWarning warnStopTime;
        private System.Windows.Forms.Label lblWeekly;
        private Zenvitor.AudioRecorder.Controls.AnimatePanel pnlWeekdays;
        private Zenvitor.AudioRecorder.Controls.RoundButton2 btnWeeklyOk;
        private System.Windows.Forms.CheckBox chkSaturday;
        private System.Windows.Forms.CheckBox chkFriday;
        private System.Windows.Forms.CheckBox chkThursday;
        private System.Windows.Forms.CheckBox chkWedesday;
        private System.Windows.Forms.CheckBox chkTuesday;
        private System.Windows.Forms.CheckBox chkMonday;
        private System.Windows.Forms.CheckBox chkSunday;
        private System.Windows.Forms.ContextMenuStrip menuTaskItem;
        private System.Windows.Forms.ToolStripMenuItem tsmiDelTask;
        private System.Windows.Forms.ToolStripMenuItem tsmiStopTask;
        private System.Windows.Forms.Label lblDetail;
        private System.Windows.Forms.CheckBox chkRepeatRec;
        private System.Windows.Forms.RadioButton rbtnDuration;
        private System.Windows.Forms.Panel pnlRepeatStop;
        private System.Windows.Forms.Panel pnlBottom;
        private System.Windows.Forms.Label lblTrigger;
        private Zenvitor.AudioRecorder.Controls.DataGridViewEx dgvTasks;
        private System.Windows.Forms.DataGridViewTextBoxColumn colName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colStatus;
        private System.Windows.Forms.DataGridViewTextBoxColumn colStartTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDuration;
        private System.Windows.Forms.DataGridViewTextBoxColumn colShutdown;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDaily;
        private Zenvitor.AudioRecorder.Controls.AnimateWarning warnOverlap;
    }
}
