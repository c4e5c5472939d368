/*
 * Popup with two vertical sliders, one for playback volume and one for recording volume, each with
 * a numeric label and a tooltip showing its percentage. The constructor loads the current volumes
 * while the initializing flag is set, so the handlers refresh labels and tooltips without writing
 * values back. After that, each slider move is applied through VolumeHelper. Which sliders are
 * usable depends on the number of audio inputs and, while recording, on the input in use. The
 * popup closes on deactivation.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Zenvitor.AudioRecorder.BaseForms;
using Zenvitor.AudioRecorder.Controls;
using Zenvitor.RecordAudio;
using log4net;

namespace Zenvitor.AudioRecorder
{
    public class RecVolumeForm : NoActiveShadowedForm
    {
        private IContainer components;
        private VerticalTrackBar tkbSysVolume;
        private VerticalTrackBar tkbMikeVolume;
        private Label lblSysVolume;
        private Label lblMikeVolume;
        private ToolTip toolTip;

        private ILog log = LogManager.GetLogger(typeof(RecVolumeForm));
        /// <summary>
        /// Stays true until the constructor finishes, so the volumes loaded in GetAudioVolume are
        /// displayed but not pushed back to the system.
        /// </summary>
        private bool initializing = true;
        /// <summary>
        /// Limits the BringToFront in OnMouseEnter to the first time the pointer enters the popup.
        /// </summary>
        private bool firstTimeEnter = true;
        public readonly Size TriSize = new Size(11, 10);
        public RecVolumeForm()
        {
            InitializeComponent();
            Font = Fonts.Font12;

            this.Padding = DpiHelper.GetScaledPadding(8, 8, 8, 8);

            RoundStyle = RoundStyle.All;
            SetAutoClose();

            GetAudioVolume();
            CheckAudioInputs();
            OnLanguageChanged();
            initializing = false;
        }
        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            if (firstTimeEnter)
            {
                BringToFront();
                firstTimeEnter = false;
            }
        }

        protected override void OnDeactivate(EventArgs e)
        {
            base.OnDeactivate(e);
            DoClose();
        }

        public override void OnPaintShadow(Graphics graphics, Rectangle bounds)
        {
            base.OnPaintShadow(graphics, bounds);
            graphics.DrawImage(Properties.Resources.main_menu_tri2, new Rectangle(bounds.Left + (bounds.Width - TriSize.Width) / 2, bounds.Bottom - TriSize.Height, TriSize.Width, TriSize.Height));
        }

        protected override void OnCreatingShadow()
        {
            base.OnCreatingShadow();
            // Keeps a bottom shadow band TriSize.Height tall, so the triangle drawn in
            // OnPaintShadow has room below the form.
            RequireShadowMargin(0, 0, 0, TriSize.Height);
        }
        #region 私有方法

        private void tkbSysVolume_ValueChanged(object sender, EventArgs e)
        {
            if (!initializing)
            {
                VolumeHelper.SetPlaybackVolume(tkbSysVolume.Value);
            }

            // The label and tooltip update even during initialization, so they match the loaded
            // volume.
            lblSysVolume.Text = tkbSysVolume.Value.ToString();
            UpdateVolumeTips();
        }

        private void tkbMikeVolume_ValueChanged(object sender, EventArgs e)
        {
            if (!initializing)
            {
                VolumeHelper.SetRecordingVolume(tkbMikeVolume.Value);
            }

            lblMikeVolume.Text = tkbMikeVolume.Value.ToString();
            UpdateVolumeTips();
        }

        private void CheckAudioInputs()
        {
            // The designer starts both sliders and labels disabled. With one input only the
            // microphone pair becomes usable, and with any count other than 1 or 3 both pairs stay
            // disabled.
            if (RecordEnv.AudioInputs.Length == 1)
            {
                tkbMikeVolume.Enabled = lblMikeVolume.Enabled = true;
            }
            else if (RecordEnv.AudioInputs.Length == 3)
            {
                // With three inputs, each pair is enabled when not recording, or when the
                // recording input covers it. Example: recording from System disables the
                // microphone slider, and recording from Mix enables both.
                tkbMikeVolume.Enabled = lblMikeVolume.Enabled = !RecordHelper.IsRecording || RecordEnv.UsingAudioInput == enumAudioInput.Microphone || RecordEnv.UsingAudioInput == enumAudioInput.Mix;
                tkbSysVolume.Enabled = lblSysVolume.Enabled = !RecordHelper.IsRecording || RecordEnv.UsingAudioInput == enumAudioInput.System || RecordEnv.UsingAudioInput == enumAudioInput.Mix;
            }
        }

        private void GetAudioVolume()
        {
            tkbSysVolume.Value = VolumeHelper.GetPlaybackVolume();
            tkbMikeVolume.Value = VolumeHelper.GetRecordingVolume();
        }

        private void UpdateLayout()
        {
            this.SuspendLayout();

            // Rescales both labels from their 31 by 18 design size for the current DPI.
            lblSysVolume.Size = lblMikeVolume.Size = DpiHelper.GetScaledSize(31, 18);

            this.ResumeLayout();
        }


        private void UpdateVolumeTips()
        {
            toolTip.ToolTipTitle = LangEx.Get("EditorVolume");
            // The tooltip shows the localized caption followed by the value, so a value of 75
            // appears as caption(75%).
            toolTip.SetToolTip(tkbSysVolume, string.Format("{0}({1}%)", LangEx.Get("RecordSystemSound"), tkbSysVolume.Value));
            toolTip.SetToolTip(tkbMikeVolume, string.Format("{0}({1}%)", LangEx.Get("RecordMicrophone"), tkbMikeVolume.Value));
        }

        private void OnLanguageChanged()
        {
            UpdateVolumeTips();
            UpdateLayout();
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            this.tkbSysVolume = new VerticalTrackBar();
            this.tkbMikeVolume = new VerticalTrackBar();
            this.lblSysVolume = new Label();
            this.lblMikeVolume = new Label();
            this.toolTip = new ToolTip(this.components);
            this.SuspendLayout();
            // 
            // tkbSysVolume
            // 
            this.tkbSysVolume.BackColor = Color.Transparent;
            this.tkbSysVolume.Cursor = Cursors.Hand;
            this.tkbSysVolume.Enabled = false;
            this.tkbSysVolume.Location = new Point(14, 6);
            this.tkbSysVolume.Name = "tkbSysVolume";
            this.tkbSysVolume.Size = new Size(11, 88);
            this.tkbSysVolume.TabIndex = 0;
            this.tkbSysVolume.Value = 50;
            this.tkbSysVolume.ValueChanged += new EventHandler(this.tkbSysVolume_ValueChanged);
            // 
            // tkbMikeVolume
            // 
            this.tkbMikeVolume.BackColor = Color.Transparent;
            this.tkbMikeVolume.Cursor = Cursors.Hand;
            this.tkbMikeVolume.Enabled = false;
            this.tkbMikeVolume.Location = new Point(44, 6);
            this.tkbMikeVolume.Name = "tkbMikeVolume";
            this.tkbMikeVolume.Size = new Size(11, 88);
            this.tkbMikeVolume.TabIndex = 1;
            this.tkbMikeVolume.Value = 50;
            this.tkbMikeVolume.ValueChanged += new EventHandler(this.tkbMikeVolume_ValueChanged);
            // 
            // lblSysVolume
            // 
            this.lblSysVolume.Enabled = false;
            this.lblSysVolume.Location = new Point(3, 98);
            this.lblSysVolume.Name = "lblSysVolume";
            this.lblSysVolume.Size = new Size(31, 18);
            this.lblSysVolume.TabIndex = 2;
            this.lblSysVolume.Text = "50";
            this.lblSysVolume.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblMikeVolume
            // 
            this.lblMikeVolume.Enabled = false;
            this.lblMikeVolume.Location = new Point(34, 98);
            this.lblMikeVolume.Name = "lblMikeVolume";
            this.lblMikeVolume.Size = new Size(31, 18);
            this.lblMikeVolume.TabIndex = 3;
            this.lblMikeVolume.Text = "50";
            this.lblMikeVolume.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // RecVolumeForm
            // 
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.BackColor = Color.White;
            this.ClientSize = new Size(68, 120);
            this.Controls.Add(this.lblMikeVolume);
            this.Controls.Add(this.lblSysVolume);
            this.Controls.Add(this.tkbMikeVolume);
            this.Controls.Add(this.tkbSysVolume);
            this.Name = "RecVolumeForm";
            this.Text = "RecVolumeForm";
            this.ResumeLayout(false);
        }
    }
}
