/*
 * Extends counter handling for counters linked to an imported counter. The display name gets a
 * bracketed note naming the source network and source counter. A changed SI number is copied to
 * the linked node as its local ID, after which that node's display name is rebuilt.
 */
using System.Collections;
using System.Windows.Forms;
using BRATEZA.PanelConfig.MagicPanelDataObjects;
using BRATEZA.PanelConfig.Common;
using BRATEZA.UTIL;

namespace BRATEZA.PanelConfig.MagicPanelDependency
{
    public class RemoteCounterDependency : CCounterDependency
    {
        /// <summary>
        /// Property names looked up once from resources: the linked node's local-id property and
        /// this node's SI number property.
        /// </summary>
        private string m_sLocalIdProp;
        private string m_siNumberProp;
        public RemoteCounterDependency(IEnvironment Env)
            : base(Env)
        {
            m_sLocalIdProp = m_oEnv.GetResource(70026);
            m_siNumberProp = m_oEnv.GetResource(20005);
        }

        /// <summary>
        /// udpatecheck method
        /// </summary>
        /// <param name="oCurrentNode"></param>
        /// <param name="oCurrentTreeNode"></param>
        /// <returns></returns>
        public override bool UpdateDisplayNameOfNode(IConfigurationNode oCurrentNode, TreeNode oCurrentTreeNode)
        {
            CTreeNodeCounter oCurrent = (CTreeNodeCounter)oCurrentNode;
            base.UpdateDisplayNameOfNode(oCurrentNode, oCurrentTreeNode);
            // Only a linked node that is a CTreeNodeImportedCounter gets the bracketed suffix;
            // otherwise the base name stands.
            if ((oCurrent.LinkedNode != null) && (oCurrent.LinkedNode as CTreeNodeImportedCounter) != null)
            {
                CTreeNodeImportedCounter oLinkedNode = (CTreeNodeImportedCounter)oCurrent.LinkedNode;
                string strLinkedDisplayName = "( " + m_oEnv.GetResource(93854) + " ";
                // Source text is the network above ImportedFrom (if found) plus " - ", then
                // ImportedFrom's linked node if set, else ImportedFrom itself; without
                // ImportedFrom, the linked node's text is used. For example, name "C1", network
                // "N2" and source "S" give "C1 ( <resource> N2 - S )".
                if ((oLinkedNode.ImportedFrom  != null))
                {
                    CTreeNodeNetwork oParentNetwork = (CTreeNodeNetwork)oLinkedNode.ImportedFrom.SetSelectedTreeNode("NETWORK", true);
                    if (oParentNetwork != null)
                    {
                        strLinkedDisplayName = strLinkedDisplayName + oParentNetwork.ToString() + " - ";
                    }
                    if ((((CTreeNodeCounter)oLinkedNode.ImportedFrom).LinkedNode != null))
                    {
                        strLinkedDisplayName += ((CTreeNodeCounter)oLinkedNode.ImportedFrom).LinkedNode.ToString();
                    }
                    else
                    {
                        strLinkedDisplayName += oLinkedNode.ImportedFrom.ToString();
                    }
                }
                else
                {
                    strLinkedDisplayName += oLinkedNode.ToString();
                }
                strLinkedDisplayName += " )";
                oCurrentNode.m_sDisplayName = oCurrentNode.m_sDisplayName + " " + strLinkedDisplayName;
                if (oCurrentNode.LinkedTreeNode != null)
                {
                    oCurrentNode.LinkedTreeNode.Text = oCurrentNode.m_sDisplayName;
                }
            }
            // Returns true whatever the base call returned.
            return true;
        }



        /// <summary>
        /// passes a changed SI number on to the linked node as its local id
        /// </summary>
        /// <param name="oCurrentNode"></param>
        /// <param name="oCurrentTreeNode"></param>
        /// <param name="oOldProperties"></param>
        /// <returns></returns>
        public override bool OnUpdateOfProperties(IConfigurationNode oCurrentNode, TreeNode oCurrentTreeNode, ArrayList oOldProperties)
        {
            CTreeNodeCounter oCurrent = (CTreeNodeCounter)oCurrentNode;
            int iCounterPos = oCurrentNode.GetPropertyPosition(m_siNumberProp);
            string strChildSIValue = oCurrentNode.GetPropertyValue(iCounterPos);
            // Null old properties skip the copy, since there is no old value to compare with.
            if (oOldProperties != null)
            {
                string strOldSIValueChild = oOldProperties[iCounterPos].ToString();
                if ((strChildSIValue != strOldSIValueChild) && (oCurrent.LinkedNode != null))
                {
                    ((CTreeNode)oCurrent.LinkedNode).SetPropertyValue(m_sLocalIdProp, strChildSIValue);
                    // The linked node's display name is rebuilt right away, so its tree text shows
                    // the new local ID.
                    DependencyManager.UpdateDisplayNameOfNode(oCurrent.LinkedNode, ((CTreeNode)oCurrent.LinkedNode).LinkedTreeNode);
                }
            }

            return base.OnUpdateOfProperties(oCurrentNode, oCurrentTreeNode, oOldProperties);
        }
    }
}
