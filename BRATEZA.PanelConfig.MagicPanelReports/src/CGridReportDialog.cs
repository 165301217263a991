using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using BRATEZA.PanelConfig.Common;

namespace BRATEZA.PanelConfig.MagicPanelReports
{
	/// <summary>
	/// The plain form of the report dialogs the tree controller opens
	/// (summary, network overview, Ethernet configuration, exports/imports): its table in a grid
	/// the user reads (and prints through the report of the editor's tool bar).
	/// </summary>
	public class CGridReportDialog : CGeneralForm
	{
		protected readonly DataGridView m_oGrid = new DataGridView { Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells };

		public CGridReportDialog(IEnvironment oEnv, string sTitle, DataTable oTable) : base(oEnv)
		{
			Text = sTitle;
			Width = 760;
			Height = 520;
			StartPosition = FormStartPosition.CenterParent;
			Controls.Add(m_oGrid);
			Table = oTable ?? new DataTable();
			m_oGrid.DataSource = Table;
		}

		/// <summary>
		/// The table the report shows.
		/// </summary>
		public DataTable Table { get; }

		/// <summary>
		/// The nodes below the node (any depth).
		/// </summary>
		protected static IEnumerable<IConfigurationNode> Descendants(IConfigurationNode oNode)
		{
			foreach (var oSubNode in oNode?.m_oSubNodes ?? new List<IConfigurationNode>())
			{
				yield return oSubNode;
				foreach (var oDescendant in Descendants(oSubNode))
				{
					yield return oDescendant;
				}
			}
		}

		/// <summary>
		/// The network nodes (panels) of the configuration.
		/// </summary>
		protected List<IConfigurationNode> Networks()
		{
			return m_oEnv.m_oSubNodes.SelectMany(oRoot => new[] { oRoot }.Concat(Descendants(oRoot))).Where(oNode => oNode.GetNodeName() == "NETWORK").ToList();
		}

		protected static DataTable NewTable(string sName, params string[] sColumns)
		{
			var oTable = new DataTable(sName);
			foreach (var sColumn in sColumns)
			{
				oTable.Columns.Add(sColumn);
			}
			return oTable;
		}
	}

	/// <summary>
	/// How the summary counts the elements.
	/// </summary>
	public enum SummaryReportType
	{
		ByElementName,
		ByElementType,
		ByLSNBusNumber
	}

	/// <summary>
	/// The summary of the elements below the selected node: how many there are of each name (their
	/// display name without its running number at the end), of each kind of node, or on each LSN bus.
	/// </summary>
	public class CSummaryDialog : CGridReportDialog
	{
		public CSummaryDialog(IEnvironment oEnv, SummaryReportType eType)
			: base(oEnv, oEnv.m_oCurrentTreeNode?.m_sDisplayName, NewTable("Summary", "Element", "Count"))
		{
			var oElements = Descendants(oEnv.m_oCurrentTreeNode).ToList();
			IEnumerable<IGrouping<string, IConfigurationNode>> oGroups;
			switch (eType)
			{
				case SummaryReportType.ByElementType:
					oGroups = oElements.GroupBy(oNode => oNode.m_oDefaultNode?.m_sDefaultDisplayName ?? oNode.GetNodeName());
					break;
				case SummaryReportType.ByLSNBusNumber:
					oGroups = oElements.Where(oNode => oNode.m_oParent?.GetNodeName() == "LSN_BUS").GroupBy(oNode => oNode.m_oParent.m_sDisplayName);
					break;
				default:
					oGroups = oElements.GroupBy(oNode => Regex.Replace(oNode.m_sDisplayName ?? string.Empty, @"\s+\d+$", string.Empty).Trim());
					break;
			}
			foreach (var oGroup in oGroups.OrderBy(oGroup => oGroup.Key))
			{
				Table.Rows.Add(oGroup.Key, oGroup.Count());
			}
		}
	}

	/// <summary>
	/// The panels of the network: name, network group and node, kind of node and number of elements.
	/// </summary>
	public class CNetworkOverview : CGridReportDialog
	{
		public CNetworkOverview(IEnvironment oEnv) : base(oEnv, oEnv.GetResource(94163), NewTable("NetworkOverview", "Panel", "Group", "Node", "Type", "Elements"))
		{
			foreach (var oNetwork in Networks())
			{
				Table.Rows.Add(oNetwork.m_sDisplayName, oNetwork.GetPropertyValue("netGroup"), oNetwork.GetPropertyValue("netNode"),
					oNetwork.GetPropertyValue(oEnv.GetResource(70054)), Descendants(oNetwork).Count());
			}
		}
	}

	/// <summary>
	/// The Ethernet interfaces of the panels (their interface and Ethernet parameter nodes) with
	/// their properties.
	/// </summary>
	public class CEthernetConfigurationReport : CGridReportDialog
	{
		public CEthernetConfigurationReport(IEnvironment oEnv) : base(oEnv, oEnv.GetResource(94449), NewTable("Ethernet", "Panel", "Interface", "Properties"))
		{
			foreach (var oNetwork in Networks())
			{
				foreach (var oInterface in Descendants(oNetwork).Where(oNode => oNode.GetNodeName() == "ETHERNET_PARAM" || oNode.GetNodeName() == "NET_INTERFACE"))
				{
					Table.Rows.Add(oNetwork.m_sDisplayName, oInterface.m_sDisplayName,
						string.Join("; ", oInterface.GetPropertyNames().Select(sName => sName + "=" + oInterface.GetPropertyValue(sName))));
				}
			}
		}
	}

	/// <summary>
	/// The SIs the panels export and import (the table the tree controller gathers).
	/// </summary>
	public class CExportsImportsUsedSIs : CGridReportDialog
	{
		public CExportsImportsUsedSIs(IEnvironment oEnv, DataTable oData) : base(oEnv, oData?.TableName, oData)
		{
		}
	}
}
