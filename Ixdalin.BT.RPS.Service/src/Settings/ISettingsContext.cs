/*
 * Context that reads or writes settings by name, singly or as an array.
 */
namespace Ixdalin.BT.RPS.Service.Settings {
    public interface ISettingsContext {
        Setting? GetSetting(SettingName name);

        void SetSetting(Setting setting);

        void SetSettings(Setting[] settings);
    }
}
