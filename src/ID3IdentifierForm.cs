/*
 * Provides a dialog for collecting audio files into a grid, identifying them through a fingerprint
 * service, and editing their ID3 tags by hand. Files added by the add buttons are read on worker
 * threads, and the rows are added through SafeInvokeCallback. Selecting a row makes its track the
 * editing track, which fills the side panel; Save writes the panel values back to the file.
 * Identify starts one thread per selected track and tracks in-flight work in a path-to-row map;
 * the Identifying flag clears when that map empties. The Identifying and LoadingFile flags gate
 * every list-changing action and drive button enablement.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Zenvitor.Utils;
using Zenvitor.AudioConverter;
using Zenvitor.AudioLibrary;
using Zenvitor.AudioRecorder.Controls;
using Zenvitor.Utils.ID3;

namespace Zenvitor.AudioRecorder
{
    /// <summary>
    /// Popup form holding the file grid, the tag edit panel and the busy-state flags; all grid and
    /// panel updates happen inside handlers or MethodInvoker callbacks, never directly on the
    /// worker threads it starts.
    /// </summary>
    public class ID3IdentifierForm : PopupFrameForm
    {
        /// <summary>
        /// True while at least one identification started by the Identify button has not yet
        /// reported back; the setter recomputes all three list buttons only when the value actually
        /// flips.
        /// </summary>
        private bool Identifying
        {
            get { return this.identifying; }

            set
            {
                if (this.identifying != value)
                {
                    this.identifying = value;

                    // 当状态改变时，重设按钮可用状态
                    this.UpdateButtonsState(true, true, true);
                }
            }
        }

        /// <summary>
        /// True from the moment an add-files or add-folder load starts until its callback resets
        /// it; like Identifying, a change recomputes the Remove, Clear and Identify buttons.
        /// </summary>
        private bool LoadingFile
        {
            get { return this.loadingFile; }

            set
            {
                if (this.loadingFile != value)
                {
                    this.loadingFile = value;

                    // 当状态改变时，重设按钮可用状态
                    this.UpdateButtonsState(true, true, true);
                }
            }
        }

        /// <summary>
        /// 是否正识别歌曲信息
        /// </summary>
        private bool identifying;

        /// <summary>
        /// 是否正从文件中加载歌曲信息
        /// </summary>
        private bool loadingFile;

        /// <summary>
        /// 识别中的歌曲列表以及对应行
        /// </summary>
        private Dictionary<string, DataGridViewRow> identifyingTracksMap = new Dictionary<string, DataGridViewRow>();

        /// <summary>
        /// 相关类的日志操作器
        /// </summary>
        private log4net.ILog log = log4net.LogManager.GetLogger(typeof(ID3IdentifierForm));

        /// <summary>
        /// Track shown in the edit panel; assigning a different reference refreshes the panel and
        /// reloads editingTag, while assigning the same reference does nothing.
        /// </summary>
        private Track EditingTrack
        {
            get { return this.editingTrack; }

            set
            {
                if (this.editingTrack != value)
                {
                    this.editingTrack = value;

                    // 编辑的文件改变后，对应修改编辑组件的值
                    this.OnEditingTrackChanged();
                }
            }
        }

        /// <summary>
        /// 当前正在编辑的文件
        /// </summary>
        private Track editingTrack;

        /// <summary>
        /// 当前正在编辑的文件的id3标签
        /// </summary>
        private Zenvitor.Utils.ID3.ID3Tag editingTag;

        /// <summary>
        /// Designer setup runs first so the buttons exist before their widths, images and localized
        /// texts are applied; OnLanguageChanged ends by calling UpdateLayout.
        /// </summary>
        public ID3IdentifierForm()
        {
            this.InitializeComponent();

            this.btnAddFiles.AutoWidth = this.btnAddFolder.AutoWidth = true;
            // The 108-pixel minimum is scaled horizontally for the current DPI, so auto-width
            // buttons never shrink below that design width.
            this.btnAddFiles.MinWidth = this.btnAddFolder.MinWidth = DpiHelper.GetScaledValue(108, ScaleXY.X);

            this.LoadVisualStyles();
            this.OnLanguageChanged();
        }

        /// <summary>
        /// Genres are loaded into the drop-down only once the form is loading, after the grid has
        /// updated its layout.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            this.dgvFiles.UpdateLayout();
            this.LoadGenres();
        }

        /// <summary>
        /// Keeps the edit panel in step with the grid: with no selection the editing track becomes
        /// null and the panel is cleared and disabled.
        /// </summary>
        private void dgvFiles_SelectionChanged(object sender, EventArgs e)
        {
            Track track = null;
            if (dgvFiles.SelectedRows.Count > 0)
            {
                // With several rows selected, the track of the last entry in SelectedRows becomes
                // the editing track.
                track = dgvFiles.SelectedRows[dgvFiles.SelectedRows.Count - 1].Tag as Track;
            }

            this.EditingTrack = track;

            this.btnRemove.Enabled = (this.dgvFiles.SelectedRows.Count > 0);
            // Clear is not recomputed here because a selection change does not alter the row
            // count.
            this.UpdateButtonsState(true, false, true);
        }

        /// <summary>
        /// Reads metadata for the chosen files on a new thread so the dialog stays responsive, then
        /// adds rows in a callback; ignored while another load or identification is running.
        /// </summary>
        private void btnAddFiles_Click(object sender, EventArgs e)
        {
            if (this.Identifying || this.LoadingFile)
            {
                return;
            }
            
            // 打开文件窗口
            String[] files = ID3EditHelper.BrowseAudioFiles(this);
            if (files == null || files.Length == 0)
            {
                return;
            }
            
            // Set before the thread starts so the list buttons are disabled at once and a second
            // click is rejected by the guard above.
            this.LoadingFile = true;
            Thread thread = new Thread(() =>
            {
                // A null result and an empty result are logged differently below; in both cases no
                // rows are added but LoadingFile is still reset.
                MediaInfo[] tagInfos = AudioConverter.Converter.GetMediaInfos(files);
                MethodInvoker invoker = () =>
                {
                    if (tagInfos == null)
                    {
                        this.log.Error("Failed to get media info, null got.");
                        
                    }
                    else if (tagInfos.Length == 0)
                    {
                        this.log.Warn("Failed to get media info, none of files got:");
                        // Only the first path is logged as a sample of the files that produced no
                        // media info.
                        if (files.Length != 0 && string.IsNullOrEmpty(files[0]) == false)
                        {
                            this.log.Info(files[0]);
                        }
                    }
                    else
                    {
                        foreach (MediaInfo info in tagInfos)
                        {
                            Track track = new Track(info);
                            // 默认尝试从文件中读取id3标签
                            track.ID3 = Zenvitor.Utils.ID3.Tag.GetTag(track.FullPath, true);
                            this.AddFile(track);
                        }
                    }

                    // Reset inside the same callback, after all rows are added, so the buttons are
                    // re-enabled only once the grid is complete.
                    this.LoadingFile = false;
                };
                this.SafeInvokeCallback(invoker);
            });
            thread.Start();
        }

        /// <summary>
        /// Scans a chosen folder for audio files on a worker thread; an empty path from a cancelled
        /// dialog returns before any flag is set.
        /// </summary>
        private void btnAddFolder_Click(object sender, EventArgs e)
        {
            // 打开文件夹窗口
            string dir = "";
            using (var dialog = new FolderBrowserDialog())
            {
                dialog.Description = LangEx.Get("SelectFolder");
                dialog.ShowNewFolderButton = true;
                dialog.RootFolder = Environment.SpecialFolder.Desktop;
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    dir = dialog.SelectedPath;
                }
            }

            if (string.IsNullOrEmpty(dir))
            {
                return;
            }

            this.LoadingFile = true;

            Thread thread = new Thread(() =>
            {
                AudioInfo[] infos;
                // Any exception from the folder scan is logged and treated like a null result, so
                // the thread still reaches the flag reset below.
                try
                {
                    infos = Library.GetFilesFromDir(dir);
                }
                catch (Exception exc)
                {
                    this.log.ErrorFormat("Error in get files from dir, {0}, {1}.", dir, exc.Message);
                    infos = null;
                }

                if (infos != null)
                {
                    MethodInvoker invoker = () =>
                    {
                        foreach (AudioInfo info in infos)
                        {
                            Track track = new Track(info);
                            // 默认尝试从文件中读取id3标签
                            track.ID3 = Zenvitor.Utils.ID3.Tag.GetTag(track.FullPath, true);
                            this.AddFile(track);
                        }
                    };
                    this.SafeInvokeCallback(invoker);
                }
                else
                {
                    this.log.WarnFormat("Load nothing audio info from dir, {0}.", dir);
                }

                // Queued as a separate callback after the add callback so LoadingFile is cleared
                // whether or not anything was found.
                MethodInvoker reset = () => { this.LoadingFile = false; };
                this.SafeInvokeCallback(reset);
            });
            thread.Start();
        }

        /// <summary>
        /// Removes selected rows only when no load or identification is running, because running
        /// work holds row references in identifyingTracksMap and callbacks.
        /// </summary>
        private void btnRemove_Click(object sender, EventArgs e)
        {
            if (!this.Identifying && !this.LoadingFile)
            {
                // Indexes come back ordered; removing from the largest down keeps the smaller ones
                // valid. For example, with indexes 1, 3 and 4, rows 4, 3 and then 1 are removed
                // without any shift affecting the next removal.
                List<int> indexes = this.dgvFiles.GetSelectedRowsIndexOrdered();

                // 从后往前删除选定的行
                for (int i = indexes.Count - 1; i >= 0; i--)
                {
                    int index = indexes[i];
                    if (index >= 0 && index < this.dgvFiles.RowCount)
                    {
                        // 编辑的歌曲也被移除时，取消编辑
                        if (this.EditingTrack != null &&
                            this.EditingTrack == (this.dgvFiles.Rows[index].Tag as Track))
                        {
                            this.EditingTrack = null;
                        }

                        // 歌曲移除
                        this.dgvFiles.Rows.RemoveAt(index);
                    }
                }

                // 然后更新一下按钮可用状态
                this.UpdateButtonsState(true, true, true);
            }
        }

        /// <summary>
        /// Clearing the editing track first empties and disables the panel before every row is
        /// dropped.
        /// </summary>
        private void btnClear_Click(object sender, EventArgs e)
        {
            if (!this.Identifying && !this.LoadingFile)
            {
                // 清空编辑的文件
                this.EditingTrack = null;
                this.dgvFiles.Rows.Clear();

                this.UpdateButtonsState(true, true, true);
            }
        }

        /// <summary>
        /// Collects the selected tracks, one per distinct full path, records each path with its
        /// row, then starts an identification for each.
        /// </summary>
        private void btnIdentify_Click(object sender, EventArgs e)
        {
            if (this.Identifying || this.LoadingFile)
            {
                return;
            }

            // Unregistered use must pass the trial warning; a false result cancels before any
            // state changes.
            if (!RegisterMgr.IsRegistered && !MusicIdentifyHelper.WarnTrial(this))
            {
                return;
            }

            List<int> selectIndexes = this.dgvFiles.GetSelectedRowsIndexOrdered();
            if (selectIndexes.Count == 0)
            {
                return;
            }

            // The map is rebuilt for each run; it is safe to clear here because this handler
            // returns early while Identifying is set.
            this.identifyingTracksMap.Clear();
            List<Track> toIdentifyTracks = new List<Track>();
            for (int i = 0; i < selectIndexes.Count; i++)
            {
                int index = selectIndexes[i];
                if (index >= 0 && index < this.dgvFiles.RowCount)
                {
                    DataGridViewRow row = this.dgvFiles.Rows[index];
                    Track track = row.Tag as Track;

                    // Rows without a Track tag and repeated paths are skipped, so each path maps
                    // to exactly one row.
                    if (track != null && !this.identifyingTracksMap.ContainsKey(track.FullPath))
                    {
                        this.identifyingTracksMap.Add(track.FullPath, row);
                        toIdentifyTracks.Add(track);
                    }
                }
            }

            if (toIdentifyTracks.Count == 0)
            {
                return;
            }

            // Set before any IdentifyTrack call so that a track rejected inside IdentifyTrack can
            // lower the flag again once the map is empty.
            this.Identifying = true;

            foreach (Track one in toIdentifyTracks)
            {
                this.IdentifyTrack(one);
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Writes the edit panel values into editingTag, saves it to the editing file, and on
        /// success refreshes that track's row and shows a confirmation.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            if (this.editingTag == null || this.EditingTrack == null)
            {
                return;
            }

            // 试用状态下保存标签前进行提示
            if (!RegisterMgr.IsRegistered && !RegisterMgr.WarnTrial(this, true, -1, false))
            {
                return;
            }

            // Text fields are copied as typed, including empty strings, replacing whatever the tag
            // held.
            this.editingTag.Title = this.txtTitle.Text;
            this.editingTag.Performer = this.txtArtist.Text;
            this.editingTag.Album = this.txtAlbum.Text;
            this.editingTag.Genre = this.cboGenre.Text;

            // Year accepts only non-negative whole numbers; empty or unparsable input such as
            // "19x5" or "-1" stores 0, and 2004 stores 2004. A 0 year is later displayed as blank.
            uint year;
            if (!string.IsNullOrEmpty(this.txtYear.Text) && uint.TryParse(this.txtYear.Text, out year))
            {
                this.editingTag.Year = year;
            }
            else
            {
                this.editingTag.Year = 0;
            }

            // An empty picture box removes all pictures; otherwise the tag keeps only the single
            // image shown.
            if (this.picImg.Image == null)
            {
                this.editingTag.Pictures = null;
            }
            else
            {
                this.editingTag.Pictures = new Image[] { this.picImg.Image };
            }
            
            // On a failed save the method returns after logging, so neither the track's ID3 nor
            // the row is updated and no message appears.
            if (!Zenvitor.Utils.ID3.Tag.SaveTag(this.EditingTrack.FullPath, this.editingTag))
            {
                this.log.ErrorFormat("Failed to save id3 tag to file, {0}.", this.EditingTrack.FullPath);
                return;
            }

            // 更新后的标签需要保存到行关联的歌曲数据中
            this.EditingTrack.ID3 = this.editingTag;

            // 更新显示
            DataGridViewRow row = this.GetRowOfTrack(this.EditingTrack);
            // The row is found by track ID; if it is gone the save still counts as done and only
            // the row refresh is skipped.
            if (row != null)
            {
                this.UpdateTrackInfoOnRow(this.EditingTrack, row, false);
            }

            MessageBoxForm.Show(this, LangEx.Get("ID3TagsSuccess"), LangEx.Get("ID3"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        private void btnClearImg_Click(object sender, EventArgs e)
        {
            this.picImg.Image = null;
        }

        /// <summary>
        /// Loads a picture into the panel only; it reaches the file when Save is clicked. A file
        /// that cannot be loaded clears the box instead of keeping the previous image.
        /// </summary>
        private void btnAddImg_Click(object sender, EventArgs e)
        {
            // 打开文件窗口
            string file = ID3EditHelper.BrowseImageFile(this);
            if (string.IsNullOrEmpty(file))
            {
                return;
            }

            try
            {
                this.picImg.Image = Image.FromFile(file);
            }
            catch (Exception exc)
            {
                this.picImg.Image = null;
                this.log.ErrorFormat("Failed to load image from file, {0}, {1}.", file, exc.Message);
            }
        }

        /// <summary>
        /// Fills the genre drop-down from Genres.Audio; the combo stays editable, so Save may store
        /// a genre not in the list.
        /// </summary>
        private void LoadGenres()
        {
            this.cboGenre.SetItems(Genres.Audio);
        }

        /// <summary>
        /// 获取歌曲对应行
        /// </summary>
        /// <param name="track">要获取对应行的歌曲</param>
        /// <returns>null 未知歌曲或者歌曲不展示</returns>
        private DataGridViewRow GetRowOfTrack(Track track)
        {
            // Linear search comparing Track.ID rather than reference or path; a null track or no
            // match gives null.
            if (track != null)
            {
                foreach (DataGridViewRow row in this.dgvFiles.Rows)
                {
                    Track one = row.Tag as Track;
                    if (one != null && one.ID == track.ID)
                    {
                        return row;
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Each flag chooses which button to recompute. Remove and Identify need a selection, Clear
        /// needs any row, and all three need both busy flags clear.
        /// </summary>
        private void UpdateButtonsState(bool remove, bool clear, bool identify)
        {
            if (remove)
            {
                this.btnRemove.Enabled = (!this.identifying &&
                                            !this.LoadingFile &&
                                            this.dgvFiles.SelectedRows.Count > 0);
            }

            if (clear)
            {
                this.btnClear.Enabled = (!this.identifying &&
                                            !this.LoadingFile &&
                                            this.dgvFiles.RowCount > 0);
            }

            if (identify)
            {
                this.btnIdentify.Enabled = (!this.identifying &&
                                            !this.LoadingFile &&
                                            this.dgvFiles.SelectedRows.Count > 0);
            }
        }

        /// <summary>
        /// Appends a row for a track unless one with the same full path is already listed; returns
        /// false for null or duplicates, true when a row is added.
        /// </summary>
        private bool AddFile(Track track)
        {
            if (track == null)
            {
                return false;
            }

            // 判断之前是否已经添加了相同的文件
            foreach (DataGridViewRow listedRow in this.dgvFiles.Rows)
            {
                Track one = listedRow.Tag as Track;
                if (one != null && one.FullPath == track.FullPath)
                {
                    return false;
                }
            }

            // 新建一行用于显示歌曲信息

            int rowIndex = this.dgvFiles.Rows.Add(new DataGridViewCustomSelectRow());
            // Cell 0 is the custom check cell and starts unchecked, matching the grid's
            // CheckColumnIndex of 0.
            DataGridViewCustomSelectRow row = this.dgvFiles.Rows[rowIndex] as DataGridViewCustomSelectRow;

            row.CustomCheckCellIndex = 0;
            row.Cells[0].Value = DataGridViewCustomCheckCell.UNCHECKED;
            // Cells are filled before the Tag is set; UpdateTrackInfoOnRow uses only its
            // arguments, so this order does not matter to it.
            this.UpdateTrackInfoOnRow(track, row, false);

            row.Tag = track;
            // Row height is scaled vertically for DPI from a design value of 46 pixels.
            row.Height = DpiHelper.GetScaledValue(46, ScaleXY.Y);
            // New rows start unselected so adding files never changes the editing track.
            row.Selected = false;

            // Refreshes the grid from the new row's index onward.
            this.dgvFiles.RefreshFromIndex(rowIndex);

            return true;
        }

        /// <summary>
        /// 当前编辑的文件改变时连锁反应
        /// </summary>
        private void OnEditingTrackChanged()
        {
            // 编辑区的状态连锁反应
            this.gpbEdit.Enabled = (this.EditingTrack != null) && ID3EditHelper.IsSupportedFormat(this.EditingTrack.FileExt);
            // The panel is filled from the track's cached ID3 before editingTag is reloaded, so
            // displayed values and the tag to be saved come from separate reads.
            this.ShowEditingTrackInfo();
            // Save follows only the track being non-null, while the panel itself also needs a
            // supported file extension.
            this.btnSave.Enabled = this.EditingTrack != null;

            // A fresh tag is read from disk on every change of editing track; Save writes into
            // this object, not into Track.ID3.
            this.editingTag = (this.EditingTrack != null ? Zenvitor.Utils.ID3.Tag.GetTag(this.EditingTrack.FullPath, true) : null);
        }

        /// <summary>
        /// 用当前编辑的文件信息刷新编辑界面
        /// </summary>
        private void ShowEditingTrackInfo()
        {
            // 编辑文件名
            if (this.EditingTrack != null)
            {
                this.lblEditingTrack.Text = this.EditingTrack.FileName;
                this.toolTip.SetToolTip(this.lblEditingTrack, this.EditingTrack.FileName);
            }
            else
            {
                // With no editing track the label falls back to the localized heading and the
                // tooltip is emptied.
                this.lblEditingTrack.Text = LangEx.Get("ID3TagsTitle");
                this.toolTip.SetToolTip(this.lblEditingTrack, "");
            }

            // id3 tag
            bool nullTag = this.editingTrack == null || this.editingTrack.ID3 == null;

            this.txtTitle.Text = nullTag ? "" : this.editingTrack.ID3.Title;
            this.txtArtist.Text = nullTag ? "" : this.editingTrack.ID3.Performer;
            this.txtAlbum.Text = nullTag ? "" : this.editingTrack.ID3.Album;
            // A year of 0 means unset and shows as an empty box, so saving it again stores 0.
            this.txtYear.Text = (!nullTag && this.editingTrack.ID3.Year > 0) ? this.editingTrack.ID3.Year.ToString() : "";
            // Only the first embedded picture is shown; an empty or null picture array leaves the
            // box blank.
            this.picImg.Image = (!nullTag && this.editingTrack.ID3.Pictures != null && this.editingTrack.ID3.Pictures.Length > 0 ? this.editingTrack.ID3.Pictures[0] : null);
            this.cboGenre.Text = (nullTag ? "" : this.editingTrack.ID3.Genre);

        }

        /// <summary>
        /// 对文件使用指纹识别服务器进行歌曲信息识别。
        /// 异步执行，识别结束后进行界面相关展示。
        /// </summary>
        /// <param name="track">要进行识别的文件，要求文件存在，识别还没有执行。</param>
        private void IdentifyTrack(Track track)
        {
            // A track that cannot be identified is dropped from the in-flight map at once; if it
            // was the last entry, Identifying is cleared here since no thread will report back for
            // it.
            if (track == null || !track.FileExists || !track.CanIdentify || !track.CanOperate)
            {
                if (track != null)
                {
                    this.identifyingTracksMap.Remove(track.FullPath);
                }

                if (this.identifyingTracksMap.Count == 0)
                {
                    this.Identifying = false;
                }

                return;
            }

            // The row is captured now and reused by the completion callback; Remove and Clear stay
            // disabled while Identifying is set.
            DataGridViewRow row = (this.identifyingTracksMap.ContainsKey(track.FullPath) ? this.identifyingTracksMap[track.FullPath] : null);

            // Status is set and only the status image refreshed before the thread starts, so the
            // row shows progress immediately.
            track.Status = TrackStatus.Identifying;
            this.UpdateTrackInfoOnRow(track, row, true);
            // CanOperate stays false until the completion callback sets it back to true.
            track.CanOperate = false;

            Thread thread = new Thread(() =>
            {
                // 具体的识别操作
                ID3Tag tag = MusicIdentifyHelper.IdentifyMusicFile(track.FullPath, this);

                // 显示结果
                MethodInvoker invoker = () =>
                {
                    // 移除识别列表
                    this.identifyingTracksMap.Remove(track.FullPath);

                    // A non-null tag is applied to the track and saved to the file before status
                    // becomes Done; null marks Failed and leaves track data untouched.
                    if (tag != null)
                    {
                        this.UpdateTrackWithID3Tag(track, tag);
                        track.Status = TrackStatus.Done;
                    }
                    else
                    {
                        track.Status = TrackStatus.Failed;
                    }

                    track.CanOperate = true;
                    // On success the whole row is redrawn because title, artist and other columns
                    // may have changed; on failure only the status image changes.
                    this.UpdateTrackInfoOnRow(track, row, (tag == null));

                    // 同步编辑区的显示
                    if (this.EditingTrack != null && track.ID == this.EditingTrack.ID)
                    {
                        this.ShowEditingTrackInfo();
                    }

                    // The last callback to empty the map clears Identifying. For example, with
                    // three tracks started, the third completion brings the map from one entry to
                    // zero and re-enables the buttons.
                    if (this.identifyingTracksMap.Count == 0)
                    {
                        this.Identifying = false;
                    }
                };
                this.SafeInvokeCallback(invoker);
            });

            thread.Start();
        }

        /// <summary>
        /// 刷新一行中歌曲相关信息的显示，image表示识别状态。
        /// </summary>
        /// <param name="track">行关联的歌曲</param>
        /// <param name="row">行</param>
        /// <param name="onlyStatus">仅状态栏</param>
        private void UpdateTrackInfoOnRow(Track track, DataGridViewRow row, bool onlyStatus)
        {
            // Either argument being null makes this a no-op, which covers a track whose row was
            // not in the map.
            if (track == null || row == null)
            {
                return;
            }

            // Cell 8 is the status column, last in the designer's column order; if that cell is
            // not an image cell, the status step is skipped.
            DataGridViewSimpleImageCell imgCell = row.Cells[8] as DataGridViewSimpleImageCell;
            if (imgCell != null)
            {
                imgCell.ImageAliginment = DataGridViewSimpleImageCell.ImageAligin.Center;
                Image img = this.GetStatusImage(track.Status);
                imgCell.SetImages(img, img);
            }

            // When true, the text columns keep their current values and only the status image is
            // replaced.
            if (onlyStatus)
            {
                return;
            }

            row.Cells[1].Value = track.FileName;
            row.Cells[1].ToolTipText = track.FullPath;

            row.Cells[2].Value = track.DurationStr;
            // Cells 3 to 7 hold artist, album, title, genre and year from the track's ID3, in the
            // same order as the designer's columns; a missing tag blanks them.
            row.Cells[3].Value = (track.ID3 != null ? track.ID3.Performer : "");
            row.Cells[4].Value = (track.ID3 != null ? track.ID3.Album : "");
            row.Cells[5].Value = (track.ID3 != null ? track.ID3.Title : "");
            row.Cells[6].Value = (track.ID3 != null ? track.ID3.Genre : "");
            // A year of 0 is shown as an empty cell.
            row.Cells[7].Value = (track.ID3 != null && track.ID3.Year > 0 ? track.ID3.Year.ToString() : "");
        }

        /// <summary>
        /// Maps a status to its grid icon; any status other than Done, Failed or Identifying gets
        /// no image.
        /// </summary>
        private Image GetStatusImage(TrackStatus status)
        {
            switch (status)
            {
                case TrackStatus.Done:
                    return ResMgr.Table.IdentifySucceed;
                case TrackStatus.Failed:
                    return ResMgr.Table.IdentifyFailed;
                case TrackStatus.Identifying:
                    return ResMgr.Table.IdentifyIdenfying;
                default:
                    return null;
            }
        }

        /// <summary>
        /// Applies an identified tag: renames the file after the tag's title when possible, saves
        /// the tag, and on success copies fields into the track.
        /// </summary>
        private void UpdateTrackWithID3Tag(Track track, ID3Tag tag)
        {
            if (track == null || tag == null)
            {
                return;
            }

            if (!string.IsNullOrEmpty(tag.Title))
            {
                // The helper is asked for a title under which no file exists in the track's
                // directory with the track's extension; an empty answer skips the rename.
                string newName = FileNameHelper.GetFileTitleNotExist(track.Directory, tag.Title, track.FileExt);

                if (!string.IsNullOrEmpty(newName))
                {
                    bool success = false;
                    // The new name is built as title, dot, extension; the success flag is not
                    // checked afterward, so the tag save below runs whether or not the rename
                    // worked.
                    Track.RenameTrack(track, string.Format("{0}.{1}", newName, track.FileExt), ref success);
                } 
            }
            
            // Saved to track.FullPath as it stands after the rename call; on failure the track
            // keeps its old fields and only a log entry is written.
            if (Zenvitor.Utils.ID3.Tag.SaveTag(track.FullPath, tag))
            {
                track.Artist = tag.AlbumArtist;
                track.Album = tag.Album;
                // A year of 0 becomes an empty string on the track.
                track.Year = (tag.Year != 0 ? tag.Year.ToString() : "");
                track.ID3 = tag;
            }
            else
            {
                this.log.ErrorFormat("Failed to save new id3 tag for file, {0}.", track.FullPath);
            }
        }

        /// <summary>
        /// Gives the two image buttons their normal, hover and pressed images.
        /// </summary>
        private void LoadVisualStyles()
        {
            this.btnAddImg.SetImages(ResMgr.Table.ID3ImageAddNormal, ResMgr.Table.ID3ImageAddHover, ResMgr.Table.ID3ImageAddDown, null);
            this.btnClearImg.SetImages(ResMgr.Table.ID3ImageClearNormal, ResMgr.Table.ID3ImageClearHover, ResMgr.Table.ID3ImageClearDown, null);
        }

        /// <summary>
        /// Re-applies DPI-scaled sizes and positions; it runs after each language change because
        /// label and button text widths can change.
        /// </summary>
        private void UpdateLayout()
        {
            this.dgvFiles.ColumnHeadersHeight = DpiHelper.GetScaledValue(30, ScaleXY.Y);
            this.dgvFiles.Size = DpiHelper.GetScaledSize(676, 444);

            // The file name label may use the panel's width minus its left inset on both sides,
            // and one scaled line height, so long names are cut off.
            this.lblEditingTrack.MaximumSize = 
                new Size(this.gpbEdit.ClientSize.Width - this.lblEditingTrack.Left * 2, DpiHelper.GetScaledValue(20, ScaleXY.Y));

            // Each label is centred vertically on its input: top of the input plus half the height
            // difference. With a 24-pixel box and a 17-pixel label, the label sits 3 pixels lower,
            // since integer division truncates 7 by 2 to 3.
            this.lblTitle.Top = this.txtTitle.Top + ((this.txtTitle.Height - this.lblTitle.PreferredHeight) / 2);
            this.lblArtist.Top = this.txtArtist.Top + ((this.txtArtist.Height - this.lblArtist.PreferredHeight) / 2);
            this.lblAlbum.Top = this.txtAlbum.Top + ((this.txtAlbum.Height - this.lblAlbum.PreferredHeight) / 2);
            this.lblYear.Top = this.txtYear.Top + ((this.txtYear.Height - this.lblYear.PreferredHeight) / 2);
            this.lblGenre.Top = this.cboGenre.Top + ((this.cboGenre.Height - this.lblGenre.PreferredHeight) / 2);

            // Buttons are chained left to right with a scaled 12-pixel gap, so auto-width buttons
            // whose text grew push their neighbours right.
            int spaceX = DpiHelper.GetScaledValue(12, ScaleXY.X);
            this.btnAddFolder.Left = this.btnAddFiles.Right + spaceX;
            this.btnRemove.Left = this.btnAddFolder.Right + spaceX;
            this.btnClear.Left = this.btnRemove.Right + spaceX;
        }

        /// <summary>
        /// Applies localized text to the title, labels, buttons and headers, then lays out again
        /// for the new text sizes.
        /// </summary>
        private void OnLanguageChanged()
        {
            this.Text = LangEx.Get("ID3TagsTagsIdentify");

            // The file name label is replaced only when nothing is being edited, so an open
            // track's name is kept.
            if (this.EditingTrack == null)
            {
                this.lblEditingTrack.Text = LangEx.Get("ID3TagsTitle");
            }

            this.lblTitle.Text = LangEx.Get("Title");
            this.lblArtist.Text = LangEx.Get("CDRipperAuthor");
            this.lblAlbum.Text = LangEx.Get("CDRipperAlbum");
            this.lblYear.Text = LangEx.Get("CDRipperYear");
            this.lblGenre.Text = LangEx.Get("CDRipperGenre");

            this.btnAddFiles.CustomText = LangEx.Get("PlaylistAddFiles");
            this.btnAddFolder.CustomText = LangEx.Get("PlaylistAddFolder");
            this.btnRemove.CustomText = LangEx.Get("Remove");
            this.btnClear.CustomText = LangEx.Get("Clear");

            this.btnIdentify.CustomText = LangEx.Get("IdentifyID3");
            this.btnClose.CustomText = LangEx.Get("Close");
            this.btnSave.CustomText = LangEx.Get("Save");
            this.btnClearImg.TooltipText = LangEx.Get("Clear");
            this.btnAddImg.TooltipText = LangEx.Get("Add") + "...";

            this.colFile.HeaderText = LangEx.Get("File");
            this.colDuration.HeaderText = LangEx.Get("Duration");
            this.colArtist.HeaderText = LangEx.Get("CDRipperAuthor");
            this.colAlbum.HeaderText = LangEx.Get("CDRipperAlbum");
            this.colYear.HeaderText = LangEx.Get("CDRipperYear");
            this.colTitle.HeaderText = LangEx.Get("Title");
            this.colGenre.HeaderText = LangEx.Get("CDRipperGenre");

            this.UpdateLayout();
        }
        
        /// <summary>
        /// Disposes the designer components container, which owns the tooltip, before the base form
        /// cleans up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the dialog's controls; the column order added to dgvFiles defines the cell
        /// indexes used elsewhere in this form, from check box at 0 to status at 8.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.gpbEdit = new System.Windows.Forms.GroupBox();
            this.lblEditingTrack = new System.Windows.Forms.Label();
            this.btnSave = new Zenvitor.AudioRecorder.Controls.RoundButton2();
            this.cboGenre = new Zenvitor.AudioRecorder.Controls.RoundDropDown();
            this.txtYear = new Zenvitor.AudioRecorder.Controls.RoundTextBox();
            this.txtAlbum = new Zenvitor.AudioRecorder.Controls.RoundTextBox();
            this.txtArtist = new Zenvitor.AudioRecorder.Controls.RoundTextBox();
            this.txtTitle = new Zenvitor.AudioRecorder.Controls.RoundTextBox();
            this.lblGenre = new System.Windows.Forms.Label();
            this.lblYear = new System.Windows.Forms.Label();
            this.lblAlbum = new System.Windows.Forms.Label();
            this.lblArtist = new System.Windows.Forms.Label();
            this.lblTitle = new System.Windows.Forms.Label();
            this.picImg = new System.Windows.Forms.PictureBox();
            this.btnAddImg = new Zenvitor.AudioRecorder.Controls.ImageButton();
            this.btnClearImg = new Zenvitor.AudioRecorder.Controls.ImageButton();
            this.dgvFiles = new Zenvitor.AudioRecorder.Controls.DataGridViewConvertFile();
            this.colChk = new Zenvitor.AudioRecorder.Controls.DataGridViewCustomCheckColumn();
            this.colFile = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDuration = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colArtist = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAlbum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTitle = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colGenre = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colYear = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colStatus = new Zenvitor.AudioRecorder.Controls.DataGridViewSimpleImageColumn();
            this.btnClose = new Zenvitor.AudioRecorder.Controls.RoundButton2();
            this.btnIdentify = new Zenvitor.AudioRecorder.Controls.RoundButton2();
            this.btnClear = new Zenvitor.AudioRecorder.Controls.RoundButton2();
            this.btnRemove = new Zenvitor.AudioRecorder.Controls.RoundButton2();
            this.btnAddFiles = new Zenvitor.AudioRecorder.Controls.RoundButton2();
            this.btnAddFolder = new Zenvitor.AudioRecorder.Controls.RoundButton2();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.gpbEdit.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picImg)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvFiles)).BeginInit();
            this.SuspendLayout();
            // 
            // gpbEdit
            // 
            this.gpbEdit.Controls.Add(this.lblEditingTrack);
            this.gpbEdit.Controls.Add(this.btnSave);
            this.gpbEdit.Controls.Add(this.cboGenre);
            this.gpbEdit.Controls.Add(this.txtYear);
            this.gpbEdit.Controls.Add(this.txtAlbum);
            this.gpbEdit.Controls.Add(this.txtArtist);
            this.gpbEdit.Controls.Add(this.txtTitle);
            this.gpbEdit.Controls.Add(this.lblGenre);
            this.gpbEdit.Controls.Add(this.lblYear);
            this.gpbEdit.Controls.Add(this.lblAlbum);
            this.gpbEdit.Controls.Add(this.lblArtist);
            this.gpbEdit.Controls.Add(this.lblTitle);
            this.gpbEdit.Controls.Add(this.picImg);
            this.gpbEdit.Controls.Add(this.btnAddImg);
            this.gpbEdit.Controls.Add(this.btnClearImg);
            this.gpbEdit.Enabled = false;
            this.gpbEdit.Location = new System.Drawing.Point(708, 48);
            this.gpbEdit.Name = "gpbEdit";
            this.gpbEdit.Size = new System.Drawing.Size(228, 454);
            this.gpbEdit.TabIndex = 5;
            this.gpbEdit.TabStop = false;
            // 
            // lblEditingTrack
            // 
            this.lblEditingTrack.AutoEllipsis = true;
            this.lblEditingTrack.AutoSize = true;
            this.lblEditingTrack.ForeColor = System.Drawing.Color.Black;
            this.lblEditingTrack.Location = new System.Drawing.Point(9, 20);
            this.lblEditingTrack.Name = "lblEditingTrack";
            this.lblEditingTrack.Size = new System.Drawing.Size(93, 17);
            this.lblEditingTrack.TabIndex = 31;
            this.lblEditingTrack.Text = "Edit Track Info";
            this.lblEditingTrack.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnSave
            // 
            this.btnSave.AutoWidth = false;
            this.btnSave.ColorStyle = Zenvitor.AudioRecorder.Controls.RoundButton2.ColorStyles.Blue;
            this.btnSave.CustomText = "Save";
            this.btnSave.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F);
            this.btnSave.HoverImage = null;
            this.btnSave.Location = new System.Drawing.Point(116, 412);
            this.btnSave.Name = "btnSave";
            this.btnSave.NormalImage = null;
            this.btnSave.Size = new System.Drawing.Size(100, 24);
            this.btnSave.TabIndex = 30;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // cboGenre
            // 
            this.cboGenre.BackColor = System.Drawing.Color.Transparent;
            this.cboGenre.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F);
            this.cboGenre.Location = new System.Drawing.Point(74, 370);
            this.cboGenre.Name = "cboGenre";
            this.cboGenre.ReadOnly = false;
            this.cboGenre.Size = new System.Drawing.Size(142, 24);
            this.cboGenre.TabIndex = 29;
            // 
            // txtYear
            // 
            this.txtYear.BackColor = System.Drawing.Color.Transparent;
            this.txtYear.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F);
            this.txtYear.Location = new System.Drawing.Point(74, 338);
            this.txtYear.Name = "txtYear";
            this.txtYear.ReadOnly = false;
            this.txtYear.Size = new System.Drawing.Size(142, 24);
            this.txtYear.TabIndex = 28;
            // 
            // txtAlbum
            // 
            this.txtAlbum.BackColor = System.Drawing.Color.Transparent;
            this.txtAlbum.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F);
            this.txtAlbum.Location = new System.Drawing.Point(74, 306);
            this.txtAlbum.Name = "txtAlbum";
            this.txtAlbum.ReadOnly = false;
            this.txtAlbum.Size = new System.Drawing.Size(142, 24);
            this.txtAlbum.TabIndex = 27;
            // 
            // txtArtist
            // 
            this.txtArtist.BackColor = System.Drawing.Color.Transparent;
            this.txtArtist.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F);
            this.txtArtist.Location = new System.Drawing.Point(74, 274);
            this.txtArtist.Name = "txtArtist";
            this.txtArtist.ReadOnly = false;
            this.txtArtist.Size = new System.Drawing.Size(142, 24);
            this.txtArtist.TabIndex = 26;
            // 
            // txtTitle
            // 
            this.txtTitle.BackColor = System.Drawing.Color.Transparent;
            this.txtTitle.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F);
            this.txtTitle.Location = new System.Drawing.Point(74, 242);
            this.txtTitle.Name = "txtTitle";
            this.txtTitle.ReadOnly = false;
            this.txtTitle.Size = new System.Drawing.Size(142, 24);
            this.txtTitle.TabIndex = 25;
            // 
            // lblGenre
            // 
            this.lblGenre.AutoSize = true;
            this.lblGenre.Location = new System.Drawing.Point(10, 370);
            this.lblGenre.Name = "lblGenre";
            this.lblGenre.Size = new System.Drawing.Size(43, 17);
            this.lblGenre.TabIndex = 24;
            this.lblGenre.Text = "Genre";
            // 
            // lblYear
            // 
            this.lblYear.AutoSize = true;
            this.lblYear.Location = new System.Drawing.Point(10, 338);
            this.lblYear.Name = "lblYear";
            this.lblYear.Size = new System.Drawing.Size(34, 17);
            this.lblYear.TabIndex = 23;
            this.lblYear.Text = "Year";
            // 
            // lblAlbum
            // 
            this.lblAlbum.AutoSize = true;
            this.lblAlbum.Location = new System.Drawing.Point(10, 306);
            this.lblAlbum.Name = "lblAlbum";
            this.lblAlbum.Size = new System.Drawing.Size(45, 17);
            this.lblAlbum.TabIndex = 22;
            this.lblAlbum.Text = "Album";
            // 
            // lblArtist
            // 
            this.lblArtist.AutoSize = true;
            this.lblArtist.Location = new System.Drawing.Point(10, 274);
            this.lblArtist.Name = "lblArtist";
            this.lblArtist.Size = new System.Drawing.Size(38, 17);
            this.lblArtist.TabIndex = 21;
            this.lblArtist.Text = "Artist";
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Location = new System.Drawing.Point(10, 242);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(32, 17);
            this.lblTitle.TabIndex = 20;
            this.lblTitle.Text = "Title";
            // 
            // picImg
            // 
            this.picImg.BackColor = System.Drawing.Color.FromArgb(241, 241, 241);
            this.picImg.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picImg.Location = new System.Drawing.Point(12, 48);
            this.picImg.Name = "picImg";
            this.picImg.Size = new System.Drawing.Size(204, 144);
            this.picImg.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picImg.TabIndex = 17;
            this.picImg.TabStop = false;
            // 
            // btnAddImg
            // 
            this.btnAddImg.BackColor = System.Drawing.Color.Transparent;
            this.btnAddImg.DisabledImage = null;
            this.btnAddImg.DownImage = null;
            this.btnAddImg.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F);
            this.btnAddImg.HoverImage = null;
            this.btnAddImg.Location = new System.Drawing.Point(12, 204);
            this.btnAddImg.Name = "btnAddImg";
            this.btnAddImg.NormalImage = null;
            this.btnAddImg.Size = new System.Drawing.Size(24, 24);
            this.btnAddImg.TabIndex = 19;
            this.btnAddImg.TooltipText = "Add...";
            this.btnAddImg.Click += new System.EventHandler(this.btnAddImg_Click);
            // 
            // btnClearImg
            // 
            this.btnClearImg.BackColor = System.Drawing.Color.Transparent;
            this.btnClearImg.DisabledImage = null;
            this.btnClearImg.DownImage = null;
            this.btnClearImg.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F);
            this.btnClearImg.HoverImage = null;
            this.btnClearImg.Location = new System.Drawing.Point(52, 204);
            this.btnClearImg.Name = "btnClearImg";
            this.btnClearImg.NormalImage = null;
            this.btnClearImg.Size = new System.Drawing.Size(24, 24);
            this.btnClearImg.TabIndex = 18;
            this.btnClearImg.TooltipText = "Clear";
            this.btnClearImg.Click += new System.EventHandler(this.btnClearImg_Click);
            // 
            // dgvFiles
            // 
            this.dgvFiles.AllowUserToAddRows = false;
            this.dgvFiles.AllowUserToDeleteRows = false;
            this.dgvFiles.AllowUserToResizeRows = false;
            this.dgvFiles.BackgroundColor = System.Drawing.Color.White;
            this.dgvFiles.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dgvFiles.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.dgvFiles.CheckColumnIndex = 0;
            this.dgvFiles.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(114, 190, 212);
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.Padding = new System.Windows.Forms.Padding(4, 0, 0, 0);
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(114, 190, 212);
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvFiles.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvFiles.ColumnHeadersHeight = 32;
            this.dgvFiles.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvFiles.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colChk,
            this.colFile,
            this.colDuration,
            this.colArtist,
            this.colAlbum,
            this.colTitle,
            this.colGenre,
            this.colYear,
            this.colStatus});
            this.dgvFiles.EnableHeadersVisualStyles = false;
            this.dgvFiles.HasHeaderCheckBox = true;
            this.dgvFiles.ImgbtnColumnIndex = -2;
            this.dgvFiles.Location = new System.Drawing.Point(16, 56);
            this.dgvFiles.Name = "dgvFiles";
            this.dgvFiles.ReadOnly = true;
            this.dgvFiles.RowHeadersVisible = false;
            this.dgvFiles.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.dgvFiles.RowTemplate.DefaultCellStyle.Padding = new System.Windows.Forms.Padding(4, 0, 0, 0);
            this.dgvFiles.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.FromArgb(221, 244, 255);
            this.dgvFiles.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.Black;
            this.dgvFiles.RowTemplate.DefaultCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvFiles.RowTemplate.Height = 32;
            this.dgvFiles.RowTemplate.ReadOnly = true;
            this.dgvFiles.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvFiles.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvFiles.Size = new System.Drawing.Size(676, 444);
            this.dgvFiles.StandardTab = true;
            this.dgvFiles.TabIndex = 8;
            this.dgvFiles.SelectionChanged += new System.EventHandler(this.dgvFiles_SelectionChanged);
            // 
            // colChk
            // 
            this.colChk.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colChk.FillWeight = 4F;
            this.colChk.HeaderText = "";
            this.colChk.Name = "colChk";
            this.colChk.ReadOnly = true;
            this.colChk.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colChk.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colFile
            // 
            this.colFile.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colFile.FillWeight = 27F;
            this.colFile.HeaderText = "File";
            this.colFile.Name = "colFile";
            this.colFile.ReadOnly = true;
            this.colFile.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colFile.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colDuration
            // 
            this.colDuration.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colDuration.FillWeight = 10F;
            this.colDuration.HeaderText = "Duration";
            this.colDuration.Name = "colDuration";
            this.colDuration.ReadOnly = true;
            this.colDuration.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colDuration.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colArtist
            // 
            this.colArtist.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colArtist.FillWeight = 10F;
            this.colArtist.HeaderText = "Artist";
            this.colArtist.Name = "colArtist";
            this.colArtist.ReadOnly = true;
            this.colArtist.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colArtist.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colAlbum
            // 
            this.colAlbum.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colAlbum.FillWeight = 16F;
            this.colAlbum.HeaderText = "Album";
            this.colAlbum.Name = "colAlbum";
            this.colAlbum.ReadOnly = true;
            this.colAlbum.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colAlbum.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colTitle
            // 
            this.colTitle.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colTitle.FillWeight = 10F;
            this.colTitle.HeaderText = "Title";
            this.colTitle.Name = "colTitle";
            this.colTitle.ReadOnly = true;
            this.colTitle.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colTitle.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colGenre
            // 
            this.colGenre.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colGenre.FillWeight = 10F;
            this.colGenre.HeaderText = "Genre";
            this.colGenre.Name = "colGenre";
            this.colGenre.ReadOnly = true;
            this.colGenre.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colGenre.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colYear
            // 
            this.colYear.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colYear.FillWeight = 8F;
            this.colYear.HeaderText = "Year";
            this.colYear.Name = "colYear";
            this.colYear.ReadOnly = true;
            this.colYear.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colYear.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colStatus
            // 
            this.colStatus.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colStatus.FillWeight = 5F;
            this.colStatus.HeaderText = "";
            this.colStatus.Name = "colStatus";
            this.colStatus.ReadOnly = true;
            this.colStatus.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // btnClose
            // 
            this.btnClose.AutoWidth = false;
            this.btnClose.CustomText = "Close";
            this.btnClose.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F);
            this.btnClose.HoverImage = null;
            this.btnClose.Location = new System.Drawing.Point(836, 518);
            this.btnClose.Name = "btnClose";
            this.btnClose.NormalImage = null;
            this.btnClose.Size = new System.Drawing.Size(100, 24);
            this.btnClose.TabIndex = 31;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnIdentify
            // 
            this.btnIdentify.AutoWidth = false;
            this.btnIdentify.ColorStyle = Zenvitor.AudioRecorder.Controls.RoundButton2.ColorStyles.Blue;
            this.btnIdentify.CustomText = "Identify";
            this.btnIdentify.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F);
            this.btnIdentify.HoverImage = null;
            this.btnIdentify.Location = new System.Drawing.Point(708, 518);
            this.btnIdentify.Name = "btnIdentify";
            this.btnIdentify.NormalImage = null;
            this.btnIdentify.Size = new System.Drawing.Size(100, 24);
            this.btnIdentify.TabIndex = 32;
            this.btnIdentify.Click += new System.EventHandler(this.btnIdentify_Click);
            // 
            // btnClear
            // 
            this.btnClear.AutoWidth = false;
            this.btnClear.CustomText = "Clear";
            this.btnClear.Enabled = false;
            this.btnClear.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F);
            this.btnClear.HoverImage = null;
            this.btnClear.Location = new System.Drawing.Point(425, 518);
            this.btnClear.Name = "btnClear";
            this.btnClear.NormalImage = null;
            this.btnClear.Padding = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.btnClear.Size = new System.Drawing.Size(108, 24);
            this.btnClear.TabIndex = 35;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // btnRemove
            // 
            this.btnRemove.AutoWidth = false;
            this.btnRemove.CustomText = "Remove";
            this.btnRemove.Enabled = false;
            this.btnRemove.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F);
            this.btnRemove.HoverImage = null;
            this.btnRemove.Location = new System.Drawing.Point(293, 518);
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.NormalImage = null;
            this.btnRemove.Padding = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.btnRemove.Size = new System.Drawing.Size(108, 24);
            this.btnRemove.TabIndex = 34;
            this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
            // 
            // btnAddFiles
            // 
            this.btnAddFiles.AutoWidth = false;
            this.btnAddFiles.CustomText = "Add files";
            this.btnAddFiles.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F);
            this.btnAddFiles.HoverImage = null;
            this.btnAddFiles.Location = new System.Drawing.Point(16, 518);
            this.btnAddFiles.MinWidth = 108;
            this.btnAddFiles.Name = "btnAddFiles";
            this.btnAddFiles.NormalImage = null;
            this.btnAddFiles.Padding = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.btnAddFiles.Size = new System.Drawing.Size(116, 24);
            this.btnAddFiles.TabIndex = 33;
            this.btnAddFiles.Click += new System.EventHandler(this.btnAddFiles_Click);
            // 
            // btnAddFolder
            // 
            this.btnAddFolder.AutoWidth = false;
            this.btnAddFolder.CustomText = "Add folder";
            this.btnAddFolder.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F);
            this.btnAddFolder.HoverImage = null;
            this.btnAddFolder.Location = new System.Drawing.Point(147, 518);
            this.btnAddFolder.MinWidth = 108;
            this.btnAddFolder.Name = "btnAddFolder";
            this.btnAddFolder.NormalImage = null;
            this.btnAddFolder.Padding = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.btnAddFolder.Size = new System.Drawing.Size(116, 24);
            this.btnAddFolder.TabIndex = 36;
            this.btnAddFolder.Click += new System.EventHandler(this.btnAddFolder_Click);
            // 
            // ID3IdentifierForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(952, 560);
            this.Controls.Add(this.btnAddFolder);
            this.Controls.Add(this.btnClear);
            this.Controls.Add(this.btnRemove);
            this.Controls.Add(this.btnAddFiles);
            this.Controls.Add(this.btnIdentify);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.dgvFiles);
            this.Controls.Add(this.gpbEdit);
            this.Name = "ID3IdentifierForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "ID3 Tag Identifier";
            this.gpbEdit.ResumeLayout(false);
            this.gpbEdit.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picImg)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvFiles)).EndInit();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Container owning the non-visual designer components, released in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox gpbEdit;
        private System.Windows.Forms.PictureBox picImg;
        private Zenvitor.AudioRecorder.Controls.ImageButton btnAddImg;
        private Zenvitor.AudioRecorder.Controls.ImageButton btnClearImg;
        private Zenvitor.AudioRecorder.Controls.RoundDropDown cboGenre;
        private Zenvitor.AudioRecorder.Controls.RoundTextBox txtYear;
        private Zenvitor.AudioRecorder.Controls.RoundTextBox txtAlbum;
        private Zenvitor.AudioRecorder.Controls.RoundTextBox txtArtist;
        private Zenvitor.AudioRecorder.Controls.RoundTextBox txtTitle;
        private System.Windows.Forms.Label lblGenre;
        private System.Windows.Forms.Label lblYear;
        private System.Windows.Forms.Label lblAlbum;
        private System.Windows.Forms.Label lblArtist;
        private System.Windows.Forms.Label lblTitle;
        /// <summary>
        /// File grid; each row's Tag holds its Track, and rows are looked up by path in AddFile and
        /// by ID in GetRowOfTrack.
        /// </summary>
        private Zenvitor.AudioRecorder.Controls.DataGridViewConvertFile dgvFiles;
        private Zenvitor.AudioRecorder.Controls.RoundButton2 btnSave;
        private Zenvitor.AudioRecorder.Controls.RoundButton2 btnClose;
        private Zenvitor.AudioRecorder.Controls.RoundButton2 btnIdentify;
        private Zenvitor.AudioRecorder.Controls.RoundButton2 btnClear;
        private Zenvitor.AudioRecorder.Controls.RoundButton2 btnRemove;
        private Zenvitor.AudioRecorder.Controls.RoundButton2 btnAddFiles;
        private Zenvitor.AudioRecorder.Controls.RoundButton2 btnAddFolder;
        private System.Windows.Forms.Label lblEditingTrack;
        private System.Windows.Forms.ToolTip toolTip;
        /// <summary>
        /// Check column at index 0; the column fields below follow the grid order except that the
        /// Year column sits before Title in this list but after Genre in the grid.
        /// </summary>
        private Zenvitor.AudioRecorder.Controls.DataGridViewCustomCheckColumn colChk;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFile;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDuration;
        private System.Windows.Forms.DataGridViewTextBoxColumn colArtist;
        private System.Windows.Forms.DataGridViewTextBoxColumn colAlbum;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTitle;
        private System.Windows.Forms.DataGridViewTextBoxColumn colGenre;
        private System.Windows.Forms.DataGridViewTextBoxColumn colYear;
        /// <summary>
        /// Status column at index 8, whose image cells are set by UpdateTrackInfoOnRow from the
        /// track's status.
        /// </summary>
        private Zenvitor.AudioRecorder.Controls.DataGridViewSimpleImageColumn colStatus;
    }
}
