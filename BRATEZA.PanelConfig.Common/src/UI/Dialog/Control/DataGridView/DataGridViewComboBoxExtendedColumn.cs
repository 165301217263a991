/*
 * A combo-box column whose cell template is the extended cell, so its cells gray out disabled
 * selections and edit through the extended control.
 */
using System.Windows.Forms;

namespace BRATEZA.PanelConfig.Common.UI.Dialog.Control.DataGridView
{
    public class DataGridViewComboBoxExtendedColumn : DataGridViewComboBoxColumn
    {
        public override DataGridViewCell CellTemplate => base.CellTemplate;

        public DataGridViewComboBoxExtendedColumn()
        {
            base.CellTemplate = new DataGridViewComboBoxExtendedCell();
        }
    }
}
