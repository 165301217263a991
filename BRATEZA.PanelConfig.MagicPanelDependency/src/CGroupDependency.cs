/*
 * Keeps the panel's highest SI number up to date when group nodes are deleted or their SI number
 * changes, and runs the group consistency and value checks. In networked mode, OnDeletion and
 * OnUpdateOfProperties pass the old and new SI numbers to UpdateMaxSiNumber on the "NODES" node.
 * ExecuteConsistencyCheck checks one node or walks the grouped nodes. For each, it runs
 * IsFAT2002Configured on the node's panel and then CheckPerNode. CheckPerNode reports a
 * correctable FatMissing error when more than one primary line is assigned and no RAS node is
 * present. CheckForCorrectValues adds errors when panel time plus the group's category time goes
 * over 600.
 */
using System;
using System.Windows.Forms;

using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.Common.ConsistencyCheck;
using BRATEZA.PanelConfig.MagicPanelDataObjects;
namespace BRATEZA.PanelConfig.MagicPanelDependency
{
    public class CGroupDependency:CManagementDependencyBaseClass
    {
        public CGroupDependency(IEnvironment Env):base(Env)
        {
        }

        /// <summary>
        /// In case of deletion of any node released uniqie number
        /// Updated Max SiNumber
        ///CR: 276772 
        /// Date: 5/6/04
        /// </summary>
        public override bool OnDeletion(IConfigurationNode oNodeToBeDeleted,TreeNode oTreeNodeToBeDeleted)
        {
            // The SI number is only tracked in networked mode, so in any other mode deletion goes
            // straight to the base class.
            if(m_oEnv.NetworkedMode)
            {
                try
                {
                    string oSiNumber = oNodeToBeDeleted.GetPropertyValue(CommonlyUsedResources.SiNumber);
                    CTreeNodesNode oTreeNodesNode =(CTreeNodesNode)m_oEnv.m_oSubNodes[0].GetNode("NODES");
                    // The deleted node's number is passed as both the new and the old SI number,
                    // with the first flag true, unlike the property-update path, which passes
                    // false.
                    oTreeNodesNode.UpdateMaxSiNumber(oNodeToBeDeleted,oSiNumber,"MP_SI_POINT","MP_SI_POINT",oSiNumber,true,false);
                }
                catch(Exception ex)
                {
                    // Any failure while reading the number or updating the maximum is ignored, so
                    // the base deletion below still runs.
                    ex = null;
                }
            }
            return base.OnDeletion(oNodeToBeDeleted,oTreeNodeToBeDeleted);
        }

        /// <summary>
        /// In case of Node property update like modification and reseting of SI number
        /// Updates the maximum SI Number at the panel level
        /// CR: 276772
        /// Date:05/07/2004
        /// </summary>
        public override bool OnUpdateOfProperties(IConfigurationNode oCurrentNode,TreeNode oCurrentTreeNode,System.Collections.ArrayList oOldProperties)
        {
            // The base update runs first, and its result is returned unless the SI update below
            // completes.
            bool oResult =base.OnUpdateOfProperties(oCurrentNode,oCurrentTreeNode,oOldProperties);
            try
            {
                if(m_oEnv.NetworkedMode)
                {
                    // Without the pre-edit property list there is no old SI number to compare, so
                    // the maximum is left as it is.
                    if(oOldProperties!=null && oOldProperties.Count>0)
                    {
                        string oOldSiNumber ="0";
                        string oNewSiNumber ="0";
                        CTreeNodesNode oTreeNodesNode =(CTreeNodesNode)m_oEnv.m_oSubNodes[0].GetNode("NODES");
                        // The old list is indexed by the node's own property position, so the list
                        // must have the same layout as the node's properties.
                        oOldSiNumber =(string) oOldProperties[oCurrentNode.GetPropertyPosition(CommonlyUsedResources.SiNumber)];
                        oNewSiNumber =  oCurrentNode.GetPropertyValue(CommonlyUsedResources.SiNumber);
                        oTreeNodesNode.UpdateMaxSiNumber(oCurrentNode,oNewSiNumber,"MP_SI_POINT","MP_SI_POINT",oOldSiNumber,false,false);
                        // The method reports success once the maximum has been updated, whatever
                        // the base class returned.
                        oResult = true;
                    }
                }
            }
            catch(Exception ex)
            {
                ex =  null;
            }

            return oResult;
        } 
        /// <summary>
        /// Fills the grouping outputs: group on "Zone", with group type NN and scope "PANEL". It
        /// returns false, which reports that per-node checking is not required for this node.
        /// </summary>
        public override bool IsPerNodeConsistencyCheckRequired(IConfigurationNode oNodeInQuestion,ref string sGroupNodesOn,ref string sGroupType,ref string sScope) 
        {
            string sNodeName = oNodeInQuestion.GetNodeName();
            sGroupNodesOn = "Zone";
            sGroupType = DefaultProperties.NN;
            sScope = "PANEL";

            return false;
        }

