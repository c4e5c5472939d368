/*
 * Shows the export settings dialog: it loads format, quality, output folder and the ask-for-name
 * flag from AppConfig into the controls, lets the user change the folder or open it, and on OK
 * writes the choices back and computes the output path into FilePath. The caller sets FilePath to
 * the source file first, because SetOutputFilePath takes the title from it. OK leaves the dialog
 * open when the user cancels the save-file prompt, so DialogResult.OK means FilePath now holds the
 * export target.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Timers;
using System.Windows.Forms;
using Zenvitor.AudioRecorder.Controls;
using Zenvitor;
using Zenvitor.CommUtilities;
using Zenvitor.AudioEditor;

namespace Zenvitor.AudioRecorder
{
    public partial class AudioExportForm : PopupFrameForm
    {
        /// <summary>
        /// Input is the source file path, which must be set before OK is pressed. Output is the
        /// chosen export path, or the original path if building it threw.
        /// </summary>
        public string FilePath { get; set; }

        public AudioExportForm()
        {
            InitializeComponent();

            // Images and styles are applied first, then OnLanguageChanged sets the texts and ends
            // with UpdateLayout.
            LoadVisualStyles();
            OnLanguageChanged();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            var comboBox = cboFormats.ComboBox;
            // The return value of LoadItemsWithFix is written back, so AppConfig holds whatever
            // format the combo settled on, with "MP3" passed as the fallback.
            AppConfig.EditorOutputFormat = OptionsForm.LoadItemsWithFix(ref comboBox, Editor.ExportFormats, AppConfig.EditorOutputFormat, "MP3", null, true);
            comboBox = cboQuality.ComboBox;
            // Display texts for the quality items, passed in the same order as
            // Editor.ExportQualitys so an index maps to both.
            string[] comboDescription = {
				LangEx.Get("AudioQualityHigh"),
				LangEx.Get("AudioQualityStandard"),
				LangEx.Get("AudioQualityLow")
			};

            AppConfig.EditorOutputQuality = OptionsForm.LoadItemsWithFix(ref comboBox, Editor.ExportQualitys, AppConfig.EditorOutputQuality, "Standard", comboDescription, true);

            // The label text, not AppConfig, is what SetOutputFilePath and the save dialog later
            // read as the target folder.
            lblExportFolder.Text = AppConfig.EditorOutputDir;
            chkAskFileName.IsChecked = AppConfig.EditorExportAskFileName;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            var comboBox = cboQuality.ComboBox;
            // An index of -1 (no selection) or one past the array leaves the stored quality
            // unchanged rather than throwing.
            if (comboBox.SelectedIndex >= 0 && comboBox.SelectedIndex < Editor.ExportQualitys.Length)
            {
                AppConfig.EditorOutputQuality = Editor.ExportQualitys[comboBox.SelectedIndex];
            }

            // The format is stored before the path is built because SetOutputFilePath uses
            // AppConfig.EditorOutputFormat for the extension and filter; it stays stored even if
            // the save prompt is cancelled.
            comboBox = cboFormats.ComboBox;
            if (comboBox.SelectedIndex >= 0 && comboBox.SelectedIndex < Editor.ExportFormats.Length)
            {
                AppConfig.EditorOutputFormat = Editor.ExportFormats[comboBox.SelectedIndex];
            }

            bool canceled = false;
            SetOutputFilePath(ref canceled);

            // On cancel DialogResult is not set, so the modal dialog stays open and the user can
            // try again.
            if (canceled)
            {
                return;
            }

            // The ask-for-name flag is only persisted after a path was accepted.
            AppConfig.EditorExportAskFileName = chkAskFileName.IsChecked;
            this.DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        private void btnOpenFolder_RegionClick(object sender, EventArgs e)
        {
            // Opens the stored AppConfig folder, which btnBrowse keeps in step with the label.
            FileDirectoryHelper.OpenDirectory(AppConfig.EditorOutputDir, "");
        }

        private void btnBrowse_RegionClick(object sender, EventArgs e)
        {
            using (var dlg = new FolderBrowserDialog())
            {
                dlg.Description = LangEx.Get("SelectFolder");
                dlg.ShowNewFolderButton = true;
                dlg.RootFolder = Environment.SpecialFolder.Desktop;

                // The current folder is preselected only if it still exists on disk.
                if (System.IO.Directory.Exists(AppConfig.EditorOutputDir))
                {
                    dlg.SelectedPath = AppConfig.EditorOutputDir;
                }

                if (dlg.ShowDialog() == DialogResult.OK && !string.IsNullOrEmpty(dlg.SelectedPath))
                {
                    // The new folder is saved to AppConfig at once, so it stays even if the dialog
                    // is later cancelled.
                    AppConfig.EditorOutputDir = dlg.SelectedPath;
                    lblExportFolder.Text = AppConfig.EditorOutputDir;
                }
            }
        }

        private void SetOutputFilePath(ref bool canceled)
        {
            // Kept so the catch block can restore FilePath; the split calls sit outside the try,
            // so an exception there reaches the caller.
            string originalFilePath = FilePath;
            string file_dir, file_name, file_title, file_ext;
            FileDirectoryHelper.GetFileDirAndName(originalFilePath, out file_dir, out file_name);
            FileDirectoryHelper.GetFileTitleAndExt(file_name, out file_title, out file_ext);

            try
            {
                string temp_name;

                // For example, FilePath "C:\rec\take1.wav", folder "D:\out" and format "MP3" give
                // "D:\out\take1.mp3" before the name is passed through Utils.GetNoDuplicateName.
                temp_name = System.IO.Path.Combine(lblExportFolder.Text, string.Format("{0}.{1}", file_title, AppConfig.EditorOutputFormat.ToLower()));
                temp_name = Utils.GetNoDuplicateName(temp_name);

                // Without the prompt the computed name is used directly; with it, the dialog
                // starts from the title of that computed name.
                if (!chkAskFileName.IsChecked)
                {
                    FilePath = temp_name;
                }
                else if (!UserInputFilePath(FileDirectoryHelper.GetFileTitle(temp_name)))
                {
                    canceled = true;
                }
            }
            catch
            {
                FilePath = originalFilePath; //发生异常，还是使用原来的名称；
            }
        }

        /// <summary>
        /// Returns true and sets FilePath only when the user confirms the save dialog; any other
        /// result returns false and leaves FilePath untouched.
        /// </summary>
        private bool UserInputFilePath(string title)
        {
            using (SaveFileDialog dlg = new SaveFileDialog())
            {
                dlg.RestoreDirectory = true;			// 如果将此属性设置为 true，FileDialog 在关闭前将还原当前目录。如果设置为 false（默认值），则还原目录。
                dlg.OverwritePrompt = true;			// 获取或设置一个值指示如果用户指定的文件已存在是否显示警告。
                dlg.CheckPathExists = false;           // 获取或设置一个值指示如果用户键入不存在的路径对话框是否自动创建路径或显示一个不存在的路径警告（视对话框而定）。
                dlg.FileName = title;                  // 获取或设置包含在文件对话框中选定的文件名的字符串。
                dlg.AddExtension = true;               // 获取或设置一个值指示如果用户省略扩展名，对话框是否自动在文件名中添加扩展名。
                dlg.SupportMultiDottedExtensions = true;///无限制文件名可以有多个.。
                // With format "MP3" this gives the filter "MP3|*.mp3", so only files of the export
                // type are listed.
                dlg.Filter = string.Format("{0}|*.{1}", AppConfig.EditorOutputFormat, AppConfig.EditorOutputFormat.ToLower());				// 获取或设置当前文件名筛选器字符串，该字符串决定对话框的“另存为文件类型”或“文件类型”框中出现的选择内容。
                dlg.FilterIndex = 0;					// 获取或设置文件对话框中当前选定筛选器的索引。
                // Starts in the folder shown on the form; a folder picked here is used for
                // FilePath but is not written back to AppConfig.
                dlg.InitialDirectory = lblExportFolder.Text;

                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    this.FilePath = dlg.FileName;
                    return true;
                }

                return false;
            }
        }

        private void LoadVisualStyles()
        {
            btnOK.ColorStyle = RoundButton2.ColorStyles.Blue;

            btnBrowse.SetImages(ResMgr.Table.SelectFolderBtnNormal, ResMgr.Table.SelectFolderBtnHover, ResMgr.Table.SetlectFolderBtnDown);
            btnOpenFolder.SetImages(ResMgr.Table.OpenFolderBtnNormal, ResMgr.Table.OpenFolderBtnHover, ResMgr.Table.OpenFolderBtnDown);
        }

        private void UpdateLayout()
        {
            this.SuspendLayout();

            Size newSize;
            // Labels are rescaled first, because the combos below are centred against the new
            // label heights.
            lblQuality.Size = lblDir.Size = lblFormat.Size = DpiHelper.GetScaledSize(92, 24);

            // Centres each field on its label: a 24 px label and 26 px combo give Top = label.Top
            // + (24 - 26) / 2 = label.Top - 1.
            cboFormats.Top = lblFormat.Top + (lblFormat.Height - cboFormats.Height) / 2;
            cboQuality.Top = lblQuality.Top + (lblQuality.Height - cboQuality.Height) / 2;
            lblExportFolder.Top = lblDir.Top + (lblDir.Height - lblExportFolder.Height) / 2;

            // Both round buttons and their images get the same scaled 20 x 20 size; btnBrowse.Size
            // is taken from newSize because the chain does not assign it.
            btnOpenFolder.ImageSize = btnBrowse.ImageSize = btnOpenFolder.Size = newSize = DpiHelper.GetScaledSize(20, 20);
            btnBrowse.Size = newSize;

            this.ResumeLayout();
        }

        private void OnLanguageChanged()
        {
            this.Text = LangEx.Get("EditorTitle");

            lblFormat.Text = LangEx.Get("Format");
            lblQuality.Text = LangEx.Get("AudioQuality");
            lblDir.Text = LangEx.Get("OutputDirectory");
            chkAskFileName.CustomText = LangEx.Get("ExportAskforFilename");
            btnBrowse.ToolTipText = LangEx.Get("ChooseFolder");
            btnOpenFolder.ToolTipText = LangEx.Get("OpenFolder");

            btnOK.CustomText = LangEx.Get("OK");
            btnCancel.CustomText = LangEx.Get("Cancel");

            UpdateLayout();
        }
    }
}
