/*
 * Shows a modal dialog that either collects an email address and code for RegisterMgr.Register or,
 * once registered, shows who the product is registered to. ShowForm keeps at most one dialog from
 * it open through a static field that is cleared when the dialog closes. The constructor sizes the
 * form for license-code-only mode and wires the handlers that enable Register. OnLoad applies
 * localized text and layout, then UpdateRegisteringStatus sets control visibility from the
 * registering flag. A successful registration shows a success dialog and closes with OK.
 */
using Zenvitor.AudioRecorder.Controls;
using System;
using System.Windows.Forms;
using System.Drawing;

namespace Zenvitor.AudioRecorder
{
    public partial class RegisterForm : PopupFrameForm
    {
        /// <summary>
        /// Dialog currently open from ShowForm, or null; while it is set, another ShowForm call
        /// only brings that dialog to the front.
        /// </summary>
        private static RegisterForm showingInstance;

        public static void ShowForm(Form owner)
        {
            if (showingInstance != null)
            {
                showingInstance.BringToFront();
                return;
            }

            try
            {
                using (var frm = new RegisterForm())
                {
                    showingInstance = frm;
                    frm.Owner = owner;
                    // Centers on the owner only when the owner exists, is visible and is not
                    // minimized; otherwise the dialog centers on the screen.
                    if (frm.Owner == null
                        || !frm.Owner.Visible
                        || frm.Owner.WindowState == FormWindowState.Minimized)
                    {
                        frm.StartPosition = FormStartPosition.CenterScreen;
                    }
                    else
                    {
                        frm.StartPosition = FormStartPosition.CenterParent;
                    }

                    frm.ShowDialog(owner);
                }
            }
            finally
            {
                // Runs even if ShowDialog throws, so a later ShowForm call can still open a new
                // dialog.
                showingInstance = null;
            }
        }

        /// <summary>
        /// True shows the entry fields and Register and Purchase; false shows the registered-for
        /// summary and the Change link. The constructor sets it to the opposite of IsRegistered.
        /// </summary>
        private bool registering = true;

        public RegisterForm()
        {
            InitializeComponent();

            LoadVisualStyles();

            lblRegisteredFor.MaximumSize = DpiHelper.GetScaledSize(412, 80);
            // Without the email row the form shrinks from 408 to 360 and the group box from 172 to
            // 124, the same 48 units, before DPI scaling.
            Height = DpiHelper.GetScaledValue(RegisterMgr.OnlyLicenseCode ? 360 : 408, ScaleXY.Y);
            gpbNote.Height = DpiHelper.GetScaledValue(RegisterMgr.OnlyLicenseCode ? 124 : 172, ScaleXY.Y);

            if (!RegisterMgr.OnlyLicenseCode)
            {
                // The email handler is attached only when an email is used. Neither handler trims,
                // so whitespace-only text enables Register, and btnRegister_Click then trims and
                // rejects it.
                txtEmail.TextChanged += (c, e) => btnRegister.Enabled = !string.IsNullOrEmpty(txtEmail.Text) && !string.IsNullOrEmpty(txtCode.Text);
            }
            txtCode.TextChanged += (c, e) => btnRegister.Enabled = (RegisterMgr.OnlyLicenseCode || !string.IsNullOrEmpty(txtEmail.Text)) && !string.IsNullOrEmpty(txtCode.Text);

            registering = !RegisterMgr.IsRegistered;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            OnLanguageChanged();

            UpdateRegisteringStatus();

            UpdateRegisterInfo();
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);

            if (txtEmail.Visible)
            {
                txtEmail.Focus();
            }
            else if (txtCode.Visible)
            {
                txtCode.Focus();
            }

            // Attached after the first focus so that when the Change link reveals the fields,
            // focus goes to the email box, or to the code box when the email box stays hidden.
            txtEmail.VisibleChanged += (c, g) => { if (txtEmail.Visible) { txtEmail.Focus(); } };
            txtCode.VisibleChanged += (c, h) => { if (txtCode.Visible && !txtEmail.Visible) { txtCode.Focus(); } };
        }

        #region UI events

