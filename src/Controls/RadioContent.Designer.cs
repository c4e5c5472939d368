using System.Windows.Forms;

namespace Zenvitor.AudioRecorder.Controls
{
    partial class RadioContent
    {
        private System.ComponentModel.IContainer components = null;
        private PanelEx pnlTop;
        private Label lblTitle;
        private DataGridViewWithCustomSelect dgvStations;
        private DataGridViewTextBoxColumn colName;
        private DataGridViewTextBoxColumn colGenre;
        private DataGridViewTextBoxColumn colCountry;
        private DataGridViewLargeImageColumn colAction;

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
            this.pnlTop = new PanelEx();
            this.lblTitle = new Label();
            this.dgvStations = new DataGridViewWithCustomSelect();
            this.colName = new DataGridViewTextBoxColumn();
            this.colGenre = new DataGridViewTextBoxColumn();
            this.colCountry = new DataGridViewTextBoxColumn();
            this.colAction = new DataGridViewLargeImageColumn();
            this.pnlTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvStations)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlTop
            // 
            this.pnlTop.BackColor = System.Drawing.Color.FromArgb(114, 190, 212);
            this.pnlTop.Controls.Add(this.lblTitle);
            this.pnlTop.Dock = DockStyle.Top;
            this.pnlTop.Location = new System.Drawing.Point(0, 0);
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new System.Drawing.Size(888, 36);
            this.pnlTop.TabIndex = 0;
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.BackColor = System.Drawing.Color.Transparent;
            this.lblTitle.Location = new System.Drawing.Point(24, 10);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(0, 17);
            this.lblTitle.TabIndex = 0;
            // 
            // columns (look set by InitGrid; weights 44:22:22:12)
            // 
            this.colName.FillWeight = 44F;
            this.colName.Name = "colName";
            this.colGenre.FillWeight = 22F;
            this.colGenre.Name = "colGenre";
            this.colCountry.FillWeight = 22F;
            this.colCountry.Name = "colCountry";
            this.colAction.FillWeight = 12F;
            this.colAction.HeaderText = "";
            this.colAction.Name = "colAction";
            // 
            // dgvStations
            // 
            this.dgvStations.Location = new System.Drawing.Point(0, 36);
            this.dgvStations.MultiSelect = false;
            this.dgvStations.Name = "dgvStations";
            this.dgvStations.Size = new System.Drawing.Size(888, 492);
            this.dgvStations.TabIndex = 1;
            this.dgvStations.CellDoubleClick += new DataGridViewCellEventHandler(this.dgvStations_CellDoubleClick);
            // 
            // RadioContent
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.dgvStations);
            this.Controls.Add(this.pnlTop);
            this.Name = "RadioContent";
            this.Size = new System.Drawing.Size(888, 528);
            this.pnlTop.ResumeLayout(false);
            this.pnlTop.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvStations)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
