namespace Ixdalin.BT.RPS.Service.Settings {
    /// <summary>
    /// Writable layers only. Defaults are read through IDefaultSettings and have no level here.
    /// </summary>
    public enum SettingLevel {
        Application,
        Configuration,
        User
    }
}
