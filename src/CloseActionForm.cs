/*
 * Presets the two radio buttons from AppConfig.AppCloseToTray and fills in the localized texts. On
 * OK it writes the picked option back, turns the exit question off when the box is ticked, saves
 * the settings and sets the dialog result that closes the modal window. Cancel, by button or by
 * Escape through CancelButton, leaves the settings untouched.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Zenvitor.AudioRecorder.Controls;

namespace Zenvitor.AudioRecorder
{
    /// <summary>
    /// Asked when the main window is closed with AppExitConfirm on: exit, or minimise to the tray.
    /// OK stores the choice in AppConfig.AppCloseToTray (the main window then hides or exits), and
    /// "don't ask again" turns AppExitConfirm off. Cancel keeps the window open.
    /// </summary>
    public class CloseActionForm : PopupFrameForm
    {
        private Label lblTip;
        private RadioButton rdoTray;
        private RadioButton rdoExit;
        private CustomCheckBox chkDontAsk;
        private RoundButton2 btnOK;
        private RoundButton2 btnCancel;

        public CloseActionForm()
        {
            InitializeComponent();
            this.Font = Fonts.Font12;
            btnOK.ColorStyle = RoundButton2.ColorStyles.Blue;
            // Both radio buttons sit on the same form, so checking one clears the other and
            // exactly one mirrors the stored setting.
            rdoTray.Checked = AppConfig.AppCloseToTray;
            rdoExit.Checked = !AppConfig.AppCloseToTray;
            OnLanguageChanged();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            AppConfig.AppCloseToTray = rdoTray.Checked;
            if (chkDontAsk.IsChecked)
            {
                AppConfig.AppExitConfirm = false;
            }
            // The save comes before DialogResult is set, so it runs before the window closes and
            // the caller acts on the result.
            AppConfig.SaveConfigs();
            this.DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        private void OnLanguageChanged()
        {
            this.Text = App.Name;
            lblTip.Text = LangEx.Get("CloseActionTip");
            rdoTray.Text = LangEx.Get("MinimizeToTray");
            rdoExit.Text = LangEx.Get("Exit");
            chkDontAsk.CustomText = LangEx.Get("DonntAsk");
            btnOK.CustomText = LangEx.Get("OK");
            btnCancel.CustomText = LangEx.Get("Cancel");
        }

        private void InitializeComponent()
        {
            this.lblTip = new Label();
            this.rdoTray = new RadioButton();
            this.rdoExit = new RadioButton();
            this.chkDontAsk = new CustomCheckBox();
            this.btnOK = new RoundButton2();
            this.btnCancel = new RoundButton2();
            this.SuspendLayout();
            // 
            // lblTip
            // 
            this.lblTip.AutoSize = true;
            this.lblTip.Location = new Point(24, 56);
            this.lblTip.Name = "lblTip";
            // 
            // rdoTray
            // 
            this.rdoTray.AutoSize = true;
            this.rdoTray.Location = new Point(40, 86);
            this.rdoTray.Name = "rdoTray";
            this.rdoTray.TabIndex = 0;
            // 
            // rdoExit
            // 
            this.rdoExit.AutoSize = true;
            this.rdoExit.Location = new Point(40, 114);
            this.rdoExit.Name = "rdoExit";
            this.rdoExit.TabIndex = 1;
            // 
            // chkDontAsk
            // 
            this.chkDontAsk.AutoWidth = true;
            this.chkDontAsk.BackColor = Color.Transparent;
            this.chkDontAsk.Location = new Point(24, 150);
            this.chkDontAsk.Name = "chkDontAsk";
            this.chkDontAsk.Size = new Size(200, 24);
            this.chkDontAsk.TabIndex = 2;
            // 
            // btnOK
            // 
            this.btnOK.AutoWidth = false;
            this.btnOK.Location = new Point(160, 190);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(108, 24);
            this.btnOK.TabIndex = 3;
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.AutoWidth = false;
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(276, 190);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(108, 24);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // CloseActionForm
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(400, 230);
            this.Controls.Add(this.lblTip);
            this.Controls.Add(this.rdoTray);
            this.Controls.Add(this.rdoExit);
            this.Controls.Add(this.chkDontAsk);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Name = "CloseActionForm";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "CloseActionForm";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
