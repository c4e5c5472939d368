/*
 * Shows a modal reminder to unregistered users, listing trial limitations and benefits, and tells
 * the caller whether it may go on. WarnTrial returns true at once when registered. Otherwise it
 * builds the form and sets the countdown, highlight and evaluate options before ShowDialog, then
 * maps the dialog result to a bool. The constructor loads images, colors and localized text, then
 * lays out the bottom buttons. OnShown reads those options, so they must be set before the form is
 * shown. When the countdown is on, the one-second timer re-enables the evaluate button after five
 * ticks.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Zenvitor.AudioRecorder
{
    public partial class TrialReminderForm : PopupFrameForm
    {
        private TrialReminderForm()
            : base()
        {
            this.InitializeComponent();
            // OnSizeChanged checks this flag, so the separator is not resized while
            // InitializeComponent is still setting ClientSize.
            componentInitialize = true;

            this.HighlightLimitationIndex = 0;

            this.Font = Fonts.Font12;

            lblLimitationsTitle.Font = lblBenefitTitle.Font = Fonts.Font16Bold;

            this.LoadVisualStyles();

            OnLanguageChanged();
        }

        bool componentInitialize;
        int evaluateCountdownTime;

        /// <summary>
        /// Returns true when already registered, or when the dialog closes with OK, which comes
        /// from a successful registration or from Evaluate when disableEvalute is false. Cancel or
        /// closing the window returns false. A highlightIndex of 1 to 3 colors that limitation line
        /// red; any other value, including 4, highlights none.
        /// </summary>
        public static bool WarnTrial(Form callerForm, bool countDown = true, int highlightIndex = 0, bool disableEvalute = false)
        {
            if (RegisterMgr.IsRegistered)
            {
                return true;
            }
            else
            {
                DialogResult dialogResult = DialogResult.Cancel;
                using (var reminderForm = new TrialReminderForm())
                {
                    reminderForm.Owner = callerForm;
                    // Without an owner there is no parent to center on, so the form is centered on
                    // the screen instead.
                    reminderForm.StartPosition = reminderForm.Owner == null ? FormStartPosition.CenterScreen : FormStartPosition.CenterParent;
                    reminderForm.CountDown = countDown;
                    reminderForm.HighlightLimitationIndex = highlightIndex;
                    reminderForm.DisableEvalute = disableEvalute;
                    dialogResult = reminderForm.ShowDialog();
                }
                return dialogResult == DialogResult.OK;
            }
        }

        public bool CountDown { get; set; }
        public int HighlightLimitationIndex { get; set; }
        public bool DisableEvalute { get; set; }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);

            if (componentInitialize)
            {
                // Keeps equal margins on both sides. With Left 13 and a client width of 674, the
                // separator becomes 674 - 26 = 648 wide.
                lblSeperator.Width = ClientSize.Width - lblSeperator.Left * 2;
                lblSeperator.Height = 1;
            }
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);

            if (this.CountDown)
            {
                btnEvaluate.Enabled = false;

                // Evaluate stays disabled and its caption counts down 5, 4, 3, 2, 1, one step per
                // timer tick.
                evaluateCountdownTime = 5;
                btnEvaluate.CustomText = evaluateCountdownTime.ToString();

                countDownTimer.Start();
            }

            if (HighlightLimitationIndex == 1)
            {
                lblLimitations1.ForeColor = Color.Red;
            }
            else if (HighlightLimitationIndex == 2)
            {
                lblLimitations2.ForeColor = Color.Red;
            }
            else if (HighlightLimitationIndex == 3)
            {
                lblLimitations3.ForeColor = Color.Red;
            }
        }

        private void btnPurchase_Click(object sender, EventArgs e)
        {
            Account.DisplayPurchase("");
        }

        private void btnRegister_Click(object sender, EventArgs e)
        {
            // The register dialog would otherwise sit behind this top-most form. The FormClosed
            // handler below restores the saved value.
            bool topMosted = this.TopMost;
            this.TopMost = false;

            using (var dialog = new RegisterForm())
            {
                dialog.FormClosed += (c, h) =>
                {
                    this.TopMost = topMosted;
                };

                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    // Setting DialogResult closes this modal form, so WarnTrial returns true.
                    this.DialogResult = DialogResult.OK;
                }
            }
        }

        private void btnEvaluate_Click(object sender, EventArgs e)
        {
            // With DisableEvalute set, this button acts only as a cancel, and WarnTrial returns
            // false.
            this.DialogResult = DisableEvalute ? DialogResult.Cancel : DialogResult.OK;
        }

        private void countDownTimer_Tick(object sender, EventArgs e)
        {
            // On the fifth tick the count goes from 1 to 0. The button is then enabled, the timer
            // stops, and the caption switches from a number to Cancel or Evaluate.
            evaluateCountdownTime--;

            if (evaluateCountdownTime > 0)
            {
                btnEvaluate.CustomText = evaluateCountdownTime.ToString();
            }
            else
            {
                btnEvaluate.Enabled = true;

                countDownTimer.Stop();
                btnEvaluate.CustomText = DisableEvalute ? LangEx.Get("Cancel") : LangEx.Get("Evaluate");
            }
        }

        private void LoadVisualStyles()
        {
            picIcon.Image = ResMgr.Table.TrialReminderIcon;
            picInvalid1.Image = picInvalid2.Image = picInvalid3.Image = picInvalid4.Image = ResMgr.Table.Invalid;
            picTick1.Image = picTick2.Image = picTick3.Image = picTick4.Image = picTick5.Image = ResMgr.Table.Tick;

            this.ForeColor = ResMgr.Table.ContentForeColor;
            lblLimitationsTitle.ForeColor = lblBenefitTitle.ForeColor = ResMgr.Table.ContentHighlightColor;
        }

        private void UpdateLayout()
        {
            this.SuspendLayout();

            btnRegister.UpdateWidth();
            btnEvaluate.UpdateWidth();
            btnPurchase.UpdateWidth();

            // UpdateWidth sizes each button to its text, but a button is never narrower than 116
            // pixels scaled for DPI.
            int minWidth = DpiHelper.GetScaledValue(116, ScaleXY.X);
            foreach (var button in new Control[] { btnRegister, btnEvaluate, btnPurchase })
            {
                if (button.Width < minWidth)
                {
                    button.Width = minWidth;
                }
            }

            int buttonMargin = DpiHelper.GetScaledValue(16, ScaleXY.Y);
            // Buttons are placed right to left from the form's outer width: Purchase is rightmost,
            // then Evaluate, then Register, each separated by buttonMargin.
            btnPurchase.Left = this.Width - buttonMargin * 2 - btnPurchase.Width;
            btnEvaluate.Left = btnPurchase.Left - buttonMargin - btnEvaluate.Width;
            btnRegister.Left = btnEvaluate.Left - buttonMargin - btnRegister.Width;

            this.ResumeLayout();
        }

        private void OnLanguageChanged()
        {
            this.Text = LangEx.Get("TrialVersionReminder");
            lblLimitationsTitle.Text = LangEx.Get("Limitations");
            lblLimitations1.Text = LangEx.Get("Limitations2");
            // The [#count#] placeholder in LeftCount is replaced with the remaining trial count,
            // which is then appended in parentheses.
            lblLimitations2.Text = string.Format("{0} ({1})", LangEx.Get("Limitations4"), LangEx.Get("LeftCount").Replace("[#count#]", MusicIdentifyHelper.TrialLeftTimes.ToString()));
            lblLimitations3.Text = LangEx.Get("Limitations1");
            lblLimitations4.Text = LangEx.Get("Limitations3");

            lblBenefitTitle.Text = LangEx.Get("Benefits");
            lblBenefit1.Text = LangEx.Get("Benefits1");
            lblBenefit2.Text = LangEx.Get("Benefits2");
            lblBenefit3.Text = LangEx.Get("Benefits3");
            lblBenefit4.Text = LangEx.Get("Benefits4");
            lblBenefit5.Text = LangEx.Get("Benefits5");

            btnRegister.CustomText = LangEx.Get("Register");
            btnPurchase.CustomText = LangEx.Get("OrderNow");
            btnEvaluate.CustomText = LangEx.Get("Evaluate");

            // Layout must come after the captions, because button widths depend on their text.
            this.UpdateLayout();
        }
    }
}
