using BRATEZA.PanelConfig.Common;

namespace BRATEZA.PanelConfig.MagicPanelDataObjects
{
	/// <summary>
	/// A PRINTER node; a network printer is linked to the used SI that imports it.
	/// </summary>
	public class CTreeNodePrinter : CExportableSi
	{
		public CTreeNodePrinter(IDefaultConfigurationNode oDefaultNode) : base(oDefaultNode)
		{
		}

		public CTreeNodePrinter(IConfigurationNode oTreeNodeToUse) : base(oTreeNodeToUse)
		{
		}

		public CTreeNodePrinter(IConfigurationNode oTreeNodeToUse, bool bCopySubNodes) : base(oTreeNodeToUse, bCopySubNodes)
		{
		}

		public CTreeNodePrinter(IConfigurationNode oTreeNodeToUse, bool bCopySubNodes, bool bCopyNamesAlso) : base(oTreeNodeToUse, bCopySubNodes, bCopyNamesAlso)
		{
		}

		/// <summary>
		/// The printer type (property 68100) is the network printer.
		/// </summary>
		public bool IsNetworkPrinter => m_oDefaultNode?.m_oEnv != null && GetPropertyValue(m_oDefaultNode.m_oEnv.GetResource(68100)) == "PT_NET_PRINTER";

		/// <summary>
		/// The imported SI the printer stands for (a network printer of another panel).
		/// </summary>
		public new CImportedSi LinkedNode
		{
			get => base.LinkedNode as CImportedSi;
			set => base.LinkedNode = value;
		}

		/// <summary>
		/// A printer of this panel (not the network printer).
		/// </summary>
		public bool IsLocalPrinter => !IsNetworkPrinter;
	}
}
