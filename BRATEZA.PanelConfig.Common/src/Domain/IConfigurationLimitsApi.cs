using Ixdalin.BT.RPS.Domain.Data;
using Ixdalin.BT.RPS.Domain.Panel;
using BRATEZA.PanelConfig.Common.Domain.Data;

namespace BRATEZA.PanelConfig.Common.Domain
{
    /// <summary>
    /// The configuration limits of the account the configuration is edited under: how many
    /// network nodes, devices and groups it may hold.
    /// </summary>
    public interface IConfigurationLimitsApi
    {
        /// <summary>
        /// Maximum number of network nodes of any kind.
        /// </summary>
        int MaxNodes();

        int MaxNodesOfPanel();

        int MaxNodesOfRemoteKeypad();

        /// <summary>
        /// Maximum number of network nodes of the given type; 0 where the type is not supported.
        /// </summary>
        int MaxNodesOf(PanelNodeType panelNodeType);

        int MaxNacGroups();

        /// <summary>
        /// Maximum number of devices of the given name below the panel branch of <paramref name="node"/>.
        /// </summary>
        int MaxDeviceOf(DeviceNodeName deviceNodeName, IConfigurationNode node);

        /// <summary>
        /// How many more modules of the given name the panel may take.
        /// </summary>
        int GetAvailablePanelModule(DeviceNodeName deviceNodeName, IConfigurationNode panelNode);

        /// <summary>
        /// Maximum number of devices of the given type in the whole network.
        /// </summary>
        int NetworkLimitOf(DeviceType deviceType, IConfigurationNode node);
    }
}
