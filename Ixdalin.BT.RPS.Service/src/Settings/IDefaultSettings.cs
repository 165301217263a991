/*
 * Supplies built-in default settings; Get returns a non-nullable Setting.
 */
namespace Ixdalin.BT.RPS.Service.Settings {
    public interface IDefaultSettings {
        Setting Get(SettingName name);
    }
}
