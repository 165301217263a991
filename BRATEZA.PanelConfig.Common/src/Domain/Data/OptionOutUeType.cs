namespace BRATEZA.PanelConfig.Common.Domain.Data
{
    /// <summary>
    /// The values of the transmission device type property (ueeType) of a transmission output.
    /// </summary>
    public static class OptionOutUeType
    {
        public const string UetCustom = "UET_CUSTOM";
    }
}
