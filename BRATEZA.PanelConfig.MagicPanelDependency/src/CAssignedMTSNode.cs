/*
 * Handles a node that points at a network through its NetGroup and NetNode values. On load and on
 * display-name refresh it finds that network and copies the display name of the network's panel
 * node onto this node. On deletion it removes the MTS_NODE with the same group and node from that
 * network's ASSIGNED_MTS_NODES. It skips the removal when a network other than the target and the
 * deleting node's own network also lists the target.
 */
using System.Collections.Generic;
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.MagicPanelDataObjects;

namespace BRATEZA.PanelConfig.MagicPanelDependency
{
	/// <summary>
	/// #87232
	/// </summary>
	public class CAssignedMTSNode : CNodeDependency
	{
		/// <summary>
		/// Created on first access from the shared GetInstance. It supplies the NetGroup, NetNode
		/// and Label property names.
		/// </summary>
		private CCommonlyUsedResources m_oCommonlyUsedResources;
		private CNetworkChecks m_oNetworkChecks;

		public CCommonlyUsedResources CommonlyUsedResources
		{
			get
			{
				if (m_oCommonlyUsedResources == null)
				{
					m_oCommonlyUsedResources = CCommonlyUsedResources.GetInstance(m_oEnv);
				}
				return m_oCommonlyUsedResources;
			}
		}

		public CAssignedMTSNode(IEnvironment oEnv)
			: base(oEnv)
		{
			m_oNetworkChecks = new CNetworkChecks(m_oEnv);			
		}

		#region To handle during the Loading of the file.
		/// <summary>
		/// Label is set from the panel name whenever the network is found. The tree text and
		/// display name are set only when a tree node is linked.
		/// </summary>
		public override bool OnLoadFromSavedFile(IConfigurationNode oCurrentNode)
		{
			CNetworkChecks net = new CNetworkChecks(m_oEnv);
			string group = oCurrentNode.GetPropertyValue(CommonlyUsedResources.NetGroup);
			string node = oCurrentNode.GetPropertyValue(CommonlyUsedResources.NetNode);
			CTreeNodeNetwork _Network = net.GetNetworkNode(group, node);
			if (_Network != null)
			{
				string panelNodeName = ((CTreeNode)_Network.PanelNode).m_sDisplayName;
				oCurrentNode.SetPropertyValue(CommonlyUsedResources.Label, panelNodeName);
				if (oCurrentNode.LinkedTreeNode != null)
				{
					oCurrentNode.LinkedTreeNode.Text = panelNodeName;
					oCurrentNode.m_sDisplayName = panelNodeName; //To avoid the overwriting of the display name
				}
			}
			return base.OnLoadFromSavedFile(oCurrentNode);
		}
		#endregion

		public override bool UpdateDisplayNameOfNode(IConfigurationNode oCurrentNode, System.Windows.Forms.TreeNode oCurrentTreeNode)
		{
			// Base naming runs first. When the referenced network exists, its panel's display name
			// overwrites the result; otherwise the base name stands.
			bool retVal = base.UpdateDisplayNameOfNode(oCurrentNode, oCurrentTreeNode);

			CNetworkChecks net = new CNetworkChecks(m_oEnv);
			string group = oCurrentNode.GetPropertyValue(CommonlyUsedResources.NetGroup);
			string node = oCurrentNode.GetPropertyValue(CommonlyUsedResources.NetNode);
			CTreeNodeNetwork _Network = net.GetNetworkNode(group, node);
			if (_Network != null)
			{
				oCurrentNode.m_sDisplayName = ((CTreeNode)_Network.PanelNode).m_sDisplayName;
				if (oCurrentTreeNode != null)
				{
					oCurrentTreeNode.Text = ((CTreeNode)_Network.PanelNode).m_sDisplayName;
				}
			}
			return retVal;
		}

