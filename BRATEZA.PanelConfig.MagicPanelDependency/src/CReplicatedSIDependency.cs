/*
 * Keeps an exported SI node and the imports made from it consistent when the export changes or is
 * removed. When the scope changes, a property update refreshes the export state and icon of the
 * linked source node, and a move to "GROUP" deletes imports outside this network's net group. A
 * changed global ID or label is pushed to every import before the base update runs. Deletion
 * removes every import, unlinks the source node and resets its tree icon, and the deletion check
 * is handed to CFBFCityTieHelper.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.MagicPanelDataObjects;
using Ixdalin.BT.RPS.Domain;

namespace BRATEZA.PanelConfig.MagicPanelDependency
{
    public class CReplicatedSIDependency : CNodeDependency
    {
        /// <summary>
        /// Property names resolved from resources once in the constructor and reused by the
        /// overrides.
        /// </summary>
        private string m_sGlobalIDProp = "";
        private string m_sLabelProp = "";
        private string m_sScopeProp = "";
        
        CReplicationOfMiscSis m_oReplicationMisc;

        public CReplicatedSIDependency(IEnvironment oEnv)
            : base(oEnv)
        {
            m_sGlobalIDProp = m_oEnv.GetResource(70027);
            m_sLabelProp = m_oEnv.GetResource(20003);
            m_sScopeProp = m_oEnv.GetResource(70055);
            m_oReplicationMisc = new CReplicationOfMiscSis(m_oEnv);
        }

        public override bool OnUpdateOfProperties(IConfigurationNode oCurrentNode, TreeNode oCurrentTreeNode, ArrayList oOldProperties)
        {
            int iGlobalIDPos = oCurrentNode.GetPropertyPosition(m_sGlobalIDProp);
            int iLabelPos = oCurrentNode.GetPropertyPosition(m_sLabelProp);
            int iScopePos = oCurrentNode.GetPropertyPosition(m_sScopeProp);
            
            // The network above the current node; its NetGroup decides which imports survive a
            // switch to GROUP scope.
            CTreeNodeNetwork oNetwork = (CTreeNodeNetwork)oCurrentNode.SetSelectedTreeNode("NETWORK", true);
            CExportedSi oCurrent = (CExportedSi)oCurrentNode;

            string strScope = oCurrentNode.GetPropertyValue(iScopePos);
            string strGlobalValue = oCurrentNode.GetPropertyValue(iGlobalIDPos);
            string strLabelValue = oCurrentNode.GetPropertyValue(iLabelPos);

            CExportableSi oLinkedNode = ((CExportableSi)oCurrent).LinkedNode;
            // Without a linked source node nothing is replicated and only the base update runs.
            if (oLinkedNode != null)
            {
                if (strScope != oOldProperties[iScopePos].ToString())
                {
                    m_oReplicationMisc.IsExportedToGroup(oLinkedNode);
                    m_oReplicationMisc.IsExportedToNetwork(oLinkedNode);
                    m_oReplicationMisc.UpdateTreeViewImage(oLinkedNode, true);

                    //if Scope is GROUP then removing the imports that lie in other net groups.
                    if (strScope == "GROUP")
                    {
                        int iIndex = oCurrent.ExportedToCount;
                        // Walks from the last index down, so if a deletion drops an entry from the
                        // export list, the indices still to visit keep pointing at the same
                        // imports.
                        for (int count = iIndex - 1; count >= 0; count--)
                        {
                            CImportedSi oTempImportNode = oCurrent.GetExportedTo(count);
                            if (oTempImportNode != null)
                            {
                               CTreeNodeNetwork oTempNetwork =(CTreeNodeNetwork) oTempImportNode.SetSelectedTreeNode("NETWORK", true);
                                if (oNetwork.NetGroup != oTempNetwork.NetGroup)
                                {
                                    NodeControl.DeleteNode(oTempImportNode);
                                }
                                
                            }
                        }
                    }
                }

                // A change to either the global ID or the label is pushed to every import through
                // UpdatePropertiesInImportedNode.
                if (strGlobalValue != oOldProperties[iGlobalIDPos].ToString()
                    || strLabelValue != oOldProperties[iLabelPos].ToString())
                {

                    for (int count = 0; count < oCurrent.ExportedToCount; count++)
                    {
                        CImportedSi oChildNode = oCurrent.GetExportedTo(count);
                        m_oReplicationMisc.UpdatePropertiesInImportedNode(oChildNode, true);
                    }
                }
            }

            // The base update runs last, after the replication above.
            return base.OnUpdateOfProperties(oCurrentNode, oCurrentTreeNode, oOldProperties);
        }

        public override bool UpdateDisplayNameOfNode(IConfigurationNode oCurrentNode, TreeNode oCurrentTreeNode)
        {
            try
            {
                // The global ID needs at least five dot-separated parts, and the third is swapped
                // for its SI type display value: "a.b.c.d.e" becomes "a.b.<display of c>.d.e". The
                // name is a resource prefix, that ID, " - ", and the scope's display value.
                string[] oGlobalParts = oCurrentNode.GetPropertyValue(m_oEnv.GetResource(70027)).Split(new Char[] { '.' });

                string siType = ((ISiTypeTranslator)m_oEnv.GetObject(CEnvironmentClassKeys.SiTypes)).GetDisplayValue(oGlobalParts[2]);
                string sGlobalID = oGlobalParts[0] + "." + oGlobalParts[1] + "." + siType + "." + oGlobalParts[3] + "." + oGlobalParts[4];
                string sDisplayName = m_oEnv.GetResource(40223) + " " + sGlobalID + " - " + m_oEnumList.GetDisplayValue(oCurrentNode.GetPropertyValue(m_sScopeProp));
                oCurrentTreeNode.Text = sDisplayName;
                oCurrentNode.m_sDisplayName = sDisplayName;

                return true;
            }
            catch (Exception)
            {
                // Any failure, such as an ID with fewer than five parts, falls back to the base
                // display name.
                return base.UpdateDisplayNameOfNode(oCurrentNode,oCurrentTreeNode);
            }
        }

        public override bool OnDeletion(IConfigurationNode oNodeToBeDeleted, TreeNode oTreeNodeToBeDeleted)
        {
            CExportedSi oCurrent = (CExportedSi)oNodeToBeDeleted;
            if (oCurrent.ExportedToCount > 0)
            {
                int iIndex = 0;
                // The index stays 0, so the loop ends only if each DeleteNode call shrinks
                // ExportedToCount.
                while(oCurrent.ExportedToCount != 0)
                {
                    CImportedSi oChildNode = oCurrent.GetExportedTo(iIndex);
                    NodeControl.DeleteNode(oChildNode);
                }
                oCurrent.DumpAllExports();
            }
            // The source node's back link is cleared first. RevertIconsForDisplay must run before
            // this node's LinkedNode is set to null, because it reads the icon and parent through
            // that link.
            if (((CExportableSi)oCurrent).LinkedNode != null)
            {
                ((CExportableSi)oCurrent).LinkedNode.LinkedNode = null;
                RevertIconsForDisplay(oCurrent);
                ((CExportableSi)oCurrent).LinkedNode = null;
            }
            return base.OnDeletion(oNodeToBeDeleted,oTreeNodeToBeDeleted);
        }

        private void RevertIconsForDisplay(BRATEZA.PanelConfig.MagicPanelDataObjects.CExportableSi oCurrentNode)
        {
            // Any exception is swallowed; since the icon is assigned last, a failure before that
            // leaves it unchanged.
            try
            {
                // Icons 11 and 12 become 1, and any other becomes -1. Under a LED_MODULE parent, a
                // LED value above zero picks 3 when even and 2 when odd: 4 gives 3 and 7 gives 2.
                int oldImage = ((CTreeNode)oCurrentNode.LinkedNode).UiImageIndex;
                int newImage = -1;
                if (oldImage == 11 || oldImage == 12)
                    newImage = 1;
                if (((CTreeNode)oCurrentNode.LinkedNode).m_oParent.GetNodeName() == "LED_MODULE")//LED MODULE
                {
                    int iLedVal = CBasicHelperClass.ConvertToInt(((CTreeNode)oCurrentNode.LinkedNode).GetPropertyValue(m_oEnv.GetResource(20016)));
                    if (iLedVal > 0 )
                        
                    {
                        int remainder;
                        Math.DivRem(iLedVal, 2, out remainder);
                        if (remainder == 0)
                            newImage = 3;
                        else
                            newImage = 2;
                    }
                }
                ((CTreeNode)oCurrentNode.LinkedNode).UiImageIndex = newImage;
                
            }
            catch { }
        }

        public override bool IsDeletionCheckingOverridden(IConfigurationNode oCurrentNode, TreeNode oCurrentTreeNode)
        {
            // Always true, paired with DeletionPossible below, which defers to
            // CFBFCityTieHelper.IsImportExportDeletable.
            return true;
        }

        public override bool DeletionPossible(IConfigurationNode oCurrentNode, TreeNode oCurrentTreeNode)
        {
            CFBFCityTieHelper objCityTieHelper = new CFBFCityTieHelper(m_oEnv);
            return objCityTieHelper.IsImportExportDeletable(oCurrentNode);
        }

    }
}
