/*
 * Hosts a dialog that burns the selected files in a grid to an audio or data CD through the static
 * CDBurner API. Files are added on a background thread that reads their media info, then put into
 * the grid on the UI thread, each row tagged with its MediaInfo. The selected rows are the burn
 * set, so selection changes drive the capacity bar and the button states. StartBuring builds the
 * file list and a file-to-row map, and burner callbacks use that map to update each row's Status
 * cell. The Burning, Stopping and DeviceValid properties refresh the controls whenever their
 * values change.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Zenvitor.AudioConverter;
using Zenvitor.AudioRecorder.Controls;
using Zenvitor.AudioRecorder.Properties;
using Zenvitor.CDBurner;
using Zenvitor.CommUtilities;
using log4net;

namespace Zenvitor.AudioRecorder
{
    public partial class CDBurnerForm : PopupFrameForm
    {
        public CDBurnerForm()
        {
            InitializeComponent();
            
            // Images and colours are applied before OnLanuageChanged, which sets the texts and
            // then lays out the controls from their new widths.
            LoadVisualStyle();
            OnLanuageChanged();
        }

        /// <summary>
        /// Backing field. Go through Burning so that OnBurningChanged runs; setting the field
        /// directly would leave the buttons and options in their old state.
        /// </summary>
        private bool burning = false;
        private bool Burning
        {
            get => burning;
            set
            {
                // Writing the same value again does nothing, so repeated completion callbacks that
                // set false don't refresh the UI more than once.
                if (burning != value)
                {
                    burning = value;
                    OnBurningChanged();
                }
            }
        }

        /// <summary>
        /// Set by StopBurning so a second Stop or Close click doesn't call StopBurn again. Only a
        /// failed stop resets it.
        /// </summary>
        private bool stopping = false;
        private bool Stopping
        {
            get => stopping;
            set
            {
                if (stopping != value)
                {
                    stopping = value;
                    OnStoppingChanged();
                }
            }
        }

        /// <summary>
        /// True only while the selected device reports supported media. UpdateButtonsState needs it
        /// to enable Start.
        /// </summary>
        private bool deviceValid = false;
        private bool DeviceValid
        {
            set
            {
                if (deviceValid != value)
                {
                    deviceValid = value;
                    OnDeviceValidChanged();
                }
            }
            get => deviceValid;
        }

        /// <summary>
        /// Files to add once the form is shown. Null or empty adds nothing.
        /// </summary>
        public List<string> PreAddFiles { set; get; }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // Starts in the no-device state, because the combo box has no items yet.
            UpdateCDDeviceStatus(null);

            // The handler is attached before UpdateDevices, so selecting index 0 there also runs
            // media detection for the first device.
            cboDevices.ComboBox.SelectedIndexChanged += (c, h) =>
            {
                UpdateCDDeviceStatus(cboDevices.ComboBox.SelectedItem as DeviceInfo);
            };

            InitCdBurner();
            UpdateDevices();

            // The default volume name is the local time, for example 20240131-142500 for 14:25:00.
            // UpdateCapacity shows it only for data CDs.
            txtVolumeName.Text = DateTime.Now.ToString("yyyyMMdd-HHmmss");
            chkAutoEject.Checked = AppConfig.CDBurnAutoEject;
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);

            if (PreAddFiles != null && PreAddFiles.Count > 0)
            {
                // AddFiles reads media info on a worker thread, so the rows appear after OnShown
                // has returned.
                AddFiles(PreAddFiles.ToArray());
            }
        }

        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
            base.OnClosing(e);

            // Unhooks from the static burner events only if no handler cancelled the close. A
            // cancelled close leaves the callbacks attached.
            if (!e.Cancel)
            {
                UnInitCdBurner();
            }
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            // Lets the user pick files. AddFiles ignores a null or empty result.
            var files = CDBurner.CDBurner.GetLocalFiles("");
            AddFiles(files);
        }

        private void btnRemove_Click(object sender, EventArgs e)
        {
            if (Burning)
            {
                return;
            }

            var indices = dgvFiles.GetSelectedRowsIndexOrdered();

            // Removes from the highest index down, so each removal leaves the lower indices still
            // to be removed where they were.
            for (int i = indices.Count - 1; i >= 0; i--)
            {
                dgvFiles.Rows.RemoveAt(indices[i]);
            }

            // Only Remove/Clear and Start are refreshed here. The SelectionChanged event from the
            // removal updates the move buttons.
            UpdateButtonsState(false, true, false, true);
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            if (Burning)
            {
                return;
            }

            dgvFiles.Rows.Clear();
            UpdateButtonsState(false, true, false, true);
        }

        private void btnMoveUp_Click(object sender, EventArgs e)
        {
            if (Burning)
            {
                return;
            }

            var indices = new List<int>();
            foreach (DataGridViewRow r in dgvFiles.SelectedRows)
            {
                indices.Add(r.Index);
            }

            if (indices.Count == 0)
            {
                return;
            }

            // SelectedRows comes in no set order, so sorting ascending is required for the
            // top-packing logic below.
            indices.Sort();

            SuspendLayout();

            // Indices are processed in ascending order, so each row moves into a slot that was
            // already handled. Selected rows packed at the top stay put.
            int top = 0;
            // Example: with rows 0 to 4 and rows 0, 1 and 3 selected, rows 0 and 1 raise top to 2,
            // then row 3 is removed and inserted at index 2.
            foreach (var i in indices)
            {
                if (i > top)
                {
                    var row = dgvFiles.Rows[i];
                    dgvFiles.Rows.RemoveAt(i);
                    dgvFiles.Rows.Insert(i - 1, row);
                }
                else
                {
                    top++;
                }
            }

            // Selection is rebuilt with the same walk over the old indices. In the example, rows
            // 0, 1 and 2 end up selected.
            dgvFiles.ClearSelection();
            top = 0;
            foreach (var i in indices)
            {
                if (i > top)
                {
                    dgvFiles.Rows[i - 1].Selected = true;
                }
                else
                {
                    dgvFiles.Rows[top++].Selected = true;
                }
            }

            ResumeLayout();
        }

        private void btnMoveDown_Click(object sender, EventArgs e)
        {
            if (Burning)
            {
                return;
            }

            var indices = new List<int>();
            foreach (DataGridViewRow r in dgvFiles.SelectedRows)
            {
                indices.Add(r.Index);
            }

            if (indices.Count == 0)
            {
                return;
            }

            // Sorted ascending and then walked from the end, so the rows nearest the bottom are
            // handled first.
            indices.Sort();

            SuspendLayout();

            // Indices are processed in descending order for the same reason as move up.
            // Selected rows packed at the bottom stay put.
            int bottom = dgvFiles.RowCount - 1;
            // Example: with rows 0 to 4 and rows 2 and 4 selected, row 4 lowers bottom to 3, then
            // row 2 moves to index 3.
            for (int j = indices.Count - 1; j >= 0; j--)
            {
                var i = indices[j];
                if (i < bottom)
                {
                    var row = dgvFiles.Rows[i];
                    dgvFiles.Rows.RemoveAt(i);
                    dgvFiles.Rows.Insert(i + 1, row);
                }
                else
                {
                    bottom--;
                }
            }

            dgvFiles.ClearSelection();
            bottom = dgvFiles.RowCount - 1;
            // Matching reselection: in the example, rows 4 and 3 end up selected.
            for (var j = indices.Count - 1; j >= 0; j--)
            {
                var i = indices[j];
                if (i < bottom)
                {
                    dgvFiles.Rows[i + 1].Selected = true;
                }
                else
                {
                    dgvFiles.Rows[bottom--].Selected = true;
                }
            }

            ResumeLayout();
        }

        private void btnStart_Click(object sender, EventArgs e)
        {
            // The Start button also stops a burn that is running.
            if (Burning)
            {
                StopBurning();
                return;
            }

            // Starts only when WarnTrial returns true.
            if (RegisterMgr.WarnTrial(this, true, 0, false))
            {
                StartBuring();
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            if (Burning)
            {
                // Requests a stop and closes at once. It doesn't wait for the burner to confirm.
                StopBurning();
            }
            DialogResult = DialogResult.Cancel;
        }

        private void dgvFiles_SelectionChanged(object sender, EventArgs e)
        {
            // Selection is the burn set, so the capacity and the Start button follow it.
            UpdateButtonsState(false, true, true, true);
            UpdateCapacity();
        }

        private void lnkCDTyleDesc_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            FileManager.OpenWebUrl(Urls.CDHelp);
        }

        /// <summary>
        /// Both radio buttons call UpdateCapacity, because the measure changes between total
        /// duration and total size.
        /// </summary>
        private void rbtnAudioCD_CheckedChanged(object sender, EventArgs e)
        {
            UpdateCapacity();
        }

        private void rbtnDataCD_CheckedChanged(object sender, EventArgs e)
        {
            UpdateCapacity();
        }

        private void chkAutoEject_CheckedChanged(object sender, EventArgs e)
        {
            // Saved straight away. StartBuring reads it from AppConfig, not from the check box.
            AppConfig.CDBurnAutoEject = chkAutoEject.Checked;
        }

        private void pnlOper_Paint(object sender, PaintEventArgs e)
        {
            using (var pen = new Pen(ResMgr.Table.ContentSeperatorDarkColor))
            {
                // Draws a one-pixel separator along the bottom edge of the button panel.
                e.Graphics.DrawLine(pen, 0, pnlOper.ClientRectangle.Bottom - 1,
                    pnlOper.ClientRectangle.Width, pnlOper.ClientRectangle.Bottom - 1);
            }
        }

        private void pnlStatus_Paint(object sender, PaintEventArgs e)
        {
            using (var pen = new Pen(ResMgr.Table.ContentSeperatorDarkColor))
            {
                // Draws a separator along the top edge of the status bar, using the form's width.
                e.Graphics.DrawLine(pen, 0, 0, Width, 0);
            }
        }

        #region CD Burner

        ILog log = LogManager.GetLogger(typeof(CDBurnerForm));

        /// <summary>
        /// Files in burn order, passed to StartBurn. Its count stays fixed during a burn and gives
        /// the total for the status label.
        /// </summary>
        private List<string> burningFiles = new List<string>();
        /// <summary>
        /// Maps each file being burned to its grid row. Entries are removed on completion or error,
        /// so its count is the number of files still pending.
        /// </summary>
        private Dictionary<string, DataGridViewRow> burningFileRowMap = new Dictionary<string, DataGridViewRow>();

        /// <summary>
        /// Registers handlers on static burner events. If Init throws, the error is logged and the
        /// form stays open without them.
        /// </summary>
        private void InitCdBurner()
        {
            try
            {
                CDBurner.CDBurner.Init();
                CDBurner.CDBurner.onBurnStatusChanged += OnCdBurnerBurnStatusChanged;
                CDBurner.CDBurner.onCDPlayerStatusChanged += OnCdBurnerCDPlayerStatusChanged;
            }
            catch (Exception e)
            {
                log.ErrorFormat("Failed to init cd burner, {0}.", e.Message);
            }
        }

        /// <summary>
        /// Detaching is needed because the static events would otherwise keep calling into a closed
        /// form.
        /// </summary>
        private void UnInitCdBurner()
        {
            CDBurner.CDBurner.onBurnStatusChanged -= OnCdBurnerBurnStatusChanged;
            CDBurner.CDBurner.onCDPlayerStatusChanged -= OnCdBurnerCDPlayerStatusChanged;
            CDBurner.CDBurner.ClearTempFiles();
        }

        /// <summary>
        /// Ignores the arguments and runs detection again for whichever device is selected now,
        /// marshalled to the UI thread.
        /// </summary>
        private void OnCdBurnerCDPlayerStatusChanged(DeviceInfo Device, bool IsReady)
        {
            this.SafeInvokeCallback(new MethodInvoker(() =>
            {
                UpdateCDDeviceStatus(cboDevices.ComboBox.SelectedItem as DeviceInfo);
            }));
        }
        
        private void OnCdBurnerBurnStatusChanged(CDBurnerEventArgs e)
        {
            // Progress states are logged at debug level because they arrive often. Other states
            // are logged at info level.
            if (e.State == enumBurnState.bsConvert || e.State == enumBurnState.bsWrite)
            {
                log.DebugFormat("on burn status, {0}, {1}, {2}.", e.State.ToString(), e.WritingFile, e.Process);
            }
            else
            {
                log.InfoFormat("on burn status, {0}, {1}.", e.State.ToString(), e.WritingFile);
            }
            
            // Other states don't change the UI. They still reach the completion checks below.
            switch (e.State)
            {
                case enumBurnState.bsConvert:
                case enumBurnState.bsWrite:
                case enumBurnState.bsCompleted:
                case enumBurnState.bsError:
                    this.SafeInvokeCallback(new MethodInvoker(() =>
                    {
                        if (rbtnAudioCD.Checked)
                        {
                            UpdateFileStatus(e.WritingFile, e.State, e.Process);
                            // The current file number is total minus pending plus one. For
                            // example, with 5 files and 3 still in the map, the label reads
                            // Burning: 3/5.
                            UpdateStatusLabel(e.State, burningFiles.Count - burningFileRowMap.Count + 1, burningFiles.Count);
                        }
                        else
                        {
                            UpdateStatusLabel(e.State, e.Process);
                        }
                    }));
                    break;
            }

            // An audio burn ends when every file has reached Completed or Error and left the map.
            if (rbtnAudioCD.Checked)
            {
                if (burningFileRowMap.Count == 0)
                {
                    Burning = false;
                }
            }
            else
            {
                // A data burn ends only on a Completed event with no file name, taken as the end
                // of the whole disc.
                if (string.IsNullOrEmpty(e.WritingFile) && e.State == enumBurnState.bsCompleted)
                {
                    Burning = false;
                }
            }
        }

        /// <summary>
        /// Updates the Status cell (column 4) of the row for one file. Files not in the map, and
        /// rows without a process cell, are skipped.
        /// </summary>
        private void UpdateFileStatus(string file, enumBurnState state, int process)
        {
            if (!burningFileRowMap.ContainsKey(file))
            {
                return;
            }

            if (burningFileRowMap[file] == null)
            {
                return;
            }

            if (!(burningFileRowMap[file].Cells[4] is DataGridViewProcessCell cell))
            {
                return;
            }
            
            switch (state)
            {
                case enumBurnState.bsConvert:
                    cell.Status = DataGridViewProcessCell.CellStatus.Processing;
                    cell.ToolTipText = LangEx.Get("Converting");
                    // Conversion fills the first half of the bar. Integer division maps 0–100 to
                    // 0–50, so 99 shows as 49.
                    cell.Percent = process / 2;
                    break;
                case enumBurnState.bsWrite:
                    cell.Status = DataGridViewProcessCell.CellStatus.Processing;
                    cell.ToolTipText = LangEx.Get("Writing");
                    // Writing fills the second half. For example, process 60 shows as 80.
                    cell.Percent = 50 + process / 2;
                    break;
                case enumBurnState.bsCompleted:
                    cell.Status = DataGridViewProcessCell.CellStatus.Completed;
                    cell.ToolTipText = "";
                    // Removing the entry lowers the pending count that drives both the file index
                    // and the end-of-burn check.
                    burningFileRowMap.Remove(file);
                    break;
                case enumBurnState.bsError:
                    cell.Status = DataGridViewProcessCell.CellStatus.Failed;
                    cell.ToolTipText = "";
                    burningFileRowMap.Remove(file);
                    break;
            }
        }

        private void UpdateStatusLabel(enumBurnState state, int curFileIndex, int totalIndex)
        {
            if (state == enumBurnState.bsWrite || state == enumBurnState.bsConvert)
            {
                // Out-of-range indices show the plain label. For example, 6 of 5 after the last
                // file finishes.
                if (curFileIndex > 0 && curFileIndex <= totalIndex)
                {
                    lblStatus.Text = string.Format("{0}: {1}/{2}", LangEx.Get("Burning"), curFileIndex, totalIndex);
                }
                else
                {
                    lblStatus.Text = LangEx.Get("Burning");
                }
            }
            else
            {
                lblStatus.Text = "";
            }
        }

        /// <summary>
        /// Data-disc form of the label, with a single percentage and no file index.
        /// </summary>
        private void UpdateStatusLabel(enumBurnState state, int process)
        {
            if (state == enumBurnState.bsWrite)
            {
                lblStatus.Text = string.Format("{0}: {1}%", LangEx.Get("Burning"), process);
            }
            else
            {
                lblStatus.Text = "";
            }
        }

        private void StartBuring()
        {
            if (Burning)
            {
                return;
            }

            if (!(cboDevices.ComboBox.SelectedItem is DeviceInfo device))
            {
                return;
            }

            // Asks for confirmation only when some rows are unselected. The dialog's opt-out box
            // turns the reminder off for later burns.
            if (AppConfig.CDBurnRemindSelect && dgvFiles.SelectedRows.Count < dgvFiles.RowCount)
            {
                var neverNotify = false;
                var dr = MessageBoxForm.Show(this, LangEx.Get("BurnOnlySelected"), LangEx.Get("Confirm"),
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question,
                    true, ref neverNotify);
                AppConfig.CDBurnRemindSelect = !neverNotify;

                if (dr != DialogResult.Yes)
                {
                    return;
                }
            }

            // Clears the status of every row, not just the selected ones, so results from an
            // earlier burn don't remain.
            foreach (DataGridViewRow r in dgvFiles.Rows)
            {
                if (r.Cells[4] is DataGridViewProcessCell c)
                {
                    c.Status = DataGridViewProcessCell.CellStatus.None;
                    c.Percent = 0;
                    c.ToolTipText = "";
                }
            }

            burningFiles.Clear();
            burningFileRowMap.Clear();

            var indices = dgvFiles.GetSelectedRowsIndexOrdered();

            long capacity = 0;

            // Adds duration (audio) or size (data) in grid order. The file that first pushes the
            // total over the disc limit is never added.
            for (int i = 0; i < indices.Count; i++)
            {
                var index = indices[i];
                if (index >= 0 && index < dgvFiles.RowCount)
                {
                    var row = dgvFiles.Rows[index];
                    if (row.Tag is MediaInfo info)
                    {
                        if (!string.IsNullOrEmpty(info.FileName))
                        {
                            capacity += rbtnAudioCD.Checked ? info.Duration : info.Size;

                            if (rbtnAudioCD.Checked ? capacity > CDBurner.CDBurner.MaxDuration : capacity > CDBurner.CDBurner.MaxSize)
                            {
                                if (MessageBoxForm.Show(this, LangEx.Get("BurnPartSelected"),
                                        LangEx.Get("CDBurnerTitle"), MessageBoxButtons.YesNo,
                                        MessageBoxIcon.Question) == DialogResult.Yes)
                                {
                                    // Yes burns the files that fit so far. No returns and nothing
                                    // starts.
                                    break;
                                }

                                return;
                            }
                            else
                            {
                                burningFiles.Add(info.FileName);
                                // AddFile rejects duplicate file names, so Add here doesn't meet a
                                // key that is already in the map.
                                burningFileRowMap.Add(info.FileName, row);
                            }
                        }
                    }
                }
            }

            // Rows whose Tag is not a MediaInfo, or that have an empty FileName, are skipped, so
            // this can be empty even when rows were selected.
            if (burningFiles.Count == 0)
            {
                return;
            }

            var type = enumDiscType.dtMusic;
            if (rbtnDataCD.Checked)
            {
                type = enumDiscType.dtData;
            }

            // These static properties are set before StartBurn, which reads the options from the
            // burner class.
            CDBurner.CDBurner.AutoEjectCD = AppConfig.CDBurnAutoEject;
            CDBurner.CDBurner.VolumeName = txtVolumeName.Text;

            // Burning is set before the call, so callbacks raised during StartBurn see a burn in
            // progress. An exception rolls it back.
            Burning = true;
            try
            {
                log.InfoFormat("Burning staring: {0} files to burn:", burningFiles.Count.ToString());
                foreach (var file in burningFiles)
                {
                    log.Info(file);
                }
                CDBurner.CDBurner.StartBurn(burningFiles.ToArray(), type, device);
            }
            catch (Exception e)
            {
                log.ErrorFormat("Failed to start burning, {0}.", e.Message);
                Burning = false;
            }
        }

        private void StopBurning()
        {
            if (!Stopping)
            {
                Stopping = true;
                try
                {
                    CDBurner.CDBurner.StopBurn();
                }
                catch (Exception e)
                {
                    log.ErrorFormat("Failed to stop burning, {0}.", e.Message);
                    Stopping = false;
                }
            }
        }

        private void UpdateCapacity()
        {
            // The volume name fields are shown only for data CDs.
            lblVolumeName.Visible = txtVolumeName.Visible = rbtnDataCD.Checked;

            var capacity = GetCurCapacity();

            if (rbtnAudioCD.Checked)
            {
                var cap = CommUtilities.Utils.FormatTimeFromSecond2String((int)capacity, true);
                var max = CommUtilities.Utils.FormatTimeFromSecond2String((int)CDBurner.CDBurner.MaxDuration, true);
                progressBarCapacity.Maximum = (long)CDBurner.CDBurner.MaxDuration;
                // The value is capped at Maximum, so an over-full selection shows a full bar. The
                // tooltip and label still show the real total.
                progressBarCapacity.Value = capacity >= CDBurner.CDBurner.MaxDuration ? progressBarCapacity.Maximum : (long)capacity;
                toolTip.SetToolTip(progressBarCapacity, $"{cap}/{max}");

                // Fills placeholders in the localized template with the selected row count and the
                // formatted total.
                var str = LangEx.Get("CDBurnerItemsMinutes").Replace("[#items#]", dgvFiles.SelectedRows.Count.ToString());
                lblCapacity.Text = str.Replace("[#mins#]", cap);
            }
            else if (rbtnDataCD.Checked)
            {
                var cap = CommUtilities.Utils.FormatSizeFromByte(capacity, 0);
                var max = CommUtilities.Utils.FormatSizeFromByte(CDBurner.CDBurner.MaxSize, 0);
                progressBarCapacity.Maximum = (long)CDBurner.CDBurner.MaxSize;
                progressBarCapacity.Value = capacity >= CDBurner.CDBurner.MaxSize ? progressBarCapacity.Maximum : (long)capacity;
                toolTip.SetToolTip(progressBarCapacity, $"{cap}/{max}");

                var str = LangEx.Get("CDBurnerItemsSpace").Replace("[#items#]", dgvFiles.SelectedRows.Count.ToString());
                lblCapacity.Text = str.Replace("[#space#]", cap);
            }
        }

        /// <summary>
        /// Adds duration or size, depending on the disc type, over the selected rows only. Rows
        /// without MediaInfo count as zero.
        /// </summary>
        private long GetCurCapacity()
        {
            long capacity = 0;
            foreach (DataGridViewRow r in dgvFiles.SelectedRows)
            {
                if (r.Tag is MediaInfo info)
                {
                    capacity += rbtnAudioCD.Checked ? info.Duration : info.Size;
                }
            }

            return capacity;
        }

        private void UpdateDevices()
        {
            // Clearing the items deselects the combo, and a failure in GetDevices then leaves the
            // list empty and disabled.
            cboDevices.ComboBox.Items.Clear();

            try
            {
                var devices = CDBurner.CDBurner.GetDevices();
                if (devices != null)
                {
                    cboDevices.ComboBox.Items.AddRange(devices);
                }
            }
            catch (Exception e)
            {
                log.Info("Error in update devices: " + e.Message);
            }

            cboDevices.Enabled = cboDevices.ComboBox.Items.Count > 0;
            if (cboDevices.Enabled)
            {
                // Selecting the first device fires SelectedIndexChanged, which runs media
                // detection.
                cboDevices.ComboBox.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// A null device, unsupported media or a null detection result shows a warning and clears
        /// DeviceValid. Only supported media sets it.
        /// </summary>
        private void UpdateCDDeviceStatus(DeviceInfo device)
        {
            if (device == null)
            {
                lblMediaType.Text = LangEx.Get("CDBurnerNoDevice");
                lblMediaType.ForeColor = ResMgr.Table.WarningTextColor;
                DeviceValid = false;
                return;
            }

            var type = CDBurner.CDBurner.DetectMedia(device);
            if (type != null && type.IsSupported)
            {
                lblMediaType.Text = string.Format("{0}", type.MediaType);
                lblMediaType.ForeColor = ForeColor;
                DeviceValid = true;
            }
            else
            {
                lblMediaType.Text = LangEx.Get("InsertBlankCD");
                lblMediaType.ForeColor = ResMgr.Table.WarningTextColor;
                DeviceValid = false;
            }
        }

        /// <summary>
        /// Reads media info on a new thread, then adds the rows on the UI thread. The Add button
        /// stays disabled until that work has run.
        /// </summary>
        private void AddFiles(string[] files)
        {
            if (files == null || files.Length == 0)
            {
                return;
            }

            btnAdd.Enabled = false;

            var t = new System.Threading.Thread(() =>
            {
                var mis = CDBurner.CDBurner.GetMediaInfos(files);
                this.SafeInvokeCallback(new MethodInvoker(() =>
                    {
                        if (mis == null)
                        {
                            log.Error("Failed to get media info.");
                            return;
                        }

                        bool warn = false;
                        foreach (var info in mis)
                        {
                            if (info != null)
                            {
                                // The current total is read again for each file, so files that fit
                                // and were just selected count toward the next one.
                                var capacity = GetCurCapacity();

                                var over = false;
                                if (rbtnAudioCD.Checked)
                                {
                                    capacity += info.Duration;
                                    over = capacity > CDBurner.CDBurner.MaxDuration;
                                }
                                else
                                {
                                    capacity += info.Size;
                                    over = capacity > CDBurner.CDBurner.MaxSize;
                                }

                                // Warns once per batch. Example: with a limit of 100 and 70
                                // selected, files of 20, 20 and 5 are added as selected,
                                // unselected and selected.
                                if (over && !warn)
                                {
                                    MessageBoxForm.Show(this, LangEx.Get("CDNotEnoughSpace"), LangEx.Get("CDBurnerTitle"),
                                        MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                    warn = true;
                                }

                                // Files that would overflow are still listed, but left unchecked
                                // and unselected so they are not in the burn set.
                                AddFile(info, !over);

                                UpdateCapacity();
                            }
                        }

                        UpdateButtonsState(false, true, false, true);
                        btnAdd.Enabled = true;
                    }
                ));
            });
            t.Start();
        }

        /// <summary>
        /// Returns false for null info, or when a row already holds the same file name, which keeps
        /// file names unique in the grid.
        /// </summary>
        private bool AddFile(MediaInfo info, bool select)
        {
            if (info == null)
            {
                return false;
            }

            foreach (DataGridViewRow r in dgvFiles.Rows)
            {
                if (r.Tag is MediaInfo i)
                {
                    if (i.FileName == info.FileName)
                    {
                        return false;
                    }
                }
            }

            FileDirectoryHelper.GetFileDirAndName(info.FileName, out var fileDir, out var fileName);
            var index = dgvFiles.Rows.Add(new DataGridViewCustomSelectRow());
            var customRow = dgvFiles.Rows[index] as DataGridViewCustomSelectRow;
            customRow.CustomCheckCellIndex = 0;
            // The check cell matches the selection, and the full path goes into the tooltip while
            // the cell shows the name only.
            customRow.Cells[0].Value = select
                ? DataGridViewCustomCheckCell.CHECKED
                : DataGridViewCustomCheckCell.UNCHECKED;
            customRow.Cells[1].Value = fileName;
            customRow.Cells[1].ToolTipText = info.FileName;
            customRow.Cells[2].Value = info.SizeString;
            customRow.Cells[3].Value = info.DurationString;
            // Tag holds the MediaInfo. Capacity, burning and duplicate checks all read it back
            // from here.
            customRow.Tag = info;
            customRow.Height = DpiHelper.GetScaledValue(46, ScaleXY.Y);
            customRow.Selected = select;
            dgvFiles.RefreshFromIndex(index);
            return true;
        }

        /// <summary>
        /// Each flag picks which group of buttons to refresh, so callers can leave the other groups
        /// alone.
        /// </summary>
        private void UpdateButtonsState(bool add, bool removeClear, bool upDown, bool startStop)
        {
            if (add)
            {
                btnAdd.Enabled = !Burning;
            }

            if (removeClear)
            {
                btnRemove.Enabled = !Burning && dgvFiles.SelectedRows.Count > 0;
                btnClear.Enabled = !Burning && dgvFiles.RowCount > 0;
            }

            if (upDown)
            {
                bool canUp = false;
                bool canDown = false;

                if (!Burning && dgvFiles.SelectedRows.Count > 0)
                {
                    // Only the first entry in SelectedRows decides whether the move buttons are
                    // enabled.
                    var row = dgvFiles.SelectedRows[0];
                    canUp = row.Index > 0;
                    canDown = row.Index < dgvFiles.RowCount - 1;
                }

                btnMoveUp.Enabled = !Burning && canUp;
                btnMoveDown.Enabled = !Burning && canDown;
            }

            if (startStop)
            {
                btnStart.CustomText = LangEx.Get("Start");
                // Start needs no burn running, a valid device and at least one selected row.
                btnStart.Enabled = !Burning && DeviceValid && dgvFiles.SelectedRows.Count > 0;
            }
        }

        private void OnBurningChanged()
        {
            this.SafeInvokeCallback(new MethodInvoker(() =>
            {
                // Device, disc type, volume name and auto-eject are locked while burning, so the
                // settings used by StartBurn don't change.
                cboDevices.Enabled = rbtnAudioCD.Enabled = rbtnDataCD.Enabled = txtVolumeName.Enabled = chkAutoEject.Enabled = !Burning;
                UpdateButtonsState(true, true, true, true);

                if (!Burning)
                {
                    lblStatus.Text = LangEx.Get("RecordStatusIdle");
                }
            }));
        }

        private void OnStoppingChanged()
        {
            this.SafeInvokeCallback(new MethodInvoker(() =>
            {
                // Refreshes only the Start button.
                UpdateButtonsState(false, false, false, true);
            }));
        }

        private void OnDeviceValidChanged()
        {
            // Refreshes only the Start button, like OnStoppingChanged, but through
            // SafeBeginInvokeCallback.
            this.SafeBeginInvokeCallback(new MethodInvoker(() =>
            {
                UpdateButtonsState(false, false, false, true);
            }));
        }

        #endregion

        #region Layout

        private void LoadVisualStyle()
        {
            BackColor = ResMgr.Table.MainWinHeaderBackColor;
            ForeColor = ResMgr.Table.ContentForeColor;

            btnAdd.SetImage(ResMgr.Table.AddItunesNormal, ResMgr.Table.AddItunesHover);
            btnRemove.SetImage(ResMgr.Table.RemoveiTunesNormal, ResMgr.Table.RemoveiTunesHover);
            btnClear.SetImage(ResMgr.Table.ClearConvertNormal, ResMgr.Table.ClearConvertHover);
            btnMoveDown.SetImage(ResMgr.Table.MoveDownConvertNormal,
                ResMgr.Table.MoveDownConvertHover);
            btnMoveUp.SetImage(ResMgr.Table.MoveUpConvertNormal, ResMgr.Table.MoveUpConvertHover);

            progressBarCapacity.BackColor = ResMgr.Table.CapacityBackColor;
            progressBarCapacity.ForeColor = ResMgr.Table.CapacityForeColor;

            btnStart.ColorStyle = RoundButton2.ColorStyles.Blue;
            btnStart.SetImage(ResMgr.Table.StartiItunesNormal, ResMgr.Table.StartiItunesHover);

            btnClose.SetImage(ResMgr.Table.CloseiTunesNormal, ResMgr.Table.CloseiTunesHover);
        }

        /// <summary>
        /// Lays out the controls with DPI-scaled spacing. The row of list buttons is packed from
        /// the left with 12-unit gaps, each button sized to its text.
        /// </summary>
        private void UdpateLayout()
        {
            SuspendLayout();

            dgvFiles.ColumnHeadersHeight = DpiHelper.GetScaledValue(30, ScaleXY.Y);

            int roundBtnSpace = DpiHelper.GetScaledValue(12, ScaleXY.X);
            int roundBtnOffsetX = roundBtnSpace;
            var btns = new RoundButton2[] { btnAdd, btnRemove, btnClear, btnMoveUp, btnMoveDown };
            foreach (var btn in btns)
            {
                btn.UpdateWidth();
                btn.Left = roundBtnOffsetX;
                roundBtnOffsetX += btn.Width + roundBtnSpace;
            }

            lblWriter.Top = lblMediaType.Top = cboDevices.Top + (cboDevices.Height - lblWriter.PreferredHeight) / 2;

            // The volume name box is placed 52 scaled units from the right edge, and Close is then
            // right-aligned to it.
            txtVolumeName.Left = ClientRectangle.Right - DpiHelper.GetScaledValue(52, ScaleXY.X) - txtVolumeName.Width;
            lblVolumeName.Top = txtVolumeName.Top + (txtVolumeName.Height - lblVolumeName.PreferredHeight) / 2;

            var gap = DpiHelper.GetScaledValue(4, ScaleXY.X);
            cboDevices.Left = lblWriter.Right + gap;
            lblMediaType.Left = cboDevices.Right + gap;

            lblVolumeName.Left = txtVolumeName.Left - gap - lblVolumeName.PreferredWidth;

            rbtnDataCD.Left = rbtnAudioCD.Right + gap;
            lnkCDTyleDesc.Left = rbtnDataCD.Right + gap;

            btnStart.UpdateWidth();
            btnClose.UpdateWidth();

            btnClose.Left = txtVolumeName.Right - btnClose.Width;
            // Start sits 28 scaled units to the left of Close.
            btnStart.Left = btnClose.Left - DpiHelper.GetScaledValue(28, ScaleXY.X) - btnStart.Width;

            lblStatus.Size = DpiHelper.GetScaledSize(400, 24);

            ResumeLayout();
        }

        /// <summary>
        /// Runs from the constructor, when no devices are loaded yet, so the media label shows the
        /// no-device text until OnLoad fills the list.
        /// </summary>
        private void OnLanuageChanged()
        {
            Text = LangEx.Get("CDBurnerTitle");

            colFile.HeaderText = LangEx.Get("Track");
            colSize.HeaderText = LangEx.Get("Size");
            colDuration.HeaderText = LangEx.Get("Duration");
            colStatus.HeaderText = LangEx.Get("Status");

            btnAdd.CustomText = LangEx.Get("Add");
            btnRemove.CustomText = LangEx.Get("Remove");
            btnClear.CustomText = LangEx.Get("Clear");
            btnMoveUp.CustomText = LangEx.Get("MoveUp");
            btnMoveDown.CustomText = LangEx.Get("MoveDown");

            lblWriter.Text = LangEx.Get("CDBurnerWriter");
            lblVolumeName.Text = LangEx.Get("VolumeName");
            chkAutoEject.Text = LangEx.Get("AutoEjectCD");
            btnClose.CustomText = LangEx.Get("Close");

            lblStatus.Text = LangEx.Get("RecordStatusIdle");

            toolTip.SetToolTip(lnkCDCapcity, LangEx.Get("CDBurnerCDinfo"));

            UpdateButtonsState(false, false, false, true);

            UpdateCDDeviceStatus(cboDevices.ComboBox.SelectedItem as DeviceInfo);

            UpdateCapacity();

            // Layout runs last, because the new texts change button widths and label sizes.
            UdpateLayout();
        }

        #endregion
    }
}
