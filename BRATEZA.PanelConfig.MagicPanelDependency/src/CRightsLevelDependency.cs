using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

using BRATEZA.PanelConfig.Common;
namespace BRATEZA.PanelConfig.MagicPanelDependency
{
    /// <summary>
    /// To implement the dependency checking for Right Level objects
    /// </summary>
    public class CRightsLevelDependency : CNodeDependency
    {
        /// <summary>
        /// Database column contains ID properties
        /// </summary>
        private string m_sIDPropertyName;


        /// <summary>
        /// Number of the fixed levels which cannot be deleted
        /// </summary>
        public int FixedLevels
        {
            //temporary, static value instead of a dynamic value
            get { return 4; }
        }

        /// <summary>
        /// This constructor initializes the base class with the necessary parameter
        /// </summary>
        /// <param name="Env">This is the refrence to the environment</param>
        public CRightsLevelDependency(IEnvironment Env)
            : base(Env)
        {
            //set the id property name from the properties column
            m_sIDPropertyName = m_oEnv.GetResource(69459);
        }

        /// <summary>
        /// This method returns the level number of the given level node
        /// </summary>
        /// <param name="oTreeNodeObject">It is the current node object</param>
        public int GetLevelNumber(IConfigurationNode oTreeNodeObject)
        {
            // The result stays 0 when no LEVEL node is found, and 0 is within the fixed range, so
            // such a node counts as fixed.
            IConfigurationNode oLevelNode = null;
            string sIDText = null;
            int iLevelNum = 0;

            oLevelNode = CExtendedHelperClass.SetSelectedTreeNode(oTreeNodeObject, "LEVEL", true);

            if (oLevelNode != null)
            {
                //get ID property
                //get the ID (level) value of the current level, convert it into an integer value
                sIDText = oLevelNode.GetPropertyValue(m_sIDPropertyName);

                try
                {
                    // int.Parse throws on null, empty or non-numeric text; the fallback conversion
                    // below handles those cases instead of letting the exception escape.
                    iLevelNum = int.Parse(sIDText);
                }
                catch (System.Exception)
                {
                    iLevelNum = CBasicHelperClass.ConvertToInt(sIDText);
                }
            }
            return iLevelNum;
        }


        /// <summary>
        /// This method returns true as the deletion checking is overrided
        /// </summary>
        /// <param name="oCurrentNode">Current node on which this dependency checking is going to happen</param>
        /// <param name="oCurrentTreeNode">The corresponding tree node</param>
        /// <returns>true, to indicate that the deletion checking is overrided</returns>
        public override bool IsDeletionCheckingOverridden(IConfigurationNode oCurrentNode, TreeNode oCurrentTreeNode)
        {
            // Always true, so DeletionPossible below decides deletion for every rights level node.
            return true;
        }


        /// <summary>
        /// To Check whether the current node is possible to delete or not
        /// </summary>
        /// <param name="oCurrentNode">Current node on which this dependency checking is going to happen</param>
        /// <param name="oCurrentTreeNode">The corresponding tree node</param>
        /// <returns>true, if this node can be deleted; Otherwise false</returns>
        public override bool DeletionPossible(IConfigurationNode oCurrentNode, TreeNode oCurrentTreeNode)
        {
            // Levels numbered 1 to FixedLevels (4) are built in and must not be deleted; level 5
            // and above can be deleted.
            bool bDeletionPossible = true;

            //check the level of the current node and assign the deletion possible boolean value
            if (GetLevelNumber(oCurrentNode) <= FixedLevels)
            {
                bDeletionPossible = false;
            }
            return bDeletionPossible;
        }


        /// <summary>
        /// To get the sort order for the given new node insertion below the given parent node
        /// </summary>
        /// <param name="oBelow">The node below which the new node is going to be inserted</param>
        /// <param name="oNodeToAdd">Node to be inserted below the parent node</param>
        /// <param name="oAllNodesOfTheSameType">List of all nodes having the same type, It is used when sorting is possible</param>
        /// <param name="oAllNodesOfTheSameName">List of all nodes having the same name, It is used when multiple addition is possible</param>
        /// <param name="oAlreadyAddedNodes">List of node which has already been added below the parent node</param>
        /// <returns>int.MinValue when the new node should not be added below the parent</returns>
        public override int GetAvailable(IConfigurationNode oBelow,
                                            IDefaultConfigurationNode oNodeToAdd,
                                            List<IConfigurationNode> oAllNodesOfTheSameType,
                                            List<IConfigurationNode> oAllNodesOfTheSameName,
                                            ArrayList oAlreadyAddedNodes)
        {
            // Rights can only be added below levels above the fixed levels (number above 4); every other case
            // returns int.MinValue, which rejects the addition.
            if ((oNodeToAdd.m_sNodeName == "RIGHT") && (GetLevelNumber(oBelow) > FixedLevels))
            {
                // Sort order 0 for a permitted right.
                return 0;
            }
            else
            {
                return int.MinValue;
            }
        }


