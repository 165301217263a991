/*
 * Adds nothing to CToBinary: the constructor passes the connection processor, message type and
 * environment straight to the base class, so all behaviour comes from there.
 */
using BRATEZA.PanelConfig.CommunicationCommon;
using BRATEZA.PanelConfig.Common;

namespace BRATEZA.PanelConfig.TransformerToolMessages
{
    public class CToBinaryNet : CToBinary
    {
        public CToBinaryNet(
            CConnectionTypeProcessor oConnectionTypeProcessor,
            CMessageType oMessageType,
            IEnvironment oEnv
        )
            : base(oConnectionTypeProcessor, oMessageType, oEnv) { }
    }
}
