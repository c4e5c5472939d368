using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Zenvitor.AudioRecorder
{
    public class AboutForm : PopupFrameForm
    {
        /// <summary>
        /// 获取正在显示的实例
        /// </summary>
        private static AboutForm showingInstance;

        /// <summary>
        /// 展示窗体
        /// </summary>
        /// <param name="owner"></param>
        public static void ShowForm(IWin32Window owner)
        {
            // A call made while the dialog is already open, for example from code running inside
            // its modal loop, raises the existing window and does not create a second one.
            if (showingInstance != null)
            {
                showingInstance.BringToFront();
                return;
            }

            try
            {
                AboutForm aboutForm = new AboutForm();
                // The instance is stored before ShowDialog because ShowDialog blocks until the
                // dialog closes. The field therefore marks the dialog as open for that whole time.
                showingInstance = aboutForm;

                // An owner that is not a Form leaves Owner null, which sends the dialog down the
                // centered-on-screen branch below.
                aboutForm.Owner = owner as Form;

                // The dialog is centered on the screen when there is no usable owner window, that
                // is, when the owner is missing, hidden or minimized.
                if (aboutForm.Owner == null || !aboutForm.Owner.Visible || aboutForm.Owner.WindowState == FormWindowState.Minimized)
                {
                    aboutForm.StartPosition = FormStartPosition.CenterScreen;
                    aboutForm.ShowDialog();
                }
                else
                {
                    aboutForm.StartPosition = FormStartPosition.CenterParent;
                    // The original IWin32Window is passed, not the cast Form, so ShowDialog
                    // receives whatever the caller supplied.
                    aboutForm.ShowDialog(owner);
                }
            }
            catch
            { }
            finally
            {
                // The field is cleared whether the dialog closed normally or an exception came
                // from construction or showing, so the next call builds a fresh instance.
                showingInstance = null;
            }
        }

        /// <summary>
        /// The constructor is private, so instances are created only through ShowForm.
        /// </summary>
        private AboutForm()
        {
            // 初始化UI
            InitializeComponent();
            // 初始化外观
            LoadVisualStyle();
        }

        /// <summary>
        /// 初始化语言<br />
        /// 初始化布局
        /// </summary>
        /// <param name="e"></param>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // This is only the first pass at visibility: ShowRegInfo, reached through
            // OnLanguageChanged, can hide the register button again.
            btnRegister.Visible = !RegisterMgr.IsRegistered;
            lnkHomePage.Visible = !App.IsLorroTraVersion;

            // This runs after the visibility settings above because ShowRegInfo may override
            // btnRegister.Visible.
            OnLanguageChanged();
        }

        /// <summary>
        /// 显示注册信息
        /// </summary>
        private void ShowRegInfo()
        {
            // In account mode, or when the program was started by unlimited, both the label and
            // the register button are hidden, whatever OnLoad decided.
            if (Account.UseAccount || Program.StartedByUnlimited)
            {
                lblReg.Visible = btnRegister.Visible = false;
            }
            else
            {
                // The label text is still filled in below even when App.ShowRegInfo keeps the
                // label hidden.
                lblReg.Visible = App.ShowRegInfo;

                if (RegisterMgr.IsRegistered)
                {
                    // The localized string contains a literal placeholder token, which is replaced
                    // with the shown form of the registered email.
                    lblReg.Text = LangEx.Get("RegistredFor").Replace("[#email@email.com#]", RegisterMgr.GetRegisteredEmailShown());
                }
                else
                {
                    lblReg.Text = LangEx.Get("Unregistered");
                }
            }
        }

        #region 事件处理函数及友元方法

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Setting DialogResult ends the modal loop started in ShowForm, which does not look at
            // the result.
            this.DialogResult = DialogResult.OK;
        }

        private void btnRegister_Click(object sender, EventArgs e)
        {
            // The register form is opened with no owner.
            RegisterForm.ShowForm(null);
        }

        private void lnkHomePage_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Only reachable when the link is visible, which OnLoad allows only if
            // App.IsLorroTraVersion is false.
            FileManager.OpenWebUrl(Urls.PruductPage);
        }
        #endregion
        #region 初始化布局及外观
        /// <summary>
        /// 初始化外观
        /// </summary>
        private void LoadVisualStyle()
        {
            // 字体
            lblName.Font = Fonts.Font18Bold;

            lnkHomePage.Font = Fonts.Font12Italic;
            btnRegister.Font = Fonts.Font12;

            // 颜色
            lnkHomePage.LinkColor = lnkHomePage.VisitedLinkColor = lnkHomePage.ActiveLinkColor = lnkHomePage.ForeColor = ResMgr.Table.ContentHighlightColor;

            picLogo.Image = ResMgr.Table.AboutLogo;
        }

        /// <summary>
        /// 初始化界面布局
        /// </summary>
        private void UpdateLayout()
        {
            // Each text control's Top is set from the Bottom of the control above it. A control
            // hidden by OnLoad or ShowRegInfo still keeps its slot, because its Bottom is used
            // regardless of Visible.
            this.SuspendLayout();

            // logo图片的尺寸
            picLogo.Size = DpiHelper.GetScaledSize(154, 124);

            int vInterval = DpiHelper.GetScaledValue(8, ScaleXY.Y);
            
            // lblProductName
            lblName.Top = picLogo.Top;

            // lblVersion
            lblVersion.Top = lblName.Bottom + vInterval;

            // lblCopyright
            lblCopyright.Top = lblVersion.Bottom + vInterval * 3 / 2;

            // lnkHomePage
            lnkHomePage.Top = lblCopyright.Bottom + vInterval;

            // lblReg
            lblReg.Top = lnkHomePage.Bottom + vInterval;

            // The picture box is resized to a scaled 154x124, while the designer value is 154x154.
            this.ResumeLayout();
        }
        #endregion

        #region 语言相关
        private void OnLanguageChanged()
        {
            this.Text = LangEx.Get("About");

            lblName.Text = App.Name;
            lblVersion.Text = App.Version;
            lblCopyright.Text = App.Copyright;

            btnRegister.CustomText = LangEx.Get("Register");

            btnOK.CustomText = LangEx.Get("OK");

            ShowRegInfo();

            // Layout runs last because the AutoSize labels only reach their final height after
            // their text is set.
            UpdateLayout();
        }
        #endregion

        #region 窗体设计器生成的代码
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.PictureBox picLogo;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.Label lblVersion;
        private System.Windows.Forms.Label lblCopyright;
        private System.Windows.Forms.Label lblReg;
        private System.Windows.Forms.LinkLabel lnkHomePage;
        private Zenvitor.AudioRecorder.Controls.RoundButton2 btnOK;
        private Zenvitor.AudioRecorder.Controls.RoundButton2 btnRegister;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The positions set here are replaced by UpdateLayout at load. btnOK is also the
        /// CancelButton, with a designer DialogResult of Cancel.
        /// </summary>
        private void InitializeComponent()
        {
            this.picLogo = new System.Windows.Forms.PictureBox();
            this.lblName = new System.Windows.Forms.Label();
            this.lblVersion = new System.Windows.Forms.Label();
            this.lblCopyright = new System.Windows.Forms.Label();
            this.lblReg = new System.Windows.Forms.Label();
            this.lnkHomePage = new System.Windows.Forms.LinkLabel();
            this.btnOK = new Zenvitor.AudioRecorder.Controls.RoundButton2();
            this.btnRegister = new Zenvitor.AudioRecorder.Controls.RoundButton2();
            ((System.ComponentModel.ISupportInitialize)(this.picLogo)).BeginInit();
            this.SuspendLayout();
            // 
            // picLogo
            // 
            this.picLogo.Location = new System.Drawing.Point(50, 64);
            this.picLogo.Name = "picLogo";
            this.picLogo.Size = new System.Drawing.Size(154, 154);
            this.picLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picLogo.TabIndex = 0;
            this.picLogo.TabStop = false;
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Location = new System.Drawing.Point(234, 64);
            this.lblName.MaximumSize = new System.Drawing.Size(380, 300);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(163, 17);
            this.lblName.TabIndex = 1;
            this.lblName.Text = "Streaming Audio Recorder";
            // 
            // lblVersion
            // 
            this.lblVersion.AutoSize = true;
            this.lblVersion.Location = new System.Drawing.Point(236, 90);
            this.lblVersion.MaximumSize = new System.Drawing.Size(380, 300);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Size = new System.Drawing.Size(43, 17);
            this.lblVersion.TabIndex = 2;
            this.lblVersion.Text = "V4.0.0";
            // 
            // lblCopyright
            // 
            this.lblCopyright.AutoSize = true;
            this.lblCopyright.Location = new System.Drawing.Point(236, 116);
            this.lblCopyright.MaximumSize = new System.Drawing.Size(380, 300);
            this.lblCopyright.Name = "lblCopyright";
            this.lblCopyright.Size = new System.Drawing.Size(65, 17);
            this.lblCopyright.TabIndex = 3;
            this.lblCopyright.Text = "Copyright";
            // 
            // lblReg
            // 
            this.lblReg.AutoSize = true;
            this.lblReg.Location = new System.Drawing.Point(236, 168);
            this.lblReg.MaximumSize = new System.Drawing.Size(380, 300);
            this.lblReg.Name = "lblReg";
            this.lblReg.Size = new System.Drawing.Size(65, 17);
            this.lblReg.TabIndex = 4;
            this.lblReg.Text = "Copyright";
            // 
            // lnkHomePage
            // 
            this.lnkHomePage.AutoSize = true;
            this.lnkHomePage.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.lnkHomePage.Location = new System.Drawing.Point(236, 142);
            this.lnkHomePage.MaximumSize = new System.Drawing.Size(380, 300);
            this.lnkHomePage.Name = "lnkHomePage";
            this.lnkHomePage.Size = new System.Drawing.Size(73, 17);
            this.lnkHomePage.TabIndex = 5;
            this.lnkHomePage.TabStop = true;
            this.lnkHomePage.Text = "Homepage";
            this.lnkHomePage.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkHomePage_LinkClicked);
            // 
            // btnOK
            // 
            this.btnOK.AutoWidth = false;
            this.btnOK.ColorStyle = Zenvitor.AudioRecorder.Controls.RoundButton2.ColorStyles.Blue;
            this.btnOK.CustomText = "OK";
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnOK.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.btnOK.HoverImage = null;
            this.btnOK.Location = new System.Drawing.Point(436, 228);
            this.btnOK.Name = "btnOK";
            this.btnOK.NormalImage = null;
            this.btnOK.Size = new System.Drawing.Size(136, 24);
            this.btnOK.TabIndex = 6;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnRegister
            // 
            this.btnRegister.AutoWidth = false;
            this.btnRegister.BackColor = System.Drawing.Color.Transparent;
            this.btnRegister.ColorStyle = Zenvitor.AudioRecorder.Controls.RoundButton2.ColorStyles.CobaltBlue;
            this.btnRegister.CustomText = "Register";
            this.btnRegister.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F);
            this.btnRegister.HoverImage = null;
            this.btnRegister.Location = new System.Drawing.Point(236, 228);
            this.btnRegister.Name = "btnRegister";
            this.btnRegister.NormalImage = null;
            this.btnRegister.Size = new System.Drawing.Size(136, 24);
            this.btnRegister.Solid = true;
            this.btnRegister.TabIndex = 7;
            this.btnRegister.Click += new System.EventHandler(this.btnRegister_Click);
            // 
            // AboutForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.btnOK;
            this.ClientSize = new System.Drawing.Size(624, 276);
            this.Controls.Add(this.btnRegister);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.lnkHomePage);
            this.Controls.Add(this.lblReg);
            this.Controls.Add(this.lblCopyright);
            this.Controls.Add(this.lblVersion);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.picLogo);
            this.Name = "AboutForm";
            this.Text = "About";
            ((System.ComponentModel.ISupportInitialize)(this.picLogo)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
