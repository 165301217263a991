using System.Collections.Generic;
using BRATEZA.PanelConfig.Common;

namespace BRATEZA.PanelConfig.MagicPanelDataObjects
{
	/// <summary>
	/// The devices whose LED the user switched on from the editor (over the panel link) and the
	/// NAC groups of the panel.
	/// </summary>
	public partial class CTreeNodePanel
	{
		public enum ActivateLedState
		{
			Inactive,
			Active
		}

		/// <summary>
		/// The LED state of a device.
		/// </summary>
		public class ActivateLedContext
		{
			public ActivateLedState CurrentState { get; set; }
		}

		/// <summary>
		/// The devices with a switched LED and its state.
		/// </summary>
		public Dictionary<IConfigurationNode, ActivateLedContext> ActivateLedNodes { get; } = new Dictionary<IConfigurationNode, ActivateLedContext>();

		/// <summary>
		/// The node of the logical grouping that holds the NAC groups.
		/// </summary>
		public IConfigurationNode NacGroupAdminNode => LogicalGroupingNode?.GetNode("NAC_GROUP_MODULE");
	}
}
