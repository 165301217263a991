/*
 * Exported panel module in a slot: label, CTN, module type, image file, system overview rows and
 * the element children wired to it; LsnModule adds loop topology and mode.
 */
namespace Ixdalin.BT.RPS.Domain.Export
{
    public class Module
    {
        public string Label { get; set; }

        public int SlotNumber { get; set; }

        public string CTN { get; set; }

        public string ModuleType { get; set; }

        public string ModuleImageFileName { get; set; }

        public SystemOverviewProperty[] SystemOverviewProperties { get; set; }

        public ElementChild[] Children { get; set; }
    }
}
