/*
 * Holds one security item (type, number and sub-number) to address in an LED activation request.
 */
using Ixdalin.BT.RPS.Domain.Schema;

namespace BRATEZA.PanelConfig.TransferToolMessages {
    public class ActivateLedItem {
        public SecurityItemType SiType { get; set; }

        public ushort SiNumber { get; set; }

        public byte SiSubNumber { get; set; }
    }

}
