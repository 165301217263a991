/*
 * Restricts where Lsn1500A modules may sit: never in slots below 2, and never in a slot equal to
 * the second item of any energy zone bound tuple. PostValidate reapplies the same test to each
 * such module at its current slot.
 */
using System.Linq;
using Ixdalin.BT.RPS.Domain;
using Ixdalin.BT.RPS.Domain.Data;
using Ixdalin.ST.RPS.CrossCutting;
using Localization;
using BRATEZA.PanelConfig.Common.Domain;

namespace BRATEZA.PanelConfig.Common.UI.Dialog.Control.PanelModules.Handlers
{
    internal sealed class Lsn1500ARailComposerHandler :
        IRailSlotComposerWouldFitHandler,
        IRailSlotComposerPostValidateHandler
    {
        private readonly IEnergyZone _energyZone;

        public Lsn1500ARailComposerHandler(IEnergyZone energyZone)
        {
            _energyZone = energyZone;
        }

        public ActionPermission WouldFit(RailSlotComposer composer, PanelModuleDto module, int slot)
        {
            if (module.DeviceName != DeviceNodeName.Lsn1500AModule)
            {
                return ActionPermission.Success();
            }
            // Slots 0 and 1 are rejected with the short-rail message; for example slot 1 fails
            // while slot 2 moves on to the zone check.
            if (slot < 2)
            {
                return new ActionPermission(false, ActionPermissionSeverity.Alert,
                    Message.XCanNotBePlacedInTheY.FormatWith(DeviceCtnName.Lsn1500, Message.ShortRail),
                    slot);
            }
            // A match on Item2 is reported as the module lacking SlotSize continuous free slots.
            if (
                _energyZone.ZoneBounds.Any(
                    tuple =>
                        slot == tuple.Item2))
            {
                return new ActionPermission(false, ActionPermissionSeverity.Alert,
                    Message.ModuleNeedsXContinuousFreeSlots.FormatWith(module.SlotSize),
                    slot);
            }
            return ActionPermission.Success();
        }

        public ActionPermissionCollection PostValidate(RailSlotComposer composer)
        {
            var permissions = new ActionPermissionCollection();
            foreach (var panelModuleDto in composer.Modules.Values)
            {
                // Other device types are skipped here; WouldFit would return success for them
                // anyway.
                if (panelModuleDto.DeviceName == DeviceNodeName.Lsn1500AModule)
                {
                    permissions.Add(WouldFit(composer, panelModuleDto, panelModuleDto.Slot));
                }
            }
            return permissions;
        }
    }
}
