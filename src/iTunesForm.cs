/*
 * Lists audio files, converts each selected one to MP3 in the conversion output folder and adds
 * the result to iTunes, showing progress in each row. ShowForm opens at most one instance at a
 * time and shows it modally. On load, a worker thread asks whether iTunes is available; the grid
 * and Add button are enabled only if its info comes back. Media info for added files is read on
 * worker threads, and rows are added back on the UI thread through SafeInvokeCallback. Start runs
 * transfers one after another on the UI thread, pumping messages while each conversion runs, and
 * the transferring flag keeps Start disabled meanwhile.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Zenvitor.AudioConverter;
using Zenvitor.AudioRecorder.Controls;
using Zenvitor.iTunes;
using log4net;

namespace Zenvitor.AudioRecorder
{
    public partial class iTunesForm : PopupFrameForm
    {
        /// <summary>
        /// Set while a form opened by ShowForm is showing and cleared in the finally block once
        /// ShowDialog returns or throws, so a second call only brings the open form to the front.
        /// </summary>
        private static iTunesForm showingInstance;

        /// <summary>
        /// filesToAdd are added synchronously before the dialog opens, and AddFile skips
        /// duplicates. A null, hidden or minimized owner makes the form centre on the screen
        /// without an owner. Any exception is swallowed.
        /// </summary>
        public static void ShowForm(Form owner, List<MediaInfo> filesToAdd = null)
        {
            if (showingInstance != null)
            {
                showingInstance.BringToFront();
                return;
            }

            try
            {
                iTunesForm frm = new iTunesForm();
                showingInstance = frm;
                frm.Owner = owner;
                if (filesToAdd != null)
                {
                    foreach (MediaInfo info in filesToAdd)
                        frm.AddFile(info);
                    frm.dgvTasks.RefreshFromIndex(0);
                }
                if (frm.Owner == null || !frm.Owner.Visible || frm.Owner.WindowState == FormWindowState.Minimized)
                {
                    frm.StartPosition = FormStartPosition.CenterScreen;
                    frm.ShowDialog();
                }
                else
                {
                    frm.StartPosition = FormStartPosition.CenterParent;
                    frm.ShowDialog(owner);
                }
            }
            catch { }
            finally
            {
                showingInstance = null;
            }
        }

        /// <summary>
        /// Paths read by AddPreAddFiles once the form is shown, so they must be set before
        /// ShowDialog.
        /// </summary>
        public List<string> PreAddFiles { get; set; }

        private ILog log = LogManager.GetLogger(typeof(iTunesForm));
        /// <summary>
        /// Null until the thread in GetiTunesInfo fills it. Null means iTunes is unavailable, which
        /// keeps the grid and buttons disabled.
        /// </summary>
        private iTunesInfo iTunesInfo;
        /// <summary>
        /// Holds the converter for the file being converted, so Close can stop it. It is null
        /// between conversions.
        /// </summary>
        private Converter convertor;
        /// <summary>
        /// True while btnStart_Click loops over rows. Because that loop pumps messages, selection
        /// changes and Remove check this flag so Start cannot be entered again.
        /// </summary>
        private bool transferring;

        public iTunesForm()
        {
            // OnLanguageChanged ends in ShowiTunesInfo while iTunesInfo is still null, so the form
            // starts with the version shown as NA and its controls disabled.
            InitializeComponent();
            LoadVisualStyles();
            OnLanguageChanged();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            GetiTunesInfo();
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);

            AddPreAddFiles();
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            // A null or empty pick returns at once. Otherwise Add stays disabled until the
            // worker's callback re-enables it, even when no info was read.
            string[] files = Converter.GetLocalFiles(LangEx.Get("AllSupportedFormats"));
            if (files == null || files.Length == 0)
                return;

            btnAdd.Enabled = false;

            //线程获取多媒体信息(提高速度)
            Thread thread = new Thread(() =>
            {
                // Reading media info runs on the worker thread. The result is marshalled back
                // because the grid may only be changed on the UI thread.
                MediaInfo[] infos = Converter.GetMediaInfos(files);

                this.SafeInvokeCallback(new MethodInvoker(() =>
                {
                    //刷新列表
                    if (infos != null)
                    {
                        foreach (MediaInfo info in infos)
                            AddFile(info);

                        dgvTasks.RefreshFromIndex(0);
                    }
                    btnAdd.Enabled = true;
                    ShowTransferTrackInfo();
                }));
            });
            thread.Start();
        }

        private void btnRemove_Click(object sender, EventArgs e)
        {
            // Removing from the last entry backwards keeps the remaining indices valid when the
            // list is ascending. For [1, 3], row 3 goes first; removing row 1 first would shift
            // the old row 3 to index 2.
            List<int> selected = dgvTasks.GetSelectedRowsIndexOrdered();
            if (selected.Count == 0)
                return;

            for (int i = selected.Count - 1; i >= 0; i--)
            {
                dgvTasks.Rows.RemoveAt(selected[i]);
            }

            // Remove stays enabled only while rows remain. Start also needs that no transfer is
            // running.
            btnRemove.Enabled = dgvTasks.RowCount > 0;
            btnStart.Enabled = !transferring && btnRemove.Enabled;
        }

        private void btnStart_Click(object sender, EventArgs e)
        {
            // A false result from the trial check stops here, before any state changes.
            if (!RegisterMgr.WarnTrial(this, true))
                return;

            btnStart.Enabled = false;
            transferring = true;

            // Rows are captured as objects before the loop because indices would shift if rows are
            // removed while a conversion pumps messages. Out-of-range indices are skipped.
            List<int> selected = dgvTasks.GetSelectedRowsIndexOrdered();
            List<DataGridViewRow> selectedRows = new List<DataGridViewRow>();
            foreach (int index in selected)
            {
                if (index >= 0 && index < dgvTasks.RowCount)
                    selectedRows.Add(dgvTasks.Rows[index]);
            }
            for (int i = 0; i < selectedRows.Count; i++)
            {
                // Rows are checked to still belong to the grid because rows can be removed while
                // earlier transfers are pumping messages.
                if (selectedRows[i].DataGridView == dgvTasks)
                {
                    DataGridViewRow row = selectedRows[i];
                    MediaInfo info = row.Tag as MediaInfo;
                    if (info != null)
                    {
                        // A missing source file is logged and skipped, with no status change and
                        // no message.
                        if (!File.Exists(info.FileName))
                        {
                            log.ErrorFormat("File not exist for adding to iTunes, {0}.", info.FileName);
                            continue;
                        }

                        try
                        {
                            // An exception from one transfer is logged so the remaining rows still
                            // run.
                            Transfer(info, row);
                        }
                        catch (Exception ex)
                        {
                            log.ErrorFormat("Error in transfer, {0}, {1}.", info.FileName, ex.Message);
                        }
                    }
                }
            }

            transferring = false;
            // Start is re-enabled from the selection as it stands after all transfers.
            btnStart.Enabled = dgvTasks.SelectedRows.Count > 0;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // Any error from stopping the running conversion is ignored so the form still closes.
            if (convertor != null)
            {
                try
                {
                    convertor.StopConvert();
                }
                catch { }
            }

            this.Close();
        }

        private void dgvTasks_SelectionChanged(object sender, EventArgs e)
        {
            // Start needs a selection and no running transfer. The track count and duration labels
            // follow the selection.
            btnStart.Enabled = !transferring && dgvTasks.SelectedRows.Count > 0;
            ShowTransferTrackInfo();
        }

        private void AddPreAddFiles()
        {
            // Unlike btnAdd_Click, the track labels are refreshed only when info was read.
            if (PreAddFiles == null || PreAddFiles.Count == 0)
                return;

            btnAdd.Enabled = false;
            //线程获取多媒体信息(提高速度)
            Thread thread = new Thread(() =>
            {
                // PreAddFiles is read on the worker thread.
                MediaInfo[] infos = Converter.GetMediaInfos(PreAddFiles.ToArray());

                this.SafeInvokeCallback(new MethodInvoker(() =>
                {
                    //刷新列表
                    if (infos != null)
                    {
                        foreach (MediaInfo info in infos)
                            AddFile(info);
                        ShowTransferTrackInfo();
                    }
                    else
                    {
                        log.Error("Failed to get media info.");
                    }
                    btnAdd.Enabled = true;
                }));
            });
            thread.Start();
        }

        private void Transfer(MediaInfo info, DataGridViewRow row)
        {
            if (info == null || row == null)
                return;

            // Cell 4 is the process column; the row is marked Processing before any work.
            UpdateProcess(row.Cells[4], DataGridViewProcessCell.CellStatus.Processing);

            if (!NeedConverting(info))
            {
                //直接传输
                OnTransferFinished(info, row, !Zenvitor.iTunes.iTunes.AddFile(info.FileName), true);
                return;
            }
            log.InfoFormat("Convert file first, {0}.", info.FileName);

            //先转成MP3文件,再传输
            bool converting = true;
            bool finished = false;
            string output = GetTranerferedFileName(info.FileName);
            // Converts to MP3 at GoodQuality into the path built by GetTranerferedFileName.
            convertor = new Converter(info.FileName, output, "MP3",
                enumOutputQuality.GoodQuality, "");
            // Clearing converting ends the wait loop below. Error reports a failure with a
            // message; Stopped reports a failure without one. Converted only sets finished, so the
            // iTunes add happens after the loop.
            convertor.onConvertStateChanged += (sender, e) =>
            {
                switch (e.State)
                {
                    case enumConvertState.Error:
                        converting = false;
                        log.ErrorFormat("Convert error, {0}.", e.FileName);
                        OnTransferFinished(info, row, true, true);
                        break;
                    case enumConvertState.Stopped:
                        log.ErrorFormat("Convert stopped, {0}.", e.FileName);
                        OnTransferFinished(info, row, true, false);
                        converting = false;
                        break;
                    case enumConvertState.Converted:
                        log.InfoFormat("Convert completed, {0}.", e.FileName);
                        finished = true;
                        converting = false;
                        break;
                }
            };
            convertor.onConvertProgressChanged += (sender, e) =>
            {
                // Progress is marshalled through SafeInvokeCallback so the cell is updated on the
                // UI thread.
                this.SafeInvokeCallback(new MethodInvoker(() =>
                {
                    UpdateProcess(row.Cells[4], DataGridViewProcessCell.CellStatus.Processing, (int)e.Progress);
                }));
            };
            convertor.StartConvert(false, false);
            // Polls every 50 ms and calls DoEvents so the form stays responsive and queued
            // progress updates run. Only the Error, Stopped and Converted states clear the flag.
            while (converting)
            {
                Thread.Sleep(50);
                Application.DoEvents();
            }

            // Cleared so a later Close does not try to stop a finished converter.
            convertor = null;

            // Error and Stopped have already reported through OnTransferFinished, so only a
            // completed conversion is added to iTunes.
            if (finished)
            {
                OnTransferFinished(info, row, !Zenvitor.iTunes.iTunes.AddFile(output), true);
            }
        }

        /// <summary>
        /// Returns true for any input, so Transfer always converts first.
        /// </summary>
        private bool NeedConverting(MediaInfo info)
        {
            //直接传输较慢, 所以改为转换所有格式为MP3后传输
            return true;
        }

        private string GetTranerferedFileName(string file)
        {
            //保存至输出目录
            return Path.Combine(AppConfig.ConvertOutputDir, FileDirectoryHelper.GetFileTitle(file) + ".mp3");
        }

        /// <summary>
        /// errored selects Failed or Completed for the process cell. A message box appears only
        /// when errored and notify are both true; the Stopped path passes notify as false.
        /// </summary>
        private void OnTransferFinished(MediaInfo info, DataGridViewRow row, bool errored, bool notify)
        {
            this.SafeInvokeCallback(new MethodInvoker(() =>
            {
                if (row != null)
                {
                    UpdateProcess(row.Cells[4], errored ?
                        DataGridViewProcessCell.CellStatus.Failed : DataGridViewProcessCell.CellStatus.Completed);
                }

                if (errored && info != null)
                {
                    log.ErrorFormat("Failed to add file to iTunes, {0}.", info.FileName);

                    if (notify)
                    {
                        MessageBoxForm.Show(this,
                            string.Format("{0}:\n{1}", LangEx.Get("TransferFailed"), info.FileName),
                            LangEx.Get("Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }));
        }

        /// <summary>
        /// iTunesInfo is reset before the worker starts. The UI update is posted with
        /// SafeBeginInvokeCallback, so the worker does not wait for the UI thread. A null result
        /// after the form is brought to front shows the not-available warning.
        /// </summary>
        private void GetiTunesInfo()
        {
            //线程获取iTunes信息
            iTunesInfo = null;
            Thread thread = new Thread(() =>
            {
                if (Zenvitor.iTunes.iTunes.IsAvailable())
                {
                    iTunesInfo = Zenvitor.iTunes.iTunes.GetInfo();
                    if (iTunesInfo == null)
                    {
                        log.ErrorFormat("Failed to get iTunes info.");
                    }
                }

                this.SafeBeginInvokeCallback(new MethodInvoker(() =>
                {
                    ShowiTunesInfo();
                    //获取iTunes信息后,将窗口前置(因为iTunes的事件可能会导致窗口不在最前)
                    this.BringToFront();
                    if (iTunesInfo == null)
                    {
                        MessageBoxForm.Show(this,
                            LangEx.Get("iTunesNotAvailable"), LangEx.Get("iTunesTitle"),
                            MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }));
            });
            thread.Start();
        }

        private void ShowiTunesInfo()
        {
            // When iTunes is unavailable, all four controls are disabled. When it is available,
            // only the grid and Add are enabled; Remove and Start keep their state.
            if (iTunesInfo == null)
            {
                lblVersion.Text = LangEx.Get("iTunesVersion") + ": NA";
                dgvTasks.Enabled = btnAdd.Enabled = btnRemove.Enabled = btnStart.Enabled = false;
            }
            else
            {
                lblVersion.Text = string.Format("{0}: {1}",
                    LangEx.Get("iTunesVersion"), iTunesInfo.Version);
                dgvTasks.Enabled = btnAdd.Enabled = true;
            }

            UpdateLayout();
        }

        private void ShowTransferTrackInfo()
        {
            // Only selected rows whose Tag is a MediaInfo are counted. Durations are summed and
            // passed as seconds, e.g. 90 + 150 gives 240.
            int tracksCount = 0;
            int totalDuration = 0;

            foreach (DataGridViewRow row in dgvTasks.SelectedRows)
            {
                MediaInfo info = row.Tag as MediaInfo;
                if (info != null)
                {
                    tracksCount += 1;
                    totalDuration += info.Duration;
                }
            }

            lblTracksCount.Text = string.Format("{0}: {1}", LangEx.Get("iTunesTracksCount"), tracksCount);
            lblTotalDuration.Text = string.Format("{0}: {1}", LangEx.Get("iTunesTracksDuration"), TimeHelper.SecondToFormattedTimeNoDay(totalDuration));
        }

        /// <summary>
        /// Reads media info synchronously on the calling thread. An empty path or failed read
        /// returns false, and the failure is logged.
        /// </summary>
        private bool AddFile(string file)
        {
            if (string.IsNullOrEmpty(file))
                return false;

            MediaInfo info = MediaInfo.GetInfo(file);
            if (info != null)
            {
                return AddFile(info);
            }
            log.ErrorFormat("Failed to get media info for file, {0}.", file);
            return false;
        }

        private bool AddFile(MediaInfo info)
        {
            if (info == null)
                return false;

            // Duplicates are found by exact FileName string comparison over all rows, so adding n
            // files scans the grid n times.
            foreach (DataGridViewRow listed in dgvTasks.Rows)
            {
                MediaInfo listedInfo = listed.Tag as MediaInfo;
                if (listedInfo != null && listedInfo.FileName == info.FileName)
                {
                    return false;
                }
            }

            string dir, name;
            FileDirectoryHelper.GetFileDirAndName(info.FileName, out dir, out name);
            int index = dgvTasks.Rows.Add(new DataGridViewCustomSelectRow());
            DataGridViewCustomSelectRow row = dgvTasks.Rows[index] as DataGridViewCustomSelectRow;
            row.Cells[0].Value = DataGridViewCustomCheckCell.CHECKED;
            row.Cells[1].Value = name;
            row.Cells[1].ToolTipText = info.FileName;
            row.Cells[2].Value = info.SizeString;
            row.Cells[3].Value = info.DurationString;
            // The Tag carries the MediaInfo that Start, the track labels and the duplicate check
            // read back.
            row.Tag = info;
            row.Height = DpiHelper.GetScaledValue(46, ScaleXY.Y);
            row.CustomCheckCellIndex = 0;
            // New rows are selected, so they count toward the labels and the next Start.
            row.Selected = true;
            dgvTasks.RefreshFromIndex(index);

            // Remove is enabled here. Start is left to the selection handler and ShowiTunesInfo.
            btnRemove.Enabled = true;

            return true;
        }

        private void UpdateProcess(DataGridViewCell cell, DataGridViewProcessCell.CellStatus status, int percent = -1)
        {
            // Cells that are not process cells are ignored. The default percent of -1 leaves the
            // stored percent unchanged.
            DataGridViewProcessCell processCell = cell as DataGridViewProcessCell;
            if (processCell != null)
            {
                processCell.Status = status;
                if (percent >= 0)
                    processCell.Percent = percent;
            }
        }

        private void LoadVisualStyles()
        {
            lblTitle.Font = Fonts.Font16Bold;
            lblVersion.Font = lblTracksCount.Font = lblTotalDuration.Font = Fonts.Font12Bold;
            this.BackColor = ResMgr.Table.MainWinHeaderBackColor;
            this.ForeColor = ResMgr.Table.ContentForeColor;
            pnlTop.BackColor = ResMgr.Table.ContentHighlightColor;
            lblTitle.ForeColor = lblVersion.ForeColor = lblTracksCount.ForeColor = lblTotalDuration.ForeColor = Color.White;

            piciTunesLogo.Image = ResMgr.Table.iTunesLogo;

            btnAdd.SetImage(ResMgr.Table.AddItunesNormal, ResMgr.Table.AddItunesHover);
            btnRemove.SetImage(ResMgr.Table.RemoveiTunesNormal, ResMgr.Table.RemoveiTunesHover);
            btnStart.ColorStyle = RoundButton2.ColorStyles.Blue;
            btnStart.SetImage(ResMgr.Table.StartiItunesNormal, ResMgr.Table.StartiItunesHover);
            btnClose.SetImage(ResMgr.Table.CloseiTunesNormal, ResMgr.Table.CloseiTunesHover);
        }

        /// <summary>
        /// Each button width is updated before it is read. Close is placed before Start because
        /// Start is positioned from Close. At unit scale with 120-wide buttons in a 1020-wide
        /// client, Close.Left = 1020 - 40 - 120 = 860 and Start.Left = 860 - 12 - 120 = 728.
        /// </summary>
        private void UpdateLayout()
        {
            this.SuspendLayout();

            dgvTasks.ColumnHeadersHeight = DpiHelper.GetScaledValue(30, ScaleXY.Y);

            int left = DpiHelper.GetScaledValue(40, ScaleXY.X);
            int gap = DpiHelper.GetScaledValue(12, ScaleXY.X);
            btnAdd.UpdateWidth();
            btnAdd.Left = left;

            btnRemove.UpdateWidth();
            btnRemove.Left = btnAdd.Right + gap;

            btnClose.UpdateWidth();
            btnClose.Left = this.ClientRectangle.Right - left - btnClose.Width;

            btnStart.UpdateWidth();
            btnStart.Left = btnClose.Left - gap - btnStart.Width;

            lblTitle.Size = DpiHelper.GetScaledSize(388, 32);
            lblVersion.Size = DpiHelper.GetScaledSize(172, 24);
            lblTracksCount.Size = DpiHelper.GetScaledSize(152, 24);
            lblTotalDuration.Size = DpiHelper.GetScaledSize(172, 24);
            this.ResumeLayout();
        }

        private void OnLanguageChanged()
        {
            this.Text = lblTitle.Text = LangEx.Get("iTunesTitle");
            colFile.HeaderText = LangEx.Get("File");
            colSize.HeaderText = LangEx.Get("Size");
            colDuration.HeaderText = LangEx.Get("Duration");
            colProcess.HeaderText = LangEx.Get("Process");

            btnAdd.CustomText = LangEx.Get("Add");
            btnRemove.CustomText = LangEx.Get("Remove");
            btnStart.CustomText = LangEx.Get("Start");
            btnClose.CustomText = LangEx.Get("Close");

            // Refreshing the labels and iTunes info re-applies the localized texts, and through
            // UpdateLayout it resizes the buttons to their new captions.
            ShowTransferTrackInfo();
            ShowiTunesInfo();
        }
    }
}
