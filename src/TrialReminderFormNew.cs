/*
 * Shows a modal reminder to unregistered users, listing trial limitations and paid benefits, with
 * register, purchase and evaluate buttons. WarnTrial is the entry point: it returns true at once
 * when RegisterMgr reports registration, otherwise it builds the form with the caller's options
 * and maps the dialog result to a bool. The constructor applies fonts, images and localized text,
 * and OnLanguageChanged ends in UpdateLayout, which stacks icons and labels because label sizes
 * follow their text. OnShown starts a countdown that keeps the evaluate button disabled and
 * highlights one limitation line by index. Button handlers hide the form and set DialogResult,
 * which ends ShowDialog.
 */
using System;
using System.Windows.Forms;
using Zenvitor.AudioRecorder.Controls;
using System.Drawing;
using Zenvitor.AudioRecorder.Properties;

namespace Zenvitor.AudioRecorder
{
    public partial class TrialReminderFormNew : PopupFrameForm
    {
        #region 静态方法

        /// <summary>
        /// Returns true when already registered or when the dialog closes with OK, that is after a
        /// successful registration or an evaluate click with DisableEvalute false; Cancel or any
        /// other result gives false.
        /// </summary>
        public static bool WarnTrial(System.Windows.Forms.Form callerForm, bool countDown = true, int highlightIndex = 0, bool disableEvalute = false)
        {
            if (RegisterMgr.IsRegistered)
            {
                return true;
            }

            DialogResult rst;
            // Without a caller form the dialog centers on the screen instead of the parent.
            // Initializer properties are assigned after the constructor runs but before
            // ShowDialog, so OnShown sees them.
            using (TrialReminderFormNew form = new TrialReminderFormNew
            {
                Owner = callerForm,
                StartPosition = callerForm != null ? FormStartPosition.CenterParent : FormStartPosition.CenterScreen,
                CountDown = countDown,
                HighlightLimitationIndex = highlightIndex,
                DisableEvalute = disableEvalute
            })
            {
                // Blocks until DialogResult is set or the form closes; the using block then
                // disposes the form.
                rst = form.ShowDialog();
            }
            return rst == DialogResult.OK;
        }

        #endregion

        /// <summary>
        /// Shared by all instances and only used to draw the separator line in pnlContent_Paint.
        /// </summary>
        private static readonly Pen seperatorPen = new Pen(Color.FromArgb(238, 238, 238));

        public bool CountDown { get; set; }

        /// <summary>
        /// Values 1, 2, 3 and 5 turn the matching limitation label red in OnShown; 0, 4 and any
        /// other value highlight nothing.
        /// </summary>
        public int HighlightLimitationIndex { get; set; }

        /// <summary>
        /// When true, the evaluate button closes the dialog with Cancel and its caption after the
        /// countdown reads Cancel.
        /// </summary>
        public bool DisableEvalute { get; set; }

        #region 窗体构造

        /// <summary>
        /// Seconds left before the evaluate button is enabled; set in OnShown and decremented once
        /// per timer tick.
        /// </summary>
        private int evaluateCountdownTime;

        TrialReminderFormNew()
        {
            InitializeComponent();

            this.HighlightLimitationIndex = 0;
            this.Font = Fonts.Font12;
            lblLimitationsTitle.Font = lblBenefitTitle.Font = Fonts.Font16Bold;
            // Registration is offered only to users who are not logged in, and purchase is hidden
            // when App.IsSaasCN is set.
            btnRegister.Visible = !Account.IsLogged;
            btnPurchase.Visible = !App.IsSaasCN;

            // A height of 0 leaves height unrestricted, so titles wider than the scaled 460 px
            // wrap onto more lines.
            lblLimitationsTitle.MaximumSize = lblBenefitTitle.MaximumSize = DpiHelper.GetScaledSize(460, 0); // 防止换行后dpi缩放问题

            LoadVisualStyles();

            // Runs after the fonts are set, because UpdateLayout at its end positions controls
            // from the label sizes that the fonts and new text produce.
            OnLanguageChanged();
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);

            // 倒计时
            if (this.CountDown)
            {
                btnEvaluate.Enabled = false;
                // Trace: the button shows 5, the next four ticks show 4, 3, 2 and 1, and the fifth
                // tick reaches 0, enables the button and stops the timer, about five seconds in
                // all.
                evaluateCountdownTime = 5;
                btnEvaluate.CustomText = evaluateCountdownTime.ToString();
                countDownTimer.Start();
            }

