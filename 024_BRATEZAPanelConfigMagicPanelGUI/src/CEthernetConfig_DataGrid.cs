using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using BRATEZA.PanelConfig.Common;

namespace BRATEZA.PanelConfig.MagicPanelGUI
{
	/// <summary>
	/// The Ethernet settings of all panels in one grid (written from its caller, the tree
	/// controller's context menu; the dialog is not in the codebase): a row per Ethernet parameter
	/// node (ETHERNET_PARAM) of the configuration and a column per property; OK writes the changed
	/// values back and runs the nodes' update rules.
	/// </summary>
	public class CEthernetConfig_DataGrid : CGeneralForm
	{
		private readonly DataGridView m_oGrid = new DataGridView { Dock = DockStyle.Fill, AllowUserToAddRows = false, AllowUserToDeleteRows = false };
		private readonly DataTable m_oTable = new DataTable("Ethernet");
		private readonly List<IConfigurationNode> m_oNodes = new List<IConfigurationNode>();

		public CEthernetConfig_DataGrid(IEnvironment oEnv) : base(oEnv)
		{
			Text = "Ethernet";
			Width = 800;
			Height = 480;
			StartPosition = FormStartPosition.CenterParent;
			foreach (var oRoot in oEnv.m_oSubNodes)
			{
				Collect(oRoot);
			}
			m_oTable.Columns.Add("Node").ReadOnly = true;
			foreach (var sName in m_oNodes.SelectMany(oNode => oNode.GetPropertyNames()).Distinct())
			{
				m_oTable.Columns.Add(sName);
			}
			foreach (var oNode in m_oNodes)
			{
				var oRow = m_oTable.NewRow();
				oRow["Node"] = oNode.m_sDisplayName;
				foreach (var sName in oNode.GetPropertyNames())
				{
					oRow[sName] = oNode.GetPropertyValue(sName);
				}
				m_oTable.Rows.Add(oRow);
			}
			m_oTable.AcceptChanges();
			m_oGrid.DataSource = m_oTable;
			var oButtons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 36 };
			var oCancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
			var oOk = new Button { Text = "OK", DialogResult = DialogResult.OK };
			oOk.Click += (oSender, oArgs) => Apply();
			oButtons.Controls.Add(oCancel);
			oButtons.Controls.Add(oOk);
			Controls.Add(m_oGrid);
			Controls.Add(oButtons);
			AcceptButton = oOk;
			CancelButton = oCancel;
		}

		public DataTable Table => m_oTable;

		private void Collect(IConfigurationNode oNode)
		{
			if (oNode.GetNodeName() == "ETHERNET_PARAM")
			{
				m_oNodes.Add(oNode);
			}
			foreach (var oSubNode in oNode.m_oSubNodes.Concat(oNode.m_oNonVisibleSubNodes))
			{
				Collect(oSubNode);
			}
		}

		/// <summary>
		/// Writes the changed cells to their nodes and runs the update rules of each changed node.
		/// </summary>
		public void Apply()
		{
			m_oGrid.EndEdit();
			for (var i = 0; i < m_oNodes.Count; i++)
			{
				var oNode = m_oNodes[i];
				var oOldProperties = (System.Collections.ArrayList)oNode.GetProperties().Clone();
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
					m_oEnv.m_bConfigFileChanged = true;
				}
			}
		}
	}
}
