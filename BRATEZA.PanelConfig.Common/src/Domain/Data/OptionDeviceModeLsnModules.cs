namespace BRATEZA.PanelConfig.Common.Domain.Data
{
    /// <summary>
    /// The values of the mode property of an LSN module.
    /// </summary>
    public static class OptionDeviceModeLsnModules
    {
        public const string LsnTtap = "LSN_TTAP";
    }
}
