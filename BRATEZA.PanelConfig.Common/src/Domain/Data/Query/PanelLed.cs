namespace BRATEZA.PanelConfig.Common.Domain.Data.Query;

/// <summary>
/// An LED of a panel: the security item number its status group carries and whether it is shown.
/// </summary>
public sealed class PanelLed
{
    public PanelLed(int securityItemNumber, bool visible)
    {
        SecurityItemNumber = securityItemNumber;
        Visible = visible;
    }

    public int SecurityItemNumber { get; }

    public bool Visible { get; }
}
