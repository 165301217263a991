/*
 * Grid cell that stores its value as text and edits it in an ipAddressEditingControl, passing the
 * cell's formatted text to that control when editing starts.
 */
using System;
using System.Windows.Forms;

namespace BRATEZA.UTIL
{
	/// <summary>
	/// Cell of a DataGridViewIPAddressColoum: text shown in the grid, edited in an ipAddressEditingControl.
	/// </summary>
	public class DataGridViewIPAddressCell : DataGridViewTextBoxCell
	{
		public override Type EditType
		{
			get { return typeof(ipAddressEditingControl); }
		}

		public override Type ValueType
		{
			get { return typeof(string); }
		}

		public override void InitializeEditingControl(int rowIndex, object initialFormattedValue, DataGridViewCellStyle dataGridViewCellStyle)
		{
			base.InitializeEditingControl(rowIndex, initialFormattedValue, dataGridViewCellStyle);
			// The copy is skipped when the grid's editing control is of another type, and a null
			// or non-string value gives the control an empty string.
			if (DataGridView.EditingControl is ipAddressEditingControl oControl)
			{
				oControl.m_sIPAddress = initialFormattedValue as string ?? string.Empty;
			}
		}
	}
}
