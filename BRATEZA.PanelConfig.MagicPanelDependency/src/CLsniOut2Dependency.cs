/*
 * Prepares newly added output nodes. Before the base addition handler runs,
 * SetDefaultAdditionParameters sets ppNoOfTimes on the shared SWITCHPOINT default node, 2 for
 * LSNI_OUT2 and LSNI_OUT2_D and 8 for any other name. It then fills the new node's parameters from
 * the LSNI_IN8R1_PORT default node through CDefaultAdditionParameters. Both default nodes are
 * fetched from the environment's table on first use and cached in fields.
 */
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.Common.Extension;

namespace BRATEZA.PanelConfig.MagicPanelDependency
{
    public class CLsniOut2Dependency : CSensorDependency
    {
        private CDefaultAdditionParameters m_oDependency;
        private IDefaultConfigurationNode m_oSwitchPoint;
        private IDefaultConfigurationNode m_oLsniIn8R1Port;

        protected IDefaultConfigurationNode SwitchPoint
        {
            get 
            {
                if (m_oSwitchPoint == null)
                {
                    m_oSwitchPoint = m_oEnv.m_oDefaultNodesTable["SWITCHPOINT"];
                }
                return m_oSwitchPoint;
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

        public CLsniOut2Dependency(IEnvironment oEnv)
            : base(oEnv)
        {
            m_oLsniIn8R1Port = null; 
            m_oSwitchPoint = null;
            m_oDependency = new CDefaultAdditionParameters(m_oEnv);
        }

        public virtual void SetDefaultAdditionParameters(IConfigurationNode oNewAddedNode)
        {
            string sNodeName = oNewAddedNode.GetNodeName();
            // The value is written to the shared default node, so it stays in place for later
            // additions until the next call overwrites it.
            SwitchPoint.m_oDefaultProperties.AddOrUpdate(DefaultProperties.ppNoOfTimes, (sNodeName == "LSNI_OUT2" || sNodeName == "LSNI_OUT2_D") ? "2" : "8");
            m_oDependency.SetDefaultAdditionParameters(oNewAddedNode, LsniIn8R1Port);
        }

        public override bool OnBeforeAddition(IConfigurationNode oNewAddedNode)
        {
            // Defaults are applied before the base handler runs, and the base result is ignored in
            // favour of always returning true.
            SetDefaultAdditionParameters(oNewAddedNode);
            base.OnBeforeAddition(oNewAddedNode);
            return true;
        }
    }
}
