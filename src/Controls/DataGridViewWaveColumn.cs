/*
 * A grid column whose cells must be DataGridViewWaveCell instances; its template setter rejects
 * any other cell type.
 */
using System.Windows.Forms;

namespace Zenvitor.AudioRecorder.Controls
{
    public class DataGridViewWaveColumn : DataGridViewTextBoxColumn
    {
        public DataGridViewWaveColumn():base()
        {
            CellTemplate = new DataGridViewWaveCell();
        }

        public override DataGridViewCell CellTemplate
        {
            get
            {
                return base.CellTemplate;
            }
            set
            {
                // A null template is allowed. IsAssignableFrom also accepts subclasses of the wave
                // cell.
                if (value != null && !typeof(DataGridViewWaveCell).IsAssignableFrom(value.GetType()))
                {
                    throw new System.Exception("DataGridViewWaveColumn must bind DataGridViewWaveCell");
                }

                base.CellTemplate = value;
            }
        }
    }
}
