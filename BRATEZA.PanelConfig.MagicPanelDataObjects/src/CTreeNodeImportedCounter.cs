using BRATEZA.PanelConfig.Common;

namespace BRATEZA.PanelConfig.MagicPanelDataObjects
{
	/// <summary>
	/// A counter used from (imported from) another panel.
	/// </summary>
	public class CTreeNodeImportedCounter : CImportedSi
	{
		/// <summary>
		/// The exported counter of the other panel this counter is imported from.
		/// </summary>
		public new CTreeNodeExportedCounter ImportedFrom
		{
			get => base.ImportedFrom as CTreeNodeExportedCounter;
			set => base.ImportedFrom = value;
		}

		/// <summary>
		/// The counter in this panel that stands for the imported counter (a REMOTE_COUNTER).
		/// </summary>
		public new CTreeNodeCounter LinkedNode
		{
			get => base.LinkedNode as CTreeNodeCounter;
			set => base.LinkedNode = value;
		}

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
