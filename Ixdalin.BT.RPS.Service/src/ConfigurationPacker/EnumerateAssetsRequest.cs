/*
 * Input and output of the asset chain: the file to inspect, plus a response created with the
 * request for handlers to fill.
 */
namespace Ixdalin.BT.RPS.Service.ConfigurationPacker
{
    public sealed class EnumerateAssetsRequest
    {
        public EnumerateAssetsRequest(string configurationFilename)
        {
            ConfigurationFilename = configurationFilename;
        }

        public string ConfigurationFilename { get; }

        public EnumerateAssetsResponse Response { get; } = new EnumerateAssetsResponse();
    }
}
