using BRATEZA.PanelConfig.Common;

namespace BRATEZA.PanelConfig.MagicPanelDataObjects
{
	/// <summary>
	/// A counter node; it can be exported to other panels.
	/// </summary>
	public class CTreeNodeCounter : CExportedSi
	{
		public CTreeNodeCounter(IDefaultConfigurationNode oDefaultNode) : base(oDefaultNode)
		{
		}

		public CTreeNodeCounter(IConfigurationNode oTreeNodeToUse) : base(oTreeNodeToUse)
		{
		}

		public CTreeNodeCounter(IConfigurationNode oTreeNodeToUse, bool bCopySubNodes) : base(oTreeNodeToUse, bCopySubNodes)
		{
		}

		public CTreeNodeCounter(IConfigurationNode oTreeNodeToUse, bool bCopySubNodes, bool bCopyNamesAlso) : base(oTreeNodeToUse, bCopySubNodes, bCopyNamesAlso)
		{
		}

		/// <summary>
		/// A counter of this panel (not the copy of a counter exported by another panel): its global
		/// ID is made from its panel's address.
		/// </summary>
		public bool IsLocalCounter => GetNodeName() != "REPLICATED_COUNTER";

		/// <summary>
		/// The counter in the panel that stands for a counter imported from another panel (a
		/// REMOTE_COUNTER, linked with its imported counter).
		/// </summary>
		public bool IsLinkedCounter => GetNodeName() == "REMOTE_COUNTER";
	}
}
