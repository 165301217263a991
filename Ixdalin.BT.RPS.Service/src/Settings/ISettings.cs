/*
 * Front for settings across levels: reads by name, optionally restricted to one or more flagged
 * levels, or reads the default value. Writes go to the User level when no level is given.
 */
namespace Ixdalin.BT.RPS.Service.Settings {
    public interface ISettings {
        Setting Get(SettingName name);

        /// <summary>
        /// Reads the value only from the given levels.
        /// </summary>
        Setting Get(SettingName name, SettingLevel level);
        Setting GetDefault(SettingName name);

        void Set<T>(SettingName name, T value, SettingLevel level = SettingLevel.User);

        void Set(Setting setting, SettingLevel level = SettingLevel.User);

        void Set(Setting[] settings, SettingLevel level = SettingLevel.User);
    }
}
