/*
 * Column whose template is a DataGridViewLargeImageCell; the CellTemplate setter rejects any other
 * cell type but still accepts null.
 */
using System;
using System.Windows.Forms;

namespace Zenvitor.AudioRecorder.Controls
{
    public class DataGridViewLargeImageColumn : DataGridViewColumn
    {
        public DataGridViewLargeImageColumn()
            : base(new DataGridViewLargeImageCell())
        {
        }

        public override DataGridViewCell CellTemplate
        {
            get { return base.CellTemplate; }
            set
            {
                if (value != null && !(value is DataGridViewLargeImageCell))
                {
                    throw new InvalidCastException("DataGridViewLargeImageColumn must bind DataGridViewLargeImageCell");
                }
                base.CellTemplate = value;
            }
        }
    }
}
