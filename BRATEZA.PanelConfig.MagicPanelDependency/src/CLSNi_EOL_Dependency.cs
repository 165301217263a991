/*
 * Handles two-wire end-of-line elements on LSN modules. It creates the sub-node lists before
 * addition and sets a flag property on the grandparent node to ST_YES after addition. It overrides
 * position control outside LSN_TTAP mode and lets CEOLElements adjust the base insert position.
 */
using BRATEZA.PanelConfig.Common;
using System.Windows.Forms;
using BRATEZA.PanelConfig.MagicPanelDataObjects;

namespace BRATEZA.PanelConfig.MagicPanelDependency
{
    public class CLSNi_EOL_Dependency : CSensorDependency
    {
        CEOLElements m_oEOLElements;
        public CLSNi_EOL_Dependency(IEnvironment oEnv) : base(oEnv)
        {
            m_oEOLElements = new CEOLElements(oEnv);
        }       

        public override bool OnBeforeAddition(IConfigurationNode oNewAddedNode)
        {
            oNewAddedNode.CreateSubNodeLists();
            return base.OnBeforeAddition(oNewAddedNode);
        }

        public override bool OnAfterAddition(IConfigurationNode oNewAddedNode, TreeNode oNewAddedTreeNode, DragDropEffects oDragDropEffects)
        {
            // The grandparent is used as the LSN node; only it is null-checked, so the added node
            // must already have a parent.
            IConfigurationNode oLSN = oNewAddedNode.m_oParent.m_oParent;
            if (oLSN!=null)
            {
                oLSN.SetPropertyValue(m_oEnv.GetResource(90919), "ST_YES");
            }
            return base.OnAfterAddition(oNewAddedNode, oNewAddedTreeNode, oDragDropEffects);
        }

        /// <summary>
        /// Same rule as for the four-wire element: overridden only when an LSNMODULES node is found
        /// and its mode isn't LSN_TTAP.
        /// </summary>
        public override bool IsPositionControlOverriden(bool bMaintainInsertPosition, IConfigurationNode oBelowNode, IConfigurationNode oAddedNode)
        {
            bool bOverriden = false;
            CTreeNodeLSNModule oLSNModuleNode = (CTreeNodeLSNModule)m_oHelperClass.SetSelectedPPTypeNode(oBelowNode, "LSNMODULES");
            if (oLSNModuleNode != null)
            {
                if (oLSNModuleNode.Mode != "LSN_TTAP")
                {
                    bOverriden = true;
                }
                else
                {
                    bOverriden = false;
                }
            }
            return bOverriden;
        }

        /// <summary>
        /// Unlike the four-wire element, there is no loop-topology check here; the EOL2W rule
        /// adjusts the base result in every case.
        /// </summary>
        public override int AdjustInsertPosition(int iSpecifiedPosition, bool bMaintainInsertPosition, IConfigurationNode oBelowNode, IConfigurationNode oAddedNode, bool bAdditionOperation, DragDropEffects oDragDropEffects)
        {
            int iInsertPosition = base.AdjustInsertPosition(iSpecifiedPosition, bMaintainInsertPosition, oBelowNode, oAddedNode, bAdditionOperation, oDragDropEffects);
            m_oEOLElements.GetInsertPositionForEOL2W(oBelowNode,ref iInsertPosition);
            return iInsertPosition;
        }
    }
}
