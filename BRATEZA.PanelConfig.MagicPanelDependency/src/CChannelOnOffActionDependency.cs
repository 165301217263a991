/*
 * Decides which action nodes may be added beneath a channel on/off action node, and builds that
 * node's display name from its hidden property node. GetConditionalSubNodes lets the base class
 * fill the list first. It then reads the target module type from a parent-node property, whose
 * name is stored at construction, and appends the matching action node, plus the general
 * administration node for all but point, panel and HVAC targets. UpdateDisplayNameOfNode, also
 * reached through OnAfterAddition, joins the default display name with translated condition,
 * point-type or target-state values. It writes the result to the node's caption, display name and
 * linked tree node. Both methods look up shared nodes and resources through the environment object
 * passed to the constructor.
 */
using BRATEZA.PanelConfig.Common;
using Localization;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BRATEZA.PanelConfig.Common.Domain;
using BRATEZA.PanelConfig.Common.Domain.Data;
using Ixdalin.BT.RPS.Domain;
using Ixdalin.BT.RPS.Domain.Data;
using Ixdalin.ST.RPS.CrossCutting;

namespace BRATEZA.PanelConfig.MagicPanelDependency
{
    /// <summary>
    /// Dependency which is referred for the ChannelOnOffAction node
    /// </summary>
    public class CChannelOnOffActionDependency : CGenericPanelModulesDependency
    {

        #region Private_VarDeclaration

        /// <summary>
        /// Name of the parent-node property that holds the target module reference, read from the
        /// environment's resources in the constructor and used only by GetConditionalSubNodes.
        /// </summary>
        private string m_sTargetProperty;

        #endregion //Private_VarDeclaration

        #region constructor

        /// <summary>
        /// Keeps the environment for the default node table and resource lookups that both public
        /// methods rely on.
        /// </summary>
        public CChannelOnOffActionDependency(IEnvironment Env)
            : base(Env)
        {
            m_oEnv = Env;
            // Must run after m_oEnv is assigned, since the resource lookup goes through it.
            m_sTargetProperty = m_oEnv.GetResource(69603);
        }

        #endregion //constructor

