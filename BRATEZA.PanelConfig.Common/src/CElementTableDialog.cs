using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using BRATEZA.PanelConfig.Common.Extension;

namespace BRATEZA.PanelConfig.Common
{
	/// <summary>
	/// The table of the elements below a node and their properties, edited together (the plain
	/// form of the multiple-configuration dialogs the tree controller opens): a row per element, a column per
	/// property; OK writes the changed values and runs the update rules of each changed element.
	/// </summary>
	public class CElementTableDialog : CGeneralForm
	{
		private readonly DataGridView m_oGrid = new DataGridView { Dock = DockStyle.Fill, AllowUserToAddRows = false, AllowUserToDeleteRows = false };
		private readonly DataTable m_oTable = new DataTable("Elements");
		protected readonly List<IConfigurationNode> m_oElements;

		public CElementTableDialog(IEnvironment oEnv, IConfigurationNode oElement, IEnumerable<IConfigurationNode> oElements) : base(oEnv)
		{
			m_oElements = oElements.ToList();
			Text = oElement?.m_sDisplayName;
			Width = 800;
			Height = 480;
			StartPosition = FormStartPosition.CenterParent;
			m_oTable.Columns.Add("Element").ReadOnly = true;
			foreach (var sName in m_oElements.SelectMany(oNode => oNode.GetPropertyNames()).Distinct())
			{
				m_oTable.Columns.Add(sName);
			}
			foreach (var oNode in m_oElements)
			{
				var oRow = m_oTable.NewRow();
				oRow["Element"] = oNode.m_sDisplayName;
				foreach (var sName in oNode.GetPropertyNames())
				{
					oRow[sName] = oNode.GetPropertyValue(sName);
				}
				m_oTable.Rows.Add(oRow);
			}
			m_oGrid.DataSource = m_oTable;
			Controls.Add(m_oGrid);
			var oOk = this.AddOkCancelButtons();
			oOk.Click += (oSender, oArgs) => Apply();
		}

		public DataTable Table => m_oTable;

		/// <summary>
		/// Writes the changed cells to their elements and runs the update rules of each changed one.
		/// </summary>
		public void Apply()
		{
			m_oGrid.EndEdit();
			for (var i = 0; i < m_oElements.Count; i++)
			{
				var oNode = m_oElements[i];
				var oOldProperties = (ArrayList)oNode.GetProperties().Clone();
				var bChanged = false;
				foreach (var sName in oNode.GetPropertyNames())
				{
					var sValue = m_oTable.Rows[i][sName]?.ToString() ?? string.Empty;
					if (sValue != oNode.GetPropertyValue(sName))
					{
						oNode.SetPropertyValue(sName, sValue);
						bChanged = true;
					}
				}
				if (bChanged)
				{
					m_oEnv.DependencyManager?.OnUpdateOfProperties(oNode, oNode.LinkedTreeNode, oOldProperties);
					m_oEnv.DependencyManager?.UpdateDisplayNameOfNode(oNode, oNode.LinkedTreeNode);
					m_oEnv.m_bConfigFileChanged = true;
				}
			}
		}

		/// <summary>
		/// The nodes below the node (any depth) that match.
		/// </summary>
		protected static IEnumerable<IConfigurationNode> Below(IConfigurationNode oNode, System.Func<IConfigurationNode, bool> oMatch)
		{
			foreach (var oSubNode in oNode?.m_oSubNodes ?? new List<IConfigurationNode>())
			{
				if (oMatch(oSubNode))
				{
					yield return oSubNode;
				}
				foreach (var oDescendant in Below(oSubNode, oMatch))
				{
					yield return oDescendant;
				}
			}
		}
	}
}
