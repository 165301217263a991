/*
 * Sends the transformer tool its shutdown message through the shared message-processor send path,
 * and no parameter list goes with it.
 */
using BRATEZA.PanelConfig.CommunicationCommon;
using BRATEZA.PanelConfig.Common;

namespace BRATEZA.PanelConfig.TransformerToolMessages
{
    public class CApplicationShutDown : CTransformerToolMessageProcessor
    {
        public CApplicationShutDown(
            CConnectionTypeProcessor oConnectionTypeProcessor,
            CMessageType oMessageType,
            IEnvironment oEnv
        )
            : base(oConnectionTypeProcessor, oMessageType, oEnv) { }

        public void SendShutDownMessage()
        {
            // The shutdown message carries no parameters.
            SendMessage(null, false);
        }
    }
}
