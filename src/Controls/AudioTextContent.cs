/*
 * A Windows Forms content page with two modes: audio-to-text, and text-to-audio. Audio-to-text
 * always goes through a cloud converter. Text-to-audio uses a local converter when a valid voice
 * exists and the cloud box is unchecked, and a cloud converter otherwise. Each conversion runs on
 * a worker task and hands its result back through SafeInvokeCallback, where the buttons and labels
 * are restored. The running converter sits in the Convert button's Tag, where the Cancel button
 * and the progress handler look for it. Before any cloud conversion, AudioTextConvertlimit caps
 * the work to the account's remaining Passport duration and asks the user to confirm. AppConfig
 * holds the visible mode and the output folder, and changes to either are pushed back into the
 * page.
 */
using Zenvitor.AudioRecorder.AudioText;
using Zenvitor.AudioRecorder.Controls;
using Zenvitor.CommUtilities.Native.Passport;
using Zenvitor.ScreenCaptureImage;
using log4net;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace Zenvitor.AudioRecorder.Controls
{
    /// <summary>
    /// Hosts both modes in one control. The constructor and OnLoad wire configuration, language and
    /// resize events, so layout and texts follow AppConfig and LangHelper changes for the control's
    /// lifetime.
    /// </summary>
    public class AudioTextContent : BaseContent
    {
        /// <summary>
        /// The numeric values of this enum are what AppConfig.TextToAudioShowIndex stores:
        /// AudioToText is 0 and TextToAudio is 1.
        /// </summary>
        public enum Index
        {
            AudioToText,
            TextToAudio
        }
        /// <summary>
        /// Logger used for the unsupported-language warning and for recording which text-to-audio
        /// path was taken.
        /// </summary>
        ILog log = LogManager.GetLogger(typeof(AudioTextContent));
        /// <summary>
        /// Static pen shared by every instance and by all four Paint handlers to draw the rounded
        /// borders around the input and output boxes.
        /// </summary>
        static Pen borderPen = new Pen(Color.FromArgb(243, 243, 243));
        /// <summary>
        /// Static character limit for the text box, shared across instances. SetLengthLimit changes
        /// it to 300 or 2000, and SetText and UpdateLeftCharsCount read it.
        /// </summary>
        private static int textLimit = 2000;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ToolTip toolTip;
        private PanelEx pnlTop;
        private System.Windows.Forms.Label lblTitle;
        private PanelEx pnlTextToAudio;
        private RoundButton2 btnTextToAudioPlay;
        private System.Windows.Forms.TextBox txtAudioCreated;
        private System.Windows.Forms.Label lblInputTextToAudio;
        private System.Windows.Forms.TextBox txtTextToAudio;
        private RoundButton2 btnCancelTextToAudio;
        private RoundButton2 btnConvertTextToAudio;
        private System.Windows.Forms.Panel pnlAudioToText;
        private RoundButton2 btnPlayAudioToText;
        private RoundButton2 btnCancelAudioToText;
        private System.Windows.Forms.TextBox txtAudioToText;
        private RoundButton2 btnConvertAudioToText;
        private System.Windows.Forms.TextBox txtAudioFile;
        private System.Windows.Forms.Label lblSelectAudioFile;
        private RoundButton2 btnChooseAudioFile;
        private System.Windows.Forms.LinkLabel lnkAudioToText;
        private System.Windows.Forms.LinkLabel lnkTextToAudio;
        private RoundButton2 btnAutoToTextCopy;
        private RoundButton btnFeedback;
        private System.Windows.Forms.Panel gpbOutputText;
        private System.Windows.Forms.Panel gpbInputAudio;
        private System.Windows.Forms.Panel gpbOutputAudio;
        private System.Windows.Forms.Panel gpbInputText;
        private RoundButton2 btnTextToAudioClear;
        private RoundButton2 btnTextToAudioPaste;
        private System.Windows.Forms.Label lblInputTextLimit;
        private System.Windows.Forms.Label lblTextToAudioProgress;
        private System.Windows.Forms.Label lblAudioToTextProgress;
        private RoundButton2 btnTextToAudioDir;
        private System.Windows.Forms.Label lblInputAudioTitle;
        private System.Windows.Forms.Label lblOutputTextTitle;
        private CircleButton btnOpenFolder;
        private System.Windows.Forms.Label lblOutputAudioTitle;
        private System.Windows.Forms.Label lblInputTextTitle;
        private System.Windows.Forms.LinkLabel lnkShowList;
        private CustomCheckBox chkUseCloud;

        /// <summary>
        /// The visible panel and output folder are set here from AppConfig, before OnLoad
        /// subscribes to configuration changes. The panel and the text box therefore show correct
        /// values on first display.
        /// </summary>
        public AudioTextContent()
        {
            InitializeComponent();
            LoadVisualStyles();
            // Both mode panels fill the area below pnlTop. UpdateShow keeps exactly one of them
            // visible, so they overlap without conflict.
            pnlAudioToText.Dock = pnlTextToAudio.Dock = DockStyle.Fill;

            UpdateShow();
            UpdateOutput();
        }
        /// <summary>
        /// Starts AudioTextFileHelper initialisation on a background task without waiting for it,
        /// so OnInitialize returns at once.
        /// </summary>
        public override void OnInitialize()
        {
            base.OnInitialize();
            Task.Factory.StartNew(() =>
            {
                AudioTextFileHelper.Initialize();
            });
        }

        /// <summary>
        /// Applies the current language first, then subscribes to future changes. The AppConfig
        /// handler reacts only to the output folder and the mode index.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            OnLanguageChanged();
            LangHelper.LanguageChanged += OnLanguageChanged;
            AppConfig.PropertyChanged += delegate (string propertyName)
            {
                switch (propertyName)
                {
                    case nameof(AppConfig.TextToAudioOutputDir):
                        UpdateOutput();
                        break;
                    case nameof(AppConfig.TextToAudioShowIndex):
                        UpdateShow();
                        break;
                }
            };
            // Every resize reruns the manual layout in UpdateLayout, because many child positions
            // are computed in code rather than by anchoring.
            this.SizeChanged += (c, g) => UpdateLayout();

            // Runs after OnLanguageChanged, so the cloud checkbox visibility and the character
            // limit reflect whether a local voice is available.
            CheckLocalValid();
        }

        #region Control Events
        /// <summary>
        /// The checks run in order: the file exists, media info is readable, the duration is within
        /// 3600, the UI language is supported, and the user confirms a positive quota. Any failure
        /// returns before the converter is created.
        /// </summary>
        private void btnConvertAudioToText_Click(object sender, EventArgs e)
        {
            string audio = txtAudioFile.Text;
            if (!File.Exists(audio))
            {
                MessageBoxForm.Show(this.FindForm(), string.Format("{0}\n{1}", LangEx.Get("FileNotFound"), audio),
                    LangEx.Get("Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            var info = Zenvitor.AudioConverter.MediaInfo.GetInfo(audio);
            if (info == null)
            {
                MessageBoxForm.Show(this.FindForm(), string.Format("{0}\n{1}", LangEx.Get("FileInfoNotFound"), audio),
                    LangEx.Get("Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            int hour = 60;

            // hour * 60 is 3600. For example, a Duration of 3700 is rejected with the Duration_out
            // message, while exactly 3600 passes.
            if (info.Duration > hour * 60)
            {
                MessageBoxForm.Show(this.FindForm(), LangEx.Get("Duration_out"), LangEx.Get("Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            string language = "";
            // Only English and ChineseSimplified map to a converter language code. Any other
            // language leaves the code empty, and the click then only logs a warning, with no
            // message shown to the user.
            switch (AppConfig.AppLanguage)
            {
                case "English":
                    language = "en";
                    break;
                case "ChineseSimplified":
                    language = "cn";
                    break;
            }
            if (string.IsNullOrEmpty(language))
            {
                log.WarnFormat("Current language is not supported on audio to text: {0}", AppConfig.AppLanguage);
                return;
            }
            // Returns the seconds the user may convert, capped by the remaining VIP duration, or 0
            // when the user buys or cancels. For example, a 150-second file against 120 remaining
            // seconds gives 120.
            double canConvertTime = AudioTextConvertlimit(info.Duration);
            if (canConvertTime <= 0)
            {
                return;
            }

            AudioToTextCloudConverter converter = new AudioToTextCloudConverter(audio)
            {
                Language = language
            };
            converter.ConvertProgressChanged += OnAudioToTextCloudConverterProgressChanged;
            // Storing the converter in Tag lets the Cancel click and the progress handler find the
            // running converter without a separate field.
            btnConvertAudioToText.Tag = converter;
            btnConvertAudioToText.Enabled = false;
            btnCancelAudioToText.Enabled = true;
            lblAudioToTextProgress.Visible = true;
            Task.Factory.StartNew(() =>
            {
                bool isConvertNext = false;
                // The allowed seconds are truncated to a long, so 90.7 becomes 90. The out flag is
                // received here but not read.
                var result = converter.StartConvert(out isConvertNext, (long)canConvertTime);
                // Every control reset and the result display happen inside this callback, after
                // StartConvert has returned on the worker task.
                SafeInvokeCallback(() =>
                {
                    // Unsubscribing and clearing Tag together means later progress events from
                    // this converter no longer match Tag and are ignored.
                    converter.ConvertProgressChanged -= OnAudioToTextCloudConverterProgressChanged;
                    btnConvertAudioToText.Tag = null;
                    btnConvertAudioToText.Enabled = true;
                    btnCancelAudioToText.Enabled = false;
                    lblAudioToTextProgress.Visible = false;
                    ShowAudioToTextResult(result);
                    // Refreshes the account information in the background after each run, so the
                    // next quota check sees the time just used.
                    Task.Factory.StartNew(() =>
                    {
                        Passport.Instance.RefreshVipInfoFromServer();
                    });
                });
            });
        }

        /// <summary>
        /// Does nothing when no conversion is running, because Tag is then null and the
        /// null-conditional call is skipped.
        /// </summary>
        private void btnCancelAudioToText_Click(object sender, EventArgs e)
        {
            (btnConvertAudioToText.Tag as AudioToTextCloudConverter)?.StopConvert();
        }

        /// <summary>
        /// Shared by both cloud conversions. It takes the required seconds, shows the remaining
        /// quota in a dialog, and returns how many seconds to convert: 0 means stop.
        /// </summary>
        private double AudioTextConvertlimit(double seconds)
        {
            double cs = seconds;
            // This refresh runs in the background, and the Duration read on the next line does not
            // wait for it.
            Task.Factory.StartNew(() =>
            {
                Passport.Instance.RefreshVipInfoFromServer();
            });
            var vipduration = Passport.Instance.Duration;
            if (seconds > vipduration)
            {
                cs = vipduration;
            }
            // The tip text gets whole minutes and leftover seconds. For example, 125 remaining
            // seconds gives {0}=2 and {1}=5. A non-positive duration shows 0 minutes.
            string content = LangEx.Get("convert_times_tip_2")
                .Replace("{0}", (vipduration > 0 ? Math.Floor(vipduration / 60.0) : 0).ToString())
                .Replace("{1}", (vipduration % 60).ToString());
            // With no quota left, the dialog offers only Buy and Cancel, and both outcomes return
            // 0. Buy also opens the purchase page.
            if (vipduration <= 0)
            {
                DialogResult res = MessageBox2Form.Show(this.FindForm(), content, LangEx.Get("popupTips"), ButtonsForConvert.BuyAndCancel);
                if (res == DialogResult.Yes)
                {
                    Account.DisplayPurchase("VipForTextAudioConvert");
                    return 0;
                }
                return 0;
            }
            else
            {
                // With quota left, Yes opens purchase and returns 0, Cancel returns 0, and any
                // other result confirms and returns the capped seconds.
                DialogResult ret = MessageBox2Form.Show(this.FindForm(), content, LangEx.Get("popupTips"), ButtonsForConvert.BuyAndSure);
                if (ret == DialogResult.Yes)
                {
                    Account.DisplayPurchase("VipForTextAudioConvert");
                    return 0;
                }
                else if (ret == DialogResult.Cancel)
                    return 0;
                else
                    return cs;
            }
        }

        /// <summary>
        /// Progress may arrive from a worker thread, so the label update goes through
        /// SafeInvokeCallback. The sender must still be the converter in Tag, or the update is
        /// dropped.
        /// </summary>
        private void OnAudioToTextCloudConverterProgressChanged(AudioToTextCloudConverter sender, int progress)
        {
            SafeInvokeCallback(() =>
            {
                if (sender == btnConvertAudioToText.Tag)
                {
                    this.lblAudioToTextProgress.Text = progress + "%";
                }
            });
        }

        /// <summary>
        /// The dialog filter offers only .mp3. Setting txtAudioFile.Text raises its TextChanged
        /// handler, which enables Convert and Play when the file exists.
        /// </summary>
        private void btnChooseAudioFile_Click(object sender, EventArgs e)
        {
            string filter = LangEx.Get("AllSupportedFormats") + "|*.mp3";
            using (OpenFileDialog ofd = new OpenFileDialog { Filter = filter })
            {
                if (ofd.ShowDialog() == DialogResult.OK)
                {
                    this.txtAudioFile.Text = ofd.FileName;
                }
            }
        }

        /// <summary>
        /// Picks the converter, locks the input, and runs StartConvert on a worker task. When the
        /// task finishes, the callback restores the controls and shows either the created file or
        /// the output folder.
        /// </summary>
        private void btnConvertTextToAudio_Click(object sender, EventArgs e)
        {
            ITextToAudioConverter converter = null;
            string text = txtTextToAudio.Text;
            if (string.IsNullOrEmpty(text))
            {
                MessageBoxForm.Show(this.FindForm(), LangEx.Get("PleaseInputText"), LangEx.Get("Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // The local path needs both an available voice and the cloud box unchecked. It skips
            // the quota dialog and uses the text untrimmed.
            if (TextToAudioLocalConverter.HasValidVoice && !chkUseCloud.IsChecked)
            {
                converter = new TextToAudioLocalConverter(text)
                {
                    OutputDir = AppConfig.TextToAudioOutputDir,
                    OutputFileName = FileNameHelper.GenerateFileName(FileNameRule.Datetime)
                };
                log.Info("Use local convert.");
            }
            else
            {
                // The cloud path trims leading and trailing whitespace before estimating cost, so
                // surrounding blanks are not charged.
                text = txtTextToAudio.Text.TrimStart().TrimEnd();
                // The estimated cost is 0.36 seconds per character, rounded up. For example, 100
                // characters cost 36 seconds and 1 character costs 1.
                if (AudioTextConvertlimit((Math.Ceiling(text.Length * 0.36))) <= 0)
                {
                    return;
                }
                converter = new TextToAudioCloudConverter(text)
                {
                    OutputDir = AppConfig.TextToAudioOutputDir,
                    OutputFileName = FileNameHelper.GenerateFileName(FileNameRule.Datetime)
                };
                log.Info("Use cloud convert.");
            }

            // Tag holds the running converter for the Cancel button. The text box becomes
            // read-only so the input cannot change during conversion.
            btnConvertTextToAudio.Tag = converter;
            btnConvertTextToAudio.Enabled = false;
            btnCancelTextToAudio.Enabled = true;
            lblTextToAudioProgress.Visible = true;
            txtTextToAudio.ReadOnly = true;
            Task.Factory.StartNew(() =>
            {
                bool isvip = false;
                // Both converter types return the created file path, or null on failure. The out
                // flag is not read here.
                string result = converter.StartConvert(out isvip);
                SafeInvokeCallback(() =>
                {
                    btnConvertTextToAudio.Tag = null;
                    btnConvertTextToAudio.Enabled = true;
                    btnCancelTextToAudio.Enabled = false;
                    lblTextToAudioProgress.Visible = false;
                    txtTextToAudio.ReadOnly = false;
                    // On failure the output box falls back to the configured output folder, so the
                    // folder button still has a valid target.
                    if (result == null)
                    {
                        MessageBoxForm.Show(this.FindForm(), LangEx.Get("ConvertFailed"), LangEx.Get("Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        txtAudioCreated.Text = AppConfig.TextToAudioOutputDir;
                    }
                    else
                    {
                        txtAudioCreated.Text = result;
                        // On success the created file path is shown, which enables Play, and its
                        // directory is opened.
                        FileDirectoryHelper.OpenDirectoryForFile(result);
                    }
                    Task.Factory.StartNew(() =>
                    {
                        Passport.Instance.RefreshVipInfoFromServer();
                    });
                });

            });
        }

        /// <summary>
        /// The cast matches only the cloud converter. When Tag holds a local converter, the cast
        /// yields null and nothing is called.
        /// </summary>
        private void btnCancelTextToAudio_Click(object sender, EventArgs e)
        {
            (btnConvertTextToAudio.Tag as TextToAudioCloudConverter)?.StopConvert();
        }

        /// <summary>
        /// Only writes the config value. The OnLoad handler sees the TextToAudioShowIndex change
        /// and calls UpdateShow to switch panels.
        /// </summary>
        private void lnkTextToAudio_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            AppConfig.TextToAudioShowIndex = (int)Index.TextToAudio;
        }

        private void lnkAudioToText_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            AppConfig.TextToAudioShowIndex = (int)Index.AudioToText;
        }

        private void btnFeedback_RegionClick(object sender, EventArgs e)
        {
            AudioRecorderForm.Instance.ShowFeedback();
        }

        private void btnPlayAudioToText_Click(object sender, EventArgs e)
        {
            FileManager.OpenLocalUrl(txtAudioFile.Text);
        }

        /// <summary>
        /// An empty result is not copied, so the clipboard keeps its previous contents.
        /// </summary>
        private void btnAutoToTextCopy_Click(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(txtAudioToText.Text))
                ClipboardHelper.SetString(txtAudioToText.Text);
        }

        private void btnTextToAudioClear_Click(object sender, EventArgs e)
        {
            this.txtTextToAudio.Text = "";
        }

        /// <summary>
        /// An empty clipboard leaves the current input unchanged. A non-empty one replaces it, and
        /// the TextChanged handler then applies the length limit.
        /// </summary>
        private void btnTextToAudioPaste_Click(object sender, EventArgs e)
        {
            string text = ClipboardHelper.GetString();
            if (!string.IsNullOrEmpty(text))
                this.txtTextToAudio.Text = text;
        }

        /// <summary>
        /// With an empty output box it opens the configured folder. If the box holds a file, that
        /// path goes in as the second argument with an empty first one. Otherwise the box text is
        /// opened as a directory.
        /// </summary>
        private void btnTextToAudioOpenFolder_Click(object sender, EventArgs e)
        {
            string folder = txtAudioCreated.Text;
            if (string.IsNullOrEmpty(folder))
            {
                FileDirectoryHelper.OpenDirectory(AppConfig.TextToAudioOutputDir);
                return;
            }

            if (File.Exists(folder))
            {
                FileDirectoryHelper.OpenDirectory("", folder);
            }
            else
            {
                FileDirectoryHelper.OpenDirectory(folder);
            }
        }

        private void btnTextToAudioPlay_Click(object sender, EventArgs e)
        {
            FileManager.OpenLocalUrl(txtAudioCreated.Text);
        }

        private void txtTextToAudio_TextChanged(object sender, EventArgs e)
        {
            SetText();
        }

        /// <summary>
        /// Trims the input to the current limit and updates the counter. When the local converter
        /// would be used, 2000 applies whatever the shared field holds.
        /// </summary>
        private void SetText()
        {
            int textLimit = AudioTextContent.textLimit;
            if (!chkUseCloud.IsChecked && TextToAudioLocalConverter.HasValidVoice)
            {
                textLimit = 2000;
            }
            // Truncating sets Text, which raises TextChanged and reenters SetText once. On that
            // second pass the length equals the limit, so no further cut happens.
            if (textLimit - txtTextToAudio.Text.Length < 0)
            {
                txtTextToAudio.Text = txtTextToAudio.Text.Substring(0, textLimit);
            }
            lblInputTextLimit.Text = string.Format(LangEx.Get("TextToAudioInputLimit"), textLimit - txtTextToAudio.Text.Length);
        }

        private void txtAudioFile_TextChanged(object sender, EventArgs e)
        {
            // Convert and Play are enabled only while the path names an existing file.
            btnConvertAudioToText.Enabled = btnPlayAudioToText.Enabled = File.Exists(txtAudioFile.Text);
        }

        private void txtAudioCreated_TextChanged(object sender, EventArgs e)
        {
            // Play needs an existing file. The folder button is enabled for either an existing
            // file or an existing directory.
            btnTextToAudioPlay.Enabled = File.Exists(txtAudioCreated.Text);
            btnTextToAudioDir.Enabled = btnTextToAudioPlay.Enabled || Directory.Exists(txtAudioCreated.Text);
        }

        private void btnTextToAudioDir_Click(object sender, EventArgs e)
        {
            using (FolderBrowserDialog fbd = new FolderBrowserDialog())
            {
                fbd.Description = LangEx.Get("SelectFolder");
                fbd.ShowNewFolderButton = true;
                fbd.RootFolder = Environment.SpecialFolder.Desktop;
                // The dialog starts at the current output folder only if that folder still exists.
                if (Directory.Exists(AppConfig.TextToAudioOutputDir))
                    fbd.SelectedPath = AppConfig.TextToAudioOutputDir;
                // Cancelling or an empty selection leaves the configuration unchanged. A new
                // folder reaches txtAudioCreated through the OnLoad handler, which calls
                // UpdateOutput.
                if (fbd.ShowDialog() == DialogResult.OK && !string.IsNullOrEmpty(fbd.SelectedPath))
                {
                    AppConfig.TextToAudioOutputDir = fbd.SelectedPath;
                }
            }
        }

        /// <summary>
        /// Draws a rounded border 4 scaled pixels outside the audio file box, because the box
        /// itself has no border.
        /// </summary>
        private void gpbInputAudio_Paint(object sender, PaintEventArgs e)
        {
            int border = DpiHelper.GetScaledValue(4, ScaleXY.X);
            int left = txtAudioFile.Left - border;
            int top = txtAudioFile.Top - border;
            int right = txtAudioFile.Right + border;
            int bottom = txtAudioFile.Bottom + border;

            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            e.Graphics.DrawPath(borderPen, RoundedRectangle.Create(left, top,
                    right - left, bottom - top, DpiHelper.GetScaledValue(4, ScaleXY.X)));
        }

        private void gpbInputAudio_SizeChanged(object sender, EventArgs e)
        {
            // Keeps the hint label just right of the Input title, because the title width changes
            // with language and font.
            lblSelectAudioFile.Left = lblInputAudioTitle.Right + DpiHelper.GetScaledValue(4, ScaleXY.X);
        }

        private void gpbOutputText_SizeChanged(object sender, EventArgs e)
        {
            // Stretches the result box down to 20 scaled pixels above the group's bottom and keeps
            // the Copy button 16 scaled pixels from the right edge.
            txtAudioToText.Height = gpbOutputText.ClientSize.Height - DpiHelper.GetScaledValue(20, ScaleXY.Y) - txtAudioToText.Top;
            lblAudioToTextProgress.Left = lblOutputTextTitle.Right + DpiHelper.GetScaledValue(4, ScaleXY.X);
            btnAutoToTextCopy.Left = gpbOutputText.Width - DpiHelper.GetScaledValue(16, ScaleXY.X) - btnAutoToTextCopy.Width;
        }

        /// <summary>
        /// Draws the same rounded border, this time around the recognized text box.
        /// </summary>
        private void gpbOutputText_Paint(object sender, PaintEventArgs e)
        {
            int border = DpiHelper.GetScaledValue(4, ScaleXY.X);
            int left = txtAudioToText.Left - border;
            int top = txtAudioToText.Top - border;
            int right = txtAudioToText.Right + border;
            int bottom = txtAudioToText.Bottom + border;

            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            e.Graphics.DrawPath(borderPen, RoundedRectangle.Create(left, top,
                    right - left, bottom - top, DpiHelper.GetScaledValue(4, ScaleXY.X)));
        }

        private void gpbInputText_SizeChanged(object sender, EventArgs e)
        {
            // Leaves 40 scaled pixels under the text box for the character counter, which the next
            // line pins to the box's bottom.
            txtTextToAudio.Height = gpbInputText.ClientSize.Height - DpiHelper.GetScaledValue(40, ScaleXY.X) - txtTextToAudio.Top;
            lblInputTextLimit.Top = txtTextToAudio.Bottom;
            lblInputTextLimit.Left = gpbInputText.Width - DpiHelper.GetScaledValue(24, ScaleXY.X) - lblInputTextLimit.Width;
            lblInputTextToAudio.Left = lblInputAudioTitle.Right + DpiHelper.GetScaledValue(4, ScaleXY.X);

            // Places Paste 10 scaled pixels left of Clear, so the two buttons stay side by side
            // after Clear is resized.
            btnTextToAudioPaste.Left = btnTextToAudioClear.Left - DpiHelper.GetScaledValue(10, ScaleXY.X) - btnTextToAudioPaste.Width;
        }

        private void gpbInputText_Paint(object sender, PaintEventArgs e)
        {
            int border = DpiHelper.GetScaledValue(4, ScaleXY.X);
            int left = txtTextToAudio.Left - border;
            int top = txtTextToAudio.Top - border;
            int right = txtTextToAudio.Right + border;
            // The border extends below the counter label by three border widths, so the counter is
            // drawn inside the box.
            int bottom = lblInputTextLimit.Bottom + (border * 3);

            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            e.Graphics.DrawPath(borderPen, RoundedRectangle.Create(left, top,
                    right - left, bottom - top, DpiHelper.GetScaledValue(4, ScaleXY.X)));
        }

        private void gpbOutputAudio_Paint(object sender, PaintEventArgs e)
        {
            int border = DpiHelper.GetScaledValue(4, ScaleXY.X);
            int left = txtAudioCreated.Left - border;
            // This border is taller than the text box and reaches past the open-folder button, so
            // the path and the button share one outline.
            int top = txtAudioCreated.Top - border * 2;
            int right = btnOpenFolder.Right + border + border * 2;
            int bottom = txtAudioCreated.Bottom + border * 2;

            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            e.Graphics.DrawPath(borderPen, RoundedRectangle.Create(left, top,
                    right - left, bottom - top, DpiHelper.GetScaledValue(4, ScaleXY.X)));
        }

        private void gpbOutputAudio_SizeChanged(object sender, EventArgs e)
        {
            // Ends the path box 12 scaled pixels before the open-folder button.
            txtAudioCreated.Width = btnOpenFolder.Left - DpiHelper.GetScaledValue(12, ScaleXY.X);
            // Centers the path box vertically against the button. For example, a 25-pixel button
            // and a 20-pixel box give an offset of 5 / 2 = 2 in integer math.
            txtAudioCreated.Top = btnOpenFolder.Top + (btnOpenFolder.Height - txtAudioCreated.Height) / 2;
            lblTextToAudioProgress.Left = lblOutputTextTitle.Right + DpiHelper.GetScaledValue(4, ScaleXY.X);

            btnTextToAudioDir.Left = btnTextToAudioPlay.Left - DpiHelper.GetScaledValue(10, ScaleXY.X) - btnTextToAudioDir.Width;
            // Forces a repaint so the border drawn in gpbOutputAudio_Paint follows the new
            // positions.
            pnlTextToAudio.Invalidate();
        }

        private void lnkShowList_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Opens the list as a modal dialog owned by the hosting form.
            AudoToTextListForm form = new AudoToTextListForm();
            form.ShowDialog(this.FindForm());
        }

        private void chkUseCloud_IsCheckedChanged(object sender, EventArgs e)
        {
            // Cloud allows 300 characters and local allows 2000. SetText then applies the new
            // limit, so checking cloud with 1500 characters typed cuts the text to 300.
            SetLengthLimit(chkUseCloud.IsChecked ? 300 : 2000);
            SetText();
        }
        #endregion

        #region Private methods
        /// <summary>
        /// Replaces a missing output folder with the default before showing it. This makes the Play
        /// and folder buttons' enabled state start from a real path.
        /// </summary>
        private void UpdateOutput()
        {
            if (!Directory.Exists(AppConfig.TextToAudioOutputDir))
                AppConfig.TextToAudioOutputDir = FileDirectoryHelper.DefaultTextToAudioOutputDir;
            txtAudioCreated.Text = AppConfig.TextToAudioOutputDir;
        }
        private void UpdateShow()
        {
            // Any value other than 0 selects TextToAudio, so an unexpected stored value still
            // shows one panel.
            Index index = AppConfig.TextToAudioShowIndex == 0 ? Index.AudioToText : Index.TextToAudio;
            pnlAudioToText.Visible = index == Index.AudioToText;
            pnlTextToAudio.Visible = index == Index.TextToAudio;
            lblTitle.Text = AppConfig.TextToAudioShowIndex == 0 ? LangEx.Get("AudioToText") : LangEx.Get("TextToAudio");
            // The feedback button is hidden when App.IsLorroTraVersion is set.
            btnFeedback.Visible = !App.IsLorroTraVersion;
        }

        /// <summary>
        /// A null or empty array counts as failure and clears the output. Otherwise the pieces are
        /// joined with no separator between them.
        /// </summary>
        private void ShowAudioToTextResult(string[] result)
        {
            if (result == null || result.Length == 0)
            {
                MessageBoxForm.Show(this.FindForm(), LangEx.Get("ConvertFailed"), LangEx.Get("Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                txtAudioToText.Text = "";
            }
            else
            {
                StringBuilder sb = new StringBuilder();
                foreach (var content in result)
                {
                    sb.Append(content);
                }
                this.txtAudioToText.Text = sb.ToString();
                MessageBoxForm.Show(this.FindForm(), LangEx.Get("Completed"), LangEx.Get("AudioToText"), MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Without a local voice, the cloud checkbox is hidden and the 300-character cloud limit
        /// applies. With a voice, the checkbox is offered and the limit is 2000.
        /// </summary>
        private void CheckLocalValid()
        {
            if (TextToAudioLocalConverter.HasValidVoice)
            {
                chkUseCloud.Visible = true;
                SetLengthLimit(2000);
            }
            else
            {
                chkUseCloud.Visible = false;
                SetLengthLimit(300);
            }
        }

        /// <summary>
        /// Writes the static field, so the limit is shared by every instance of this control, then
        /// refreshes the counter.
        /// </summary>
        private void SetLengthLimit(int limit)
        {
            textLimit = limit;
            UpdateLeftCharsCount();
        }

        /// <summary>
        /// Fonts and the folder button images are applied in code. The button's image size is
        /// scaled for DPI.
        /// </summary>
        private void LoadVisualStyles()
        {
            lblTitle.Font = Fonts.Font14Bold;
            lblOutputAudioTitle.Font = lblOutputTextTitle.Font = lblInputTextTitle.Font = lblInputAudioTitle.Font = Fonts.Font12Bold;
            lblOutputAudioTitle.ForeColor = lblOutputTextTitle.ForeColor = lblInputTextTitle.ForeColor = lblInputAudioTitle.ForeColor = Color.FromArgb(65, 65, 65);
            btnOpenFolder.ImageSize = DpiHelper.GetScaledSize(20, 20);
            btnOpenFolder.SetImages(ResMgr.Table.OpenFolderBtnNormal, ResMgr.Table.OpenFolderBtnHover, ResMgr.Table.OpenFolderBtnDown);
            lnkShowList.Font = Fonts.Font12Bold;
        }

        /// <summary>
        /// Layout is suspended while sizes are set, so intermediate moves are not laid out one by
        /// one.
        /// </summary>
        private void UpdateLayout()
        {
            this.SuspendLayout();

            // Centers the title vertically within the top bar.
            lblTitle.Top = (pnlTop.Height - lblTitle.Height) / 2;

            //top
            btnFeedback.UpdateWidth();
            // Keeps the Feedback button 16 scaled pixels from the right edge after UpdateWidth has
            // sized it to its text.
            btnFeedback.Left = pnlTop.Width - DpiHelper.GetScaledValue(16, ScaleXY.X) - btnFeedback.Width;

            //audo to text
            lnkShowList.Top = lnkTextToAudio.Top;
            lnkShowList.Left = lnkTextToAudio.Right + DpiHelper.GetScaledValue(8, ScaleXY.X);
            btnAutoToTextCopy.UpdateWidth();

            //text to audo
            btnTextToAudioDir.UpdateWidth();
            btnTextToAudioPaste.UpdateWidth();

            // Calls the group resize handlers directly with a null sender, so their positioning
            // also runs on language changes, not only when a group itself resizes.
            gpbInputAudio_SizeChanged(null, EventArgs.Empty);
            gpbOutputText_SizeChanged(null, EventArgs.Empty);
            gpbInputText_SizeChanged(null, EventArgs.Empty);
            gpbOutputAudio_SizeChanged(null, EventArgs.Empty);

            chkUseCloud.UpdateWidth();
            // Places the checkbox 8 scaled pixels right of the link and centers it vertically. For
            // example, a 20-pixel link and a 30-pixel box give an offset of -5.
            chkUseCloud.Location = new Point(lnkAudioToText.Right + DpiHelper.GetScaledValue(8, ScaleXY.X), lnkAudioToText.Top + (lnkAudioToText.Height - chkUseCloud.Height) / 2);

            this.ResumeLayout();
        }

        /// <summary>
        /// Resets every visible string. It then reruns UpdateShow for the title, the counter for
        /// the new format string, and the layout, because text widths change.
        /// </summary>
        private void OnLanguageChanged()
        {
            this.btnFeedback.CustomText = LangEx.Get("Feedback");
            lblTextToAudioProgress.Text = LangEx.Get("Converting");
            lnkAudioToText.Text = LangEx.Get("AudioToText");
            lnkTextToAudio.Text = LangEx.Get("TextToAudio");
            lnkShowList.Text = LangEx.Get("ShowList");
            lblOutputAudioTitle.Text = lblOutputTextTitle.Text = LangEx.Get("Output");
            lblInputTextTitle.Text = lblInputAudioTitle.Text = LangEx.Get("Input");
            lblSelectAudioFile.Text = LangEx.Get("SelectAudioFileToText");
            lblInputTextToAudio.Text = LangEx.Get("InputTextToAudio");
            this.btnConvertAudioToText.CustomText = LangEx.Get("Convert");
            this.btnCancelAudioToText.CustomText = LangEx.Get("Cancel");
            this.btnConvertTextToAudio.CustomText = LangEx.Get("Convert");
            this.btnCancelTextToAudio.CustomText = LangEx.Get("Cancel");
            this.btnPlayAudioToText.CustomText = LangEx.Get("Play");
            this.btnChooseAudioFile.CustomText = LangEx.Get("ChooseFile");
            this.btnAutoToTextCopy.CustomText = LangEx.Get("CopyToClipboard");
            this.btnTextToAudioClear.CustomText = LangEx.Get("ClearAll");
            this.btnTextToAudioPaste.CustomText = LangEx.Get("PasteFromClipboard");
            this.btnTextToAudioDir.CustomText = LangEx.Get("OpenFolder");
            this.btnTextToAudioDir.CustomText = LangEx.Get("ChooseOutputFolder");
            this.btnTextToAudioPlay.CustomText = LangEx.Get("Play");
            chkUseCloud.CustomText = LangEx.Get("UseCloudTextToAudio");
            // The tooltip number is fixed at 300, matching the cloud limit set in
            // chkUseCloud_IsCheckedChanged and CheckLocalValid.
            chkUseCloud.TooltipText = LangEx.Get("ChartersLimited").Replace("[#num#]", "300");

            UpdateShow();
            UpdateLeftCharsCount();
            UpdateLayout();
        }
        /// <summary>
        /// Unlike SetText, this only displays the count. It clamps at 0, so text longer than the
        /// limit shows 0 rather than a negative number.
        /// </summary>
        private void UpdateLeftCharsCount()
        {
            lblInputTextLimit.Text = string.Format(LangEx.Get("TextToAudioInputLimit"), Math.Max(0, textLimit - txtTextToAudio.Text.Length));
        }
        #endregion

        #region Designeinitialize
        /// <summary>
        /// Disposes the designer container, which owns the tooltip, before the base control
        /// releases its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.pnlTop = new Zenvitor.AudioRecorder.Controls.PanelEx();
            this.btnFeedback = new Zenvitor.AudioRecorder.Controls.RoundButton();
            this.lblTitle = new System.Windows.Forms.Label();
            this.pnlTextToAudio = new Zenvitor.AudioRecorder.Controls.PanelEx();
            this.chkUseCloud = new Zenvitor.AudioRecorder.Controls.CustomCheckBox();
            this.gpbOutputAudio = new System.Windows.Forms.Panel();
            this.btnOpenFolder = new Zenvitor.AudioRecorder.Controls.CircleButton();
            this.lblOutputAudioTitle = new System.Windows.Forms.Label();
            this.btnTextToAudioDir = new Zenvitor.AudioRecorder.Controls.RoundButton2();
            this.lblTextToAudioProgress = new System.Windows.Forms.Label();
            this.txtAudioCreated = new System.Windows.Forms.TextBox();
            this.btnTextToAudioPlay = new Zenvitor.AudioRecorder.Controls.RoundButton2();
            this.gpbInputText = new System.Windows.Forms.Panel();
            this.lblInputTextTitle = new System.Windows.Forms.Label();
            this.lblInputTextLimit = new System.Windows.Forms.Label();
            this.btnTextToAudioClear = new Zenvitor.AudioRecorder.Controls.RoundButton2();
            this.btnTextToAudioPaste = new Zenvitor.AudioRecorder.Controls.RoundButton2();
            this.txtTextToAudio = new System.Windows.Forms.TextBox();
            this.lblInputTextToAudio = new System.Windows.Forms.Label();
            this.lnkAudioToText = new System.Windows.Forms.LinkLabel();
            this.btnCancelTextToAudio = new Zenvitor.AudioRecorder.Controls.RoundButton2();
            this.btnConvertTextToAudio = new Zenvitor.AudioRecorder.Controls.RoundButton2();
            this.pnlAudioToText = new System.Windows.Forms.Panel();
            this.lnkShowList = new System.Windows.Forms.LinkLabel();
            this.gpbOutputText = new System.Windows.Forms.Panel();
            this.lblOutputTextTitle = new System.Windows.Forms.Label();
            this.lblAudioToTextProgress = new System.Windows.Forms.Label();
            this.txtAudioToText = new System.Windows.Forms.TextBox();
            this.btnAutoToTextCopy = new Zenvitor.AudioRecorder.Controls.RoundButton2();
            this.gpbInputAudio = new System.Windows.Forms.Panel();
            this.lblInputAudioTitle = new System.Windows.Forms.Label();
            this.lblSelectAudioFile = new System.Windows.Forms.Label();
            this.txtAudioFile = new System.Windows.Forms.TextBox();
            this.btnChooseAudioFile = new Zenvitor.AudioRecorder.Controls.RoundButton2();
            this.btnPlayAudioToText = new Zenvitor.AudioRecorder.Controls.RoundButton2();
            this.lnkTextToAudio = new System.Windows.Forms.LinkLabel();
            this.btnCancelAudioToText = new Zenvitor.AudioRecorder.Controls.RoundButton2();
            this.btnConvertAudioToText = new Zenvitor.AudioRecorder.Controls.RoundButton2();
            this.pnlTop.SuspendLayout();
            this.pnlTextToAudio.SuspendLayout();
            this.gpbOutputAudio.SuspendLayout();
            this.gpbInputText.SuspendLayout();
            this.pnlAudioToText.SuspendLayout();
            this.gpbOutputText.SuspendLayout();
            this.gpbInputAudio.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlTop
            // 
            this.pnlTop.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(114)))), ((int)(((byte)(191)))), ((int)(((byte)(213)))));
            this.pnlTop.Controls.Add(this.btnFeedback);
            this.pnlTop.Controls.Add(this.lblTitle);
            this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTop.Location = new System.Drawing.Point(0, 0);
            this.pnlTop.Margin = new System.Windows.Forms.Padding(4);
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new System.Drawing.Size(1110, 45);
            this.pnlTop.TabIndex = 2;
            // 
            // btnFeedback
            // 
            this.btnFeedback.AutoWidth = false;
            this.btnFeedback.BackColor = System.Drawing.Color.Transparent;
            this.btnFeedback.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(61)))), ((int)(((byte)(142)))), ((int)(((byte)(166)))));
            this.btnFeedback.CustomText = "Feedback";
            this.btnFeedback.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F, System.Drawing.FontStyle.Bold);
            this.btnFeedback.HoverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(61)))), ((int)(((byte)(142)))), ((int)(((byte)(166)))));
            this.btnFeedback.HoverChecked = false;
            this.btnFeedback.HPadding = 12;
            this.btnFeedback.Image = null;
            this.btnFeedback.Location = new System.Drawing.Point(976, 9);
            this.btnFeedback.Margin = new System.Windows.Forms.Padding(6);
            this.btnFeedback.Name = "btnFeedback";
            this.btnFeedback.NormalBackColor = System.Drawing.Color.Transparent;
            this.btnFeedback.Size = new System.Drawing.Size(111, 28);
            this.btnFeedback.TabIndex = 6;
            this.btnFeedback.RegionClick += new System.EventHandler(this.btnFeedback_RegionClick);
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.ForeColor = System.Drawing.Color.White;
            this.lblTitle.Location = new System.Drawing.Point(25, 10);
            this.lblTitle.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(165, 20);
            this.lblTitle.TabIndex = 5;
            this.lblTitle.Text = "Convert audio to text";
            // 
            // pnlTextToAudio
            // 
            this.pnlTextToAudio.Controls.Add(this.chkUseCloud);
            this.pnlTextToAudio.Controls.Add(this.gpbOutputAudio);
            this.pnlTextToAudio.Controls.Add(this.gpbInputText);
            this.pnlTextToAudio.Controls.Add(this.lnkAudioToText);
            this.pnlTextToAudio.Controls.Add(this.btnCancelTextToAudio);
            this.pnlTextToAudio.Controls.Add(this.btnConvertTextToAudio);
            this.pnlTextToAudio.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlTextToAudio.Location = new System.Drawing.Point(0, 539);
            this.pnlTextToAudio.Margin = new System.Windows.Forms.Padding(4);
            this.pnlTextToAudio.Name = "pnlTextToAudio";
            this.pnlTextToAudio.Size = new System.Drawing.Size(1110, 500);
            this.pnlTextToAudio.TabIndex = 6;
            // 
            // chkUseCloud
            // 
            this.chkUseCloud.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.chkUseCloud.BackColor = System.Drawing.Color.Transparent;
            this.chkUseCloud.Cursor = System.Windows.Forms.Cursors.Hand;
            this.chkUseCloud.CustomText = "Use cloud to convert";
            this.chkUseCloud.IsChecked = false;
            this.chkUseCloud.Location = new System.Drawing.Point(136, 452);
            this.chkUseCloud.Margin = new System.Windows.Forms.Padding(5);
            this.chkUseCloud.Name = "chkUseCloud";
            this.chkUseCloud.Size = new System.Drawing.Size(220, 30);
            this.chkUseCloud.TabIndex = 22;
            this.chkUseCloud.TooltipText = "";
            this.chkUseCloud.IsCheckedChanged += new System.EventHandler(this.chkUseCloud_IsCheckedChanged);
            // 
            // gpbOutputAudio
            // 
            this.gpbOutputAudio.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gpbOutputAudio.Controls.Add(this.btnOpenFolder);
            this.gpbOutputAudio.Controls.Add(this.lblOutputAudioTitle);
            this.gpbOutputAudio.Controls.Add(this.btnTextToAudioDir);
            this.gpbOutputAudio.Controls.Add(this.lblTextToAudioProgress);
            this.gpbOutputAudio.Controls.Add(this.txtAudioCreated);
            this.gpbOutputAudio.Controls.Add(this.btnTextToAudioPlay);
            this.gpbOutputAudio.Location = new System.Drawing.Point(25, 280);
            this.gpbOutputAudio.Margin = new System.Windows.Forms.Padding(4);
            this.gpbOutputAudio.Name = "gpbOutputAudio";
            this.gpbOutputAudio.Size = new System.Drawing.Size(1060, 115);
            this.gpbOutputAudio.TabIndex = 20;
            this.gpbOutputAudio.Text = "Output";
            this.gpbOutputAudio.SizeChanged += new System.EventHandler(this.gpbOutputAudio_SizeChanged);
            this.gpbOutputAudio.Paint += new System.Windows.Forms.PaintEventHandler(this.gpbOutputAudio_Paint);
            // 
            // btnOpenFolder
            // 
            this.btnOpenFolder.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOpenFolder.BackColor = System.Drawing.Color.Transparent;
            this.btnOpenFolder.DownImage = null;
            this.btnOpenFolder.HoverImage = null;
            this.btnOpenFolder.ImageSize = new System.Drawing.Size(21, 21);
            this.btnOpenFolder.Location = new System.Drawing.Point(1004, 60);
            this.btnOpenFolder.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.btnOpenFolder.Name = "btnOpenFolder";
            this.btnOpenFolder.NormalImage = null;
            this.btnOpenFolder.Size = new System.Drawing.Size(25, 25);
            this.btnOpenFolder.TabIndex = 26;
            this.btnOpenFolder.ToolTipText = "";
            this.btnOpenFolder.Click += new System.EventHandler(this.btnTextToAudioOpenFolder_Click);
            // 
            // lblOutputAudioTitle
            // 
            this.lblOutputAudioTitle.AutoSize = true;
            this.lblOutputAudioTitle.Location = new System.Drawing.Point(8, 0);
            this.lblOutputAudioTitle.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblOutputAudioTitle.Name = "lblOutputAudioTitle";
            this.lblOutputAudioTitle.Size = new System.Drawing.Size(61, 20);
            this.lblOutputAudioTitle.TabIndex = 24;
            this.lblOutputAudioTitle.Text = "Output";
            // 
            // btnTextToAudioDir
            // 
            this.btnTextToAudioDir.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnTextToAudioDir.AutoWidth = false;
            this.btnTextToAudioDir.ColorStyle = Zenvitor.AudioRecorder.Controls.RoundButton2.ColorStyles.Blue;
            this.btnTextToAudioDir.CustomText = "Select folder";
            this.btnTextToAudioDir.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F);
            this.btnTextToAudioDir.HoverImage = null;
            this.btnTextToAudioDir.Location = new System.Drawing.Point(778, 0);
            this.btnTextToAudioDir.Margin = new System.Windows.Forms.Padding(6);
            this.btnTextToAudioDir.Name = "btnTextToAudioDir";
            this.btnTextToAudioDir.NormalImage = null;
            this.btnTextToAudioDir.Size = new System.Drawing.Size(125, 30);
            this.btnTextToAudioDir.TabIndex = 23;
            this.btnTextToAudioDir.Click += new System.EventHandler(this.btnTextToAudioDir_Click);
            // 
            // lblTextToAudioProgress
            // 
            this.lblTextToAudioProgress.AutoSize = true;
            this.lblTextToAudioProgress.Location = new System.Drawing.Point(55, 0);
            this.lblTextToAudioProgress.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblTextToAudioProgress.Name = "lblTextToAudioProgress";
            this.lblTextToAudioProgress.Size = new System.Drawing.Size(31, 20);
            this.lblTextToAudioProgress.TabIndex = 22;
            this.lblTextToAudioProgress.Text = "0%";
            this.lblTextToAudioProgress.Visible = false;
            // 
            // txtAudioCreated
            // 
            this.txtAudioCreated.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtAudioCreated.BackColor = System.Drawing.Color.White;
            this.txtAudioCreated.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtAudioCreated.Location = new System.Drawing.Point(20, 62);
            this.txtAudioCreated.Margin = new System.Windows.Forms.Padding(4);
            this.txtAudioCreated.Name = "txtAudioCreated";
            this.txtAudioCreated.ReadOnly = true;
            this.txtAudioCreated.Size = new System.Drawing.Size(975, 20);
            this.txtAudioCreated.TabIndex = 9;
            this.txtAudioCreated.TextChanged += new System.EventHandler(this.txtAudioCreated_TextChanged);
            // 
            // btnTextToAudioPlay
            // 
            this.btnTextToAudioPlay.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnTextToAudioPlay.AutoWidth = false;
            this.btnTextToAudioPlay.ColorStyle = Zenvitor.AudioRecorder.Controls.RoundButton2.ColorStyles.Blue;
            this.btnTextToAudioPlay.CustomText = "Play";
            this.btnTextToAudioPlay.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F);
            this.btnTextToAudioPlay.HoverImage = null;
            this.btnTextToAudioPlay.Location = new System.Drawing.Point(915, 0);
            this.btnTextToAudioPlay.Margin = new System.Windows.Forms.Padding(6);
            this.btnTextToAudioPlay.Name = "btnTextToAudioPlay";
            this.btnTextToAudioPlay.NormalImage = null;
            this.btnTextToAudioPlay.Size = new System.Drawing.Size(125, 30);
            this.btnTextToAudioPlay.Solid = true;
            this.btnTextToAudioPlay.TabIndex = 11;
            this.btnTextToAudioPlay.Click += new System.EventHandler(this.btnTextToAudioPlay_Click);
            // 
            // gpbInputText
            // 
            this.gpbInputText.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gpbInputText.Controls.Add(this.lblInputTextTitle);
            this.gpbInputText.Controls.Add(this.lblInputTextLimit);
            this.gpbInputText.Controls.Add(this.btnTextToAudioClear);
            this.gpbInputText.Controls.Add(this.btnTextToAudioPaste);
            this.gpbInputText.Controls.Add(this.txtTextToAudio);
            this.gpbInputText.Controls.Add(this.lblInputTextToAudio);
            this.gpbInputText.Location = new System.Drawing.Point(25, 15);
            this.gpbInputText.Margin = new System.Windows.Forms.Padding(4);
            this.gpbInputText.Name = "gpbInputText";
            this.gpbInputText.Size = new System.Drawing.Size(1060, 238);
            this.gpbInputText.TabIndex = 16;
            this.gpbInputText.Text = "Input";
            this.gpbInputText.SizeChanged += new System.EventHandler(this.gpbInputText_SizeChanged);
            this.gpbInputText.Paint += new System.Windows.Forms.PaintEventHandler(this.gpbInputText_Paint);
            // 
            // lblInputTextTitle
            // 
            this.lblInputTextTitle.AutoSize = true;
            this.lblInputTextTitle.Location = new System.Drawing.Point(8, 0);
            this.lblInputTextTitle.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblInputTextTitle.Name = "lblInputTextTitle";
            this.lblInputTextTitle.Size = new System.Drawing.Size(47, 20);
            this.lblInputTextTitle.TabIndex = 22;
            this.lblInputTextTitle.Text = "Input";
            // 
            // lblInputTextLimit
            // 
            this.lblInputTextLimit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblInputTextLimit.AutoSize = true;
            this.lblInputTextLimit.Location = new System.Drawing.Point(849, 169);
            this.lblInputTextLimit.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblInputTextLimit.Name = "lblInputTextLimit";
            this.lblInputTextLimit.Size = new System.Drawing.Size(179, 20);
            this.lblInputTextLimit.TabIndex = 20;
            this.lblInputTextLimit.Text = "300 words can be input";
            // 
            // btnTextToAudioClear
            // 
            this.btnTextToAudioClear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnTextToAudioClear.AutoWidth = false;
            this.btnTextToAudioClear.ColorStyle = Zenvitor.AudioRecorder.Controls.RoundButton2.ColorStyles.Blue;
            this.btnTextToAudioClear.CustomText = "Clear";
            this.btnTextToAudioClear.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F);
            this.btnTextToAudioClear.HoverImage = null;
            this.btnTextToAudioClear.Location = new System.Drawing.Point(915, 0);
            this.btnTextToAudioClear.Margin = new System.Windows.Forms.Padding(6);
            this.btnTextToAudioClear.Name = "btnTextToAudioClear";
            this.btnTextToAudioClear.NormalImage = null;
            this.btnTextToAudioClear.Size = new System.Drawing.Size(125, 30);
            this.btnTextToAudioClear.TabIndex = 19;
            this.btnTextToAudioClear.Click += new System.EventHandler(this.btnTextToAudioClear_Click);
            // 
            // btnTextToAudioPaste
            // 
            this.btnTextToAudioPaste.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnTextToAudioPaste.AutoWidth = false;
            this.btnTextToAudioPaste.ColorStyle = Zenvitor.AudioRecorder.Controls.RoundButton2.ColorStyles.Blue;
            this.btnTextToAudioPaste.CustomText = "Paste from clipboard";
            this.btnTextToAudioPaste.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F);
            this.btnTextToAudioPaste.HoverImage = null;
            this.btnTextToAudioPaste.Location = new System.Drawing.Point(778, 0);
            this.btnTextToAudioPaste.Margin = new System.Windows.Forms.Padding(6);
            this.btnTextToAudioPaste.Name = "btnTextToAudioPaste";
            this.btnTextToAudioPaste.NormalImage = null;
            this.btnTextToAudioPaste.Size = new System.Drawing.Size(125, 30);
            this.btnTextToAudioPaste.Solid = true;
            this.btnTextToAudioPaste.TabIndex = 18;
            this.btnTextToAudioPaste.Click += new System.EventHandler(this.btnTextToAudioPaste_Click);
            // 
            // txtTextToAudio
            // 
            this.txtTextToAudio.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtTextToAudio.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtTextToAudio.Location = new System.Drawing.Point(20, 55);
            this.txtTextToAudio.Margin = new System.Windows.Forms.Padding(4);
            this.txtTextToAudio.MaxLength = 2000;
            this.txtTextToAudio.Multiline = true;
            this.txtTextToAudio.Name = "txtTextToAudio";
            this.txtTextToAudio.Size = new System.Drawing.Size(1015, 110);
            this.txtTextToAudio.TabIndex = 7;
            this.txtTextToAudio.TextChanged += new System.EventHandler(this.txtTextToAudio_TextChanged);
            // 
            // lblInputTextToAudio
            // 
            this.lblInputTextToAudio.AutoSize = true;
            this.lblInputTextToAudio.Location = new System.Drawing.Point(55, 0);
            this.lblInputTextToAudio.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblInputTextToAudio.Name = "lblInputTextToAudio";
            this.lblInputTextToAudio.Size = new System.Drawing.Size(130, 20);
            this.lblInputTextToAudio.TabIndex = 8;
            this.lblInputTextToAudio.Text = "Please input text";
            // 
            // lnkAudioToText
            // 
            this.lnkAudioToText.ActiveLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(52)))), ((int)(((byte)(153)))), ((int)(((byte)(219)))));
            this.lnkAudioToText.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lnkAudioToText.AutoSize = true;
            this.lnkAudioToText.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lnkAudioToText.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(52)))), ((int)(((byte)(153)))), ((int)(((byte)(219)))));
            this.lnkAudioToText.LinkBehavior = System.Windows.Forms.LinkBehavior.AlwaysUnderline;
            this.lnkAudioToText.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(52)))), ((int)(((byte)(153)))), ((int)(((byte)(219)))));
            this.lnkAudioToText.Location = new System.Drawing.Point(25, 452);
            this.lnkAudioToText.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lnkAudioToText.Name = "lnkAudioToText";
            this.lnkAudioToText.Size = new System.Drawing.Size(106, 20);
            this.lnkAudioToText.TabIndex = 15;
            this.lnkAudioToText.TabStop = true;
            this.lnkAudioToText.Text = "Audio to text";
            this.lnkAudioToText.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lnkAudioToText.VisitedLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(52)))), ((int)(((byte)(153)))), ((int)(((byte)(219)))));
            this.lnkAudioToText.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkAudioToText_LinkClicked);
            // 
            // btnCancelTextToAudio
            // 
            this.btnCancelTextToAudio.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancelTextToAudio.AutoWidth = false;
            this.btnCancelTextToAudio.CustomText = "Cancel";
            this.btnCancelTextToAudio.Enabled = false;
            this.btnCancelTextToAudio.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F);
            this.btnCancelTextToAudio.HoverImage = null;
            this.btnCancelTextToAudio.Location = new System.Drawing.Point(962, 440);
            this.btnCancelTextToAudio.Margin = new System.Windows.Forms.Padding(6);
            this.btnCancelTextToAudio.Name = "btnCancelTextToAudio";
            this.btnCancelTextToAudio.NormalImage = null;
            this.btnCancelTextToAudio.Size = new System.Drawing.Size(125, 30);
            this.btnCancelTextToAudio.Solid = true;
            this.btnCancelTextToAudio.TabIndex = 3;
            this.btnCancelTextToAudio.Click += new System.EventHandler(this.btnCancelTextToAudio_Click);
            // 
            // btnConvertTextToAudio
            // 
            this.btnConvertTextToAudio.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnConvertTextToAudio.AutoWidth = false;
            this.btnConvertTextToAudio.ColorStyle = Zenvitor.AudioRecorder.Controls.RoundButton2.ColorStyles.Blue;
            this.btnConvertTextToAudio.CustomText = "Convert";
            this.btnConvertTextToAudio.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F);
            this.btnConvertTextToAudio.HoverImage = null;
            this.btnConvertTextToAudio.Location = new System.Drawing.Point(818, 440);
            this.btnConvertTextToAudio.Margin = new System.Windows.Forms.Padding(6);
            this.btnConvertTextToAudio.Name = "btnConvertTextToAudio";
            this.btnConvertTextToAudio.NormalImage = null;
            this.btnConvertTextToAudio.Size = new System.Drawing.Size(125, 30);
            this.btnConvertTextToAudio.Solid = true;
            this.btnConvertTextToAudio.TabIndex = 2;
            this.btnConvertTextToAudio.Click += new System.EventHandler(this.btnConvertTextToAudio_Click);
            // 
            // pnlAudioToText
            // 
            this.pnlAudioToText.Controls.Add(this.lnkShowList);
            this.pnlAudioToText.Controls.Add(this.gpbOutputText);
            this.pnlAudioToText.Controls.Add(this.gpbInputAudio);
            this.pnlAudioToText.Controls.Add(this.lnkTextToAudio);
            this.pnlAudioToText.Controls.Add(this.btnCancelAudioToText);
            this.pnlAudioToText.Controls.Add(this.btnConvertAudioToText);
            this.pnlAudioToText.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlAudioToText.Location = new System.Drawing.Point(0, 45);
            this.pnlAudioToText.Margin = new System.Windows.Forms.Padding(4);
            this.pnlAudioToText.Name = "pnlAudioToText";
            this.pnlAudioToText.Size = new System.Drawing.Size(1110, 475);
            this.pnlAudioToText.TabIndex = 7;
            // 
            // lnkShowList
            // 
            this.lnkShowList.ActiveLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(162)))), ((int)(((byte)(198)))));
            this.lnkShowList.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lnkShowList.AutoSize = true;
            this.lnkShowList.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(162)))), ((int)(((byte)(198)))));
            this.lnkShowList.LinkBehavior = System.Windows.Forms.LinkBehavior.AlwaysUnderline;
            this.lnkShowList.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(162)))), ((int)(((byte)(198)))));
            this.lnkShowList.Location = new System.Drawing.Point(145, 428);
            this.lnkShowList.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lnkShowList.Name = "lnkShowList";
            this.lnkShowList.Size = new System.Drawing.Size(74, 20);
            this.lnkShowList.TabIndex = 20;
            this.lnkShowList.TabStop = true;
            this.lnkShowList.Text = "Show list";
            this.lnkShowList.VisitedLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(162)))), ((int)(((byte)(198)))));
            this.lnkShowList.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkShowList_LinkClicked);
            // 
            // gpbOutputText
            // 
            this.gpbOutputText.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gpbOutputText.Controls.Add(this.lblOutputTextTitle);
            this.gpbOutputText.Controls.Add(this.lblAudioToTextProgress);
            this.gpbOutputText.Controls.Add(this.txtAudioToText);
            this.gpbOutputText.Controls.Add(this.btnAutoToTextCopy);
            this.gpbOutputText.Location = new System.Drawing.Point(25, 160);
            this.gpbOutputText.Margin = new System.Windows.Forms.Padding(4);
            this.gpbOutputText.Name = "gpbOutputText";
            this.gpbOutputText.Size = new System.Drawing.Size(1060, 225);
            this.gpbOutputText.TabIndex = 19;
            this.gpbOutputText.Text = "Output";
            this.gpbOutputText.SizeChanged += new System.EventHandler(this.gpbOutputText_SizeChanged);
            this.gpbOutputText.Paint += new System.Windows.Forms.PaintEventHandler(this.gpbOutputText_Paint);
            // 
            // lblOutputTextTitle
            // 
            this.lblOutputTextTitle.AutoSize = true;
            this.lblOutputTextTitle.Location = new System.Drawing.Point(8, 0);
            this.lblOutputTextTitle.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblOutputTextTitle.Name = "lblOutputTextTitle";
            this.lblOutputTextTitle.Size = new System.Drawing.Size(61, 20);
            this.lblOutputTextTitle.TabIndex = 23;
            this.lblOutputTextTitle.Text = "Output";
            // 
            // lblAudioToTextProgress
            // 
            this.lblAudioToTextProgress.AutoSize = true;
            this.lblAudioToTextProgress.Location = new System.Drawing.Point(74, 0);
            this.lblAudioToTextProgress.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblAudioToTextProgress.Name = "lblAudioToTextProgress";
            this.lblAudioToTextProgress.Size = new System.Drawing.Size(31, 20);
            this.lblAudioToTextProgress.TabIndex = 21;
            this.lblAudioToTextProgress.Text = "0%";
            this.lblAudioToTextProgress.Visible = false;
            // 
            // txtAudioToText
            // 
            this.txtAudioToText.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtAudioToText.BackColor = System.Drawing.Color.White;
            this.txtAudioToText.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtAudioToText.Location = new System.Drawing.Point(20, 55);
            this.txtAudioToText.Margin = new System.Windows.Forms.Padding(4);
            this.txtAudioToText.Multiline = true;
            this.txtAudioToText.Name = "txtAudioToText";
            this.txtAudioToText.ReadOnly = true;
            this.txtAudioToText.Size = new System.Drawing.Size(1015, 125);
            this.txtAudioToText.TabIndex = 11;
            // 
            // btnAutoToTextCopy
            // 
            this.btnAutoToTextCopy.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAutoToTextCopy.AutoWidth = false;
            this.btnAutoToTextCopy.ColorStyle = Zenvitor.AudioRecorder.Controls.RoundButton2.ColorStyles.Blue;
            this.btnAutoToTextCopy.CustomText = "Copy";
            this.btnAutoToTextCopy.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F);
            this.btnAutoToTextCopy.HoverImage = null;
            this.btnAutoToTextCopy.Location = new System.Drawing.Point(915, 0);
            this.btnAutoToTextCopy.Margin = new System.Windows.Forms.Padding(6);
            this.btnAutoToTextCopy.Name = "btnAutoToTextCopy";
            this.btnAutoToTextCopy.NormalImage = null;
            this.btnAutoToTextCopy.Size = new System.Drawing.Size(125, 30);
            this.btnAutoToTextCopy.TabIndex = 17;
            this.btnAutoToTextCopy.Click += new System.EventHandler(this.btnAutoToTextCopy_Click);
            // 
            // gpbInputAudio
            // 
            this.gpbInputAudio.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gpbInputAudio.Controls.Add(this.lblInputAudioTitle);
            this.gpbInputAudio.Controls.Add(this.lblSelectAudioFile);
            this.gpbInputAudio.Controls.Add(this.txtAudioFile);
            this.gpbInputAudio.Controls.Add(this.btnChooseAudioFile);
            this.gpbInputAudio.Controls.Add(this.btnPlayAudioToText);
            this.gpbInputAudio.Location = new System.Drawing.Point(25, 15);
            this.gpbInputAudio.Margin = new System.Windows.Forms.Padding(4);
            this.gpbInputAudio.Name = "gpbInputAudio";
            this.gpbInputAudio.Size = new System.Drawing.Size(1060, 130);
            this.gpbInputAudio.TabIndex = 18;
            this.gpbInputAudio.Text = "Input";
            this.gpbInputAudio.SizeChanged += new System.EventHandler(this.gpbInputAudio_SizeChanged);
            this.gpbInputAudio.Paint += new System.Windows.Forms.PaintEventHandler(this.gpbInputAudio_Paint);
            // 
            // lblInputAudioTitle
            // 
            this.lblInputAudioTitle.AutoSize = true;
            this.lblInputAudioTitle.Location = new System.Drawing.Point(8, 0);
            this.lblInputAudioTitle.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblInputAudioTitle.Name = "lblInputAudioTitle";
            this.lblInputAudioTitle.Size = new System.Drawing.Size(47, 20);
            this.lblInputAudioTitle.TabIndex = 21;
            this.lblInputAudioTitle.Text = "Input";
            // 
            // lblSelectAudioFile
            // 
            this.lblSelectAudioFile.AutoSize = true;
            this.lblSelectAudioFile.Location = new System.Drawing.Point(74, 0);
            this.lblSelectAudioFile.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblSelectAudioFile.Name = "lblSelectAudioFile";
            this.lblSelectAudioFile.Size = new System.Drawing.Size(126, 20);
            this.lblSelectAudioFile.TabIndex = 12;
            this.lblSelectAudioFile.Text = "Please audio file";
            // 
            // txtAudioFile
            // 
            this.txtAudioFile.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtAudioFile.BackColor = System.Drawing.Color.White;
            this.txtAudioFile.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtAudioFile.Location = new System.Drawing.Point(20, 55);
            this.txtAudioFile.Margin = new System.Windows.Forms.Padding(4);
            this.txtAudioFile.Name = "txtAudioFile";
            this.txtAudioFile.ReadOnly = true;
            this.txtAudioFile.Size = new System.Drawing.Size(1015, 20);
            this.txtAudioFile.TabIndex = 13;
            this.txtAudioFile.TextChanged += new System.EventHandler(this.txtAudioFile_TextChanged);
            // 
            // btnChooseAudioFile
            // 
            this.btnChooseAudioFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnChooseAudioFile.AutoWidth = false;
            this.btnChooseAudioFile.ColorStyle = Zenvitor.AudioRecorder.Controls.RoundButton2.ColorStyles.Blue;
            this.btnChooseAudioFile.CustomText = "Choose file";
            this.btnChooseAudioFile.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F);
            this.btnChooseAudioFile.HoverImage = null;
            this.btnChooseAudioFile.Location = new System.Drawing.Point(778, 0);
            this.btnChooseAudioFile.Margin = new System.Windows.Forms.Padding(6);
            this.btnChooseAudioFile.Name = "btnChooseAudioFile";
            this.btnChooseAudioFile.NormalImage = null;
            this.btnChooseAudioFile.Size = new System.Drawing.Size(125, 30);
            this.btnChooseAudioFile.Solid = true;
            this.btnChooseAudioFile.TabIndex = 10;
            this.btnChooseAudioFile.Click += new System.EventHandler(this.btnChooseAudioFile_Click);
            // 
            // btnPlayAudioToText
            // 
            this.btnPlayAudioToText.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPlayAudioToText.AutoWidth = false;
            this.btnPlayAudioToText.ColorStyle = Zenvitor.AudioRecorder.Controls.RoundButton2.ColorStyles.Blue;
            this.btnPlayAudioToText.CustomText = "Play audio";
            this.btnPlayAudioToText.Enabled = false;
            this.btnPlayAudioToText.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F);
            this.btnPlayAudioToText.HoverImage = null;
            this.btnPlayAudioToText.Location = new System.Drawing.Point(915, 0);
            this.btnPlayAudioToText.Margin = new System.Windows.Forms.Padding(6);
            this.btnPlayAudioToText.Name = "btnPlayAudioToText";
            this.btnPlayAudioToText.NormalImage = null;
            this.btnPlayAudioToText.Size = new System.Drawing.Size(125, 30);
            this.btnPlayAudioToText.TabIndex = 14;
            this.btnPlayAudioToText.Click += new System.EventHandler(this.btnPlayAudioToText_Click);
            // 
            // lnkTextToAudio
            // 
            this.lnkTextToAudio.ActiveLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(52)))), ((int)(((byte)(153)))), ((int)(((byte)(219)))));
            this.lnkTextToAudio.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lnkTextToAudio.AutoSize = true;
            this.lnkTextToAudio.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lnkTextToAudio.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(52)))), ((int)(((byte)(153)))), ((int)(((byte)(219)))));
            this.lnkTextToAudio.LinkBehavior = System.Windows.Forms.LinkBehavior.AlwaysUnderline;
            this.lnkTextToAudio.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(52)))), ((int)(((byte)(153)))), ((int)(((byte)(219)))));
            this.lnkTextToAudio.Location = new System.Drawing.Point(25, 428);
            this.lnkTextToAudio.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lnkTextToAudio.Name = "lnkTextToAudio";
            this.lnkTextToAudio.Size = new System.Drawing.Size(106, 20);
            this.lnkTextToAudio.TabIndex = 16;
            this.lnkTextToAudio.TabStop = true;
            this.lnkTextToAudio.Text = "Text to audio";
            this.lnkTextToAudio.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lnkTextToAudio.VisitedLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(52)))), ((int)(((byte)(153)))), ((int)(((byte)(219)))));
            this.lnkTextToAudio.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkTextToAudio_LinkClicked);
            // 
            // btnCancelAudioToText
            // 
            this.btnCancelAudioToText.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancelAudioToText.AutoWidth = false;
            this.btnCancelAudioToText.CustomText = "Cancel";
            this.btnCancelAudioToText.Enabled = false;
            this.btnCancelAudioToText.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F);
            this.btnCancelAudioToText.HoverImage = null;
            this.btnCancelAudioToText.Location = new System.Drawing.Point(962, 415);
            this.btnCancelAudioToText.Margin = new System.Windows.Forms.Padding(6);
            this.btnCancelAudioToText.Name = "btnCancelAudioToText";
            this.btnCancelAudioToText.NormalImage = null;
            this.btnCancelAudioToText.Size = new System.Drawing.Size(125, 30);
            this.btnCancelAudioToText.Solid = true;
            this.btnCancelAudioToText.TabIndex = 9;
            this.btnCancelAudioToText.Click += new System.EventHandler(this.btnCancelAudioToText_Click);
            // 
            // btnConvertAudioToText
            // 
            this.btnConvertAudioToText.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnConvertAudioToText.AutoWidth = false;
            this.btnConvertAudioToText.ColorStyle = Zenvitor.AudioRecorder.Controls.RoundButton2.ColorStyles.Blue;
            this.btnConvertAudioToText.CustomText = "Convert";
            this.btnConvertAudioToText.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F);
            this.btnConvertAudioToText.HoverImage = null;
            this.btnConvertAudioToText.Location = new System.Drawing.Point(818, 415);
            this.btnConvertAudioToText.Margin = new System.Windows.Forms.Padding(6);
            this.btnConvertAudioToText.Name = "btnConvertAudioToText";
            this.btnConvertAudioToText.NormalImage = null;
            this.btnConvertAudioToText.Size = new System.Drawing.Size(125, 30);
            this.btnConvertAudioToText.Solid = true;
            this.btnConvertAudioToText.TabIndex = 8;
            this.btnConvertAudioToText.Click += new System.EventHandler(this.btnConvertAudioToText_Click);
            // 
            // AudioTextContent
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(120F, 120F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.pnlAudioToText);
            this.Controls.Add(this.pnlTextToAudio);
            this.Controls.Add(this.pnlTop);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "AudioTextContent";
            this.Size = new System.Drawing.Size(1110, 1039);
            this.pnlTop.ResumeLayout(false);
            this.pnlTop.PerformLayout();
            this.pnlTextToAudio.ResumeLayout(false);
            this.pnlTextToAudio.PerformLayout();
            this.gpbOutputAudio.ResumeLayout(false);
            this.gpbOutputAudio.PerformLayout();
            this.gpbInputText.ResumeLayout(false);
            this.gpbInputText.PerformLayout();
            this.pnlAudioToText.ResumeLayout(false);
            this.pnlAudioToText.PerformLayout();
            this.gpbOutputText.ResumeLayout(false);
            this.gpbOutputText.PerformLayout();
            this.gpbInputAudio.ResumeLayout(false);
            this.gpbInputAudio.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        #endregion
    }
}
