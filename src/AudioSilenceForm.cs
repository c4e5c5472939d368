/*
 * Asks for a silence length in milliseconds and returns it in SilenceLengthMS when the user
 * presses OK. The tip label wraps within a scaled maximum size, and each change in its size
 * restacks the spinner and buttons below it and resizes the form to fit.
 */
using System;
using System.Timers;
using System.Windows.Forms;
using Zenvitor.AudioRecorder.Controls;
using Zenvitor;
using Zenvitor.CommUtilities;
using Zenvitor.AudioEditor;

namespace Zenvitor.AudioRecorder
{
    public partial class AudioSilenceForm : PopupFrameForm
    {
        /// <summary>
        /// Defaults to 1000 and is overwritten only by OK, so after Cancel it keeps its earlier
        /// value.
        /// </summary>
        public long SilenceLengthMS { get; set; }

        public AudioSilenceForm()
        {
            InitializeComponent();
            // Limits the auto-sized tip so long translated text wraps, which changes its height
            // and fires lblTip_SizeChanged.
            this.lblTip.MaximumSize = DpiHelper.GetScaledSize(300, 100);
            btnOK.ColorStyle = RoundButton2.ColorStyles.Blue;
            SilenceLengthMS = 1000;

            OnLanguageChanged();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            UpdateLayout();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // The spinner's designer range of 1 to 999999 keeps this value positive.
            this.SilenceLengthMS = (long)this.nudLength.Value;
            this.DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        private void lblTip_SizeChanged(object sender, EventArgs e)
        {
            UpdateLayout();
        }

        private void UpdateLayout()
        {
            this.SuspendLayout();

            // At 96 DPI the offset is 16: a tip ending at 69 puts the spinner at 77, the buttons
            // 16 px below it, and the form 16 px below the buttons.
            int offset = DpiHelper.GetScaledValue(16, ScaleXY.Y);
            int top = this.lblTip.Bottom + offset / 2;
            this.nudLength.Top = top;
            top += this.nudLength.PreferredHeight + offset;

            this.btnOK.Top = this.btnCancel.Top = top;
            top += this.btnOK.Height + offset;
            this.Height = top;

            this.ResumeLayout();
        }

        private void OnLanguageChanged()
        {
            this.Text = LangEx.Get("EditorTitle");
            this.lblTip.Text = LangEx.Get("EditorEnterSilenceLength");
            this.btnOK.CustomText = LangEx.Get("OK");
            this.btnCancel.CustomText = LangEx.Get("Cancel");
        }
    }
}
