namespace BRATEZA.PanelConfig.Common.Domain.Dependency;

/// <summary>
/// The answer of a logical address search: the first free SI number and sub number, or why there is none.
/// </summary>
public class LogicalAddressResponse
{
    public LogicalAddressResult Result { get; set; }

    public int SiNumber { get; set; }

    public int SubNumber { get; set; }
}
