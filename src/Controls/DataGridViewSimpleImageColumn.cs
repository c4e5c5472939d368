/*
 * Column whose template is a DataGridViewSimpleImageCell; the CellTemplate setter rejects any
 * other cell type but still accepts null.
 */
using System;
using System.Windows.Forms;

namespace Zenvitor.AudioRecorder.Controls
{
    public class DataGridViewSimpleImageColumn : DataGridViewColumn
    {
        public DataGridViewSimpleImageColumn()
            : base(new DataGridViewSimpleImageCell())
        {
        }

        public override DataGridViewCell CellTemplate
        {
            get { return base.CellTemplate; }
            set
            {
                if (value != null && !(value is DataGridViewSimpleImageCell))
                {
                    throw new InvalidCastException("DataGridViewSimpleImageColumn must bind DataGridViewSimpleImageCell");
                }
                base.CellTemplate = value;
            }
        }
    }
}
