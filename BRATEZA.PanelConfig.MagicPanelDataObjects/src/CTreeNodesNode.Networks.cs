using System.Linq;
using BRATEZA.PanelConfig.Common;

namespace BRATEZA.PanelConfig.MagicPanelDataObjects
{
	/// <summary>
	/// The node that holds the network nodes of the panels (NODES) as the tree controller sees it.
	/// </summary>
	public partial class CTreeNodesNode
	{
		/// <summary>
		/// Every panel of the network has its tree-view branch loaded.
		/// </summary>
		public bool ArePanelsLoaded => m_oSubNodes.OfType<CTreeNodeNetwork>().All(oNetwork => oNetwork.PanelNode == null || oNetwork.PanelNode.IsUILoaded);

		/// <summary>
		/// After network nodes were added or dumped: the display names of the node and of its
		/// network nodes are worked out again.
		/// </summary>
		public void Update()
		{
			UpdateDisplayName();
			foreach (var oNetwork in m_oSubNodes)
			{
				oNetwork.UpdateDisplayName();
			}
		}
	}
}
