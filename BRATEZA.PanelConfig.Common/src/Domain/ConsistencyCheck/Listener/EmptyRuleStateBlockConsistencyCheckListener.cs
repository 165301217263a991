/*
 * Reports a RuleStateBlock device node that has no children as an error and offers to delete it.
 * The item is attached to the node's parent, but the correction closure captures the empty node
 * itself, so the deletion acts on that node even though the report points at its parent.
 */
using System;
using System.Collections.Generic;
using Ixdalin.BT.RPS.Domain.Data;
using Ixdalin.ST.RPS.CrossCutting.DI;
using Ixdalin.ST.RPS.CrossCutting.l10n;
using BRATEZA.PanelConfig.Common.Extension;
using Localization;

namespace BRATEZA.PanelConfig.Common.Domain.ConsistencyCheck.Listener
{
    [RegisterAs(typeof(IConsistencyCheckListener))]
    internal class EmptyRuleStateBlockConsistencyCheckListener : IConsistencyCheckListener
    {
        private readonly ITranslation _translation;

        public EmptyRuleStateBlockConsistencyCheckListener(ITranslation translation)
        {
            _translation = translation;
        }

        public IEnumerable<ConsistencyCheckOutputItem> Perform(ConsistencyCheckSession consistencyCheckSession,
                                                               IConfigurationNode node,
                                                               IConfigurationNode panelNode,
                                                               IConfigurationNode rootNode)
        {
            // A null node, or any RuleStateBlock with at least one child, produces no output.
            if (!(node?.IsDevice(DeviceNodeName.RuleStateBlock) ?? false) || node.HasChildren())
            {
                return Array.Empty<ConsistencyCheckOutputItem>();
            }

            return new[]
            {
                new ConsistencyCheckOutputItem(
                    consistencyCheckSession,
                    ConsistencyCheckOutputItem.ItemLevel.Error,
                    _translation.GetString("10355"),
                    node.Parent(),
                    _ =>
                    {
                        // The node is removed from the tree with DeleteShallow before Dispose
                        // releases it.
                        node?.DeleteShallow();
                        node?.Dispose();
                    })
            };
        }
    }
}
