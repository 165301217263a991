/*
 * Reports a single fatal item for a panel node that has at least one unknown-element child, asking
 * the user to delete the module or replace it with a supported one; every other node gets an empty
 * sequence.
 */
using Ixdalin.ST.RPS.CrossCutting.l10n;
using Localization;
using BRATEZA.PanelConfig.Common.Domain.Dependency;
using BRATEZA.PanelConfig.Common.Extension;
using System.Collections.Generic;
using System.Linq;
using Ixdalin.BT.RPS.Domain.Data;

namespace BRATEZA.PanelConfig.Common.Domain.ConsistencyCheck.Listener
{
	public class UnsupportedModulesConsistencyCheckListener : IConsistencyCheckListener
	{
		public IEnumerable<ConsistencyCheckOutputItem> Perform(ConsistencyCheckSession consistencyCheckSession, IConfigurationNode node, IConfigurationNode panelNode, IConfigurationNode rootNode)
		{
			// Only direct children are inspected, and several unknown elements still produce just
			// one item.
			if (node?.IsDevice(DeviceNodeName.Panel) == true && node.ChildrenOf(DeviceNodeName.UnknownElement).Any())
			{
				return
					new[]
					{
						new ConsistencyCheckOutputItem(consistencyCheckSession, ConsistencyCheckOutputItem.ItemLevel.Fatal,
						string.Format(Message.XFound, Message.UnkownModules) + ". " + Message.EitherDeleteOrReplaceWithASupportedModule, node)
					};
			}
			return Enumerable.Empty<ConsistencyCheckOutputItem>();
		}
	}
}
