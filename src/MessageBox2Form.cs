/*
 * Modal message box showing text and up to two buttons, whose captions, colors and results depend
 * on ButtonsForConvert. Show creates the form, chooses where to center it, and returns the
 * ShowDialog result. btnOk always returns Yes. btnCancel returns OK when the buttons are
 * BuyAndSure, and Cancel otherwise. For any value other than Only or BuyAndSure, just one OK
 * button is shown.
 */
using System;
using System.Windows.Forms;

namespace Zenvitor.AudioRecorder
{
    public class MessageBox2Form : PopupFrameForm
    {
        /// <summary>
        /// 展示窗体
        /// </summary>
        /// <param name="owner"></param>
        /// <param name="text"></param>
        /// <param name="caption"></param>
        /// <param name="buttons"></param>
        /// <returns></returns>
        public static DialogResult Show(Form owner, string text, string caption, ButtonsForConvert buttons)
        {
            MessageBox2Form form = new MessageBox2Form(text, caption, buttons);

            // The box is centered on the screen when there is no owner or the owner is hidden or
            // minimized; otherwise it is centered on the owner.
            if (owner == null || !owner.Visible || owner.WindowState == FormWindowState.Minimized)
            {
                form.StartPosition = FormStartPosition.CenterScreen;
            }
            else
            {
                form.StartPosition = FormStartPosition.CenterParent;
            }

            return form.ShowDialog(owner);
        }

        /// <summary>
        /// 展示窗体
        /// </summary>
        /// <param name="text"></param>
        /// <param name="caption"></param>
        /// <param name="buttons"></param>
        /// <returns></returns>
        public static DialogResult Show(string text, string caption, ButtonsForConvert buttons)
        {
            // With no owner, the box is always centered on the screen.
            return Show(null, text, caption, buttons);
        }

        /// <summary>
        /// If buttons == BuyAndSure, shows ok button with "buy Time", and shows cancel button with text "OK"
        /// </summary>
        private ButtonsForConvert showingButtons = ButtonsForConvert.BuyAndSure;

        /// <summary>
        /// The public parameterless constructor only builds the designer layout, leaving both
        /// button captions empty.
        /// </summary>
        public MessageBox2Form()
        {
            InitializeComponent();
        }

        private MessageBox2Form(string text, string caption, ButtonsForConvert buttons)
        {
            InitializeComponent();

            this.Text = caption;
            this.Font = Fonts.Font12;

            // This sets a default color, which ShowButtons may change.
            this.btnOk.ColorStyle = Zenvitor.AudioRecorder.Controls.RoundButton2.ColorStyles.Blue;

            // Kept so that btnCancel_Click can map its result by mode.
            showingButtons = buttons;

            ShowText(text);

            ShowButtons(buttons);
        }

        /// <summary>
        /// 在对话框中显示文字
        /// </summary>
        /// <param name="text"></param>
        private void ShowText(string text)
        {
            this.lblMessage.Text = text;
        }

        /// <summary>
        /// 在对话框中显示按钮
        /// </summary>
        /// <param name="buttons"></param>
        private void ShowButtons(ButtonsForConvert buttons)
        {
            // Only: an order button that returns Yes, and a gray cancel button that returns
            // Cancel.
            if (buttons == ButtonsForConvert.Only)
            {
                btnOk.CustomText = LangEx.Get("OrderNow");
                btnCancel.CustomText = LangEx.Get("Cancel");

                btnOk.ColorStyle = Zenvitor.AudioRecorder.Controls.RoundButton2.ColorStyles.Blue;
                btnCancel.ColorStyle = Zenvitor.AudioRecorder.Controls.RoundButton2.ColorStyles.Gray;
            }
            else if (buttons == ButtonsForConvert.BuyAndSure)
            {
                btnOk.CustomText = LangEx.Get("buy_time");
                btnCancel.CustomText = LangEx.Get("OK");
                btnOk.ColorStyle = Zenvitor.AudioRecorder.Controls.RoundButton2.ColorStyles.Gray;
                btnCancel.ColorStyle = Zenvitor.AudioRecorder.Controls.RoundButton2.ColorStyles.Blue;
            }
            else
            {
                // For every other value, a single blue OK button is moved into the cancel button's
                // right-hand slot, and the cancel button is hidden. This single button still
                // returns Yes.
                btnOk.CustomText = LangEx.Get("OK");
                btnOk.Left = btnCancel.Left;
                btnCancel.Visible = false;
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // Callers treat Yes as the buy or order choice in the two-button modes.
            this.DialogResult = DialogResult.Yes;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // In BuyAndSure mode this button reads "OK", so it returns OK rather than Cancel.
            if (showingButtons == ButtonsForConvert.BuyAndSure)
            {
                DialogResult = DialogResult.OK;
            }
            else
            {
                this.DialogResult = DialogResult.Cancel;
            }
        }

        #region 窗体设计器生成的代码
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblMessage;
        private Zenvitor.AudioRecorder.Controls.RoundButton2 btnOk;
        private Zenvitor.AudioRecorder.Controls.RoundButton2 btnCancel;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lblMessage = new System.Windows.Forms.Label();
            this.btnOk = new Zenvitor.AudioRecorder.Controls.RoundButton2();
            this.btnCancel = new Zenvitor.AudioRecorder.Controls.RoundButton2();
            this.SuspendLayout();
            // 
            // lblMessage
            // 
            this.lblMessage.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lblMessage.BackColor = System.Drawing.Color.Transparent;
            this.lblMessage.Location = new System.Drawing.Point(4, 45);
            this.lblMessage.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(503, 135);
            this.lblMessage.TabIndex = 6;
            this.lblMessage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnOk
            // 
            this.btnOk.AutoSize = true;
            this.btnOk.AutoWidth = false;
            this.btnOk.CustomText = "";
            this.btnOk.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.btnOk.HoverImage = null;
            this.btnOk.Location = new System.Drawing.Point(273, 182);
            this.btnOk.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.btnOk.Name = "btnOk";
            this.btnOk.NormalImage = null;
            this.btnOk.Size = new System.Drawing.Size(105, 30);
            this.btnOk.TabIndex = 7;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.AutoSize = true;
            this.btnCancel.AutoWidth = false;
            this.btnCancel.CustomText = "";
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.btnCancel.HoverImage = null;
            this.btnCancel.Location = new System.Drawing.Point(390, 182);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.NormalImage = null;
            this.btnCancel.Size = new System.Drawing.Size(105, 30);
            this.btnCancel.TabIndex = 8;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // MessageBox2Form
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(511, 224);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.lblMessage);
            this.Margin = new System.Windows.Forms.Padding(16, 16, 16, 16);
            this.MaximumSize = new System.Drawing.Size(5880, 3185);
            this.Name = "MessageBox2Form";
            this.Padding = new System.Windows.Forms.Padding(0, 45, 0, 0);
            this.Text = "MessageBox2Form";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
