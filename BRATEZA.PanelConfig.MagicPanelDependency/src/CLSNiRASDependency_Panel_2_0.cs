/*
 * Before a RAS node is added, sets the repeat count on the shared RAS_SENSOR1 default template: 2
 * when the added node is RAS_TPS2 or RAS_TTS2, otherwise 1. The template lives in the environment
 * table, so the value stays until the next addition.
 */
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.Common.Extension;
using System.Windows.Forms;

namespace BRATEZA.PanelConfig.MagicPanelDependency
{
    public class CLSNiRASDependency_Panel_2_0 : CLSNiRASDependency  
    {
        private IDefaultConfigurationNode Sensor1 { get { return m_oEnv.m_oDefaultNodesTable["RAS_SENSOR1"]; } }
        public CLSNiRASDependency_Panel_2_0(IEnvironment Env) : base(Env)
        {
        }
        public override void SetAdditionParameters(IConfigurationNode oNewAddedNode)
        {
            var positionName = oNewAddedNode.GetNodeName();
            Sensor1.m_oDefaultProperties.AddOrUpdate(DefaultProperties.ppNoOfTimes, positionName == "RAS_TPS2" || positionName == "RAS_TTS2" ? "2" : "1");
        }
        public override bool OnBeforeAddition( IConfigurationNode oNewAddedNode)
        {
            // The template is updated before the base handler runs; this override returns true
            // whatever the base returns.
            SetAdditionParameters(oNewAddedNode);
            base.OnBeforeAddition(oNewAddedNode);
            return true;

        }
    }
}
