/*
 * Sends status reports to the CMS and writes a matching line to the messages log. Every report
 * goes through SendStatusMessage as a ushort code from CMSStatusLog followed by a text. Each
 * public method picks the code and text, then builds a log entry from ToString and a resource
 * string, sometimes adding its argument. BinaryFileName returns a fixed key string and is not used
 * in this class.
 */
using System;
using System.Collections;
using BRATEZA.PanelConfig.CommunicationCommon;
using BRATEZA.PanelConfig.Common;

namespace BRATEZA.PanelConfig.CMSIntegration
{
    public class CMSStatusMessages : CCMSMessageHandler
    {
        static public string BinaryFileName
        {
           get
           {
              // The returned text is the same as the property's own name.
              return "BinaryFileName";
           }
        }

        public CMSStatusMessages(CConnectionTypeProcessor oConnectionTypeProcessor, CMessageType oMessageType, IEnvironment oEnv)
            : base(oConnectionTypeProcessor, oMessageType, oEnv)
        {
         }

        /// <summary>
        /// This is the shared send path: a free sequence number is taken, the message is sent, and
        /// the entry is then removed under the same message type and number.
        /// </summary>
        protected void SendStatusMessage(CMSStatusLog oStatusEnum, string sText)
        {
           byte bSeqNum = 0;
           ArrayList oComponents = new ArrayList();
           
           oComponents.Clear();
           // Casting the enum to ushort packs the status code as a 16-bit field before the text.
           oComponents.Add((ushort)oStatusEnum);
           oComponents.Add(sText);
           
           m_oConnectionTypeProcessor.GetFreeSequenceNumber(ref bSeqNum);
           this.SendMessage(oComponents, false, bSeqNum);
           m_oConnectionTypeProcessor.RemoveSentMessage(this.MessageType, bSeqNum);
        }

		public void LogText(string sText)
		{
			// Logging runs only after the send; logging errors are swallowed below.
			SendStatusMessage(CMSStatusLog.CR_LOGTEXT, sText);
			
			try
			{
				m_oCMSMessageHandler.MessagesLog.RecordLog(ToString() + " - " + m_oEnv.GetResource(93642) + " : " + sText);
			}
			catch (Exception)
			{
			}
		}

        public void ConfigDownloaded()
		{
			// Download and upload reports send empty text, and their log lines have no detail.
			SendStatusMessage(CMSStatusLog.CR_CONFIG_DOWNLOADED, "");

			try
			{
				m_oCMSMessageHandler.MessagesLog.RecordLog(ToString() + " - " + m_oEnv.GetResource(93637));
			}
			catch (Exception)
			{
			}

		}

        public void ConfigUploaded()
		{
			SendStatusMessage(CMSStatusLog.CR_CONFIG_UPLOADED, "");

			try
			{
				m_oCMSMessageHandler.MessagesLog.RecordLog(ToString() + " - " + m_oEnv.GetResource(93638));
			}
			catch (Exception)
			{
			}
		}

        public void ConfigSwitched(string sSwitchedTo)
        {
			SendStatusMessage(CMSStatusLog.CR_CONFIG_SWITCHED, sSwitchedTo);

			try
			{
				m_oCMSMessageHandler.MessagesLog.RecordLog(ToString() + " - " + m_oEnv.GetResource(93639) + " : " + sSwitchedTo);
			}
			catch (Exception)
			{
			}
		}

        public void FirmwareDownloaded(string sPathOfFirmware)
        {
           // The firmware path is sent to the CMS but not added to the log line, whereas the
           // switch methods add their argument.
           SendStatusMessage(CMSStatusLog.CR_SOFTWARE_DOWNLOADED, sPathOfFirmware);

			try
			{
				m_oCMSMessageHandler.MessagesLog.RecordLog(ToString() + " - " + m_oEnv.GetResource(93640));
			}
			catch (Exception)
			{
			}
		}

        public void FirmwareSwithced(string sSwitchedTo)
        {
			SendStatusMessage(CMSStatusLog.CR_SOFTWARE_SWITCHED, sSwitchedTo);

			try
			{
				m_oCMSMessageHandler.MessagesLog.RecordLog(ToString() + " - " + m_oEnv.GetResource(93641) + " : " + sSwitchedTo);
			}
			catch (Exception)
			{
			}
        }

		/// <summary>
		/// This resource text starts every log entry the class writes.
		/// </summary>
		public override string ToString()
		{
			return m_oEnv.GetResource(93631);
		}
    }
}
