/*
 * Edits the recording options in AppConfig for skipping silence, splitting recordings by interval
 * or by silence, and deleting short files. OnLoad copies the stored values into the check boxes
 * and number boxes, then calls UpdateEnabled so each number box is usable only while its check box
 * is ticked. Every check box also calls UpdateEnabled whenever it changes. btnOK_Click is the one
 * place that writes AppConfig back. The controls are built in code by InitializeComponent through
 * four small factory methods, so the constructor has to call it before it touches any field.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using log4net;
using Zenvitor.AudioRecorder.Controls;

namespace Zenvitor.AudioRecorder
{
    /// <summary>
    /// Options > Recording > Advanced: skip silence, split by interval or by silence, delete short
    /// files. The settings are written only on OK; Cancel leaves them as they were. The silence
    /// threshold has its own dialog (SilenceThresholdForm), which saves on its own OK.
    /// </summary>
    public class RecAdvancedSettingForm : PopupFrameForm
    {
        /// <summary>
        /// Used only to log the saved values in btnOK_Click.
        /// </summary>
        private readonly ILog log = LogManager.GetLogger(typeof(RecAdvancedSettingForm));

        private CustomCheckBox chkSkipSilence;
        private LinkLabel lnkThreshold;
        private CustomCheckBox chkSplitByInterval;
        private NumericUpDown nudSplitInterval;
        private Label lblIntervalUnit;
        private CustomCheckBox chkSplitBySilence;
        private NumericUpDown nudSplitSilence;
        private Label lblSilenceUnit;
        private CustomCheckBox chkDeleteSmallFile;
        private NumericUpDown nudDeleteSeconds;
        private Label lblDeleteUnit;
        private RoundButton2 btnOK;
        private RoundButton2 btnCancel;

        public RecAdvancedSettingForm()
        {
            // Must come first: the control fields stay null until InitializeComponent creates
            // them, and every later line in the constructor dereferences one.
            InitializeComponent();

            btnOK.ColorStyle = RoundButton2.ColorStyles.Blue;
            // The threshold link is drawn in the form's own text colour and turns to the highlight
            // colour when pressed or visited.
            lnkThreshold.LinkColor = this.ForeColor;
            lnkThreshold.ActiveLinkColor = lnkThreshold.VisitedLinkColor = ResMgr.Table.ContentHighlightColor;
            // Runs once here because every caption is set in code. The designer-style text set in
            // InitializeComponent is only a placeholder.
            OnLanguageChanged();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // OnLoad runs each time the form is first shown, so the boxes always start from the
            // stored settings, not from an earlier edit.
            chkSkipSilence.IsChecked = AppConfig.RecSkipSilence;
            chkSplitByInterval.IsChecked = AppConfig.RecAutoSplitByInterval;
            // NumericUpDown.Value throws when given a value outside Minimum..Maximum, so a stored
            // value is clamped first.
            nudSplitInterval.Value = Clamp(nudSplitInterval, AppConfig.RecAutoSplitInterval);
            chkSplitBySilence.IsChecked = AppConfig.RecAutoSplitBySilence;
            nudSplitSilence.Value = Clamp(nudSplitSilence, AppConfig.RecAutoSplitSilence);
            chkDeleteSmallFile.IsChecked = AppConfig.RecDeleteSmallFile;
            nudDeleteSeconds.Value = Clamp(nudDeleteSeconds, AppConfig.RecDeleteSmallFileSeconds);
            // Called directly rather than relying on IsCheckedChanged, so the enabled states match
            // the loaded check boxes whether or not setting IsChecked raises that event.
            UpdateEnabled(null, EventArgs.Empty);
        }

        /// <summary>A stored value outside the box's range is shown at the nearest bound.</summary>
        private static decimal Clamp(NumericUpDown nud, int value)
        {
            // For the interval box (5..86400), a stored 2 is shown as 5 and a stored 100000 as
            // 86400. Pressing OK then saves the clamped value.
            return Math.Max(nud.Minimum, Math.Min(nud.Maximum, value));
        }

        private void UpdateEnabled(object sender, EventArgs e)
        {
            nudSplitInterval.Enabled = chkSplitByInterval.IsChecked;
            nudSplitSilence.Enabled = chkSplitBySilence.IsChecked;
            nudDeleteSeconds.Enabled = chkDeleteSmallFile.IsChecked;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            AppConfig.RecSkipSilence = chkSkipSilence.IsChecked;
            AppConfig.RecAutoSplitByInterval = chkSplitByInterval.IsChecked;
            // The boxes keep the default of no decimal places, so the cast drops no fraction.
            AppConfig.RecAutoSplitInterval = (int)nudSplitInterval.Value;
            AppConfig.RecAutoSplitBySilence = chkSplitBySilence.IsChecked;
            AppConfig.RecAutoSplitSilence = (int)nudSplitSilence.Value;
            AppConfig.RecDeleteSmallFile = chkDeleteSmallFile.IsChecked;
            AppConfig.RecDeleteSmallFileSeconds = (int)nudDeleteSeconds.Value;
            // The log reads the values back from AppConfig after the writes, so it records what
            // was stored.
            log.InfoFormat("Advanced recording settings: skip silence {0}, split by interval {1} ({2} s), split by silence {3} ({4} s), delete short files {5} ({6} s).",
                AppConfig.RecSkipSilence, AppConfig.RecAutoSplitByInterval, AppConfig.RecAutoSplitInterval,
                AppConfig.RecAutoSplitBySilence, AppConfig.RecAutoSplitSilence,
                AppConfig.RecDeleteSmallFile, AppConfig.RecDeleteSmallFileSeconds);

            // btnOK has no DialogResult of its own, so this assignment is what closes the modal
            // dialog with OK.
            this.DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // The same result is also set on the button itself and through CancelButton, so the
            // button and Esc both close the form without writing AppConfig.
            this.DialogResult = DialogResult.Cancel;
        }

        private void lnkThreshold_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The dialog's result isn't read and nothing on this form changes afterwards. A
            // threshold saved there stays saved even if this form is then cancelled.
            using (SilenceThresholdForm form = new SilenceThresholdForm())
            {
                form.ShowDialog(this);
            }
        }

        private void OnLanguageChanged()
        {
            this.Text = LangEx.Get("AdvancedOptions");
            chkSkipSilence.CustomText = LangEx.Get("RecSkipSilence");
            lnkThreshold.Text = LangEx.Get("SilenceThreshold") + "...";
            chkSplitByInterval.CustomText = LangEx.Get("RecSplitByInterval");
            chkSplitBySilence.CustomText = LangEx.Get("RecSplitBySilence");
            chkDeleteSmallFile.CustomText = LangEx.Get("RecDeleteShortFiles");
            // All three number boxes hold seconds, so one translated unit text serves every unit
            // label.
            lblIntervalUnit.Text = lblSilenceUnit.Text = lblDeleteUnit.Text = LangEx.Get("RecSeconds");
            btnOK.CustomText = LangEx.Get("OK");
            btnCancel.CustomText = LangEx.Get("Cancel");
        }

        /// <summary>
        /// Check boxes sit at x 24 and their number boxes are indented to x 48. Each check box is
        /// wired to UpdateEnabled, so ticking it enables the box below.
        /// </summary>
        private CustomCheckBox NewCheckBox(string name, int y, int tabIndex)
        {
            CustomCheckBox chk = new CustomCheckBox();
            chk.AutoWidth = true;
            chk.BackColor = Color.Transparent;
            chk.Location = new Point(24, y);
            chk.Name = name;
            chk.Size = new Size(250, 24);
            chk.TabIndex = tabIndex;
            chk.TooltipText = "";
            chk.IsCheckedChanged += new EventHandler(this.UpdateEnabled);
            this.Controls.Add(chk);
            return chk;
        }

        /// <summary>
        /// The range is set here, before OnLoad assigns a Value, so that clamping against Minimum
        /// and Maximum uses the final bounds.
        /// </summary>
        private NumericUpDown NewNumber(string name, int y, int min, int max, int tabIndex)
        {
            NumericUpDown nud = new NumericUpDown();
            nud.Location = new Point(48, y);
            nud.Minimum = min;
            nud.Maximum = max;
            nud.Name = name;
            nud.Size = new Size(90, 23);
            nud.TabIndex = tabIndex;
            this.Controls.Add(nud);
            return nud;
        }

        /// <summary>
        /// The 3-pixel drop lines the label's text up with the text inside the number box on the
        /// same row.
        /// </summary>
        private Label NewUnitLabel(string name, int y)
        {
            Label lbl = new Label();
            lbl.AutoSize = true;
            lbl.BackColor = Color.Transparent;
            lbl.Location = new Point(146, y + 3);
            lbl.Name = name;
            this.Controls.Add(lbl);
            return lbl;
        }

        /// <summary>
        /// Both buttons share the row at y 310; only x and the tab order differ.
        /// </summary>
        private RoundButton2 NewButton(string name, int x, int tabIndex)
        {
            RoundButton2 btn = new RoundButton2();
            btn.AutoWidth = false;
            btn.Font = new Font("微软雅黑", 9F);
            btn.HoverImage = null;
            btn.Location = new Point(x, 310);
            btn.Name = name;
            btn.NormalImage = null;
            btn.Size = new Size(108, 24);
            btn.TabIndex = tabIndex;
            this.Controls.Add(btn);
            return btn;
        }

        /// <summary>
        /// Each option has a check box row with its number box 28 pixels lower. Interval splitting
        /// allows 5 to 86400 seconds; silence splitting and short-file deletion allow 1 to 3600.
        /// AcceptButton lets Enter run btnOK_Click.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.chkSkipSilence = NewCheckBox("chkSkipSilence", 56, 0);
            this.lnkThreshold = new LinkLabel();
            this.lnkThreshold.AutoSize = true;
            this.lnkThreshold.LinkBehavior = LinkBehavior.HoverUnderline;
            this.lnkThreshold.Location = new Point(48, 86);
            this.lnkThreshold.Name = "lnkThreshold";
            this.lnkThreshold.TabIndex = 1;
            this.lnkThreshold.TabStop = true;
            this.lnkThreshold.LinkClicked += new LinkLabelLinkClickedEventHandler(this.lnkThreshold_LinkClicked);
            this.Controls.Add(this.lnkThreshold);
            // AppConfig keeps all three values in seconds.
            this.chkSplitByInterval = NewCheckBox("chkSplitByInterval", 118, 2);
            this.nudSplitInterval = NewNumber("nudSplitInterval", 146, 5, 86400, 3);
            this.lblIntervalUnit = NewUnitLabel("lblIntervalUnit", 146);
            this.chkSplitBySilence = NewCheckBox("chkSplitBySilence", 180, 4);
            this.nudSplitSilence = NewNumber("nudSplitSilence", 208, 1, 3600, 5);
            this.lblSilenceUnit = NewUnitLabel("lblSilenceUnit", 208);
            this.chkDeleteSmallFile = NewCheckBox("chkDeleteSmallFile", 242, 6);
            this.nudDeleteSeconds = NewNumber("nudDeleteSeconds", 270, 1, 3600, 7);
            this.lblDeleteUnit = NewUnitLabel("lblDeleteUnit", 270);
            this.btnOK = NewButton("btnOK", 146, 8);
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.btnCancel = NewButton("btnCancel", 266, 9);
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // RecAdvancedSettingForm
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(400, 352);
            this.Name = "RecAdvancedSettingForm";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "RecAdvancedSettingForm";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
