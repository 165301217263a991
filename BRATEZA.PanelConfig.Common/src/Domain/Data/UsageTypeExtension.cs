namespace BRATEZA.PanelConfig.Common.Domain.Data;

public static class UsageTypeExtension
{
    /// <summary>
    /// The usage type of a saved usage-type code (the value of a usage-type combo box item).
    /// </summary>
    public static UsageType ToUsageType(this string value) => new (value);
}
