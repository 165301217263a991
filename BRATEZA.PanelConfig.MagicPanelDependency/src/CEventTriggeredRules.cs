/*
 * Applies placement and availability rules for rule nodes grouped as RULE_EVENT children under a
 * parent. OnBeforeMove, IsPositionControlOverriden and AdjustInsertPosition each work from the new
 * parent's children, counting RULE_EVENT nodes and keeping a new node after a leading run of
 * same-named children or next to the block of event rules. GetFirstEventTriggerredRule and
 * GetLastEventTriggerredRule find the edges of that block for AdjustInsertPosition. GetAvailable
 * reports zero availability for certain connected-node setups in networked mode.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BRATEZA.PanelConfig.Common;


namespace BRATEZA.PanelConfig.MagicPanelDependency
{
    #region Class: CEventTriggeredRules
    public class CEventTriggeredRules : CBaseRulesDependency
    {
        public CEventTriggeredRules(IEnvironment Env)
            : base(Env)
        {
        }

        #region OnBeforeMove Implementation: Adjust the insertion position, if required.
        // Return Value considerations
        // true  - move supported
        // false - move not supported
        public override bool OnBeforeMove(IConfigurationNode oMovedNode, IConfigurationNode oNewParent, ref int iIndex)
        {
            string sParentNodeName = oNewParent.GetNodeName();
            IConfigurationNode defaultNode = null;

            // A new parent without children has no first child: the index stays as it is.
            defaultNode = oNewParent.GetNode(0);
            //Rules flag will have rule event. but some rules flag may not have ruleevent at all or
            // Some rules flag may have ruleevent as their first child.
            if (defaultNode != null && defaultNode.GetNodeName() != "RULE_EVENT")
            {
                int sMinIndex = 0;
                List<IConfigurationNode> nlNodesOfSpecificName = new List<IConfigurationNode>();
                m_oExtdHelperClass.GetAllOfSpecificName(nlNodesOfSpecificName, oNewParent, defaultNode.GetNodeName(), false);
                if (nlNodesOfSpecificName.Count > 0)
                {
                    // Example: if the first child is named X and three X children are found, the
                    // minimum becomes 2, and any requested index from 0 to 2 is pushed to 3, so
                    // the moved node lands after them.
                    sMinIndex = nlNodesOfSpecificName.Count - 1;
                    if (iIndex <= sMinIndex)
                    {
                        iIndex = sMinIndex + 1;
                    }
                }
            }

            // No move is refused here; only the index may change.
            return true;
        }

        #endregion

        #region IsPositionControlOverriden Implementation: Over ride/Suggest to adjust the position control
        /// <summary>
        /// Is Control of the drop position over ridden as per node dependency. 
        /// If required, the tree manager will use the insert position suggested by us instead of the 
        /// drop position that the user specified using mouse.
        /// </summary>
        public override bool IsPositionControlOverriden(bool bMaintainInsertPosition, IConfigurationNode oBelowNode, IConfigurationNode oAddedNode)
        {
            // Both conditions must hold; with zero or one RULE_EVENT child, or outside networked
            // mode, the user's drop position is kept.
            if (GetNoOfEventRules(oBelowNode) > 1 && m_oEnv.NetworkedMode)
            {
                return true;
            }
            return false;
        }
        #endregion

        #region AdjustInsertPosition Implementation: Adjust the insert position as per node dependency.

        public override int AdjustInsertPosition(int iSpecifiedPosition, bool bMaintainInsertPosition, IConfigurationNode oBelowNode, IConfigurationNode oAddedNode, bool bAdditionOperation, DragDropEffects oDragDropEffects)
        {
            int iAdjustedPosition = iSpecifiedPosition;

            // With zero or one event rule the specified position is returned unchanged, and this
            // method does not itself check networked mode.
            if (GetNoOfEventRules(oBelowNode) > 1)
            {
                IConfigurationNode oLastEventRule = GetLastEventTriggerredRule(oBelowNode);
                IConfigurationNode oFirstEventRule = GetFirstEventTriggerredRule(oBelowNode);
                // During a COPYALL addition the position is clamped into the event-rule range; for
                // example, with the first event rule at index 2 and the last at 5, position 0
                // becomes 2, position 7 becomes 6, and position 4 takes the m_iIndex of the child
                // now at 4.
                if (CAddition.TypeOfAdditionOperationGoingOn == Common.AdditionType.COPYALL)
                {
                    if ((oFirstEventRule != null) && (iAdjustedPosition <= oFirstEventRule.m_iIndex))
                    {
                        iAdjustedPosition = oFirstEventRule.m_iIndex;
                    }
                    else if ((oLastEventRule != null) && (iAdjustedPosition > oLastEventRule.m_iIndex))
                    {
                        iAdjustedPosition = oLastEventRule.m_iIndex + 1;
                    }
                    else if ((oFirstEventRule != null) && (iAdjustedPosition > oFirstEventRule.m_iIndex) && (oLastEventRule != null) && (iAdjustedPosition <= oLastEventRule.m_iIndex))
                    {
                        iAdjustedPosition = oBelowNode.GetNode(iAdjustedPosition).m_iIndex;
                    }
                    else
                    {
                        // Reached only when none of the range tests above placed the position; it
                        // falls back to just after the last event rule.
                        if (oLastEventRule != null)
                        {
                            iAdjustedPosition = oLastEventRule.m_iIndex + 1;
                        }
                    }
                }
                else
                {
                    // Any other kind of addition is always placed right after the last event rule,
                    // so a last rule at index 5 gives 6.
                    if (oLastEventRule != null)
                    {
                        iAdjustedPosition = oLastEventRule.m_iIndex + 1;
                    }
                }
            }

            return iAdjustedPosition;
        }
        #endregion

        #region OnCopyOfMainNode Helper Function: Normalize the copied node
        public override bool OnCopyOfMainNode(IConfigurationNode oCopiedNode, TreeNode oCopiedTreeNode)
        {
            // The base handling runs before normalization, and true is returned whatever the base
            // call returns.
            base.OnCopyOfMainNode(oCopiedNode, oCopiedTreeNode);

            // Normalize Copied Node.
            NormalizeMovedOrCopiedNode(oCopiedNode);

            return true;
        }
        #endregion

        /// <summary>
        /// Counts the RULE_EVENT nodes that the helper finds under oParent;
        /// IsPositionControlOverriden and AdjustInsertPosition act only when this count exceeds
        /// one.
        /// </summary>
        private int GetNoOfEventRules(IConfigurationNode oParent)
        {
            List <IConfigurationNode> oEventRules = new List<IConfigurationNode>();
            m_oExtdHelperClass.GetAllOfSpecificName(oEventRules, oParent, "RULE_EVENT", false);
            return (oEventRules.Count);
        }

        public IConfigurationNode GetFirstEventTriggerredRule(IConfigurationNode oBelow)
        {
            return oBelow.GetNode("RULE_EVENT");
        }

        /// <summary>
        /// Scans the children in order, passing over RULE_EVENT nodes and stopping at the first
        /// RULE_STATE_BLOCK, then returns the child just before where the scan stopped. For
        /// example, children RULE_EVENT, RULE_EVENT, RULE_STATE_BLOCK give the one at index 1.
        /// Without a RULE_STATE_BLOCK the scan runs to the end and the last child is returned,
        /// whatever its name. A null sub-node list yields null.
        /// </summary>
        public IConfigurationNode GetLastEventTriggerredRule(IConfigurationNode oBelow)
        {
            IConfigurationNode oNodeFromWhereNextRuleWillBeAdded = null;
            if (oBelow.m_oSubNodes != null)
            {
                int iCounter = 0;
                for (iCounter = 0; iCounter < oBelow.m_iNoOfSubNodes; ++iCounter)
                {
                    IConfigurationNode oNode = oBelow.m_oSubNodes[iCounter];

                    if (oNode.GetNodeName() == "RULE_EVENT")
                    {
                        continue;
                    }
                    else if (oNode.GetNodeName() == "RULE_STATE_BLOCK")
                    {
                        break;
                    }
                }

                oNodeFromWhereNextRuleWillBeAdded = oBelow.m_oSubNodes[iCounter - 1];
            }

            return oNodeFromWhereNextRuleWillBeAdded;
        }

        public override int GetAvailable(IConfigurationNode oBelow, IDefaultConfigurationNode oNodeToAdd, List<IConfigurationNode> oAllNodesOfTheSameType, List<IConfigurationNode> oAllNodesOfTheSameName, System.Collections.ArrayList oAlreadyAddedNodes)
        {
            // Int32.MinValue is returned unchanged unless one of the networked-mode cases below
            // sets the availability to zero.
            int iAvailable = Int32.MinValue;

            if (m_oEnv.NetworkedMode)
            {
                if (oBelow.m_oParent.GetNodeName() == "POINT")
                {
                    IConfigurationNode oParent = null;
                    List<IConfigurationNode> connectedNodes = new List<IConfigurationNode>();
                    // Only the first connected node of the POINT parent is examined; an empty
                    // result leaves oParent null and the value unchanged.
                    CMagicPanelSpecificHelperClass.GetConnectedNodes(oBelow.m_oParent, connectedNodes, m_oEnv);
                    if (connectedNodes.Count > 0)
                    {
                        oParent = connectedNodes[0];
                    }
                    if (oParent != null && oParent.GetNodeName() == "RAS_SENSOR_TMS")
                    {
                        if (oParent.m_oParent.GetNodeName() == "RAS_TMS_RB" || oParent.m_oParent.GetNodeName() == "RAS_SENSOR_TMS")
                        {
                            iAvailable = 0;
                        }
                    }
                }

                // This check is separate from the POINT case, so either case can set zero; it
                // applies only on panels flagged as 2.8 and above.
                if (m_oEnv.IsPanel_2_8_And_Above)
                {
                    if (oBelow.m_oParent.GetNodeName() == "LOGICAL_CITYTIE")
                    {
                        IConfigurationNode oParent = null;
                        List<IConfigurationNode> connectedNodes = new List<IConfigurationNode>();
                        CMagicPanelSpecificHelperClass.GetConnectedNodes(oBelow.m_oParent, connectedNodes, m_oEnv);
                        if (connectedNodes.Count > 0)
                        {
                            oParent = connectedNodes[0];
                        }
                        // The first connected node of the LOGICAL_CITYTIE parent must hold the
                        // saved value ST_YES for the property named by resource 91421.
                        if (oParent != null && m_oHelperClass.GetSaveValue(m_oEnv.GetResource(91421), oParent) == "ST_YES")
                        {
                            iAvailable = 0;
                        }
                    }
                }
            }

            return iAvailable;
        }
    }
    #endregion
}
