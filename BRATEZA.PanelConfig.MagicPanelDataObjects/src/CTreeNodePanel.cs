using System.Linq;
using System.Collections.Generic;
using BRATEZA.PanelConfig.Common;

namespace BRATEZA.PanelConfig.MagicPanelDataObjects
{
	/// <summary>
	/// The PANEL node: its network node, its logical grouping and the state of the connection
	/// to the real panel.
	/// </summary>
	public partial class CTreeNodePanel : CTreeNode
	{
		public CTreeNodePanel(IDefaultConfigurationNode oDefaultNode) : base(oDefaultNode)
		{
		}

		public CTreeNodePanel(IConfigurationNode oTreeNodeToUse) : base(oTreeNodeToUse)
		{
		}

		public CTreeNodePanel(IConfigurationNode oTreeNodeToUse, bool bCopySubNodes) : base(oTreeNodeToUse, bCopySubNodes)
		{
		}

		public CTreeNodePanel(IConfigurationNode oTreeNodeToUse, bool bCopySubNodes, bool bCopyNamesAlso) : base(oTreeNodeToUse, bCopySubNodes, bCopyNamesAlso)
		{
		}

		public IConfigurationNode NetworkNode => m_oParent;

		public IConfigurationNode LogicalGroupingNode => GetNode("Logical_Grouping");

		/// <summary>
		/// The address management of the logical grouping (hidden, as the FAT rules add it).
		/// </summary>
		public IConfigurationNode AddressAdminNode => LogicalGroupingNode?.GetNonVisibleNode("ADDRESS_MANAGEMENT") ?? LogicalGroupingNode?.GetNode("ADDRESS_MANAGEMENT");

		/// <summary>
		/// The global offset table of the panel's address management.
		/// </summary>
		public IConfigurationNode GlobalOffsetTable => AddressAdminNode?.GetNode("GLOBAL_OFFSET_TABLE");

		/// <summary>
		/// The administration of the zones (groups): the node of the logical grouping that can hold
		/// "Zone" nodes.
		/// </summary>
		public IConfigurationNode GroupsAdminNode
		{
			get
			{
				var oEnv = m_oDefaultNode?.m_oEnv;
				if (LogicalGroupingNode == null || oEnv == null || !oEnv.m_oDefaultNodesTable.TryGetValue("Zone", out var oZone))
				{
					return null;
				}
				return LogicalGroupingNode.m_oSubNodes.FirstOrDefault(oAdmin => oAdmin.m_oDefaultNode?.CanBeSubNode(oAdmin, oZone) == true);
			}
		}

		public bool IsPhysicallyConnected { get; set; }

		public byte ConnectionPanelNo { get; set; }

		public byte ConnectionNetworkNo { get; set; }

		/// <summary>
		/// All nodes of the name below the panel, at any depth.
		/// </summary>
		public List<IConfigurationNode> GetNodeNameList(string sNodeName)
		{
			var oNodes = new List<IConfigurationNode>();
			CBasicHelperClass.Instance.GetAllOfSpecificName(oNodes, this, sNodeName, true);
			return oNodes;
		}

		/// <summary>
		/// Appends all nodes of the name below the panel, at any depth, to oNodes.
		/// </summary>
		public void GetNodeNameList(string sNodeName, List<IConfigurationNode> oNodes)
		{
			CBasicHelperClass.Instance.GetAllOfSpecificName(oNodes, this, sNodeName, true);
		}
	}
}
