/*
 * A grid column whose cells come from a DataGridViewIPAddressCell template set in the constructor.
 */
using System.Windows.Forms;


namespace BRATEZA.UTIL
{
    public class DataGridViewIPAddressColoum : DataGridViewColumn
    {
        public DataGridViewIPAddressColoum()
        {
            this.CellTemplate = new DataGridViewIPAddressCell();
        }


        public override DataGridViewCell CellTemplate
        {
            get
            {
                return base.CellTemplate;
            }
            // Null passes; any other template passes only when DataGridViewIPAddressCell can be
            // assigned to its runtime type, otherwise InvalidCastException is thrown.
            set
            {
                // Ensure that the cell used for the template is an IP address cell.
                if (value != null &&
                    !value.GetType().IsAssignableFrom(typeof(DataGridViewIPAddressCell)))
                {
                    throw new System.InvalidCastException("Must be a ipAddressCell");
                }
                base.CellTemplate = value;
            }
        }
    }

}
