/*
 * Reports fatal problems with Eno0000B modules on a panel whose energy zones are active. The slot
 * bounds of each zone come from the injected IEnergyZone, and each zone is checked on its own. If
 * a zone holds exactly one such module, it must sit in the slot straight after the zone's lower
 * bound. If a zone holds two or more, one "only one allowed" item is reported, and nothing is
 * reported for a zone with none.
 */
using System.Collections.Generic;
using System.Linq;
using Ixdalin.BT.RPS.Domain;
using Ixdalin.BT.RPS.Domain.Data;
using Ixdalin.ST.RPS.CrossCutting;
using BRATEZA.PanelConfig.Common.Domain.Data;
using BRATEZA.PanelConfig.Common.Extension;
using static Localization.Message;

namespace BRATEZA.PanelConfig.Common.Domain.ConsistencyCheck.Handlers
{
    public class EnergyZoneEno0000ALimitConsistencyCheckHandler : IConsistencyCheckHandler
    {
        /// <summary>
        /// Supplies the zone bounds and the zone title used in the messages, so the result depends
        /// on how this instance splits a panel into zones.
        /// </summary>
        private readonly IEnergyZone _energyZone;

        public EnergyZoneEno0000ALimitConsistencyCheckHandler(IEnergyZone energyZone)
        {
            _energyZone = energyZone;
        }

        public IEnumerable<ConsistencyCheckOutputItem> Perform(ConsistencyCheckSession consistencyCheckSession, IConfigurationNode node, IConfigurationNode panelNode,
            IConfigurationNode rootNode)
        {
            // Only a panel node with energy zones switched on is checked; any other node,
            // including null, yields nothing.
            if (node == null || !node.IsDevice(DeviceNodeName.Panel) || !node.Traits.EnergyZoneElement.IsEnergyZoneActive)
            {
                yield break;
            }

            var modules = node.Children(configurationNode => configurationNode.IsType(DeviceType.PanelModules));

            // Each tuple is one zone's inclusive slot range, and the filter below keeps modules
            // whose slot lies inside it.
            foreach ((int lowerBound, int upperBound) in _energyZone.GenerateZoneBounds(node))
            {
                var assignedToGroupModules = modules.Where(configurationNode =>
                    {
                        var slot = configurationNode.Traits.PanelModule.Slot;
                        return slot >= lowerBound && slot <= upperBound;
                    })
                    .ToArray();

                if (assignedToGroupModules.Length != 0)
                {
                    var NotificationModules = assignedToGroupModules.Where(configurationNode => configurationNode.IsDevice(DeviceNodeName.Eno0000BModule)).ToArray();
                    // For example, with bounds (0, 7) a single module must be in slot 1; in slot 2
                    // it gets a fatal item that names the Fpe8000Bcm as the module it must follow.
                    if (NotificationModules.Length == 1)
                    {
                        if (NotificationModules[0].Traits.PanelModule.Slot != lowerBound + 1)
                        {
                            yield return new ConsistencyCheckOutputItem(
                                consistencyCheckSession,
                                ConsistencyCheckOutputItem.ItemLevel.Fatal,
                                Ixdalin.ST.RPS.CrossCutting.StringExtension.FormatWith(XMustBePlacedInTheNextSlotAfterAY, NotificationModules[0].GetCtnOrDeviceName(), DeviceCtnName.Fpe8000Bcm),
                                NotificationModules[0]);
                        }
                    }
                    else if (NotificationModules.Length >= 1)
                    {
                        // Reached only with two or more modules in the zone, since the single case
                        // is taken above; just the first one carries the item, so there is one
                        // report per zone.
                        var firstModule = NotificationModules.First();
                        yield return new ConsistencyCheckOutputItem(
                            consistencyCheckSession,
                            ConsistencyCheckOutputItem.ItemLevel.Fatal,
                            Ixdalin.ST.RPS.CrossCutting.StringExtension.FormatWith(OnlyOneXIsAllowedPerY, firstModule.GetCtnOrDeviceName(), _energyZone.Title),
                            firstModule);
                    }
                }
            }
        }
    }
}
