using BRATEZA.PanelConfig.Common;

namespace BRATEZA.PanelConfig.MagicPanelDataObjects
{
	/// <summary>
	/// An SI imported from another panel: it knows the exported SI it comes from
	/// (CExportedSi.ExportedTo sets the link, RemoveExport and DumpAllExports clear it).
	/// </summary>
	public class CImportedSi : CExportableSi
	{
		public CExportedSi ImportedFrom { get; set; }

		public CImportedSi(IDefaultConfigurationNode oDefaultNode) : base(oDefaultNode)
		{
		}

		public CImportedSi(IConfigurationNode oTreeNodeToUse) : base(oTreeNodeToUse)
		{
		}

		public CImportedSi(IConfigurationNode oTreeNodeToUse, bool bCopySubNodes) : base(oTreeNodeToUse, bCopySubNodes)
		{
		}

		public CImportedSi(IConfigurationNode oTreeNodeToUse, bool bCopySubNodes, bool bCopyNamesAlso) : base(oTreeNodeToUse, bCopySubNodes, bCopyNamesAlso)
		{
		}

		protected override void InitObject()
		{
			base.InitObject();
			ImportedFrom = null;
		}
	}
}
