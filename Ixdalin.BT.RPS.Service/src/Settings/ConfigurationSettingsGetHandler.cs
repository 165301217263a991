/*
 * Answers a setting from the configuration settings context when the request's level flags include
 * Configuration, and defers to the base Handle when the flag is absent or the context has no
 * value. It uses the same pattern as the application get handler but a different priority.
 */
namespace Ixdalin.BT.RPS.Service.Settings;

using Ixdalin.ST.RPS.CrossCutting.DI;
using Ixdalin.ST.RPS.CrossCutting.Handler;

[RegisterAs(typeof(ISettingGetHandler))]
internal class ConfigurationSettingsGetHandler : HandlerPriority<SettingGetRequest>, ISettingGetHandler
{
    private readonly IConfigurationSettingsContext _settingsContext;

    public override int Priority => 5;

    public ConfigurationSettingsGetHandler(IConfigurationSettingsContext configurationSettingsContext)
    {
        _settingsContext = configurationSettingsContext;
    }

    public override void Handle(SettingGetRequest request)
    {
        if (!request.Level.HasFlag(SettingLevel.Configuration))
        {
            base.Handle(request);
            return;
        }

        var setting = _settingsContext.Get(request.Name);
        // A missing entry falls through, so another handler may still supply a value.
        if (setting.HasValue)
        {
            request.RequestedValue = setting.Value;
        }
        else
        {
            base.Handle(request);
        }
    }
}
