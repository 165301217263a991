/*
 * Checks that every Fpe8000Bcm battery controller module on a panel with active energy zones sits
 * in a slot that the injected IEnergyZone lists as allowed. Zone bounds are not used here; each
 * controller's Slot property is tested against AllowedBatteryControllerSlots, and each controller
 * in a slot outside that set yields its own fatal item.
 */
using System.Collections.Generic;
using System.Linq;
using Ixdalin.BT.RPS.Domain;
using Ixdalin.BT.RPS.Domain.Data;
using Ixdalin.ST.RPS.CrossCutting;
using BRATEZA.PanelConfig.Common.Domain.Data;
using BRATEZA.PanelConfig.Common.Extension;

namespace BRATEZA.PanelConfig.Common.Domain.ConsistencyCheck.Handlers
{
    public sealed class EnergyZoneSlotConsistencyCheckHandler : IConsistencyCheckHandler
    {
        private readonly IEnergyZone _energyZone;

        public EnergyZoneSlotConsistencyCheckHandler(IEnergyZone energyZone)
        {
            _energyZone = energyZone;
        }

        public IEnumerable<ConsistencyCheckOutputItem> Perform(ConsistencyCheckSession consistencyCheckSession, IConfigurationNode node, IConfigurationNode panelNode,
            IConfigurationNode rootNode)
        {
            // A null node or a non-panel node falls through this block and yields nothing.
            if (node != null && node.IsDevice(DeviceNodeName.Panel))
            {
                if (!node.Traits.EnergyZoneElement.IsEnergyZoneActive)
                {
                    yield break;
                }

                var modules = node.Children(configurationNode => configurationNode.IsType(DeviceType.PanelModules));

                foreach (var module in modules.Where(configurationNode => configurationNode.IsDevice(DeviceNodeName.Fpe8000BcmModule)))
                {
                    // The slot comes from the Slot property, with 0 given as the fallback value;
                    // that slot value is compared and also shown in the message.
                    var slot = module.GetPropertyValueAsInteger(DevicePropertyName.Slot, 0);
                    if (!_energyZone.AllowedBatteryControllerSlots.Contains(slot))
                    {
                        yield return new ConsistencyCheckOutputItem(
                            consistencyCheckSession,
                            ConsistencyCheckOutputItem.ItemLevel.Fatal,
                            Ixdalin.ST.RPS.CrossCutting.StringExtension.FormatWith(Localization.Message.XIsNotAllowedToBePlacedOnSlotY, module.GetCtnOrDeviceName(), slot),
                            module);
                    }
                }
            }
        }
    }
}
