using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.Common.Domain.Dependency;
using System.Windows.Forms;

namespace  BRATEZA.PanelConfig.MagicPanelDependency
{
    /// <summary>
    /// This is the class that handles custom logic for the panel CFullon
    /// </summary>
    public class CFullonDependency : SounderDependency
    {
        /// <summary>
        /// Creates and deletes voice sounder mappings for standalone voice nodes.
        /// </summary>
        CVoiceSounderMappingRelated m_oVoiceMapping ;
        /// <summary>
        /// Constructor of CFullonDependency
        /// </summary>
        /// <param name="oEnv">The environment</param>
        public CFullonDependency(IEnvironment oEnv)
            : base(oEnv)
        {
            m_oVoiceMapping = new CVoiceSounderMappingRelated(this.m_oEnv);
        }
        /// <summary>
        /// Will be called when MagicPanel has to update tool tip of a node;
        /// </summary>
        /// <param name="oCurrentNode">The node whose tool tip is updated</param>
        /// <returns>The result of the base update</returns>
        public override bool OnUpdateOfToolTip(IConfigurationNode oCurrentNode)
        {
            bool bOk = base.OnUpdateOfToolTip(oCurrentNode);

            // The standalone mode line is appended only for panel version 2.7 and above; older
            // panels show the base tooltip alone.
            if (this.m_oEnv.IsPanel_2_7_And_Above)  // Combined check for panel version 2.7 and above FULLON Voice feature
            {
                // Resource 91403 names the property to read and resource 94414 gives its label,
                // giving a line such as "label : value".
                string sStandAloneMode = oCurrentNode.GetPropertyValue(this.m_oEnv.GetResource(91403));

                oCurrentNode.m_sToolTip += "\n" + this.m_oEnv.GetResource(94414) + " : " + sStandAloneMode;
            }
            return bOk;
        }

        /// <summary>
        /// Will be called when an addition has taken place.
        /// </summary>
        /// <param name="oNewAddedNode">The node which was added to the parent</param>
        /// <param name="oNewAddedTreeNode">The tree node which is linked to the newly added node</param>
        /// <returns>True</returns>
        public override bool OnAddition(IConfigurationNode oNewAddedNode, TreeNode oNewAddedTreeNode)
        {
            // The mapping is created only on 2.8 panels and above, and only for
            // FULLEON_STANDALONE_V; the base addition always runs afterwards.
            if (this.m_oEnv.IsPanel_2_8_And_Above && oNewAddedNode.GetNodeName() == "FULLEON_STANDALONE_V")
            {
                this.m_oVoiceMapping.CreateVoiceSounderMapping(oNewAddedNode);
            }
            base.OnAddition(oNewAddedNode, oNewAddedTreeNode);
            return true;
        }
        /// <summary>
        /// This will be called when a node is going to be deleted. Based on the return value, 
        /// the node and its children will get deleted.
        /// </summary>
        /// <param name="oNodeToBeDeleted">Current node which is being deleted</param>
        /// <param name="oTreeNodeToBeDeleted">Current TreeNode which is being deleted</param>
        /// <returns>True</returns>
        public override bool OnDeletion(IConfigurationNode oNodeToBeDeleted, TreeNode oTreeNodeToBeDeleted)
        {
            // The mapping is removed before the base deletion, while the node is still in the
            // tree.
            if (this.m_oEnv.IsPanel_2_8_And_Above && oNodeToBeDeleted.GetNodeName() == "FULLEON_STANDALONE_V")
            {
                this.m_oVoiceMapping.CheckAndDeleteVoiceSounderMapping(oNodeToBeDeleted);
            }
            base.OnDeletion(oNodeToBeDeleted, oTreeNodeToBeDeleted);
            // True is always returned, so deletion is never blocked here, whatever the base
            // returns.
            return true;
        }
    }  

}
