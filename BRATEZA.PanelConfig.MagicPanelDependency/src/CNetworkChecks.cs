using System.Collections;
using System.Linq;
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.MagicPanelDataObjects;

namespace BRATEZA.PanelConfig.MagicPanelDependency
{
	/// <summary>
	/// Look-ups over the panels of a networked configuration (network nodes by address, ...).
	/// </summary>
	public partial class CNetworkChecks
	{
		private readonly IEnvironment m_oEnv;

		public CNetworkChecks(IEnvironment oEnv)
		{
			m_oEnv = oEnv;
		}

		/// <summary>
		/// Adds every network node of the configuration the node belongs to.
		/// </summary>
		public void GetAllNetworkNodes(IList oNetworks, IConfigurationNode oAnyNode)
		{
			AddAllOfName(oNetworks, Root(oAnyNode), "NETWORK");
		}

		/// <summary>
		/// Adds every panel node of the configuration the node belongs to.
		/// </summary>
		public void GetAllPanelNodes(IList oPanels, IConfigurationNode oAnyNode)
		{
			AddAllOfName(oPanels, Root(oAnyNode), "PANEL");
		}

		/// <summary>
		/// The network node with the network group and node number, null when there is none.
		/// </summary>
		public CTreeNodeNetwork GetNetworkNode(string sNetGroup, string sNetNode)
		{
			var iGroup = CBasicHelperClass.ConvertToInt(sNetGroup);
			var iNode = CBasicHelperClass.ConvertToInt(sNetNode);
			return AllNetworks().FirstOrDefault(oNetwork => oNetwork.NetGroup == iGroup && oNetwork.NetNode == iNode);
		}

		/// <summary>
		/// Adds the networks the scope reaches from the network: with the GROUP scope those of its
		/// network group, with the NETWORK scope all of them; the network itself only with bIncludeSelf.
		/// </summary>
		public void GetNetworkNodesByScope(IList oNetworks, CTreeNodeNetwork oNetwork, int iNetGroup, string sScope, bool bIncludeSelf)
		{
			foreach (var oOther in AllNetworks())
			{
				if ((bIncludeSelf || oOther != oNetwork) && (sScope != SCOPE_OPTION.GROUP.ToString() || oOther.NetGroup == iNetGroup) && !oNetworks.Contains(oOther))
				{
					oNetworks.Add(oOther);
				}
			}
		}

		/// <summary>
		/// Whether the node belongs to a remote keypad (or a transceiver) rather than to a panel.
		/// </summary>
		public bool IsRemoteKeyPad(IConfigurationNode oNode)
		{
			var sNodeType = (CExtendedHelperClass.SetSelectedTreeNode(oNode, "NETWORK", true) as CTreeNodeNetwork)?.NodeType_SaveProperty;
			return sNodeType == "FPA5000_RK" || sNodeType == "FPA5000_RK-C" || sNodeType == "FMR_8000";
		}

		private System.Collections.Generic.IEnumerable<CTreeNodeNetwork> AllNetworks()
		{
			var oNetworks = new ArrayList();
			foreach (var oRoot in m_oEnv.m_oSubNodes.ToList())
			{
				AddAllOfName(oNetworks, oRoot, "NETWORK");
			}
			return oNetworks.OfType<CTreeNodeNetwork>().Distinct();
		}

		private static void AddAllOfName(IList oNodes, IConfigurationNode oRoot, string sNodeName)
		{
			if (oRoot?.GetNodeName() == sNodeName)
			{
				oNodes.Add(oRoot);
			}
			CBasicHelperClass.Instance.GetAllOfSpecificName(oNodes, oRoot, sNodeName, true);
		}

		private static IConfigurationNode Root(IConfigurationNode oNode)
		{
			while (oNode?.m_oParent != null)
			{
				oNode = oNode.m_oParent;
			}
			return oNode;
		}
	}
}
