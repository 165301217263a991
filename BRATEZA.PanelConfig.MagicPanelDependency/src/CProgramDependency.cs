/*
 * Keeps program nodes, their scheduler activities and their tree labels consistent as programs are
 * loaded, copied, edited and deleted. Deleting a program resets each ACTIVITY under the SCHEDULER
 * whose display-node value matches the program's panel type value. It then refreshes every
 * activity label through the dependency manager. Changing a program's panel type rewrites the
 * matching program entries under SCHEDULER/DAYS to the new value. Labels are rebuilt by appending
 * the texts of PROGRAM_TIME children, and the load, copy and after-deletion hooks all use that
 * refresh.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BRATEZA.PanelConfig.Common;

namespace BRATEZA.PanelConfig.MagicPanelDependency
{
    public class CProgramDependency : CGenericPanelModulesDependency
    {
        public CProgramDependency(IEnvironment Env)
            : base(Env)
        {
        }

        /// <summary>
        /// The base deletion runs first, and its result is returned whatever the scheduler updates
        /// below do.
        /// </summary>
        public override Boolean OnDeletion(IConfigurationNode oNodeToBeDeleted, TreeNode oTreeNodeToBeDeleted)
        {
            Boolean bReturnValue = false;
            bReturnValue= base.OnDeletion(oNodeToBeDeleted, oTreeNodeToBeDeleted); 
            IConfigurationNode oSchedulerNode = null;
            IConfigurationNode oCurrentNode = null;
            List<IConfigurationNode> oAllNodesReferringCurrentProgram = new List<IConfigurationNode>();

            String sDisplayIndexResID = m_oEnv.GetResource((Int32)CResourcesKeys.SelectDisplayIndexResID);
            String sDisplayNodeResID = m_oEnv.GetResource((Int32)CResourcesKeys.SelectDisplayNodeResID);
            String sResource = m_oEnv.GetResource((Int32)CResourcesKeys.PanelType);
            String sCurrentPanel = oNodeToBeDeleted.GetPropertyValue(sResource);

            // The SCHEDULER node is located from the deleted node, and every ACTIVITY under it is
            // collected for the check below.
            oSchedulerNode = CExtendedHelperClass.SetSelectedTreeNode(oNodeToBeDeleted, "SCHEDULER", true);
            oAllNodesReferringCurrentProgram.Clear();
            m_oHelperClass.GetAllOfSpecificName(oAllNodesReferringCurrentProgram, oSchedulerNode, "ACTIVITY", true);

            foreach (Object oCurrentProgram in oAllNodesReferringCurrentProgram)
            {
                oCurrentNode = (IConfigurationNode)oCurrentProgram;
                // A matching activity gets "20" for both display node and display index. For
                // example, if the deleted program has panel type "3", each activity whose
                // display-node value is "3" becomes "20"/"20". Every collected activity is
                // relabelled, matching or not.
                if (oCurrentNode.IsEqualTo(sDisplayNodeResID, sCurrentPanel, true))
                {
                    oCurrentNode.SetPropertyValue(sDisplayNodeResID, "20");
                    oCurrentNode.SetPropertyValue(sDisplayIndexResID, "20");
                }
                m_oDependencyManager.UpdateDisplayNameOfNode(oCurrentNode, oCurrentNode.LinkedTreeNode);
            }

            return bReturnValue ;
        }

        /// <summary>
        /// The base sets the label first, and this method appends time texts to it. The base result
        /// is returned unchanged, and with no tree node there is no label to extend.
        /// </summary>
        public override Boolean UpdateDisplayNameOfNode(IConfigurationNode oCurrentNode, TreeNode oCurrentTreeNode)
        {
            Boolean bReturnValue = base.UpdateDisplayNameOfNode(oCurrentNode, oCurrentTreeNode);

            if (oCurrentTreeNode == null)
            {
                return bReturnValue;
            }

            List<IConfigurationNode> oSelectedTimeNodes = new List<IConfigurationNode>();
            IConfigurationNode oCurrentTimeNode = null;
            Boolean bIsFirstEntry = true;

            this.m_oHelperClass.GetAllOfSpecificName(oSelectedTimeNodes, oCurrentNode, "PROGRAM_TIME", false);
            foreach (Object oTimeNode in oSelectedTimeNodes)
            {
                oCurrentTimeNode = (IConfigurationNode)oTimeNode;
                if (oCurrentTimeNode.LinkedTreeNode == null)
                {
                    continue;
                }

                if (bIsFirstEntry)
                {
                    // Time entries without a linked tree node are skipped. The first shown entry
                    // is joined with " - " and the rest with ",
                    // ". For example, a program "P1" with times A and B shows as "P1 - A, B".
                    oCurrentTreeNode.Text = oCurrentTreeNode.Text + " - " + oCurrentTimeNode.LinkedTreeNode.Text;
                    bIsFirstEntry = false;
                }
                else
                {
                    if (oCurrentTimeNode.LinkedTreeNode != null)
                    {
                        oCurrentTreeNode.Text = oCurrentTreeNode.Text + ", " + oCurrentTimeNode.LinkedTreeNode.Text;
                    }
                }
            }
            return bReturnValue;
        }


        /// <summary>
        /// The label is refreshed after the base load, so the time suffix is rebuilt from the
        /// loaded PROGRAM_TIME children.
        /// </summary>
        public override Boolean OnLoadFromSavedFile(IConfigurationNode oCurrentNode)
        {
            
            // call base on load from saved file 
            Boolean bReturnValue=base.OnLoadFromSavedFile(oCurrentNode);
            
            UpdateDisplayNameOfNode(oCurrentNode, oCurrentNode.LinkedTreeNode);
            
            return bReturnValue;

        }

        /// <summary>
        /// Always returns false and never calls the base implementation.
        /// </summary>
        public override Boolean OnBeforeCopy(IConfigurationNode oOriginalNode, IConfigurationNode oCopyBelow, IConfigurationNode oCopiedNode, ref int iIndex)
        {
             return false;
        }

        /// <summary>
        /// The label is refreshed before the base hook, and only when the copied node already has a
        /// tree node. The base result is ignored and true is always returned.
        /// </summary>
        public override Boolean OnCopyOfMainNode(IConfigurationNode oCopiedNode, TreeNode oCopiedTreeNode)
        {
            if (oCopiedNode.LinkedTreeNode != null)
            {
                UpdateDisplayNameOfNode(oCopiedNode, oCopiedNode.LinkedTreeNode);
            }
            base.OnCopyOfMainNode(oCopiedNode, oCopiedTreeNode);
            return true; 
        }

        /// <summary>
        /// Rebuilds the parent's label after a child is removed, so its time suffix reflects the
        /// remaining children.
        /// </summary>
        public override Boolean OnAfterDeletion(IConfigurationNode oParentCTreeNode)
        {
            // call base on after deletion 
            Boolean bReturnValue= base.OnAfterDeletion(oParentCTreeNode);

            m_oDependencyManager.UpdateDisplayNameOfNode(oParentCTreeNode, oParentCTreeNode.LinkedTreeNode);
            
            return bReturnValue;
            
        }

        /// <summary>
        /// A program whose panel type is 20 overrides the normal deletion check.
        /// </summary>
        public override Boolean IsDeletionCheckingOverridden(IConfigurationNode oCurrentNode, TreeNode oCurrentTreeNode)
        {
            return this.IsProgramReadOnly(oCurrentNode);
        }
        public Boolean IsProgramReadOnly(IConfigurationNode oCurrentNode)
        {
            // ConvertToInt parses the panel type property. Only 20 yields true, the same value
            // OnDeletion writes into activities whose program was removed.
            if (CBasicHelperClass.ConvertToInt(oCurrentNode.GetPropertyValue(m_oEnv.GetResource((Int32)CResourcesKeys.PanelType))) == 20)
            {
                return true;
            }

            return false;
        }

        public override Boolean OnUpdateOfProperties(IConfigurationNode oCurrentNode, TreeNode oCurrentTreeNode, System.Collections.ArrayList oOldProperties)
        {
            IConfigurationNode oPanelNode = null;
            base.OnUpdateOfProperties(oCurrentNode, oCurrentTreeNode, oOldProperties);
            // The old values are indexed by the same property position, so oOldProperties must
            // follow the current node's property order.
            Int32 iPosition = oCurrentNode.GetPropertyPosition(m_oEnv.GetResource((Int32)CResourcesKeys.PanelType));
            // For example, if the panel type changes from "5" to "7", every program under the
            // grandparent SCHEDULER's DAYS nodes whose display-node value is "5" is set to "7" and
            // relabelled. Nothing happens if the grandparent is not SCHEDULER.
            if (oCurrentNode.GetPropertyValue(iPosition) != oOldProperties[iPosition].ToString())
            {
                oPanelNode = oCurrentNode.m_oParent.m_oParent;
                if (oPanelNode != null && oPanelNode.GetNodeName() == "SCHEDULER")
                {
                    IConfigurationNode oDayParentNode = oPanelNode.GetNode("DAYS");
                    if (oDayParentNode != null && oDayParentNode.m_iNoOfSubNodes > 0)
                    {
                        foreach (IConfigurationNode oDayNode in oDayParentNode.m_oSubNodes)
                        {
                            if(oDayNode.m_iNoOfSubNodes >0)
                            {
                                foreach(IConfigurationNode oProgramNode in oDayNode.m_oSubNodes)
                                {
                                    if (oProgramNode.GetPropertyValue(m_oEnv.GetResource((Int32)CResourcesKeys.SelectDisplayNodeResID)) == oOldProperties[iPosition].ToString())
                                    {
                                        oProgramNode.SetPropertyValue(m_oEnv.GetResource((Int32)CResourcesKeys.SelectDisplayNodeResID), oCurrentNode.GetPropertyValue(iPosition));
                                        m_oDependencyManager.UpdateDisplayNameOfNode(oProgramNode, oProgramNode.LinkedTreeNode);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // True is returned whether or not anything changed, and the base result is discarded.
            return true;
        }

       
    }
}
