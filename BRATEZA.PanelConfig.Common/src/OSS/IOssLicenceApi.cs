namespace BRATEZA.PanelConfig.Common.OSS
{
    public interface IOssLicenceApi : ILicenceApi
    {
        /// <summary>
        /// The acknowledgements of the open source components: each licence file's name and text.
        /// </summary>
        string CollectAcknowledgements();
    }
}
