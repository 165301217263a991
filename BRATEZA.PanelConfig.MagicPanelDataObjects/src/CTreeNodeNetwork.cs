using BRATEZA.PanelConfig.Common;

namespace BRATEZA.PanelConfig.MagicPanelDataObjects
{
	/// <summary>
	/// The NETWORK node of one panel of the configuration: its panel node, its address in the
	/// panel network (group, node, RSN) and its list of used (imported) SIs.
	/// </summary>
	public partial class CTreeNodeNetwork : CTreeNode
	{
		public CTreeNodeNetwork(IDefaultConfigurationNode oDefaultNode) : base(oDefaultNode)
		{
		}

		public CTreeNodeNetwork(IConfigurationNode oTreeNodeToUse) : base(oTreeNodeToUse)
		{
		}

		public CTreeNodeNetwork(IConfigurationNode oTreeNodeToUse, bool bCopySubNodes) : base(oTreeNodeToUse, bCopySubNodes)
		{
		}

		public CTreeNodeNetwork(IConfigurationNode oTreeNodeToUse, bool bCopySubNodes, bool bCopyNamesAlso) : base(oTreeNodeToUse, bCopySubNodes, bCopyNamesAlso)
		{
		}

		/// <summary>
		/// The PANEL node below this node.
		/// </summary>
		public CTreeNodePanel PanelNode => GetNode("PANEL") as CTreeNodePanel;

		public int NetGroup => CBasicHelperClass.ConvertToInt(GetPropertyValue("netGroup"));

		public int NetNode => CBasicHelperClass.ConvertToInt(GetPropertyValue("netNode"));

		public int RSN => CBasicHelperClass.ConvertToInt(GetPropertyValue("rsn"));

		/// <summary>
		/// The USED_SIS node below this node (the SIs imported from other panels).
		/// </summary>
		public IConfigurationNode UsedSisAdmin => CExtendedHelperClass.SetSelectedTreeNode(this, "USED_SIS", false);

		/// <summary>
		/// The REPLICATED_SIS node below this node (the SIs of this panel exported to other panels).
		/// </summary>
		public IConfigurationNode ReplicatedSisAdmin => CExtendedHelperClass.SetSelectedTreeNode(this, "REPLICATED_SIS", false);

		/// <summary>
		/// The node that holds what the network imports from the other panels.
		/// </summary>
		public IConfigurationNode ImportsAdminNode => CExtendedHelperClass.SetSelectedTreeNode(this, "IMPORTS", false);
	}
}
