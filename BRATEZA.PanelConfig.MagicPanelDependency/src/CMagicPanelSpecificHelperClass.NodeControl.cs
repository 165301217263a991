using System.Collections;
using System.Linq;
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.Common.Domain;

namespace BRATEZA.PanelConfig.MagicPanelDependency
{
	/// <summary>
	/// The helpers the tree controller (017) uses for opening branches and for NAC groups.
	/// </summary>
	public partial class CMagicPanelSpecificHelperClass
	{
		/// <summary>
		/// Opens the whole tree-view branch of the node.
		/// </summary>
		public static void ExecuteOpenAll(IConfigurationNode oNode)
		{
			oNode?.LinkedTreeNode?.ExpandAll();
		}

		/// <summary>
		/// The NAC groups of the admin node of the kind (every group for NotDefined).
		/// </summary>
		public void GetAllNacGroups(ArrayList oNacGroups, IConfigurationNode oNacGroupAdmin, IConfigurationNode oLsnModule, NacGroupType eType)
		{
			foreach (var oGroup in oNacGroupAdmin?.m_oSubNodes ?? Enumerable.Empty<IConfigurationNode>())
			{
				if (eType == NacGroupType.NotDefined || oGroup.m_oSubNodes.Count == 0 || oGroup.m_oSubNodes.Any(oMember => NacGroupLogic.GetNacGroupType(oMember) == eType))
				{
					oNacGroups.Add(oGroup);
				}
			}
		}

		/// <summary>
		/// One more NAC group may go into the panel of the node: its NAC group node holds fewer
		/// groups than the most its definition allows (Max; no Max sets no limit).
		/// </summary>
		public bool CanAddNacGroup(IConfigurationNode oNode, bool bShowMessage)
		{
			var oAdmin = (CExtendedHelperClass.SetSelectedTreeNode(oNode, "PANEL", true) as MagicPanelDataObjects.CTreeNodePanel)?.NacGroupAdminNode;
			if (oAdmin == null)
			{
				return true;
			}
			var oPossible = new System.Collections.Generic.List<IDefaultConfigurationNode>();
			oAdmin.GetAllPossibleSubNodes(oPossible);
			var iMax = oPossible.Select(oDefault => ConvertToInt(oDefault.GetProperty(DefaultProperties.ppMax))).DefaultIfEmpty(0).Max();
			return iMax <= 0 || oAdmin.m_oSubNodes.Count < iMax;
		}
	}
}
