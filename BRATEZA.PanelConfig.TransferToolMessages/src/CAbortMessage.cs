/*
 * Sends an abort command with no payload, reserving no sequence number and registering no node,
 * and answers any error reply with 0 without calling the base or an error callback.
 */
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.CommunicationCommon;

namespace BRATEZA.PanelConfig.TransferToolMessages {
    public class CAbortMessage : CTransferToolMessageProcessor {
        public CAbortMessage(CConnectionTypeProcessor oConnectionTypeProcessor, CMessageType oMessageType, IEnvironment oEnv)
            : base(oConnectionTypeProcessor, oMessageType, oEnv) {
        }

        public void SendAbortCommand() {
            SendMessage(null, false);
        }

        protected override byte ProcessERROR(CMessageRules oMessageRules) {
            return 0;
        }
    }
}
