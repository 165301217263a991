/*
 * Keeps a redundant module in order relative to the slot recorded in its SlaveSlot. CanMove tests
 * a proposed target slot, and PostValidate flags every module whose current slot is at or after
 * its SlaveSlot.
 */
using System.Collections.Generic;
using Localization;

namespace BRATEZA.PanelConfig.Common.UI.Dialog.Control.PanelModules.Handlers
{
    internal sealed class LsnRedundancyRailComposerHandler : IRailSlotComposerCanMoveHandler, IRailSlotComposerPostValidateHandler
    {
        public ActionPermission CanMove(RailSlotComposer composer, PanelModuleDto module, int slot)
        {
            // A SlaveSlot of zero or less means no partner, so any move is allowed.
            if (module.SlaveSlot <= 0)
            {
                return true;
            }
            if (module.Slot < module.SlaveSlot)
            {
                return new ActionPermission(slot < module.SlaveSlot, ActionPermissionSeverity.Alert,
                    Message.RedundantModuleHasToBePlacedAfterTheMasterModule);
            }
            if (module.Slot > module.SlaveSlot)
            {
                // Example: SlaveSlot 3 and SlotSize 2 cover slots 3 and 4, so only a target of 5
                // or higher passes.
                return new ActionPermission(slot > module.SlaveSlot + (module.SlotSize - 1),
                    ActionPermissionSeverity.Alert,
                    Message.RedundantModuleHasToBePlacedAfterTheMasterModule);
            }
            // Reached only when Slot equals SlaveSlot, so the flag is false and the move is always
            // refused.
            return new ActionPermission(module.Slot != module.SlaveSlot, ActionPermissionSeverity.Alert,
                Message.RedundantModuleHasToBePlacedAfterTheMasterModule);
        }

        public ActionPermissionCollection PostValidate(RailSlotComposer composer)
        {
            var permissions = new ActionPermissionCollection();
            foreach (KeyValuePair<int, PanelModuleDto> module in composer.Modules)
            {
                if (module.Value.SlaveSlot > 0 && module.Value.Slot >= module.Value.SlaveSlot)
                {
                    permissions.Add(new ActionPermission(false, ActionPermissionSeverity.Alert,
                        Message.RedundantModuleHasToBePlacedAfterTheMasterModule, module.Value.Slot));
                }
            }
            return permissions;
        }
    }
}
