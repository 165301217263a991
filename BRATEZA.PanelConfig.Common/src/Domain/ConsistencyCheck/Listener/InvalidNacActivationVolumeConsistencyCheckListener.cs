/*
 * Reports a NAC action whose Volume value is not among the volumes offered for the device it
 * drives, and attaches a repair action. The owning NAC group module or channel is resolved first.
 * When that owner names a target, it is replaced by the matching group module under the logical
 * grouping's NAC admin. That module's first connected node then supplies the volume list through
 * NacGroupLogic, and some connected device kinds are exempt from the check.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Ixdalin.BT.RPS.Domain.Contracts;
using Ixdalin.BT.RPS.Domain.Data;
using Ixdalin.ST.RPS.CrossCutting.DI;
using Ixdalin.ST.RPS.CrossCutting.l10n;
using BRATEZA.PanelConfig.Common.Domain.Data;
using BRATEZA.PanelConfig.Common.Domain.Dependency;
using BRATEZA.PanelConfig.Common.Extension;
using Exception = System.Exception;

namespace BRATEZA.PanelConfig.Common.Domain.ConsistencyCheck.Listener
{
    [RegisterAs(typeof(IConsistencyCheckListener))]
    internal class InvalidNacActivationVolumeConsistencyCheckListener : IConsistencyCheckListener
    {
        /// <summary>
        /// Connected device kinds for which the volume check is skipped entirely.
        /// </summary>
        private readonly DeviceNodeName[] _skippedDevices =
        {
            DeviceNodeName.NacZone, 
            DeviceNodeName.RelayOutput, 
            DeviceNodeName.Fnx425UStrobe,
            DeviceNodeName.RelayMagicSensors, 
            DeviceNodeName.RelayPortRlhvi, 
            DeviceNodeName.RelayPortRle, 
            DeviceNodeName.RelayPortLv
        };

        private readonly IEnvironmentProvider _environmentProvider;
        private readonly ITranslation _translation;
        private readonly IConnectedNodesDependencyProvider _connectedNodesDependencyProvider;

        public InvalidNacActivationVolumeConsistencyCheckListener(IEnvironmentProvider environmentProvider,
                                                                                    ITranslation translation,
                                                                             IConnectedNodesDependencyProvider connectedNodesDependencyProvider)
        {
            _environmentProvider = environmentProvider;
            _translation = translation;
            _connectedNodesDependencyProvider = connectedNodesDependencyProvider;
        }

        public IEnumerable<ConsistencyCheckOutputItem> Perform(ConsistencyCheckSession consistencyCheckSession, IConfigurationNode node, IConfigurationNode panelNode, IConfigurationNode rootNode)
        {
            if (!node.IsDevice(DeviceNodeName.NacAction))
            {
                yield break;
            }

            if (!node.HasProperty(DevicePropertyName.Volume))
            {
                yield break;
            }

            var parentNode = node.FirstParent(item => item.IsAnyDevice(DeviceNodeName.NacGroupModule, DeviceNodeName.Channel));
            // When the nearest group module or channel has a Target, the module actually used is
            // the one under the NAC admin whose SiNumber equals the target address's SiNumber. If
            // there is no match, parentNode becomes null and the check ends.
            if (parentNode != null && parentNode.HasProperty(DevicePropertyName.Target))
            {
                var connectedNodeAddress = parentNode.GetPropertyValue(DevicePropertyName.Target).ToConnectedDeviceAddress();
                parentNode = node
                    .FirstParentOf(DeviceNodeName.LogicalGrouping)
                    .FirstChildOf(DeviceNodeName.NacAdmin)
                    .FirstChild(item => item.IsDevice(DeviceNodeName.NacGroupModule) && item.GetPropertyValueAsInteger(DevicePropertyName.SiNumber) == connectedNodeAddress.LogicalAddress.SiNumber);
            }

            if(parentNode == null)
                yield break;

            var connectedNode = _connectedNodesDependencyProvider
                .GetConnectedNodesDependency(parentNode)
                .GetConnectedNodes(parentNode)
                .FirstOrDefault();
            if (connectedNode != null && _skippedDevices.Contains(connectedNode.GetDeviceName()))
            {
                yield break;
            }

            var volumes = NacGroupLogic.GetVolumes(connectedNode, _translation, _connectedNodesDependencyProvider);
            var activationVolume = node.GetPropertyValueAsInteger(DevicePropertyName.Volume, -1);
            // Because && binds tighter than ||, the action is valid when its volume is 0 and no
            // volumes are offered, or when its volume text equals Item1 of any offered volume. For
            // example, volume 0 with an empty list passes, while volume 0 with offered items "3"
            // and "5" is reported.
            if (activationVolume == 0 && !volumes.Any() || volumes.Any(item => item.Item1 == activationVolume.ToString()))
            {
                yield break;
            }
                
            // Yields one error per invalid action. The message embeds a translated term, and the
            // callback repairs whichever node it is handed.
            yield return new ConsistencyCheckOutputItem(consistencyCheckSession, ConsistencyCheckOutputItem.ItemLevel.Error,
                $"{string.Format(Localization.Message.AnInvalidXHasBeenDetected, _translation.GetString("40027").ToLower())}.",
                node, configurationNode =>
                {
                    // With no offered volumes the repair writes "0", which the validity test
                    // accepts for an empty list. Otherwise it prefers the node's custom property
                    // modifier default and falls back to the last offered volume.
                    var valueToApply = "0";
                    if (volumes.Any())
                    {
                        valueToApply =
                            configurationNode
                                .GetCustomPropertyModifier(DevicePropertyName.Volume)?.DefaultValue ?? volumes
                                .Last()
                                .Item1;
                    }

                    configurationNode.SetPropertyValue(DevicePropertyName.Volume, valueToApply);
                    // Flags the configuration as changed after the repair writes the new value.
                    _environmentProvider.MarkConfigurationChangedAs(true);
                });
        }
    }
}
