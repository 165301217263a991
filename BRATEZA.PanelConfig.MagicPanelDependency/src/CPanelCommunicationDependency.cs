/*
 * Limits where REMOTE_SERVICES nodes can be added across networks. GetAvailable takes the base
 * count and sets it to zero in one case: the REMOTE_SERVICES_NETWORK_DATA node has CLOUD_DATA as
 * its first hidden node and another network already holds REMOTE_SERVICES.
 */
using System.Collections.Generic;
using BRATEZA.PanelConfig.Common;

namespace BRATEZA.PanelConfig.MagicPanelDependency
{
    public class CPanelCommunicationDependency:CNodeDependency
    {
#region Constructor
        public CPanelCommunicationDependency(IEnvironment Env)
            : base(Env)
        {
        }
#endregion Constructor
#region Public methods - START

        public override int GetAvailable(IConfigurationNode oBelow, IDefaultConfigurationNode oNodeToAdd, List<IConfigurationNode> oAllNodesOfTheSameType, List<IConfigurationNode> oAllNodesOfTheSameName, System.Collections.ArrayList oAlreadyAddedNodes)
        {
            int iAvailable = 0;
            iAvailable = base.GetAvailable(oBelow, oNodeToAdd, oAllNodesOfTheSameType, oAllNodesOfTheSameName, oAlreadyAddedNodes);

            IConfigurationNode oFrom = m_oEnv.m_oSubNodes[0].GetNode("REMOTE_SERVICES_NETWORK_DATA");
            // The null check comes first, so the CLOUD_DATA test never runs on a missing node; all
            // four conditions must hold for the count to drop to 0.
            if (oFrom != null && oNodeToAdd.m_sNodeName == "REMOTE_SERVICES" && oFrom.GetNonVisibleNode(0).GetNodeName() == "CLOUD_DATA" && IsIPRemoteServiceAdded(oBelow))
            {
                iAvailable = 0;
            }

            return iAvailable;
        }
#endregion Public methods - END

#region Private methods - Start

        public bool IsIPRemoteServiceAdded(IConfigurationNode oTreeNode)
        {
            
            IConfigurationNode oNodes = m_oEnv.m_oSubNodes[0].GetNode("NODES");

            bool bRetVal = false;

            // The network that holds oTreeNode is excluded, so a remote service in the same
            // network does not count.
            IConfigurationNode oSelNetwork = CExtendedHelperClass.SetSelectedTreeNode(oTreeNode, "NETWORK", true);

            foreach (IConfigurationNode iNode in oNodes.m_oSubNodes)
            {
                // Stops at the first other child of NODES that has a REMOTE_SERVICES node.
                if (iNode != oSelNetwork && (CExtendedHelperClass.SetSelectedTreeNode(iNode, "REMOTE_SERVICES", false) != null))
                {
                    bRetVal = true;
                    break;
                }
            }

            return bRetVal;
        }

#endregion Private methods - END
    }
}
