using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.MagicPanelConstants;

using BRATEZA.PanelConfig.MagicPanelDataObjects;

namespace BRATEZA.PanelConfig.MagicPanelDependency
{
	/// <summary>
	/// Description of ManagementDependencyBaseClass.
	/// </summary>
	public class CManagementDependencyBaseClass: CSingleLogicalClassDependency
	{
        /// <summary>
        /// A Variable to identify if Empty Groups to be Saved during Save.
        /// For example, 'Zone 1' after 'Copy/Paste' of 'Point 1 & Point 2' saved as an empty group
        /// </summary>
        private bool m_bEmptyGroupsNotToBeDeleted;
        /// <summary>
        /// Indicates if Empty Groups (For example 'Zone 1' after right click Copy->Point 1->'Collapse To Single'
        /// of Point 1 & Point 2) should be deleted even during Save or DoNotSave should be invoked.
        /// If Empty Group Functionality is from the parent's OnAfterDeletion(), then SaveDependency of the group should 
        /// not be activated since it throws Context menu empty exception.
        /// The checks are to be used in CFSEDependency's OnAfterAddition (All Handlers including TypeAHead), CCopyDependency's OnAfterCopy, PasteDependency's OnAfterPaste & OnAfterEvent.
        /// </summary>
        public bool EmptyGroupsNotToBeDeleted
        {
            get
            {
                return m_bEmptyGroupsNotToBeDeleted;
            }
            set
            {
                m_bEmptyGroupsNotToBeDeleted = value;
            }
        }
        /// <summary>
        /// Property to return DoNotDeleteEmptyGroups
        /// </summary>
        public static String DoNotDeleteEmptyGroups
        {
            get { return "DoNotDeleteEmptyGroups"; }
        }
        /// <summary>
        /// Property to return EmptyGroupDeletionRequired
        /// </summary>
        public static String EmptyGroupDeletionRequired
        {
            get { return "EmptyGroupDeletionRequired"; }
        }

		/// <summary>
		/// constructor
		/// </summary>
		/// <param name="Env">IEnvironment object</param>
		public CManagementDependencyBaseClass(IEnvironment Env) : base(Env)
		{
			//disable ClearConnNodes for autoItems
			m_bFindOutFreeNodes = true;
			// Connected nodes are not cleared for auto items, and free nodes are searched for.
			m_bClearConnectedNodes = false; 
			//enforcing insert position control
			m_bSingle =  false;
            m_bEmptyGroupsNotToBeDeleted = false;
		}

		#region overridden Dependency Properties
        
        /// <summary>
        /// Override to indicate that Dependency overrides default position control
        /// </summary>
        /// <param name="bMaintainInsertPosition">Indicates whether the position to be maintained</param>
        /// <param name="oBelowNode">If bMaintainInsertPostion is true, this is the node under which the node needs to be added</param>
        /// <param name="oAddedNode">The node to be added</param>
        /// <returns></returns>
        public override bool IsPositionControlOverriden(bool bMaintainInsertPosition, IConfigurationNode oBelowNode, IConfigurationNode oAddedNode)
        {
            try
            {
                String sNodeName = oAddedNode.GetNodeName();
                // Only groups of type "Zone", "NAC_GROUP_MODULE" and "STATUS_GROUP" are placed by
                // number. An exception, such as a null added node, counts as not overridden.
                if (sNodeName == "Zone" || sNodeName == "NAC_GROUP_MODULE" || sNodeName == "STATUS_GROUP")
                {
                    return true;
                }
            }
            catch (Exception)
            {
            }
            return false;
        }

