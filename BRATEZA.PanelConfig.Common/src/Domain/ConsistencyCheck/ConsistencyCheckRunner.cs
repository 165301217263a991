using System.Collections.Generic;
using System.Linq;
using Ixdalin.BT.RPS.Domain.Data;
using BRATEZA.PanelConfig.Common.Extension;

namespace BRATEZA.PanelConfig.Common.Domain.ConsistencyCheck
{
	/// <summary>
	/// Runs every registered consistency rule (listeners and handlers) over all nodes of a
	/// configuration, in one session, and collects the findings.
	/// </summary>
	public sealed class ConsistencyCheckRunner
	{
		private readonly IConsistencyCheckListener[] _listeners;
		private readonly IConsistencyCheckHandler[] _handlers;

		public ConsistencyCheckRunner(IEnumerable<IConsistencyCheckListener> listeners, IEnumerable<IConsistencyCheckHandler> handlers)
		{
			_listeners = listeners?.ToArray() ?? new IConsistencyCheckListener[0];
			// A rule class registered both ways is asked once.
			_handlers = (handlers ?? Enumerable.Empty<IConsistencyCheckHandler>())
				.Where(handler => _listeners.All(listener => listener.GetType() != handler.GetType()))
				.ToArray();
		}

		public IReadOnlyList<ConsistencyCheckOutputItem> Run(IConfigurationNode rootNode)
		{
			var session = new ConsistencyCheckSession();
			var items = new List<ConsistencyCheckOutputItem>();

			if (rootNode == null)
			{
				return items;
			}

			foreach (var node in new[] { rootNode }.Concat(rootNode.Descendants()))
			{
				var panelNode = node.SelfOrFirstParent(DeviceNodeName.Panel);

				foreach (var listener in _listeners)
				{
					items.AddRange(listener.Perform(session, node, panelNode, rootNode) ?? Enumerable.Empty<ConsistencyCheckOutputItem>());
				}

				foreach (var handler in _handlers)
				{
					items.AddRange(handler.Perform(session, node, panelNode, rootNode) ?? Enumerable.Empty<ConsistencyCheckOutputItem>());
				}
			}

			return items;
		}
	}
}