		#region Deletion of the MTS node under this node.
		public override bool OnDeletion(IConfigurationNode oNodeToBeDeleted, System.Windows.Forms.TreeNode oTreeNodeToBeDeleted)
		{
            CTreeNodeNetwork _Network = null;
            CTreeNodeNetwork _ThisNetwork = null;
            // The network resolved from the deleted node itself is left out of the sharing check
            // below.
            _ThisNetwork = CExtendedHelperClass.SetSelectedTreeNode(oNodeToBeDeleted, "NETWORK", true) as CTreeNodeNetwork;
			
			string group = oNodeToBeDeleted.GetPropertyValue(CommonlyUsedResources.NetGroup);
			string node = oNodeToBeDeleted.GetPropertyValue(CommonlyUsedResources.NetNode);
			_Network = m_oNetworkChecks.GetNetworkNode(group, node);

			//If the MTS reference is the same in two panels ,deleting one panel should not affect the other
			if (_Network != null && _Network.PanelNode != null && (IsUGMAssignedInOtherPanel(_Network, _ThisNetwork)) == false)
			{
				// When the entry is found, it is force-deleted and true is returned without
				// calling base.OnDeletion. In every other case the base deletion runs.
				IConfigurationNode _AssignedMTSNodes = CExtendedHelperClass.SetSelectedTreeNode(_Network, "ASSIGNED_MTS_NODES", false);
				if (_AssignedMTSNodes != null && _AssignedMTSNodes.m_iNoOfSubNodes > 0)
				{
					string[] _SerachFor = { "MTS_NODE" };
					string[] _Properties = { CommonlyUsedResources.NetGroup, CommonlyUsedResources.NetNode };
					string[] _PropertiesSearchValues = { group, node };
					// Looks for an MTS_NODE whose NetGroup and NetNode equal the deleted node's
					// values.
					IConfigurationNode _MTSNode = m_oExtdHelperClass.SearchForNode(true, false, false, _SerachFor, new List<IConfigurationNode>(), _AssignedMTSNodes, _Properties, _PropertiesSearchValues);
					if (_MTSNode != null)
					{
						(m_oEnv.GetObject(CEnvironmentClassKeys.DeletionObject) as CDeletion).ForcedDeleteNode(_MTSNode, _MTSNode.LinkedTreeNode);
						return true;
					}
				}
			}
			return base.OnDeletion(oNodeToBeDeleted, oTreeNodeToBeDeleted);
		}
		//Case of the deletion when the same UGM is added in two panels , deleteing one panel should 
		//not delete the entried of the UGM reference from the other panel
		private bool IsUGMAssignedInOtherPanel(CTreeNodeNetwork oNetworkNode, CTreeNodeNetwork oCurrentNetwork)
		{
			// Compares the target's NetGroup and NetNode, as strings, with each ASSIGNED_MTS_NODES
			// child of every network except the target and the current one. For NetGroup 2 and
			// NetNode 5, a child holding "2" and "5" returns true. Networks with no children there
			// are skipped.
			List<IConfigurationNode> networkList = new List<IConfigurationNode>();
			m_oNetworkChecks.GetAllNetworkNodes(networkList, oNetworkNode);
			foreach (CTreeNodeNetwork net in networkList)
			{
                if ((net != oNetworkNode) && (net != oCurrentNetwork))
				{
					IConfigurationNode netSub = CExtendedHelperClass.SetSelectedTreeNode(net, "ASSIGNED_MTS_NODES", false);
					if ((netSub != null) && (netSub.m_iNoOfSubNodes > 0))
					{
						foreach (IConfigurationNode node in netSub.m_oSubNodes)
						{
							string group = node.GetPropertyValue(CommonlyUsedResources.NetGroup);
							string netNode = node.GetPropertyValue(CommonlyUsedResources.NetNode);
							if (oNetworkNode.NetGroup.ToString() == group)
							{
								if (oNetworkNode.NetNode.ToString() == netNode)
								{
									return true;
								}
							}
						}
					}
				}
			}
			return false;
		}
		#endregion 
	}
}
