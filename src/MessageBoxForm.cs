/*
 * Shows a styled modal message dialog for the OK, OKCancel and YesNo button sets, and passes every
 * other button set to the standard MessageBox. The static Show overloads build the form, center it
 * on the owner or on the screen, run it with ShowDialog, and can also report the state of a "don't
 * ask again" checkbox. The constructor sets the message text and grows the label, content panel
 * and form to fit it, then labels the buttons and picks the icon. The click handlers turn the two
 * buttons into Yes/No or OK/Cancel and record the checkbox state before the dialog closes.
 * ShowDontShowAgain is only applied in OnLoad, so it must be set before ShowDialog.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Zenvitor.AudioRecorder.Controls;

namespace Zenvitor.AudioRecorder
{
    public class MessageBoxForm : PopupFrameForm
    {
        /// <summary>
        /// The form has at most two buttons, so only these three button sets use it. Any other set,
        /// such as YesNoCancel, goes to MessageBox.Show with the same owner.
        /// </summary>
        public static DialogResult Show(Form owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            if (buttons == MessageBoxButtons.OK || buttons == MessageBoxButtons.OKCancel || buttons == MessageBoxButtons.YesNo)
            {
                MessageBoxForm messageBoxForm = new MessageBoxForm(text, caption, buttons, icon);
                // An owner that is null, hidden or minimized gives no useful area to center on, so
                // the dialog is centered on the screen in those cases.
                if (owner == null || !owner.Visible || owner.WindowState == FormWindowState.Minimized)
                {
                    messageBoxForm.StartPosition = FormStartPosition.CenterScreen;
                }
                else
                {
                    messageBoxForm.StartPosition = FormStartPosition.CenterParent;
                }

                return messageBoxForm.ShowDialog(owner);
            }
            else
            {
                return MessageBox.Show(owner, text, caption, buttons, icon);
            }
        }

        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return Show(null, text, caption, buttons, icon);
        }

        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, bool showNotShowAgain, ref bool notShowAgainRet)
        {
            return Show(null, text, caption, buttons, icon, showNotShowAgain, ref notShowAgainRet);
        }

        /// <summary>
        /// notShowAgainRet is written only when the result is OK or Yes. On Cancel or No the
        /// caller's value is left unchanged. In the MessageBox fallback it is set to false, and the
        /// owner is not passed on.
        /// </summary>
        public static DialogResult Show(Form owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, bool showNotShowAgain, ref bool notShowAgainRet)
        {
            if (buttons == MessageBoxButtons.OK || buttons == MessageBoxButtons.OKCancel || buttons == MessageBoxButtons.YesNo)
            {
                MessageBoxForm messageBoxForm = new MessageBoxForm(text, caption, buttons, icon);
                // This is set after construction and before ShowDialog, and OnLoad reads it to
                // decide whether the checkbox is visible.
                messageBoxForm.ShowDontShowAgain = showNotShowAgain;
                if (owner == null || !owner.Visible || owner.WindowState == FormWindowState.Minimized)
                {
                    messageBoxForm.StartPosition = FormStartPosition.CenterScreen;
                }
                else
                {
                    messageBoxForm.StartPosition = FormStartPosition.CenterParent;
                }

                DialogResult res = messageBoxForm.ShowDialog(owner);
                if (res == DialogResult.OK || res == DialogResult.Yes)
                {
                    notShowAgainRet = messageBoxForm.DontShowAgainResult;
                }
                return res;
            }
            else
            {
                notShowAgainRet = false;
                return MessageBox.Show(text, caption, buttons, icon);
            }
        }

        /// <summary>
        /// ShowDontShowAgain is set by the caller and controls whether the checkbox is shown.
        /// DontShowAgainResult is filled in by the click handlers.
        /// </summary>
        public bool ShowDontShowAgain { get; set; }
        public bool DontShowAgainResult { get; private set; }

        private IContainer components;
        private Panel pnlButtons;
        private PictureBox picIcon;
        private Label lblMessage;
        private RoundButton2 btnCancel;
        private RoundButton2 btnOk;
        private Panel pnlContent;
        private CustomCheckBox chkNotShowAgain;

        /// <summary>
        /// The click handlers read this to choose between Yes/No and OK/Cancel results.
        /// </summary>
        private MessageBoxButtons showingButtons = MessageBoxButtons.OKCancel;
        private Size defaultLabelSize = Size.Empty;

        /// <summary>
        /// The NoClip flag is passed to MeasureString when the label height is measured.
        /// </summary>
        private StringFormat textStrFormat = new StringFormat(StringFormatFlags.NoClip);

        /// <summary>
        /// Font is set before ShowText because lblMessage has no font of its own, so it inherits
        /// the form's font, and that inherited font is the one measured.
        /// </summary>
        private MessageBoxForm(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            InitializeComponent();
            this.Text = caption;
            this.Font = Fonts.Font12;
            btnOk.ColorStyle = RoundButton2.ColorStyles.Blue;
            showingButtons = buttons;
            defaultLabelSize = lblMessage.Size;
            ShowDontShowAgain = false;
            DontShowAgainResult = false;
            ShowText(text);
            ShowButtons(buttons);
            ShowTheIcon(icon);
        }

        /// <summary>
        /// This runs after the caller has had a chance to set ShowDontShowAgain, which the
        /// constructor cannot see.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            chkNotShowAgain.Visible = ShowDontShowAgain;
        }

        private void ShowText(string text)
        {
            lblMessage.Text = text;
            OnMessageLabelTextChanged();
            chkNotShowAgain.CustomText = LangEx.Get("DonntAsk");
            // Centers the checkbox vertically on the OK button. For example, with btnOk.Top 4,
            // height 24 and a checkbox height of 26: 4 + 12 - 13 = 3.
            chkNotShowAgain.Top = btnOk.Top + btnOk.Height / 2 - chkNotShowAgain.Height / 2;
        }

        /// <summary>
        /// For OK and any unlisted value, Cancel is hidden and OK takes Cancel's x position (413),
        /// so the single button sits at the right edge.
        /// </summary>
        private void ShowButtons(MessageBoxButtons buttons)
        {
            switch (buttons)
            {
                case MessageBoxButtons.OKCancel:
                    btnOk.CustomText = LangEx.Get("OK");
                    btnCancel.CustomText = LangEx.Get("Cancel");
                    break;
                case MessageBoxButtons.YesNo:
                    btnOk.CustomText = LangEx.Get("Yes");
                    btnCancel.CustomText = LangEx.Get("No");
                    break;
                case MessageBoxButtons.OK:
                default:
                    btnOk.CustomText = LangEx.Get("OK");
                    btnOk.Left = btnCancel.Left;
                    btnCancel.Visible = false;
                    break;
            }
        }

        /// <summary>
        /// None and any unmapped value hide the picture box instead of leaving it empty.
        /// </summary>
        private void ShowTheIcon(MessageBoxIcon icon)
        {
            switch (icon)
            {
                case MessageBoxIcon.Hand:
                    picIcon.Image = ResMgr.Table.MessageBoxError;
                    break;
                case MessageBoxIcon.Question:
                    picIcon.Image = ResMgr.Table.MessageBoxQuestion;
                    break;
                case MessageBoxIcon.Exclamation:
                    picIcon.Image = ResMgr.Table.MessageBoxWarn;
                    break;
                case MessageBoxIcon.Asterisk:
                    picIcon.Image = ResMgr.Table.MessageBoxInfo;
                    break;
                default:
                    picIcon.Visible = false;
                    break;
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // The Visible check means the state of a hidden checkbox is never reported as true.
            DontShowAgainResult = chkNotShowAgain.Visible && chkNotShowAgain.IsChecked;
            if (showingButtons == MessageBoxButtons.YesNo || showingButtons == MessageBoxButtons.YesNoCancel)
            {
                this.DialogResult = System.Windows.Forms.DialogResult.Yes;
            }
            else
            {
                DialogResult = System.Windows.Forms.DialogResult.OK;
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DontShowAgainResult = chkNotShowAgain.Visible && chkNotShowAgain.IsChecked;
            if (showingButtons == MessageBoxButtons.YesNo || showingButtons == MessageBoxButtons.YesNoCancel)
            {
                this.DialogResult = System.Windows.Forms.DialogResult.No;
            }
            else
            {
                DialogResult = System.Windows.Forms.DialogResult.Cancel;
            }
        }

        private void pnlButtons_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            // Draws a one-pixel separator along the top edge of the button panel, between it and
            // the content area.
            using (Pen seperatorPen = new Pen(ResMgr.Table.ContentSeperatorColor))
            {
                e.Graphics.DrawLine(seperatorPen, 0, 0, pnlButtons.Width, 0);
            }
        }

        private void UpdateLabelPos()
        {
            // Centers the label in the content panel. For example, a panel height of 147 and a
            // label height of 101 give a Top of 73 - 50 = 23.
            lblMessage.Top = pnlContent.Height / 2 - lblMessage.Height / 2;
        }

        /// <summary>
        /// The text is measured at the label's fixed width, and two font-line heights are added as
        /// margin. If the result is taller than the panel's inner height (147 - 18 - 18 = 111), the
        /// panel and the form both grow by the difference. For example, a measured height of 120
        /// with a font height of 21 gives a label of 162, a panel of 198 and a form 51 pixels
        /// taller.
        /// </summary>
        private void OnMessageLabelTextChanged()
        {
            this.SuspendLayout();
            using (Graphics g = lblMessage.CreateGraphics())
            {
                Size size = g.MeasureString(lblMessage.Text, lblMessage.Font, lblMessage.Width, textStrFormat).ToSize();
                lblMessage.Height = size.Height + lblMessage.Font.Height * 2;
            }
            if (lblMessage.Height > pnlContent.Height - pnlContent.Padding.Top - pnlContent.Padding.Bottom)
            {
                int oldHeight = pnlContent.Height;
                pnlContent.Height = lblMessage.Height + pnlContent.Padding.Top + pnlContent.Padding.Bottom;
                this.Height += pnlContent.Height - oldHeight;

                // The icon is aligned to the label's top before UpdateLabelPos re-centers the
                // label in the enlarged panel.
                picIcon.Top = lblMessage.Top;
            }
            UpdateLabelPos();
            this.ResumeLayout();
        }

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // components is only disposed when it exists and when Dispose is called explicitly
            // rather than from finalization.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlButtons = new System.Windows.Forms.Panel();
            this.chkNotShowAgain = new Zenvitor.AudioRecorder.Controls.CustomCheckBox();
            this.btnCancel = new Zenvitor.AudioRecorder.Controls.RoundButton2();
            this.btnOk = new Zenvitor.AudioRecorder.Controls.RoundButton2();
            this.picIcon = new System.Windows.Forms.PictureBox();
            this.lblMessage = new System.Windows.Forms.Label();
            this.pnlContent = new System.Windows.Forms.Panel();
            this.pnlButtons.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picIcon)).BeginInit();
            this.pnlContent.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlButtons
            // 
            this.pnlButtons.BackColor = System.Drawing.Color.White;
            this.pnlButtons.Controls.Add(this.chkNotShowAgain);
            this.pnlButtons.Controls.Add(this.btnCancel);
            this.pnlButtons.Controls.Add(this.btnOk);
            this.pnlButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlButtons.Location = new System.Drawing.Point(0, 183);
            this.pnlButtons.Name = "pnlButtons";
            this.pnlButtons.Size = new System.Drawing.Size(511, 42);
            this.pnlButtons.TabIndex = 4;
            this.pnlButtons.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlButtons_Paint);
            // 
            // chkNotShowAgain
            // 
            this.chkNotShowAgain.AutoWidth = true;
            this.chkNotShowAgain.BackColor = System.Drawing.Color.Transparent;
            this.chkNotShowAgain.CustomText = "Don\'t show again";
            this.chkNotShowAgain.IsChecked = false;
            this.chkNotShowAgain.Location = new System.Drawing.Point(21, 8);
            this.chkNotShowAgain.Name = "chkNotShowAgain";
            this.chkNotShowAgain.Size = new System.Drawing.Size(182, 26);
            this.chkNotShowAgain.TabIndex = 8;
            this.chkNotShowAgain.TooltipText = "";
            this.chkNotShowAgain.Visible = false;
            // 
            // btnCancel
            // 
            this.btnCancel.AutoSize = true;
            this.btnCancel.AutoWidth = false;
            this.btnCancel.CustomText = "";
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.btnCancel.HoverImage = null;
            this.btnCancel.Location = new System.Drawing.Point(413, 4);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.NormalImage = null;
            this.btnCancel.Size = new System.Drawing.Size(84, 24);
            this.btnCancel.TabIndex = 7;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOk
            // 
            this.btnOk.AutoSize = true;
            this.btnOk.AutoWidth = false;
            this.btnOk.CustomText = "";
            this.btnOk.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.btnOk.HoverImage = null;
            this.btnOk.Location = new System.Drawing.Point(315, 4);
            this.btnOk.Name = "btnOk";
            this.btnOk.NormalImage = null;
            this.btnOk.Size = new System.Drawing.Size(84, 24);
            this.btnOk.TabIndex = 6;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // picIcon
            // 
            this.picIcon.Location = new System.Drawing.Point(18, 43);
            this.picIcon.Name = "picIcon";
            this.picIcon.Size = new System.Drawing.Size(56, 56);
            this.picIcon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picIcon.TabIndex = 0;
            this.picIcon.TabStop = false;
            // 
            // lblMessage
            // 
            this.lblMessage.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblMessage.BackColor = System.Drawing.Color.Transparent;
            this.lblMessage.Location = new System.Drawing.Point(90, 0);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(407, 147);
            this.lblMessage.TabIndex = 5;
            this.lblMessage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnlContent
            // 
            this.pnlContent.Controls.Add(this.lblMessage);
            this.pnlContent.Controls.Add(this.picIcon);
            this.pnlContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlContent.Location = new System.Drawing.Point(0, 36);
            this.pnlContent.Margin = new System.Windows.Forms.Padding(0);
            this.pnlContent.Name = "pnlContent";
            this.pnlContent.Padding = new System.Windows.Forms.Padding(18);
            this.pnlContent.Size = new System.Drawing.Size(511, 147);
            this.pnlContent.TabIndex = 8;
            // 
            // MessageBoxForm
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(511, 225);
            this.Controls.Add(this.pnlContent);
            this.Controls.Add(this.pnlButtons);
            this.Name = "MessageBoxForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "MessageBoxForm";
            this.pnlButtons.ResumeLayout(false);
            this.pnlButtons.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picIcon)).EndInit();
            this.pnlContent.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
