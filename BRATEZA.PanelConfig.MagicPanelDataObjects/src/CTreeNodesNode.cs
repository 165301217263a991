using BRATEZA.PanelConfig.Common;

namespace BRATEZA.PanelConfig.MagicPanelDataObjects
{
	/// <summary>
	/// The NODES node that holds the network nodes of the configuration.
	/// </summary>
	public partial class CTreeNodesNode : CTreeNode
	{
		public CTreeNodesNode(IDefaultConfigurationNode oDefaultNode) : base(oDefaultNode)
		{
		}

		public CTreeNodesNode(IConfigurationNode oTreeNodeToUse) : base(oTreeNodeToUse)
		{
		}

		public CTreeNodesNode(IConfigurationNode oTreeNodeToUse, bool bCopySubNodes) : base(oTreeNodeToUse, bCopySubNodes)
		{
		}

		public CTreeNodesNode(IConfigurationNode oTreeNodeToUse, bool bCopySubNodes, bool bCopyNamesAlso) : base(oTreeNodeToUse, bCopySubNodes, bCopyNamesAlso)
		{
		}
	}
}
