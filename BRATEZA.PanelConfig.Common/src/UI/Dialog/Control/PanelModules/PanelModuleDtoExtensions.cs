/*
 * Builds panel module records from configuration nodes and answers which slots a record covers.
 * Both node conversions share the grouping key and hold the slot size to at least one. Only the
 * configured-node conversion reads the slot and the redundant-module slave slot; the default-node
 * conversion leaves both at zero. Copy clones a record, optionally moving it to another slot.
 */
using Ixdalin.BT.RPS.Domain.Data;
using BRATEZA.PanelConfig.Common.Domain;
using BRATEZA.PanelConfig.Common.UI.Images;
using System;
using System.Linq;

namespace BRATEZA.PanelConfig.Common.UI.Dialog.Control.PanelModules
{
    public static class PanelModuleDtoExtensions
    {
        private static string GroupKey(string ctnOrDeviceName)
        {
            var group = "zlast";
            // BCM is checked first, so a name holding both BCM and LSN groups as BCM. The match
            // ignores case and may sit anywhere in the name, and names with neither get zlast.
            if (ctnOrDeviceName.IndexOf("BCM", StringComparison.OrdinalIgnoreCase) > -1)
            {
                group = "BCM";
            }
            else if (ctnOrDeviceName.IndexOf("LSN", StringComparison.OrdinalIgnoreCase) > -1)
            {
                group = "LSN";
            }

            return group;
        }

        public static PanelModuleDto Copy(this PanelModuleDto source, int? slot = null)
        {
            // Fields are copied one by one, so the copy shares the same Icon instance as the
            // source.
            var dto = new PanelModuleDto
            {
                Slot = source.Slot,
                SlotSize = source.SlotSize,
                DeviceName = source.DeviceName,
                Name = source.Name,
                Group = source.Group,
                Icon = source.Icon,
                SlaveSlot = source.SlaveSlot
            };
            if (slot.HasValue)
            {
                dto.Slot = slot.Value;
            }
            return dto;
        }

        public static bool UsesSlot(this PanelModuleDto dto, int slot)
        {
            // A module at slot 4 with size 3 uses slots 4 to 6; a size of 0 makes the range empty.
            return slot >= dto.Slot && slot <= dto.Slot + (dto.SlotSize - 1);
        }

        public static int[] UsedSlots(this PanelModuleDto dto)
        {
            return Enumerable.Range(dto.Slot, dto.SlotSize).ToArray();
        }

        public static PanelModuleDto ToPanelModuleDto(this IConfigurationNode node)
        {
            var name = node.GetCtnOrDeviceName();
            var group = GroupKey(name);

            // A missing device meta or a size below 1 becomes 1.
            return new PanelModuleDto
            {
                Slot = node.Traits.PanelModule.Slot,
                SlotSize = Math.Max(node.GetDeviceMeta()?.SlotSize ?? 1, 1),
                DeviceName = node.GetDeviceName(),
                Name = name,
                Group = group,
                Icon = PanelModuleIcons.Instance[node.GetDeviceName()].ResizeContained(48, 5),
                SlaveSlot = node.GetPropertyValueAsInteger(Common.Domain.Data.DevicePropertyName.RedundantModule, 0)
            };
        }

        public static PanelModuleDto ToPanelModuleDto(this IDefaultConfigurationNode node)
        {
            var name = node.GetCtnOrDeviceName();
            var group = GroupKey(name);

            return new PanelModuleDto
            {
                SlotSize = Math.Max(node.GetDeviceMeta()?.SlotSize ?? 1, 1),
                DeviceName = node.GetDeviceName(),
                Name = name,
                Group = group,
                Icon = PanelModuleIcons.Instance[node.GetDeviceName()].ResizeContained(48, 5)
            };
        }
    }
}
