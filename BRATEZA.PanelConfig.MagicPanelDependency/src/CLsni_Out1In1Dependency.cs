/*
 * Fills in defaults for a newly added node before the sensor base class handles the addition. It
 * takes two default templates, the port and the switch point, from the environment's default-nodes
 * table, reads each on first use and keeps it for later calls. Each addition applies the port
 * defaults, then the switch-point defaults, then calls the base step.
 */
using System.Windows.Forms;
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.MagicPanelDataObjects;

namespace BRATEZA.PanelConfig.MagicPanelDependency
{
    /// <summary>
    /// Output/input module whose port and switch-point defaults are prepared before the base
    /// addition builds the sub nodes.
    /// </summary>
    public class CLsni_Out1In1Dependency : CSensorDependency
    {
        private CDefaultAdditionParameters m_oDependency;
        private IDefaultConfigurationNode m_Lsni_In8R1_Port;
        private IDefaultConfigurationNode m_oSwitchPoint;

        protected IDefaultConfigurationNode Lsni_In8R1_Port
        {
            get
            {
                // A null table result is not kept, so the next read looks it up again.
                if (m_Lsni_In8R1_Port == null)
                {
                    m_Lsni_In8R1_Port = m_oEnv.m_oDefaultNodesTable["LSNI_IN8R1_PORT"];
                }
                return m_Lsni_In8R1_Port;
            }
        }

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
        public CLsni_Out1In1Dependency(IEnvironment oEnv) : base(oEnv)
        {
            // One helper serves every node this handler adds.
            m_oDependency = new CDefaultAdditionParameters(m_oEnv);
        }
        public override bool OnBeforeAddition(IConfigurationNode oNewAddedNode)
        {
            // Both defaults are applied before the base call, so the base works on the already
            // filled node.
            m_oDependency.SetDefaultAdditionParameters(oNewAddedNode, Lsni_In8R1_Port);
            m_oDependency.SetDefaultAdditionParameters(oNewAddedNode, SwitchPoint);

            return base.OnBeforeAddition(oNewAddedNode);
        }
    }
}
