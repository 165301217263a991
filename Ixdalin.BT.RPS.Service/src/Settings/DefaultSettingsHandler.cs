/*
 * Supplies built-in fallback values for a fixed set of setting names. It does this both as a get
 * handler for System-level requests and through Get for direct callers. It has the lowest priority
 * value of the get handlers here, and it answers only names present in its table.
 */
namespace Ixdalin.BT.RPS.Service.Settings;

using System.Collections.Generic;
using Ixdalin.ST.RPS.CrossCutting.DI;
using Ixdalin.ST.RPS.CrossCutting.Handler;

[RegisterAs(typeof(ISettingGetHandler), typeof(IDefaultSettings))]
internal sealed class DefaultSettingsHandler : HandlerPriority<SettingGetRequest>, ISettingGetHandler, IDefaultSettings
{
    /// <summary>
    /// The colour entries are stored as signed ints, exactly as written here, and the numeric
    /// entries are ints. A caller using Setting.ToInteger gets them back through their string form.
    /// </summary>
    private readonly Dictionary<SettingName, object> _defaultSettings = new()
    {
        { SettingName.EffiLinkIpAddress, "192.168.0.57" },
        { SettingName.EffiLinkPortNumber, 25200 },
        { SettingName.EnableToolTipInConfigurationTree, true },
        { SettingName.PerformConsistencyCheckOnSaveConfiguration, true },
        { SettingName.PerformConsistencyOnDownloadConfiguration, true },
        { SettingName.PerformConsistencyCheckConfirmationMessageBeforeSaveOrDownloadConfiguration, false },
        { SettingName.NumberOfComPortsToCheck, 15 },
        { SettingName.DynamicAddressValidation, false },
        { SettingName.OverrideAddressChange, false },
        { SettingName.LsnMaxCurrentLimitExceededColor, -65536 },
        { SettingName.NodeNotPresentInSourceColor, -7278960 },
        { SettingName.PropertyMismatchIndicatorColor, -40121 },
        { SettingName.TtapIndicationColor, -16776961 },
        { SettingName.UseSupportInformationLogo, false },
        { SettingName.ShowHintsInConsistencyCheck, false }
    };

    /// <summary>
    /// The only negative priority among these get handlers.
    /// </summary>
    public override int Priority => -1;

    public override void Handle(SettingGetRequest request)
    {
        // A name not in the table is passed on rather than answered with an empty Setting, so a
        // request can still reach a later handler.
        if (!request.Level.HasFlag(SettingLevel.System) || !_defaultSettings.ContainsKey(request.Name))
        {
            base.Handle(request);
            return;
        }

        request.RequestedValue = Get(request.Name);
    }

    /// <summary>
    /// An unknown name yields a Setting whose Value is null, not an exception. For example,
    /// Get(NumberOfComPortsToCheck) returns a Setting with Value 15.
    /// </summary>
    public Setting Get(SettingName name) => _defaultSettings.ContainsKey(name) ? new Setting(name) { Value = _defaultSettings[name] } : new Setting(name);
}
