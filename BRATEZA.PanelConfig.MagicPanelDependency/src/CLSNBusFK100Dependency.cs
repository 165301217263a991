/*
 * Capacity checks for adding or moving nodes are passed straight to CSensorCounter, so this
 * dependency keeps no counting rules of its own. After a deletion, unless bare-minimum dependency
 * execution is on, it finds the enclosing panel-type node for "LSNMODULES". When IsEqualTo reports
 * no match against the tap value, it recomputes communication addresses through a CComAdrRelated
 * helper that is fetched lazily and released in Dispose.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using BRATEZA.PanelConfig.Common;

namespace BRATEZA.PanelConfig.MagicPanelDependency
{
    /// <summary>
    /// This dependency is attached to the line as well as the connection meer nodes in FX and total. It handles the checks that 
    /// need to be performed like 1 line can have 32 modules and 1 meer can have 8 lines etc
    /// </summary>
    public class CLSNBusFK100Dependency : CNodeDependency
    {
        private CComAdrRelated m_oComAdrRelated = null;

        protected string T_Tap
        {
            get
            {
                // Takes the second ';' part of resource 91085, then its third ',' part; fewer
                // parts make the indexing throw.
                return m_oEnv.GetResource(91085).Split(';')[1].Split(',')[2];
            }
        }

        public CLSNBusFK100Dependency(IEnvironment Env)
            : base(Env)
        {
        }

        public override int GetAvailable(IConfigurationNode oBelow, IDefaultConfigurationNode oNodeToAdd, List<IConfigurationNode> oAllNodesOfTheSameType, List<IConfigurationNode> oAllNodesOfTheSameName, ArrayList oAlreadyAddedNodes)
        {
            return CSensorCounter.GetAvailable(oBelow, oNodeToAdd, oAllNodesOfTheSameType, oAllNodesOfTheSameName, oAlreadyAddedNodes);
        }

        public override int GetAvailableForMove(IConfigurationNode oBelow, IConfigurationNode oMovedOrCopiedNode, IDefaultConfigurationNode oNodeToAdd, DragDropEffects oDragDropEffects)
        {
            return CSensorCounter.GetAvailableForMove(oBelow, oMovedOrCopiedNode, oNodeToAdd, oDragDropEffects);
        }

        public override bool OnAfterDeletion(IConfigurationNode oParentCTreeNode)
        {
            if (!m_oEnv.BareMinimumDepencencyExecution)
            {
                IConfigurationNode SelectedPanel = null;
                SelectedPanel = m_oExtdHelperClass.SetSelectedPPTypeNode(oParentCTreeNode, "LSNMODULES", true);

                if (!SelectedPanel.IsEqualTo(m_oEnv.GetResource(20080), T_Tap, true))
                {
                    if (m_oComAdrRelated == null)
                    {
                        // Fetched only on the first qualifying deletion, then reused for later
                        // ones.
                        m_oComAdrRelated = CComAdrRelated.GetInstance();
                    }

                    m_oComAdrRelated.UpdateCommunicationAddress(SelectedPanel, null, m_oEnv);
                }
            }

            // Returns true on every path, whether or not addresses were updated.
            return true;
        }
        public override void Dispose()
        {
            base.Dispose();
            if (m_oComAdrRelated != null)
            {
                m_oComAdrRelated.Dispose();
                // Clearing the field means a deletion after Dispose fetches a fresh instance.
                m_oComAdrRelated = null;
            }
        }
    }
}