        /// <summary>
		/// Function to clculate the position at which the add should go 
		/// based on the SiNumber of Point/Module that is part of the Logical.
		/// </summary>
		///<param name="iSpecifiedPosition">Specified position</param>
		/// <param name="bMaintainInsertPosition">Maintain position flag</param>
		/// <param name="oBelowNode">Below Node</param>
		/// <param name="oAddedNode">Node to be added</param>
        /// <param name="bAdditionOperation">Indicates whether the operation is an Add/Paste or Drop</param>
        /// <param name="oDragDropEffects">Indicates whether current Drag-Drop operation is a Copy/Move/None</param>
        /// <returns></returns>
        public override int AdjustInsertPosition(Int32 iSpecifiedPosition, bool bMaintainInsertPosition, IConfigurationNode oBelowNode, IConfigurationNode oAddedNode, bool bAdditionOperation, DragDropEffects oDragDropEffects)
		{
			Int32 iInsertPosition = iSpecifiedPosition;
			Int32 iCurrentNumber = 0;
			// The added node must carry a numeric SiNumber. Otherwise Int32.Parse throws here,
			// outside the try block.
			Int32 iAddedNumber = Int32.Parse(oAddedNode.GetPropertyValue(CommonlyUsedResources.SiNumber));
			bool bPositionFound = false;
			try
			{
				// If the parent has no children, the new node goes at index 0.
				if (oBelowNode != null && oBelowNode.m_oSubNodes != null && oBelowNode.m_oSubNodes.Count > 0)
				{
					IConfigurationNode oFirstNode = oBelowNode.GetNode(0);
					IConfigurationNode oLastNode = oBelowNode.GetNode(oBelowNode.m_iNoOfSubNodes-1);
                    IConfigurationNode oMidNode = null;

                    #region Handling for insert to the beginning of the list and to the end Of list.

                    //If the SI No Is Less than that of the first Node, then place it to the top.
					if (oFirstNode != null)
					{
						iCurrentNumber = Int32.Parse(oFirstNode.GetPropertyValue(CommonlyUsedResources.SiNumber));
						// The added node may already be among the children, as on a move. The
						// check keeps a node from being compared with itself at either end.
						if (iAddedNumber < iCurrentNumber && oFirstNode != oAddedNode)
						{
							bPositionFound = true;
							iInsertPosition = 0;
						}
						else 
						{
                            //If the SI No Is More than that of the Last Node, then place it to the Bottom.
                            iCurrentNumber = Int32.Parse(oLastNode.GetPropertyValue(CommonlyUsedResources.SiNumber));
							if (iAddedNumber > iCurrentNumber && oLastNode != oAddedNode)
							{
								bPositionFound = true;
								// Inserting at the child count appends the node after the last
								// one.
								iInsertPosition = oBelowNode.m_iNoOfSubNodes;
							}
							else
                            {
                                #region Position Handling for other than Beginning and Bottom
                                //Loop through half of the nodes if SI Number is greater than Index of first node. Do till the 
                                //Added SI Number is less than the Current SI Number.
                                IConfigurationNode oCurrentNode;
                                Int32 iStartIndex = 0;
                                Int32 iEndIndex = oBelowNode.m_iNoOfSubNodes;
                                // The search is halved by the middle child. For children numbered
                                // 1, 3, 5, 7 the middle is index 2 (number 5). Adding 4 scans
                                // indexes 0..1, and adding 6 scans indexes 2..3.
                                oMidNode = oBelowNode.GetNode(oBelowNode.m_iNoOfSubNodes / 2);
                                if (oMidNode != null && oMidNode != oAddedNode)
                                {
                                    iCurrentNumber = Int32.Parse(oMidNode.GetPropertyValue(CommonlyUsedResources.SiNumber));
                                    if (iAddedNumber < iCurrentNumber)
                                    {
                                        iStartIndex = 0;
                                        iEndIndex = oMidNode.m_iIndex;
                                    }
                                    else
                                    {
                                        iStartIndex = oMidNode.m_iIndex;
                                        iEndIndex = oBelowNode.m_iNoOfSubNodes;
                                    }
                                }

                                // An empty half would skip the scan entirely, so the whole list is
                                // scanned instead.
                                if (iStartIndex == iEndIndex)
                                {
                                    iStartIndex = 0;
                                    iEndIndex = oBelowNode.m_iNoOfSubNodes;
                                }

                                for (int i = iStartIndex; i < iEndIndex; i++)
                                {
                                    oCurrentNode = oBelowNode.GetNode(i);
                                    iCurrentNumber = Int32.Parse(oCurrentNode.GetPropertyValue(CommonlyUsedResources.SiNumber));
                                    // Strictly less-than means an equal number is placed after the
                                    // existing node with that number.
                                    if (iAddedNumber < iCurrentNumber)
                                    {
                                        iInsertPosition = oCurrentNode.m_iIndex;
                                        bPositionFound = true;
                                        break;
                                    }
                                }
                                #endregion
                            }
                        }
					}
					#endregion
				}
				else
				{
					bPositionFound = true;
					iInsertPosition = 0;
				}
			}
			catch (Exception )
			{
				// Any parse failure among the children falls through to the full linear scan
				// below.
				bPositionFound = false;
			}
			// Fallback scan. If no larger number is found, the position ends up one past the last
			// child. The same SiNumber parse can still throw here.
			if (!bPositionFound && oBelowNode.m_oSubNodes != null)
			{
				foreach (IConfigurationNode oSubNode in oBelowNode.m_oSubNodes)
				{
					iCurrentNumber = Int32.Parse(oSubNode.GetPropertyValue(CommonlyUsedResources.SiNumber));
					if (iAddedNumber < iCurrentNumber)
					{
						iInsertPosition = oSubNode.m_iIndex;
						bPositionFound = true;
						break;
					}
					iInsertPosition = oSubNode.m_iIndex + 1;
				}
			}
			return iInsertPosition;
		}
        
