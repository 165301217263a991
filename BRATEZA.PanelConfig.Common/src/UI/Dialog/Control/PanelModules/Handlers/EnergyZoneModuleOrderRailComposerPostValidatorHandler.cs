/*
 * Flags energy-zone modules that are out of a fixed device order. It runs after each rail change,
 * for each zone bound held by the RailSlotComposer. The zone's modules are read in slot order, and
 * a copy is sorted by each device's rank in a fixed list. From the first position where the two
 * sequences differ by device name, every module in rail order gets an Alert carrying its slot.
 */
using System.Collections.Generic;
using System.Linq;
using Ixdalin.BT.RPS.Domain;
using Ixdalin.BT.RPS.Domain.Data;
using Ixdalin.ST.RPS.CrossCutting;
using BRATEZA.PanelConfig.Common.Domain;
using BRATEZA.PanelConfig.Common.Extension;
using Message = Localization.Message;

namespace BRATEZA.PanelConfig.Common.UI.Dialog.Control.PanelModules.Handlers
{
    internal sealed class
        EnergyZoneModuleOrderRailComposerPostValidatorHandler : IRailSlotComposerPostValidateHandler
    {
        #region Field(s)

        private readonly IEnergyZone _energyZone;

        #endregion

        #region Constructor(s)

        public EnergyZoneModuleOrderRailComposerPostValidatorHandler(IEnergyZone energyZone)
        {
            _energyZone = energyZone;
        }

        #endregion

        #region Method(s)

        public ActionPermissionCollection PostValidate(RailSlotComposer composer)
        {
            ActionPermissionCollection errors = new ActionPermissionCollection();

            // With no zone bounds there is nothing to check, and an empty collection is returned.
            if (composer.EnergyZoneBounds.Length == 0)
            {
                return errors;
            }

            List<DeviceNodeName> zoneModulesOrder = new List<DeviceNodeName>
            {
                DeviceNodeName.Fpe8000BcmModule,
                DeviceNodeName.Eno0000BModule,
                DeviceNodeName.Czm0004AModule,
                DeviceNodeName.Nzm0002AModule,
                DeviceNodeName.Rml0008AModule,
                DeviceNodeName.Ios0020AModule,
                DeviceNodeName.Rmh0002AModule
            };

            foreach (EnergyZonesChangedArgs energyZoneBound in composer.EnergyZoneBounds)
            {
                List<PanelModuleDto> modules = composer.Modules.Values
                    .Where(item => item.Slot >= energyZoneBound.StartSlot && item.Slot <= energyZoneBound.EndSlot)
                    .OrderBy(item => item.Slot).ToList();

                PanelModuleDto[] sortedModules = modules.ToArray();

                // Devices missing from the list rank 255, behind every listed one. Array.Sort is
                // not stable, so modules of equal rank may change places. Where such modules share
                // a device name, the name-based scan below still treats them as in order.
                System.Array.Sort(sortedModules, (x, y) =>
                {
                    int indexX = zoneModulesOrder.FindIndex(item => item == x.DeviceName);

                    int indexY = zoneModulesOrder.FindIndex(item => item == y.DeviceName);

                    return (indexX == -1 ? 255 : indexX) - (indexY == -1 ? 255 : indexY);
                });

                if (modules.SequenceEqual(sortedModules))
                {
                    continue;
                }

                // Example: a zone with Czm at slot 1 and Eno at slot 2 sorts to Eno, Czm, so i
                // stays 0 and slots 1 and 2 both get an alert. If every name matches, i reaches
                // the end and nothing is added.
                int i = 0;

                while (i < sortedModules.Length && modules[i].DeviceName == sortedModules[i].DeviceName)
                {
                    i++;
                }

                for (; i < sortedModules.Length; i++)
                {
                    errors.Add(new ActionPermission(
                        value: false,
                        severity: ActionPermissionSeverity.Alert,
                        summary: $"{Message.ModuleDoesNotRespectPanelModulesOrderOnX.FormatWith(_energyZone.GetTitle(energyZoneBound.Index))} (→ {DeviceCtnName.Eno}, {DeviceCtnName.Czm}, {DeviceCtnName.Nzm}, {DeviceCtnName.Rml}, {DeviceCtnName.Ios20}, {DeviceCtnName.Rmh}, …)",
                        modules[i].Slot
                    ));
                }
            }

            return errors;
        }

        #endregion
    }
}
