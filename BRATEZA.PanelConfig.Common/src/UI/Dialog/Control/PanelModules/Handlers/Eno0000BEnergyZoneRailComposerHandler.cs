/*
 * Checks where Eno0000B modules may go on a rail divided into energy zones. Each zone may hold
 * only one, and it must sit no further than one slot past the zone's start slot, which the
 * messages tie to the Fpe8000Bcm. CanInsert and CanMove test a single proposed slot and return the
 * first violation found, while PostValidate scans the finished layout and reports every offending
 * module by its slot. In CanInsert, slots after the last zone's end count as part of an open-ended
 * zone that starts at the last zone's start slot.
 */
using System;
using System.Linq;
using Ixdalin.BT.RPS.Domain;
using Ixdalin.BT.RPS.Domain.Data;
using Ixdalin.ST.RPS.CrossCutting;
using Localization;
using BRATEZA.PanelConfig.Common.Domain;

namespace BRATEZA.PanelConfig.Common.UI.Dialog.Control.PanelModules.Handlers
{
    internal sealed class Eno0000BEnergyZoneRailComposerHandler :
        IRailSlotComposerCanInsertHandler,
        IRailSlotComposerCanMoveHandler,
        IRailSlotComposerPostValidateHandler
    {
        public ActionPermission CanInsert(RailSlotComposer composer, PanelModuleDto module, int slot)
        {
            // With no zones there is nothing to enforce, and other device types are not this
            // handler's concern.
            if (composer.EnergyZoneBounds.Length == 0 || module.DeviceName != DeviceNodeName.Eno0000BModule)
            {
                return ActionPermission.Success();
            }

            foreach (var energyZoneBound in composer.EnergyZoneBounds)
            {
                if (energyZoneBound.StartSlot <= slot && energyZoneBound.EndSlot >= slot)
                {
                    // Modules whose Slot equals the candidate's own Slot are ignored, so a module
                    // being moved is not counted against itself.
                    if (
                        composer.Modules.Count(pair =>
                            pair.Key >= energyZoneBound.StartSlot && pair.Key <= energyZoneBound.EndSlot
                                                                  && pair.Value.DeviceName == DeviceNodeName.Eno0000BModule
                                                                  && pair.Value.Slot != module.Slot) > 0)
                    {
                        return ActionPermission.Alert(Message.OnlyOneXIsAllowedPerY.FormatWith(module.Name,
                            EnergyZone.Instance.Title));
                    }
                    // Example: for a zone spanning slots 4 to 9, slots 4 and 5 pass and slot 6 is
                    // rejected.
                    if (slot > energyZoneBound.StartSlot + 1)
                    {
                        return ActionPermission.Alert(Message.XMustBePlacedInTheNextSlotAfterAY.FormatWith(module.Name,
                            DeviceCtnName.Fpe8000Bcm));
                    }
                }
            }

            var lastEnergyZoneBound = composer.EnergyZoneBounds.Last();
            if (lastEnergyZoneBound.EndSlot < slot)
            {
                // No upper bound is applied here, so every module from the last zone's start slot
                // onward counts.
                if (
                    composer.Modules.Count(pair =>
                        pair.Key >= lastEnergyZoneBound.StartSlot
                        && pair.Value.DeviceName == DeviceNodeName.Eno0000BModule && pair.Value.Slot != module.Slot) >
                    0)
                {
                    return ActionPermission.Alert(Message.OnlyOneXIsAllowedPerY.FormatWith(module.Name,
                        EnergyZone.Instance.Title));
                }
                if (slot > lastEnergyZoneBound.StartSlot + 1)
                {
                    return ActionPermission.Alert(Message.XMustBePlacedInTheNextSlotAfterAY.FormatWith(module.Name,
                        DeviceCtnName.Fpe8000Bcm));
                }
            }
            return ActionPermission.Success();
        }

        /// <summary>
        /// Moves follow exactly the insert rules.
        /// </summary>
        public ActionPermission CanMove(RailSlotComposer composer, PanelModuleDto module, int slot)
        {
            return CanInsert(composer, module, slot);
        }

        public ActionPermissionCollection PostValidate(RailSlotComposer composer)
        {
            if (composer.EnergyZoneBounds.Length == 0)
            {
                return new ActionPermissionCollection();
            }
            var permissions = new ActionPermissionCollection();
            foreach (var energyZoneBound in composer.EnergyZoneBounds)
            {
                var eno0000BModules = composer.Modules
                    .Where(
                        pair =>
                            pair.Key >= energyZoneBound.StartSlot && pair.Key <= energyZoneBound.EndSlot
                            && pair.Value.DeviceName == DeviceNodeName.Eno0000BModule)
                    .Select(pair => pair.Value).ToArray();
                if (eno0000BModules.Length == 0)
                {
                    continue;
                }
                // When a zone holds several, each one gets its own alert so every offending slot
                // is marked.
                if (eno0000BModules.Length > 1)
                {
                    eno0000BModules.ApplyAll(
                        eno =>
                            permissions.Add(new ActionPermission(false, ActionPermissionSeverity.Alert,
                                Message.OnlyOneXIsAllowedPerY.FormatWith(DeviceCtnName.Eno, EnergyZone.Instance.Title),
                                eno.Slot)));
                }
                // This runs independently of the count check, so a module can receive both alerts.
                foreach (var enoModule in eno0000BModules.Where(enoModule => enoModule.Slot > energyZoneBound.StartSlot + 1))
                {
                    permissions.Add(new ActionPermission(false, ActionPermissionSeverity.Alert,
                        Message.XMustBePlacedInTheNextSlotAfterAY.FormatWith(DeviceCtnName.Eno, DeviceCtnName.Fpe8000Bcm),
                        enoModule.Slot));
                }
            }
            return permissions;
        }
    }
}
