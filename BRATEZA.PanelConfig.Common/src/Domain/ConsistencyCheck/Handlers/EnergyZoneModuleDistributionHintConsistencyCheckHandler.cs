/*
 * Emits a hint for a panel when the modules of one energy zone are spread over more than one
 * housing. The injected energy zone service supplies each zone's slot bounds, and the panel's
 * module children are filtered by device name and slot range. Each module slot is then mapped to a
 * housing number, and a zone yields one hint only when its modules land in two or more housings.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Ixdalin.BT.RPS.Domain.Data;
using BRATEZA.PanelConfig.Common.Domain.Data;
using BRATEZA.PanelConfig.Common.Extension;
using Ixdalin.ST.RPS.CrossCutting;

namespace BRATEZA.PanelConfig.Common.Domain.ConsistencyCheck.Handlers
{
    internal sealed class EnergyZoneModuleDistributionHintConsistencyCheckHandler : IConsistencyCheckHandler, IConsistencyCheckListener
    {
        private readonly IEnergyZone _energyZone;

        public EnergyZoneModuleDistributionHintConsistencyCheckHandler(IEnergyZone energyZone)
        {
            _energyZone = energyZone;
        }

        public IEnumerable<ConsistencyCheckOutputItem> Perform(ConsistencyCheckSession consistencyCheckSession, IConfigurationNode node, IConfigurationNode panelNode, IConfigurationNode rootNode)
        {
            // Only a panel node with an active energy zone is checked, and anything else yields
            // nothing.
            if (node == null || !node.IsDevice(DeviceNodeName.Panel) || !node.Traits.EnergyZoneElement.IsEnergyZoneActive) 
                yield break;

            // Only membership in this list is used, to pick the module kinds that count toward a
            // zone's housing check.
            var zoneModulesOrder = new List<DeviceNodeName>(5)
            {
                DeviceNodeName.Czm0004AModule,
                DeviceNodeName.Nzm0002AModule,
                DeviceNodeName.Rml0008AModule,
                DeviceNodeName.Ios0020AModule,
                DeviceNodeName.Rmh0002AModule,
            };
            var modules = node.Children(configurationNode => configurationNode.IsType(DeviceType.PanelModules)).ToArray();

            foreach (var (lowerBound, upperBound) in _energyZone.GenerateZoneBounds(node))
            {
                // Zones whose upper bound minus lower bound is 4 or less are skipped, for example
                // bounds 3 to 7.
                if (upperBound - lowerBound <= 4)
                    continue;

                var modulesGroupedInTheSameHousing = modules
                    .Where(configurationNode =>
                    {
                        var slotNumber = configurationNode.Traits.PanelModule.Slot;

                        return zoneModulesOrder.Contains(configurationNode.GetDeviceName()) && 
                               slotNumber >= lowerBound &&
                               slotNumber <= upperBound;
                    })
                    .ToList();

                // A distinct count of zero or one means there are no modules or a single housing,
                // so the message below indexes the first module only when there are at least two.
                if (modulesGroupedInTheSameHousing.Select(module =>
                            {
                                var slotNumber = module.Traits.PanelModule.Slot;
                                // Slots 1 and 2 map to housing 0, and later slots go in groups of
                                // four: slot 6 gives floor(3/4)+1 = 1 and slot 7 gives
                                // floor(4/4)+1 = 2.
                                return slotNumber == 1 || slotNumber == 2 ? 0 : (int)Math.Floor((slotNumber - 3) / 4f) + 1;
                            })
                            .Distinct()
                            .ToList()
                            .Count <= 1)
                    continue;

                yield return new ConsistencyCheckOutputItem(consistencyCheckSession, 
                    ConsistencyCheckOutputItem.ItemLevel.Hint, 
                    $"{Localization.Message.ModulesInXMustBeWithinTheSameHousing.FormatWith(_energyZone.GetTitle(_energyZone.GetEnergyZoneIndex(modulesGroupedInTheSameHousing[0])))} ({string.Join(", ", modulesGroupedInTheSameHousing.Select(configurationNode => configurationNode.GetCtnOrDeviceName()))})",
                    node);
            }
        }
    }
}