        /// <summary>
        /// Finds the PANEL node for the given node and collects every RS232_PORT_TYPE node below
        /// it. Returns true as soon as one port counts as a FAT printer. A port counts if its
        /// printer value starts with "MP_SI_FAT" and its type value is exactly "FAT". It also
        /// counts if its printer value starts with the display text of MP_SI_FAT. Any exception,
        /// such as a missing panel, gives false.
        /// </summary>
        protected bool IsFAT2002Configured(IConfigurationNode oCurrentNode)
        {
            bool oResult = false;

            try
            {

                IConfigurationNode oPanelNode = CExtendedHelperClass.SetSelectedTreeNode(oCurrentNode,"PANEL",true);
                string sIndependentPrinterName = this.m_oEnv.GetResource(20065);
                string sSIFAT = m_oEnumList.GetDisplayValue("MP_SI_FAT");
                string sIndependentPrinterTypeValue ="";
                string sIndependentPrinterTypeName = this.m_oEnv.GetResource(61803);
                string sINDEPENDENTPRINTERTypeValue ="";
                
                System.Collections.Generic.List<IConfigurationNode> oRS232TypeNodes = new System.Collections.Generic.List<IConfigurationNode>();
                CBasicHelperClass.GetAllOfSpecificType(oRS232TypeNodes, oPanelNode, "RS232_PORT_TYPE", true);
                oResult = false;

                foreach(IConfigurationNode oRS232TypeNode in oRS232TypeNodes)
                {
                    sIndependentPrinterTypeValue = oRS232TypeNode.GetPropertyValue(sIndependentPrinterName);
                    sINDEPENDENTPRINTERTypeValue = oRS232TypeNode.GetPropertyValue(sIndependentPrinterTypeName);
                    if((sIndependentPrinterTypeValue.StartsWith("MP_SI_FAT") && sINDEPENDENTPRINTERTypeValue == "FAT") || sIndependentPrinterTypeValue.StartsWith(sSIFAT))
                    {
                        oResult =true;
                        break;
                    }
                }
                    
            }
            catch(Exception ex)
            {
                ex = null;
                oResult = false;
            }

            return oResult;
        }

        /// <summary>
        /// Only these four node names count as primary lines in CheckPerNode.
        /// </summary>
        private bool IsPrimaryLine(string sNodeName)
        {
            return (sNodeName == "GLTPORT" ||
                    sNodeName == "GLTZONE_LSNI_CONV4" ||
                    sNodeName == "KD_PRIMARY_LINE" ||
                    sNodeName == "NBK_PRIMARY_LINE");
        }

