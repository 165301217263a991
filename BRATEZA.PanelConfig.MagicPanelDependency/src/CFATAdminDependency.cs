using System;
using System.Windows.Forms;
using System.Collections.Generic;
using BRATEZA.PanelConfig.MagicPanelDataObjects;


namespace BRATEZA.PanelConfig.MagicPanelDependency
{
	using Common;
	///<summary>
	/// Class that contains the dependency methods on Logical Groups.
	/// </summary>
	public class CFATAdminDependency : CNodeDependency
	{
		#region Constructors
		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="oEnv">Reference to the environment.</param>
		public CFATAdminDependency(IEnvironment oEnv) : base(oEnv)
		{
		} 
		#endregion Constructors

		
		#region OnAddition
		/// <summary>
		/// Method that defines the actions to be performed when the node is added.
		/// </summary>
		/// <param name="oNewAddedNode">Reference to the newly added node.</param>
		/// <param name="oNewAddedTreeNode">Reference to the corresponding TreeNode.</param>
		/// <returns>A Boolean.</returns>
		public override bool OnAddition(IConfigurationNode oNewAddedNode, TreeNode oNewAddedTreeNode)
		{
			CFATDependency oFATDependency = (CFATDependency)DependencyManager.GetDependencyObject("FAT");
			// In networked mode the address admin is not created on addition, though deletion
			// above detaches it in every mode.
			if (!m_oEnv.NetworkedMode)
			{
				oFATDependency.AddOrDeleteAddressAdmin(true, oNewAddedNode);
			}
			return base.OnAddition(oNewAddedNode, oNewAddedTreeNode);
		} 
		#endregion OnAddition

		
		#region OnDeletion
		/// <summary>
		/// Method that defines the actions to be performed when the node is deleted.
		/// </summary>
		/// <param name="oNodeToBeDeleted">Reference to the node to be deleted.</param>
		/// <param name="oTreeNodeToBeDeleted">Reference to the corresponding TreeNode.</param>
		/// <returns>A Boolean</returns>
		public override bool OnDeletion(IConfigurationNode oNodeToBeDeleted, TreeNode oTreeNodeToBeDeleted)
		{
			CExtendedHelperClass oExtdHelperClass = new CExtendedHelperClass();
			
			// Finds the nearest Logical_Grouping ancestor of the node being deleted. When there is
			// none, only the base deletion runs.
			IConfigurationNode oLogicalGroupsNode = CExtendedHelperClass.SetSelectedTreeNode(oNodeToBeDeleted, "Logical_Grouping", true);

			if (oLogicalGroupsNode != null)
			{
				IConfigurationNode oAddrMgmtNode = oLogicalGroupsNode.GetNonVisibleNode("ADDRESS_MANAGEMENT");
				if (oAddrMgmtNode != null)
				{
					// The address-management node is removed from the hidden sub-nodes and its
					// parent link is cleared, so it no longer refers back to the group being
					// deleted. This happens before the base deletion runs.
					oLogicalGroupsNode.m_oNonVisibleSubNodes.Remove(oAddrMgmtNode);
					oAddrMgmtNode.m_oParent = null;		
				}
			}
		return base.OnDeletion(oNodeToBeDeleted, oTreeNodeToBeDeleted);
		} 
		#endregion OnDeletion
	}
}