		/// <summary>
		/// helper function called from AutoItem function of TypeHandlerImpl
		/// </summary>
		/// <param name="oCurrentNode">IConfigurationNode</param>
		/// <param name="sPropertyName">string</param>
		/// <param name="iStartsWith">Int32</param>
		/// <param name="iEndsWith">Int32</param>
		/// <param name="sUniqueFor">string</param>
		/// <param name="sScopeOfUniqueness">string</param>
		/// <returns>bool</returns>
		protected override bool OverRideDefaultAutoIncrFunctionality(IConfigurationNode oCurrentNode, String sPropertyName, Int32 iStartsWith, Int32 iEndsWith, String sUniqueFor,String sScopeOfUniqueness)
		{
			bool brReturnValue=false;
			try
			{
				String sNodeName = oCurrentNode.GetNodeName();
                // Groups and "Area" take the first free group number among their siblings. Other
                // node types return false so the default numbering runs.
                if (sNodeName == "Zone" || sNodeName == "NAC_GROUP_MODULE" || sNodeName == "STATUS_GROUP" || sNodeName == "Area")
				{
					Int32 iFirstFreeNumber = iStartsWith;
					IConfigurationNode _NodeParent = oCurrentNode.m_oParent ;
					if (_NodeParent!=null && _NodeParent.m_oSubNodes!=null)
					{
                        iFirstFreeNumber = GetFreeGroupNumber(_NodeParent, true, false, false);
					}
					// If there is no parent or no sibling list, the group gets the configured
					// start value.
					oCurrentNode.SetPropertyValue(sPropertyName,iFirstFreeNumber.ToString() );
					brReturnValue=true;
				}
			}
			catch(Exception)
			{
				brReturnValue=false;
			}
			return brReturnValue;
		}

        /// <summary>
        /// Function to set skip flag and call FreeResources
        /// </summary>
        /// <param name="oCurrentNode">IConfigurationNode</param>
        /// <param name="oCurrentTreeNode">TreeNode</param>
        /// <param name="oOldProperties">ArrayList</param>
        /// <returns></returns>
        public override bool OnUpdateOfProperties(IConfigurationNode oCurrentNode, TreeNode oCurrentTreeNode, ArrayList oOldProperties)
        {
            // Dependencies stay suppressed while the base applies property changes. Resources are
            // then released before the flag is cleared.
            m_bSkipDependency = true;
            bool bReturnValue = base.OnUpdateOfProperties(oCurrentNode, oCurrentTreeNode, oOldProperties);
            this.FreeResources();
            m_bSkipDependency = false;
            return bReturnValue;
        }

        /// <summary>
        /// Function to call base and then FreeResources.
        /// </summary>
        /// <param name="oNodeToBeDeleted"></param>
        /// <param name="oTreeNodeToBeDeleted"></param>
        /// <returns></returns>
		public override bool OnDeletion(IConfigurationNode oNodeToBeDeleted, TreeNode oTreeNodeToBeDeleted)
		{
			base.OnDeletion(oNodeToBeDeleted, oTreeNodeToBeDeleted);
			this.FreeResources();
			return true;
		}

