/*
 * Borderless popup with a vertical volume slider and a mute button, paired with a
 * VerticalVolumeTipBkg that it owns, keeps aligned around itself, and shows or hides along with
 * itself. Showing the popup loads the current playback volume into the slider. The slider and mute
 * button report through VolumeValueChanged and VolumeMutedChanged, and losing focus hides both
 * windows.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using Zenvitor.AudioRecorder.Controls;

namespace Zenvitor.AudioRecorder
{
    public class VerticalVolumeTip : Form
    {
        private const int MIN_VOLUME = 0;
        private const int MAX_VOLUME = 100;

        private bool muted = false;

        private System.ComponentModel.IContainer components = null;
        private VerticalTrackBar trackbar;
        private ImageButton btnMute;

        public int VolumeValue
        {
            get
            {
                return this.trackbar.Value;
            }
            set
            {
                // Values are clamped to 0–100 before reaching the slider, so 150 becomes 100 and
                // -5 becomes 0.
                int newValue = value < MIN_VOLUME ? MIN_VOLUME : value > MAX_VOLUME ? MAX_VOLUME : value;
                this.trackbar.Value = newValue;
            }
        }

        [DefaultValue(false)]
        public bool Muted
        {
            get
            {
                return muted;
            }
            set
            {
                // The mute image swaps and VolumeMutedChanged fires only on a real change; this
                // class does not alter the volume itself.
                if (this.muted != value)
                {
                    this.muted = value;

                    SetMuteButtonStyle(muted);

                    VolumeMutedChanged.Invoke(this, EventArgs.Empty);
                }
            }
        }

        public new Size Size
        {
            get { return base.Size; }
            set
            {
                // Any assigned size is ignored; the window is always set to the scaled 26×102.
                base.Size = DpiHelper.GetScaledSize(26, 102);
            }
        }

        public event EventHandler VolumeValueChanged = new EventHandler((_a, _b) => { });
        public event EventHandler VolumeMutedChanged = new EventHandler((_a, _b) => { });

        private VerticalVolumeTipBkg bkgForm = new VerticalVolumeTipBkg();

        public VerticalVolumeTip()
        {
            InitializeComponent();
            this.Visible = false;
            // As an owned form, the background is shown in front of this form, but it paints only
            // edge strips, so the controls stay visible through its middle.
            this.bkgForm.Owner = this;
        }

        public void SetLocation(Point bottomCenter)
        {
            // Lifts the popup by the background's bottom padding so that the background's bottom
            // edge lands on the given point. Unscaled, with Y = 400 the popup top is 286, and the
            // 118-high background starts 4 higher at 282 and ends at 400.
            this.Location = new Point(bottomCenter.X - this.Width / 2, bottomCenter.Y - VerticalVolumeTipBkg.ToOwnerPadding.Bottom - this.Height);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            this.Size = DpiHelper.GetScaledSize(26, 102);
            SetMuteButtonStyle(false);
        }

        protected override void OnLocationChanged(EventArgs e)
        {
            base.OnLocationChanged(e);

            // Keeps the background offset up and left by its padding whenever the popup moves.
            bkgForm.Location = new Point(this.Location.X - VerticalVolumeTipBkg.ToOwnerPadding.Left, this.Location.Y - VerticalVolumeTipBkg.ToOwnerPadding.Top);
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);

            this.bkgForm.Visible = this.Visible;

            if(this.Visible)
            {
                VolumeValue = VolumeHelper.GetPlaybackVolume();
            }
        }

        protected override void OnDeactivate(EventArgs e)
        {
            base.OnDeactivate(e);
            // Clicking elsewhere hides the popup, and OnVisibleChanged then hides the background
            // too.
            this.Hide();
        }

        private void trackbar_ValueChanged(object sender, EventArgs e)
        {
            VolumeValueChanged.Invoke(this, EventArgs.Empty);
        }

        private void btnMute_Click(object sender, EventArgs e)
        {
            Muted = !Muted;
        }

        private void SetMuteButtonStyle(bool muted)
        {
            if (muted)
            {
                this.btnMute.SetImages(ResMgr.Table.PlayerVolumeMuteNormal
                    , ResMgr.Table.PlayerVolumeMuteHover
                    , ResMgr.Table.PlayerVolumeMuteDown);
            }
            else
            {
                this.btnMute.SetImages(ResMgr.Table.PlayerVolumeUnmuteNormal
                    , ResMgr.Table.PlayerVolumeUnmuteHover
                    , ResMgr.Table.PlayerVolumeUnmuteDown);
            }
        }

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
            this.btnMute = new ImageButton();
            this.trackbar = new VerticalTrackBar();
            this.SuspendLayout();
            // 
            // btnMute
            // 
            this.btnMute.BackColor = System.Drawing.Color.Transparent;
            this.btnMute.DisabledImage = null;
            this.btnMute.DownImage = null;
            this.btnMute.HoverImage = null;
            this.btnMute.Location = new System.Drawing.Point(5, 82);
            this.btnMute.Name = "btnMute";
            this.btnMute.NormalImage = null;
            this.btnMute.Size = new System.Drawing.Size(16, 16);
            this.btnMute.TabIndex = 1;
            this.btnMute.TooltipText = "";
            this.btnMute.Click += new System.EventHandler(this.btnMute_Click);
            // 
            // trackbar
            // 
            this.trackbar.BackColor = System.Drawing.Color.Transparent;
            this.trackbar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.trackbar.Location = new System.Drawing.Point(9, 4);
            this.trackbar.Name = "trackbar";
            this.trackbar.Size = new System.Drawing.Size(8, 72);
            this.trackbar.TabIndex = 0;
            this.trackbar.ValueChanged += new System.EventHandler(this.trackbar_ValueChanged);
            // 
            // VerticalVolumeTip
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(26, 102);
            this.Controls.Add(this.btnMute);
            this.Controls.Add(this.trackbar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "VerticalVolumeTip";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "VerticalVolumeTipcs";
            this.ResumeLayout(false);
        }
    }
}
