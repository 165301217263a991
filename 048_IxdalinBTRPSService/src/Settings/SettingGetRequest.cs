namespace Ixdalin.BT.RPS.Service.Settings;

/// <summary>
/// The get chain fills RequestedValue; it stays default when no handler sets it.
/// </summary>
public class SettingGetRequest
{
    public SettingName Name { get; set; }

    public Setting RequestedValue { get; set; }
}
