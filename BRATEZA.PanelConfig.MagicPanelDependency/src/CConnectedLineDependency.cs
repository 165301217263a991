/*
 * Adjusts the generic node dependency for connected-line nodes. A newly added node gets
 * double-click turned off, and every font refresh ends by greying the linked tree node's text.
 * That includes the refresh done before each display-name update.
 */
using BRATEZA.PanelConfig.Common;
using System.Windows.Forms;
using BRATEZA.PanelConfig.MagicPanelDataObjects;

namespace BRATEZA.PanelConfig.MagicPanelDependency
{
    public class CConnectedLineDependency:CNodeDependency
    {
        public CConnectedLineDependency(IEnvironment oEnv) : base(oEnv)
        {

        }
        public override bool OnAddition(IConfigurationNode oNewAddedNode, TreeNode oNewAddedTreeNode)
        {
            oNewAddedNode.DoubleClickAllowed = false;
            return base.OnAddition(oNewAddedNode, oNewAddedTreeNode);
        }
        public override void SetFont(IConfigurationNode oNodeInQuestion, bool bResetTextFiled)
        {
            // The base font is applied first, so the gray fore colour set below overrides whatever
            // colour the base chose; a node with no linked tree node gets no colour change.
            base.SetFont(oNodeInQuestion, bResetTextFiled);
            if (oNodeInQuestion.LinkedTreeNode != null)
            {
                oNodeInQuestion.LinkedTreeNode.ForeColor = System.Drawing.Color.Gray;
            }
        }

        public override bool UpdateDisplayNameOfNode(IConfigurationNode oCurrentNode, TreeNode oCurrentTreeNode)
        {
            SetFont(oCurrentNode, false);
            return base.UpdateDisplayNameOfNode(oCurrentNode, oCurrentTreeNode);
        }

    }
}
