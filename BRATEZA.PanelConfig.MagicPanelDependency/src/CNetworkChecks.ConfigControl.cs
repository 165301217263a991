using System.Collections;
using System.Collections.Generic;
using System.Linq;
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.MagicPanelDataObjects;

namespace BRATEZA.PanelConfig.MagicPanelDependency
{
	/// <summary>
	/// The network checks the tree controller (017) asks: which nodes a remote keypad may hold,
	/// the network nodes of a kind, and the validations of the assignments of server nodes and of
	/// the exports/imports between the panels.
	/// </summary>
	public partial class CNetworkChecks
	{
		/// <summary>
		/// The kinds of node a remote keypad's network node holds (its structure: interfaces, its
		/// keypad data and the panels it is connected to).
		/// </summary>
		private static readonly string[] RemoteKeypadNodes =
		{
			"NETWORK", "NET_INTERFACES", "NET_INTERFACE", "RK_DATA", "CONNECTABLE", "CONNECTABLE_PANEL"
		};

		public bool IsAllowedForRemoteKeypad(string sNodeName)
		{
			return RemoteKeypadNodes.Contains(sNodeName);
		}

		/// <summary>
		/// A node of a remote keypad's network that the keypad may hold.
		/// </summary>
		public bool IsAllowedForRemoteKeypad(IConfigurationNode oNode)
		{
			return oNode != null && IsRemoteKeyPad(oNode) && IsAllowedForRemoteKeypad(oNode.GetNodeName());
		}

		/// <summary>
		/// The node belongs to a remote keypad of the 8000 series (FMR_8000).
		/// </summary>
		public bool IsRemoteKeyPad8000(IConfigurationNode oNode)
		{
			return (CExtendedHelperClass.SetSelectedTreeNode(oNode, "NETWORK", true) as CTreeNodeNetwork)?.NodeType_SaveProperty == "FMR_8000";
		}

		/// <summary>
		/// The network nodes of the kind (node type) beside the network node (its siblings and itself).
		/// </summary>
		public void GetNetworkNodesByNodeType(List<IConfigurationNode> oNetworks, CTreeNodeNetwork oNetwork, string sNodeType)
		{
			oNetworks.Clear();
			oNetworks.AddRange(Siblings(oNetwork).Where(oOther => oOther.NodeType_SaveProperty == sNodeType));
		}

		/// <summary>
		/// All network nodes beside the network node (its siblings and itself).
		/// </summary>
		public void GetNetworkNodes(List<IConfigurationNode> oNetworks, CTreeNodeNetwork oNetwork)
		{
			oNetworks.Clear();
			oNetworks.AddRange(Siblings(oNetwork));
		}

		/// <summary>
		/// The assignments of the server node (its sub-nodes that name a network by group and node,
		/// properties 70066/70067) that name none of the other networks.
		/// </summary>
		public void CheckForInValidAssignedOPCServers(CTreeNodeNetwork oServer, List<IConfigurationNode> oOtherNetworks, ArrayList oInvalidNodes)
		{
			CheckAssignments(oServer, oOtherNetworks, oInvalidNodes, null);
		}

		/// <summary>
		/// The connectable panels of the network node (CONNECTABLE_PANEL) that name none of the
		/// other networks.
		/// </summary>
		public void CheckForInValidConnectableToNode(CTreeNodeNetwork oNetwork, List<IConfigurationNode> oOtherNetworks, ArrayList oInvalidNodes)
		{
			CheckAssignments(oNetwork, oOtherNetworks, oInvalidNodes, "CONNECTABLE_PANEL");
		}

		/// <summary>
		/// The assigned nodes of the MTS node that name none of the other networks.
		/// </summary>
		public void CheckForInValidAssignedMTSNodes(CTreeNodeNetwork oMtsNode, IConfigurationNode oScope, List<IConfigurationNode> oOtherNetworks, ArrayList oInvalidNodes)
		{
			CheckAssignments(oMtsNode, oOtherNetworks, oInvalidNodes, null);
		}

		/// <summary>
		/// The exports and imports between the panels whose partner is gone: an imported SI or
		/// counter without the export it comes from, an exported one without the SI it exports.
		/// oData gets a row per network with errors: the network and its CImportExportError list.
		/// </summary>
		public bool AreBrokenExportImportLinking(IConfigurationNode oAnyNode, ref object[,] oData)
		{
			var oRows = new List<KeyValuePair<CTreeNodeNetwork, ArrayList>>();
			foreach (var oNetwork in AllNetworks())
			{
				var oErrors = new ArrayList();
				foreach (var oNode in Descendants(oNetwork))
				{
					if (oNode is CImportedSi oImported && oImported.ImportedFrom == null)
					{
						oErrors.Add(new CImportExportError(oImported, null, CImportExportError.ImportExportErrorType.NoExportedNode));
					}
					else if (oNode is CExportedSi oExported && !(oNode is CTreeNodeCounter) && oExported.LinkedNode == null)
					{
						oErrors.Add(new CImportExportError(oExported, null, CImportExportError.ImportExportErrorType.NoPhysicalNode));
					}
				}
				if (oErrors.Count > 0)
				{
					oRows.Add(new KeyValuePair<CTreeNodeNetwork, ArrayList>(oNetwork, oErrors));
				}
			}
			oData = new object[oRows.Count, 2];
			for (var i = 0; i < oRows.Count; i++)
			{
				oData[i, 0] = oRows[i].Key;
				oData[i, 1] = oRows[i].Value;
			}
			return oRows.Count > 0;
		}

		private void CheckAssignments(CTreeNodeNetwork oNetwork, List<IConfigurationNode> oOtherNetworks, ArrayList oInvalidNodes, string sNodeName)
		{
			if (oNetwork == null)
			{
				return;
			}
			var sGroup = m_oEnv.GetResource(70066);
			var sNode = m_oEnv.GetResource(70067);
			foreach (var oAssigned in oNetwork.m_oSubNodes)
			{
				if (sNodeName != null && oAssigned.GetNodeName() != sNodeName)
				{
					continue;
				}
				var iGroup = CBasicHelperClass.ConvertToInt(oAssigned.GetPropertyValue(sGroup));
				var iNode = CBasicHelperClass.ConvertToInt(oAssigned.GetPropertyValue(sNode));
				if (iNode == 0)
				{
					continue;
				}
				if (!oOtherNetworks.OfType<CTreeNodeNetwork>().Any(oOther => oOther.NetGroup == iGroup && oOther.NetNode == iNode))
				{
					oInvalidNodes.Add(oAssigned);
				}
			}
		}

		private static IEnumerable<CTreeNodeNetwork> Siblings(CTreeNodeNetwork oNetwork)
		{
			return oNetwork?.m_oParent == null ? Enumerable.Empty<CTreeNodeNetwork>() : oNetwork.m_oParent.m_oSubNodes.OfType<CTreeNodeNetwork>();
		}

		private static IEnumerable<IConfigurationNode> Descendants(IConfigurationNode oNode)
		{
			foreach (var oSubNode in oNode.m_oSubNodes.Concat(oNode.m_oNonVisibleSubNodes))
			{
				yield return oSubNode;
				foreach (var oDescendant in Descendants(oSubNode))
				{
					yield return oDescendant;
				}
			}
		}
	}
}
