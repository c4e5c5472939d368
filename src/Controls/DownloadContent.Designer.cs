using System.Windows.Forms;

namespace Zenvitor.AudioRecorder.Controls
{
    partial class DownloadContent
    {
        private System.ComponentModel.IContainer components;
        private PanelEx pnlTop;
        private PanelEx pnlOper;
        private Panel pnlList;
        private RoundButton btnDownloading;
        private RoundButton btnCompleted;
        private CircleButton btnPlay;
        private CircleButton btnRemove;
        private CircleButton btnOpenFolder;
        private DataGridViewWithCustomSelect dgvDownloading;
        private DataGridViewPlayList dgvCompleted;
        private DataGridViewTextBoxColumn colName;
        private DataGridViewTextBoxColumn colArtist;
        private DataGridViewProcessColumn colProgress;
        private DataGridViewTextBoxColumn colSize;
        private DataGridViewTextBoxColumn colStatus;
        private DataGridViewLargeImageColumn colAction;
        private Timer timerRefresh;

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
            this.components = new System.ComponentModel.Container();
            this.pnlTop = new PanelEx();
            this.btnDownloading = new RoundButton();
            this.btnCompleted = new RoundButton();
            this.pnlOper = new PanelEx();
            this.btnPlay = new CircleButton();
            this.btnRemove = new CircleButton();
            this.btnOpenFolder = new CircleButton();
            this.pnlList = new Panel();
            this.dgvDownloading = new DataGridViewWithCustomSelect();
            this.dgvCompleted = new DataGridViewPlayList();
            this.colName = new DataGridViewTextBoxColumn();
            this.colArtist = new DataGridViewTextBoxColumn();
            this.colProgress = new DataGridViewProcessColumn();
            this.colSize = new DataGridViewTextBoxColumn();
            this.colStatus = new DataGridViewTextBoxColumn();
            this.colAction = new DataGridViewLargeImageColumn();
            this.timerRefresh = new Timer(this.components);
            this.pnlTop.SuspendLayout();
            this.pnlOper.SuspendLayout();
            this.pnlList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDownloading)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlTop
            // 
            this.pnlTop.BackColor = System.Drawing.Color.FromArgb(114, 190, 212);
            this.pnlTop.Controls.Add(this.btnDownloading);
            this.pnlTop.Controls.Add(this.btnCompleted);
            this.pnlTop.Dock = DockStyle.Top;
            this.pnlTop.Location = new System.Drawing.Point(0, 0);
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new System.Drawing.Size(888, 36);
            this.pnlTop.TabIndex = 0;
            // 
            // btnDownloading
            // 
            this.btnDownloading.BackColor = System.Drawing.Color.Transparent;
            this.btnDownloading.CheckedBackColor = System.Drawing.Color.FromArgb(61, 142, 166);
            this.btnDownloading.HoverBackColor = System.Drawing.Color.FromArgb(87, 166, 189);
            this.btnDownloading.HPadding = 16;
            this.btnDownloading.IsChecked = true;
            this.btnDownloading.Location = new System.Drawing.Point(24, 7);
            this.btnDownloading.Name = "btnDownloading";
            this.btnDownloading.NormalBackColor = System.Drawing.Color.Transparent;
            this.btnDownloading.Size = new System.Drawing.Size(120, 22);
            this.btnDownloading.TabIndex = 0;
            this.btnDownloading.RegionClick += new System.EventHandler(this.btnDownloading_RegionClick);
            // 
            // btnCompleted
            // 
            this.btnCompleted.BackColor = System.Drawing.Color.Transparent;
            this.btnCompleted.CheckedBackColor = System.Drawing.Color.FromArgb(61, 142, 166);
            this.btnCompleted.HoverBackColor = System.Drawing.Color.FromArgb(87, 166, 189);
            this.btnCompleted.HPadding = 16;
            this.btnCompleted.Location = new System.Drawing.Point(160, 7);
            this.btnCompleted.Name = "btnCompleted";
            this.btnCompleted.NormalBackColor = System.Drawing.Color.Transparent;
            this.btnCompleted.Size = new System.Drawing.Size(120, 22);
            this.btnCompleted.TabIndex = 1;
            this.btnCompleted.RegionClick += new System.EventHandler(this.btnCompleted_RegionClick);
            // 
            // pnlOper
            // 
            this.pnlOper.Controls.Add(this.btnPlay);
            this.pnlOper.Controls.Add(this.btnRemove);
            this.pnlOper.Controls.Add(this.btnOpenFolder);
            this.pnlOper.Dock = DockStyle.Bottom;
            this.pnlOper.Location = new System.Drawing.Point(0, 468);
            this.pnlOper.Name = "pnlOper";
            this.pnlOper.Size = new System.Drawing.Size(888, 60);
            this.pnlOper.TabIndex = 1;
            this.pnlOper.Paint += new PaintEventHandler(this.pnlOper_Paint);
            // 
            // btnPlay
            // 
            this.btnPlay.BackColor = System.Drawing.Color.Transparent;
            this.btnPlay.ImageSize = new System.Drawing.Size(34, 34);
            this.btnPlay.Location = new System.Drawing.Point(726, 12);
            this.btnPlay.Name = "btnPlay";
            this.btnPlay.Size = new System.Drawing.Size(34, 34);
            this.btnPlay.TabIndex = 0;
            this.btnPlay.RegionClick += new System.EventHandler(this.btnPlay_RegionClick);
            // 
            // btnRemove
            // 
            this.btnRemove.BackColor = System.Drawing.Color.Transparent;
            this.btnRemove.ImageSize = new System.Drawing.Size(34, 34);
            this.btnRemove.Location = new System.Drawing.Point(780, 12);
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Size = new System.Drawing.Size(34, 34);
            this.btnRemove.TabIndex = 1;
            this.btnRemove.RegionClick += new System.EventHandler(this.btnRemove_RegionClick);
            // 
            // btnOpenFolder
            // 
            this.btnOpenFolder.BackColor = System.Drawing.Color.Transparent;
            this.btnOpenFolder.ImageSize = new System.Drawing.Size(34, 34);
            this.btnOpenFolder.Location = new System.Drawing.Point(834, 12);
            this.btnOpenFolder.Name = "btnOpenFolder";
            this.btnOpenFolder.Size = new System.Drawing.Size(34, 34);
            this.btnOpenFolder.TabIndex = 2;
            this.btnOpenFolder.RegionClick += new System.EventHandler(this.btnOpenFolder_RegionClick);
            // 
            // columns of dgvDownloading (look set by InitGrid; weights 30:16:22:12:10:10)
            // 
            this.colName.FillWeight = 30F;
            this.colName.Name = "colName";
            this.colArtist.FillWeight = 16F;
            this.colArtist.Name = "colArtist";
            this.colProgress.FillWeight = 22F;
            this.colProgress.Name = "colProgress";
            this.colSize.FillWeight = 12F;
            this.colSize.Name = "colSize";
            this.colStatus.FillWeight = 10F;
            this.colStatus.Name = "colStatus";
            this.colAction.FillWeight = 10F;
            this.colAction.HeaderText = "";
            this.colAction.Name = "colAction";
            // 
            // dgvDownloading
            // 
            this.dgvDownloading.Name = "dgvDownloading";
            this.dgvDownloading.TabIndex = 0;
            // 
            // dgvCompleted
            // 
            this.dgvCompleted.Name = "dgvCompleted";
            this.dgvCompleted.TabIndex = 1;
            this.dgvCompleted.Visible = false;
            // 
            // pnlList
            // 
            this.pnlList.Controls.Add(this.dgvDownloading);
            this.pnlList.Controls.Add(this.dgvCompleted);
            this.pnlList.Dock = DockStyle.Fill;
            this.pnlList.Location = new System.Drawing.Point(0, 36);
            this.pnlList.Name = "pnlList";
            this.pnlList.Size = new System.Drawing.Size(888, 432);
            this.pnlList.TabIndex = 2;
            // 
            // timerRefresh
            // 
            this.timerRefresh.Interval = 500;
            this.timerRefresh.Tick += new System.EventHandler(this.timerRefresh_Tick);
            // 
            // DownloadContent
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.pnlList);
            this.Controls.Add(this.pnlOper);
            this.Controls.Add(this.pnlTop);
            this.Name = "DownloadContent";
            this.Size = new System.Drawing.Size(888, 528);
            this.pnlTop.ResumeLayout(false);
            this.pnlOper.ResumeLayout(false);
            this.pnlList.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvDownloading)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
