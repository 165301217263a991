using BRATEZA.PanelConfig.Common;

namespace BRATEZA.PanelConfig.MagicPanelDataObjects
{
	/// <summary>
	/// A counter used from (imported from) another panel.
	/// </summary>
	public class CTreeNodeImportedCounter : CImportedSi
	{
		public CTreeNodeImportedCounter(IDefaultConfigurationNode oDefaultNode) : base(oDefaultNode)
		{
		}

		public CTreeNodeImportedCounter(IConfigurationNode oTreeNodeToUse) : base(oTreeNodeToUse)
		{
		}

		public CTreeNodeImportedCounter(IConfigurationNode oTreeNodeToUse, bool bCopySubNodes) : base(oTreeNodeToUse, bCopySubNodes)
		{
		}

		public CTreeNodeImportedCounter(IConfigurationNode oTreeNodeToUse, bool bCopySubNodes, bool bCopyNamesAlso) : base(oTreeNodeToUse, bCopySubNodes, bCopyNamesAlso)
		{
		}
	}
}
