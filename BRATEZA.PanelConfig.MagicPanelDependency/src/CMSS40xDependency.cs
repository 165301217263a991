/*
 * Sensor dependency whose node-addition handling also updates the new node's allowed
 * administration properties.
 */
using BRATEZA.PanelConfig.Common;
using System.Windows.Forms;

namespace BRATEZA.PanelConfig.MagicPanelDependency
{
	public class CMSS40xDependency : CSensorDependency
	{
		public CMSS40xDependency(BRATEZA.PanelConfig.Common.CEnvironmentClass oEnv)
			: base(oEnv)
		{
		}

		public override bool OnAddition(BRATEZA.PanelConfig.Common.CTreeNode oNewAddedNode, TreeNode oNewAddedTreeNode)
		{
			bool blReturnValue = base.OnAddition(oNewAddedNode, oNewAddedTreeNode);
			// Runs after the base addition handling; the base result is returned unchanged.
			UpdateAllowedAdministrationProperties(oNewAddedNode, true);
			return blReturnValue;
		}
	}
}
