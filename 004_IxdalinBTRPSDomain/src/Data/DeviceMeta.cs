namespace Ixdalin.BT.RPS.Domain.Data
{
    /// <summary>
    /// Catalogue data of one device kind: its node name, its commercial type number (CTN), its
    /// description and the number of rail slots it takes.
    /// </summary>
    public sealed class DeviceMeta
    {
        public DeviceMeta(DeviceNodeName deviceNodeName, string ctn, string description, int slotSize)
        {
            DeviceNodeName = deviceNodeName;
            Ctn = ctn;
            Description = description;
            SlotSize = slotSize;
        }

        public DeviceNodeName DeviceNodeName { get; }

        public string Ctn { get; }

        public string Description { get; }

        public int SlotSize { get; }

        /// <summary>
        /// The device answers the panel's ID collection (the serial numbers of the devices below
        /// it); the catalogue tells where a device does not.
        /// </summary>
        public bool SupportIdCollection { get; set; } = true;
    }
}
