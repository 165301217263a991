/*
 * After the sensor base addition, the new node's allowed administration properties are updated,
 * and the base result is returned unchanged.
 */
using System.Windows.Forms;
using Ixdalin.BT.RPS.Domain.Schema;
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.Common.Extension;

namespace BRATEZA.PanelConfig.MagicPanelDependency
{
    public class
StrobeDependency : CSensorDependency
    {

        public StrobeDependency(IEnvironment environment) : base(environment)
        {
        }
        public override bool OnAddition(IConfigurationNode oNewAddedNode, TreeNode oNewAddedTreeNode)
        {
            var bRetStatus = base.OnAddition(oNewAddedNode, oNewAddedTreeNode);
            UpdateAllowedAdministrationProperties(oNewAddedNode, true);
            return bRetStatus;
        }
    }
}
