/*
 * Manages status group nodes in the configuration tree. A hidden status group, or a hidden status
 * under a status group, counts as read-only: it cannot be deleted and nothing can be added below
 * it. Deleting a group resets the use and code properties of the nodes assigned to it, deletes
 * their linked exported nodes and refreshes their display names. The group is classified by the
 * device kinds assigned to it. After a property update or a deletion, that classification decides
 * which activation values the group's rules may keep.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.Common.Extension;
using BRATEZA.PanelConfig.MagicPanelDataObjects;
using Ixdalin.BT.RPS.Domain.Data;
using BRATEZA.PanelConfig.Common.Domain;
using BRATEZA.PanelConfig.MagicPanelDependency.StatusMgmtRelated;

namespace BRATEZA.PanelConfig.MagicPanelDependency
{
    /// <summary>
    /// Dependency handler for status group nodes; the overrides below hook into the base class's
    /// deletion, availability and property-update flow.
    /// </summary>
    public class CStatusGroupDependency : CManagementDependencyBaseClass
    {
        #region Constructor

        public CStatusGroupDependency(IEnvironment environment)
            : base(environment)
        {

            // Set in the constructor, so the flag is in place before the base class runs any
            // callback on this instance.
            m_bSkipDeletionDependency = true;

        }

        #endregion

        /// <summary>
        /// A node is read-only in two cases: it is a hidden StatusGroup, or it is a hidden Status
        /// whose parent is a StatusGroup. Any other node gives false, including a visible Status
        /// under a hidden group, since the parent's visibility is not checked here.
        /// </summary>
        public bool IsReadOnlyStatusGroup(IConfigurationNode node)
        {
            //If this is the Directional Status Group node, then check its visibility directly.
            //If the directional Status nodes under this group is deleted, still the status group would be considered as read-only.
            if (node.IsDevice(DeviceNodeName.StatusGroup))
            {
                return !node.Visible;
            }
            //If this is the Directional Status nodes under directional status group, then check its visibility.
            else if (node.IsDevice(DeviceNodeName.Status) && node.Parent().IsDevice(DeviceNodeName.StatusGroup) && !node.Visible)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Overrides deletion checking only for nodes that IsReadOnlyStatusGroup reports as
        /// read-only; for all others the base class's normal checking applies.
        /// </summary>
        public override bool IsDeletionCheckingOverridden(IConfigurationNode oCurrentNode, TreeNode oCurrentTreeNode)
        {
            return IsReadOnlyStatusGroup(oCurrentNode);
        }

        /// <summary>
        /// Returns false for every node passed in, not only read-only ones.
        /// </summary>
        public override bool DeletionPossible(IConfigurationNode oCurrentNode, TreeNode oCurrentTreeNode)
        {
            //Not possible to Delete Readonly Status Group
            return false;
        }

        /// <summary>
        /// Below a read-only group or status nothing may be added, so the count is 0; otherwise the
        /// base class's count stands unchanged.
        /// </summary>
        public override int GetAvailable(IConfigurationNode oBelow, IDefaultConfigurationNode oNodeToAdd, List<IConfigurationNode> oAllNodesOfTheSameType, List<IConfigurationNode> oAllNodesOfTheSameName, System.Collections.ArrayList oAlreadyAddedNodes)
        {
            if (IsReadOnlyStatusGroup(oBelow))
            {
                return 0;
            }
            else
            {
                return base.GetAvailable(oBelow, oNodeToAdd, oAllNodesOfTheSameType, oAllNodesOfTheSameName, oAlreadyAddedNodes);
            }
        }

        public override bool OnDeletion(IConfigurationNode oNodeToBeDeleted, TreeNode oTreeNodeToBeDeleted)
        {
            // The resource strings serve as property keys when the assigned nodes are reset below.
            string strUseResource = m_oEnv.GetResource(ResourceIDs.IDS_Status_Use);
            string strCode = m_oEnv.GetResource(ResourceIDs.IDS_Status_Code);

            // The connected-nodes flag is turned off during base.OnDeletion and the reset loop,
            // then restored to its saved value before FreeResources.
            bool bClearConnectedNodes = m_bClearConnectedNodes;
            m_bClearConnectedNodes = false;

            // The dependency manager is fetched from the environment only once, because the loop
            // below needs it to refresh display names.
            if (m_oDependencyManager == null)
            {
                m_oDependencyManager = (CDependencyManager)m_oEnv.GetObject(CEnvironmentClassKeys.DependencyManagerKey);
            }
            base.OnDeletion(oNodeToBeDeleted, oTreeNodeToBeDeleted);
            List<IConfigurationNode> listAssigendNodes = new List<IConfigurationNode>();
            List<IConfigurationNode> listFreeNodes = new List<IConfigurationNode>();

            // Only the assigned list is used here; the free nodes are left as they are.
            GetAssignedAndFreeNodes(listAssigendNodes, listFreeNodes, oNodeToBeDeleted);

            foreach (IConfigurationNode child in listAssigendNodes)
            {
                // Use and code are both written as the string "0", which detaches the child from
                // the deleted group.
                child.SetPropertyValue(strUseResource, "0");
                child.SetPropertyValue(strCode, "0");
                // Only a CExportableSi with a linked node has an exported counterpart to delete.
                if ((child as CExportableSi)?.LinkedNode != null)
                {
                    CExportedSi exportedSi = (child as CExportableSi).LinkedNode as CExportedSi;
                    NodeControl.DeleteNode(exportedSi);
                }

                // Refreshed after the properties change, so the tree shows the reset values.
                m_oDependencyManager.UpdateDisplayNameOfNode(child, child.LinkedTreeNode);

            }

            m_bClearConnectedNodes = bClearConnectedNodes;

            FreeResources();


            // Returns true whatever base.OnDeletion returned.
            return true;
        }

        /// <summary>
        /// Gets the type of the status group.
        /// </summary>
        /// <param name="oGroupNode">The o group node.</param>
        /// <returns></returns>
        public StatusGroupType GetStatusGroupType(IConfigurationNode oGroupNode)
        {
            // Works as a small state machine over the assigned nodes, starting at Empty; an empty
            // list gives Empty. For example, assigned nodes [other, relay, LED] step NO_LED, then
            // WITH_RELAY_MAGICSEN, then MIXED; [relay, other] stays WITH_RELAY_MAGICSEN.
            List<IConfigurationNode> listAssigendNodes = new List<IConfigurationNode>();
            List<IConfigurationNode> listFreeNodes = new List<IConfigurationNode>();

            GetAssignedAndFreeNodes(listAssigendNodes, listFreeNodes, oGroupNode);

            StatusGroupType eResult = StatusGroupType.Empty;

            foreach (IConfigurationNode child in listAssigendNodes)
            {
                //If any LED Module or LED Module Port or Local Panel LED port is this status group, it becomes LED Status Group
                if (child.IsDevice(DeviceNodeName.LedPortLedModule)
                    || child.IsDevice(DeviceNodeName.LedPort)
                    || child.IsDevice(DeviceNodeName.Atb420LedPort)
                    || child.IsDevice(DeviceNodeName.Atg420LedPort)
                    || child.IsDevice(DeviceNodeName.FunctionKeyLed))
                {
                    // A second LED node leaves LED_ONLY unchanged; an LED after any non-LED kind
                    // gives MIXED.
                    if (eResult == StatusGroupType.Empty)
                    {
                        eResult = StatusGroupType.LED_ONLY;
                    }
                    else if ((eResult == StatusGroupType.NO_LED) || (eResult == StatusGroupType.WITH_RELAY_MAGICSEN))
                    {
                        eResult = StatusGroupType.MIXED;
                        // No branch leads out of MIXED, so the loop stops early here because later
                        // nodes cannot change the result.
                        break;
                    }
                }

                //If any Relay or Magic Sensor is this status group, it becomes WITH_RELAY_MAGICSEN Status Group
                else if (child.IsDevice(DeviceNodeName.RelayMagicSensors))
                {
                    // A relay after plain nodes upgrades NO_LED; a relay after LEDs gives MIXED.
                    if (eResult == StatusGroupType.Empty || eResult == StatusGroupType.NO_LED)
                    {
                        eResult = StatusGroupType.WITH_RELAY_MAGICSEN;
                    }
                    else if (eResult == StatusGroupType.LED_ONLY)
                    {
                        eResult = StatusGroupType.MIXED;
                    }
                }

                else
                {
                    // A plain node after a relay leaves WITH_RELAY_MAGICSEN unchanged.
                    if (eResult == StatusGroupType.Empty)
                    {
                        eResult = StatusGroupType.NO_LED;
                    }
                    else if (eResult == StatusGroupType.LED_ONLY)
                    {
                        eResult = StatusGroupType.MIXED;
                    }
                }
            }

            return eResult;
        }

        /// <summary>
        /// Called when [update of properties].
        /// </summary>
        /// <param name="oCurrentNode">The o current node.</param>
        /// <param name="oCurrentTreeNode">The o current tree node.</param>
        /// <param name="oOldProperties">The o old properties.</param>
        /// <returns></returns>
        public override bool OnUpdateOfProperties(IConfigurationNode oCurrentNode, TreeNode oCurrentTreeNode, System.Collections.ArrayList oOldProperties)
        {
            // The base update runs first, then the activations are adjusted. The base result is
            // returned, and the adjustment's result is ignored.
            bool bResult = base.OnUpdateOfProperties(oCurrentNode, oCurrentTreeNode, oOldProperties);
            UpdateActivationNodes(oCurrentNode);
            return bResult;
        }

        /// <summary>
        /// Updates the activation nodes.
        /// </summary>
        /// <param name="oStatusGrpNode">The o status GRP node.</param>
        /// <returns></returns>
        public bool UpdateActivationNodes(IConfigurationNode oStatusGrpNode)
        {
            // Returns true if at least one activation value was rewritten. Groups classified
            // Empty, LED_ONLY or MIXED fall through the switch unchanged.
            bool bResult = false;
            try
            {
                StatusGroupType eStatusGrp = StatusGroupType.Empty;
                eStatusGrp = GetStatusGroupType(oStatusGrpNode);
                switch (eStatusGrp)
                {
                    case StatusGroupType.NO_LED:
                    case StatusGroupType.WITH_RELAY_MAGICSEN:
                        List<IConfigurationNode> rules = new List<IConfigurationNode>();
                        List<IConfigurationNode> activations = new List<IConfigurationNode>();
                        // The resource string is used as the property key both for reading and for
                        // writing the activation value.
                        string strActivationType = m_oEnv.GetResource(20091);
                        
                        // Both calls add to the same rules list, so nodes of type RULES and nodes
                        // named RULE_STATE_BLOCK are processed together.
                        CBasicHelperClass.GetAllOfSpecificType(rules, oStatusGrpNode, "RULES", false);
                        m_oHelperClass.GetAllOfSpecificName(rules, oStatusGrpNode, "RULE_STATE_BLOCK", false);
                        
                        foreach (IConfigurationNode rule in rules)
                        {
                            // Cleared for each rule, because GetAllOfSpecificType adds to the list
                            // it is given.
                            activations.Clear();
                            CBasicHelperClass.GetAllOfSpecificType(activations, rule, "ACTIVATION_TYPE", true, true);
                            foreach (IConfigurationNode activation in activations)
                            {
                                // Activations whose default node is of ADMINISTRATION_TYPE are
                                // never rewritten.
                                if (!activation.m_oDefaultNode.IsType("ADMINISTRATION_TYPE"))
                                {
                                    string strActivationValue = m_oHelperClass.GetSaveValue(strActivationType, activation);

                                    //Status Group contains no LED or relay or magic sensor. So all FAST_LAMP,
                                    //MEDIUM_LAMP and SLOW_LAMP type of Activation Type needs to be turned to NO_LAMP.
                                    if (eStatusGrp == StatusGroupType.NO_LED)
                                    {
                                        // With no LED in the group, only SDL_AT_ON and SDL_AT_OFF
                                        // are kept; for example, SDL_AT_MEDIUM becomes SDL_AT_ON.
                                        if ((strActivationValue != "SDL_AT_ON") && (strActivationValue != "SDL_AT_OFF"))
                                        {
                                            activation.SetPropertyValue(strActivationType, "SDL_AT_ON");

                                            // When the activation has no tree node, the node
                                            // returned by GetNode(0) on its parent is refreshed
                                            // instead.
                                            if (activation.LinkedTreeNode == null)
                                            {
                                                //this case should not happen becaue the activation should be visible if its parent Status Group is non-empty
                                                //added for safety
                                                IConfigurationNode oRuleNode = activation.m_oParent.GetNode(0);
                                                DependencyManager.UpdateDisplayNameOfNode(oRuleNode, oRuleNode.LinkedTreeNode);
                                            }
                                            else
                                            {
                                                DependencyManager.UpdateDisplayNameOfNode(activation, activation.LinkedTreeNode);
                                            }
                                            bResult = true;
                                        }

                                    }


                                    //Status Group contains relay or magic sensor. So no FAST_LAMP type of Activation Type,
                                    //only SLOW_LAMP and MEDIUM_LAMP allowed
                                    else
                                    {
                                        // On these panels SDL_AT_MEDIUM is also kept. For example,
                                        // a relay group holding SDL_AT_MEDIUM keeps it here but is
                                        // reset to SDL_AT_ON on older panels.
                                        if (m_oEnv.IsPanel_2_5_And_Above)
                                        {
                                            if ((strActivationValue != "SDL_AT_ON") && (strActivationValue != "SDL_AT_OFF") && (strActivationValue != "SDL_AT_MEDIUM"))
                                            {
                                                activation.SetPropertyValue(strActivationType, "SDL_AT_ON");

                                                if (activation.LinkedTreeNode == null)
                                                {
                                                    IConfigurationNode oRuleNode = activation.m_oParent.GetNode(0);
                                                    DependencyManager.UpdateDisplayNameOfNode(oRuleNode, oRuleNode.LinkedTreeNode);
                                                }
                                                else
                                                {
                                                    DependencyManager.UpdateDisplayNameOfNode(activation, activation.LinkedTreeNode);
                                                }
                                                bResult = true;
                                            }
                                        }
                                        else
                                        {
                                            // On older panels the rule is the same as for the
                                            // NO_LED case.
                                            if ((strActivationValue != "SDL_AT_ON") && (strActivationValue != "SDL_AT_OFF"))
                                            {
                                                activation.SetPropertyValue(strActivationType, "SDL_AT_ON");

                                                if (activation.LinkedTreeNode == null)
                                                {
                                                    //this case should not happen becaue the activation should be visible if its parent Status Group is non-empty
                                                    //added for safety
                                                    IConfigurationNode oRuleNode = activation.m_oParent.GetNode(0);
                                                    DependencyManager.UpdateDisplayNameOfNode(oRuleNode, oRuleNode.LinkedTreeNode);
                                                }
                                                else
                                                {
                                                    DependencyManager.UpdateDisplayNameOfNode(activation, activation.LinkedTreeNode);
                                                }
                                                bResult = true;
                                            }
                                        }

                                    }

                                }
                            }
                        }
                        break;

                }
            }
            catch
            {
                // Any exception ends the scan. Values already rewritten stay rewritten, and the
                // flag reports whether any were.
                return bResult;
            }

            return bResult;
        }

        /// <summary>
        /// Called when [after deletion].
        /// </summary>
        /// <param name="oParentCTreeNode">The o parent c tree node.</param>
        /// <returns></returns>
        public override bool OnAfterDeletion(IConfigurationNode oParentCTreeNode)
        {
            bool bRet = base.OnAfterDeletion(oParentCTreeNode);
            // The classification is recomputed on the node passed in, because removing a node may
            // change which activation values its rules may keep.
            UpdateActivationNodes(oParentCTreeNode);
            return bRet;
        }
    }
}
