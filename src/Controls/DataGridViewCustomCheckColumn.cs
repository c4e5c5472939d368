/*
 * Text-box column for DataGridViewCustomCheckCell checkboxes. The constructor installs that cell
 * as the template, and the CellTemplate setter limits which cells can replace it.
 */
using System;
using System.Windows.Forms;

namespace Zenvitor.AudioRecorder.Controls
{
    public class DataGridViewCustomCheckColumn : DataGridViewTextBoxColumn
    {
        public DataGridViewCustomCheckColumn()
        {
            base.CellTemplate = new DataGridViewCustomCheckCell();
        }

        public override DataGridViewCell CellTemplate
        {
            get
            {
                return base.CellTemplate;
            }
            set
            {
                // Accepts null, or a cell whose type is DataGridViewCustomCheckCell or one of its
                // base types. Anything else throws: a DataGridViewImageCell throws, and a
                // DataGridViewCustomCheckCell passes.
                if (value != null && !value.GetType().IsAssignableFrom(typeof(DataGridViewCustomCheckCell)))
                {
                    throw new Exception("DataGridViewCustomCheckColumn must bind DataGridViewCustomCheckCell");
                }
                base.CellTemplate = value;
            }
        }
    }
}
