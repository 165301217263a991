/*
 * Adds no behaviour to CToXML; the constructor only forwards the connection processor, message
 * type and environment to the base class, which does all the work.
 */
using System.Windows.Forms;
using BRATEZA.PanelConfig.CommunicationCommon;
using BRATEZA.PanelConfig.Common;

namespace BRATEZA.PanelConfig.TransformerToolMessages
{
    public class CToXMLNet : CToXML
    {
        public CToXMLNet(
            CConnectionTypeProcessor oConnectionTypeProcessor,
            CMessageType oMessageType,
            IEnvironment oEnv
        )
            : base(oConnectionTypeProcessor, oMessageType, oEnv) { }
    }
}
