using System.Windows.Forms;

namespace BRATEZA.UTIL
{
    /// <summary>
    /// Hosting the numeric up down within the grid view
    /// </summary>
    public class DataGridViewNumericUpDownColumn : DataGridViewColumn
    {
        /// <summary>
        /// create the constructor for the data grid view numeric up down
        /// </summary>
        public DataGridViewNumericUpDownColumn()
        {
            // create the base as data grid view numeric up down cell
            base.CellTemplate = new DataGridViewNumericUpDownCell();
        }

        /// <summary>
        /// Instructure arguments as a constructor
        /// </summary>
        /// <param name="increment">Increment value</param>
        /// <param name="maximum">Maximum value of the control</param>
        /// <param name="minimum">Minimum value of the control</param>
        public DataGridViewNumericUpDownColumn(int increment, int maximum, int minimum)
        {
            // create the base as data grid view numeric up down cell
            base.CellTemplate = new DataGridViewNumericUpDownCell(increment, maximum, minimum);
        }

        /// <summary>
        /// Implements cell template
        /// </summary>
        public override DataGridViewCell CellTemplate
        {
            // Hands back the template set in the constructor, or the last one accepted by the
            // setter.
            get
            {
                return base.CellTemplate;
            }

            // Only a DataGridViewNumericUpDownCell or a derived cell is accepted. A null value
            // passes through, so the template can still be cleared.
            set
            {
                // Ensure that the cell used for the template is a DataGridViewNumericUpDownCell.
                if (value != null && !(value is DataGridViewNumericUpDownCell))
                {
                    // A wrong cell type fails here, when it is assigned, rather than later when
                    // the grid copies the template into new rows.
                    throw new System.InvalidCastException("Value provided for CellTemplate must be of type DataGridViewNumericUpDownElements.DataGridViewNumericUpDownCell or derive from it.");
                }

                // set the value for base template
                base.CellTemplate = value;
            }
        }
    }
}
