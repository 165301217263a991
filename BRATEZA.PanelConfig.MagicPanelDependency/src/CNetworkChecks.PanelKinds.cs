/*
 * Classifies a node by the panel, keypad or server type of the network node it belongs to. Each
 * check compares that network node's NodeType_SaveProperty with one fixed type string.
 * NetworkNodeType finds the network node through SetSelectedTreeNode with the NETWORK name. When
 * the result is not a CTreeNodeNetwork it gives null, and then every check is false.
 */
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.MagicPanelDataObjects;

namespace BRATEZA.PanelConfig.MagicPanelDependency
{
	/// <summary>
	/// The kind of panel a node belongs to, read from the node type of its network node.
	/// </summary>
	public partial class CNetworkChecks
	{
		public bool IsFPA1200Node(IConfigurationNode oNode) => NetworkNodeType(oNode) == "FPA1200_EN";

		/// <summary>
		/// Exact string equality keeps the -C variants apart: a network of type FPA1200_EN-C makes
		/// this check true and IsFPA1200Node false.
		/// </summary>
		public bool IsFPA1200CNode(IConfigurationNode oNode) => NetworkNodeType(oNode) == "FPA1200_EN-C";

		public bool IsFPA1100CNode(IConfigurationNode oNode) => NetworkNodeType(oNode) == "FPA1100_EN-C";

		public bool IsFPA5000Node(IConfigurationNode oNode) => NetworkNodeType(oNode) == "FPA5000";

		public bool IsFPA5000CNode(IConfigurationNode oNode) => NetworkNodeType(oNode) == "FPA5000-C";

		public bool IsFPA8000(IConfigurationNode oNode) => NetworkNodeType(oNode) == "AVENAR_8000IP";

		public bool IsRemoteKeyPadC(IConfigurationNode oNode) => NetworkNodeType(oNode) == "FPA5000_RK-C";

		public bool IsOPCServerNode(IConfigurationNode oNode) => NetworkNodeType(oNode) == "OPC_SERVER";

		public bool IsMCPServerNode(IConfigurationNode oNode) => NetworkNodeType(oNode) == "MCP_SERVER";

		public bool IsFSIServerNode(IConfigurationNode oNode) => NetworkNodeType(oNode) == "FSI_SERVER";

		public bool IsBacnetServerNode(IConfigurationNode oNode) => NetworkNodeType(oNode) == "BACNET_SERVER";

		private static string NetworkNodeType(IConfigurationNode oNode)
		{
			return (CExtendedHelperClass.SetSelectedTreeNode(oNode, "NETWORK", true) as CTreeNodeNetwork)?.NodeType_SaveProperty;
		}
	}
}
