namespace BRATEZA.PanelConfig.MagicPanelConstants
{
    /// <summary>
    /// Indicate the connection Type for the Panel
    /// and type of panel type connection.
    /// </summary>
    public enum ConnectionType
    {
        /// <summary>
        /// Contains meaningless number, used as default value for the time
        /// when we can not resolve the concrete state.
        /// </summary>
        None = 0,
        /// <summary>
        /// Contains number for connection type 'server'
        /// </summary>
        Server = 1,
        /// <summary>
        /// Contains value for connection type 'CAN'
        /// </summary>
        CAN = 2,
        /// <summary>
        /// Contains number for connection type 'Ethernet'
        /// </summary>
        Ethernet = 3
    }
}
