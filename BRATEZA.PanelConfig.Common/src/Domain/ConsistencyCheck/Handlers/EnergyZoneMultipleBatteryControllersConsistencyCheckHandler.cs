/*
 * Raises a fatal item for each energy zone of an active-zone panel that holds more than one
 * Fpe8000Bcm battery controller module. Zone bounds come from the injected IEnergyZone. Modules
 * are assigned to a zone by their Slot property value, and the first controller found in the zone
 * carries the report.
 */
using System.Collections.Generic;
using System.Linq;
using Ixdalin.BT.RPS.Domain.Data;
using Ixdalin.ST.RPS.CrossCutting;
using BRATEZA.PanelConfig.Common.Domain.Data;
using BRATEZA.PanelConfig.Common.Extension;

namespace BRATEZA.PanelConfig.Common.Domain.ConsistencyCheck.Handlers
{
    public sealed class EnergyZoneMultipleBatteryControllersConsistencyCheckHandler : IConsistencyCheckHandler
    {
        private readonly IEnergyZone _energyZone;

        public EnergyZoneMultipleBatteryControllersConsistencyCheckHandler(IEnergyZone energyZone)
        {
            _energyZone = energyZone;
        }

        public IEnumerable<ConsistencyCheckOutputItem> Perform(ConsistencyCheckSession consistencyCheckSession, IConfigurationNode node, IConfigurationNode panelNode,
            IConfigurationNode rootNode)
        {
            // Only panels with active energy zones are checked; null and other nodes yield
            // nothing.
            if (node == null || !node.IsDevice(DeviceNodeName.Panel) || !node.Traits.EnergyZoneElement.IsEnergyZoneActive)
            {
                yield break;
            }

            var modules = node.Children(configurationNode => configurationNode.IsType(DeviceType.PanelModules));

            foreach ((int lowerBound, int upperBound) in _energyZone.GenerateZoneBounds(node))
            {
                var assignedToGroupModules = modules.Where(configurationNode =>
                    {
                        // The slot is read from the Slot property with 0 passed as the fallback,
                        // not from the PanelModule trait used by the other zone handlers.
                        var slot = configurationNode.GetPropertyValueAsInteger(DevicePropertyName.Slot, 0);
                        return slot >= lowerBound && slot <= upperBound;
                    })
                    .ToArray();

                if (assignedToGroupModules.Length != 0)
                {
                    var batteryControllers = assignedToGroupModules
                        .Where(configurationNode => configurationNode.IsDevice(DeviceNodeName.Fpe8000BcmModule))
                        .ToArray();

                    // One controller per zone is allowed, so a zone with exactly one, or none,
                    // produces nothing.
                    if (batteryControllers.Length > 1)
                    {
                        // A zone with three controllers still gives one item, on the first of
                        // them.
                        var batteryController = batteryControllers.First();
                        yield return new ConsistencyCheckOutputItem(
                            consistencyCheckSession,
                            ConsistencyCheckOutputItem.ItemLevel.Fatal,
                            Ixdalin.ST.RPS.CrossCutting.StringExtension.FormatWith(Localization.Message.OnlyOneXIsAllowedPerY, batteryController.GetCtnOrDeviceName(), _energyZone.Title),
                            batteryController);
                    }
                }
            }
        }
    }
}
