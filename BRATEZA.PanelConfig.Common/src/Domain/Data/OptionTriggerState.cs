namespace BRATEZA.PanelConfig.Common.Domain.Data
{
    /// <summary>
    /// The values of the subject property of a trigger state or condition state (also text ids).
    /// </summary>
    public static class OptionTriggerState
    {
        public const string MpSiMemory = "MP_SI_MEMORY";
    }
}
