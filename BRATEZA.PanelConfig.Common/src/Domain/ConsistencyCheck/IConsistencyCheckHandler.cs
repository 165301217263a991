using System.Collections.Generic;

namespace BRATEZA.PanelConfig.Common.Domain.ConsistencyCheck
{
	/// <summary>
	/// A consistency rule that is registered by the common bootstrap rather than by attribute; it
	/// is asked like a listener, for every node of the configuration.
	/// </summary>
	public interface IConsistencyCheckHandler
	{
		IEnumerable<ConsistencyCheckOutputItem> Perform(
			ConsistencyCheckSession consistencyCheckSession,
			IConfigurationNode node,
			IConfigurationNode panelNode,
			IConfigurationNode rootNode);
	}
}
