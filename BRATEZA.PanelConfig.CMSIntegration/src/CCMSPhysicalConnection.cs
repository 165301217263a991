/*
 * Connection for the CMS tool that clears the failed flag and marks a tool start each time it is
 * initialised, then opens the connection through the base class with the given port and address.
 */
using System.Net;
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.CommunicationCommon;

namespace BRATEZA.PanelConfig.CMSIntegration
{

    public class CCMSPhysicalConnection : CPhysicalConnection
    {
        public CCMSPhysicalConnection(CCommunicationHandler oCommunicationHandler, string sTypeName, IEnvironment oEnv)
            : base(oCommunicationHandler, sTypeName, oEnv)
        {
        }

        #region Public functions
        public override void InitPhysicalConnection(int iPortNumber, IPAddress address)
        {
            m_bConnectionFailed = false;
            m_bToolStart = true;
            base.InitPhysicalConnection(iPortNumber, address);
        }
        #endregion
    }
}
