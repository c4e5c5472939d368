using System.Windows.Forms;

namespace Zenvitor.AudioRecorder.Controls
{
    partial class SearchContent
    {
        private System.ComponentModel.IContainer components;
        private PanelEx pnlTop;
        private RoundSearch searchBox;
        private Label lblInfo;
        private DataGridViewWithCustomSelect dgvResults;
        private DataGridViewTextBoxColumn colTitle;
        private DataGridViewTextBoxColumn colArtist;
        private DataGridViewTextBoxColumn colAlbum;
        private DataGridViewTextBoxColumn colDuration;
        private DataGridViewLargeImageColumn colAction;
        private ToolTip toolTip;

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
            this.searchBox = new RoundSearch();
            this.lblInfo = new Label();
            this.dgvResults = new DataGridViewWithCustomSelect();
            this.colTitle = new DataGridViewTextBoxColumn();
            this.colArtist = new DataGridViewTextBoxColumn();
            this.colAlbum = new DataGridViewTextBoxColumn();
            this.colDuration = new DataGridViewTextBoxColumn();
            this.colAction = new DataGridViewLargeImageColumn();
            this.toolTip = new ToolTip(this.components);
            this.pnlTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvResults)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlTop
            // 
            this.pnlTop.BackColor = System.Drawing.Color.FromArgb(114, 190, 212);
            this.pnlTop.Controls.Add(this.searchBox);
            this.pnlTop.Controls.Add(this.lblInfo);
            this.pnlTop.Dock = DockStyle.Top;
            this.pnlTop.Location = new System.Drawing.Point(0, 0);
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new System.Drawing.Size(888, 36);
            this.pnlTop.TabIndex = 0;
            // 
            // searchBox
            // 
            this.searchBox.AcceptReturn = true;
            this.searchBox.Location = new System.Drawing.Point(24, 6);
            this.searchBox.Name = "searchBox";
            this.searchBox.Size = new System.Drawing.Size(476, 24);
            this.searchBox.TabIndex = 0;
            this.searchBox.RegionClick += new System.EventHandler(this.searchBox_RegionClick);
            // 
            // lblInfo
            // 
            this.lblInfo.AutoSize = true;
            this.lblInfo.BackColor = System.Drawing.Color.Transparent;
            this.lblInfo.Location = new System.Drawing.Point(516, 10);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Size = new System.Drawing.Size(0, 17);
            this.lblInfo.TabIndex = 1;
            // 
            // columns (look set by InitGrid; weights 36:22:22:10:10)
            // 
            this.colTitle.FillWeight = 36F;
            this.colTitle.Name = "colTitle";
            this.colArtist.FillWeight = 22F;
            this.colArtist.Name = "colArtist";
            this.colAlbum.FillWeight = 22F;
            this.colAlbum.Name = "colAlbum";
            this.colDuration.FillWeight = 10F;
            this.colDuration.Name = "colDuration";
            this.colAction.FillWeight = 10F;
            this.colAction.HeaderText = "";
            this.colAction.Name = "colAction";
            // 
            // dgvResults
            // 
            this.dgvResults.Location = new System.Drawing.Point(0, 36);
            this.dgvResults.Name = "dgvResults";
            this.dgvResults.Size = new System.Drawing.Size(888, 492);
            this.dgvResults.TabIndex = 1;
            this.dgvResults.CellDoubleClick += new DataGridViewCellEventHandler(this.dgvResults_CellDoubleClick);
            // 
            // SearchContent
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.dgvResults);
            this.Controls.Add(this.pnlTop);
            this.Name = "SearchContent";
            this.Size = new System.Drawing.Size(888, 528);
            this.pnlTop.ResumeLayout(false);
            this.pnlTop.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvResults)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
