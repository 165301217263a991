/*
 * Runs the transformer tool as a hidden local process and then carries out the base
 * physical-connection setup. The command line is the flag string with the port number appended.
 * m_bToolStart keeps the process from being started twice.
 */
using System;
using System.Diagnostics;
using System.Net;
using BRATEZA.PanelConfig.CommunicationCommon;
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.TransformerToolMessages;

namespace BRATEZA.PanelConfig.TransformerToolMessages
{
    public class CTransformerToolPhysicalConnection : CPhysicalConnection
    {
        private string m_sFlags;
        private string m_sToolExe;

        public string ExeFlags
        {
            get { return m_sFlags; }
            // The setter wraps the value, so "X" becomes " -R X -p". Setting it after
            // InitPhysicalConnection discards the port that was appended.
            set { m_sFlags = " -R " + value + " -p"; }
        }

        public string TransformerTool
        {
            get { return m_sToolExe; }
            set { m_sToolExe = value; }
        }

        public CTransformerToolPhysicalConnection(
            CCommunicationHandler oCommunicationHandler,
            string sTypeName,
            IEnvironment oEnv
        )
            : base(oCommunicationHandler, sTypeName, oEnv)
        {
            m_sToolExe = "";
            m_sFlags = " -R -p";
        }

        public override void InitPhysicalConnection(int iPortNumber, IPAddress address)
        {
            try
            {
                if (!m_bToolStart)
                {
                    // The port is appended directly after "-p": the default flags with port 5000
                    // give " -R -p5000".
                    m_sFlags = m_sFlags + iPortNumber.ToString();

                    m_oProcessInfor = new ProcessStartInfo(m_sToolExe, m_sFlags)
                    {
                        WindowStyle = ProcessWindowStyle.Hidden
                    };
                    m_oNewProcess = System.Diagnostics.Process.Start(m_oProcessInfor);
                    m_bToolStart = true;
                }
            }
            catch (Exception)
            {
                // A failed start marks the connection as failed, but the base initialisation below
                // still runs.
                m_bConnectionFailed = true;
                m_bToolStart = false;
            }
            base.InitPhysicalConnection(iPortNumber, address);
        }

    }
}
