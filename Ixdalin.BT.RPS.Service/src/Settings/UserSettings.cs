/*
 * Stores per-user settings by forwarding every get and set to the shared JSON store with one fixed
 * file path, so loading, caching and saving all happen there.
 */
namespace Ixdalin.BT.RPS.Service.Settings;

using System;
using System.IO;
using Ixdalin.ST.RPS.CrossCutting.DI;

/// <summary>
/// Per-user settings stored as JSON under the local application data folder.
/// </summary>
[RegisterAs(typeof(IUserSettings))]
internal sealed class UserSettings : IUserSettings
{
    private readonly IJsonSettings _jsonSettings;

    public UserSettings(IJsonSettings jsonSettings)
    {
        _jsonSettings = jsonSettings;
    }

    /// <summary>
    /// Built again on each access; the JSON cache is keyed by this path string, so equal strings
    /// reach the same cached dictionary.
    /// </summary>
    private static string FilePath => Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Ixdalin", "FSP-5000-RPS", "user.settings");

    public Setting? Get(SettingName name) => _jsonSettings.Get(name, FilePath);

    public void Set(Setting setting) => _jsonSettings.Set(setting, FilePath);

    public void Set(Setting[] settings) => _jsonSettings.Set(settings, FilePath);
}
