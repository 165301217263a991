/*
 * Checks that, in each energy zone of a panel with active zones, the modules sit in slot order
 * that follows a fixed sequence of module kinds. The modules of a zone are listed by slot, then a
 * copy is sorted by each module's rank in that sequence, and a single fatal item is raised on the
 * panel node when the two orders differ. The message names the zone and lists the known module
 * kinds in the order they are expected.
 */
using System.Collections.Generic;
using System.Linq;
using Ixdalin.BT.RPS.Domain.Data;
using Ixdalin.ST.RPS.CrossCutting;
using BRATEZA.PanelConfig.Common.Domain.Data;
using BRATEZA.PanelConfig.Common.Extension;

namespace BRATEZA.PanelConfig.Common.Domain.ConsistencyCheck.Handlers
{
    internal sealed class EnergyZoneModuleOrderConsistencyCheckHandler : IConsistencyCheckHandler
    {
        private readonly IEnergyZone _energyZone;

        public EnergyZoneModuleOrderConsistencyCheckHandler(IEnergyZone energyZone)
        {
            _energyZone = energyZone;
        }

        public IEnumerable<ConsistencyCheckOutputItem> Perform(ConsistencyCheckSession consistencyCheckSession, IConfigurationNode node, IConfigurationNode panelNode,
            IConfigurationNode rootNode)
        {
            // Non-panel nodes, null, and panels without active energy zones produce no items.
            if (node == null || !node.IsDevice(DeviceNodeName.Panel) || !node.Traits.EnergyZoneElement.IsEnergyZoneActive)
            {
                yield break;
            }

            // Expected left-to-right order of kinds within a zone: the index in this list is the
            // rank used by the sort below.
            var zoneModulesOrder = new List<DeviceNodeName>(7)
            {
                DeviceNodeName.Fpe8000BcmModule,
                DeviceNodeName.Eno0000BModule,
                DeviceNodeName.Czm0004AModule,
                DeviceNodeName.Nzm0002AModule,
                DeviceNodeName.Rml0008AModule,
                DeviceNodeName.Ios0020AModule,
                DeviceNodeName.Rmh0002AModule
            };

            var modules = node.Children(configurationNode => configurationNode.IsType(DeviceType.PanelModules));

            foreach ((int lowerBound, int upperBound) in _energyZone.GenerateZoneBounds(node))
            {
                // Ordering by slot gives the actual layout; this list is compared as it stands, so
                // its order must not change after this point.
                var assignedToZoneModules = modules.Where(configurationNode =>
                    {
                        var slot = configurationNode.Traits.PanelModule.Slot;
                        return slot >= lowerBound && slot <= upperBound;
                    })
                    .OrderBy(configurationNode => configurationNode.Traits.PanelModule.Slot)
                    .ToList();

                if (assignedToZoneModules.Count > 0)
                {
                    // A separate array is sorted, so the slot-ordered list stays intact for the
                    // comparison.
                    var sortedZoneModules = assignedToZoneModules.ToArray();
                    
                    System.Array.Sort(sortedZoneModules, (x, y) =>
                    {
                        var xIndex = zoneModulesOrder.FindIndex(item => item == x.GetDeviceName());
                        var yIndex = zoneModulesOrder.FindIndex(item => item == y.GetDeviceName());
                        // Kinds missing from the list get rank 255, which puts them after every
                        // listed kind. For example, Eno0000B (rank 1) in slot 1 and Fpe8000Bcm
                        // (rank 0) in slot 2 sort to Fpe8000Bcm, Eno0000B; that differs from the
                        // slot order and is reported.
                        return (xIndex == -1 ? 255 : xIndex) - (yIndex == -1 ? 255 : yIndex);
                    });

                    // Check whether the modules are sorted correctly
                    if (!assignedToZoneModules.SequenceEqual(sortedZoneModules))
                    {
                        // One item per zone whose order is wrong, attached to the panel rather
                        // than to a module. The zone title is found through the zone index of the
                        // first sorted module, and the arrow part lists the distinct names of the
                        // known kinds in the expected order.
                        yield return new ConsistencyCheckOutputItem(
                            consistencyCheckSession,
                            ConsistencyCheckOutputItem.ItemLevel.Fatal,
                            Ixdalin.ST.RPS.CrossCutting.StringExtension.FormatWith("{0} (→ {1}, …)",
                                Ixdalin.ST.RPS.CrossCutting.StringExtension.FormatWith(Localization.Message.ModuleDoesNotRespectPanelModulesOrderOnX, _energyZone.GetTitle(_energyZone.GetEnergyZoneIndex(sortedZoneModules[0]))),
                                string.Join(", ", sortedZoneModules.Where(configurationNode => zoneModulesOrder.Contains(configurationNode.GetDeviceName()))
                                    .Select(configurationNode => configurationNode.GetCtnOrDeviceName()).Distinct())),
                            node);
                    }
                }
            }
        }
    }
}
