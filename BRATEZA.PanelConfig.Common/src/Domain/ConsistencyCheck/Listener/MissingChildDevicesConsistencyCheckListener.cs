/*
 * Reports an error when a device of an allowed type lacks any child type that its default
 * definition lists as possible, and offers a fix. Perform checks each possible child type against
 * the node's real children and names all absent ones in one message. The fix asks the
 * environment's addition object to add default sub nodes. It sets SiNumber and SubNumber to "0" on
 * each child handed to its callback, then marks the configuration changed.
 */
using BRATEZA.PanelConfig.Common.Domain.Data;
using BRATEZA.PanelConfig.Common.Domain.Dependency;
using BRATEZA.PanelConfig.Common.Extension;

namespace BRATEZA.PanelConfig.Common.Domain.ConsistencyCheck.Listener
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Ixdalin.BT.RPS.Domain.Data;
    using Ixdalin.ST.RPS.CrossCutting.DI;
    using Extension;

    [RegisterAs(typeof(IConsistencyCheckListener))]
    internal sealed class MissingChildDevicesConsistencyCheckListener : IConsistencyCheckListener
    {
        private readonly IEnvironmentProvider _environmentProvider;

        /// <summary>
        /// Only nodes of these device types are checked; a null node or any other node yields no
        /// output.
        /// </summary>
        private readonly DeviceNodeName[] _allowedDevices = {DeviceNodeName.Fnx425U};

        public MissingChildDevicesConsistencyCheckListener(IEnvironmentProvider environmentProvider)
        {
            _environmentProvider = environmentProvider;
        }

        public IEnumerable<ConsistencyCheckOutputItem> Perform(
            ConsistencyCheckSession consistencyCheckSession,
            IConfigurationNode node,
            IConfigurationNode panelNode,
            IConfigurationNode rootNode)
        {
            if (node == null || !node.IsAnyDevice(_allowedDevices))
            {
                return Array.Empty<ConsistencyCheckOutputItem>();
            }

            // The Lazy serves as a flag: its queue is created only when the first missing child is
            // enqueued, so IsValueCreated later tells whether anything is missing.
            var missingPossibleChildren = new Lazy<Queue<IDefaultConfigurationNode>>(() => new Queue<IDefaultConfigurationNode>());
            foreach (var child in node.m_oDefaultNode.PossibleChildren)
            {
                // A possible child counts as present if at least one child with its device name
                // exists. For possible children A and B with only A present, only B is queued.
                if (!node.ChildrenOf(child.GetDeviceName()).Any())
                {
                    missingPossibleChildren.Value.Enqueue(child);
                }
            }

            // A single error covers all missing children; the message lists their default display
            // names in queue order, joined by ", ".
            if (missingPossibleChildren.IsValueCreated)
            {
                return new[]
                {
                   new ConsistencyCheckOutputItem(
                        consistencyCheckSession,
                        ConsistencyCheckOutputItem.ItemLevel.Error,
                        $"{Localization.Message.InconsistentDeviceStructure} ({string.Format(Localization.Message.MissingX, string.Join(", ", missingPossibleChildren.Value.Select(item => item.m_sDefaultDisplayName)))})",
                        node,
                        configurationNode =>
                        {
                            ((CAddition)_environmentProvider.GetCurrentEnvironment().GetObject(CEnvironmentClassKeys.AdditionObject)).AddDefaultSubNodesIfRequired(
                                configurationNode,
                                null,
                                true,
                                childNode =>
                                {
                                    // Each property is set only where the child has it, so
                                    // children without SiNumber or SubNumber keep their values.
                                    if (childNode.HasProperty(DevicePropertyName.SiNumber))
                                    {
                                        childNode.SetPropertyValue(DevicePropertyName.SiNumber, "0");
                                    }

                                    if (childNode.HasProperty(DevicePropertyName.SubNumber))
                                    {
                                        childNode.SetPropertyValue(DevicePropertyName.SubNumber, "0");
                                    }
                                });

                            _environmentProvider.MarkConfigurationChangedAs(true);
                        })
                };
            }

            return Array.Empty<ConsistencyCheckOutputItem>();
        }
    }
}
