/*
 * Prepares additions of LSNI relay nodes by rewriting shared default templates. The LV relay port
 * count becomes 1 for LSNI_RELAY1, LSNI_RELAY1_D and LSNI_IN8R1, and 8 for any other node, and the
 * IN8R1 port template gets default addition parameters. Both template nodes are looked up lazily
 * and cached. When Dummy is set, only the templates are updated and the base pre-addition is
 * skipped.
 */
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.Common.Extension;
using BRATEZA.PanelConfig.MagicPanelDataObjects;

namespace BRATEZA.PanelConfig.MagicPanelDependency
{
    public class CLsnIRelay1Dependency : CSensorDependency
    {
        private bool m_bDummy;
        private CDefaultAdditionParameters m_oDependency;
        private IDefaultConfigurationNode m_LVRelay;
        private IDefaultConfigurationNode m_oLsniIn8R1Port;

        public bool Dummy { set { m_bDummy = value; } }
        protected IDefaultConfigurationNode LVRelay
        {
            get
            {
                if (m_LVRelay == null)
                {
                    m_LVRelay = m_oEnv.m_oDefaultNodesTable["RELAY_PORT_LV"];
                }
                return m_LVRelay;
            }
        }
        protected IDefaultConfigurationNode LsniIn8R1Port
        {
            get
            {
                if (m_oLsniIn8R1Port == null)
                {
                    m_oLsniIn8R1Port = m_oEnv.m_oDefaultNodesTable["LSNI_IN8R1_PORT"];
                }
                return m_oLsniIn8R1Port;
            }
        }
        public CLsnIRelay1Dependency(IEnvironment oEnv) : base(oEnv)
        {
            m_oLsniIn8R1Port = null;
            m_LVRelay = null;
            m_bDummy = false;
            m_oDependency = new CDefaultAdditionParameters(m_oEnv);
        }
        /// <summary>
        /// DisplayNameComputed is cleared before the base load runs, and the base result is
        /// replaced by true.
        /// </summary>
        public override bool OnLoadFromSavedFile(IConfigurationNode oCurrentNode)
        {
            // To keep the original node name and display name as it was.
            oCurrentNode.DisplayNameComputed = false;

            base.OnLoadFromSavedFile(oCurrentNode);
            return true;
        }
        /// <summary>
        /// Virtual so subclasses can change which templates are rewritten; it runs on every
        /// addition, dummy ones included.
        /// </summary>
        public virtual void SetAdditionParameters(IConfigurationNode oNewAddedNode)
        {
            var oTreeNode = oNewAddedNode.GetNodeName();
            LVRelay.m_oDefaultProperties.AddOrUpdate(DefaultProperties.ppNoOfTimes, oTreeNode is "LSNI_RELAY1" or "LSNI_RELAY1_D" or "LSNI_IN8R1" ? "1" : "8");
            m_oDependency.SetDefaultAdditionParameters(oNewAddedNode, LsniIn8R1Port);

        }

        public override bool OnBeforeAddition( IConfigurationNode oNewAddedNode)
        {
            SetAdditionParameters(oNewAddedNode);
            if (!m_bDummy)
            {
                base.OnBeforeAddition(oNewAddedNode);
            }
            return true;
        }
        
    }
}
