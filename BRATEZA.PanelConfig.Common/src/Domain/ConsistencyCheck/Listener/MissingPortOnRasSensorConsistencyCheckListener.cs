/*
 * Checks RAS TTS and TPS devices for sensors whose Port numbers do not run 1, 2, 3… in child
 * order, and reports one error for the whole device. The fix renumbers the ports in child order
 * and recomputes display names for each renumbered child and for the parent. It then marks the
 * configuration changed.
 */
using BRATEZA.PanelConfig.Common.Domain.Data;
using BRATEZA.PanelConfig.Common.Domain.Dependency;
using BRATEZA.PanelConfig.Common.Extension;

namespace BRATEZA.PanelConfig.Common.Domain.ConsistencyCheck.Listener
{
    using System.Collections.Generic;
    using System.Linq;
    using Ixdalin.BT.RPS.Domain.Data;
    using Ixdalin.ST.RPS.CrossCutting.DI;
    using Device;
    using Extension;

   [RegisterAs(typeof(IConsistencyCheckListener))]
    internal class MissingPortOnRasSensorConsistencyCheckListener : IConsistencyCheckListener
    {
        private readonly IEnvironmentProvider _environmentProvider;

        public MissingPortOnRasSensorConsistencyCheckListener(
            IEnvironmentProvider environmentProvider)
        {
            _environmentProvider = environmentProvider;
        }

        public IEnumerable<ConsistencyCheckOutputItem> Perform(
            ConsistencyCheckSession consistencyCheckSession,
            IConfigurationNode node,
            IConfigurationNode panelNode,
            IConfigurationNode rootNode)
        {
            if (node?.IsAnyDevice(DeviceNodeName.RasTts1, DeviceNodeName.RasTts2, DeviceNodeName.RasTps1, DeviceNodeName.RasTps2) == true)
            {
                // The index overload compares each RasSensor1 child's Port with its position plus
                // one. For ports 1 and 3, the second sensor expects 2, so the error is raised.
                if (node.ChildrenOf(DeviceNodeName.RasSensor1).Where((sensorNode, i) => sensorNode.GetPropertyValueAsInteger(DevicePropertyName.Port) != i+1).Any())

                {
                    yield return new ConsistencyCheckOutputItem(
                                    consistencyCheckSession,
                                    ConsistencyCheckOutputItem.ItemLevel.Error,
                                    Localization.Message.WrongPortNumberAssignmentOnOneOrMoreSensors,
                                    currentNode: node,
                                    (rasSensorParent) =>
                                    {
                                        // The fix renumbers every child that has a Port property,
                                        // whatever its device type, starting at 1 in child order.
                                        var sensors = rasSensorParent.Children().Where(a => a.HasProperty(DevicePropertyName.Port)).ToArray();
                                        for (var i = 0; i < sensors.Length; i++)
                                        {
                                            sensors[i].SetPropertyValue(DevicePropertyName.Port, (i + 1).ToString());
                                            _environmentProvider.ComputeDisplayName(sensors[i]);
                                        }
                                        // The parent's display name is recomputed after its
                                        // children's, so it reflects their new ports.
                                        _environmentProvider.ComputeDisplayName(rasSensorParent);

                                        _environmentProvider.MarkConfigurationChangedAs(true);
                                    });
                }
            }
        }
    }
}
