using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using BRATEZA.PanelConfig.Common;

namespace BRATEZA.PanelConfig.MagicPanelDependency
{
    /// <summary>
    /// This dependency is attached to the line as well as the connection meer nodes. It handles the checks that 
    /// need to be performed like 1 line can have 32 modules and 1 meer can have 8 lines etc
    /// </summary>
    public class CLSNBusNAK100Dependency : CNodeDependency
    {
        /// <summary>
        /// This will have all the nodes that are being added or being in the tree as per the parent
        /// </summary>
        private ArrayList m_oAllNodes;
        private CComAdrRelated m_oComAdrRelated = null;

        protected string T_Tap
        {
            get
            {
                // Same lookup as the FK100 dependency: third entry of the second section of
                // resource 91085, and it throws if the text is shorter.
                return m_oEnv.GetResource(91085).Split(';')[1].Split(',')[2];
            }
        }

        public CLSNBusNAK100Dependency(IEnvironment Env) : base(Env)
        {
            m_oAllNodes = new ArrayList(1);
            m_oComAdrRelated = null;
        }

        #region Public methods

        public override int GetAvailable(IConfigurationNode oBelow, IDefaultConfigurationNode oNodeToAdd, List<IConfigurationNode> oAllNodesOfTheSameType, List<IConfigurationNode> oAllNodesOfTheSameName, ArrayList oAlreadyAddedNodes)
        {
            return CSensorCounter.GetAvailable(oBelow, oNodeToAdd, oAllNodesOfTheSameType, oAllNodesOfTheSameName, oAlreadyAddedNodes);
        }

        public override int GetAvailableForMove(IConfigurationNode oBelow, IConfigurationNode oMovedOrCopiedNode, IDefaultConfigurationNode oNodeToAdd, DragDropEffects oDragDropEffects)
        {
            return CSensorCounter.GetAvailableForMove(oBelow, oMovedOrCopiedNode, oNodeToAdd, oDragDropEffects);
        }

        #endregion

        public override bool OnAddition(IConfigurationNode NewAddedNode, TreeNode NewAddedTreeNode)
        {
            string sParentPanelComType = string.Empty;

            // Base handling runs before the com type is copied, so the value set here is the one
            // left on the node.
            base.OnAddition(NewAddedNode, NewAddedTreeNode);

            //15500 NAK100 Branch Allocation Error: Set the parent panel com type value for NAK100 to avoid communication address deviation
            IConfigurationNode oParentPanel = NewAddedNode.m_oParent.m_oParent;
            if (oParentPanel != null)
                sParentPanelComType = oParentPanel.GetPropertyValue(m_oEnv.GetResource(20044));

            // Without a panel the property is set to an empty string rather than left unchanged,
            // so a new module never keeps a stale com type.
            NewAddedNode.SetPropertyValue(m_oEnv.GetResource(20044), sParentPanelComType);

            // The display name is refreshed after the com type is set, so the text shown reflects
            // the new value.
            UpdateDisplayNameOfNode(NewAddedNode, NewAddedTreeNode);

            return true;
        }

        public override bool OnAfterDeletion(IConfigurationNode oParentCTreeNode)
        {
            if (!m_oEnv.BareMinimumDepencencyExecution)
            {
                IConfigurationNode SelectedPanel = null;
                // SelectedPanel is dereferenced without a null check, so the lookup must find a
                // panel above the deleted node.
                SelectedPanel = m_oExtdHelperClass.SetSelectedPPTypeNode(oParentCTreeNode, "LSNMODULES", true);

                // Addresses are renumbered only when the panel's resource 20080 value is not
                // T_Tap.
                if (!SelectedPanel.IsEqualTo(m_oEnv.GetResource(20080), T_Tap, true))
                {
                    if (m_oComAdrRelated == null)
                    {
                        m_oComAdrRelated = CComAdrRelated.GetInstance();
                    }

                    m_oComAdrRelated.UpdateCommunicationAddress(SelectedPanel, null, m_oEnv);
                }
            }

            return true;
        }
        public override void Dispose()
        {
            base.Dispose();
            if (m_oComAdrRelated != null) 
            {
                m_oComAdrRelated.Dispose();
                m_oComAdrRelated = null;
            }
            // The node list is cleared and dropped here, so the object must not be used after
            // Dispose.
            m_oAllNodes.Clear();
            m_oAllNodes = null;
        }
    }
}
