/*
 * Lets the user build a list of audio files, choose output format, quality, folder and ID3 option,
 * and then convert the selected rows one by one or merge them into one output through a Converter.
 * Media info is read on a background thread, and each file becomes a grid row that carries its
 * MediaInfo in Tag. Start saves the choices into AppConfig, maps each selected file name to its
 * row and starts a new Converter. The Converter's state and progress events are split by whether
 * they concern merging, then passed to SafeInvokeCallback, where they update the row's process
 * cell and the status label through convertingFileRowMap. The Converting flag ties this together:
 * each change refreshes the buttons and status, and when it turns false it empties the map, so
 * later events find no row.
 */
using Zenvitor.AudioConverter;
using Zenvitor.AudioRecorder.Controls;
using log4net;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace Zenvitor.AudioRecorder
{
    public partial class ConvertorForm : PopupFrameForm
    {
        private ILog log = LogManager.GetLogger(typeof(ConvertorForm));
        /// <summary>
        /// The Converter for the current or most recent run, replaced on each Start. Event handlers
        /// compare the sender with it, so events from an older instance are ignored.
        /// </summary>
        private Converter convertor;
        private bool converting;

        /// <summary>
        /// The setter calls OnConvertingChanged only when the value really changes. Setting true
        /// again while a run is active, as OnConverting and OnMerging do, costs nothing.
        /// </summary>
        private bool Converting
        {
            get { return converting; }
            set
            {
                if (converting != value)
                {
                    converting = value;
                    OnConvertingChanged();
                }
            }
        }

        /// <summary>
        /// Set from the merge checkbox when a run starts. While it is true, OnConvertingFinished
        /// marks rows done but leaves them in the map, so the merge events can still reach every
        /// row.
        /// </summary>
        private bool Merging
        {
            get;
            set;
        }

        private int fileCount;
        private int totalDuration;
        /// <summary>
        /// Maps the full path of each file in the current run to its grid row. Keys are unique
        /// because AddFile rejects duplicate paths, which keeps Dictionary.Add in btnStart_Click
        /// from throwing. Entries leave the map as files finish or fail, and the whole map is
        /// cleared when Converting turns false.
        /// </summary>
        private Dictionary<string, DataGridViewRow> convertingFileRowMap = new Dictionary<string, DataGridViewRow>();

        /// <summary>
        /// Files to queue automatically once the form is shown. Set it before showing the form,
        /// because it is read only in OnShown.
        /// </summary>
        public List<string> PreAddFiles
        {
            get;
            set;
        }
        /// <summary>
        /// The order matters here. The controls must exist before the images are applied, and
        /// OnLanuageChanged must set the localized texts before it lays out the controls by width.
        /// </summary>
        public ConvertorForm()
        {
            InitializeComponent();
            LoadVisualStyle();
            OnLanuageChanged();
        }

        #region Form Events

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // Fills the combos and the output fields from AppConfig before the form first appears.
            // The stored values may be rewritten by OnLoad when they are corrected.
            LoadConfigs();

            dgvFiles.UpdateLayout();
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);

            // Adding the files after the form is shown lets the window paint first, while the
            // files are probed on a worker thread.
            AddPreAddFiles();
        }

        protected override void OnClosed(EventArgs e)
        {
            base.OnClosed(e);

            // Stops any run when the window closes. An exception from StopConvert is swallowed so
            // that closing always completes.
            if (convertor != null)
            {
                try
                {
                    convertor.StopConvert();
                }
                catch { }
            }
        }

        #endregion Form Events

        #region UI Events

        /// <summary>
        /// The checkbox width changes with its text, so both the checkbox and the file-count label
        /// are moved again to keep them right-aligned.
        /// </summary>
        private void chkMerge_SizeChanged(object sender, EventArgs e)
        {
            UpdateMergeInfoLayout(true);
        }

        /// <summary>
        /// Only the label's left edge depends on its own width, so the checkbox stays where it is.
        /// </summary>
        private void lblFiles_SizeChanged(object sender, EventArgs e)
        {
            UpdateMergeInfoLayout(false);
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            if (Converting)
            {
                return;
            }

            // When the user picks no files, this returns before the Add button is disabled, so
            // nothing needs to be restored.
            var files = Converter.GetLocalFiles(LangEx.Get("AllSupportedFormats"));
            if (files == null || files.Length == 0)
            {
                return;
            }

            // Add stays disabled while media info is read. This stops a second batch from starting
            // before the first batch's rows exist.
            btnAdd.Enabled = false;

            // Reading media info can be slow, so it runs off the UI thread. Only the row creation
            // is sent back through SafeInvokeCallback, because grid rows must be created on the
            // form's thread.
            Thread thread = new Thread(() =>
            {
                MediaInfo[] infos = Converter.GetMediaInfos(files);
                MethodInvoker method = new MethodInvoker(() =>
                {
                    // A null result means the whole batch failed. Nothing is added, the failure is
                    // logged, and Add is enabled again either way.
                    if (infos != null)
                    {
                        foreach (var info in infos)
                        {
                            // AddFile skips any path that is already in the grid, so adding the
                            // same file twice leaves one row.
                            AddFile(info);
                        }
                        UpdateButtonsState(false, true, false, true);
                    }
                    else
                    {
                        log.Error("Failed to get media info.");
                    }
                    btnAdd.Enabled = true;
                });
                this.SafeInvokeCallback(method);
            });
            thread.Start();
        }

        private void btnRemove_Click(object sender, EventArgs e)
        {
            if (Converting)
            {
                return;
            }

            var selectedRowsIndexList = dgvFiles.GetSelectedRowsIndexOrdered();
            // The ordered index list is walked from its last entry. With the indexes in ascending
            // order, removing a row never shifts the index of a row that is still to be removed.
            for (int i = selectedRowsIndexList.Count - 1; i >= 0; i--)
            {
                dgvFiles.Rows.RemoveAt(selectedRowsIndexList[i]);
            }
            UpdateButtonsState(false, true, false, true);
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            if (Converting)
            {
                return;
            }

            dgvFiles.Rows.Clear();

            UpdateButtonsState(false, true, false, true);
        }

        private void btnMoveUp_Click(object sender, EventArgs e)
        {
            if (Converting)
            {
                return;
            }

            List<int> indexList = new List<int>();
            foreach (DataGridViewRow row in this.dgvFiles.SelectedRows)
            {
                indexList.Add(row.Index);
            }
            if (indexList.Count == 0)
            {
                return;
            }
            // Sorting ascending lets the loop below compare each index with the count of selected
            // rows already packed at the top.
            indexList.Sort();

            this.SuspendLayout();

            // Walking in ascending order means a row moved up never lands on a selected row that
            // has not been processed yet. Selected rows packed at the top stay where they are.
            int top = 0;
            // Example with selected indexes [0, 1, 3]: 0 and 1 are not above top, so top becomes
            // 2; 3 is above 2, so row 3 moves to 2. The result is rows 0, 1 and 2, each still
            // selected.
            foreach (int index in indexList)
            {
                if (index > top)
                {
                    DataGridViewRow row = dgvFiles.Rows[index];
                    dgvFiles.Rows.RemoveAt(index);
                    dgvFiles.Rows.Insert(index - 1, row);
                }
                else
                {
                    top++;
                }
            }
            // The remove and insert steps disturb the selection, so it is rebuilt by repeating the
            // same top-counting pass. Rows that moved are selected one slot higher, and packed
            // rows keep their own index.
            dgvFiles.ClearSelection();
            top = 0;
            foreach (int index in indexList)
            {
                if (index > top)
                {
                    dgvFiles.Rows[index - 1].Selected = true;
                }
                else
                {
                    dgvFiles.Rows[top++].Selected = true;
                }
            }

            this.ResumeLayout();
        }

        private void btnMoveDown_Click(object sender, EventArgs e)
        {
            if (Converting)
            {
                return;
            }

            List<int> indexList = new List<int>();
            foreach (DataGridViewRow row in dgvFiles.SelectedRows)
            {
                indexList.Add(row.Index);
            }
            if (indexList.Count == 0)
            {
                return;
            }
            // Sorted ascending, then read from the end, so the rows nearest the bottom are handled
            // first.
            indexList.Sort();

            this.SuspendLayout();

            // Walking from the bottom up lets each moved row pass rows that have already been
            // handled. Selected rows packed at the bottom are left in place.
            int bottom = dgvFiles.RowCount - 1;
            // Example with 5 rows and selected indexes [2, 4]: 4 is not below bottom, so bottom
            // becomes 3; 2 is below 3, so row 2 moves to 3. The selected rows end at 3 and 4.
            for (int i = indexList.Count - 1; i >= 0; i--)
            {
                int index = indexList[i];
                if (index < bottom)
                {
                    DataGridViewRow row = dgvFiles.Rows[index];
                    dgvFiles.Rows.RemoveAt(index);
                    dgvFiles.Rows.Insert(index + 1, row);
                }
                else
                {
                    bottom--;
                }
            }
            // The selection is rebuilt with the same bottom-counting pass: moved rows are selected
            // one slot lower, and rows packed at the bottom keep their own index.
            dgvFiles.ClearSelection();
            bottom = dgvFiles.RowCount - 1;
            for (int i = indexList.Count - 1; i >= 0; i--)
            {
                int index = indexList[i];
                if (index < bottom)
                {
                    dgvFiles.Rows[index + 1].Selected = true;
                }
                else
                {
                    dgvFiles.Rows[bottom--].Selected = true;
                }
            }

            this.ResumeLayout();
        }

        private void txtOutputDir_TextChanged(object sender, EventArgs e)
        {
            // The tooltip always shows the full path, because the label can be too narrow to show
            // all of it.
            toolTip.SetToolTip(txtOutputDir, txtOutputDir.Text);
        }

        private void btnDownBrowse_Click(object sender, EventArgs e)
        {
            using (FolderBrowserDialog fb = new FolderBrowserDialog())
            {
                fb.Description = LangEx.Get("SelectFolder");
                fb.ShowNewFolderButton = true;
                fb.RootFolder = Environment.SpecialFolder.Desktop;
                // The dialog opens at the saved output folder only if that folder still exists.
                // Otherwise it starts from the desktop root.
                if (Directory.Exists(AppConfig.ConvertOutputDir))
                {
                    fb.SelectedPath = AppConfig.ConvertOutputDir;
                }
                if (fb.ShowDialog() == System.Windows.Forms.DialogResult.OK
                    && !string.IsNullOrEmpty(fb.SelectedPath))
                {
                    // Only the text box changes here. AppConfig.ConvertOutputDir takes this value
                    // when SaveConfigs runs at Start.
                    txtOutputDir.Text = fb.SelectedPath;
                }
            }
        }

        private void btnDownOpenFolder_Click(object sender, EventArgs e)
        {
            // Opens the folder saved in AppConfig, not the text box value, so a newly browsed
            // folder is used only after Start has saved it.
            FileDirectoryHelper.OpenDirectory(AppConfig.ConvertOutputDir, "");
        }

        private void btnStart_Click(object sender, EventArgs e)
        {
            // The same button acts as Stop during a run. Stopping only asks the Converter to stop,
            // and the form is reset later by the Stopped event.
            if (Converting && convertor != null)
            {
                convertor.StopConvert();
                return;
            }

            // WarnTrial may block the run. In that case nothing is saved or reset.
            if (!RegisterMgr.WarnTrial(this))
            {
                return;
            }

            // Settings are saved first because StartConverting reads the output folder, format,
            // quality and ID3 flag from AppConfig, not from the controls.
            SaveConfigs();

            convertingFileRowMap.Clear();
            List<string> files = new List<string>();
            // Only selected rows are converted, in grid order. Row checkboxes play no part in
            // which files are chosen.
            var selectedRowsIndex = dgvFiles.GetSelectedRowsIndexOrdered();
            if (selectedRowsIndex != null && selectedRowsIndex.Count > 0)
            {
                foreach (var index in selectedRowsIndex)
                {
                    // The bounds check guards against an index that no longer matches a grid row.
                    // Rows whose Tag is not a MediaInfo are skipped.
                    if (index >= 0 && index < dgvFiles.RowCount)
                    {
                        DataGridViewRow row = dgvFiles.Rows[index];
                        var info = row.Tag as MediaInfo;
                        if (info != null)
                        {
                            files.Add(info.FileName);
                            convertingFileRowMap.Add(info.FileName, row);
                            // reset the process cell
                            UpdateProcess(row.Cells[4], DataGridViewProcessCell.CellStatus.Waiting, 0);
                        }
                    }
                }
            }
            // If no row qualifies, nothing starts and Converting stays false.
            if (files.Count > 0)
            {
                StartConverting(files.ToArray());
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // Setting DialogResult closes the form when it is shown as a dialog. OnClosed then
            // stops any active run.
            this.DialogResult = DialogResult.Cancel;
        }

        private void dgvFiles_SelectionChanged(object sender, EventArgs e)
        {
            // The add flag is false because a selection change cannot change whether Add is
            // allowed.
            UpdateButtonsState(false, true, true, true);

            UpdateSelectedTotalFilesInfo();
        }

        private void pnlStatus_Paint(object sender, PaintEventArgs e)
        {
            using (Pen separatorPen = new Pen(ResMgr.Table.ContentSeperatorDarkColor))
            {
                // Draws a one-pixel separator along the top edge of the status panel, across the
                // form's width.
                e.Graphics.DrawLine(separatorPen, 0, 0, this.Width, 0);
            }
        }

        private void pnlOper_Paint(object sender, PaintEventArgs e)
        {
            using (Pen separatorPen = new Pen(ResMgr.Table.ContentSeperatorDarkColor))
            {
                // Draws the separator on the last pixel row of the operation panel, so it lies
                // inside the client area.
                e.Graphics.DrawLine(separatorPen, 0, pnlOper.ClientRectangle.Bottom - 1, pnlOper.ClientRectangle.Width, pnlOper.ClientRectangle.Bottom - 1);
            }
        }

        #endregion UI Events

        #region Convert Actions

        private void StartConverting(string[] files)
        {
            // Converting is set before the Converter exists, so OnConvertingChanged disables the
            // editing buttons and turns Start into Stop before any event can arrive.
            Converting = true;
            Merging = chkMerge.IsChecked;
            // Merge is read straight from the checkbox, while every other option comes from the
            // AppConfig values that SaveConfigs has just written.
            convertor = new Converter(files, AppConfig.ConvertOutputDir, AppConfig.ConvertOutputFormat, GetOutputQuality(), chkMerge.IsChecked);
            // The handlers are attached before StartConvert, so the first state change is not
            // missed.
            convertor.onConvertStateChanged += OnConvertStateChanged;
            convertor.onConvertProgressChanged += OnConvertProgressChanged;
            convertor.StartConvert(false, AppConfig.ConvertInsertID3);
        }

        private void OnConvertStateChanged(Converter sender, ConverterEventArgs e)
        {
            // Stale events from a Converter replaced by a later Start are dropped.
            if (sender != convertor || convertor == null)
            {
                return;
            }
            log.InfoFormat("Convert state: {0}, merging files: {1}.", e.State.ToString(), e.FileName, e.IsMerging.ToString());
            // Merge events concern the whole run, so they affect every mapped row. Per-file events
            // name a single file.
            if (e.IsMerging)
            {
                switch (e.State)
                {
                    case enumConvertState.Error:
                        OnMergingError();
                        break;
                    case enumConvertState.Stopped:
                        OnMergingStopped();
                        break;
                    case enumConvertState.Converted:
                        OnMergingFinished(e.OutputFile);
                        break;
                    // During a merge, Converting is the signal that marks all rows as processing.
                    // ReadyToConvert is ignored.
                    case enumConvertState.Converting:
                        OnMerging();
                        break;
                    case enumConvertState.ReadyToConvert:
                        break;
                    default:
                        break;
                }
            }
            else
            {
                switch (e.State)
                {
                    case enumConvertState.Error:
                        OnConvertingError(e.FileName);
                        break;
                    case enumConvertState.Stopped:
                        OnConvertingStopped(e.FileName);
                        break;
                    case enumConvertState.Converted:
                        OnConvertingFinished(e.FileName, e.OutputFile);
                        break;
                    // For single files, ReadyToConvert marks the row as started. Converting is
                    // ignored because progress events update the cell from then on.
                    case enumConvertState.ReadyToConvert:
                        OnConverting(e.FileName);
                        break;
                    case enumConvertState.Converting:
                        break;
                    default:
                        break;
                }
            }
        }

        #region invoke ui method

        private void OnConverting(string fileName)
        {
            // Each handler below builds its UI work as a MethodInvoker and passes it to
            // SafeInvokeCallback, the same route the worker threads use to reach the form.
            MethodInvoker method = new MethodInvoker(() =>
            {
                var row = FindRowForFile(fileName);
                if (row != null)
                {
                    UpdateProcess(row.Cells[4], DataGridViewProcessCell.CellStatus.Processing, 0);
                }
                Converting = true;
            });
            this.SafeInvokeCallback(method);
        }

        private void OnConvertingFinished(string fileName, string outputFileName)
        {
            MethodInvoker method = new MethodInvoker(() =>
            {
                var row = FindRowForFile(fileName);
                if (row != null)
                {
                    // No percent is given, so the cell keeps its last percent value.
                    UpdateProcess(row.Cells[4], DataGridViewProcessCell.CellStatus.Completed);
                    // During a merge, the file rows stay in the map until the merge events
                    // complete them. Otherwise the run ends when the last tracked file finishes.
                    if (!Merging)
                    {
                        convertingFileRowMap.Remove(fileName);
                        if (convertingFileRowMap.Count == 0)
                        {
                            Converting = false;
                            // The prompt gets the output file of the file that finished last.
                            NotifyFinished(outputFileName);
                        }
                    }
                }
            });
            this.SafeInvokeCallback(method);
        }

        private void OnMerging()
        {
            MethodInvoker method = new MethodInvoker(() =>
            {
                // During a merge the single progress bar is shown on every file that takes part.
                foreach (var item in convertingFileRowMap)
                {
                    var row = item.Value;
                    if (row != null)
                    {
                        UpdateProcess(row.Cells[4], DataGridViewProcessCell.CellStatus.Processing);
                    }
                }
                Merging = true;
                Converting = true;
            });
            this.SafeInvokeCallback(method);
        }

        private void OnMergingFinished(string outputFile)
        {
            MethodInvoker method = new MethodInvoker(() =>
            {
                foreach (var item in convertingFileRowMap)
                {
                    var row = item.Value;
                    if (row != null)
                    {
                        // Each merged row is marked complete, and the finish prompt receives the
                        // merged output file.
                        UpdateProcess(row.Cells[4], DataGridViewProcessCell.CellStatus.Completed);
                    }
                }
                Merging = false;
                Converting = false;
                NotifyFinished(outputFile);
            });
            this.SafeInvokeCallback(method);
        }

        private void OnConvertingStopped(string fileName)
        {
            MethodInvoker method = new MethodInvoker(() =>
            {
                var row = FindRowForFile(fileName);
                if (row != null)
                {
                    // The stopped file returns to Waiting but keeps its percent, because no
                    // percent is passed. Every later row in the grid, whether or not it was
                    // selected, is reset to Waiting with 0%.
                    UpdateProcess(row.Cells[4], DataGridViewProcessCell.CellStatus.Waiting);
                    for (int i = row.Index + 1; i < dgvFiles.RowCount; i++)
                    {
                        UpdateProcess(dgvFiles.Rows[i].Cells[4], DataGridViewProcessCell.CellStatus.Waiting, 0);
                    }
                }
                // Ending the run clears the map, so any late events for this run find no row and
                // are ignored.
                Converting = false;
            });
            this.SafeInvokeCallback(method);
        }

        private void OnMergingStopped()
        {
            MethodInvoker method = new MethodInvoker(() =>
            {
                foreach (var item in convertingFileRowMap)
                {
                    var row = item.Value;
                    if (row != null)
                    {
                        UpdateProcess(row.Cells[4], DataGridViewProcessCell.CellStatus.Waiting);
                    }
                }
                Merging = false;
                Converting = false;
            });
            this.SafeInvokeCallback(method);
        }

        private void OnConvertingError(string fileName)
        {
            MethodInvoker method = new MethodInvoker(() =>
            {
                var row = FindRowForFile(fileName);
                if (row != null)
                {
                    UpdateProcess(row.Cells[4], DataGridViewProcessCell.CellStatus.Failed);
                }
                // The message box is shown from the UI callback, so it waits for the user before
                // the failed file is removed from the map.
                MessageBoxForm.Show(this, string.Format("{0}\n{1}", LangEx.Get("ConvertFailed"), fileName), LangEx.Get("Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                // A failed file counts as done for bookkeeping. When it is the last one,
                // Converting turns false but NotifyFinished is not called, so a run whose last
                // file fails ends without the finish prompt.
                convertingFileRowMap.Remove(fileName);
                if (convertingFileRowMap.Count == 0)
                {
                    Converting = false;
                }
            });
            this.SafeInvokeCallback(method);
        }

        private void OnMergingError()
        {
            MethodInvoker method = new MethodInvoker(() =>
            {
                // A merge failure marks every merged row as failed, because there is no per-file
                // outcome.
                foreach (var item in convertingFileRowMap)
                {
                    var row = item.Value;
                    if (row != null)
                    {
                        UpdateProcess(row.Cells[4], DataGridViewProcessCell.CellStatus.Failed);
                    }
                }
                MessageBoxForm.Show(this, LangEx.Get("MergeFailed"), LangEx.Get("Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                Merging = false;
                Converting = false;
            });
            this.SafeInvokeCallback(method);
        }

        /// <summary>
        /// Progress events are routed the same way as state events, and stale senders are dropped.
        /// </summary>
        private void OnConvertProgressChanged(Converter sender, ConverterEventArgs e)
        {
            if (sender != convertor || convertor == null)
            {
                return;
            }
            if (e.IsMerging)
            {
                OnMergingFileProcessChanged(e);
            }
            else
            {
                OnConvertingFileProcessChanged(e);
            }
        }

        private void OnConvertingFileProcessChanged(ConverterEventArgs e)
        {
            MethodInvoker method = new MethodInvoker(() =>
            {
                var row = FindRowForFile(e.FileName);
                if (row != null)
                {
                    UpdateProcess(row.Cells[4], DataGridViewProcessCell.CellStatus.Processing, (int)e.Progress);
                    // Overall progress uses the row's place among all grid rows. Example with 4
                    // rows, row index 2 and 50% progress: 50/4 gives 12, plus 2*100/4 gives 50, so
                    // the status shows 62%. The result is capped at 100. With TotalSeconds at 0
                    // only the word is shown.
                    if (e.TotalSeconds != 0 && dgvFiles.RowCount != 0)
                    {
                        var totalProgress = (int)(e.Progress / dgvFiles.RowCount) + row.Index * 100 / dgvFiles.RowCount;
                        if (totalProgress > 100)
                        {
                            totalProgress = 100;
                        }
                        lblStatus.Text = string.Format("{0} {1}%", LangEx.Get("Converting"), totalProgress);
                    }
                    else
                    {
                        lblStatus.Text = LangEx.Get("Converting");
                    }
                }
            });
            this.SafeInvokeCallback(method);
        }

        private void OnMergingFileProcessChanged(ConverterEventArgs e)
        {
            MethodInvoker method = new MethodInvoker(() =>
            {
                foreach (var item in convertingFileRowMap)
                {
                    var row = item.Value;
                    if (row != null)
                    {
                        UpdateProcess(row.Cells[4], DataGridViewProcessCell.CellStatus.Processing, (int)e.Progress);
                        // Every row carries the same merge progress. The status text is set once
                        // per row but has the same value each time, and it is not set at all when
                        // the map is empty.
                        lblStatus.Text = string.Format("{0} {1}%", LangEx.Get("Merging"), e.Progress);
                    }
                }
            });
            this.SafeInvokeCallback(method);
        }

        #endregion invoke ui method

        #endregion Convert Actions

        #region Private

        private void LoadConfigs()
        {
            var combo = cboAudioQuality.ComboBox;
            // These names must follow the order of Converter.OutputQuality, because SaveConfigs
            // turns the combo's SelectedIndex back into an entry of that array.
            var shownOutputQuality = new string[] {
                LangEx.Get("AudioQualityHigh"),
                LangEx.Get("AudioQualityStandard"),
                LangEx.Get("AudioQualityLow")
            };
            // The stored quality is replaced by the value LoadItemsWithFix returns after it fills
            // the combo, with "Standard" passed in as well.
            AppConfig.ConvertOutputQuality = OptionsForm.LoadItemsWithFix(ref combo,
                                                                          Converter.OutputQuality,
                                                                          AppConfig.ConvertOutputQuality,
                                                                          "Standard",
                                                                          shownOutputQuality);

            combo = cboAudioFormats.ComboBox;
            // The same is done for the format combo, with "MP3" passed in and no separate display
            // names, so the format names themselves are shown.
            AppConfig.ConvertOutputFormat = OptionsForm.LoadItemsWithFix(ref combo,
                                                                         Converter.OutputFormats,
                                                                         AppConfig.ConvertOutputFormat,
                                                                         "MP3");
            txtOutputDir.Text = AppConfig.ConvertOutputDir;
            chkInsertID3.IsChecked = AppConfig.ConvertInsertID3;
        }

        private void SaveConfigs()
        {
            var combo = cboAudioQuality.ComboBox;
            // An index out of range, such as -1 when nothing is selected, leaves the stored value
            // unchanged.
            if (combo.SelectedIndex >= 0 && combo.SelectedIndex < Converter.OutputQuality.Length)
            {
                AppConfig.ConvertOutputQuality = Converter.OutputQuality[combo.SelectedIndex];
            }
            combo = cboAudioFormats.ComboBox;
            if (combo.SelectedIndex >= 0 && combo.SelectedIndex < Converter.OutputFormats.Length)
            {
                AppConfig.ConvertOutputFormat = Converter.OutputFormats[combo.SelectedIndex];
            }
            // An empty output path never overwrites the saved folder.
            if (!string.IsNullOrEmpty(txtOutputDir.Text))
            {
                AppConfig.ConvertOutputDir = txtOutputDir.Text;
            }
            AppConfig.ConvertInsertID3 = chkInsertID3.IsChecked;
        }

        private bool AddFile(MediaInfo info)
        {
            if (info == null)
            {
                return false;
            }
            // The duplicate check compares full paths across all rows, so each add costs one pass
            // over the grid.
            foreach (DataGridViewRow item in dgvFiles.Rows)
            {
                var existed = item.Tag as MediaInfo;
                if (existed != null && existed.FileName == info.FileName)
                {
                    return false;
                }
            }

            string folder, fileName;
            FileDirectoryHelper.GetFileDirAndName(info.FileName, out folder, out fileName);
            // A custom select row is added so that column 0 can act as its check cell. The cell
            // values are filled in after the row is in the grid.
            int index = dgvFiles.Rows.Add(new DataGridViewCustomSelectRow());
            DataGridViewCustomSelectRow newRow = dgvFiles.Rows[index] as DataGridViewCustomSelectRow;
            newRow.CustomCheckCellIndex = 0;
            newRow.Cells[0].Value = DataGridViewCustomCheckCell.UNCHECKED;
            newRow.Cells[1].Value = fileName;
            newRow.Cells[1].ToolTipText = info.FileName;
            newRow.Cells[2].Value = info.SizeString;
            newRow.Cells[3].Value = info.DurationString;
            newRow.Tag = info;
            // Rows are 46 pixels tall at 96 DPI and scale with the vertical DPI.
            newRow.Height = DpiHelper.GetScaledValue(46, ScaleXY.Y);
            newRow.Selected = false;

            // The grid is asked to refresh from the new row's index down.
            dgvFiles.RefreshFromIndex(index);

            return true;
        }

        private void AddPreAddFiles()
        {
            if (PreAddFiles == null || PreAddFiles.Count == 0)
            {
                return;
            }

            btnAdd.Enabled = false;

            Thread thread = new Thread(() =>
            {
                // Reads the list while on the worker thread. The result is added through the same
                // path as btnAdd_Click.
                MediaInfo[] infos = Converter.GetMediaInfos(PreAddFiles.ToArray());
                MethodInvoker method = new MethodInvoker(() =>
                {
                    if (infos != null)
                    {
                        foreach (var info in infos)
                        {
                            AddFile(info);
                        }
                        UpdateButtonsState(false, true, false, true);
                    }
                    else
                    {
                        log.Error("Failed to get media info.");
                    }
                    btnAdd.Enabled = true;
                });
                this.SafeInvokeCallback(method);
            });
            thread.Start();
        }

        private enumOutputQuality GetOutputQuality()
        {
            // Matches the stored string against the enum member names. An unknown or empty setting
            // falls back to Standard and repairs the stored value.
            foreach (enumOutputQuality quality in Enum.GetValues(typeof(enumOutputQuality)))
            {
                if (quality.ToString() == AppConfig.ConvertOutputQuality)
                {
                    return quality;
                }
            }
            AppConfig.ConvertOutputQuality = enumOutputQuality.Standard.ToString();
            return enumOutputQuality.Standard;
        }

        private void UpdateSelectedTotalFilesInfo()
        {
            // Counts only the selected rows, and the label reports the selection, not the whole
            // list.
            fileCount = dgvFiles.SelectedRows.Count;
            totalDuration = 0;
            foreach (DataGridViewRow row in dgvFiles.SelectedRows)
            {
                var info = row.Tag as MediaInfo;
                if (info != null)
                {
                    totalDuration += info.Duration;
                }
            }
            var filesStr = LangEx.Get("CDBurnerItemsMinutes").Replace("[#items#]", fileCount.ToString());
            // Duration is summed and divided by 60, then rounded up, so a total of 125 shows 3 and
            // an empty selection shows 0.
            var mins = (int)Math.Ceiling((double)totalDuration / 60);
            filesStr = filesStr.Replace("[#mins#]", mins.ToString());
            lblFiles.Text = filesStr;
        }

        private DataGridViewRow FindRowForFile(string fileName)
        {
            // Returns null for files not in the current run, which makes every UI handler ignore
            // them.
            if (!convertingFileRowMap.ContainsKey(fileName))
            {
                return null;
            }
            return convertingFileRowMap[fileName];
        }

        private void OnConvertingChanged()
        {
            // The status text is blanked during a run so that progress events can fill it, and it
            // returns to the idle text afterwards.
            lblStatus.Text = Converting ? "" : LangEx.Get("RecordStatusIdle");
            UpdateButtonsState(true, true, true, true);

            if (!Converting)
            {
                // The map is emptied once the run is over, so FindRowForFile ignores any events
                // that arrive later.
                convertingFileRowMap.Clear();
            }
        }

        /// <summary>
        /// Each flag refreshes one group of buttons, so callers can skip a group whose inputs did
        /// not change.
        /// </summary>
        private void UpdateButtonsState(bool add, bool removeClear, bool upDown, bool startStop)
        {
            if (add)
            {
                btnAdd.Enabled = !Converting;
            }
            if (removeClear)
            {
                btnRemove.Enabled = !Converting && dgvFiles.SelectedRows.Count > 0;
                btnClear.Enabled = !Converting && dgvFiles.RowCount > 0;
            }
            if (upDown)
            {
                bool upEnabled = false, downEnabled = false;
                // Move up and move down depend on the first entry of SelectedRows only. With
                // several rows selected, they show whether that one row can move.
                if (!Converting && dgvFiles.SelectedRows.Count > 0)
                {
                    var selectedRow = dgvFiles.SelectedRows[0];
                    upEnabled = selectedRow.Index > 0;
                    downEnabled = selectedRow.Index < dgvFiles.RowCount - 1;
                }
                btnMoveUp.Enabled = upEnabled;
                btnMoveDown.Enabled = downEnabled;
            }
            if (startStop)
            {
                btnStart.CustomText = Converting ? LangEx.Get("Stop") : LangEx.Get("Start");
                // Start/Stop is enabled whenever at least one row is selected, whether or not a
                // run is active.
                btnStart.Enabled = dgvFiles.SelectedRows.Count > 0;
            }
        }

        /// <summary>
        /// A percent of -1 (the default) leaves the cell's percent as it is. Values above 100 are
        /// set to 100, and other negative values are ignored.
        /// </summary>
        private void UpdateProcess(DataGridViewCell cell, DataGridViewProcessCell.CellStatus status, int percent = -1)
        {
            var cellEx = cell as DataGridViewProcessCell;
            if (cellEx != null)
            {
                cellEx.Status = status;
                if (percent > 100)
                {
                    cellEx.Percent = 100;
                }
                else if (percent >= 0)
                {
                    cellEx.Percent = percent;
                }
            }
        }

        private void NotifyFinished(string outputFile = "")
        {
            if (AppConfig.ConvertShowFinishTip)
            {
                bool checkNoLongerNotify = false;
                // The finish prompt offers to open the output folder, and its extra checkbox can
                // turn the prompt off for good.
                if (MessageBoxForm.Show(this, LangEx.Get("ConvertFinished"),
                                        LangEx.Get("AudioConverter"), MessageBoxButtons.YesNo, MessageBoxIcon.Information,
                                        true, ref checkNoLongerNotify) == DialogResult.Yes)
                {
                    // Opens the saved output folder, with the output file passed along.
                    FileDirectoryHelper.OpenDirectory(AppConfig.ConvertOutputDir, outputFile);
                }
                if (checkNoLongerNotify)
                {
                    AppConfig.ConvertShowFinishTip = false;
                }
            }
        }

        private void LoadVisualStyle()
        {
            this.BackColor = ResMgr.Table.MainWinHeaderBackColor;
            this.ForeColor = ResMgr.Table.ContentForeColor;

            btnAdd.SetImage(ResMgr.Table.AddItunesNormal, ResMgr.Table.AddItunesHover);
            btnRemove.SetImage(ResMgr.Table.RemoveiTunesNormal, ResMgr.Table.RemoveiTunesHover);
            btnClear.SetImage(ResMgr.Table.ClearConvertNormal, ResMgr.Table.ClearConvertHover);
            btnMoveDown.SetImage(ResMgr.Table.MoveDownConvertNormal, ResMgr.Table.MoveDownConvertHover);
            btnMoveUp.SetImage(ResMgr.Table.MoveUpConvertNormal, ResMgr.Table.MoveUpConvertHover);

            btnStart.ColorStyle = RoundButton2.ColorStyles.Blue;
            btnStart.SetImage(ResMgr.Table.StartiItunesNormal, ResMgr.Table.StartiItunesHover);
            btnClose.SetImage(ResMgr.Table.CloseiTunesNormal, ResMgr.Table.CloseiTunesHover);

            btnBrowse.SetImages(ResMgr.Table.SelectFolderBtnNormal, ResMgr.Table.SelectFolderBtnHover, ResMgr.Table.SetlectFolderBtnDown);
            btnOpenFolder.SetImages(ResMgr.Table.OpenFolderBtnNormal, ResMgr.Table.OpenFolderBtnHover, ResMgr.Table.OpenFolderBtnDown);
        }

        private void UpdateMergeInfoLayout(bool updateMerge)
        {
            // The gap is 12 pixels at 96 DPI, scaled horizontally. Example with a 1020-pixel panel
            // and a 101-pixel checkbox: its left becomes 1020-1-12-101 = 906, and a 105-pixel
            // label then starts at 906-12-105 = 789.
            int space = DpiHelper.GetScaledValue(12, ScaleXY.X);

            if (updateMerge)
            {
                chkMerge.Left = pnlOper.ClientRectangle.Right - 1 - space - chkMerge.Width;
                // The label is centred vertically on the checkbox by using its preferred height,
                // not its current height.
                lblFiles.Top = chkMerge.Top + (chkMerge.Height - lblFiles.PreferredHeight) / 2;
            }
            lblFiles.Left = chkMerge.Left - space - lblFiles.PreferredWidth;
        }

        private void UdpateLayout()
        {
            this.SuspendLayout();

            dgvFiles.ColumnHeadersHeight = DpiHelper.GetScaledValue(30, ScaleXY.Y);

            UpdateMergeInfoLayout(true);

            int space = DpiHelper.GetScaledValue(12, ScaleXY.X);

            // The file buttons are resized to fit their text and placed left to right with a
            // 12-pixel scaled gap. Example: Add at 12 with width 108 puts Remove at 132.
            RoundButton2[] buttonss = new RoundButton2[] { btnAdd, btnRemove, btnClear, btnMoveUp, btnMoveDown };
            int left = space;
            foreach (RoundButton2 btnFile in buttonss)
            {
                btnFile.UpdateWidth();
                btnFile.Left = left;
                left += btnFile.Width + space;
            }

            // The three labels share one scaled size, and each combo or path box is then centred
            // vertically on its label.
            lblAudioQuality.Size = lblOutDir.Size = lblOutFormat.Size = DpiHelper.GetScaledSize(100, 28);

            cboAudioFormats.Top = lblOutFormat.Top + (lblOutFormat.Height - cboAudioFormats.Height) / 2;
            cboAudioQuality.Top = lblAudioQuality.Top + (lblAudioQuality.Height - cboAudioQuality.Height) / 2;

            txtOutputDir.Top = lblOutDir.Top + (lblOutDir.Height - txtOutputDir.Height) / 2;
            btnBrowse.ImageSize = btnOpenFolder.ImageSize = DpiHelper.GetScaledSize(20, 20);
            btnBrowse.Size = btnOpenFolder.Size = DpiHelper.GetScaledSize(20, 20);

            btnStart.UpdateWidth();
            btnClose.UpdateWidth();

            // Close keeps a 52-pixel scaled margin from the right edge, and Start sits 28 scaled
            // pixels to the left of Close.
            btnClose.Left = ClientRectangle.Right - DpiHelper.GetScaledValue(52, ScaleXY.X) - btnClose.Width;
            btnStart.Left = btnClose.Left - DpiHelper.GetScaledValue(28, ScaleXY.X) - btnStart.Width;

            lblStatus.Size = DpiHelper.GetScaledSize(400, 24);

            this.ResumeLayout();
        }

        private void OnLanuageChanged()
        {
            this.Text = LangEx.Get("AudioConverter");

            colFile.HeaderText = LangEx.Get("File");
            colSize.HeaderText = LangEx.Get("Size");
            colDuration.HeaderText = LangEx.Get("Duration");
            colProcess.HeaderText = LangEx.Get("Process");

            btnAdd.CustomText = LangEx.Get("Add");
            btnRemove.CustomText = LangEx.Get("Remove");
            btnClear.CustomText = LangEx.Get("Clear");
            btnMoveUp.CustomText = LangEx.Get("MoveUp");
            btnMoveDown.CustomText = LangEx.Get("MoveDown");

            chkMerge.CustomText = LangEx.Get("ConverterMerge");
            lblAudioQuality.Text = LangEx.Get("Quality");
            lblOutFormat.Text = LangEx.Get("Format");
            lblOutDir.Text = LangEx.Get("Output");
            chkInsertID3.CustomText = LangEx.Get("ExportID3");

            // Start shows Stop if a run is active, so changing the language does not mislabel the
            // button.
            btnStart.CustomText = Converting ? LangEx.Get("Stop") : LangEx.Get("Start");
            btnClose.CustomText = LangEx.Get("Close");

            lblStatus.Text = LangEx.Get("RecordStatusIdle");

            btnBrowse.ToolTipText = LangEx.Get("ChooseFolder");
            btnOpenFolder.ToolTipText = LangEx.Get("OpenFolder");

            // The file-count text comes from a template with [#items#] and [#mins#] placeholders,
            // so it is rebuilt for the new language.
            UpdateSelectedTotalFilesInfo();

            // Layout runs last because button widths and label positions depend on the texts set
            // above.
            UdpateLayout();
        }

        #endregion Private
    }
}