        /// <summary>
        /// Nothing is checked unless a FAT is configured, so the result can come back with no
        /// errors.
        /// </summary>
        public CConsistencyCheckResult CheckPerNode(IConfigurationNode oCTreeNodeObject, bool bIsFATConfigured)
        {
            int iIndex = 0;
            System.Collections.Generic.List<IConfigurationNode> assignedNodes = new System.Collections.Generic.List<IConfigurationNode>();
            System.Collections.ArrayList negativeNumbers = new System.Collections.ArrayList();
            IConfigurationNode oCurrentNode = null;
            string sNodeName = "";

            CConsistencyCheckResult oResult = new CConsistencyCheckResult(oCTreeNodeObject,this);

            if(bIsFATConfigured)
            {
                GetAssignedNodes(assignedNodes, oCTreeNodeObject);

                try
                {
                    bool bFound = false;

                    for(iIndex = 0;iIndex < assignedNodes.Count ;iIndex ++)
                    {
                        oCurrentNode = assignedNodes[iIndex];
                        sNodeName = oCurrentNode.GetNodeName();
                        // A RAS among the assigned nodes satisfies the rule, so no error is
                        // reported.
                        if(sNodeName == "RAS")
                        {
                            bFound = true;
                            break;
                        }
                    }

                    // The duplicate-primary-line rule applies only on Panel 2.0 or in single panel
                    // mode.
                    if(bFound == false && (m_oEnv.IsPanel_2_0 || m_oEnv.SinglePanelMode))
                    {
                        // Works through the list as a queue, always looking at its head and then
                        // removing it. Example: [X, KD_PRIMARY_LINE p1, GLTPORT p2]. X is removed
                        // first. Then p1 finds p2, the error lists "p1 (parent)" and "p2 (parent)"
                        // under resource 10475, and the loop stops. A single primary line never
                        // produces an error.
                        while(assignedNodes.Count > 0) 
                        {
                            bool bFoundMoreThanOne = false;
                            oCurrentNode = assignedNodes[0];
                            sNodeName = oCurrentNode.GetNodeName();

                            if(IsPrimaryLine(sNodeName))
                            {
                                IConfigurationNode oTempNode = null;
                                IConfigurationNode oCurrentNodesParent = null;
                                string sErrorText = this.m_oEnv.GetResource(10475) + Environment.NewLine + oCurrentNode.ToString();
                                oCurrentNodesParent = oCurrentNode.m_oParent;
                                if(oCurrentNodesParent!=null)
                                    sErrorText = sErrorText + " (" + oCurrentNodesParent.ToString() + ")";

                                for(iIndex = 0;iIndex < assignedNodes.Count ; iIndex ++)
                                {
                                    oTempNode = assignedNodes[iIndex];
                                    // The reference check skips the head itself, so a primary line
                                    // is never counted as its own duplicate.
                                    if(oCurrentNode != oTempNode && IsPrimaryLine(oTempNode.GetNodeName()))
                                    {
                                        oCurrentNodesParent = oTempNode.m_oParent;
                                        sErrorText = sErrorText + Environment.NewLine + oTempNode.ToString();
                                        if(oCurrentNodesParent!=null)
                                            sErrorText = sErrorText + " (" + oCurrentNodesParent.ToString() + ")";
                                        bFoundMoreThanOne = true;
                                    }
                                }

                                if(bFoundMoreThanOne)
                                {
                                    oResult.AddError(AutoCorrectionType.Class_Correctable,
                                        Result.FatMissing,
                                        AutoCorrection.Correct,
                                        sErrorText,
                                        null);
                                    // Only one error is added per check, listing every primary
                                    // line found.
                                    break;
                                }
                            }

                            assignedNodes.RemoveAt(0);
                        }
                    }
                }
                catch(Exception ex)
                {
                    // Any exception ends the check early, and the errors added so far are kept.
                    ex =null;   
                }
            }
            return oResult;
        }

