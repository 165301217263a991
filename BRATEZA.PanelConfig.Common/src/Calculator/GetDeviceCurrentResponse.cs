namespace BRATEZA.PanelConfig.Common.Calculator
{
    /// <summary>
    /// The load values of one device; Data stays null when no handler knew the device.
    /// </summary>
    public sealed class GetDeviceCurrentResponse
    {
        /// <summary>
        /// The device data the values were taken from.
        /// </summary>
        public object Data { get; set; }

        public decimal ILoadNom { get; set; }

        public decimal ILoadMax { get; set; }

        public decimal PLoadMax { get; set; }

        public decimal ULoadMin { get; set; }
    }
}
