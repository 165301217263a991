namespace Ixdalin.BT.RPS.Service.ConfigurationPacker
{
    /// <summary>
    /// Keeps a configuration file's checksum and the files that belong to it (assets, meta files).
    /// </summary>
    public interface IConfigurationPacker
    {
        /// <summary>
        /// Writes a fresh &lt;xmlValidation&gt; checksum into the configuration file.
        /// </summary>
        void UpdateChecksum(string configurationFilePath);

        /// <summary>
        /// Throws <see cref="ValidationException"/> when the file's checksum does not match its content.
        /// </summary>
        void ValidateChecksum(string configurationFilePath);

        /// <summary>
        /// Copies the assets of one configuration beside another.
        /// </summary>
        void CopyAssets(CopyAssetsRequest request);
    }
}