            // 标记字体
            if(this.HighlightLimitationIndex == 1)
            {
                lblLimitations1.ForeColor = Color.Red;
            }
            else if(this.HighlightLimitationIndex == 2)
            {
                lblLimitations2.ForeColor = Color.Red;
            }
            else if(this.HighlightLimitationIndex == 3)
            {
                lblLimitations3.ForeColor = Color.Red;
            }
            else if(this.HighlightLimitationIndex == 5)
            {
                lblLimitations5.ForeColor = Color.Red;
            }
        }

        /// <summary>
        /// Hides the reminder first so the purchase UI is not covered, then closes through DoClose
        /// once DisplayPurchase returns.
        /// </summary>
        private void btnPurchase_Click(object sender, EventArgs e)
        {
            // 先隐藏窗口
            this.Hide();

            Account.DisplayPurchase("");

            DoClose();
        }

        private void btnRegister_Click(object sender, EventArgs e)
        {
            // The previous TopMost value is restored by the RegisterForm FormClosed handler below.
            bool mosted = this.TopMost;
            // 购买界面可能会挡住注册界面
            this.TopMost = false;
            // 先隐藏当前窗口
            this.Hide();

            if (Account.UseAccount)
            {
                // 使用帐户体系，跳转至账户管理界面
                Account.Display();
            }
            else
            {
                // 注册界面
                RegisterForm form = new RegisterForm();
                form.FormClosed += (c, event_h) =>
                {
                    this.TopMost = mosted;
                };
                // Shown modal to the caller form, since this form is hidden.
                form.ShowDialog(this.Owner);
            }

            // Registration state is read again after the registration UI returns; OK makes
            // WarnTrial return true.
            if (RegisterMgr.IsRegistered)
            {
                DialogResult = DialogResult.OK;
            }
            else
            {
                DialogResult = DialogResult.Cancel;
            }
        }

        private void btnEvaluate_Click(object sender, EventArgs e)
        {
            DialogResult = DisableEvalute ? DialogResult.Cancel : DialogResult.OK;
        }
        #endregion

