/*
 * Resolves settings for the current account from two JSON files. A read first tries the account's
 * meta settings file and falls back to the older per-account settings file only when that gives no
 * value; writes go only to the meta file. Both paths are rebuilt from the environment provider on
 * each access. With no current environment both paths are empty, so reads yield null and writes
 * are skipped, and parsing and storing are left to the injected IJsonSettings.
 */
using System.IO;
using Ixdalin.BT.RPS.Service.Settings;
using Ixdalin.ST.RPS.CrossCutting.DI;
using BRATEZA.PanelConfig.Common.Domain.Dependency;

namespace BRATEZA.PanelConfig.Common.Settings
{
    [RegisterAs(typeof(IConfigurationSettingsContext))]
    internal sealed class ConfigurationSettingsContext : IConfigurationSettingsContext
    {
        private readonly IEnvironmentProvider _environmentProvider;
        private readonly IJsonSettings _jsonSettings;

        public ConfigurationSettingsContext(IEnvironmentProvider environmentProvider, IJsonSettings jsonSettings)
        {
            _environmentProvider = environmentProvider;
            _jsonSettings = jsonSettings;
        }

        /// <summary>
        /// The fallback runs whenever the first read is null, which includes the case where the
        /// meta path is empty.
        /// </summary>
        public Setting? Get(SettingName name)
        {
            var setting = Read(name, FilePath);
            if (!setting.HasValue)
            {
                return Read(name, FilePathLegacy);
            }
            return setting;
        }

        /// <summary>
        /// An empty or whitespace path returns null without calling IJsonSettings.
        /// </summary>
        private Setting? Read(SettingName name, string filePath)
        {
            if (!string.IsNullOrWhiteSpace(filePath))
            {
                return _jsonSettings.Get(name, filePath);
            }
            return null;
        }

        /// <summary>
        /// Writes go only to the meta file; the legacy file is never updated by this class.
        /// </summary>
        public void Set(Setting setting)
        {
            if (string.IsNullOrWhiteSpace(FilePath))
            {
                return;
            }
            _jsonSettings.Set(setting, FilePath);
        }

        public void Set(Setting[] settings)
        {
            if (string.IsNullOrWhiteSpace(FilePath))
            {
                return;
            }
            _jsonSettings.Set(settings, FilePath);
        }

        /// <summary>
        /// Example: with AccountNameWithoutExtension "Site", this is
        /// DataBaseDirectory()/Site/Site.settings.
        /// </summary>
        private string FilePathLegacy
        {
            get
            {
                if (_environmentProvider.GetCurrentEnvironment() != null)
                {
                    var environment = _environmentProvider.GetCurrentEnvironment();
                    return
                        Path.Combine(AppConfiguration.Instance.DataBaseDirectory(), environment.AccountNameWithoutExtension,
                            environment.AccountNameWithoutExtension + ".settings");
                }
                return string.Empty;
            }
        }

        /// <summary>
        /// Uses the same folder as the legacy file, but the file name is built from m_sAccountName
        /// plus ".meta.settings" rather than from AccountNameWithoutExtension.
        /// </summary>
        private string FilePath
        {
            get
            {
                if (_environmentProvider.GetCurrentEnvironment() != null)
                {
                    var environment = _environmentProvider.GetCurrentEnvironment();
                    return
                        Path.Combine(AppConfiguration.Instance.DataBaseDirectory(), environment.AccountNameWithoutExtension,
                                string.Format("{0}.meta.settings", environment.m_sAccountName));
                }
                return string.Empty;
            }
        }
    }
}
