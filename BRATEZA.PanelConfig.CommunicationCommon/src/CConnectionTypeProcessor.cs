using System;
using System.Collections;
using BRATEZA.PanelConfig.Common;

namespace BRATEZA.PanelConfig.CommunicationCommon
{
	/// <summary>
	/// The message side of one link: holds a processor per message type (keyed by the type's
	/// string), hands out sequence numbers, keeps the requests that wait for their reply and
	/// passes each received message to its processor. Its physical connection is the one the
	/// communication handler registered under the same type name.
	/// </summary>
	public abstract class CConnectionTypeProcessor
	{
		protected CCommunicationHandler m_oCommunicationHandler;
		protected string m_sTypeName;
		protected IEnvironment m_oEnv;

		/// <summary>Message processors keyed by the string of their message type</summary>
		protected SortedList m_oSubMessageHandlers;

		/// <summary>The processor that sends the first message of a connection</summary>
		protected CMessageProcessor m_oInitMessageProcessor;

		/// <summary>Requests waiting for their reply, keyed by "type:sequence number"</summary>
		protected SortedList m_oSentMessages;

		protected CNodeMsgNoMap m_oNodeMsgMap;
		protected CEnums m_oEnumsObject;
		protected bool m_bInitOver;
		protected string m_sTempPath;
		protected byte m_iLastSequenceNumber;

		/// <summary>Seconds a request waits for its reply</summary>
		protected int m_iTimeOutInSeconds;

		public CCommunicationHandler CommunicationHandler{get{return m_oCommunicationHandler;}}
		public string TypeName{get{return m_sTypeName;}}
		public CNodeMsgNoMap NodeMsgMap{get{return m_oNodeMsgMap;}}
		public CEnums EnumsObject{get{return m_oEnumsObject;} set{m_oEnumsObject = value;}}
		public bool InitOver{get{return m_bInitOver;} set{m_bInitOver = value;}}
		public string TempPath{get{return m_sTempPath;} set{m_sTempPath = value;}}
		public int TimeOutInSeconds{get{return m_iTimeOutInSeconds;} set{m_iTimeOutInSeconds = value;}}

		/// <summary>The physical connection registered under this type name</summary>
		public CPhysicalConnection PhysicalConnection
		{
			get{return m_oCommunicationHandler.GetPhysicalConnection(m_sTypeName);}
		}

		/// <summary>The configuration window, as the environment holds it</summary>
		public CGenericFrmPanelView GenericFrmPanelView
		{
			get{return m_oEnv.GetObject(CEnvironmentClassKeys.PanelViewKey) as CGenericFrmPanelView;}
		}

		protected CConnectionTypeProcessor(CCommunicationHandler oCommunicationHandler, string sTypeName, IEnvironment oEnv)
		{
			m_oCommunicationHandler = oCommunicationHandler;
			m_sTypeName = sTypeName;
			m_oEnv = oEnv;
			m_oSubMessageHandlers = new SortedList();
			m_oSentMessages = new SortedList();
			m_oNodeMsgMap = new CNodeMsgNoMap();
			m_oEnumsObject = new CEnums();
			m_bInitOver = false;
			m_iLastSequenceNumber = 0;
			m_iTimeOutInSeconds = 60;
			CreateSpecificObjects();
		}

		/// <summary>Creates and registers the message processors of the link.</summary>
		public abstract void CreateSpecificObjects();

		/// <summary>Sends the first message of a connection.</summary>
		public virtual void SendInitMessage()
		{
		}

		/// <summary>Clears the per-connection state when the connection ends.</summary>
		public virtual void Reset()
		{
		}

		public CMessageProcessor GetMessageProcessor(string sMessageType)
		{
			return m_oSubMessageHandlers[sMessageType] as CMessageProcessor;
		}

		/// <summary>
		/// Gives the next sequence number (1..255, then 1 again) that no waiting request uses.
		/// False when all are in use.
		/// </summary>
		public bool GetFreeSequenceNumber(ref byte iSequenceNumber)
		{
			lock(m_oSentMessages)
			{
				for(int i = 0; i < byte.MaxValue; i++)
				{
					m_iLastSequenceNumber = (byte)(m_iLastSequenceNumber % byte.MaxValue + 1);
					if(!IsSequenceNumberInUse(m_iLastSequenceNumber))
					{
						iSequenceNumber = m_iLastSequenceNumber;
						return true;
					}
				}
			}
			return false;
		}

