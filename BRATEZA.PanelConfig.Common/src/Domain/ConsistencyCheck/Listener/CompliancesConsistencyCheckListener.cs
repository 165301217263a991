/*
 * Reports each registered compliance rule that applies to a node but finds it noncompliant as a
 * fatal output item for the given session, attaching a fix delegate only when that rule can update
 * the node.
 */
using System.Collections.Generic;
using System.Linq;
using Ixdalin.ST.RPS.CrossCutting.DI;

namespace BRATEZA.PanelConfig.Common.Domain.ConsistencyCheck.Listener
{
	[RegisterAs(typeof(IConsistencyCheckListener))]
	internal class CompliancesConsistencyCheckListener : IConsistencyCheckListener
	{
		private readonly ICompliant[] _compliances;

		public CompliancesConsistencyCheckListener(IEnumerable<ICompliant> compliances)
		{
			// A null sequence gives no rules, and the array snapshots the set once.
			_compliances = compliances?.ToArray() ?? System.Array.Empty<ICompliant>();
		}

		public IEnumerable<ConsistencyCheckOutputItem> Perform(
			ConsistencyCheckSession consistencyCheckSession,
			IConfigurationNode node,
			IConfigurationNode panelNode,
			IConfigurationNode rootNode)
		{
			foreach (var compliance in _compliances)
			{
				if (compliance.CanTest(node) && !compliance.IsCompliant(node))
				{
					// Each iteration captures its own compliance, so each item's fix runs its own
					// rule's update.
					void FixAction(IConfigurationNode n)
					{
						compliance.UpdateConfiguration(n);
					}

					yield return new ConsistencyCheckOutputItem(
						consistencyCheckSession,
						ConsistencyCheckOutputItem.ItemLevel.Fatal,
						compliance.Note,
						node,
						compliance.CanUpdate(node) ? FixAction : (System.Action<IConfigurationNode>)null);
				}
			}
		}
	}
}
