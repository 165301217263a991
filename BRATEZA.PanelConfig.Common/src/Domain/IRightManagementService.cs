using Ixdalin.BT.RPS.Domain;
using Ixdalin.BT.RPS.Domain.Operator;

namespace BRATEZA.PanelConfig.Common.Domain
{
    /// <summary>
    /// contract for right management services
    /// </summary>
    public interface IRightManagementService
    {

        /// <summary>
        /// return a right management object full set with default values
        /// </summary>
        /// <remarks>
        /// because it is used to find default rights, the restrictions to used rights be ignored
        /// </remarks>
        /// <returns>a right management object with default rights</returns>
        RightManagement GetDefaultRightManagement();

        /// <summary>
        /// to reset a right management node in a configuration to the new values from a right management object
        /// </summary>
        /// <param name="rightManagementNode">configuration to reset</param>
        /// <param name="rightManagement">right management description</param>
        /// <returns>reset configuration</returns>
        IConfigurationNode ResetTo(
            IConfigurationNode rightManagementNode,
            RightManagement rightManagement
        );

        /// <summary>
        /// to test if a rights configuration is full set of defaults on it
        /// </summary>
        /// <param name="rightManagementNode">configuration to check</param>
        /// <returns>true if it contain defaults</returns>
        bool IsDefault(
            IConfigurationNode rightManagementNode
        );

        /// <summary>
        /// helper to find the node matching such described by right in the right management node
        /// </summary>
        /// <param name="right">right description to find</param>
        /// <param name="rightManagementNode">right management node to search in</param>
        /// <returns>node, if found or null</returns>
        IConfigurationNode FindRightNode(
            Right right,
            IConfigurationNode rightManagementNode
        );

    }

}
