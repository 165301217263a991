using System;
using System.Windows.Forms;

namespace BRATEZA.UTIL
{
	/// <summary>
	/// Cell of a DataGridViewNumericUpDownColumn, edited in a DataGridViewNumericUpDownEditingControl
	/// with the increment and limits given to the column.
	/// </summary>
	public class DataGridViewNumericUpDownCell : DataGridViewTextBoxCell
	{
		private int m_iIncrement = 1;

		private int m_iMaximum = 100;

		private int m_iMinimum = 0;

		public DataGridViewNumericUpDownCell()
		{
		}

		public DataGridViewNumericUpDownCell(int increment, int maximum, int minimum)
		{
			m_iIncrement = increment;
			m_iMaximum = maximum;
			m_iMinimum = minimum;
		}

		public override Type EditType
		{
			get { return typeof(DataGridViewNumericUpDownEditingControl); }
		}

		public override Type ValueType
		{
			get { return base.ValueType ?? typeof(decimal); }
		}

		public override object Clone()
		{
			DataGridViewNumericUpDownCell oCell = (DataGridViewNumericUpDownCell)base.Clone();
			oCell.m_iIncrement = m_iIncrement;
			oCell.m_iMaximum = m_iMaximum;
			oCell.m_iMinimum = m_iMinimum;
			return oCell;
		}

		public override void InitializeEditingControl(int rowIndex, object initialFormattedValue, DataGridViewCellStyle dataGridViewCellStyle)
		{
			base.InitializeEditingControl(rowIndex, initialFormattedValue, dataGridViewCellStyle);
			if (DataGridView.EditingControl is DataGridViewNumericUpDownEditingControl oControl)
			{
				oControl.Increment = m_iIncrement;
				oControl.Maximum = m_iMaximum;
				oControl.Minimum = m_iMinimum;
				if (decimal.TryParse(initialFormattedValue as string, out decimal dValue))
				{
					oControl.Value = Math.Max(oControl.Minimum, Math.Min(oControl.Maximum, dValue));
				}
			}
		}
	}
}
