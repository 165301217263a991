using System.Collections;
using System.Windows.Forms;

namespace BRATEZA.PanelConfig.Common
{
	/// <summary>
	/// The grid of the set-security dialogs (CGenericSecurityDlg and its kinds): one row per
	/// property shown for a node, with the minimum security level needed to change it. The levels
	/// are kept, per property name, in the node type's field security list
	/// (IDefaultConfigurationNode.m_oSecuritySetting, entries property name -> level).
	/// </summary>
	public class CSetSecurityDataGrid
	{
		private const string PropertyColumn = "Property";

		private const string LevelColumn = "Level";

		private readonly IEnvironment m_oEnv;

		private IConfigurationNode m_oTreeNode;

		/// <summary>Property name -> display name.</summary>
		private SortedList m_oDisplayAndPropertyMapping;

		public CSetSecurityDataGrid(IEnvironment oEnv)
		{
			m_oEnv = oEnv;
			SetSecurityDataGrid = new DataGridView
			{
				AllowUserToAddRows = false,
				AllowUserToDeleteRows = false,
				RowHeadersVisible = false,
				Dock = DockStyle.Top,
				AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill,
			};
			SetSecurityDataGrid.Columns.Add(PropertyColumn, string.Empty);
			SetSecurityDataGrid.Columns[PropertyColumn].Visible = false;
			SetSecurityDataGrid.Columns.Add("Name", "Name");
			SetSecurityDataGrid.Columns["Name"].ReadOnly = true;
			SetSecurityDataGrid.Columns.Add(LevelColumn, "Security level");
		}

		public DataGridView SetSecurityDataGrid { get; }

		/// <summary>
		/// The control mapping is not needed by the grid; the extra grids pass none.
		/// </summary>
		public void SetAttributes(IConfigurationNode oTreeNode, SortedList oDisplayAndPropertyMapping, SortedList oPropertyAndControlMapping)
		{
			m_oTreeNode = oTreeNode;
			m_oDisplayAndPropertyMapping = oDisplayAndPropertyMapping ?? new SortedList();
		}

		public void PopulateDataGrid()
		{
			SetSecurityDataGrid.Rows.Clear();
			ArrayList oSettings = m_oTreeNode.m_oDefaultNode.m_oSecuritySetting;
			for (int i = 0; i < m_oDisplayAndPropertyMapping.Count; i++)
			{
				string sProperty = m_oDisplayAndPropertyMapping.GetKey(i).ToString();
				object oLevel = null;
				foreach (DictionaryEntry oEntry in oSettings)
				{
					if ((string)oEntry.Key == sProperty)
					{
						oLevel = oEntry.Value;
					}
				}
				SetSecurityDataGrid.Rows.Add(sProperty, m_oDisplayAndPropertyMapping.GetByIndex(i)?.ToString(), oLevel?.ToString() ?? string.Empty);
			}
			SetSecurityDataGrid.Height = SetSecurityDataGrid.ColumnHeadersHeight + SetSecurityDataGrid.Rows.GetRowsHeight(DataGridViewElementStates.Visible) + 2;
		}

		/// <summary>
		/// Writes the levels back; false, with nothing written, while a level is not a whole
		/// number (an empty level removes the property's setting).
		/// </summary>
		public bool SaveGridData()
		{
			SetSecurityDataGrid.EndEdit();
			SortedList oLevels = new SortedList();
			foreach (DataGridViewRow oRow in SetSecurityDataGrid.Rows)
			{
				string sLevel = oRow.Cells[LevelColumn].Value?.ToString().Trim() ?? string.Empty;
				if (sLevel.Length == 0)
				{
					oLevels[oRow.Cells[PropertyColumn].Value.ToString()] = null;
					continue;
				}
				if (!int.TryParse(sLevel, out int iLevel) || iLevel < 0)
				{
					SetSecurityDataGrid.CurrentCell = oRow.Cells[LevelColumn];
					return false;
				}
				oLevels[oRow.Cells[PropertyColumn].Value.ToString()] = iLevel;
			}
			ArrayList oSettings = m_oTreeNode.m_oDefaultNode.m_oSecuritySetting;
			for (int i = oSettings.Count - 1; i >= 0; i--)
			{
				if (oLevels.Contains(((DictionaryEntry)oSettings[i]).Key))
				{
					oSettings.RemoveAt(i);
				}
			}
			foreach (DictionaryEntry oLevel in oLevels)
			{
				if (oLevel.Value != null)
				{
					oSettings.Add(new DictionaryEntry(oLevel.Key, oLevel.Value));
				}
			}
			return true;
		}
	}
}
