using System.Windows.Forms;
using System.Drawing;

namespace BRATEZA.RAMVControls
{
	/// <summary>
	/// This class will prevent any editing of the datagrid cell by not calling base.Edit
	/// as the base edit function creates a texxtbox for editing the cell. The idea over
	/// here is to not pass any data to base class but just display the datagridcell
	/// text. This will not allow editing the datagrid cell.
	/// </summary>
	public class RAMVDataGridActiveCellColumn : DataGridTextBoxColumn
	{
		/// <summary>
		/// intentionally provide an empty edit implementation here inorder to keep the dataGridCell
		/// uneditable. We do not need edit becase the purpose of this class is to allow selection of
		/// dataGridCell without editing the selected dataGridCell.
		/// </summary>
		protected override void Edit(CurrencyManager oCurrencyManager, int iRowNum, Rectangle bounds, bool readOnly, string instantText, bool cellIsVisible)
		{
			//do not do any thing here ..

		}	//Method

	}	//Class

}	//Namespace