        #region Public_method
        /// <summary>
        /// Method which returns all the sub nodes of ChannelOnOffAction node 
        /// </summary>
        /// <param name="oNodeInQuestion"> Node instance on which the sub nodes are retrieved</param>
        /// <param name="oConditionalSubNodes">List of the subnodes </param>
        public override void GetConditionalSubNodes(IConfigurationNode oNodeInQuestion, List<IDefaultConfigurationNode> oConditionalSubNodes)
        {
            // The base class fills the list first, so entries added below follow any it supplies;
            // a null list makes the rest of the method do nothing.
            base.GetConditionalSubNodes(oNodeInQuestion, oConditionalSubNodes);
            if (oConditionalSubNodes != null)
            {
                // Stays null when no single action applies; the block after the switch adds it
                // only when it is non-null.
                IDefaultConfigurationNode oConditionalNode = null;

                /* Add action specific to the conditional point */
                IDefaultConfigurationNode oGeneralAdminNode = m_oEnv.m_oDefaultNodesTable["GENERAL_ADMINISTRATION"];

                // All three are filled by BreakUpConnectedWith splitting the reference on '.', but
                // only the module type steers the switch.
                string sModuleType = "";
                string sModuleAddress = "";
                string sEventGroup = "";

                // With no node to inspect, the "XYZ" marker sends the switch to the branch that
                // offers every action type.
                if (oNodeInQuestion == null) // for the bug no:8262
                {
                    sModuleType = "XYZ";
                }
                else
                {
                    /* Get the module type of the conditional node */
                    CMagicPanelSpecificHelperClass.BreakUpConnectedWith
                        (oNodeInQuestion.m_oParent.GetPropertyValue(m_sTargetProperty),
                        ref sModuleType, ref sModuleAddress, ref sEventGroup, '.');
                }

                // Each case picks one action node from the default node table; cases that clear
                // the general administration node offer that action alone, the others offer it
                // followed by the general administration node.
                switch (sModuleType)
                {
                    #region Switch
                    case "MP_SI_POINT":
                        {
                            oConditionalNode = m_oEnv.m_oDefaultNodesTable["POINT_ACTION"];
                            // A single point target gets the point action without the general
                            // administration entry; the panel and HVAC cases do the same for their
                            // actions.
                            oGeneralAdminNode = null;
                            break;
                        }
                    case "MP_SI_PANEL":
                        {
                            oConditionalNode = m_oEnv.m_oDefaultNodesTable["PANEL_ACTION"];
                            oGeneralAdminNode = null;
                            break;
                        }
                    // These group types share the point action, but unlike a single point they
                    // keep the general administration node.
                    case "MP_SI_SET":
                    case "MP_SI_BLOCK_GROUP":
                    case "MP_SI_INPUT_GROUP":
                    case "MP_SI_BYPASS_GROUP":
                    case "MP_SI_WT_GROUP":
                        {
                            oConditionalNode = m_oEnv.m_oDefaultNodesTable["POINT_ACTION"];
                            break;
                        }
                    case "MP_SI_OUTPUT_GROUP":
                        {
                            oConditionalNode = m_oEnv.m_oDefaultNodesTable["SET_ACTION"];
                            break;
                        }
                    case "MP_SI_STATUS":
                        {
                            oConditionalNode = m_oEnv.m_oDefaultNodesTable["STATUS_ACTION"];
                            break;
                        }
                    case "MP_SI_HVAC":
                        {
                            oConditionalNode = m_oEnv.m_oDefaultNodesTable["HVAC_ACTION"];
                            oGeneralAdminNode = null;
                            break;
                        }
                    case "MP_SI_CONTROL":
                        {
                            oConditionalNode = m_oEnv.m_oDefaultNodesTable["CONTROL_ACTION"];
                            break;
                        }
                    case "MP_SI_DOORHOLDER":
                        {
                            oConditionalNode = m_oEnv.m_oDefaultNodesTable["DOORHOLDER_ACTION"];
                            break;
                        }
                    case "MP_SI_NAC":
                        {
                            oConditionalNode = m_oEnv.m_oDefaultNodesTable["NAC_ACTION"];
                            break;
                        }
                    case "MP_SI_FIREEXTINGUISHER":
                        {
                            oConditionalNode = m_oEnv.m_oDefaultNodesTable["FIRE_ACTION"];
                            break;
                        }
                    case "MP_SI_CITYTIE":
                        {
                            oConditionalNode = m_oEnv.m_oDefaultNodesTable["CITYTIE_ACTION"];
                            break;
                        }
                    case "MP_SI_KEYDEPOT":
                        {
                            oConditionalNode = m_oEnv.m_oDefaultNodesTable["KEYDEPOT_ACTION"];
                            break;
                        }
                    // Unknown module types land here too, not only the null-node marker; each of
                    // the eleven action nodes and then the general administration node is added
                    // directly, skipping any the table lacks.
                    case "XYZ":
                    default:
                        {
                            #region Case XYZ
                            oConditionalNode = m_oEnv.m_oDefaultNodesTable["POINT_ACTION"];
                            if (oConditionalNode != null)
                            {
                                oConditionalSubNodes.Add(oConditionalNode);
                            }
                            oConditionalNode = m_oEnv.m_oDefaultNodesTable["PANEL_ACTION"];
                            if (oConditionalNode != null)
                            {
                                oConditionalSubNodes.Add(oConditionalNode);
                            }
                            oConditionalNode = m_oEnv.m_oDefaultNodesTable["SET_ACTION"];
                            if (oConditionalNode != null)
                            {
                                oConditionalSubNodes.Add(oConditionalNode);
                            }
                            oConditionalNode = m_oEnv.m_oDefaultNodesTable["STATUS_ACTION"];
                            if (oConditionalNode != null)
                            {
                                oConditionalSubNodes.Add(oConditionalNode);
                            }
                            oConditionalNode = m_oEnv.m_oDefaultNodesTable["HVAC_ACTION"];
                            if (oConditionalNode != null)
                            {
                                oConditionalSubNodes.Add(oConditionalNode);
                            }
                            oConditionalNode = m_oEnv.m_oDefaultNodesTable["CONTROL_ACTION"];
                            if (oConditionalNode != null)
                            {
                                oConditionalSubNodes.Add(oConditionalNode);
                            }
                            oConditionalNode = m_oEnv.m_oDefaultNodesTable["DOORHOLDER_ACTION"];
                            if (oConditionalNode != null)
                            {
                                oConditionalSubNodes.Add(oConditionalNode);
                            }
                            oConditionalNode = m_oEnv.m_oDefaultNodesTable["NAC_ACTION"];
                            if (oConditionalNode != null)
                            {
                                oConditionalSubNodes.Add(oConditionalNode);
                            }
                            oConditionalNode = m_oEnv.m_oDefaultNodesTable["FIRE_ACTION"];
                            if (oConditionalNode != null)
                            {
                                oConditionalSubNodes.Add(oConditionalNode);
                            }
                            oConditionalNode = m_oEnv.m_oDefaultNodesTable["CITYTIE_ACTION"];
                            if (oConditionalNode != null)
                            {
                                oConditionalSubNodes.Add(oConditionalNode);
                            }
                            oConditionalNode = m_oEnv.m_oDefaultNodesTable["KEYDEPOT_ACTION"];
                            if (oConditionalNode != null)
                            {
                                oConditionalSubNodes.Add(oConditionalNode);
                            }
                            if (oGeneralAdminNode != null)
                            {
                                oConditionalSubNodes.Add(oGeneralAdminNode);
                            }
                            // Cleared so the block after the switch does not add the last
                            // looked-up node, the key depot action, a second time.
                            oConditionalNode = null;
                            break;
                            #endregion
                        }
                    #endregion
                }

                // If the table has no entry for the chosen action, neither it nor the general
                // administration node is added. Example: "MP_SI_NAC" adds NAC_ACTION then
                // GENERAL_ADMINISTRATION, while "MP_SI_HVAC" adds only HVAC_ACTION.
                if (oConditionalNode != null)
                {
                    oConditionalSubNodes.Add(oConditionalNode);

                    /* Add action sepecific to the general admin node of the panel
                       belonging to the conditional node */
                    if (oGeneralAdminNode != null)
                    {
                        oConditionalSubNodes.Add(oGeneralAdminNode);
                    }
                }
            }
        }
        #endregion //Public_method
        /// <summary>
        /// Method which is invoked after this CChannelOnOffActionDependency instance is added as subnode to CIFModuleDependentActionDependency, CConditionalPointDependency and CFireZonesDependency nodes 
        /// </summary>
        /// <param name="oNewAddedNode"> Node instance which gets the new subnode added to this node </param>
        /// <param name="oNewAddedTreeNode"> Node instance which gets the new subnode added to this node</param>
        /// <param name="oDragDropEffects"> DragDropEffects instance which specifies whether new subnode added to this node </param>
        /// <returns> Returns the Boolean value specifying whether this CChannelOnOffActionDependency instance is added as subnode to CIFModuleDependentActionDependency, CConditionalPointDependency and CFireZonesDependency nodes </returns>
        public override bool OnAfterAddition(IConfigurationNode oNewAddedNode, System.Windows.Forms.TreeNode oNewAddedTreeNode, DragDropEffects oDragDropEffects)
        {
            // Reuses the display-name logic so a newly added node shows its computed name at once;
            // the result is always true.
            return UpdateDisplayNameOfNode(oNewAddedNode, oNewAddedTreeNode);
        }