        /// <summary>
        /// returns true if group is empty
        /// </summary>
        /// <param name="oGroupNode">group</param>
        /// <returns>true if group is empty</returns>
        public bool IsGroupEmpty(IConfigurationNode oGroupNode)
        {
            bool bReturnValue = false;
            String sGroupName = oGroupNode.GetNodeName();
            // Only visible groups of the three group types can count as empty. All other nodes
            // return false.
            if (sGroupName == "Zone" || sGroupName == "STATUS_GROUP" || sGroupName == "NAC_GROUP_MODULE")
            {
                if (oGroupNode.Visible)
                {
                    IConfigurationNode oGroupPoint = null;
                    if (sGroupName == "Zone")
                    {
                        oGroupPoint = oGroupNode.GetNode("POINT");
                    }
                    else if (sGroupName == "STATUS_GROUP")
                    {
                        oGroupPoint = oGroupNode.GetNode("STATUS");
                    }
                    else if (sGroupName == "NAC_GROUP_MODULE")
                    {
                        oGroupPoint = oGroupNode.GetNode("NAC");
                    }
                    // A group is empty when it has no child of its member type: "POINT" for a
                    // zone, "STATUS" for a status group, "NAC" for a NAC group.
                    bReturnValue = (oGroupPoint == null);
                }
            }
            return bReturnValue;
        }
        /// <summary>
        /// Function that handles the deletion of Zone if it becomes  empty
        /// </summary>
        /// <param name="oParentCTreeNode">IConfigurationNode</param>
        /// <returns></returns>
        public override bool OnAfterDeletion(IConfigurationNode oParentCTreeNode)
        {
            base.OnAfterDeletion(oParentCTreeNode);
            // Empty groups are kept when either the instance flag is set or the environment holds
            // a DoNotDeleteEmptyGroups object.
            if (!m_bEmptyGroupsNotToBeDeleted && m_oEnv.GetObject(DoNotDeleteEmptyGroups) == null)
            {
                if (oParentCTreeNode.GetNodeName() == "Zone" || oParentCTreeNode.GetNodeName() == "STATUS_GROUP" || oParentCTreeNode.GetNodeName() == "NAC_GROUP_MODULE")
                {
                    if(oParentCTreeNode.Visible)
                    {
                        IConfigurationNode oGroupPoint = null;
                        if(oParentCTreeNode.GetNodeName() == "Zone")
                        {
                            oGroupPoint = oParentCTreeNode.GetNode("POINT");
                        }
                        else if(oParentCTreeNode.GetNodeName() == "STATUS_GROUP")
                        {
                            oGroupPoint = oParentCTreeNode.GetNode("STATUS");
                        }
                        else if(oParentCTreeNode.GetNodeName() == "NAC_GROUP_MODULE")
                        {
                            oGroupPoint = oParentCTreeNode.GetNode("NAC");
                        }
                        if (oGroupPoint == null)
                        {
                            // A visible group is deleted once its last member of the matching type
                            // is gone.
                            NodeControl.DeleteNode(oParentCTreeNode);
                        }
                    }
                    else
                    {
                        // A hidden group is judged by its assigned points instead of by its direct
                        // children.
                        List<IConfigurationNode> oAssignedPoints = new List<IConfigurationNode>();
                        List<IConfigurationNode> oFreePoints = new List<IConfigurationNode>();
                        oFreePoints.Clear();
                        oAssignedPoints.Clear();
                        GetAssignedAndFreeNodes(oAssignedPoints, oFreePoints, oParentCTreeNode);
                        if (oAssignedPoints.Count <= 0)
                        {
                            NodeControl.DeleteNode(oParentCTreeNode);
                        }
                        oFreePoints.Clear();
                        oAssignedPoints.Clear();

                    }
                }
            }
            // The environment marker lasts for one deletion only. It is removed whether or not it
            // took effect.
            m_oEnv.RemoveObject(DoNotDeleteEmptyGroups);
            
            return true;
        }
        /// <summary>
        /// Function that will remove all the subnodes with type LOGICAL_WITH_OPTIONAL_RULES from its parent
        /// so that when logical is copied or pasted, the child which has global rule attached is not copied or pasted Example:ACTIVATION_OUTPUTLOGIC/BURGLARY_ACTIVATION_LOGIC
        /// </summary>
        /// <param name="oOriginalNode"></param>
        /// <param name="oCopyBelow"></param>
        /// <param name="oCopiedNode"></param>
        /// <param name="iIndex"></param>
        /// <returns></returns>
        public override bool OnBeforeCopy(IConfigurationNode oOriginalNode, IConfigurationNode oCopyBelow, IConfigurationNode oCopiedNode, ref Int32 iIndex)
        {
            List<IConfigurationNode> oBURGLARY_ACTIVATION_LOGIC=new List<IConfigurationNode>();
            // Only direct children are collected, since the last argument is false. They are
            // removed from the copy, so rule-bound children are not duplicated.
            CBasicHelperClass.GetAllOfSpecificType(oBURGLARY_ACTIVATION_LOGIC,oCopiedNode,"LOGICAL_WITH_OPTIONAL_RULES",false);
            while(oBURGLARY_ACTIVATION_LOGIC.Count>0)
            {
                // Removing the first entry each pass empties the list without changing the
                // collection being looped over.
                oCopiedNode.m_oSubNodes.Remove(oBURGLARY_ACTIVATION_LOGIC[0]);
                oBURGLARY_ACTIVATION_LOGIC.RemoveAt(0);
            }
            return true;
        }
		#endregion
	}
}