        private void countDownTimer_Tick(object sender, EventArgs e)
        {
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

        private void pnlContent_Paint(object sender, PaintEventArgs e)
        {
            int margin = DpiHelper.GetScaledValue(20, ScaleXY.X);
            // The separator sits midway between the bottom of the last limitation icon and the
            // benefit title, inset by a scaled 20 px from both sides of the form width.
            int y = (picInvalid5.Bottom + lblBenefitTitle.Top) / 2;
            e.Graphics.DrawLine(seperatorPen, margin, y, this.Width - margin, y);
        }

        #region 控件排布相关

        void LoadVisualStyles()
        {
            picIcon.Image = ResMgr.Table.TrialReminderIcon;
            picInvalid1.Image = picInvalid2.Image = picInvalid3.Image = picInvalid4.Image = picInvalid5.Image = ResMgr.Table.Invalid;
            picTick1.Image = picTick2.Image = picTick3.Image = ResMgr.Table.Tick;

            this.ForeColor = ResMgr.Table.ContentForeColor;
            lblLimitationsTitle.ForeColor = lblBenefitTitle.ForeColor = ResMgr.Table.ContentHighlightColor;
        }

        /// <summary>
        /// Each icon is placed lineGap below the one above and each label is centered on its icon;
        /// for example icon height 14 and label height 20 give label top = icon top - 3.
        /// </summary>
        void UpdateLayout() // 因为label尺寸在变化，因此需要做动态布局修改
        {
            SuspendLayout();

            /////// 动态布局 ////////////
            // 限制模块
            int lineGap = DpiHelper.GetScaledValue(16, ScaleXY.Y);

            picInvalid1.Top = lblLimitationsTitle.Bottom + lineGap;
            picInvalid2.Top = picInvalid1.Bottom + lineGap;
            picInvalid3.Top = picInvalid2.Bottom + lineGap;
            picInvalid4.Top = picInvalid3.Bottom + lineGap;
            picInvalid5.Top = picInvalid4.Bottom + lineGap;

            lblLimitations1.Top = picInvalid1.Top + (picInvalid1.Height - lblLimitations1.Height) / 2;
            lblLimitations2.Top = picInvalid2.Top + (picInvalid2.Height - lblLimitations2.Height) / 2;
            lblLimitations3.Top = picInvalid3.Top + (picInvalid3.Height - lblLimitations3.Height) / 2;
            lblLimitations4.Top = picInvalid4.Top + (picInvalid4.Height - lblLimitations4.Height) / 2;
            lblLimitations5.Top = picInvalid5.Top + (picInvalid5.Height - lblLimitations5.Height) / 2;
         
            // 权益模块
            picTick1.Top = lblBenefitTitle.Bottom + lineGap;
            picTick2.Top = picTick1.Bottom + lineGap;
            picTick3.Top = picTick2.Bottom + lineGap;

            lblBenefit1.Top = picTick1.Top + (picTick1.Height - lblBenefit1.Height) / 2;
            lblBenefit2.Top = picTick2.Top + (picTick2.Height - lblBenefit2.Height) / 2;
            lblBenefit3.Top = picTick3.Top + (picTick3.Height - lblBenefit3.Height) / 2;
          
            // 按钮模块
            btnRegister.UpdateWidth();
            btnEvaluate.UpdateWidth();
            btnPurchase.UpdateWidth();

            // 按钮最小宽度
            int minWidth = DpiHelper.GetScaledValue(116, ScaleXY.X);
            // Buttons narrower than a scaled 116 px after UpdateWidth are widened to that minimum.
            foreach (Control btn in new Control[] { btnRegister, btnEvaluate, btnPurchase})
            {
                if(btn.Width < minWidth)
                {
                    btn.Width = minWidth;
                }
            }

            // Buttons share the icon's left edge as side margin; which pair is placed depends on
            // the SaasCN and login state, matching the visibility set in the constructor.
            int btnMargin = picIcon.Left;
            if (App.IsSaasCN)
            {
                // 专业版只有评价/注册按钮
                btnEvaluate.Left = btnMargin;
                btnRegister.Left = this.Width - btnMargin - btnRegister.Width;

            }
            else if (Account.IsLogged)
            {
                // 已登入
                btnEvaluate.Left = btnMargin;
                btnPurchase.Left = this.Width - btnMargin - btnPurchase.Width;
            }
            else
            {
                // 不可用时
                btnRegister.Left = btnMargin;
                btnPurchase.Left = this.Width - btnMargin - btnPurchase.Width;
                // Evaluate sits left of purchase, separated by the same scaled gap used between
                // rows.
                btnEvaluate.Left = btnPurchase.Left - lineGap - btnEvaluate.Width;
            }

            ResumeLayout();
        }

        #endregion

        #region 多语言

        void OnLanguageChanged()
        {
            bool isLogged = Account.IsLogged;
            // Not logged in gives NotSignedIn; logged in on trial gives SoftNotVIP; otherwise
            // LicenseExpired.
            this.Text = !isLogged ? LangEx.Get("NotSignedIn") :
                Account.IsTrial ? LangEx.Get("SoftNotVIP") : LangEx.Get("LicenseExpired");

            //! 更改时需要注意修改 LimitationIndex
            //! 注意限制异同
            lblLimitationsTitle.Text = LangEx.Get("EvaluateWithLimits");
            lblLimitations1.Text = LangEx.Get("Limitations2");
            // The [#count#] placeholder is replaced with the remaining trial count, read once
            // here, so the text does not update while the form is open.
            lblLimitations2.Text = string.Format("{0} ({1})", LangEx.Get("Limitations4"), LangEx.Get("LeftCount").Replace("[#count#]", MusicIdentifyHelper.TrialLeftTimes.ToString()));
            lblLimitations3.Text = LangEx.Get("Limitations1");
            lblLimitations4.Text = LangEx.Get("Limitations3");

            // 权益
            lblBenefitTitle.Text = isLogged ? LangEx.Get("RenewBenefits") : LangEx.Get("VIPBenefits");
            lblBenefit1.Text = LangEx.Get("SaasBenefits1");
            lblBenefit2.Text = LangEx.Get("SaasBenefits3");
            lblBenefit3.Text = LangEx.Get("SaasBenefits4");

            // 按钮
            btnRegister.CustomText = LangEx.Get("RegisterLogin");
            // Uses the same three-way login and trial choice as the window title.
            btnPurchase.CustomText = !isLogged ? LangEx.Get("OrderNow") :
                Account.IsTrial ? LangEx.Get("GetVIP") : LangEx.Get("Renew");
            btnEvaluate.CustomText = LangEx.Get("Evaluate");

            UpdateLayout();
        }
        #endregion
    }
}
