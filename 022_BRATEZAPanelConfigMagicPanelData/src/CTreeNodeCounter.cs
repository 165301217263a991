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
	}
}
