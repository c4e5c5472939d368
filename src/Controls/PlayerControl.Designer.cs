using System.Windows.Forms;
namespace Zenvitor.AudioRecorder.Controls
{
    partial class PlayerControl
    {
        private System.ComponentModel.IContainer components;
        private ImageButton btnLast;
        private ImageButton btnNext;
        private ImageButton btnPlay;
        private CirclePictureBox picDisk;
        private PlayingProcssBar picProgress;
        private System.Windows.Forms.Label lblMusicTitle;
        private System.Windows.Forms.Label lblDuration;
        private ImageButton btnVolume;
        private ImageButton btnLove;
        private SizingGripper sizingGripper;
        private ImageButton btnPlayMode;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            picDisk = new CirclePictureBox();
            lblMusicTitle = new System.Windows.Forms.Label();
            lblDuration = new System.Windows.Forms.Label();
            btnLove = new ImageButton();
            btnVolume = new ImageButton();
            picProgress = new PlayingProcssBar();
            btnPlay = new ImageButton();
            btnNext = new ImageButton();
            btnLast = new ImageButton();
            sizingGripper = new SizingGripper();
            btnPlayMode = new ImageButton();
            ((System.ComponentModel.ISupportInitialize)picDisk).BeginInit();
            SuspendLayout();
            // 
            // picDisk
            // 
            picDisk.BackColor = System.Drawing.Color.Transparent;
            picDisk.Location = new System.Drawing.Point(272, 8);
            picDisk.Name = "picDisk";
            picDisk.Size = new System.Drawing.Size(48, 48);
            picDisk.TabIndex = 3;
            picDisk.TabStop = false;
            // 
            // lblMusicTitle
            // 
            lblMusicTitle.AutoEllipsis = true;
            lblMusicTitle.BackColor = System.Drawing.Color.Transparent;
            lblMusicTitle.Location = new System.Drawing.Point(344, 8);
            lblMusicTitle.Name = "lblMusicTitle";
            lblMusicTitle.Size = new System.Drawing.Size(238, 24);
            lblMusicTitle.TabIndex = 5;
            lblMusicTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblDuration
            // 
            lblDuration.BackColor = System.Drawing.Color.Transparent;
            lblDuration.Location = new System.Drawing.Point(588, 8);
            lblDuration.Name = "lblDuration";
            lblDuration.Size = new System.Drawing.Size(80, 24);
            lblDuration.TabIndex = 6;
            lblDuration.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnLove
            // 
            btnLove.BackColor = System.Drawing.Color.Transparent;
            btnLove.DisabledImage = null;
            btnLove.DownImage = null;
            btnLove.Enabled = false;
            btnLove.HoverImage = null;
            btnLove.Location = new System.Drawing.Point(733, 29);
            btnLove.Name = "btnLove";
            btnLove.NormalImage = null;
            btnLove.Size = new System.Drawing.Size(20, 20);
            btnLove.TabIndex = 8;
            btnLove.TooltipText = "";
            btnLove.Visible = false;
            btnLove.Click += btnLove_Click;
            // 
            // btnVolume
            // 
            btnVolume.BackColor = System.Drawing.Color.Transparent;
            btnVolume.DisabledImage = null;
            btnVolume.DownImage = null;
            btnVolume.HoverImage = null;
            btnVolume.Location = new System.Drawing.Point(689, 29);
            btnVolume.Name = "btnVolume";
            btnVolume.NormalImage = null;
            btnVolume.Size = new System.Drawing.Size(20, 20);
            btnVolume.TabIndex = 7;
            btnVolume.TooltipText = "";
            btnVolume.Click += btnVolume_Click;
            // 
            // picProgress
            // 
            picProgress.BackColor = System.Drawing.Color.Transparent;
            picProgress.Enabled = false;
            picProgress.Location = new System.Drawing.Point(344, 40);
            picProgress.MaxValue = 100;
            picProgress.Name = "picProgress";
            picProgress.ProcessValue = 0;
            picProgress.Seeking = false;
            picProgress.Size = new System.Drawing.Size(324, 8);
            picProgress.TabIndex = 4;
            picProgress.TabStop = false;
            picProgress.ProcessValueChanged += picProgress_ProcessValueChanged;
            // 
            // btnPlay
            // 
            btnPlay.BackColor = System.Drawing.Color.Transparent;
            btnPlay.DisabledImage = null;
            btnPlay.DownImage = null;
            btnPlay.HoverImage = null;
            btnPlay.Location = new System.Drawing.Point(78, 8);
            btnPlay.Name = "btnPlay";
            btnPlay.NormalImage = null;
            btnPlay.Size = new System.Drawing.Size(48, 48);
            btnPlay.TabIndex = 2;
            btnPlay.TooltipText = "";
            btnPlay.Click += btnPlay_Click;
            // 
            // btnNext
            // 
            btnNext.BackColor = System.Drawing.Color.Transparent;
            btnNext.DisabledImage = null;
            btnNext.DownImage = null;
            btnNext.HoverImage = null;
            btnNext.Location = new System.Drawing.Point(143, 16);
            btnNext.Name = "btnNext";
            btnNext.NormalImage = null;
            btnNext.Size = new System.Drawing.Size(33, 33);
            btnNext.TabIndex = 1;
            btnNext.TooltipText = "";
            btnNext.Click += btnNext_Click;
            // 
            // btnLast
            // 
            btnLast.BackColor = System.Drawing.Color.Transparent;
            btnLast.DisabledImage = null;
            btnLast.DownImage = null;
            btnLast.HoverImage = null;
            btnLast.Location = new System.Drawing.Point(28, 16);
            btnLast.Name = "btnLast";
            btnLast.NormalImage = null;
            btnLast.Size = new System.Drawing.Size(33, 33);
            btnLast.TabIndex = 0;
            btnLast.TooltipText = "";
            btnLast.Click += btnLast_Click;
            // 
            // sizingGripper
            // 
            sizingGripper.BackColor = System.Drawing.Color.Transparent;
            sizingGripper.Cursor = System.Windows.Forms.Cursors.SizeNWSE;
            sizingGripper.Location = new System.Drawing.Point(774, 54);
            sizingGripper.Name = "sizingGripper";
            sizingGripper.Size = new System.Drawing.Size(8, 8);
            sizingGripper.TabIndex = 9;
            // 
            // btnPlayMode
            // 
            btnPlayMode.BackColor = System.Drawing.Color.Transparent;
            btnPlayMode.DisabledImage = null;
            btnPlayMode.DownImage = null;
            btnPlayMode.HoverImage = null;
            btnPlayMode.Location = new System.Drawing.Point(206, 23);
            btnPlayMode.Name = "btnPlayMode";
            btnPlayMode.NormalImage = null;
            btnPlayMode.Size = new System.Drawing.Size(18, 18);
            btnPlayMode.TabIndex = 10;
            btnPlayMode.TooltipText = "";
            btnPlayMode.Click += btnPlayMode_Click;
            // 
            // PlayerControl
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            BackColor = System.Drawing.SystemColors.Control;
            Controls.Add(btnPlayMode);
            Controls.Add(sizingGripper);
            Controls.Add(btnLove);
            Controls.Add(btnVolume);
            Controls.Add(lblDuration);
            Controls.Add(lblMusicTitle);
            Controls.Add(picProgress);
            Controls.Add(picDisk);
            Controls.Add(btnPlay);
            Controls.Add(btnNext);
            Controls.Add(btnLast);
            DoubleBuffered = true;
            Name = "PlayerControl";
            Size = new System.Drawing.Size(784, 64);
            ((System.ComponentModel.ISupportInitialize)picDisk).EndInit();
            ResumeLayout(false);
        }

        #endregion
    }
}
