using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace BRATEZA.UTIL
{
	/// <summary>
	/// The grid of the RPS result and list dialogs: a DataGrid that keeps the row of the current
	/// cell selected, notes a double click, and sizes its columns and rows to the texts they show.
	/// </summary>
	public class CRPSGridView : DataGrid
	{
		/// <summary>
		/// Row the selection logic last selected, -1 for none.
		/// </summary>
		private int m_iSelectedRow = -1;

		/// <summary>
		/// Set when the user double-clicks the grid.
		/// </summary>
		public bool DoubleClickPerformed { get; set; }

		/// <summary>
		/// The grid keeps one selected row in step with the current cell.
		/// </summary>
		public bool RowSelectionLogicEnabled { get; set; }

		/// <summary>
		/// The current cell's whole row is shown selected.
		/// </summary>
		public bool SelectFullRow { get; set; }

		/// <summary>
		/// Ends the update and selects the current row again.
		/// </summary>
		public new void EndInit()
		{
			base.EndInit();
			if (RowSelectionLogicEnabled)
			{
				SelectCurrentRow();
			}
		}

		protected override void OnCurrentCellChanged(EventArgs e)
		{
			base.OnCurrentCellChanged(e);
			if (RowSelectionLogicEnabled)
			{
				SelectCurrentRow();
			}
		}

		protected override void OnDoubleClick(EventArgs e)
		{
			DoubleClickPerformed = true;
			base.OnDoubleClick(e);
		}

		/// <summary>
		/// Widens each column to its header and its longest cell line.
		/// </summary>
		public void ResizeAllColums()
		{
			DataTable oTable = BoundTable();
			if (oTable == null)
			{
				return;
			}
			DataGridTableStyle oStyle = TableStyleOf(oTable);
			using (Graphics oGraphics = CreateGraphics())
			{
				foreach (DataGridColumnStyle oColumn in oStyle.GridColumnStyles)
				{
					if (!oTable.Columns.Contains(oColumn.MappingName))
					{
						continue;
					}
					float fWidth = oGraphics.MeasureString(oColumn.HeaderText, HeaderFont).Width;
					foreach (DataRow oRow in oTable.Rows)
					{
						if (oRow.RowState == DataRowState.Deleted)
						{
							continue;
						}
						foreach (string sLine in Convert.ToString(oRow[oColumn.MappingName]).Split('\n'))
						{
							fWidth = Math.Max(fWidth, oGraphics.MeasureString(sLine.TrimEnd('\r'), Font).Width);
						}
					}
					oColumn.Width = (int)Math.Ceiling(fWidth) + 8;
				}
			}
		}

		/// <summary>
		/// Makes the rows tall enough for the cell of oTable with the most lines.
		/// </summary>
		public void ResizeAllRows(DataTable oTable)
		{
			int iLines = 1;
			foreach (DataRow oRow in oTable.Rows)
			{
				if (oRow.RowState == DataRowState.Deleted)
				{
					continue;
				}
				foreach (object oValue in oRow.ItemArray)
				{
					iLines = Math.Max(iLines, Convert.ToString(oValue).TrimEnd('\r', '\n').Split('\n').Length);
				}
			}
			TableStyleOf(oTable).PreferredRowHeight = iLines * Font.Height + 4;
		}

		/// <summary>
		/// The table the grid shows: its DataSource as a table, a view of one, or a table of a data set.
		/// </summary>
		private DataTable BoundTable()
		{
			if (DataSource is DataTable)
			{
				return (DataTable)DataSource;
			}
			if (DataSource is DataView)
			{
				return ((DataView)DataSource).Table;
			}
			if (DataSource is DataSet && ((DataSet)DataSource).Tables.Contains(DataMember))
			{
				return ((DataSet)DataSource).Tables[DataMember];
			}
			return null;
		}

		/// <summary>
		/// The table style of oTable; one with a text column per data column is added when the grid has none,
		/// so that the widths and heights can be set.
		/// </summary>
		private DataGridTableStyle TableStyleOf(DataTable oTable)
		{
			if (TableStyles.Contains(oTable.TableName))
			{
				return TableStyles[oTable.TableName];
			}
			DataGridTableStyle oStyle = new DataGridTableStyle();
			oStyle.MappingName = oTable.TableName;
			oStyle.ReadOnly = ReadOnly;
			oStyle.AllowSorting = AllowSorting;
			oStyle.HeaderForeColor = HeaderForeColor;
			oStyle.RowHeadersVisible = RowHeadersVisible;
			foreach (DataColumn oDataColumn in oTable.Columns)
			{
				DataGridTextBoxColumn oColumn = new DataGridTextBoxColumn();
				oColumn.MappingName = oDataColumn.ColumnName;
				oColumn.HeaderText = oDataColumn.ColumnName;
				oStyle.GridColumnStyles.Add(oColumn);
			}
			TableStyles.Add(oStyle);
			return oStyle;
		}

		/// <summary>
		/// Takes the selection off the row selected before and, for SelectFullRow, selects the current one.
		/// </summary>
		private void SelectCurrentRow()
		{
			int iRows = (DataSource == null || BindingContext == null) ? 0 : BindingContext[DataSource, DataMember].Count;
			if (m_iSelectedRow >= 0 && m_iSelectedRow < iRows)
			{
				UnSelect(m_iSelectedRow);
			}
			m_iSelectedRow = -1;
			if (SelectFullRow && CurrentRowIndex >= 0 && CurrentRowIndex < iRows)
			{
				Select(CurrentRowIndex);
				m_iSelectedRow = CurrentRowIndex;
			}
		}
	}
}
