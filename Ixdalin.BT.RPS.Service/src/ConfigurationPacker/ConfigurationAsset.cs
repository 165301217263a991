namespace Ixdalin.BT.RPS.Service.ConfigurationPacker
{
    /// <summary>
    /// A file that belongs to a configuration: its name as written (relative to the configuration)
    /// and its resolved path.
    /// </summary>
    public sealed class ConfigurationAsset
    {
        public ConfigurationAsset(string name, string filePath)
        {
            Name = name;
            FilePath = filePath;
        }

        public string Name { get; }

        public string FilePath { get; }
    }
}
