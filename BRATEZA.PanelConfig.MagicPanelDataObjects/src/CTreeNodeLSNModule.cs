using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.Common.Domain.Data;

namespace BRATEZA.PanelConfig.MagicPanelDataObjects
{
	/// <summary>
	/// An LSN module (loop) node: the number of pull stations on it and its mode.
	/// </summary>
	public class CTreeNodeLSNModule : CTreeNode
	{
		public CTreeNodeLSNModule(IDefaultConfigurationNode oDefaultNode) : base(oDefaultNode)
		{
		}

		public CTreeNodeLSNModule(IConfigurationNode oTreeNodeToUse) : base(oTreeNodeToUse)
		{
		}

		public CTreeNodeLSNModule(IConfigurationNode oTreeNodeToUse, bool bCopySubNodes) : base(oTreeNodeToUse, bCopySubNodes)
		{
		}

		public CTreeNodeLSNModule(IConfigurationNode oTreeNodeToUse, bool bCopySubNodes, bool bCopyNamesAlso) : base(oTreeNodeToUse, bCopySubNodes, bCopyNamesAlso)
		{
		}

		public int NoOfPullStations { get; set; }

		public string Mode => GetPropertyValue("mode");

		/// <summary>The saved topology of the module (TOPOT_STUB or TOPOT_LOOP).</summary>
		public string Topology => GetPropertyValue(DevicePropertyName.Topology);
	}
}
