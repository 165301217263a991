using System.Collections;
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.CommunicationCommon;
using BRATEZA.PanelConfig.MagicPanelDataObjects;

namespace BRATEZA.PanelConfig.TransferToolMessages
{
	/// <summary>
	/// Asks a panel for the information of its configuration (CMessageType.GETPANELINFO), after a
	/// login and after a configuration transfer. The reply carries the version of the configuration
	/// the panel holds, which is stored on the panel node.
	/// </summary>
	public class CGetConfigInfo : CTransferToolMessageProcessor
	{
		/// <summary>The request is part of a configuration upload</summary>
		public bool UpLoadProcessing { get; set; }

		/// <summary>Store the reported version on the panel node</summary>
		public bool UpdateConfigNode { get; set; }

		public CGetConfigInfo(CConnectionTypeProcessor oConnectionTypeProcessor, CMessageType oMessageType, IEnvironment oEnv)
			: base(oConnectionTypeProcessor, oMessageType, oEnv)
		{
			UpdateConfigNode = true;
		}

		/// <summary>
		/// Sends the request for the panel; without a panel, for the panel the link is logged in to.
		/// </summary>
		public void SendGetConfigMsgForStore(CTreeNodePanel oPanel)
		{
			ArrayList oParameters = new ArrayList();
			byte iSequenceNumber = 0;
			m_oConnectionTypeProcessor.GetFreeSequenceNumber(ref iSequenceNumber);
			if (oPanel != null)
			{
				oParameters.Add(oPanel.ConnectionPanelNo);
				oParameters.Add(oPanel.ConnectionNetworkNo);
				m_oConnectionTypeProcessor.NodeMsgMap.AddEntry(iSequenceNumber, oPanel);
			}
			else
			{
				oParameters.Add(m_oConnectionTypeProcessor.CommunicationHandler.ConnectedPanel);
				oParameters.Add(m_oConnectionTypeProcessor.CommunicationHandler.ConnectedNetwork);
				m_oConnectionTypeProcessor.NodeMsgMap.RemoveEntry(iSequenceNumber);
			}
			SendMessage(oParameters, false, iSequenceNumber);
		}

		protected override bool ProcessREPLY(CMessageRules oMessageRules)
		{
			bool bRet = base.ProcessREPLY(oMessageRules);
			if (bRet && oMessageRules.MessageObject.StatusType != CMessage.PROCESSING)
			{
				string sConfigurationVersion = "";
				oMessageRules.GetString(ref sConfigurationVersion, ReplyDataOffsetAfterLucaError(oMessageRules));
				CTreeNodePanel oPanel = (oMessageRules.ScopeOfMessage ?? m_oConnectionTypeProcessor.CommunicationHandler.PanelConnectedTo) as CTreeNodePanel;
				if (UpdateConfigNode && oPanel != null)
				{
					oPanel.ConfigurationDetails.ConfigurationVersion = sConfigurationVersion;
				}
				m_oConnectionTypeProcessor.NodeMsgMap.RemoveEntry(oMessageRules.MessageObject.MessageHeader.SequenceNumber);
				if (OnSuccessDelegate != null)
				{
					OnSuccessDelegate(this, sConfigurationVersion);
				}
			}
			return bRet;
		}
	}
}
