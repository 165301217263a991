using System;
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.MagicPanelDataObjects;

namespace BRATEZA.PanelConfig.MagicPanelDependency
{
    /// <summary>
    /// Decides whether a net group number may be given to a network by comparing it with the
    /// sibling networks under the same parent.
    /// </summary>
    public class CNetworkScopeChecks
    {
        #region Member Variables
        /// <summary>
        /// Member variable for Environment object
        /// </summary>
        private IEnvironment m_oEnv;
        /// <summary>
        /// Member variable to store the commonly used resources
        /// </summary>
        private readonly CCommonlyUsedResources m_oCommonlyUsedResources;
        private CExtendedHelperClass m_oHelperClass;
        #endregion Member Variables

        #region Constructor
        public CNetworkScopeChecks(IEnvironment oEnv)
        {
            m_oEnv = oEnv;
            m_oCommonlyUsedResources = CCommonlyUsedResources.GetInstance(m_oEnv);
            m_oHelperClass = new CExtendedHelperClass();
        }
        #endregion Constructor
        /// <summary>
        /// This method checks whether the network Group is available to assign to a selected network
        /// </summary>
        /// <returns>returns true if network group is available</returns>
        public bool CanNetGroupBeAssigned(CTreeNodeNetwork oNetwork, byte iNetGroup, string sScope, string sNodeType)
        {
            //Stays true as long as no other network uses the net group
            bool bAssignNetGroup = true;

            //IConfigurationNode to represent NodesLimbNode
            IConfigurationNode oCurrNode = null;
            //Represents the 'Nodes|Limb'
            IConfigurationNode oNodesLimbNode = oNetwork.m_oParent;

            int index = 0;
            // Only the exact strings "NETWORK", "LOCAL" and "GROUP" are checked; any other scope,
            // including null, skips both loops and returns true.
            if (sScope == "NETWORK" || sScope == "LOCAL")
            {
                for (index = 0; index < oNodesLimbNode.m_iNoOfSubNodes; index++)
                {
                    //Get the current node
                    oCurrNode = oNodesLimbNode.GetNode(index);

                    //If the node is a network and not the selected network(to prevent comparison with itself)
                    if (oCurrNode is CTreeNodeNetwork && oCurrNode != oNetwork)
                    {
                        //convert the network node to currently selected network node to tree node networke
                        CTreeNodeNetwork oNetworkNode = (CTreeNodeNetwork)(oCurrNode);
                        // Each sibling network overwrites the flag, so the loop must stop at the
                        // first clash or a later non-matching network would reset it to true.
                        bAssignNetGroup = (iNetGroup != oNetworkNode.NetGroup);
                    }
                    // Stop as soon as the net group is already taken
                    if (!bAssignNetGroup)
                    {
                        break;
                    }
                }
            }
            else if (sScope == "GROUP")
            {
                string sOtherScope = null;
                // A group-scoped network is compared only against siblings whose own scope is
                // network or local; other group-scoped siblings never block it.
                for (index = 0; index < oNodesLimbNode.m_iNoOfSubNodes; index++)
                {
                    //Get the current node
                    oCurrNode = oNodesLimbNode.GetNode(index);

                    //If the node is a network and not the selected network(to prevent comparison with itself)
                    if (oCurrNode is CTreeNodeNetwork && oCurrNode != oNetwork)
                    {
                        CTreeNodeNetwork oNetworkNode = (CTreeNodeNetwork)(oCurrNode);
                        // The sibling's saved scope value is read, not its display text, so the
                        // comparison against "NETWORK" and "LOCAL" uses the stored form.
                        sOtherScope = m_oHelperClass.GetSaveValue(m_oCommonlyUsedResources.Scope, oNetworkNode);
                        //Only networks with network or local scope block the net group
                        if (sOtherScope == "NETWORK" || sOtherScope == "LOCAL")
                        {
                            bAssignNetGroup = (iNetGroup != oNetworkNode.NetGroup);
                        }
                    }
                    // Stop as soon as the net group is already taken
                    if (!bAssignNetGroup)
                    {
                        break;
                    }
                }
            }
            return bAssignNetGroup;
        }

    }
}
