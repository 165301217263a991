
namespace BRATEZA.PanelConfig.MagicPanelConstants
{
    /// <summary>
    ///This Enum contains all the access types of device to the portal. 
    /// </summary>
    public enum AccessType
    {
        /// <summary>
        /// NONE = 0 is also the value of an AccessType that was never assigned.
        /// </summary>
        NONE = 0,
        REMOTE_PORTAL = 1,
        PRIVATE_SECURE_NETWORK = 2,
        Cloud = 3,
        P2P = 4
    }
}