        /// <summary>
        /// To update the tree node display name based on the business logic
        /// </summary>
        /// <param name="oCurrentNode">Where the change should be reflected</param>
        /// <param name="oCurrentTreeNode">Node which the change should be updated</param>
        public override bool UpdateDisplayNameOfNode(IConfigurationNode oCurrentNode, TreeNode oCurrentTreeNode)
        {
            bool bUpdatedTree = true;
            // if the given node is a right object
            if (oCurrentNode.GetNodeName() == "RIGHT")
            {
                string sScheduleID = m_oEnv.GetResource(69454);
                string sCardFormat = m_oEnv.GetResource(69455);
                string sFacilityCode = m_oEnv.GetResource(69456);
                string sMonitoringPoint = m_oEnv.GetResource(69457);
                string sControlActions = m_oEnv.GetResource(69458);

                // To append the sechdule ID before updating
                string sScheduleIDString = null;
                string sCardFormatString = null;

                // The display text starts from the default display name, and schedule, formats and
                // facility code are appended to it.
                sScheduleIDString = oCurrentNode.m_oDefaultNode.m_sDefaultDisplayName;

                // The type part names the monitoring point text, the control action text, or both
                // joined by "/".
                if (oCurrentNode.IsEqualTo(sMonitoringPoint, m_oEnumList.GetDisplayValue("ST_YES"), true))
                {
                    sCardFormatString = m_oEnv.GetResource(89457);
                }
                if (oCurrentNode.IsEqualTo(sControlActions, m_oEnumList.GetDisplayValue("ST_YES"), true))
                {
                    if (sCardFormatString != null)
                    {
                        sCardFormatString += "/";
                    }
                    sCardFormatString += m_oEnv.GetResource(89458);
                }
                // When neither flag is "yes", the control action text is used, so the type part is
                // never empty.
                if (sCardFormatString == null)
                {
                    sCardFormatString = m_oEnv.GetResource(89458);
                }

                // For example, default name "Right", schedule 2, card format 26, both flags set
                // and facility code 10 give "Right - 2 (26/<monitoring>/<control> - 10)".
                sScheduleIDString += " - " + oCurrentNode.GetPropertyValue(sScheduleID) +
                                   " (" + oCurrentNode.GetPropertyValue(sCardFormat) +
                                   "/" + sCardFormatString +                                   
                                   " - " + oCurrentNode.GetPropertyValue(sFacilityCode) + ")";

                oCurrentNode.m_sDisplayName = sScheduleIDString;
                // Bug Id 1073843 Start: Uinit level rights level dialog caption issue.
                oCurrentNode.m_sDialogCaption = sScheduleIDString;
                // Bug Id 1073843 End:Uinit level rights level dialog caption issue.
                //IF the tree is not node then set
                if (oCurrentTreeNode != null)
                {
                    oCurrentTreeNode.Text = sScheduleIDString;
                }
            }
            else
            {
                // Nodes other than rights keep the base naming rules.
                bUpdatedTree = base.UpdateDisplayNameOfNode(oCurrentNode, oCurrentTreeNode);
            }
            return bUpdatedTree;
        }

        /// <summary>
        /// To enables dependecy checking for rights levels move.
        /// </summary>
        /// <param name="oCTreeNodeDroppedItem">The tree node that was dropped</param>
        /// <param name="oCTreeNodeDroppedAt">The tree node where this item was dropped</param>
        /// <param name="oDragDropEffects">How the items was dropped</param>
        public override bool IsMoveCheckingOverridden(IConfigurationNode oCTreeNodeDroppedItem, IConfigurationNode oCTreeNodeDroppedAt, DragDropEffects oDragDropEffects)
        {
            // This function enables level rights for dependency checking during move
            bool bOverridden = false;
            // Only moves of a right are handled here; copies and other node types use the base
            // move checks.
            if ((oCTreeNodeDroppedItem.GetNodeName() == "RIGHT") && (oDragDropEffects == DragDropEffects.Move))
            {
                bOverridden = true;
            }
            return bOverridden;
        }

        /// <summary>
        /// To perform dependency checking during right level move. Rights can move between levels. But restrcited fixed levels.
        /// </summary>
        /// <param name="oCTreeNodeDroppedItem">The tree node that was dropped</param>
        /// <param name="oCTreeNodeDroppedAt">The tree node where this item was dropped</param>
        /// <param name="oDragDropEffects">How the items was dropped</param>
        /// <returns>true: if move is possible. false otherwise</returns>
        public override bool CheckMoveRequest(IConfigurationNode oCTreeNodeDroppedItem, IConfigurationNode oCTreeNodeDroppedAt, DragDropEffects oDragDropEffects)
        {
            // Set to false as the below droped node should not disturb the node OR dropped node
            bool bMoveDone = false;
            // This accepts any right that is moved, whatever the target level, so no level check
            // is made at this point.
            if ((oCTreeNodeDroppedItem.GetNodeName() == "RIGHT") && (oDragDropEffects == DragDropEffects.Move))
            {
                bMoveDone = true;
            }
            return bMoveDone;
        }

        /// <summary>
        /// Release the memory for the reference objects don't use any more
        /// </summary>
        public override void Dispose()
        {
            base.Dispose();
        }
    }
}