		private bool IsSequenceNumberInUse(byte iSequenceNumber)
		{
			foreach(CSentMessage oSent in m_oSentMessages.Values)
			{
				if(oSent.Message.MessageHeader.SequenceNumber == iSequenceNumber)
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Forgets the request of this type and sequence number. False when none was waiting.
		/// </summary>
		public bool RemoveSentMessage(CMessageType oMessageType, byte iSequenceNumber)
		{
			lock(m_oSentMessages)
			{
				string sKey = SentMessageKey(oMessageType.MessageType, iSequenceNumber);
				if(m_oSentMessages.ContainsKey(sKey))
				{
					m_oSentMessages.Remove(sKey);
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Sends a message of the processor over the physical connection; a request is kept
		/// until its final reply comes or it times out.
		/// </summary>
		public virtual bool SendMessage(CMessageProcessor oProcessor, CMessageObject oMessage)
		{
			CPhysicalConnection oConnection = PhysicalConnection;
			if(oConnection == null)
			{
				return false;
			}
			if(!oMessage.MessageHeader.IsReply)
			{
				lock(m_oSentMessages)
				{
					m_oSentMessages[SentMessageKey(oMessage.MessageHeader.MessageType.MessageType, oMessage.MessageHeader.SequenceNumber)] = new CSentMessage(oProcessor, oMessage);
				}
			}
			oMessage.MessageSent();
			return oConnection.SendMessage(oMessage);
		}

		/// <summary>
		/// Passes a received message to the processor of its type. A final reply ends the
		/// waiting request; an intermediate one (continue) restarts its time out.
		/// </summary>
		public virtual void ProcessReceivedMessage(CMessageObject oMessage)
		{
			CMessageHeader oHeader = oMessage.MessageHeader;
			CMessageProcessor oProcessor = GetMessageProcessor(oHeader.MessageType.ToString());
			if(oHeader.IsReply)
			{
				byte iStatus = oMessage.StatusType;
				bool bContinue = oMessage.IsContinueFlagSet || (m_oEnumsObject != null && m_oEnumsObject.IsContinue(iStatus));
				lock(m_oSentMessages)
				{
					string sKey = SentMessageKey(oHeader.MessageType.MessageType, oHeader.SequenceNumber);
					CSentMessage oSent = m_oSentMessages[sKey] as CSentMessage;
					if(oSent != null)
					{
						if(bContinue)
						{
							oSent.Message.MessageUpdate();
						}
						else
						{
							m_oSentMessages.Remove(sKey);
						}
					}
				}
			}
			if(oProcessor != null)
			{
				oProcessor.ProcessMessage(new CMessageRules(oMessage, m_oNodeMsgMap.GetNode(oHeader.SequenceNumber)));
			}
		}

		/// <summary>
		/// Gives up the requests whose reply did not come in time and reports them to their
		/// processors.
		/// </summary>
		public virtual void CheckTimeOuts(DateTime oNow)
		{
			ArrayList oTimedOut = new ArrayList();
			lock(m_oSentMessages)
			{
				foreach(DictionaryEntry oEntry in new SortedList(m_oSentMessages))
				{
					CSentMessage oSent = (CSentMessage)oEntry.Value;
					if(oSent.Message.CheckIfMessageDue(oNow, m_iTimeOutInSeconds))
					{
						m_oSentMessages.Remove(oEntry.Key);
						oTimedOut.Add(oSent);
					}
				}
			}
			foreach(CSentMessage oSent in oTimedOut)
			{
				oSent.Processor.ProcessTimeOut(oSent.Message);
			}
		}

		/// <summary>Forgets all waiting requests.</summary>
		public void ClearSentMessages()
		{
			lock(m_oSentMessages)
			{
				m_oSentMessages.Clear();
			}
		}

		private static string SentMessageKey(byte iMessageType, byte iSequenceNumber)
		{
			return iMessageType + ":" + iSequenceNumber;
		}

		/// <summary>A request and the processor that waits for its reply</summary>
		protected class CSentMessage
		{
			public readonly CMessageProcessor Processor;
			public readonly CMessageObject Message;

			public CSentMessage(CMessageProcessor oProcessor, CMessageObject oMessage)
			{
				Processor = oProcessor;
				Message = oMessage;
			}
		}
	}
}
