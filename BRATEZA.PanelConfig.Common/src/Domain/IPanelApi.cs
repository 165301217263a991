using Ixdalin.BT.RPS.Domain.Panel;

namespace BRATEZA.PanelConfig.Common.Domain.Panel
{
    /// <summary>
    /// Whether a panel branch can be changed to another panel type or licence within the limits of the configuration.
    /// </summary>
    public interface IPanelApi
    {
        /// <summary>
        /// The panel of <paramref name="node"/> can become a panel of <paramref name="panelNodeType"/>; else
        /// <paramref name="reason"/> tells why not.
        /// </summary>
        bool CanChangeTo(IConfigurationNode node, PanelNodeType panelNodeType, out string reason);

        /// <summary>
        /// The panel branch of <paramref name="node"/>, of <paramref name="panelNodeType"/>, can take
        /// <paramref name="licence"/>; else <paramref name="reason"/> tells why not.
        /// </summary>
        bool CanChangeTo(IConfigurationNode node, PanelNodeType panelNodeType, PanelLicence licence, out string reason);
    }
}
