/*
 * Names the configuration whose assets are listed and the target file beside which CopyAssets
 * copies them, renaming meta files after it.
 */
namespace Ixdalin.BT.RPS.Service.ConfigurationPacker
{
    public sealed class CopyAssetsRequest
    {
        public CopyAssetsRequest(string sourceConfigurationFilename, string targetConfigurationFilename)
        {
            SourceConfigurationFilename = sourceConfigurationFilename;
            TargetConfigurationFilename = targetConfigurationFilename;
        }

        public string SourceConfigurationFilename { get; }

        public string TargetConfigurationFilename { get; }
    }
}