        /// <summary>
        /// Method to change the display name of the CChannelOnOffActionDependency node
        /// </summary>
        /// <param name="oCurrentNode">Node instance on which the display name has to be changed</param>
        /// <param name="oCurrentTreeNode">Node instance on which the display name has  to be changed</param>
        /// <returns>Returns the Boolean value specifying whether the dispaly name of the CChannelOnOffActionDependency node is changed</returns>
        public override bool UpdateDisplayNameOfNode(IConfigurationNode oCurrentNode, System.Windows.Forms.TreeNode oCurrentTreeNode)
        {
            // Assigned on every path through the branches below before it is appended to the name.
            string sTranslatedValue = null;

            /* Get the Propertyvalue through oMapControllers, instead of Current node
             * because this method will get called by both OnAfterAddition and
             * OnUpdateofProperties */
            string sDisplayValue = oCurrentNode.m_oDefaultNode.m_sDefaultDisplayName;
            // The values shown in the name come from this hidden child node; if it is missing, the
            // name stays the default display name.
            IConfigurationNode oVisibleNode = 
                oCurrentNode.GetNonVisibleNode(0);

            if(oVisibleNode != null)
            {
                CEnumsTranslater oEnum = new CEnumsTranslater(m_oEnv);

                /* * Get the Condition State of the current node */
                string sConditionState =
                    oVisibleNode.GetPropertyValue(m_oEnv.GetResource(CResourceConstants.IDS_APROPERTY_COND_STATE));

                /* Get the Outputstate of the current node */
                string sAssignCTPointType =
                    oVisibleNode.GetPropertyValue(m_oEnv.GetResource(CResourceConstants.IDS_APROPERTY_MP_POINT_TYPE));


                /* Get the Targetstate of the current node */
                string sOperationState =
                    oVisibleNode.GetPropertyValue(m_oEnv.GetResource(CResourceConstants.IDS_APROPERTY_MP_TARGET_STATE));

                // The code treats "NOT_FOUND" as an absent property. A node without a
                // condition-state property is handled as a channel-context action, so its
                // condition property is translated with the channel list instead.
                if (sConditionState == "NOT_FOUND")
                {
                    sConditionState = oVisibleNode.GetPropertyValue(m_oEnv.GetResource(CResourceConstants.IDS_CONDITION));
                    sTranslatedValue = oEnum.TranslateEnums(sConditionState, m_oEnv.GetResource(CResourceConstants.LIST_EVENT_ACTIVATION_IN_CHANNELCONTEXT), true);
                    // Special handling for FLM-430, for that we need to refer the flipflop
                    if (m_oEnv.IsPanel_2_5_And_Above)
                    {                      
                        // Walks up to the enclosing CHANNEL node, whose target reference (read
                        // through resource 69603) identifies the device the action drives.
                        IConfigurationNode oSelectedPanelNode = CExtendedHelperClass.SetSelectedTreeNode(oCurrentNode, "CHANNEL", true);                    
                        // get the module type and address of the target node
                        string sModuleType = "";
                        string sModuleAddress = "";
                        string sEventType = "";

                        // get the module type and address of the target node
                        CMagicPanelSpecificHelperClass.BreakUpConnectedWith
                            (oSelectedPanelNode.GetPropertyValue(m_oEnv.GetResource(69603)),
                            ref sModuleType, ref sModuleAddress, ref sEventType, '.');

                        IConfigurationNode oDeviceNode = m_oHelperClass.GetTargetNodeWithAddress
                            (oSelectedPanelNode, sModuleType, sModuleAddress, sEventType, m_oEnv.GetResource(CResourceConstants.IDS_OBJECT_COMPARE_PROPERTY_DEFAULT_VALUE), m_oEnv);

                        // The null-conditional with "?? false" skips both device-specific cases
                        // when no target device node is found, leaving the channel-list
                        // translation.
                        if (oDeviceNode?.IsDevice(DeviceNodeName.Flm430Output) ?? false)
                        {
                            CPropertyModifiers oPropertyModifier = oDeviceNode.GetCustomPropertyModifier(DevicePropertyName.DrillPattern);
                            if (oPropertyModifier != null)
                            {
                                // For this output device the pattern value replaces the condition
                                // text, translated through the enum of the device's drill pattern
                                // modifier; without that modifier the channel-list translation
                                // stays.
                                sTranslatedValue = oEnum.TranslateEnums(oVisibleNode.GetPropertyRaw(DevicePropertyName.Pattern), oPropertyModifier.Enum, true);
                            }
                        }
                        else if (oDeviceNode?.IsDevice(DeviceNodeName.VasTrigger) ?? false)
                        {
                            sTranslatedValue = oEnum.TranslateEnums(sConditionState, m_oEnv.GetResource(CResourceConstants.VAS_TRIGGERVALUE_ENUM_LIST), true);

                            // When the trigger list maps the condition to the continuous value,
                            // the enum list display value of the raw condition is used instead.
                            if (sTranslatedValue == BRATEZA.PanelConfig.MagicPanelConstants.COtherEnums.MP_ACM_CONTINOUS)
                                sTranslatedValue = m_oEnumList.GetDisplayValue(sConditionState);
                        }
                    }
                }
                else
                {
                    sTranslatedValue = oEnum.TranslateEnums(sConditionState, m_oEnv.GetResource
                        (CResourceConstants.LIST_EVENT_ACTIVATION_IN_PANELCONTEXT), true);
                    // An unchanged result is taken to mean the panel list had no entry, so the
                    // acknowledgement list is tried next.
                    if (sTranslatedValue == sConditionState)
                    {
                        sTranslatedValue = oEnum.TranslateEnums(sConditionState, m_oEnv.GetResource(CResourceConstants.LIST_ATTRIBUTE_ACK), true);
                    }
                }
                // Example: default name "A", translated condition "B" and point type "C" give "A B
                // - Cs"; with no point-type property and a target state translated to "D", the
                // result is "A B - D".
                sDisplayValue = sDisplayValue + " " + sTranslatedValue;
                // An empty point type adds nothing, while a missing point-type property switches
                // to the target state instead.
                if (sAssignCTPointType != "NOT_FOUND")
                {
                    if (sAssignCTPointType != string.Empty)
                    {
                        sDisplayValue = sDisplayValue + " - " + sAssignCTPointType + "s";
                    }
                }
                else
                {
                    sTranslatedValue = oEnum.TranslateEnums(sOperationState, m_oEnv.GetResource(CResourceConstants.IDS_AT_TARGETSTATE_LIST), true);
                    // Same fallback rule as for the condition: the conditional target-state list
                    // is tried when the first list leaves the value unchanged.
                    if (sTranslatedValue == sOperationState)
                    {
                        sTranslatedValue = oEnum.TranslateEnums(sOperationState, m_oEnv.GetResource(CResourceConstants.IDS_AT_COND_TARGETSTATE_LIST), true);
                    }
                    sDisplayValue = sDisplayValue + " - " + sTranslatedValue;
                }
            }

            // Caption and display name are kept equal. The tree text is updated only when a tree
            // node is linked, and the method reports success in every case.
            oCurrentNode.m_sDialogCaption = sDisplayValue;
            oCurrentNode.m_sDisplayName = sDisplayValue;
            if (oCurrentNode.LinkedTreeNode != null)
            {
                oCurrentNode.LinkedTreeNode.Text = sDisplayValue;
            }
            return true;
        }
    } //End Class CChannelOnOffActionDependency()
}
