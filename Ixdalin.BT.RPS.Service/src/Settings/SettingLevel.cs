namespace Ixdalin.BT.RPS.Service.Settings {
    /// <summary>
    /// Writable layers only. Defaults are read through IDefaultSettings and have no level here.
    /// </summary>
    [System.Flags]
    public enum SettingLevel {
        Application = 1,
        Configuration = 2,
        User = 4,
        /// <summary>Machine-wide sources: option file, registry and built-in defaults.</summary>
        System = 8,
        /// <summary>Values kept only until the next login.</summary>
        NextLogin = 16
    }
}
