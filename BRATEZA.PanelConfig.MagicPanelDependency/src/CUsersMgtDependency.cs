/*
 * Keeps two user-management properties, authentication and receiver option, the same across the
 * panels of one network. Their property names come from resources 69402 and 69405. When a network
 * node is created, UpdateUserMgmtProperties copies both values into its panel's USER_MANAGEMENT
 * node from the first other network node that has a panel. When either value changes in networked
 * mode, OnUpdateOfProperties pushes it to every other panel's USER_MANAGEMENT node and then defers
 * to the base handler.
 */
using System.Windows.Forms;
using System.Collections;
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.MagicPanelDataObjects;

namespace BRATEZA.PanelConfig.MagicPanelDependency
{
    public class CUsersMgtDependency : CNodeDependency
    {
        public CUsersMgtDependency(IEnvironment Env)
            : base(Env)
        {
        }


        /// <summary>
        /// Call this function in the OnCreateOfNode function of MIC/Parent node (if it is panel).
        /// Set the User managment property values of 2nd panel to 1st panel.
        /// </summary>
        /// <param name="oUpdateIn">The current/MIC node whose useraccess property should be builtunder the panel's 
        /// logical grouping node</param>
        public void UpdateUserMgmtProperties(CTreeNodeNetwork oUpdateIn)
        {
            IConfigurationNode oNetworkNode = oUpdateIn.m_oParent;
            CTreeNodePanel oPanel = oUpdateIn.PanelNode;

            if (oPanel != null && oNetworkNode != null)
            {
                // Holds a candidate only while it is being checked; after the loop it is either a
                // sibling network node with a panel or null.
                CTreeNodeNetwork oPanelTobeReferred = null; ;
                foreach (IConfigurationNode oNode in oNetworkNode.m_oSubNodes)
                {
                    // The node being created is skipped so it never copies values from itself.
                    if (oNode is CTreeNodeNetwork && oNode != oUpdateIn)
                    {
                        oPanelTobeReferred = (CTreeNodeNetwork)oNode;

                        if (oPanelTobeReferred.PanelNode != null)
                        {
                            break;
                        }
                        else
                        {
                            // Cleared so that a loop ending on a panelless sibling does not leave
                            // a candidate whose PanelNode is null.
                            oPanelTobeReferred = null;
                        }
                    }
                }//foreach

                // With no other panel in the network, such as when the first panel is added, the
                // new panel keeps its own values.
                if (oPanelTobeReferred != null)
                {
                    string sAuthenticationPropName = m_oEnv.GetResource(69402);
                    string sReceiverOptionPropName = m_oEnv.GetResource(69405);

                    IConfigurationNode oUserMgtConfigNode = oPanel.LogicalGroupingNode;
                    IConfigurationNode oPanelToBeReferredUserMgtConfigNode = oPanelTobeReferred.PanelNode.LogicalGroupingNode;

                    IConfigurationNode oUserMgtNode = oUserMgtConfigNode.GetNode("USER_MANAGEMENT");
                    IConfigurationNode oPanelToBeReferredUserMgtNode = oPanelToBeReferredUserMgtConfigNode.GetNode("USER_MANAGEMENT");

                    // Set the property values in first panel according to 2nd panel values
                    oUserMgtNode.SetPropertyValue(sAuthenticationPropName, oPanelToBeReferredUserMgtNode.GetPropertyValue(sAuthenticationPropName));
                    oUserMgtNode.SetPropertyValue(sReceiverOptionPropName, oPanelToBeReferredUserMgtNode.GetPropertyValue(sReceiverOptionPropName));

                }//if oPanelTobeReferred != null         
            }//oPanel != null            
        }



        /// <summary>
        /// Call this function in the OnUpdateOfProperties fn.
        /// </summary>
        /// <param name="oCurrentNode">The affected node/usermgt node</param>
        /// <param name="oCurrentTreeNode">The affected tree node/usermgt tree node</param>
        /// <param name="oOldProperties">The old properties list</param>
        /// <returns>true if success</returns>
        public override bool OnUpdateOfProperties(IConfigurationNode oCurrentNode, TreeNode oCurrentTreeNode, ArrayList oOldProperties)
        {

            // Outside networked mode nothing is propagated, but the base handler still runs.
            if (m_oEnv.NetworkedMode)
            {
                string sAuthenticationPropName = m_oEnv.GetResource(69402);
                string sReceiverOptionPropName = m_oEnv.GetResource(69405);

                // Each position indexes both the current values and oOldProperties, so the old
                // list must be in the same order as the node's properties.
                int Authentication_position = oCurrentNode.GetPropertyPosition(sAuthenticationPropName);
                int ReceiverOption_position = oCurrentNode.GetPropertyPosition(sReceiverOptionPropName);

                // The loop only detects which of the two properties the node has; all other
                // properties are ignored.
                foreach (string prop_name in oCurrentNode.GetPropertyNames())
                {
                    if (prop_name == sAuthenticationPropName)
                    {
                        // Old and new values are compared as strings, and only a changed value is
                        // sent to the other panels.
                        if (oCurrentNode.GetPropertyValue(Authentication_position) != oOldProperties[Authentication_position].ToString())
                        {
                            UpdatePropertiesInConfiguration(oCurrentNode, prop_name, oCurrentNode.GetPropertyValue(Authentication_position));
                        }
                    }
                    else if (prop_name == sReceiverOptionPropName)
                    {
                        if (oCurrentNode.GetPropertyValue(ReceiverOption_position) != oOldProperties[ReceiverOption_position].ToString())
                        {                            
                            UpdatePropertiesInConfiguration(oCurrentNode, prop_name, oCurrentNode.GetPropertyValue(ReceiverOption_position));                           
                        }

                    }
                }
            }

            // The base result is returned whether or not anything was propagated.
            return base.OnUpdateOfProperties(oCurrentNode, oCurrentTreeNode, oOldProperties);

        }

        private void UpdatePropertiesInConfiguration(IConfigurationNode oCurrentNode, string sPropName, string sPropValue)
        {
            // The "NODES" node reached from the current node supplies the network nodes whose
            // panels are updated.
            IConfigurationNode oCurrentNodes = CExtendedHelperClass.SetSelectedTreeNode(oCurrentNode, "NODES", true);
            foreach (IConfigurationNode oPanel in oCurrentNodes.m_oSubNodes)
            {
                // Every child is cast to CTreeNodeNetwork; a child with no panel is skipped.
                CTreeNodePanel ooPanel = ((CTreeNodeNetwork)oPanel).PanelNode;
                if (ooPanel != null)
                {
                    IConfigurationNode oUserMgtNode = ooPanel.LogicalGroupingNode.GetNode("USER_MANAGEMENT");

                    // The node that was edited already holds the new value, so it is skipped by
                    // reference comparison.
                    if (oUserMgtNode != oCurrentNode)
                    {
                        oUserMgtNode.SetPropertyValue(sPropName, sPropValue);
                    }
                }
            }
        }


    }
}
