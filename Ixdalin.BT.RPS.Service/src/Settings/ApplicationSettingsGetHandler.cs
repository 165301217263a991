/*
 * Answers a setting read from the application settings file when the request's level flags include
 * Application. Otherwise, or when the file has no entry for the name, it defers to the base
 * Handle, which leaves the request for other get handlers at other priorities.
 */
namespace Ixdalin.BT.RPS.Service.Settings;

using Ixdalin.ST.RPS.CrossCutting.DI;
using Ixdalin.ST.RPS.CrossCutting.Handler;

[RegisterAs(typeof(ISettingGetHandler))]
internal class ApplicationSettingsGetHandler : HandlerPriority<SettingGetRequest>, ISettingGetHandler
{
    private readonly IApplicationSettingsContext _applicationSettingsContext;

    public override int Priority => 3;

    public ApplicationSettingsGetHandler(IApplicationSettingsContext applicationSettingsContext)
    {
        _applicationSettingsContext = applicationSettingsContext;
    }

    public override void Handle(SettingGetRequest request)
    {
        if (!request.Level.HasFlag(SettingLevel.Application))
        {
            base.Handle(request);
            return;
        }

        var setting = _applicationSettingsContext.Get(request.Name);
        // A found entry ends handling here, so no other source is consulted for this request.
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
