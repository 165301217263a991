namespace Ixdalin.BT.RPS.Service.Configuration
{
    /// <summary>
    /// Where a stored configuration's XML file lies.
    /// </summary>
    public class ConfigurationFile
    {
        public ConfigurationFile(string filePath)
        {
            FilePath = filePath;
        }

        public string FilePath { get; }
    }
}
