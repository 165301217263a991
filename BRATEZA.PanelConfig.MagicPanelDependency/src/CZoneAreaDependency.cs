using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.Common.Domain.Dependency;
using BRATEZA.PanelConfig.MagicPanelDataObjects;
using BRATEZA.PanelConfig.MagicPanelConstants;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

namespace BRATEZA.PanelConfig.MagicPanelDependency
{
    /// <summary>
    /// Defines dependencies between management devices
    /// </summary>
    public class CZoneAreaDependency : CManagementDependencyBaseClass
    {
        /// <summary>
        /// Highest set number that is read only
        /// </summary>
        private const int ReadOnlySets = 2;

        /// <summary>
        /// Set32
        /// </summary>
        private const int SiNumberofSet32 = 32;

        /// <summary>
        /// Set  33
        /// </summary>
        private const int SiNumberofSet33 = 33;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="Env"> Instance of IEnvironment class </param>
        public CZoneAreaDependency(IEnvironment Env) : base(Env) {}

        /// <summary>
        /// Function to check if deletion has to be overridden
        /// Deletion is blocked for sets up to 2 and for sets 32 and 33
        /// </summary>
        /// <param name="oCurrentNode"> Node to be deleted</param>
        /// <param name="oCurrentTreeNode"> TreeNode to be deleted</param>
        /// <returns> Whether to override deletion or not</returns>
        public override bool IsDeletionCheckingOverridden(IConfigurationNode oCurrentNode, TreeNode oCurrentTreeNode)
        {
            // Only area nodes carry a set number, so every other node type falls through to false.
            if (oCurrentNode.GetNodeName() == "Area")
            {
                int iSetNumber = CBasicHelperClass.ConvertToInt(oCurrentNode.GetPropertyValue(this.m_oEnv.GetResource(ResourceFileConstants.SET_NUMBER)));
                CTreeNodeNetwork oNode = (CTreeNodeNetwork)CExtendedHelperClass.SetSelectedTreeNode(oCurrentNode, "NETWORK", true);

                // Deletion is only guarded on networks whose type is not one of these three; on
                // these, any area can be deleted, and without a NETWORK ancestor the guard
                // applies.
                if (oNode == null || (oNode.NodeType_SaveProperty != "FPA5000_RK" && oNode.NodeType_SaveProperty != "FPA5000_RK-C" && oNode.NodeType_SaveProperty != "FMR_8000"))
                {
                    // Sets up to ReadOnlySets (including zero and any negative value the
                    // conversion yields) and sets 32 and 33 are reserved, so returning true blocks
                    // their deletion.
                    if (iSetNumber <= CZoneAreaDependency.ReadOnlySets || iSetNumber == SiNumberofSet32 || iSetNumber == SiNumberofSet33)
                    {
                        return true;
                    }
                }
                else
                {
                    return false;
                }
            }
            // Nodes other than areas never have deletion overridden here.
            return false;
        }

