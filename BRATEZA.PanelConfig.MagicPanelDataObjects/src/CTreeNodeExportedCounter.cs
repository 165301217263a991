using BRATEZA.PanelConfig.Common;

namespace BRATEZA.PanelConfig.MagicPanelDataObjects
{
	/// <summary>
	/// A replicated (exported) counter.
	/// </summary>
	public class CTreeNodeExportedCounter : CTreeNodeCounter
	{
		public CTreeNodeExportedCounter(IDefaultConfigurationNode oDefaultNode) : base(oDefaultNode)
		{
		}

		public CTreeNodeExportedCounter(IConfigurationNode oTreeNodeToUse) : base(oTreeNodeToUse)
		{
		}

		public CTreeNodeExportedCounter(IConfigurationNode oTreeNodeToUse, bool bCopySubNodes) : base(oTreeNodeToUse, bCopySubNodes)
		{
		}

		public CTreeNodeExportedCounter(IConfigurationNode oTreeNodeToUse, bool bCopySubNodes, bool bCopyNamesAlso) : base(oTreeNodeToUse, bCopySubNodes, bCopyNamesAlso)
		{
		}

		/// <summary>
		/// The imported counters of the other panels this counter is exported to (null when there
		/// is none).
		/// </summary>
		public new System.Collections.ArrayList ExportedTo => ExportedToList;

		/// <summary>
		/// Records the imported counter as an import of this counter (and links it back).
		/// </summary>
		public void CounterImportedAs(CTreeNodeImportedCounter oImportedCounter)
		{
			base.ExportedTo(oImportedCounter);
		}
	}
}
