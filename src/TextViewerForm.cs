/*
 * Shows a piece of text in a read-only, scrollable box and offers a button that copies it to the
 * clipboard. Callers use the static ShowText, which builds the form, fills it, shows it modally
 * and disposes it when it closes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Zenvitor.AudioRecorder.Controls;

namespace Zenvitor.AudioRecorder
{
    /// <summary>
    /// Shows a transcription read-only, with a button that copies it to the clipboard.
    /// </summary>
    public class TextViewerForm : PopupFrameForm
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TextBox txtText;
        private RoundButton2 btnCopy;
        private RoundButton2 btnClose;

        public static void ShowText(string text, Form owner)
        {
            using (TextViewerForm form = new TextViewerForm())
            {
                // A null text is shown as an empty box.
                form.txtText.Text = text ?? "";
                // Leaves the caret at the start with nothing selected, so the view opens at the
                // top of the text.
                form.txtText.Select(0, 0);
                form.ShowDialog(owner);
            }
        }

        public TextViewerForm()
        {
            InitializeComponent();

            btnCopy.ColorStyle = RoundButton2.ColorStyles.Blue;
            OnLanguageChanged();
        }

        private void btnCopy_Click(object sender, EventArgs e)
        {
            // An empty box leaves the clipboard untouched.
            if (!string.IsNullOrEmpty(txtText.Text))
                ClipboardHelper.SetString(txtText.Text);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // For a form shown with ShowDialog, Close ends the modal loop; the using in ShowText
            // then disposes the form.
            this.Close();
        }

        private void OnLanguageChanged()
        {
            this.Text = LangEx.Get("ViewText");
            btnCopy.CustomText = LangEx.Get("Copy");
            btnClose.CustomText = LangEx.Get("Close");
        }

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
            this.txtText = new System.Windows.Forms.TextBox();
            this.btnCopy = new RoundButton2();
            this.btnClose = new RoundButton2();
            this.SuspendLayout();
            // 
            // txtText
            // 
            this.txtText.BackColor = Color.White;
            this.txtText.Location = new Point(24, 56);
            this.txtText.Multiline = true;
            this.txtText.Name = "txtText";
            this.txtText.ReadOnly = true;
            this.txtText.ScrollBars = ScrollBars.Vertical;
            this.txtText.Size = new Size(552, 320);
            this.txtText.TabIndex = 0;
            // 
            // btnCopy
            // 
            this.btnCopy.AutoWidth = false;
            this.btnCopy.CustomText = "Copy";
            this.btnCopy.Font = new Font("Microsoft YaHei UI", 9F);
            this.btnCopy.HoverImage = null;
            this.btnCopy.Location = new Point(348, 396);
            this.btnCopy.Name = "btnCopy";
            this.btnCopy.NormalImage = null;
            this.btnCopy.Size = new Size(100, 24);
            this.btnCopy.TabIndex = 1;
            this.btnCopy.Click += new EventHandler(this.btnCopy_Click);
            // 
            // btnClose
            // 
            this.btnClose.AutoWidth = false;
            this.btnClose.CustomText = "Close";
            this.btnClose.Font = new Font("Microsoft YaHei UI", 9F);
            this.btnClose.HoverImage = null;
            this.btnClose.Location = new Point(476, 396);
            this.btnClose.Name = "btnClose";
            this.btnClose.NormalImage = null;
            this.btnClose.Size = new Size(100, 24);
            this.btnClose.TabIndex = 2;
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            // 
            // TextViewerForm
            // 
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.ClientSize = new Size(600, 440);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnCopy);
            this.Controls.Add(this.txtText);
            this.Name = "TextViewerForm";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "View text";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
