/*
 * A mutable record of a module placed at a panel slot, spanning SlotSize slots from Slot, with one
 * slot by default.
 */
using Ixdalin.BT.RPS.Domain.Data;
using System.Drawing;

namespace BRATEZA.PanelConfig.Common.UI.Dialog.Control.PanelModules
{
    public sealed class PanelModuleDto
    {
        public int Slot { get; set; }
        public DeviceNodeName DeviceName { get; set; }

        public string Name { get; set; }

        public string Group { get; set; }

        public Image Icon { get; set; }

        public int SlotSize { get; set; } = 1;

        public int SlaveSlot { get; set; }

        public override string ToString()
        {
            // A module named A at slot 3 with size 2 prints as A @3 #2.
            return $"{Name} @{Slot} #{SlotSize}";
        }
    }
}