        /// <summary>
        /// Verifies if any element has been deleted in order to remove them from the persistent
        /// </summary>
        /// <param name="oCurrentNode">The node being saved</param>
        /// <param name="oCurrentTreeNode">The tree node being saved</param>
        /// <returns> Whether the tree was modified</returns>
        public override bool OnSave(IConfigurationNode oCurrentNode, TreeNode oCurrentTreeNode)
        {
            // Stays false for non-area nodes so that only the base class result decides whether
            // the tree was reported as changed.
            bool bTreeModified = false;
            if (oCurrentNode.GetNodeName() == "Area")
            {
                bool bDeletePerformed = false;
                int i = 0;

                string sProperty = this.m_oEnv.GetResource(ResourceFileConstants.ASSOCIATED_MANAGEMENT);
                ArrayList oValue = new ArrayList();

                IConfigurationNode oPanelNode = CExtendedHelperClass.SetSelectedTreeNode(oCurrentNode, "PANEL", true);

                // An area save always reports the tree as modified, even when no stale link was
                // removed.
                bTreeModified = true;

                oValue.Clear();
                oCurrentNode.GetMultiplePropertyValues(sProperty, oValue);
                // The index only advances when an entry is kept; after RemoveAt the next entry
                // shifts into slot i. For entries "A", "", "B" with "B" unresolvable, i stays 0,
                // then 1 after keeping "A", and the list ends as just "A".
                while (i < oValue.Count)
                {
                    IConfigurationNode oNode = null;
                    string sValue = oValue[i].ToString();
                    sValue = CBasicHelperClass.SafeTrim(sValue);
                    // Blank or whitespace-only addresses are dropped as stale links without a
                    // lookup.
                    if (sValue == "")
                    {
                        bDeletePerformed = true;
                        oValue.RemoveAt(i);
                    }
                    else
                    {
                        // A lookup that throws counts the same as an address with no matching
                        // node, so the entry is dropped instead of aborting the save.
                        try
                        {
                            /*Find the node with this address*/
                            oNode = this.m_oHelperClass.GetNodeFromAddr(sValue, this.m_oEnv, true, oPanelNode);
                        }
                        catch (Exception)
                        {
                            oNode = null;
                        }
                        if (oNode == null)
                        {
                            bDeletePerformed = true;
                            oValue.RemoveAt(i);
                        }
                        else
                        {
                            i++;
                        }
                    }
                }
                // The property is rewritten only when something was removed, so unchanged areas
                // keep their stored values as they are.
                if (bDeletePerformed)
                {
                    /*Some deletes performed*/
                    oCurrentNode.ClearMultipleProperties(sProperty);
                    // Clearing first makes the kept entries replace the old list instead of being
                    // added to it.
                    oCurrentNode.SetMultiplePropertyValues(sProperty, oValue);
                }
                oValue.Clear();
            }
            // The base save runs for every node, and either side reporting a change marks the tree
            // modified.
            bTreeModified |= base.OnSave(oCurrentNode, oCurrentTreeNode);
            return bTreeModified;
        }

      

