using BRATEZA.PanelConfig.Common;

namespace BRATEZA.PanelConfig.MagicPanelDataObjects
{
	/// <summary>
	/// The administration nodes of the panel's logical grouping that the city tie linking (019)
	/// and the node control work on.
	/// </summary>
	public partial class CTreeNodePanel
	{
		/// <summary>The panel's counters (COUNTER_ADMIN of the logical grouping), null without one</summary>
		public IConfigurationNode CounterAdminNode => LogicalGroupingNode?.GetNode("COUNTER_ADMIN");

		/// <summary>The panel's fire brigade panels (FBF_ADMIN of the logical grouping), null without one</summary>
		public IConfigurationNode FBFAdmin => LogicalGroupingNode?.GetNode("FBF_ADMIN");
	}
}
