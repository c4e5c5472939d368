/*
 * Grid row with a CustomSelected flag. The flag also drives the row's built-in Selected and, when
 * CustomCheckCellIndex names a custom check cell, that cell's check value. Changes to the flag
 * raise CustomSelectedChanged.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using System.Drawing.Imaging;

namespace Zenvitor.AudioRecorder.Controls
{
    public class DataGridViewCustomSelectRow : DataGridViewRow
    {
        #region CustomSelected
        bool customSelected;

        public bool CustomSelected
        {
            get { return this.customSelected; }
            set
            {
                if (this.customSelected != value)
                {
                    this.customSelected = value;
                    this.OnCustomSelectedChanged();
                }
                // Selected is set even when the flag is unchanged, so assigning the same value
                // again reselects a row the grid had deselected.
                this.Selected = value;
            }
        }

        public event EventHandler CustomSelectedChanged = (c, e) => { };

        private int customCheckCellIndex = -1;
        [DefaultValue(-1)]
        public int CustomCheckCellIndex
        {
            get { return customCheckCellIndex; }
            set { customCheckCellIndex = value; }
        }

        private void OnCustomSelectedChanged()
        {
            // At the default of -1, or with an index out of range, no cell is touched, but the
            // event still fires.
            if (this.CustomCheckCellIndex >= 0 && this.CustomCheckCellIndex < this.Cells.Count)
            {
                var checkCell = this.Cells[this.CustomCheckCellIndex] as DataGridViewCustomCheckCell;
                if (checkCell != null)
                {
                    checkCell.Value = this.CustomSelected ? DataGridViewCustomCheckCell.CHECKED : DataGridViewCustomCheckCell.UNCHECKED;
                }
            }
            this.CustomSelectedChanged(this, EventArgs.Empty);
        }
        #endregion


    }
}
