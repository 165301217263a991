namespace Ixdalin.BT.RPS.Domain.Data
{
    /// <summary>
    /// Catalogue data of one device kind: its node name, its commercial type number (CTN), its
    /// description, the number of rail slots it takes and the LSN modes it works in.
    /// </summary>
    public sealed class DeviceMeta
    {
        private readonly string[] _lsnModeCompatibility;

        public DeviceMeta(DeviceNodeName deviceNodeName, string ctn, string description, int slotSize, params string[] lsnModeCompatibility)
        {
            _lsnModeCompatibility = lsnModeCompatibility ?? new string[0];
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

        /// <summary>
        /// The LSN mode values (the LSN module's "mode" enumeration) the device works in; empty where it works in every mode.
        /// </summary>
        public string[] GetLsnModeCompatibility() => _lsnModeCompatibility;
    }
}
