namespace BRATEZA.PanelConfig.MagicPanelConstants
{
    /// <summary>
    /// This constants class used for remote services module.
    /// It contained the constants for the remote services Module. 
    /// </summary>
    public static class RemoteServicePropertyConstants
    {
        /// <summary>
        /// This variable specifies the storageresource number
        /// which contains the constant value like 
        /// Full Access,'Within current System Site' etc.,
        /// This constant  is used for binding the value to the gridview comboBox
        /// </summary>
        public const int AccessTypeResourceNumber = 91326;
    }
}
