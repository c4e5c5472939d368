/*
 * Grid for the convert-file list, built on DataGridViewWithCustomSelect. The constructor applies
 * header colours and font from the resource table and turns on the header checkbox.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Zenvitor.AudioRecorder.Controls
{
    public partial class DataGridViewConvertFile : DataGridViewWithCustomSelect
    {
        public DataGridViewConvertFile()
        {
            InitializeComponent();
            LoadVisualStyle();
            this.HasHeaderCheckBox = true;
        }

        private void LoadVisualStyle()
        {
            this.headerCellStyle.BackColor = ResMgr.Table.PlayListHeaderBackColor;
            this.headerCellStyle.ForeColor = ResMgr.Table.PlayListHeaderForeColor;
            this.headerCellStyle.SelectionBackColor = ResMgr.Table.PlayListHeaderBackColor;
            this.headerCellStyle.SelectionForeColor = ResMgr.Table.PlayListHeaderForeColor;
            this.headerCellStyle.Font = Fonts.Font12;

            // Any existing header pen is disposed before a pen in the header back colour replaces
            // it.
            if (headerBackPen != null)
            {
                headerBackPen.Dispose();
            }
            headerBackPen = new Pen(ResMgr.Table.PlayListHeaderBackColor);
        }
    }
}
