using System.Collections;
using System.Windows.Forms;
using BRATEZA.PanelConfig.Common;

namespace BRATEZA.PanelConfig.MagicPanelDependency
{
	/// <summary>
	/// The rules of the fire brigade indicator panels (FAT): the address management a stand-alone
	/// panel keeps for them, and the address offsets they take from the global offset table.
	/// </summary>
	public class CFATDependency : CGenericSIDependency
	{
		private const string AddressManagement = "ADDRESS_MANAGEMENT";

		private const string GlobalOffsetTable = "GLOBAL_OFFSET_TABLE";

		public CFATDependency(IEnvironment Env) : base(Env)
		{
		}

		/// <summary>
		/// Adds the hidden address management node to the logical grouping above the node (when it
		/// has none), or removes it.
		/// </summary>
		public void AddOrDeleteAddressAdmin(bool bAdd, IConfigurationNode oNode)
		{
			var oLogicalGrouping = CExtendedHelperClass.SetSelectedTreeNode(oNode, "Logical_Grouping", true);
			if (oLogicalGrouping == null)
			{
				return;
			}
			var oAddressAdmin = oLogicalGrouping.GetNonVisibleNode(AddressManagement);
			if (bAdd && oAddressAdmin == null && m_oEnv.m_oDefaultNodesTable.TryGetValue(AddressManagement, out var oDefault))
			{
				oAddressAdmin = m_oEnv.NodeCreator.CreateNode(oDefault);
				oAddressAdmin.m_oParent = oLogicalGrouping;
				oLogicalGrouping.m_oNonVisibleSubNodes.Add(oAddressAdmin);
			}
			else if (!bAdd && oAddressAdmin != null)
			{
				oLogicalGrouping.m_oNonVisibleSubNodes.Remove(oAddressAdmin);
				oAddressAdmin.m_oParent = null;
			}
		}

		/// <summary>
		/// Gives the FAT node the offsets of the global offset table: each property of the table
		/// that the FAT node has too.
		/// </summary>
		public void SetPropValForMTSNode(IConfigurationNode oFATNode, IConfigurationNode oGlobalOffsetTable)
		{
			var oFATProperties = oFATNode.GetPropertyNames();
			foreach (var sPropertyName in oGlobalOffsetTable.GetPropertyNames())
			{
				if (oFATProperties.Contains(sPropertyName))
				{
					oFATNode.SetPropertyValue(sPropertyName, oGlobalOffsetTable.GetPropertyValue(sPropertyName));
				}
			}
		}

		/// <summary>
		/// A changed FAT takes the offsets of the global offset table of its panel again.
		/// </summary>
		public override bool OnUpdateOfProperties(IConfigurationNode oCurrentNode, TreeNode oCurrentTreeNode, ArrayList oOldProperties)
		{
			var oLogicalGrouping = CExtendedHelperClass.SetSelectedTreeNode(oCurrentNode, "Logical_Grouping", true);
			var oTable = oLogicalGrouping?.GetNode("FAT_ADMIN")?.GetNode(GlobalOffsetTable)
				?? oLogicalGrouping?.GetNonVisibleNode(AddressManagement)?.GetNode(GlobalOffsetTable)
				?? oLogicalGrouping?.GetNode(AddressManagement)?.GetNode(GlobalOffsetTable);
			if (oTable != null)
			{
				SetPropValForMTSNode(oCurrentNode, oTable);
			}
			return base.OnUpdateOfProperties(oCurrentNode, oCurrentTreeNode, oOldProperties);
		}
	}
}
