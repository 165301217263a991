/*
 * Reads and writes application-level settings by passing one fixed file, application.settings in
 * the installation directory, to the shared JSON settings store. The path is rebuilt on every
 * call, and the store caches each file under that full path string.
 */
namespace Ixdalin.BT.RPS.Service.Settings;

using System.IO;
using Ixdalin.ST.RPS.CrossCutting.DI;
using Domain;

[RegisterAs(typeof(IApplicationSettingsContext))]
internal sealed class ApplicationSettingsContext : IApplicationSettingsContext
{
    private readonly IAppConfiguration _appConfiguration;
    private readonly IJsonSettings _jsonSettings;

    public ApplicationSettingsContext(IAppConfiguration appConfiguration, IJsonSettings jsonSettings)
    {
        _appConfiguration = appConfiguration;
        _jsonSettings = jsonSettings;
    }

    /// <summary>
    /// If InstallationDirectory returned a different value between calls, the store would treat it
    /// as a separate file and cache.
    /// </summary>
    private string FilePath => Path.Combine(_appConfiguration.InstallationDirectory(), "application.settings");

    public Setting? Get(SettingName name) => _jsonSettings.Get(name, FilePath);

    public void Set(Setting setting) => _jsonSettings.Set(setting, FilePath);

    public void Set(Setting[] settings) => _jsonSettings.Set(settings, FilePath);
}
