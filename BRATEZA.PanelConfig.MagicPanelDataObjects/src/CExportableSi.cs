using BRATEZA.PanelConfig.Common;

namespace BRATEZA.PanelConfig.MagicPanelDataObjects
{
	/// <summary>
	/// A node of an export or import list (exported/imported SIs, used SIs, counters, printers):
	/// it is linked to the node it stands for in the other list, and that node back to it.
	/// </summary>
	public class CExportableSi : CTreeNode
	{
		/// <summary>
		/// The node at the other end of the link; null when unlinked.
		/// </summary>
		public CExportableSi LinkedNode { get; set; }

		/// <summary>
		/// The exported SI this SI is imported from (only an imported SI, CImportedSi, has one; a
		/// printer reads it through its linked SI).
		/// </summary>
		public CExportedSi ImportedFrom { get; set; }

		public CExportableSi(IDefaultConfigurationNode oDefaultNode) : base(oDefaultNode)
		{
		}

		public CExportableSi(IConfigurationNode oTreeNodeToUse) : base(oTreeNodeToUse)
		{
		}

		public CExportableSi(IConfigurationNode oTreeNodeToUse, bool bCopySubNodes) : base(oTreeNodeToUse, bCopySubNodes)
		{
		}

		public CExportableSi(IConfigurationNode oTreeNodeToUse, bool bCopySubNodes, bool bCopyNamesAlso) : base(oTreeNodeToUse, bCopySubNodes, bCopyNamesAlso)
		{
		}

		protected override void InitObject()
		{
			base.InitObject();
			LinkedNode = null;
		}
	}
}