        /// <summary>
        /// To enable UI level dependency (writing dependent code on events like Add, delete, Paste, cut)
        /// We shall call the dependency classes for input node and update it according to the architecture
        /// </summary>
        /// <param name="oCurrentNode"> node whose properties are being updated</param>
        /// <param name="oCurrentTreeNode"> tree node whose properties are being updated</param>
        /// <param name="oOldProperties"> old properties of node</param>
        /// <returns> True (To find if update was success)</returns>
        public override bool OnUpdateOfProperties(IConfigurationNode oCurrentNode, TreeNode oCurrentTreeNode, ArrayList oOldProperties)
        {
            // The base update runs first, before the operating mode comparison below.
            base.OnUpdateOfProperties(oCurrentNode, oCurrentTreeNode, oOldProperties);

            int iPosition = oCurrentNode.GetPropertyPosition(m_oEnv.GetResource(ResourceFileConstants.FIRE_OPERATION_MODE));
            // oOldProperties is indexed by the same position as the current properties, so the old
            // mode must sit at the position the current node reports.
            string strOldNodeType = oOldProperties[iPosition].ToString();
            List<IConfigurationNode> oListOfSubNodes = new List<IConfigurationNode>();
            List<IConfigurationNode> oListRemoveNodes = new List<IConfigurationNode>();
            IDefaultConfigurationNode oDefaultNode = null;
            IDefaultConfigurationNode oGenAdminDefaultNode = null;

            // Rule actions are rebuilt only when the operating mode actually changed; any other
            // property edit leaves them untouched.
            if (strOldNodeType != oCurrentNode.GetPropertyValue(m_oEnv.GetResource(ResourceFileConstants.FIRE_OPERATION_MODE)))
            {
                string strNewNodeType = this.m_oHelperClass.GetSaveValue(m_oEnv.GetResource(ResourceFileConstants.FIRE_OPERATION_MODE), oCurrentNode);
                // Output groups take set actions, falling back to general administration for
                // former point actions; every other mode takes point actions.
                if (strNewNodeType == "MP_SI_OUTPUT_GROUP")
                {
                    oDefaultNode = m_oEnv.m_oDefaultNodesTable[DeviceTypes.DEVICE_NODE_SET_ACTION];
                    oGenAdminDefaultNode = m_oEnv.m_oDefaultNodesTable["GENERAL_ADMINISTRATION"];
                }
                else
                {
                    oDefaultNode = m_oEnv.m_oDefaultNodesTable[DeviceTypes.DEVICE_NODE_POINT_ACTION];
                }

                string strActivationName = oDefaultNode.m_sNodeName;

                oListOfSubNodes.Clear();
                CBasicHelperClass.GetAllOfSpecificType(oListOfSubNodes, oCurrentNode, "RULES", true);
                if (oListOfSubNodes.Count != 0)
                {
                    for (int i = 0; i < oListOfSubNodes.Count; i++)
                    {
                        IConfigurationNode oRuleNode = oListOfSubNodes[i];
                        bool isRuleStateChanged = false;
                        IConfigurationNode oActivation = null;
                        IConfigurationNode oConditionNode = null;
                        // In networked mode a rule state whose first child is a conditions node is
                        // rebuilt with hidden actions, and its condition is relabelled in place of
                        // the action.
                        if (oRuleNode.GetNodeName() == SchemaConstants.RULE_STATE && m_oEnv.NetworkedMode == true && oRuleNode.m_iNoOfSubNodes > 0)
                        {
                            oConditionNode = oRuleNode.m_oSubNodes[0];
                            if (oConditionNode.IsType(DeviceTypes.DEVICE_TYPE_CONDITIONS))
                            {
                                isRuleStateChanged = true;
                            }
                        }

                        oListRemoveNodes.Clear();
                        CBasicHelperClass.GetAllOfSpecificType(oListRemoveNodes, oRuleNode, DeviceTypes.DEVICE_TYPE_ACTIVATION_TYPE, false, true);
                        if (oListRemoveNodes.Count != 0)
                        {
                            int iIndex;
                            bool isActivationDefaultNode = true;
                            for (int j = 0; j < oListRemoveNodes.Count; j++)
                            {
                                IConfigurationNode oActivateNode = oListRemoveNodes[j];
                                iIndex = oActivateNode.m_iIndex;

                                // Finding an action that already uses the target default node
                                // stops the rebuild for this rule; the existing actions are then
                                // only re-valued below.
                                if (oDefaultNode == oActivateNode.m_oDefaultNode)
                                {
                                    isActivationDefaultNode = false;
                                    break;
                                }

                                bool isNewDefaultNode = false;
                                string strNewChoice = "";
                                string strNewDeactivation = "";
                                // A point action's choice and deactivation are read before it is
                                // deleted, so they can be carried to the replacement.
                                if ((oActivateNode.GetNodeName() == DeviceTypes.DEVICE_NODE_POINT_ACTION))
                                {
                                    strNewChoice = this.m_oHelperClass.GetSaveValue(m_oEnv.GetResource(20091), oActivateNode);
                                    strNewDeactivation = this.m_oHelperClass.GetSaveValue(m_oEnv.GetResource(20092), oActivateNode);
                                    // When a point action becomes a set action it is replaced by a
                                    // general administration action, and oDefaultNode stays
                                    // switched for all later actions and rules.
                                    if (strActivationName == DeviceTypes.DEVICE_NODE_SET_ACTION)
                                    {
                                        oDefaultNode = oGenAdminDefaultNode;
                                        isNewDefaultNode = true;
                                    }
                                }

                                ((CDeletion)m_oEnv.GetObject(CEnvironmentClassKeys.DeletionObject)).ForcedDeleteNode(oActivateNode, oActivateNode.LinkedTreeNode);

                                CAddition oAdditionObject = (CAddition)m_oEnv.GetObject(CEnvironmentClassKeys.AdditionObject);

                                if (isRuleStateChanged)
                                {
                                    bool orgVisibilityState = oDefaultNode.Visible;
                                    // Visibility is cleared only while the node is added, which
                                    // puts the new action among the non-visible children, then
                                    // restored for later additions.
                                    oDefaultNode.Visible = false;
                                    oAdditionObject.AddNodes(oRuleNode, oRuleNode.LinkedTreeNode, oDefaultNode, 1, false, iIndex);
                                    oDefaultNode.Visible = orgVisibilityState;

                                    foreach (IConfigurationNode childNode in oRuleNode.m_oNonVisibleSubNodes)
                                    {
                                        if (childNode.IsType(DeviceTypes.DEVICE_TYPE_ACTIVATION_TYPE))
                                        {
                                            oActivation = childNode;
                                            break;
                                        }
                                    }

                                    if (oActivation != null)
                                    {
                                        ((CAllActivationAdminDependency)this.m_oDependencyManager.GetDependencyObject(DeviceTypes.DEVICE_TYPE_ACTIVATION_TYPE)).SetActivation(oActivation);
                                    }
                                }
                                else
                                {
                                    oAdditionObject.AddNodes(oRuleNode, oRuleNode.LinkedTreeNode, oDefaultNode, 1, false, iIndex);
                                    oActivation = oAdditionObject.LastAddedCtreeNode;
                                }

                                // The old choice is copied only when it appears in the new node's
                                // allowed list past the first entry; a match at index 0 or no
                                // match keeps the new defaults.
                                if (isNewDefaultNode && this.m_oHelperClass.ActivationAndAdministrationEnum(oActivation, m_oEnv).IndexOf(strNewChoice) > 0)
                                {
                                    if (oActivation.GetPropertyPosition(m_oEnv.GetResource(20091)) >= 0)
                                    {
                                        oActivation.SetPropertyValue(m_oEnv.GetResource(20091), strNewChoice);
                                    }
                                    if (oActivation.GetPropertyPosition(m_oEnv.GetResource(20092)) >= 0)
                                    {
                                        oActivation.SetPropertyValue(m_oEnv.GetResource(20092), strNewDeactivation);
                                    }
                                    if (oActivation.LinkedTreeNode != null)
                                    {
                                        DependencyManager.UpdateDisplayNameOfNode(oActivation, oActivation.LinkedTreeNode);
                                    }
                                }

                                if (isRuleStateChanged)
                                {
                                    this.m_oDependencyManager.UpdateDisplayNameOfNode(oConditionNode, oConditionNode.LinkedTreeNode);
                                }
                                else
                                {
                                    this.m_oDependencyManager.UpdateDisplayNameOfNode(oActivation, oActivation.LinkedTreeNode);
                                }
                            }

                            // Actions already of the right type keep their node and get a
                            // mode-specific command; other modes leave the command but still
                            // refresh the label.
                            if (isActivationDefaultNode == false)
                            {
                                foreach (IConfigurationNode oActivateNode in oListRemoveNodes)
                                {
                                    if (strNewNodeType == "MP_SI_WT_GROUP")
                                    {
                                        oActivateNode.SetPropertyValue(m_oEnv.GetResource(20091), DeviceTypes.DEVICE_VALUE_MP_CMD_WALKTEST);
                                    }
                                    else if (strNewNodeType == "MP_SI_BLOCK_GROUP")
                                    {
                                        oActivateNode.SetPropertyValue(m_oEnv.GetResource(20091), DeviceTypes.DEVICE_VALUE_MP_CMD_BLOCKED);
                                    }
                                    else if (strNewNodeType == "MP_SI_BYPASS_GROUP")
                                    {
                                        oActivateNode.SetPropertyValue(m_oEnv.GetResource(20091), DeviceTypes.DEVICE_VALUE_MP_CMD_BYPASS);
                                    }
                                    if (oActivateNode.LinkedTreeNode != null)
                                    {
                                        UpdateDisplayNameOfNode(oActivateNode, oActivateNode.LinkedTreeNode);
                                    }
                                }

                                if (this.m_oEnv.NetworkedMode && oRuleNode.m_iNoOfSubNodes > 0)
                                {
                                    IConfigurationNode oCondNode = oRuleNode.m_oSubNodes[0];
                                    if (oCondNode.IsType(DeviceTypes.DEVICE_TYPE_CONDITIONS))
                                    {
                                        // The flag is cleared so that the condition's display name
                                        // is recomputed and not left showing the old action text.
                                        oCondNode.DisplayNameComputed = false;
                                        this.m_oDependencyManager.UpdateDisplayNameOfNode(oCondNode, oCondNode.LinkedTreeNode);
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // Always reports success, whether or not anything was rebuilt.
            return true;
        }
        /// <summary>
        /// Function to return node of SI Number 32
        /// Needed because node is not stored as first element in the array
        /// </summary>
        /// <param name="oNode"> Node from which set 32 node to be searched</param>
        /// <returns> Node of SI Number 32, null if set 32 not found</returns>
        public IConfigurationNode GetSet32Node(IConfigurationNode oNode)
        {
            IConfigurationNode oPanelNode = CExtendedHelperClass.SetSelectedTreeNode(oNode, "PANEL", true);
            IConfigurationNode oSet32 = null;
            if (oPanelNode != null)
            {
                IConfigurationNode oLogicalGroupingNode = oPanelNode.GetNode("Logical_Grouping");
                if (oLogicalGroupingNode != null)
                {
                    // The area is matched by its set number property, not by position, and the
                    // search covers only the panel's logical grouping.
                    oSet32 = this.m_oHelperClass.SearchForNode(true, false, false, new string[] { "Area" }, null, oLogicalGroupingNode, new String[] { this.m_oEnv.GetResource(ResourceFileConstants.SET_NUMBER) }, new string[] { SiNumberofSet32.ToString() });
                }
            }
            return oSet32;
        }

        /// <summary>
        /// Function to return node of the given SI Number
        /// Needed because node is not stored as first element in the array
        /// </summary>
        /// <param name="oNode"> Node from which set x node to be searched</param>
        /// <param name="sSiNumber">SI Number to Be Search</param>
        /// <returns> Node of SI Number x, null if set x not found</returns>
        public IConfigurationNode GetSetXNode(IConfigurationNode oNode, string sSiNumber)
        {
            IConfigurationNode oPanelNode = CExtendedHelperClass.SetSelectedTreeNode(oNode, "PANEL", true);
            IConfigurationNode oSetX = null;
            if (oPanelNode != null)
            {
                // The logical grouping is found by a tree search here, whereas GetSet32Node uses a
                // direct child lookup.
                IConfigurationNode oLogicalGroupingNode = CExtendedHelperClass.SetSelectedTreeNode(oPanelNode, "Logical_Grouping", false);
                if (oLogicalGroupingNode != null)
                {
                    oSetX = this.m_oHelperClass.SearchForNode(true, false, false, new string[] { "Area" }, null, oLogicalGroupingNode, new String[] { this.m_oEnv.GetResource(ResourceFileConstants.SET_NUMBER) }, new string[] { sSiNumber });
                }
            }
            return oSetX;
        }

        /// <summary>
        /// This function is invoked before copy gets called, so that the dependency class can manipulate the copy
        /// </summary>
        /// <param name="oOriginalNode"> Node to copy</param>
        /// <param name="oCopyBelow"> Node on which to copy is invoked</param>
        /// <param name="oCopiedNode">Where to copy</param>
        /// <param name="iIndex">The node into which paste needs to happen</param>
        /// <returns> Whether the paste is valid</returns>
        public override bool OnBeforeCopy(IConfigurationNode oOriginalNode, IConfigurationNode oCopyBelow, IConfigurationNode oCopiedNode, ref int iIndex)
        {
            bool bRetValue = base.OnBeforeCopy(oOriginalNode, oCopyBelow, oCopiedNode, ref iIndex);

            string sProperty = this.m_oEnv.GetResource(ResourceFileConstants.ASSOCIATED_MANAGEMENT);
            ArrayList oValue = new ArrayList();

            // Links to management devices are copied verbatim, stale ones included; only OnSave
            // drops unresolvable entries.
            oOriginalNode.GetMultiplePropertyValues(sProperty, oValue);
            oCopiedNode.SetMultiplePropertyValues(sProperty, oValue);

            return bRetValue;
        }
    }
}
