namespace Zenvitor.AudioRecorder
{
    partial class AudioEditorForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlToolbar = new System.Windows.Forms.Panel();
            this.btnFile = new Zenvitor.AudioRecorder.Controls.ImageTextButton();
            this.btnEdit = new Zenvitor.AudioRecorder.Controls.ImageTextButton();
            this.btnTool = new Zenvitor.AudioRecorder.Controls.ImageTextButton();
            this.btnZoom = new Zenvitor.AudioRecorder.Controls.ImageTextButton();
            this.btnHelp = new Zenvitor.AudioRecorder.Controls.ImageTextButton();
            this.btnLoad = new Zenvitor.AudioRecorder.Controls.ImageTextButton();
            this.btnZoomIn = new Zenvitor.AudioRecorder.Controls.ImageButton();
            this.btnZoomOut = new Zenvitor.AudioRecorder.Controls.ImageButton();
            this.waveView = new Zenvitor.AudioRecorder.AudioEditorForm.WaveView();
            this.hsbView = new System.Windows.Forms.HScrollBar();
            this.pnlBottom = new System.Windows.Forms.Panel();
            this.btnPlayAll = new Zenvitor.AudioRecorder.Controls.ImageButton();
            this.btnPlaySel = new Zenvitor.AudioRecorder.Controls.ImageButton();
            this.btnPause = new Zenvitor.AudioRecorder.Controls.ImageButton();
            this.btnStop = new Zenvitor.AudioRecorder.Controls.ImageButton();
            this.lblTime = new System.Windows.Forms.Label();
            this.lblSelection = new System.Windows.Forms.Label();
            this.btnExport = new Zenvitor.AudioRecorder.Controls.ImageTextButton();
            this.pnlToolbar.SuspendLayout();
            this.pnlBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlToolbar
            // 
            this.pnlToolbar.BackColor = System.Drawing.Color.White;
            this.pnlToolbar.Controls.Add(this.btnFile);
            this.pnlToolbar.Controls.Add(this.btnEdit);
            this.pnlToolbar.Controls.Add(this.btnTool);
            this.pnlToolbar.Controls.Add(this.btnZoom);
            this.pnlToolbar.Controls.Add(this.btnHelp);
            this.pnlToolbar.Controls.Add(this.btnLoad);
            this.pnlToolbar.Controls.Add(this.btnZoomIn);
            this.pnlToolbar.Controls.Add(this.btnZoomOut);
            this.pnlToolbar.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlToolbar.Location = new System.Drawing.Point(0, 36);
            this.pnlToolbar.Name = "pnlToolbar";
            this.pnlToolbar.Size = new System.Drawing.Size(860, 44);
            this.pnlToolbar.TabIndex = 0;
            // 
            // btnFile
            // 
            this.btnFile.Location = new System.Drawing.Point(12, 12);
            this.btnFile.Name = "btnFile";
            this.btnFile.Size = new System.Drawing.Size(60, 20);
            this.btnFile.TabIndex = 0;
            this.btnFile.Click += new System.EventHandler(this.btnMenu_Click);
            // 
            // btnEdit
            // 
            this.btnEdit.Location = new System.Drawing.Point(84, 12);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(60, 20);
            this.btnEdit.TabIndex = 1;
            this.btnEdit.Click += new System.EventHandler(this.btnMenu_Click);
            // 
            // btnTool
            // 
            this.btnTool.Location = new System.Drawing.Point(156, 12);
            this.btnTool.Name = "btnTool";
            this.btnTool.Size = new System.Drawing.Size(60, 20);
            this.btnTool.TabIndex = 2;
            this.btnTool.Click += new System.EventHandler(this.btnMenu_Click);
            // 
            // btnZoom
            // 
            this.btnZoom.Location = new System.Drawing.Point(228, 12);
            this.btnZoom.Name = "btnZoom";
            this.btnZoom.Size = new System.Drawing.Size(60, 20);
            this.btnZoom.TabIndex = 3;
            this.btnZoom.Click += new System.EventHandler(this.btnMenu_Click);
            // 
            // btnHelp
            // 
            this.btnHelp.Location = new System.Drawing.Point(300, 12);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new System.Drawing.Size(60, 20);
            this.btnHelp.TabIndex = 4;
            this.btnHelp.Click += new System.EventHandler(this.btnMenu_Click);
            // 
            // btnLoad
            // 
            this.btnLoad.Location = new System.Drawing.Point(400, 12);
            this.btnLoad.Name = "btnLoad";
            this.btnLoad.Size = new System.Drawing.Size(90, 20);
            this.btnLoad.TabIndex = 5;
            this.btnLoad.Click += new System.EventHandler(this.btnLoad_Click);
            // 
            // btnZoomIn
            // 
            this.btnZoomIn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnZoomIn.Location = new System.Drawing.Point(780, 10);
            this.btnZoomIn.Name = "btnZoomIn";
            this.btnZoomIn.Size = new System.Drawing.Size(24, 24);
            this.btnZoomIn.TabIndex = 6;
            this.btnZoomIn.Click += new System.EventHandler(this.btnZoomIn_Click);
            // 
            // btnZoomOut
            // 
            this.btnZoomOut.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnZoomOut.Location = new System.Drawing.Point(816, 10);
            this.btnZoomOut.Name = "btnZoomOut";
            this.btnZoomOut.Size = new System.Drawing.Size(24, 24);
            this.btnZoomOut.TabIndex = 7;
            this.btnZoomOut.Click += new System.EventHandler(this.btnZoomOut_Click);
            // 
            // waveView
            // 
            this.waveView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.waveView.Location = new System.Drawing.Point(0, 80);
            this.waveView.Name = "waveView";
            this.waveView.Size = new System.Drawing.Size(860, 303);
            this.waveView.TabIndex = 1;
            this.waveView.SelectionChanged += new System.EventHandler(this.waveView_SelectionChanged);
            this.waveView.Resize += new System.EventHandler(this.waveView_Resize);
            // 
            // hsbView
            // 
            this.hsbView.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.hsbView.Location = new System.Drawing.Point(0, 383);
            this.hsbView.Name = "hsbView";
            this.hsbView.Size = new System.Drawing.Size(860, 17);
            this.hsbView.TabIndex = 2;
            this.hsbView.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hsbView_Scroll);
            // 
            // pnlBottom
            // 
            this.pnlBottom.BackColor = System.Drawing.Color.White;
            this.pnlBottom.Controls.Add(this.btnPlayAll);
            this.pnlBottom.Controls.Add(this.btnPlaySel);
            this.pnlBottom.Controls.Add(this.btnPause);
            this.pnlBottom.Controls.Add(this.btnStop);
            this.pnlBottom.Controls.Add(this.lblTime);
            this.pnlBottom.Controls.Add(this.lblSelection);
            this.pnlBottom.Controls.Add(this.btnExport);
            this.pnlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlBottom.Location = new System.Drawing.Point(0, 400);
            this.pnlBottom.Name = "pnlBottom";
            this.pnlBottom.Size = new System.Drawing.Size(860, 56);
            this.pnlBottom.TabIndex = 3;
            // 
            // btnPlayAll
            // 
            this.btnPlayAll.Location = new System.Drawing.Point(12, 12);
            this.btnPlayAll.Name = "btnPlayAll";
            this.btnPlayAll.Size = new System.Drawing.Size(32, 32);
            this.btnPlayAll.TabIndex = 0;
            this.btnPlayAll.Click += new System.EventHandler(this.btnPlayAll_Click);
            // 
            // btnPlaySel
            // 
            this.btnPlaySel.Location = new System.Drawing.Point(52, 12);
            this.btnPlaySel.Name = "btnPlaySel";
            this.btnPlaySel.Size = new System.Drawing.Size(32, 32);
            this.btnPlaySel.TabIndex = 1;
            this.btnPlaySel.Click += new System.EventHandler(this.btnPlaySel_Click);
            // 
            // btnPause
            // 
            this.btnPause.Location = new System.Drawing.Point(92, 12);
            this.btnPause.Name = "btnPause";
            this.btnPause.Size = new System.Drawing.Size(32, 32);
            this.btnPause.TabIndex = 2;
            this.btnPause.Click += new System.EventHandler(this.btnPause_Click);
            // 
            // btnStop
            // 
            this.btnStop.Location = new System.Drawing.Point(132, 12);
            this.btnStop.Name = "btnStop";
            this.btnStop.Size = new System.Drawing.Size(32, 32);
            this.btnStop.TabIndex = 3;
            this.btnStop.Click += new System.EventHandler(this.btnStop_Click);
            // 
            // lblTime
            // 
            this.lblTime.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.lblTime.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F);
            this.lblTime.Location = new System.Drawing.Point(180, 14);
            this.lblTime.Name = "lblTime";
            this.lblTime.Size = new System.Drawing.Size(260, 28);
            this.lblTime.TabIndex = 4;
            this.lblTime.Text = "00:00:00.000 / 00:00:00.000";
            this.lblTime.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblSelection
            // 
            this.lblSelection.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblSelection.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F);
            this.lblSelection.Location = new System.Drawing.Point(444, 14);
            this.lblSelection.Name = "lblSelection";
            this.lblSelection.Size = new System.Drawing.Size(292, 28);
            this.lblSelection.TabIndex = 5;
            this.lblSelection.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnExport
            // 
            this.btnExport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnExport.Location = new System.Drawing.Point(740, 12);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(100, 32);
            this.btnExport.TabIndex = 6;
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // AudioEditorForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(860, 456);
            this.Controls.Add(this.waveView);
            this.Controls.Add(this.hsbView);
            this.Controls.Add(this.pnlBottom);
            this.Controls.Add(this.pnlToolbar);
            this.Name = "AudioEditorForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Audio Editor";
            this.pnlToolbar.ResumeLayout(false);
            this.pnlBottom.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnlToolbar;
        private Zenvitor.AudioRecorder.Controls.ImageTextButton btnFile;
        private Zenvitor.AudioRecorder.Controls.ImageTextButton btnEdit;
        private Zenvitor.AudioRecorder.Controls.ImageTextButton btnTool;
        private Zenvitor.AudioRecorder.Controls.ImageTextButton btnZoom;
        private Zenvitor.AudioRecorder.Controls.ImageTextButton btnHelp;
        private Zenvitor.AudioRecorder.Controls.ImageTextButton btnLoad;
        private Zenvitor.AudioRecorder.Controls.ImageButton btnZoomIn;
        private Zenvitor.AudioRecorder.Controls.ImageButton btnZoomOut;
        private WaveView waveView;
        private System.Windows.Forms.HScrollBar hsbView;
        private System.Windows.Forms.Panel pnlBottom;
        private Zenvitor.AudioRecorder.Controls.ImageButton btnPlayAll;
        private Zenvitor.AudioRecorder.Controls.ImageButton btnPlaySel;
        private Zenvitor.AudioRecorder.Controls.ImageButton btnPause;
        private Zenvitor.AudioRecorder.Controls.ImageButton btnStop;
        private System.Windows.Forms.Label lblTime;
        private System.Windows.Forms.Label lblSelection;
        private Zenvitor.AudioRecorder.Controls.ImageTextButton btnExport;
    }
}
