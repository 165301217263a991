namespace BRATEZA.PanelConfig.TransferToolMessages
{
	using System;
	using BRATEZA.PanelConfig.MagicPanelConstants;
	using BRATEZA.PanelConfig.MagicPanelDataObjects;
	using BRATEZA.PanelConfig.Common;
	using BRATEZA.PanelConfig.MagicPanelDependency;
	using BRATEZA.PanelConfig.CommunicationCommon;
	using System.Collections;
	using System.Data;
	using System.Windows.Forms;


	/// <summary>
	/// Base for transfer messages whose panel errors can be collected as texts instead of being
	/// reported one at a time.
	/// </summary>
	public abstract class CSilentModeMsgProcessor : CTransferToolMessageProcessor
	{
		/// <summary>
		/// completion status of the last message transaction
		/// </summary>
		protected MessageProcessorCompletionStatus m_eCompletetionStatus;

		/// <summary>
		/// containing all the error messages returned by the panel - incase of StoreCommunicationErrors is true
		/// </summary>
		protected ArrayList m_oErrorMessages; 
 
		/// <summary>
		/// if true, error processing happening in silent mode
		/// </summary>
		protected bool m_bSilentMode = false;

		/// <summary>
		/// member to store any generated information
		/// </summary>
		protected SortedList m_oInfoStore = new SortedList();

		/// <summary>
		/// configuration node in question
		/// </summary>
		protected IConfigurationNode m_oNodeInQuestion = null;

		/// <summary>
		/// stores communication error status
		/// </summary>
		protected bool m_bStoreCommunicationErrors = false;


		public CSilentModeMsgProcessor(CConnectionTypeProcessor oConnectionTypeProcessor, CMessageType oMessageType, IEnvironment oEnv) : base(oConnectionTypeProcessor, oMessageType, oEnv) 
		{
			// building the error message store
			m_oErrorMessages = new ArrayList();
		}

		#region Properties

		/// <summary>
		/// completion status of the last message transaction
		/// </summary>
		internal MessageProcessorCompletionStatus Status
		{
			get {return m_eCompletetionStatus;}
			set	{m_eCompletetionStatus =	value;}
		}

		public ArrayList ErrorMessages
		{
			get { return m_oErrorMessages; }
		}

		public bool SilentMode
		{
			get { return m_bSilentMode; }
			set { m_bSilentMode = value; }
		}
		
		public bool StoreCommunicationErrors
		{
			get { return m_bStoreCommunicationErrors; }
			set { m_bStoreCommunicationErrors = value; }
		}

		#endregion

		#region methods

		/// <summary>
		/// Cleans up all message objects for which is was not possible to send them (e.g. IP problem)
		/// </summary>
		public virtual bool CancelFunction(CTreeNodePanel oPanel, IConfigurationNode oNodeInQuestion, byte iSequenceNumber)
		{
			// Remove all sent messages from list with failed communication
			m_oConnectionTypeProcessor.NodeMsgMap.RemoveEntry(iSequenceNumber);
			// The node map entry is removed before the sent message, and the result of the
			// sent-message removal is what gets returned.
			return m_oConnectionTypeProcessor.RemoveSentMessage(MessageType,iSequenceNumber);
		}

		/// <summary>
		/// With StoreCommunicationErrors off, the error is passed to OnErrorDelegate and handled by
		/// the base class as usual.
		/// </summary>
		protected override byte ProcessERROR(CMessageRules oMessageRules)
		{
			if (m_bStoreCommunicationErrors == false)
			{
				if (OnErrorDelegate != null)
				{
					OnErrorDelegate(this, oMessageRules.MessageObject.StatusType, null);
				}
				return base.ProcessERROR(oMessageRules);
			}

			byte iErrorCode = oMessageRules.MessageObject.StatusType;
			string sErrorText = "";
			int iAppErrorSeq = ReplyDataOffset();

			bool bSprintf = false;
			// When no text is known for the code, only an application error is read from the reply
			// data: a signed short parameter first, then the text, in that order.
			if(!GetErrorString(ref sErrorText, ref bSprintf, iErrorCode))
			{
				if (iErrorCode == GD.ERRORSTATUS_APPLICATION)
				{
					short iAppErrorParam = 0;
					sErrorText = "";
					
					iAppErrorSeq = oMessageRules.GetSignedShort(ref iAppErrorParam,iAppErrorSeq);
					iAppErrorSeq = oMessageRules.GetString(ref sErrorText,iAppErrorSeq);
				}
				else
				{
					// should never happen
					iErrorCode = GD.ERRORSTATUS_UNKNOWN;
					// An unknown status falls back to the base error handling, and the value
					// assigned just before it is not what is returned.
					return base.ProcessERROR(oMessageRules);
				}
			}

			ErrorMessages.Add(sErrorText);
			// The collected text is reported as an unsuccessful completion (status and node in
			// question); with no success delegate to take it, the list is emptied and trimmed so
			// texts do not build up.
			if (OnSuccessDelegate != null)
				OnSuccessDelegate(this, new object[] { MessageProcessorCompletionStatus.UNSUCESSFULL_WITH_ERRORS, m_oNodeInQuestion });
			else
			{
				ErrorMessages.Clear();
				ErrorMessages.TrimToSize();
			}
			return iErrorCode;
		}

		/// <summary>
		/// Returns the info stored for the given sequence number, or null
		/// </summary>
		public object GetInfo(byte bySeqNum)
		{
			if (m_oInfoStore.Contains(bySeqNum))
				return m_oInfoStore[bySeqNum];
			else
				return null;
		}

		/// <summary>
		/// Sets the info for a sequence number, replacing any existing value.
		/// </summary>
		protected void SetInfo(byte bySeqNum, object oInfo)
		{
			if (m_oInfoStore.Contains(bySeqNum))
				m_oInfoStore[bySeqNum] = oInfo;
			else
				m_oInfoStore.Add(bySeqNum, oInfo);
		}

		/// <summary>
		/// Delete the info form SortedList
		/// </summary>
		public bool DeleteInfo(byte bySeqNum)
		{
			if (m_oInfoStore.Contains(bySeqNum))
			{
				m_oInfoStore.Remove(bySeqNum);
				return true;
			}
			else
				return false;
		}

		#endregion
	}//class CSilentModeMsgProcessor
}//namespace BRATEZA.PanelConfig.TransferToolMessages
