namespace BRATEZA.PanelConfig.Common.Calculator
{
    /// <summary>
    /// Asks for the load values of one device.
    /// </summary>
    public sealed class GetDeviceCurrentRequest
    {
        public GetDeviceCurrentRequest(IConfigurationNode device)
        {
            Device = device;
        }

        public IConfigurationNode Device { get; }

        /// <summary>
        /// An alarm current typed in but not yet stored on an FLM-420-I2-M1 coupler; null uses the stored one.
        /// </summary>
        public double? OverrideFlm420I2M1AlarmCurrent { get; set; }

        public GetDeviceCurrentResponse Response { get; set; } = new GetDeviceCurrentResponse();
    }
}
