/*
 * Reads and writes settings in a JSON file whose path each call supplies.
 */
namespace Ixdalin.BT.RPS.Service.Settings {
    public interface IJsonSettings {
        Setting? Get(SettingName name, string filePath);

        void Set(Setting setting, string filePath);

        void Set(Setting[] settings, string filePath);
    }
}
