using System.Collections;
using System.Windows.Forms;
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.MagicPanelDataObjects;

namespace BRATEZA.PanelConfig.MagicPanelDependency
{
    /// <summary>
    /// Corresponding Dependencies class for Global_Offset_Table object type.
    /// </summary>
    public class Global_Offset_Table_Dependency : CNodeDependency
    {
        private CCommonlyUsedResources m_oCommonlyUsedResources;

        /// <summary>
        /// Gets Common lyUsedResource Instance
        /// </summary>
        public CCommonlyUsedResources CommonlyUsedResources
        {
            get
            {
                if (m_oCommonlyUsedResources == null)
                {
                    m_oCommonlyUsedResources = CCommonlyUsedResources.GetInstance(m_oEnv);
                }
                return m_oCommonlyUsedResources;
            }
        }

        /// <summary>
        /// Constructor to initialise required member variables
        /// </summary>
        /// <param name="oEnv">Environment Interface</param>
        public Global_Offset_Table_Dependency(IEnvironment oEnv): base(oEnv)
        {
        }

        /// <summary>
        /// public override void Dispose()
        /// Clears all the resources used and makes them null for Garbage Collection to free them off
        /// </summary>
        public override void Dispose()
        {
            base.Dispose();
            // Cleared after base disposal; the next access through CommonlyUsedResources fetches
            // the instance again.
            m_oCommonlyUsedResources = null;
        }

        /// <summary>
        /// OnUpdateOfProperties override to update all the FAT nodes once gobal address offset table is updated.
        /// </summary>
        /// <param name="oCurrentNode"></param>
        /// <param name="oCurrentTreeNode"></param>
        /// <param name="oOldProperties"></param>
        /// <returns></returns>
        public override bool OnUpdateOfProperties(IConfigurationNode oCurrentNode, TreeNode oCurrentTreeNode, ArrayList oOldProperties)
        {
            // The FAT nodes are refreshed before the base handler runs, so base processing already
            // sees the new offsets.
            UpdateAllMTSNodesAccordingToGlbAdrOffsetTable(oCurrentNode);
            return base.OnUpdateOfProperties(oCurrentNode, oCurrentTreeNode, oOldProperties);
        }

        /// <summary>
        /// OnLoadFromSavedFile to update all FAT nodes according to the global address offset table.
        /// </summary>
        /// <param name="oCurrentNode"></param>
        /// <returns></returns>
        public override bool OnLoadFromSavedFile(IConfigurationNode oCurrentNode)
        {
            // Loading a file re-applies the offsets, so FAT nodes always match the table's saved
            // values.
            UpdateAllMTSNodesAccordingToGlbAdrOffsetTable(oCurrentNode);
            return base.OnLoadFromSavedFile(oCurrentNode);
        }

        /// <summary>
        /// Update all MTS Nodes when requested
        /// </summary>
        /// <param name="oGlobalAdrNode">Global Address Node for offset value</param>
        private void UpdateAllMTSNodesAccordingToGlbAdrOffsetTable(IConfigurationNode oGlobalAdrNode)
        {
            // Looked up by the "FAT" key and cast directly, so every node this table touches is
            // routed through one shared FAT dependency instance.
            var aMTSNodes = new ArrayList();
            var oFATDependency = (CFATDependency)m_oDependencyManager.GetDependencyObject("FAT");

            // Only the direct children of the FAT_ADMIN node found under the Logical_Grouping
            // ancestor are collected; nested nodes are not visited.
            GetAllMTSNodes(oGlobalAdrNode, aMTSNodes);
            foreach (IConfigurationNode oNode in aMTSNodes)
            {
                // FAT_ADMIN may hold children of other names; only nodes named "FAT" receive the
                // offset values.
                if (oNode.GetNodeName() == "FAT")
                {
                    oFATDependency.SetPropValForMTSNode(oNode, oGlobalAdrNode);
                }
            }
        }

        /// <summary>
        /// Gets all MTS Nodes
        /// </summary>
        /// <param name="oGlobalAdrNode">Global Address Node</param>
        /// <param name="oMTSNodes">All MTS Nodes</param>
        private void GetAllMTSNodes(IConfigurationNode oGlobalAdrNode, ArrayList oMTSNodes)
        {
            // If no Logical_Grouping ancestor holds a FAT_ADMIN node, the list stays empty and the
            // update does nothing.
            if (
                CExtendedHelperClass.SetSelectedTreeNode(oGlobalAdrNode, "Logical_Grouping", true)
                                    .GetNode("FAT_ADMIN") is IConfigurationNode oMtsNodes)
            {
                foreach (IConfigurationNode oNode in oMtsNodes.m_oSubNodes)
                {
                    oMTSNodes.Add(oNode);
                }
            }
        }
    }
}
