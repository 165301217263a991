namespace Ixdalin.BT.RPS.Service.Settings;

/// <summary>
/// The get chain fills RequestedValue; it stays default when no handler sets it.
/// </summary>
public class SettingGetRequest
{
    public SettingName Name { get; set; }

    /// <summary>
    /// The levels that may answer; each handler answers only for its own level.
    /// </summary>
    public SettingLevel Level { get; set; }

    public Setting? RequestedValue { get; set; }
}
