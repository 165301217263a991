/*
 * Collects the configuration nodes behind every checked item of a WinForms tree view into one
 * list. GatherNodesToProcess walks each root, and ProcessTreeNode recurses depth-first, adding a
 * node before its children. The list is never cleared, so calling again appends the same nodes
 * again.
 */
using System.Collections;
using System.Windows.Forms;

using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.MagicPanelDependency;

namespace BRATEZA.PanelConfig.ConfigControl
{
    public class CMultipleConfigOperationsHelper
    {
        private IEnvironment m_oEnv = null;

        private CCommonlyUsedResources m_oCommonResources = null;

        private ArrayList m_oNodesToProcess = null;

        public System.Collections.ArrayList NodesToProcess
        {
            get { return m_oNodesToProcess;}
        }
        public CMultipleConfigOperationsHelper(IEnvironment oEnv)
        {
            m_oEnv = oEnv;
            m_oNodesToProcess = new System.Collections.ArrayList();
            m_oCommonResources = CCommonlyUsedResources.GetInstance(oEnv);
        }

        protected void ProcessTreeNode(TreeNode oNode, System.Collections.ArrayList oList)
        {
            if (true == oNode.Checked)
            {
                // The cast uses "as", so a checked node whose Tag is not an IConfigurationNode
                // adds null.
                oList.Add(oNode.Tag as IConfigurationNode);
            }

            if (null != oNode.Nodes && oNode.Nodes.Count > 0)
            {
                foreach (TreeNode oSubTree in oNode.Nodes)
                {
                    // Children are visited even when their parent is unchecked, so a checked leaf
                    // is still collected.
                    ProcessTreeNode(oSubTree, oList);
                }
            }
        }
        
        public void GatherNodesToProcess(TreeView oTreeView)
        {
            foreach (TreeNode oNode in oTreeView.Nodes)
            {
                ProcessTreeNode(oNode, m_oNodesToProcess);
            }
        }
    }
}
