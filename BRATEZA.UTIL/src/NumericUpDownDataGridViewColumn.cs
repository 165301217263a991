/*
 * A grid column whose cells must be NumericUpDownDataGridViewCell, built either with default
 * settings or with a given increment and range.
 */
using System;
using System.Windows.Forms;

namespace BRATEZA.UTIL
{
    public class NumericUpDownDataGridViewColumn : DataGridViewColumn
    {
        public NumericUpDownDataGridViewColumn()
        {
            this.CellTemplate = new NumericUpDownDataGridViewCell();
        }

        /// <summary>
        /// The cell template receives increment, maximum and minimum in that order, so a call with
        /// (1, 100, 0) passes maximum 100 and minimum 0.
        /// </summary>
        public NumericUpDownDataGridViewColumn(int increment, int maximumValue, int minimumValue)
        {
            this.CellTemplate = new NumericUpDownDataGridViewCell(increment, maximumValue, minimumValue);
        }

        public override DataGridViewCell CellTemplate
        {
            get
            {
                return base.CellTemplate;
            }
            // Null or any NumericUpDownDataGridViewCell, including subclasses, is accepted; other
            // cell types throw InvalidCastException.
            set
            {
                // Ensure that the cell used for the template is a NumericUpDownDataGridViewCell. 
                if (value != null &&
                    !(value is NumericUpDownDataGridViewCell))
                {
                    throw new InvalidCastException();
                }
                base.CellTemplate = value;
            }
        }

    }
}
