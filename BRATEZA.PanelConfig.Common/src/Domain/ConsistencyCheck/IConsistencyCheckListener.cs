using System.Collections.Generic;

namespace BRATEZA.PanelConfig.Common.Domain.ConsistencyCheck
{
	/// <summary>
	/// One consistency rule; it is asked for every node of the configuration and returns the
	/// findings for that node.
	/// </summary>
	public interface IConsistencyCheckListener
	{
		IEnumerable<ConsistencyCheckOutputItem> Perform(
			ConsistencyCheckSession consistencyCheckSession,
			IConfigurationNode node,
			IConfigurationNode panelNode,
			IConfigurationNode rootNode);
	}
}
