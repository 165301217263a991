/*
 * Limits Fpe8000Bcm modules to the slots listed in the energy zone's
 * AllowedBatteryControllerSlots. WouldFit checks a proposed slot, and PostValidate checks each
 * placed module at its current slot.
 */
using System.Linq;
using Ixdalin.BT.RPS.Domain;
using Ixdalin.BT.RPS.Domain.Data;
using Ixdalin.ST.RPS.CrossCutting;
using Localization;
using BRATEZA.PanelConfig.Common.Domain;

namespace BRATEZA.PanelConfig.Common.UI.Dialog.Control.PanelModules.Handlers
{
    internal sealed class Fpe8000BcmRailComposerHandler :
        IRailSlotComposerWouldFitHandler,
        IRailSlotComposerPostValidateHandler
    {
        private readonly IEnergyZone _energyZone;

        public Fpe8000BcmRailComposerHandler(IEnergyZone energyZone)
        {
            _energyZone = energyZone;
        }

        public ActionPermission WouldFit(RailSlotComposer composer, PanelModuleDto module, int slot)
        {
            // The permission always carries the alert message and slot; only the boolean decides,
            // and it is true for any other device type or an allowed slot.
            return new ActionPermission(
                module.DeviceName != DeviceNodeName.Fpe8000BcmModule ||
                _energyZone.AllowedBatteryControllerSlots.Contains(slot), ActionPermissionSeverity.Alert,
                Message.XCanOnlyBePlacedOnFheFirstSlotOfARail.FormatWith(DeviceCtnName.Fpe8000Bcm), slot);
        }

        public ActionPermissionCollection PostValidate(RailSlotComposer composer)
        {
            var permissions = new ActionPermissionCollection();
            foreach (var panelModuleDto in composer.Modules.Values)
            {
                if (panelModuleDto.DeviceName == DeviceNodeName.Fpe8000BcmModule)
                {
                    // Only these modules are rechecked, so other devices add no entries to the
                    // collection.
                    permissions.Add(WouldFit(composer, panelModuleDto, panelModuleDto.Slot));
                }
            }
            return permissions;
        }
    }
}
