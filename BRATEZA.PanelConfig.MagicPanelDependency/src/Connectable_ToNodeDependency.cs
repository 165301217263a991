/*
 * Keeps a node that refers to a networked panel labelled with that panel's name. CNetworkChecks
 * finds the target from the node's net group and net node properties. On load, the panel node's
 * display name goes into the label property; on display-name updates, it goes into the node and
 * its tree text. When no network node matches, existing values are left alone.
 */
using System.Windows.Forms;
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.MagicPanelDataObjects;

namespace BRATEZA.PanelConfig.MagicPanelDependency
{
    public class Connectable_ToNodeDependency:CNodeDependency
    {
        private CCommonlyUsedResources m_oCommonlyUsedResources;
        private CNetworkChecks m_oNetworkChecks;
        /// <summary>
        /// Created from the environment on first access and then reused, so resource names are
        /// looked up only once per instance.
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

        public Connectable_ToNodeDependency(IEnvironment Env): base(Env)
        {
            this.m_oNetworkChecks = new CNetworkChecks(m_oEnv);
        }
        /// <summary>
        /// The label is written before the base load runs.
        /// </summary>
        public override bool OnLoadFromSavedFile(IConfigurationNode oCurrentNode)
        {

            string sGroup = oCurrentNode.GetPropertyValue(CommonlyUsedResources.NetGroup);
            string sNode = oCurrentNode.GetPropertyValue(CommonlyUsedResources.NetNode);
            CTreeNodeNetwork oNetworkNode = m_oNetworkChecks.GetNetworkNode(sGroup, sNode);
            if (oNetworkNode != null)
            {
                oCurrentNode.SetPropertyValue(CommonlyUsedResources.Label, oNetworkNode.PanelNode.m_sDisplayName);
            }
                return base.OnLoadFromSavedFile(oCurrentNode);
        }
        public override bool UpdateDisplayNameOfNode(IConfigurationNode oCurrentNode, System.Windows.Forms.TreeNode oCurrentTreeNode)
        {
            bool bRetVal = base.UpdateDisplayNameOfNode(oCurrentNode, oCurrentTreeNode);
            string sGroup = oCurrentNode.GetPropertyValue(CommonlyUsedResources.NetGroup);
            string sNode = oCurrentNode.GetPropertyValue(CommonlyUsedResources.NetNode);
            CTreeNodeNetwork oNetworkNode = m_oNetworkChecks.GetNetworkNode(sGroup, sNode);
            if (oNetworkNode != null)
            {
                oCurrentNode.m_sDisplayName = oNetworkNode.PanelNode.m_sDisplayName;
                // The tree node is optional; when it is null, only the configuration node is
                // renamed.
                if (oCurrentTreeNode != null)
                {
                    oCurrentTreeNode.Text = oNetworkNode.PanelNode.m_sDisplayName;
                }
            }
            return bRetVal;
        }
    }
}