        private void btnRegister_Click(object sender, EventArgs e)
        {
            string email = "";
            if (!RegisterMgr.OnlyLicenseCode)
            {
                email = txtEmail.Text.Trim();
                if (string.IsNullOrEmpty(email) || !email.Contains("@") || !email.Contains("."))
                {
                    MessageBoxForm.Show(LangEx.Get("InvalidEmail").Replace("[#NewLine#]", "\n"), LangEx.Get("Error"),
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }

            string code = txtCode.Text.Trim();
            if (string.IsNullOrEmpty(code))
            {
                MessageBoxForm.Show(LangEx.Get("InvalidCode"), LangEx.Get("Error"),
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // A rejected registration shows the same InvalidCode message as an empty code.
            if (!RegisterMgr.Register(email, code))
            {
                MessageBoxForm.Show(LangEx.Get("InvalidCode"), LangEx.Get("Error"),
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            using (var dlg = new RegisterSuccessForm())
            {
                dlg.ShowDialog();
            }

            // Setting DialogResult closes the modal dialog, which returns control to ShowDialog in
            // ShowForm.
            this.DialogResult = DialogResult.OK;
        }

        private void btnPurchase_Click(object sender, EventArgs e)
        {
            Account.DisplayPurchase("");
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        private void lnkChangeCode_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Only switches the view back to entry mode; the current registration stays until a
            // new code is registered.
            registering = true;
            UpdateRegisteringStatus();
        }

        private void pnlBottom_Paint(object sender, PaintEventArgs e)
        {
            using (var pen = new Pen(ResMgr.Table.ContentSeperatorColor))
            {
                // Draws a one-pixel line across the top edge of the bottom panel as a separator
                // from the content.
                e.Graphics.DrawLine(pen, 0, 0, pnlBottom.ClientRectangle.Width, 0);
            }
        }

        #endregion

        private void UpdateRegisteringStatus()
        {
            lblTip.Text = (registering ? LangEx.Get("RegisterredNote")
                : LangEx.Get("ThankYou"));
            // Chained assignments: the note, the email label and the email box are shown only
            // while registering with an email in use.
            lblNote.Visible = (lblEmail.Visible = txtEmail.Visible = (registering && !RegisterMgr.OnlyLicenseCode));
            lblCode.Visible = (txtCode.Visible = registering);
            if (RegisterMgr.OnlyLicenseCode)
            {
                // In code-only mode the code row moves up into the space the hidden email row
                // would use.
                lblCode.Top = DpiHelper.GetScaledValue(32, ScaleXY.Y);
                txtCode.Top = DpiHelper.GetScaledValue(64, ScaleXY.Y);
            }
            lnkChangeCode.Visible = (!registering);
            lblRegisteredFor.Visible = (picAward.Visible = (!registering));
            btnRegister.Visible = (btnPurchase.Visible = registering);
            if (registering)
            {
                btnCancel.CustomText = LangEx.Get("Cancel");
            }
            else
            {
                btnCancel.CustomText = LangEx.Get("OK");
            }
        }

        private void UpdateRegisterInfo()
        {
            // An empty label while unregistered; otherwise the placeholder in the localized text
            // is replaced by the email returned by RegisterMgr.
            lblRegisteredFor.Text = !RegisterMgr.IsRegistered ? "" : LangEx.Get("RegistredFor").Replace("[#email@email.com#]",
                RegisterMgr.GetRegisteredEmailShown());
        }

        private void LoadVisualStyles()
        {
            lblTip.Font = Fonts.Font14Bold;
            lblRegisteredFor.Font = Fonts.Font16;

            picIcon.Image = ResMgr.Table.RegisterIcon;
            picAward.Image = ResMgr.Table.RegisterAward;
        }

        private void UpdateLayout()
        {
            lblTip.Size = DpiHelper.GetScaledSize(436, 98);
            lnkChangeCode.Top = btnCancel.Top + (btnCancel.Height - lnkChangeCode.Height) / 2;

            // Leaves equal margins on both sides: with Left 12 and a client width of 584 the line
            // is 560 wide.
            lblSeperator.Width = ClientSize.Width - lblSeperator.Left * 2;
            lblSeperator.Height = 1;

            lblEmail.Size = lblCode.Size = DpiHelper.GetScaledSize(500, 24);

            var ptNoteBoxCenter = new Point(gpbNote.ClientRectangle.Left + gpbNote.ClientRectangle.Width / 2,
                gpbNote.ClientRectangle.Top + gpbNote.Height - gpbNote.ClientRectangle.Height / 2);
            // The award image and the label are centered as one group with a 4-pixel gap: an image
            // 23 wide and a label 200 wide give 227, so the image starts 113 left of center.
            int width = picAward.Width + lblRegisteredFor.PreferredWidth + 4;
            picAward.Left = ptNoteBoxCenter.X - width / 2;
            lblRegisteredFor.Left = picAward.Right + 4;
            picAward.Top = ptNoteBoxCenter.Y - picAward.Height / 2;
            lblRegisteredFor.Top = ptNoteBoxCenter.Y - lblRegisteredFor.PreferredHeight / 2;

            btnRegister.UpdateWidth();
            btnCancel.UpdateWidth();
            btnPurchase.UpdateWidth();

            const int MinWidth = 116;

            // Buttons are first sized to their text, then widened to at least 116 scaled units.
            int minWidth = DpiHelper.GetScaledValue(MinWidth, ScaleXY.X);
            foreach (var ctrl in new Control[] { btnRegister, btnCancel, btnPurchase })
            {
                if (ctrl.Width < minWidth)
                {
                    ctrl.Width = minWidth;
                }
            }

            const int Padding = 16;

            int scaledPadding = DpiHelper.GetScaledValue(Padding, ScaleXY.Y);

            // Buttons are placed from the right edge of the outer Width in the order Cancel,
            // Purchase, Register. With Width 600, a scaled padding of 16 and buttons 116 wide,
            // Left comes out as 452, 320 and 188.
            btnCancel.Left = Width - scaledPadding * 2 - btnCancel.Width;
            btnPurchase.Left = btnCancel.Left - scaledPadding - btnPurchase.Width;
            btnRegister.Left = btnPurchase.Left - scaledPadding - btnRegister.Width;
        }

        private void OnLanguageChanged()
        {
            Text = LangEx.Get("Register");
            // Repeats the tip choice from UpdateRegisteringStatus so that a language change
            // refreshes the tip in either mode.
            lblTip.Text = (registering ? LangEx.Get("RegisterredNote") : LangEx.Get("ThankYou"));
            lblNote.Text = LangEx.Get("CaseSensitive");
            lblEmail.Text = LangEx.Get("EmailAddress");
            lblCode.Text = LangEx.Get("RegistrationCode");
            btnRegister.CustomText = LangEx.Get("Register");
            btnPurchase.CustomText = LangEx.Get("OrderNow");
            lnkChangeCode.Text = LangEx.Get("ChangeLicense");
            // Reads OK once registered, because the button then only closes the dialog.
            btnCancel.CustomText = (registering ? LangEx.Get("Cancel") : LangEx.Get("OK"));
            UpdateRegisterInfo();
            UpdateLayout();
        }
    }
}
