/*
 * Reads and writes application-level settings, singly or as an array.
 */
namespace Ixdalin.BT.RPS.Service.Settings {
    public interface IApplicationSettingsContext {
        Setting? Get(SettingName name);

        void Set(Setting setting);

        void Set(Setting[] settings);
    }
}
