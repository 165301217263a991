/*
 * Handles rule state blocks in a configuration tree. It decides where a new block is inserted,
 * fills its action, direction, negative action, negative direction and admin properties when it is
 * created or loaded, counts how many such blocks a parent may hold, and removes an emptied parent
 * after a deletion. Both OnBeforeAddition and GetMaxAvailableBlocks build a temporary RULE_STATE
 * node with its first conditional "_ACTION" child from the default node table, then fill that
 * child's activation list and filter it for the network. The property names are read from
 * environment resources once, in the constructor, and both the addition path and the load path
 * write them.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using BRATEZA.PanelConfig.Common;

namespace BRATEZA.PanelConfig.MagicPanelDependency
{
    /// <summary>
    /// This class represents the dependencies and associations of the Rule state block
    /// </summary>
    public class CStateBlockDependency : CNodeDependency
    {
        #region Private Members

        /// <summary>
        /// Converts the save values of Fulleon-related NAC actions against the enum list chosen
        /// from the panel property, or against a fixed resource list.
        /// </summary>
        private CEnumsTranslater m_oEnumTranslator;

        /// <summary>
        /// Shared helper instance that supplies save values, fills activation combo lists and finds
        /// activation or administration nodes under a block.
        /// </summary>
        private CMagicPanelSpecificHelperClass m_oHelperClass;

        /// <summary>
        /// Filters the activation and operator lists for the network, and supplies the negative
        /// action and direction paired with a chosen action and direction.
        /// </summary>
        private CNetworkChecks m_oNetworkChecks;

        /// <summary>
        /// Name of the block property that receives the chosen action save value, read from an
        /// environment resource in the constructor.
        /// </summary>
        private string m_sActionProperty;

        /// <summary>
        /// Like m_sActionProperty, these names come from resources and are set once; the admin
        /// property always gets "ST_YES" or "ST_NO" on addition, and the load path can also write
        /// an empty string.
        /// </summary>
        private string m_sIsAdminProperty;
        private string m_sNegativeActionProperty;
        private string m_sNegativeDirectionProperty;

        #endregion

        #region Properties

        /// <summary>
        /// Lazily created cache; it stays null until CommonlyUsedResources is first read.
        /// </summary>
        CCommonlyUsedResources m_oCommonlyUsedResources;
        /// <summary>
        /// Gets the commonly used resources.
        /// </summary>
        /// <value>The commonly used resources.</value>
        private CCommonlyUsedResources CommonlyUsedResources
        {
            get
            {
                // Fetches the instance only on first use, so m_oEnv must already be set, which the
                // base constructor does before any method runs.
                if (this.m_oCommonlyUsedResources == null)
                {
                    this.m_oCommonlyUsedResources = CCommonlyUsedResources.GetInstance(m_oEnv);
                }
                return this.m_oCommonlyUsedResources;
            }
        }
        #endregion

        #region Functions

        /// <summary>
        /// Pulls the addition object and the property name resources out of the environment before
        /// any addition or load callback can use them.
        /// </summary>
        public CStateBlockDependency(IEnvironment Env)
            : base(Env)
        {
            // The as-cast leaves m_oAddition null if the environment object is not a CAddition,
            // and OnAfterAddition relies on it when it must add a missing RULE_STATE child.
            this.m_oAddition = this.m_oEnv.GetObject(CEnvironmentClassKeys.AdditionObject) as CAddition;
            this.m_oEnumTranslator = new CEnumsTranslater(this.m_oEnv);
            this.m_oHelperClass = CMagicPanelSpecificHelperClass.Instance;
            this.m_oNetworkChecks = new CNetworkChecks(m_oEnv);
            // These four resource strings are property names, resolved once here and reused for
            // every block this instance handles.
            this.m_sActionProperty = this.m_oEnv.GetResource(64662);
            this.m_sIsAdminProperty = this.m_oEnv.GetResource(64506);
            this.m_sNegativeActionProperty = this.m_oEnv.GetResource(64504);
            this.m_sNegativeDirectionProperty = this.m_oEnv.GetResource(64505);
        }

        /// <summary>
        /// Returns true only when the parent already has at least one sub-node and the environment
        /// is in networked mode; bMaintainInsertPosition and oAddedNode do not change the result.
        /// </summary>
        public override bool IsPositionControlOverriden(bool bMaintainInsertPosition, IConfigurationNode oBelowNode, IConfigurationNode oAddedNode)
        {
            // If maintain insert position is unchecked and there is atleast one rule state block
            // added in the State logic block then the position cannot be maintained. The state
            // blocks will be added based on the priority.
            if ((oBelowNode.m_iNoOfSubNodes >= 1) && (m_oEnv.NetworkedMode))
            {
                // Any existing block under a networked parent makes the caller give up the chosen
                // position.
                return true;
            }

            return false;
        }
        /// <summary>
        /// Clamps the requested position against two reference sub-nodes: the parent's last
        /// sub-node (oAdminNode) and the sub-node GetNode finds under the added node's name. With
        /// no sub-nodes, the requested position is returned unchanged.
        /// </summary>
        public override int AdjustInsertPosition(int iSpecifiedPosition, bool bMaintainInsertPosition, IConfigurationNode oBelowNode, IConfigurationNode oAddedNode, bool bAdditionOperation, DragDropEffects oDragDropEffects)
        {
            int iSpecifiedPositionTemp = iSpecifiedPosition;

            // For an empty parent, m_oSubNodes is not indexed, and the position passes through
            // unchanged.
            if (oBelowNode.m_iNoOfSubNodes >= 1)
            {
                // Taken by count, so with three sub-nodes this is m_oSubNodes[2].
                IConfigurationNode oAdminNode = oBelowNode.m_oSubNodes[oBelowNode.m_iNoOfSubNodes - 1];
                // May be null when no sub-node carries the added node's name; each branch below
                // checks for that.
                IConfigurationNode oActProtectNode = oBelowNode.GetNode(oAddedNode.GetNodeName());

                // Only a drag and drop inside the project keeps a position in the middle of the
                // list; every other kind of addition goes after the last sub-node.
                if (CAddition.TypeOfAdditionOperationGoingOn == AdditionType.DragAndDropWithinProject)
                {
                    // A drop at or before the same-named node snaps onto that node's index; for
                    // example, with that node at index 1, a request of 0 gives 1.
                    if (oActProtectNode != null && iSpecifiedPositionTemp <= oActProtectNode.m_iIndex)
                    {
                        iSpecifiedPositionTemp = oActProtectNode.m_iIndex;
                    }
                    else if (oAdminNode != null && iSpecifiedPositionTemp > oAdminNode.m_iIndex)
                    {
                        // A drop past the last sub-node goes directly after it; with the last
                        // sub-node at index 2, a request of 5 gives 3.
                        iSpecifiedPositionTemp = oAdminNode.m_iIndex + 1;
                    }
                    else if (oActProtectNode != null && iSpecifiedPositionTemp > oActProtectNode.m_iIndex
                        && oAdminNode != null && iSpecifiedPositionTemp <= oAdminNode.m_iIndex)
                    {
                        // A drop between the two reference nodes takes the m_iIndex of the
                        // sub-node that GetNode returns for that position.
                        iSpecifiedPositionTemp = oBelowNode.GetNode(iSpecifiedPositionTemp).m_iIndex;
                    }
                    else if (oAdminNode != null)
                    {
                        // Reached when no same-named node exists and the request does not go past
                        // the last sub-node; the block still goes after the last one.
                        iSpecifiedPositionTemp = oAdminNode.m_iIndex + 1;
                    }

                }
                else
                {
                    // For any other kind of addition, the new block is appended; with three
                    // sub-nodes, any request gives 3.
                    if (oAdminNode != null)
                    {
                        iSpecifiedPositionTemp = oAdminNode.m_iIndex + 1;
                    }
                }
            }
            return iSpecifiedPositionTemp;
        }

        /// <summary>
        /// Works out the action, direction, negative action and negative direction, and the admin
        /// flag, for a new block before it is inserted. It uses a throwaway RULE_STATE node so the
        /// activation list is built just as it would be for the real child.
        /// </summary>
        public override bool OnBeforeAddition(IConfigurationNode oNewAddedNode)
        {
            if (oNewAddedNode.GetNode("RULE_STATE") != null) // Rule state block already added as a empty block due to task 9399.
            {
                return base.OnBeforeAddition(oNewAddedNode);
            }

            // Receives the display entries of the activation combo, filled by the helper and then
            // filtered for the network.
            ArrayList oActivationList = new ArrayList();
            List<IDefaultConfigurationNode> oConditionalSubNodeList = new List<IDefaultConfigurationNode>();

            // The temporary RULE_STATE node is linked to the new block only through m_oParent, so
            // lookups that walk up from it reach the real tree.
            IDefaultConfigurationNode oDefaultNode = this.m_oEnv.m_oDefaultNodesTable["RULE_STATE"];
            IConfigurationNode oNewNode = this.m_oEnv.NodeCreator.CreateNode(oDefaultNode);
            oNewNode.m_oParent = oNewAddedNode;

            object oDependencyObject = new object();
            // State-dependent rules get the first chance to supply the conditional sub-nodes; the
            // default node's own list is used only when they supply nothing.
            CStateDependentRules objStateDependentRules = this.m_oDependencyManager.GetDependencyObject(oNewNode) as CStateDependentRules;
            if (objStateDependentRules != null)
            {
                objStateDependentRules.GetConditionalSubNodes(oNewNode, oConditionalSubNodeList);
            }
            if (oConditionalSubNodeList.Count <= 0)
            {
                oNewNode.m_oDefaultNode.GetConditionalSubNodes(oNewNode, oConditionalSubNodeList);
            }

            String actionType = "";
            // The first conditional child whose name ends in "_ACTION" sets the action type; if
            // none does, "GENERAL_ADMINISTRATION" is used.
            foreach (IDefaultConfigurationNode child in oConditionalSubNodeList)
            {
                if (child.m_sNodeName.EndsWith("_ACTION"))
                {
                    actionType = child.m_sNodeName;
                    break;
                }
            }
            if (actionType == "")
            {
                actionType = "GENERAL_ADMINISTRATION";
            }

            // A second temporary node of the chosen action type, parented to the temporary
            // RULE_STATE node, supplies the activation list and the save values.
            IDefaultConfigurationNode oActionNode = this.m_oEnv.m_oDefaultNodesTable[actionType];
            IConfigurationNode oActionNewNode = this.m_oEnv.NodeCreator.CreateNode(oActionNode);
            oActionNewNode.m_oParent = oNewNode;

            // Lists are filled before filtering; the filter may drop entries, and later code takes
            // oActivationList[0], so at least one entry must survive.
            this.m_oHelperClass.FillUpActionComboBoxDetails(oActionNewNode, oActivationList, this.m_oEnv, ref oDependencyObject, false);
            this.m_oNetworkChecks.FilterActivationComboBoxDetails(oActionNewNode, oActivationList);

            // NAC actions keep their value in the pattern property, and all other action types in
            // the action property.
            string strPropertyName = "";
            if (actionType == "NAC_ACTION")
            {
                strPropertyName = this.CommonlyUsedResources.Pattern;
            }
            else
            {
                strPropertyName = this.CommonlyUsedResources.Action;
            }

            string strAction = "";
            // When default rules are being imported, Fulleon or FNX425U sounder NAC groups get
            // fixed action codes instead of their stored values, so imported rules use the MP_ACM
            // values.
            if (CDefaultRules.DefaultRulesAreBeingAdded)
            {
                // Task 9483: Defect in the plugin. When I import a default rule a conversion is needed. (NAC_EVAC_SIGNAL04->MP_ACM_SIGNAL04)
                // start
                if (CMagicPanelSpecificHelperClass.IsNodeNacGroupRelatedWithFulleonSounder(oActionNewNode)
                    || CMagicPanelSpecificHelperClass.IsNodeNacGroupRelatedWithFnx425USounder(oActionNewNode))
                {
                    // Standalone Fulleon sounders take "MP_ACM_SIGNAL01"; the other matching
                    // sounders take "MP_ACM_DIN33404".
                    if (CMagicPanelSpecificHelperClass.IsNodeNacGroupRelatedWithFulleonStandaloneVSounder(oActionNewNode))
                    {
                        strAction = "MP_ACM_SIGNAL01";
                    }
                    else
                    {
                        strAction = "MP_ACM_DIN33404";
                    }
                }
                else
                {
                    // Other imported actions keep the save value of the action node without a
                    // chosen activation.
                    strAction = this.m_oHelperClass.GetSaveValue(strPropertyName, oActionNewNode);
                }

                //end
            }
            else
            {
                // For an interactive addition, Fulleon sounder actions start from the first
                // filtered activation and are translated through a sounder-specific enum list.
                if (CMagicPanelSpecificHelperClass.IsNodeNacGroupRelatedWithFulleonSounder(oActionNewNode))
                {
                    if (CMagicPanelSpecificHelperClass.IsNodeNacGroupRelatedWithFulleonStandaloneVSounder(oActionNewNode))
                    {
                        // Finds the "PANEL" ancestor of the new block, whose property picks which
                        // FNM420V enum list applies.
                        IConfigurationNode panelNode = CExtendedHelperClass.SetSelectedTreeNode(oNewAddedNode, "PANEL", true);
                        string panelPropertyValue = panelNode.GetPropertyValue(this.m_oEnv.GetResource(70053));
                        // When the panel value has no entry in FNM420V_EnumList, translation falls
                        // back to a list read from a resource.
                        if (this.m_oEnv.FNM420V_EnumList.ContainsKey(panelPropertyValue))
                        {
                            strAction = m_oEnumTranslator.TranslateEnums(this.m_oHelperClass.GetSaveValue(strPropertyName, oActionNewNode, oActivationList[0].ToString()),
                               this.m_oEnv.FNM420V_EnumList[panelPropertyValue], false);
                        }
                        else
                        {
                            strAction = m_oEnumTranslator.TranslateEnums(this.m_oHelperClass.GetSaveValue(strPropertyName, oActionNewNode, oActivationList[0].ToString()),
                              this.m_oEnv.GetResource(91312), false);
                        }
                    }
                    else
                    {
                        // Non-standalone Fulleon sounders always translate against one fixed
                        // resource list.
                        strAction = m_oEnumTranslator.TranslateEnums(this.m_oHelperClass.GetSaveValue(strPropertyName, oActionNewNode, oActivationList[0].ToString()),
                          this.m_oEnv.GetResource(91203), false);
                    }
                }
                else
                {
                    // Every other action type takes the save value of the first filtered
                    // activation unchanged.
                    strAction = this.m_oHelperClass.GetSaveValue(strPropertyName, oActionNewNode, oActivationList[0].ToString());
                }

                // We need to take the first action by default. 
                // Exception: The action type is of Administration.
                if (!CMagicPanelSpecificHelperClass.IsAdministrationActionType(this.m_oEnumList.GetDisplayValue(strAction), oNewAddedNode)
                    && (oActionNewNode.m_sSaveName != this.m_oEnv.GetResource(63821)))
                {
                    // For non-administration actions, and when the action node's save name differs
                    // from the resource value, the stored default action replaces the first entry,
                    // but only if its display value is in the filtered list.
                    string strActionTemp = this.m_oHelperClass.GetSaveValue(strPropertyName, oActionNewNode);
                    if (oActivationList.Contains(this.m_oEnumList.GetDisplayValue(strActionTemp)))
                    {
                        strAction = strActionTemp;
                    }
                }
            }

            // Point and panel actions never set the admin flag, even when the action counts as
            // administration.
            if (CMagicPanelSpecificHelperClass.IsAdministrationActionType(strAction, oNewAddedNode)
                    && actionType != "POINT_ACTION"
                    && actionType != "PANEL_ACTION")
            {
                oNewAddedNode.SetPropertyValue(m_sIsAdminProperty, "ST_YES");
            }
            else
            {
                oNewAddedNode.SetPropertyValue(m_sIsAdminProperty, "ST_NO");
            }

            // An empty action leaves the block's existing action property as it was.
            if (strAction != "")
            {
                oNewAddedNode.SetPropertyValue(m_sActionProperty, strAction);
            }

            // The stored direction of the action node; login and logoff actions may replace it
            // below.
            string direction = this.m_oHelperClass.GetSaveValue(CommonlyUsedResources.Direction, oActionNewNode);

            // Operator login and logoff take their direction from the first operator that remains
            // after filtering against the block's parent; if no operator remains, the stored
            // direction is kept.
            if (strAction == "MP_CMD_LOGIN" ||
                strAction == "MP_CMD_LOGOFF")
            {
                ArrayList oLoginLogoffDirectionList = new ArrayList();
                m_oNetworkChecks.FillOperatorList(oActionNewNode, oLoginLogoffDirectionList);
                m_oNetworkChecks.FilterOperatorList(oNewAddedNode.m_oParent, oLoginLogoffDirectionList);
                if (oLoginLogoffDirectionList.Count > 0)
                {
                    direction = oLoginLogoffDirectionList[0].ToString();
                }
            }

            // The "NOT_FOUND" value from GetSaveValue leaves the block's direction untouched, yet
            // it is still passed on to the negation lookup below.
            if (direction != "NOT_FOUND")
            {
                oNewAddedNode.SetPropertyValue(CommonlyUsedResources.Direction, direction);
            }
            string strNegativeAction = "";
            string strNegativeDirection = "";

            // The negative pair is worked out from the final action and direction and always
            // written, so it can be empty strings if the lookup sets nothing.
            m_oNetworkChecks.GetNegationOfSelectedActivation(strAction, direction,
                  ref strNegativeAction, ref strNegativeDirection, oNewAddedNode.m_oParent);

            oNewAddedNode.SetPropertyValue(m_sNegativeActionProperty, strNegativeAction);
            oNewAddedNode.SetPropertyValue(m_sNegativeDirectionProperty, strNegativeDirection);
            // The base check runs last, after all properties are set, and its result decides
            // whether the addition goes ahead.
            return base.OnBeforeAddition(oNewAddedNode);
        }

        public override bool OnAfterAddition(IConfigurationNode oNewAddedNode, TreeNode oNewAddedTreeNode, DragDropEffects oDragDropEffects)
        {
            // The base result is what gets returned; the steps below do not change it.
            bool bResult = base.OnAfterAddition(oNewAddedNode, oNewAddedTreeNode, oDragDropEffects);
            // A block added without a RULE_STATE child gets one from the default node table, so
            // every block ends up with a child of that type.
            if (oNewAddedNode.GetNode("RULE_STATE") == null)
            {
                IDefaultConfigurationNode defaultNodeForAddition = this.m_oEnv.m_oDefaultNodesTable["RULE_STATE"];
                if (defaultNodeForAddition != null)
                {
                    ArrayList oAdditionList = new ArrayList();
                    // The newly added child is collected in a local list that is then dropped.
                    this.m_oAddition.AddNodes(oNewAddedNode, oNewAddedTreeNode, defaultNodeForAddition, 1, true, 0, true, oAdditionList, true);
                }
            }
            // Both keys are removed first, so the environment holds only the newest node and tree
            // node after attaching.
            if (CNodeDependency.SelectNewTreeNode && oNewAddedNode.LinkedTreeNode != null)
            {
                m_oEnv.RemoveObject(CEnvironmentClassKeys.NewSelectedCTreeNode);
                m_oEnv.RemoveObject(CEnvironmentClassKeys.NewSelectedTreeNode);
                m_oEnv.AttachObject(CEnvironmentClassKeys.NewSelectedCTreeNode, oNewAddedNode);
                m_oEnv.AttachObject(CEnvironmentClassKeys.NewSelectedTreeNode, oNewAddedNode.LinkedTreeNode);
            }
            return bResult;
        }

        public override bool OnLoadFromSavedFile(IConfigurationNode oCurrentNode)
        {
            // The properties that are never saved are rebuilt from the loaded child nodes before
            // base loading runs, so base logic sees them already filled.
            SetNeverSavePropsOfRuleStateBlock(oCurrentNode);
            return base.OnLoadFromSavedFile(oCurrentNode);
        }

        /// <summary>
        /// Rebuilds the action, direction, negative and admin properties from the activation or
        /// administration node under a block. It is public so it can be called outside the load
        /// path.
        /// </summary>
        public void SetNeverSavePropsOfRuleStateBlock(IConfigurationNode oRuleStateBlock)
        {
            string selActivationDisplay = "";
            string selActivationSpecificDisplay = "";
            string selActivationPostDisplay = "";
            string selActivationPostSpecificDisplay = "";
            string selIsAdmin = "";

            // The call whose last argument is true feeds the action, direction and admin values;
            // the matching call below with false feeds the negative pair.
            IConfigurationNode oActivationNode = this.m_oHelperClass.
                SetSelectedPPTypeNode(oRuleStateBlock, "ACTIVATION_TYPE", false, true);

            // Blocks with no activation node fall back to their administration node.
            if (oActivationNode == null)
            {
                oActivationNode = this.m_oHelperClass.
                SetSelectedPPTypeNode(oRuleStateBlock, "ADMINISTRATION_TYPE", false, true);
            }

            if (oActivationNode != null)
            {
                selActivationDisplay = this.m_oHelperClass.GetSaveValue(CommonlyUsedResources.Action, oActivationNode);
                selActivationSpecificDisplay = this.m_oHelperClass.GetSaveValue(CommonlyUsedResources.Direction, oActivationNode);

                // Only a "GENERAL_ADMINISTRATION" node marks the block as admin; with no node
                // found, the flag is set to an empty string.
                if (oActivationNode.GetNodeName() == "GENERAL_ADMINISTRATION")
                {
                    selIsAdmin = "ST_YES";
                }
                else
                {
                    selIsAdmin = "ST_NO";
                }
            }

            // The node found with the last argument set to false supplies the negative action and
            // direction, again falling back to administration.
            IConfigurationNode oPostActivationNode = this.m_oHelperClass.
                SetSelectedPPTypeNode(oRuleStateBlock, "ACTIVATION_TYPE", false, false);

            if (oPostActivationNode == null)
            {
                oPostActivationNode = this.m_oHelperClass.
                SetSelectedPPTypeNode(oRuleStateBlock, "ADMINISTRATION_TYPE", false, false);
            }

            if (oPostActivationNode != null)
            {
                selActivationPostDisplay = this.m_oHelperClass.GetSaveValue(CommonlyUsedResources.Action, oPostActivationNode);
                selActivationPostSpecificDisplay = this.m_oHelperClass.GetSaveValue(CommonlyUsedResources.Direction, oPostActivationNode);
            }

            // All five properties are written even when nothing was found, which clears any values
            // left from before.
            oRuleStateBlock.SetPropertyValue(m_sActionProperty, selActivationDisplay);
            oRuleStateBlock.SetPropertyValue(CommonlyUsedResources.Direction, selActivationSpecificDisplay);
            oRuleStateBlock.SetPropertyValue(m_sNegativeActionProperty, selActivationPostDisplay);
            oRuleStateBlock.SetPropertyValue(m_sNegativeDirectionProperty, selActivationPostSpecificDisplay);
            oRuleStateBlock.SetPropertyValue(m_sIsAdminProperty, selIsAdmin);
        }

        /// <summary>
        /// Task Number :8972
        /// This task has a direct deadend with task 7726. If I add a ACT_ACT_ACKD block to the state logic 
        /// point and the update it to be a valid state too, then I will not be able to add the other one. 
        /// When I V-Test again the state logic point, the message appears over, with V2734C – The DCU node
        /// MP_CMD_LOGIN or MP_CMD_LOGOFF cannot be added if a SDU is entered.
        /// So as part of task 8972 we are trying to fix these two issue 
        /// </summary>
        /// <param name="oBelow"></param>
        /// <returns></returns>
        public int GetMaxAvailableBlocks(IConfigurationNode oBelow)
        {
            // Every path below overwrites this starting value, so callers always get a count of
            // zero or more.
            int iAvailable = int.MinValue;
            int countAdmin = 0;
            int countActivation = 0;
            int iCountLoginLogoffBlocks = 0;
            ArrayList oActivationList = new ArrayList();
            List<IDefaultConfigurationNode> oConditionalSubNodeList = new List<IDefaultConfigurationNode>();
            bool isOpLoginLogoff = false;
            bool isActivation = false;
            bool isAdmin = false;

            // Builds the same temporary RULE_STATE and action nodes as OnBeforeAddition, so the
            // count matches the choices offered when a block is added.
            IDefaultConfigurationNode oDefaultNode = this.m_oEnv.m_oDefaultNodesTable["RULE_STATE"];
            IConfigurationNode oNewNode = this.m_oEnv.NodeCreator.CreateNode(oDefaultNode);
            oNewNode.m_oParent = oBelow;

            object oDependencyObject = new object();
            CStateDependentRules objStateDependentRules = m_oDependencyManager.GetDependencyObject(oNewNode) as CStateDependentRules;
            if (null != objStateDependentRules)
            {
                objStateDependentRules.GetConditionalSubNodes(oNewNode, oConditionalSubNodeList);
            }
            if (oConditionalSubNodeList.Count <= 0)
            {
                oNewNode.m_oDefaultNode.GetConditionalSubNodes(oNewNode, oConditionalSubNodeList);
            }

            String actionType = "";
            foreach (IDefaultConfigurationNode child in oConditionalSubNodeList)
            {
                if (child.m_sNodeName.EndsWith("_ACTION"))
                {
                    actionType = child.m_sNodeName;
                    break;
                }
            }
            if (actionType == "")
            {
                actionType = "GENERAL_ADMINISTRATION";
            }

            IDefaultConfigurationNode oActionNode = this.m_oEnv.m_oDefaultNodesTable[actionType];
            IConfigurationNode oActionNewNode = this.m_oEnv.NodeCreator.CreateNode(oActionNode);
            oActionNewNode.m_oParent = oNewNode;

            this.m_oHelperClass.FillUpActionComboBoxDetails(oActionNewNode, oActivationList, this.m_oEnv, ref oDependencyObject, false);
            this.m_oNetworkChecks.FilterActivationComboBoxDetails(oActionNewNode, oActivationList);

            string strPropertyName = "";
            if (actionType == "NAC_ACTION")
            {
                strPropertyName = this.CommonlyUsedResources.Pattern;
            }
            else
            {
                strPropertyName = this.CommonlyUsedResources.Action;
            }

            // Sorts each filtered activation into the admin or activation count by its save value.
            // For example, three admin entries, one of them MP_CMD_LOGIN, plus two activations
            // give countAdmin 2 after the decrement.
            foreach (string strActionType in oActivationList.ToArray().Select(a => a.ToString()))
            {
                string strAction = this.m_oHelperClass.GetSaveValue(strPropertyName, oActionNewNode, strActionType);
                // The check is made against the block's parent (oBelow), not against the temporary
                // node.
                if (CMagicPanelSpecificHelperClass.IsAdministrationActionType(strAction, oBelow))
                {
                    ++countAdmin;
                }
                else
                {
                    ++countActivation;
                }

                //OPLOGON and OPLOGOFF conditions are added to handle the condition loss of "V2956B – Logical address is invalid"  while doing V-test
                // if empty State-Rule got created, which in turn raised a V2734C-message
                // For e.g. V-test on a project which will include LOGIN/LOGOUT WITH SDU option as specific operator for before state, 
                // and additionally after state will also include either LOGIN or LOGOUT WITH SDU specific Operator for all panel or specific operator, 
                // which in turn will raise message V2956B

                if ((strAction == "MP_CMD_LOGIN") ||
                    (strAction == "MP_CMD_LOGOFF"))
                {
                    // Login and logoff are taken out of the admin count, because the operator list
                    // size counts them instead.
                    isOpLoginLogoff = true;
                    --countAdmin;
                }
            }

            // Operator filtering is against the grandparent of the blocks, as OnBeforeAddition
            // filters against the parent of the new block.
            if (isOpLoginLogoff)
            {
                ArrayList oLoginLogoffDirectionList = new ArrayList();
                m_oNetworkChecks.FillOperatorList(oActionNewNode, oLoginLogoffDirectionList);
                m_oNetworkChecks.FilterOperatorList(oBelow.m_oParent, oLoginLogoffDirectionList);
                iCountLoginLogoffBlocks = oLoginLogoffDirectionList.Count;
            }

            if (countAdmin > 0)
            {
                isAdmin = true;
            }

            if (countActivation > 0)
            {
                isActivation = true;
            }

            // All activations share a single block, while each admin entry and each login or
            // logoff operator adds one. Continuing the example with four operators gives 2 + 4 + 1
            // = 7.
            if (isAdmin)
            {
                if (isActivation)
                {
                    iAvailable = countAdmin + iCountLoginLogoffBlocks + 1;
                }
                else
                {
                    iAvailable = countAdmin + iCountLoginLogoffBlocks;
                }
            }
            else
            {
                if (isActivation)
                {
                    iAvailable = iCountLoginLogoffBlocks + 1;
                }
                else
                {
                    iAvailable = iCountLoginLogoffBlocks;
                }
            }

            // A point whose first connected node is a "RAS_SENSOR_TMS" under "RAS_TMS_RB" or under
            // another "RAS_SENSOR_TMS" may hold no blocks, whatever the count above was.
            if (oBelow.m_oParent.GetNodeName() == "POINT")
            {
                IConfigurationNode oConnectedPointNode = null;
                List<IConfigurationNode> oLinkedPointNode = new List<IConfigurationNode>();

                CMagicPanelSpecificHelperClass.GetConnectedNodes(oBelow.m_oParent, oLinkedPointNode, this.m_oEnv);
                if (oLinkedPointNode.Count > 0)
                {
                    oConnectedPointNode = oLinkedPointNode[0];
                }

                if ((oConnectedPointNode != null)
                    && (oConnectedPointNode.GetNodeName() == "RAS_SENSOR_TMS"))
                {
                    // Only the first connected node is checked; any others are ignored.
                    if ((oConnectedPointNode.m_oParent.GetNodeName() == "RAS_TMS_RB")
                        || (oConnectedPointNode.m_oParent.GetNodeName() == "RAS_SENSOR_TMS"))
                    {
                        iAvailable = 0;
                    }
                }
            }

            /*[FNM-4414]:Restriction on # rule state blocks; Limit reached*/
            if (this.m_oEnv.IsPanel_2_8_And_Above && oBelow.m_oParent.GetNodeName() == "LOGICAL_CITYTIE")
            {
                // When IsPanel_2_8_And_Above is set, a "LOGICAL_CITYTIE" parent whose first
                // connected node has the resource-named property set to "ST_YES" also gets a limit
                // of zero.
                IConfigurationNode oConnectedPointNode = null;
                List<IConfigurationNode> oLinkedPointNode = new List<IConfigurationNode>();

                CMagicPanelSpecificHelperClass.GetConnectedNodes(oBelow.m_oParent, oLinkedPointNode, this.m_oEnv);
                if (oLinkedPointNode.Count > 0)
                {
                    oConnectedPointNode = oLinkedPointNode[0];
                }

                if ((oConnectedPointNode != null)
                    && (this.m_oHelperClass.GetSaveValue(this.m_oEnv.GetResource(91421), oConnectedPointNode) == "ST_YES"))
                {
                    iAvailable = 0; //RuleStateBlocks not allowed for the msgAddresses
                }
            }
            return iAvailable;
        }

        /// <summary>
        /// Removes the parent too when the deletion leaves it with a single sub-node, after the
        /// base deletion handling has run.
        /// </summary>
        public override bool OnAfterDeletion(IConfigurationNode oParentCTreeNode)
        {
            bool bResult = base.OnAfterDeletion(oParentCTreeNode);
            // The count is read after base.OnAfterDeletion, so the check sees the parent as the
            // deletion left it.
            if (oParentCTreeNode.m_iNoOfSubNodes == 1)
            {
                base.NodeControl.DeleteNode(oParentCTreeNode);
            }
            return bResult;
        }
        #endregion
    }
}
