using System.Collections;
using System.Linq;
using BRATEZA.PanelConfig.Common;

namespace BRATEZA.PanelConfig.MagicPanelDataObjects
{
	/// <summary>
	/// The nodes of a network node the tree controller (017) works on: its network interfaces,
	/// its exports and the data of a remote keypad.
	/// </summary>
	public partial class CTreeNodeNetwork
	{
		/// <summary>
		/// The NET_INTERFACES node: the network interfaces (NET_INTERFACE) of the panel.
		/// </summary>
		public IConfigurationNode NetInterfaces => GetNode("NET_INTERFACES");

		public IConfigurationNode NetInterface1 => GetNetInterface(0);

		public IConfigurationNode NetInterface2 => GetNetInterface(1);

		public IConfigurationNode NetInterface3 => GetNetInterface(2);

		public IConfigurationNode NetInterface4 => GetNetInterface(3);

		/// <summary>
		/// The Ethernet lines 3 and 4 of the panel's ONBOARD node (its hidden ETHERNET nodes, in
		/// order); null where the panel has none.
		/// </summary>
		public IConfigurationNode EthernetInterface3 => GetEthernetLine(0);

		public IConfigurationNode EthernetInterface4 => GetEthernetLine(1);

		/// <summary>
		/// The node that holds what the network exports to the other panels.
		/// </summary>
		public IConfigurationNode ExportsAdminNode => CExtendedHelperClass.SetSelectedTreeNode(this, "EXPORTS", false);

		/// <summary>
		/// The data of a remote keypad network node (its RK_DATA node).
		/// </summary>
		public IConfigurationNode GetRKDataNode()
		{
			return GetNonVisibleNode("RK_DATA") ?? GetNode("RK_DATA");
		}

		/// <summary>
		/// Records the export of the counter (its exported counter, LinkedNode) under the exported
		/// counter's instance key.
		/// </summary>
		public void ExportCounter(CTreeNodeCounter oCounter)
		{
			if (oCounter?.LinkedNode == null)
			{
				return;
			}
			ExportedCountersMapping ??= new SortedList();
			ExportedCountersMapping[oCounter.LinkedNode.InstanceIdKey] = oCounter.LinkedNode;
		}

		private IConfigurationNode GetNetInterface(int iIndex)
		{
			var oInterfaces = NetInterfaces?.m_oSubNodes.Where(oNode => oNode.GetNodeName() == "NET_INTERFACE").ToList();
			return oInterfaces != null && iIndex < oInterfaces.Count ? oInterfaces[iIndex] : null;
		}

		private IConfigurationNode GetEthernetLine(int iIndex)
		{
			var oOnboard = PanelNode == null ? null : CExtendedHelperClass.SetSelectedTreeNode(PanelNode, "ONBOARD", false);
			var oLines = oOnboard?.m_oNonVisibleSubNodes.Where(oNode => oNode.GetNodeName() == "ETHERNET").ToList();
			return oLines != null && iIndex < oLines.Count ? oLines[iIndex] : null;
		}
	}
}
