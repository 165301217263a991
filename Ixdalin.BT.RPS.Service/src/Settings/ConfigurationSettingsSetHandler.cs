/*
 * Writes a batch of settings to the configuration settings context when the request level equals
 * Configuration exactly, and otherwise defers to the base Handle.
 */
namespace Ixdalin.BT.RPS.Service.Settings;

using Ixdalin.ST.RPS.CrossCutting.DI;
using Ixdalin.ST.RPS.CrossCutting.Handler;

[RegisterAs(typeof(ISettingSetHandler))]
internal class ConfigurationSettingsSetHandler : HandlerPriority<SettingSetRequest>, ISettingSetHandler
{
    private readonly IConfigurationSettingsContext _settingsContext;

    public override int Priority => 5;

    public ConfigurationSettingsSetHandler(IConfigurationSettingsContext settingsContext)
    {
        _settingsContext = settingsContext;
    }

    public override void Handle(SettingSetRequest request)
    {
        // Exact equality, not HasFlag, so a combined level is not stored here.
        if (request.Level == SettingLevel.Configuration)
        {
            _settingsContext.Set(request.Settings);
        }
        else
        {
            base.Handle(request);
        }
    }
}
