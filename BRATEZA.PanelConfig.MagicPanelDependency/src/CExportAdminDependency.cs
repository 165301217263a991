/*
 * Maintains an admin node of exported items. It rebuilds the admin's tooltip from the child counts
 * of its sub-nodes, and it can delete all of its exported-item children, first unlinking them and
 * dumping their exports when asked.
 */
using System;
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.MagicPanelDataObjects;

namespace BRATEZA.PanelConfig.MagicPanelDependency
{
    public class CExportAdminDependency : CNodeDependency
    {
        public CExportAdminDependency(IEnvironment oEnv)
            : base(oEnv)
        {
        }
        public override bool OnUpdateOfToolTip(IConfigurationNode oCurrentNode)
        {
            bool bRetValue = false;
            bRetValue = base.OnUpdateOfToolTip(oCurrentNode);
            String sToolTip = "";

            // Each sub-node with children adds one line; for example, a sub-node displayed as
            // Exports with 3 children adds Exports(3) and a newline. Childless sub-nodes add
            // nothing, and the result replaces any tooltip set by the base call.
            foreach (IConfigurationNode oSubNode in oCurrentNode.m_oSubNodes)
            {
                if (oSubNode.m_oSubNodes != null && oSubNode.m_oSubNodes.Count > 0)
                {
                    sToolTip += (oSubNode.m_sDisplayName + "(" + oSubNode.m_oSubNodes.Count.ToString() + ")\n");
                }
            }
            oCurrentNode.m_sToolTip = sToolTip;
            return bRetValue;
        }

        public void DeletedAllExportedSIs(IConfigurationNode oExportedSiAdmin, bool bConfigDump, bool bPreserveExportsLinking)
        {
            // Child 0 is always the one removed, so the loop relies on DeleteNode lowering
            // m_iNoOfSubNodes each time; every child is cast to CExportedSi.
            while (oExportedSiAdmin.m_iNoOfSubNodes > 0)
            {
                CExportedSi oExportedSi = (CExportedSi)oExportedSiAdmin.GetNode(0);
                if (bConfigDump)
                {
                    // In a config dump the link is cleared on both sides before deletion, and
                    // exports are dumped only when link preservation is requested and at least one
                    // export exists.
                    if (oExportedSi.LinkedNode != null)
                    {
                        oExportedSi.LinkedNode.LinkedNode = null;
                        oExportedSi.LinkedNode = null;
                    }
                    if (bPreserveExportsLinking == true && oExportedSi.ExportedToCount > 0)
                    {
                        oExportedSi.DumpAllExports();
                    }

                }
                this.NodeControl.DeleteNode(oExportedSi);
            }
        }
    }
}
