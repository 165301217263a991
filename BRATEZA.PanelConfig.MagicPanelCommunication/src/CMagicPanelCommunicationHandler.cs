using System.Collections;
using System.IO;
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.CommunicationCommon;
using BRATEZA.PanelConfig.MagicPanelDataObjects;
using BRATEZA.PanelConfig.TransferToolMessages;

namespace BRATEZA.PanelConfig.MagicPanelCommunication
{
	/// <summary>
	/// The link to the panel: the TCP physical connection and the transfer tool connection type
	/// processor with its message processors, both under MessageHandlerTypes.TransferTool. The
	/// environment keeps it under its name (CEnvironmentClassKeys.CommunicationObject).
	/// </summary>
	public partial class CMagicPanelCommunicationHandler : CCommunicationHandler
	{
		/// <summary>Temporary folder of the communication files (the user's temp folder)</summary>
		public static string TempFolderName
		{
			get { return Path.GetTempPath(); }
		}

		public CMagicPanelCommunicationHandler(IEnvironment oEnv, double iDuration, string sName)
			: base(oEnv, iDuration, sName)
		{
			m_sTempPath = TempFolderName;
		}

		public override void CreateAllObjects()
		{
			m_oPhysicalConnection[MessageHandlerTypes.TransferTool] = new CPhysicalConnection(this, MessageHandlerTypes.TransferTool, m_oEnv);
			m_oConnentionTypeProcessors[MessageHandlerTypes.TransferTool] = new CConnectionTypeProcessorTransferTool(this, MessageHandlerTypes.TransferTool, m_oEnv)
			{
				TempPath = m_sTempPath
			};
		}

		/// <summary>
		/// Sends a message of this type for the node to the panel (without a panel, to the one the
		/// link is logged in to): panel number, network number. False when the link has no
		/// processor for the type or the message could not be sent.
		/// </summary>
		public bool SendMessageOfType(IConfigurationNode oPanel, object oNode, int iMessageType)
		{
			CConnectionTypeProcessor oProcessor = GetConnectionTypeProcessor(MessageHandlerTypes.TransferTool);
			CMessageProcessor oMessageProcessor = oProcessor?.GetMessageProcessor(iMessageType.ToString());
			if (oMessageProcessor == null)
			{
				return false;
			}
			CTreeNodePanel oTarget = (oPanel ?? PanelConnectedTo) as CTreeNodePanel;
			ArrayList oParameters = new ArrayList();
			oParameters.Add(oTarget != null ? oTarget.ConnectionPanelNo : ConnectedPanel);
			oParameters.Add(oTarget != null ? oTarget.ConnectionNetworkNo : ConnectedNetwork);
			byte iSequenceNumber = 0;
			oProcessor.GetFreeSequenceNumber(ref iSequenceNumber);
			oProcessor.NodeMsgMap.AddEntry(iSequenceNumber, oNode as IConfigurationNode);
			return oMessageProcessor.SendMessage(oParameters, false, iSequenceNumber);
		}
	}
}
