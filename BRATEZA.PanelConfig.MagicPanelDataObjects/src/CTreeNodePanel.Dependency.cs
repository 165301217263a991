using System.Linq;
using BRATEZA.PanelConfig.Common;

namespace BRATEZA.PanelConfig.MagicPanelDataObjects
{
	public partial class CTreeNodePanel
	{
		/// <summary>
		/// The panel's rights management (RIGHT_MANAGEMENT, at any depth below the panel), null
		/// without one.
		/// </summary>
		public IConfigurationNode RightsManagement => CExtendedHelperClass.SetSelectedTreeNode(this, "RIGHT_MANAGEMENT", false);

		/// <summary>
		/// Called by the rules when a node of the panel is loaded, added, changed or deleted, so that
		/// the panel's SI-type lists take it in. GetSiTypeList reads the SI types from the tree each
		/// time, so only a new SI type handed in (sNewSiType) is to be set: on the node, and with
		/// bRecursive on its sub-nodes of the old SI type (sOldSiType) too.
		/// </summary>
		public void CheckForSiType(IConfigurationNode oNode, string sOldSiType, string sNewSiType, bool bLoad, bool bDeletion, bool bRecursive)
		{
			if (bDeletion || string.IsNullOrEmpty(sNewSiType) || oNode == null)
			{
				return;
			}
			var sSiTypeProperty = m_oDefaultNode.m_oEnv.GetResource(20010);
			oNode.SetPropertyValue(sSiTypeProperty, sNewSiType);
			if (bRecursive && !string.IsNullOrEmpty(sOldSiType))
			{
				foreach (var oSubNode in oNode.m_oSubNodes.Where(oSub => oSub.GetPropertyValue(sSiTypeProperty) == sOldSiType).ToList())
				{
					CheckForSiType(oSubNode, sOldSiType, sNewSiType, bLoad, false, true);
				}
			}
		}
	}
}
