/*
 * Edits the recording silence threshold stored in AppConfig.RecSilenceThreshold through a numeric
 * box bounded by RecordEnv.SilenceThresholdMin and SilenceThresholdMax. On load, a stored value
 * outside those bounds is shown as the default 50 instead. OK writes the box value back only when
 * it is in range and differs from the stored one, and closes the dialog either way. Reset only
 * refills the box, and the Help link shows English or Japanese help text chosen from
 * AppConfig.AppLanguage.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using log4net;
using Zenvitor.AudioRecorder.Controls;

namespace Zenvitor.AudioRecorder
{
	public class SilenceThresholdForm : PopupFrameForm
	{
        private readonly ILog log = LogManager.GetLogger(typeof(SilenceThresholdForm));
        /// <summary>
        /// Only the exact value "Japanese" selects the Japanese text, and any other language gets
        /// the English one.
        /// </summary>
        private static string HelpText
        {
            get
            {
                if (AppConfig.AppLanguage == "Japanese")
                {
                    return helpTextJp;
                }
                else
                {
                    return helpTextEn;
                }
            }
        }
        /// <summary>
        /// By the formula in the text, -20 dB gives 32767 × 10^(-1) ≈ 3277.
        /// </summary>
        private static readonly string helpTextEn = "Supported values are in the range from 1 to 32767, "
                                                  + "the default value is 50.\n"
                                                  + "If for example you should set a value of 800, "
                                                  + "any incoming sound having a volume level lower than 800 "
                                                  + "would be considered as silent and would be discarded.\n"
                                                  + "In case you should need to set a threshold value expressed in dB, "
                                                  + "before setting this parameter you could convert the value in dB into "
                                                  + "a linear value through the following formula (C syntax):\n"
                                                  + "ValueLinear = 32767 * pow (10, ValueInDB/20)";

        private static readonly string helpTextJp = "対応数値は1～32767で、デフォルトの数値は50です\n"
                                                  + "例えば、数値を800に設定していれば、800以下の音量が無音に認識されて録音されません。\n"
                                                  + "dBで表現される閾値を設定する必要がある場合、このパラメーターを設定する前に、以下の公式（C言語文法）を使ってdBでの数値をリニア値に変換できます。\n"
                                                  + "ValueLinear = 32767 * pow(10, ValueInDB/20)";

        private static readonly int defaultValue = 50;

        /// <summary>
        /// The label and drop-down are filled by CreateHelpToolStrip in the constructor.
        /// </summary>
        private ToolStripControlHost labelHost;
        Label lblHelpText = new Label();
        ToolStripDropDown dropDown = new ToolStripDropDown();

        private System.ComponentModel.IContainer components = null;
        private GroupBox groupBox;
        private RoundButton2 btnReset;
        private RoundButton2 btnCancel;
        private RoundButton2 btnOK;
        private NumericUpDown nudValue;
        private LinkLabel lnkHelp;

        public SilenceThresholdForm()
		{
			InitializeComponent();

            CreateHelpToolStrip();
            // The maximum width of 400 is scaled for DPI, and a height of 0 leaves the label's
            // height unbounded.
            lblHelpText.MaximumSize = new Size(DpiHelper.GetScaledValue(400, ScaleXY.X), 0);
            LoadVisualStyles();
            OnLanguageChanged();
		}

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // The bounds are set before Value, because NumericUpDown throws if Value is assigned
            // outside Minimum..Maximum. The range check below guards this for the stored setting.
            nudValue.Minimum = RecordEnv.SilenceThresholdMin;
            nudValue.Maximum = RecordEnv.SilenceThresholdMax;
            if (AppConfig.RecSilenceThreshold >= RecordEnv.SilenceThresholdMin
                && AppConfig.RecSilenceThreshold <= RecordEnv.SilenceThresholdMax)
            {
                nudValue.Value = AppConfig.RecSilenceThreshold;
            }
            else
            {
                nudValue.Value = SilenceThresholdForm.defaultValue;
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // The decimal from the box is cast to int, since the setting is an integer.
            int value = (int)nudValue.Value;
            if (value >= RecordEnv.SilenceThresholdMin
                && value <= RecordEnv.SilenceThresholdMax
                && value != AppConfig.RecSilenceThreshold)
            {
                AppConfig.RecSilenceThreshold = value;
                // The value is written and logged only on a real change within bounds. Pressing OK
                // with an unchanged value writes nothing.
                log.InfoFormat("AudioSileceThreshoud changed to {0}.", AppConfig.RecSilenceThreshold);
            }

            // Setting DialogResult closes the dialog with OK when it is shown modally, whether or
            // not the setting changed.
            this.DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        private void btnReset_Click(object sender, EventArgs e)
        {
            // Reset changes only the box, and nothing is saved until OK is pressed.
            nudValue.Value = SilenceThresholdForm.defaultValue;
        }

        private void lnkHelp_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The message box uses the form caption as its title and the language-dependent
            // HelpText as its body.
            MessageBoxForm.Show(this, HelpText, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        private void CreateHelpToolStrip()
        {
            lblHelpText.Text = SilenceThresholdForm.HelpText;
            lblHelpText.Visible = true;
            labelHost = new ToolStripControlHost(lblHelpText);
            dropDown.Items.Add(labelHost);
        }

        private void LoadVisualStyles()
        {
            // The link normally uses the form's text color and switches to the highlight color
            // when active or visited.
            btnOK.ColorStyle = RoundButton2.ColorStyles.Blue;

            lnkHelp.LinkColor = this.ForeColor;
            lnkHelp.ActiveLinkColor = lnkHelp.VisitedLinkColor = ResMgr.Table.ContentHighlightColor;
        }

        private void OnLanguageChanged()
        {
            this.Text = LangEx.Get("SilenceThreshold");
            lnkHelp.Text = LangEx.Get("Help");
            btnOK.CustomText = LangEx.Get("OK");
            btnCancel.CustomText = LangEx.Get("Cancel");
            btnReset.CustomText = LangEx.Get("Reset");
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The designer sets AcceptButton and CancelButton, so Enter triggers OK and Escape
        /// triggers Cancel.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox = new GroupBox();
            this.nudValue = new NumericUpDown();
            this.lnkHelp = new LinkLabel();
            this.btnReset = new RoundButton2();
            this.btnCancel = new RoundButton2();
            this.btnOK = new RoundButton2();
            this.groupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudValue)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox
            // 
            this.groupBox.Controls.Add(this.nudValue);
            this.groupBox.Controls.Add(this.lnkHelp);
            this.groupBox.Location = new Point(24, 57);
            this.groupBox.Name = "groupBox";
            this.groupBox.Size = new Size(200, 108);
            this.groupBox.TabIndex = 0;
            this.groupBox.TabStop = false;
            // 
            // nudValue
            // 
            this.nudValue.Location = new Point(29, 34);
            this.nudValue.Maximum = new decimal(new int[] { 32767, 0, 0, 0 });
            this.nudValue.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudValue.Name = "nudValue";
            this.nudValue.Size = new Size(120, 23);
            this.nudValue.TabIndex = 52;
            this.nudValue.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // lnkHelp
            // 
            this.lnkHelp.ActiveLinkColor = Color.Blue;
            this.lnkHelp.AutoSize = true;
            this.lnkHelp.LinkBehavior = LinkBehavior.HoverUnderline;
            this.lnkHelp.Location = new Point(29, 71);
            this.lnkHelp.Name = "lnkHelp";
            this.lnkHelp.Size = new Size(35, 17);
            this.lnkHelp.TabIndex = 51;
            this.lnkHelp.TabStop = true;
            this.lnkHelp.Text = "Help";
            this.lnkHelp.VisitedLinkColor = Color.Blue;
            this.lnkHelp.LinkClicked += new LinkLabelLinkClickedEventHandler(this.lnkHelp_LinkClicked);
            // 
            // btnReset
            // 
            this.btnReset.AutoWidth = false;
            this.btnReset.CustomText = "Reset";
            this.btnReset.Font = new Font("微软雅黑", 9F);
            this.btnReset.HoverImage = null;
            this.btnReset.Location = new Point(254, 141);
            this.btnReset.Name = "btnReset";
            this.btnReset.NormalImage = null;
            this.btnReset.Size = new Size(108, 24);
            this.btnReset.TabIndex = 6;
            this.btnReset.Click += new EventHandler(this.btnReset_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.AutoWidth = false;
            this.btnCancel.CustomText = "Cancel";
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Font = new Font("微软雅黑", 9F);
            this.btnCancel.HoverImage = null;
            this.btnCancel.Location = new Point(254, 104);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.NormalImage = null;
            this.btnCancel.Size = new Size(108, 24);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.AutoWidth = false;
            this.btnOK.CustomText = "OK";
            this.btnOK.Font = new Font("微软雅黑", 9F);
            this.btnOK.HoverImage = null;
            this.btnOK.Location = new Point(254, 67);
            this.btnOK.Name = "btnOK";
            this.btnOK.NormalImage = null;
            this.btnOK.Size = new Size(108, 24);
            this.btnOK.TabIndex = 4;
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // SilenceThresholdForm
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(400, 188);
            this.Controls.Add(this.btnReset);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.groupBox);
            this.Name = "SilenceThresholdForm";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "SilenceThresholdForm";
            this.groupBox.ResumeLayout(false);
            this.groupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudValue)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
