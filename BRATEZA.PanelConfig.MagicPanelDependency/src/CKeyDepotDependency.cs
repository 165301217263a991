/*
 * Adjusts a key depot node and its related aux power node. When the property named by resource
 * 0x4e25 changes, OnUpdateOfProperties finds the first AUXPOWER_WITHOUT_PORT node under the same
 * parent. A change to 0 resets that node's same property to "0". A change to a nonzero value
 * assigns it a valid MP_SI_AUXPOWER address if its SI number is still 0. Before the base update
 * runs, OverRideDefaultAutoIncrFunctionality replaces the default auto-increment for that property
 * on nodes with a port-name property, choosing the lowest value not already used by nodes of the
 * same SI type in the panel.
 */
namespace BRATEZA.PanelConfig.MagicPanelDependency
{
    using BRATEZA.PanelConfig.MagicPanelDataObjects;
    using BRATEZA.PanelConfig.Common;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Windows.Forms;

    public class CKeyDepotDependency : CStatusNodeDependency
    {
        public CKeyDepotDependency(IEnvironment oEnv) : base(oEnv)
        {
        }

        public override bool OnUpdateOfProperties(IConfigurationNode oCurrentNode, TreeNode oCurrentTreeNode, ArrayList oOldProperties)
        {
            string resource = m_oEnv.GetResource(0x4e25);
            int iPropertyPosition = oCurrentNode.GetPropertyPosition(resource);
            int iNewAddress = CBasicHelperClass.ConvertToInt(oCurrentNode.GetPropertyValue(iPropertyPosition));
            // The old value is taken from oOldProperties at the same position as the current
            // property, so that list must be ordered like the node's properties.
            int iOldAddress = CBasicHelperClass.ConvertToInt(oOldProperties[iPropertyPosition].ToString());
            // Only a transition to 0 is handled here; staying at 0 does nothing.
            if ((iNewAddress == 0) && (iNewAddress != iOldAddress))
            {
                List<IConfigurationNode> list = new List<IConfigurationNode>();
                IConfigurationNode node = null;
                ((CBasicHelperClass) m_oHelperClass).GetAllOfSpecificName(list, oCurrentNode.m_oParent, "AUXPOWER_WITHOUT_PORT", false);
                if (list.Count > 0)
                {
                    node = list[0];
                    node.SetPropertyValue(resource, "0");
                    m_oDependencyManager.UpdateDisplayNameOfNode(node, node.LinkedTreeNode);
                }
            }
            if ((iNewAddress != 0) && (iNewAddress != iOldAddress))
            {
                List<IConfigurationNode> list2 = new List<IConfigurationNode>();
                IConfigurationNode node2 = null;
                ((CBasicHelperClass) m_oHelperClass).GetAllOfSpecificName(list2, oCurrentNode.m_oParent, "AUXPOWER_WITHOUT_PORT", false);
                if (list2.Count > 0)
                {
                    node2 = list2[0];
                    // An aux power node that already has a nonzero SI number keeps its address.
                    if (CBasicHelperClass.ConvertToInt(node2.GetPropertyValue(CommonlyUsedResources.SiNumber)) == 0)
                    {
                        CalculateValidAddress(node2, "MP_SI_AUXPOWER");
                        m_oDependencyManager.UpdateDisplayNameOfNode(node2, node2.LinkedTreeNode);
                    }
                }
            }
            // The base update runs last, after the related aux power node has been changed.
            return base.OnUpdateOfProperties(oCurrentNode, oCurrentTreeNode, oOldProperties);
        }

        protected override bool OverRideDefaultAutoIncrFunctionality(IConfigurationNode oCurrentNode, string sPropertyName, int iStartsWith, int iEndsWith, string sUniqueFor, string sScopeOfUniqueness)
        {
            // The base handling always runs first; its result is returned unchanged unless this
            // override applies.
            bool flag = base.OverRideDefaultAutoIncrFunctionality(oCurrentNode, sPropertyName, iStartsWith, iEndsWith, sUniqueFor, sScopeOfUniqueness);
            string oPortName = m_oEnv.GetResource(0x4e1a);
            // Applies only when the node has the port-name property (the lookup does not return
            // "NOT_FOUND") and the property being incremented is the 0x4e25 one.
            if ((oCurrentNode.GetPropertyValue(oPortName) != "NOT_FOUND") && (sPropertyName == m_oEnv.GetResource(0x4e25)))
            {
                CTreeNodePanel oPanelNode = CExtendedHelperClass.SetSelectedTreeNode(oCurrentNode, "PANEL", true) as CTreeNodePanel;
                List<IConfigurationNode> oRequiredNodeList = new List<IConfigurationNode>();
                // Collects every node of the SI type named by the port-name value, searching from
                // the panel node found above.
                oPanelNode.GetSiTypeList(oCurrentNode.GetPropertyValue(oPortName), oRequiredNodeList);
                ArrayList list = new ArrayList();
                for (int i = 0; i < oRequiredNodeList.Count; i++)
                {
                    IConfigurationNode node2 = oRequiredNodeList[i];
                    // Each collected value goes through int.Parse, so a non-numeric value throws
                    // here.
                    list.Add(int.Parse(node2.GetPropertyValue(sPropertyName)));
                }
                // Picks the lowest unused value from iStartsWith upward: with a range of 1 to 4
                // and values 1 and 2 taken the result is 3, and with all of 1 to 4 taken the scan
                // reaches iEndsWith and stores 0.
                int iAddress = iStartsWith;
                while (list.Contains(iAddress))
                {
                    if (iAddress == iEndsWith)
                    {
                        iAddress = 0;
                        break;
                    }
                    iAddress++;
                }
                oCurrentNode.SetPropertyValue(sPropertyName, iAddress.ToString());
                // Reports to the caller that the value was set here.
                flag = true;
            }
            return flag;
        }
    }
}
