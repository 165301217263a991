/*
 * Writes a batch of settings to the application settings file when the request targets exactly the
 * Application level, and defers to the base Handle for any other level.
 */
namespace Ixdalin.BT.RPS.Service.Settings;

using Ixdalin.ST.RPS.CrossCutting.DI;
using Ixdalin.ST.RPS.CrossCutting.Handler;

[RegisterAs(typeof(ISettingSetHandler))]
internal class ApplicationSettingsSetHandler : HandlerPriority<SettingSetRequest>, ISettingSetHandler
{
    private readonly IApplicationSettingsContext _applicationSettingsContext;

    public override int Priority => 3;

    public ApplicationSettingsSetHandler(IApplicationSettingsContext applicationSettingsContext)
    {
        _applicationSettingsContext = applicationSettingsContext;
    }

    public override void Handle(SettingSetRequest request)
    {
        // This uses exact equality, unlike the get handler's flag test, so a request whose level
        // combines several flags is not written here.
        if (request.Level == SettingLevel.Application)
        {
            _applicationSettingsContext.Set(request.Settings);
        }
        else
        {
            base.Handle(request);
        }
    }
}
