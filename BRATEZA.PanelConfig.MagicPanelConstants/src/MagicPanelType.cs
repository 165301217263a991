namespace BRATEZA.PanelConfig.MagicPanelConstants
{
    /// <summary>
    /// Enumeration that indicate the type of the panel
    /// </summary>
    public enum MagicPanelType
    {
        /// <summary>
        /// Non networking panel
        /// </summary>
        NonNetworkPanel,

        /// <summary>
        /// Networking panel
        /// </summary>
        NetworkPanel,

        /// <summary>
        /// Not defined 
        /// </summary>
        None
    }
}
