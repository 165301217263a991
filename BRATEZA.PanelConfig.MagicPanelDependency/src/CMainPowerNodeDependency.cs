/*
 * Builds tree display names and auto-increment numbers for power-source nodes. For the network
 * types in the list, power nodes under ONBOARD get a "1 - " or "2 - " prefix. Any other network
 * type falls back to the base naming. On panels 2.7 and later that count non-visible nodes,
 * numbering looks at every same-named node in the scope.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.MagicPanelConstants;

namespace BRATEZA.PanelConfig.MagicPanelDependency
{
    public class CMainPowerNodeDependency : CGenericSIDependency
    {

        public CMainPowerNodeDependency(IEnvironment oEnv) : base(oEnv) { }

        public override bool UpdateDisplayNameOfNode(IConfigurationNode oCurrentNode, TreeNode oCurrentTreeNode)
        {
            String sPowerSource = "";
            String sNo = "0";
            // Finds the NETWORK node for the current node; if none is found, the method returns
            // false and leaves the name as it is.
            IConfigurationNode nwkNode = CExtendedHelperClass.SetSelectedTreeNode(oCurrentNode, "NETWORK", true);
            if (nwkNode != null)
            {
                // The value stored under resource 70054 on the NETWORK node decides the path: only
                // these three values get numbered names.
                if (m_oHelperClass.GetSaveValue(m_oEnv.GetResource(70054), (nwkNode)) != "FPA5000_RK" 
                    && m_oHelperClass.GetSaveValue(m_oEnv.GetResource(70054), (nwkNode)) != "FPA5000_RK-C" 
                    && m_oHelperClass.GetSaveValue(m_oEnv.GetResource(70054), (nwkNode)) != "FMR_8000")
                {
                    return base.UpdateDisplayNameOfNode(oCurrentNode, oCurrentNode.LinkedTreeNode);
                }
                IConfigurationNode node;
                node = oCurrentNode.m_oParent;
                if (node != null)
                {
                    // The base call runs first so m_sDisplayName already holds the base name when
                    // the prefix is added. For example, the parent's MAIN_POWER child named
                    // "Mains" becomes "1 - Mains", and any other ONBOARD child gets "2 - ".
                    base.UpdateDisplayNameOfNode(oCurrentNode, oCurrentNode.LinkedTreeNode);

                    if (node.GetNodeName() == "ONBOARD")
                    {
                        if (node.GetNode("MAIN_POWER") == oCurrentNode)
                        {
                            sNo = "1";
                        }
                        else
                        {
                            sNo = "2";
                        }
                        sPowerSource = sNo + " - " + oCurrentNode.m_sDisplayName;
                        // The tree text and the stored name change only together, when a linked
                        // tree node exists.
                        if (oCurrentNode.LinkedTreeNode != null)
                        {
                            oCurrentNode.LinkedTreeNode.Text = sPowerSource;
                            oCurrentNode.m_sDisplayName = sPowerSource;
                        }
                    }
                 }
                // Returns true once NETWORK is found, even when the parent is null or is not
                // ONBOARD.
                return true;
            }
            return false;
        }

        protected override bool OverRideDefaultAutoIncrFunctionality(IConfigurationNode oCurrentNode, String sPropertyName, Int32 iStartsWith, Int32 iEndsWith, String sUniqueFor, String sScopeOfUniqueness)
        {
            bool bBaseReturnValue = base.OverRideDefaultAutoIncrFunctionality(oCurrentNode, sPropertyName, iStartsWith, iEndsWith, sUniqueFor, sScopeOfUniqueness);
            // The base result stands unless this branch finds the scope node; if it does, the
            // result becomes true.
            if (m_oEnv.IsPanel_2_7_And_Above && base.IncludeNonVisibleNodesInChecks)
            {
                List<IConfigurationNode> oAllNodes = new List<IConfigurationNode>();
                IConfigurationNode oScopeIdentifier = m_oExtdHelperClass.SetSelectedTreeNode(oCurrentNode, sScopeOfUniqueness, null);
                if (oScopeIdentifier != null)
                {
                    String sOccurenceProperty = oCurrentNode.GetNodeName();
                    // Collects every node in the scope with the current node's name; the last flag
                    // is the negation of LocalScopeForAutoIncrement.
                    m_oExtdHelperClass.GetAllOfSpecificName(oAllNodes, oScopeIdentifier, sOccurenceProperty, true, !LocalScopeForAutoIncrement);
                    m_oExtdHelperClass.FillUpWithFirstAvailable(oCurrentNode, oAllNodes, sPropertyName, iEndsWith, iStartsWith);
                    bBaseReturnValue = true;
                }
            }
            return bBaseReturnValue;
        }
    }
}
