/*
 * Builds the transfer tool link's table of message processors and the rules that sort its reply
 * statuses. CreateSpecificObjects creates one processor per message code and files it in
 * m_oSubMessageHandlers under the string of a CMessageType built from that code.
 * CTransferToolEnums, set in the constructor, decides which status bytes mean done, still working
 * or failed.
 */
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.CommunicationCommon;

namespace BRATEZA.PanelConfig.TransferToolMessages
{
	/// <summary>
	/// The message side of the link to the panel (transfer tool messages): registers a processor
	/// for each message type under the string of its number (MessageTypes) and accepts the reply
	/// statuses of StatusTypeEnums.
	/// </summary>
	public class CConnectionTypeProcessorTransferTool : CConnectionTypeProcessor
	{
		public CConnectionTypeProcessorTransferTool(CCommunicationHandler oCommunicationHandler, string sTypeName, IEnvironment oEnv)
			: base(oCommunicationHandler, sTypeName, oEnv)
		{
			EnumsObject = new CTransferToolEnums();
		}

		public override void CreateSpecificObjects()
		{
			Add(MessageTypes.Disconnect, (oType) => new CDisconnectMessage(this, oType, m_oEnv));
			Add(MessageTypes.Login, (oType) => new CLoginMessageProcessor(this, oType, m_oEnv));
			Add(MessageTypes.LogOut, (oType) => new CLogoutMessage(this, oType, m_oEnv));
			Add(MessageTypes.Notify, (oType) => new CDownloadConfig(this, oType, m_oEnv));
			Add(MessageTypes.GetConfig, (oType) => new CUploadConfig(this, oType, m_oEnv));
			Add(MessageTypes.Reset, (oType) => new CRebootMessage(this, oType, m_oEnv));
			// Codes from other enumerations are cast to MessageTypes only so they can pass through
			// Add, which turns them back into a byte.
			Add((MessageTypes)CMessageType.GETPANELINFO, (oType) => new CGetConfigInfo(this, oType, m_oEnv));
			Add(MessageTypes.ParameterAndModules, (oType) => new CGetHistoryInformation(this, oType, m_oEnv));
			Add(MessageTypes.HistoryCount, (oType) => new CGetNoOfHistoryEntries(this, oType, m_oEnv));
			Add(MessageTypes.ActivateSiLocateLed, (oType) => new ActivateSiLocateLedMessageProcessor(this, oType, m_oEnv));
			Add(MessageTypes.SwitchToConfig, (oType) => new CSwitchConfigMsgs(this, oType, m_oEnv));
			Add(MessageTypes.SwitchToFW, (oType) => new CSwitchFirmwareMsgs(this, oType, m_oEnv));
			Add(MessageTypes.ActivateMessage, (oType) => new CActivateMessage(this, oType, m_oEnv));
			Add(MessageTypes.Activate_CM, (oType) => new CActivateCMTemporarily(this, oType, m_oEnv));
			Add(MessageTypes.AuthenticateCM, (oType) => new CAuthenticateCM(this, oType, m_oEnv));
			Add(MessageTypes.UploadSerialNo, (oType) => new CUploadSerialNumber(this, oType, m_oEnv));
			Add(MessageTypes.Abort, (oType) => new CAbortMessage(this, oType, m_oEnv));
			Add(MessageTypes.SwitchImage, (oType) => new CSwitchImage(this, oType, m_oEnv));
			Add(MessageTypes.ReportNodeStateChanges, (oType) => new CReportNodeStateChanges(this, oType, m_oEnv));
			Add((MessageTypes)Common.Domain.TransferToolMessageType.StartRadioScan, (oType) => new StartRadioScanTransferToolMessageProcessor(this, oType, m_oEnv));
			// Sent by number from the tree's context menus (CMagicPanelCommunicationHandler.SendMessageOfType)
			Add(MessageTypes.RESET_TO_NON_MASTER, (oType) => new CTransferToolMessageProcessor(this, oType, m_oEnv));
			// These codes get no processor subclass, so the base CTransferToolMessageProcessor
			// handles them, each with its own instance.
			Add(MessageTypes.EXPORT_BD, (oType) => new CTransferToolMessageProcessor(this, oType, m_oEnv));
			Add(MessageTypes.EXPORT_BD_SE, (oType) => new CTransferToolMessageProcessor(this, oType, m_oEnv));
			Add(MessageTypes.EXPORT_BD_PE, (oType) => new CTransferToolMessageProcessor(this, oType, m_oEnv));
		}

		private void Add(MessageTypes eType, System.Func<CMessageType, CMessageProcessor> oCreate)
		{
			// Example: MessageTypes.Reset (7) becomes new CMessageType(7), and its processor is
			// stored under that object's ToString().
			CMessageType oMessageType = new CMessageType((byte)eType);
			// Each factory runs once here, so one processor object serves every message of its
			// type. Because this is an indexer assignment, a code registered twice keeps only the
			// last processor.
			m_oSubMessageHandlers[oMessageType.ToString()] = oCreate(oMessageType);
		}
	}

	/// <summary>
	/// Reply statuses of the transfer tool link: done (also with a panel-side error text in front
	/// of the data, or staying connected) and still working.
	/// </summary>
	public class CTransferToolEnums : CEnums
	{
		public override bool IsOK(byte iStatus)
		{
			// A LUCA error reply counts as done because the panel did answer. Processors such as
			// CGetConfigInfo read its data after the error parameter and text, using
			// ReplyDataOffsetAfterLucaError.
			return iStatus == (byte)StatusTypeEnums.CMR_OK || iStatus == (byte)StatusTypeEnums.CMR_LUCA_ERROR
				|| iStatus == (byte)StatusTypeEnums.CMR_OK_STAY_CONNECTED;
		}

		public override bool IsContinue(byte iStatus)
		{
			// A reply in progress is neither done nor an error; IsAllOK accepts it alongside the
			// done statuses.
			return iStatus == (byte)StatusTypeEnums.CMR_IN_PROGRESS;
		}

		public override bool IsAllOK(byte iStatus)
		{
			return IsOK(iStatus) || IsContinue(iStatus);
		}

		public override bool IsError(byte iStatus)
		{
			// Any status other than the four named above is an error, for example CMR_ERROR
			// (GD.ERRORSTATUS_UNKNOWN).
			return !IsAllOK(iStatus);
		}
	}
}
