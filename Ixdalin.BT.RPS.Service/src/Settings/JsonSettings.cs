/*
 * Stores settings as a JSON object per file, keeping an in-memory dictionary for each file path.
 * Each Get or Set loads the file on first use of that path. Each Set updates the cached dictionary
 * and then rewrites the whole file from it, so the cache is the copy that callers read and write.
 */
namespace Ixdalin.BT.RPS.Service.Settings;

using System.Collections.Generic;
using System.IO;
using Ixdalin.ST.RPS.CrossCutting.DI;
using Ixdalin.ST.RPS.CrossCutting.IO;
using Newtonsoft.Json;

[RegisterAs(typeof(IJsonSettings))]
public class JsonSettings : IJsonSettings
{
    /// <summary>
    /// Keyed by the exact path string. Once a path is loaded it is never re-read, so changes made
    /// to the file by anything else are not seen and are overwritten by the next Set.
    /// </summary>
    private readonly Dictionary<string, Dictionary<SettingName, object>> _cache = new();

    public Setting? Get(SettingName name, string filePath)
    {
        if (!_cache.ContainsKey(filePath))
        {
            Load(filePath);
        }

        var settings = _cache[filePath];
        // Values come back as Json.NET produced them, so an integer read from the file is a long
        // rather than an int.
        return settings.ContainsKey(name) ? new Setting(name) { Value = settings[name] } : null;
    }

    public void Set(Setting setting, string filePath)
    {
        if (!_cache.ContainsKey(filePath))
        {
            Load(filePath);
        }

        var settings = _cache[filePath];
        // Adds or replaces, so setting the same name twice keeps only the last value.
        if (!settings.ContainsKey(setting.Name))
        {
            settings.Add(setting.Name, setting.Value);
        }
        else
        {
            settings[setting.Name] = setting.Value;
        }

        // Serialises the entire cached dictionary, not just the changed entry.
        Save(filePath);
    }

    public void Set(Setting[] settings, string filePath)
    {
        if (!_cache.ContainsKey(filePath))
        {
            Load(filePath);
        }

        // All entries are applied to the cache before one save; within the array a later duplicate
        // name wins.
        var context = _cache[filePath];
        foreach (var setting in settings)
        {
            if (!context.ContainsKey(setting.Name))
            {
                context.Add(setting.Name, setting.Value);
            }
            else
            {
                context[setting.Name] = setting.Value;
            }
        }

        Save(filePath);
    }

    private void Load(string filePath)
    {
        // A missing file, or one larger than one mebibyte, is cached as empty. The next Set then
        // writes a file containing only the settings set since.
        if (!File.Exists(filePath) || new FileInfo(filePath).Length > 1.Mebibytes().Bytes)
        {
            _cache.Add(filePath, new Dictionary<SettingName, object>());
            return;
        }

        var obj = File.ReadAllText(filePath);
        // An empty or whitespace file deserializes to null, so an empty dictionary is cached instead.
        var settings = JsonConvert.DeserializeObject<Dictionary<SettingName, object>>(obj);
        _cache.Add(filePath, settings ?? new Dictionary<SettingName, object>());
    }

    private void Save(string filePath)
    {
        var document = _cache[filePath];
        // Overwrites the file with indented JSON; a write failure propagates after the cache has
        // already changed.
        File.WriteAllText(filePath, JsonConvert.SerializeObject(document, Formatting.Indented));
    }
}