        public override CConsistencyCheckResult ExecuteConsistencyCheck(bool bPerNodeConsistencyCheckRequired,IConfigurationNode oCTreeNodeObject,System.Collections.Generic.List<IConfigurationNode> oGroupedNodes, string sNodesGroupedOn, string sGroupType,System.Collections.ArrayList oConsistencyCheckResults,System.Windows.Forms.ProgressBar oProgressBar)
        {
            int iIndex;
            CConsistencyCheckResult oResult = null;

            // Helper resources are freed both before and after the check.
            m_oHelperClass.FreeResources();

            if(bPerNodeConsistencyCheckRequired == true)
            {
                oResult = CheckPerNode(oCTreeNodeObject, IsFAT2002Configured(oCTreeNodeObject));

                // Only results that contain errors are trimmed and added to the shared result
                // list.
                if(oResult.ErrorsDefined && oConsistencyCheckResults != null)
                {
                    oResult.TrimToSize();
					oConsistencyCheckResults.Add(oResult);
                }
            }
            else
            {
                bool bPanelIsFAT2002 = false;
                IConfigurationNode oCurrentNode = null;
                IConfigurationNode oLastPanelNode = null;

                for(iIndex = 0;iIndex < oGroupedNodes.Count;iIndex++)
                {
                    IConfigurationNode oCurrentPanelNode = null;
                    oCurrentNode = oGroupedNodes[iIndex];
                    oCurrentPanelNode =CExtendedHelperClass.SetSelectedTreeNode(oCurrentNode,"PANEL",true);
                    // The FAT lookup is repeated only when the panel changes from that of the
                    // previous node. Nodes of the same panel that follow each other reuse the
                    // cached flag.
                    if(oLastPanelNode != oCurrentPanelNode)
                    {
                        oLastPanelNode = oCurrentPanelNode;
                        bPanelIsFAT2002 = IsFAT2002Configured(oCurrentNode);
                    }
                    oResult = CheckPerNode(oCurrentNode, bPanelIsFAT2002);
                    if(oResult.ErrorsDefined && oConsistencyCheckResults != null)
                    {
                        oResult.TrimToSize();
						oConsistencyCheckResults.Add(oResult);
                    }
                }
            }

            base.ExecuteConsistencyCheck(bPerNodeConsistencyCheckRequired,oCTreeNodeObject,oGroupedNodes,sNodesGroupedOn,sGroupType,oConsistencyCheckResults,oProgressBar);
            m_oHelperClass.FreeResources();

            // Returns the last CheckPerNode result, or null when the grouped list is empty.
            return oResult;
        }
        
        public override bool CheckForCorrectValues(IConfigurationNode oCurrentNode,TreeNode oCurrentTreeNode,System.Collections.ArrayList oErrors, System.Collections.SortedList oControlPropertyMapping,System.Collections.SortedList oControlList)
        {
            bool bIsCorrectGroupSectionTime =false ;         
            bIsCorrectGroupSectionTime = base.CheckForCorrectValues(oCurrentNode,oCurrentTreeNode,oErrors,oControlPropertyMapping,oControlList);
            if(m_oEnv.NetworkedMode)
            {
                IConfigurationNode oPanel = CExtendedHelperClass.SetSelectedTreeNode(oCurrentNode, "PANEL", true);

                if(oPanel != null)
                {
                    // Example: panel time 480 and category value 3 give 480 + 3*60 = 660, which is
                    // over 600, so the errors below are added.
                    int iTotalTimeOfPanel = CBasicHelperClass.ConvertToInt(oPanel.GetPropertyValue(m_oEnv.GetResource(60512)));
                    int iTotalTimePerCategory = CBasicHelperClass.ConvertToInt(oCurrentNode.GetPropertyValue(m_oEnv.GetResource(63805))) * 60;

                    if(iTotalTimeOfPanel + iTotalTimePerCategory > 600)
                    {
                        string sError;

                        // The two header messages are added only once, even if several checks
                        // share the same error list. The detail message from resource 10588 is
                        // added each time.
                        if(!oErrors.Contains(m_oEnv.GetResource(90073)))
                            oErrors.Add(m_oEnv.GetResource(90073));

                        if(!oErrors.Contains(m_oEnv.GetResource(90074)))
                            oErrors.Add(m_oEnv.GetResource(90074));

                        sError = m_oEnv.GetResource(10588);

                        oErrors.Add(sError);

                        // When the limit is exceeded, the method returns true after the errors
                        // have been added.
                        bIsCorrectGroupSectionTime = true;
                    }
                }
            }
            return bIsCorrectGroupSectionTime;
        }
    }
}
