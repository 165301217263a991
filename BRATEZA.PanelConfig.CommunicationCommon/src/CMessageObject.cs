using System;
using System.Collections;

namespace BRATEZA.PanelConfig.CommunicationCommon
{
	/// <summary>
	/// A single message class, which contains a message header and the body of the 
	/// message
	/// </summary>
	public class CMessageObject
	{
		/// <summary>holds the index of the continue flag bit in the received message</summary>
		protected int m_iContinueFlagStatusIndex ;

		/// <summary>Message Header Object Instantiation</summary>
		protected CMessageHeader m_oMessageHeader;

		/// <summary>Messgae buffer. An dynamically allocated array to hold the body of the message</summary>
		public ArrayList m_oMessage;

		/// <summary>Time stamp for currently processed message</summary>
		private DateTime m_oSentDateTime;

		/// <summary>Time stamp for last update of this class</summary>
		private DateTime m_oLastUpdate;

		/// <summary>Time at which receipt of the buffer was registered by this class</summary>
		private DateTime m_oReceived;

		/// <summary>Returns message header object.</summary>
		public CMessageHeader MessageHeader{get {return m_oMessageHeader;}}
		/// <summary>Returns Total lenth of the buffer. This is the length of the complete message. </summary>
		public int TotalBufferLength
		{get {if(m_oMessageHeader != null && m_oMessage != null)
		{
			return m_oMessageHeader.HeaderLength + m_oMessage.Count;                    
		}	
		 else
		 {return int.MinValue;} }
		}

		/// <summary>Returns true if the continue flag bit in the receieved messgae is set</summary>
		public bool IsContinueFlagSet {
			get
			{
				bool bStatus = false;

				if(m_oMessageHeader != null 
					&& m_oMessage != null 
					&& m_oMessageHeader.IsReply == true
					&& m_oMessage.Count > m_iContinueFlagStatusIndex
					&& ((byte)m_oMessage[m_iContinueFlagStatusIndex] & (byte)0x80 ) == (byte)0x80
					)
				{
					bStatus = true;
				}
				return bStatus;
			}
		}

		/// <summary>Returns the status type from the continue flag bit in the received message</summary>
		public byte StatusType
		{
			get
			{
				byte iStatus = byte.MaxValue;

				if(m_oMessageHeader != null 
					&& m_oMessage != null 
					&& m_oMessageHeader.IsReply == true
					&& m_oMessage.Count > m_iContinueFlagStatusIndex
					)
				{
					iStatus =  (byte)m_oMessage[m_iContinueFlagStatusIndex];
					iStatus &= (byte)0x7F;
				}
				return iStatus;			
			}
		}

		/// <summary>Returns sent timestamp</summary>
		public DateTime SentDateTime{get{return m_oSentDateTime;}}
		/// <summary>Returns the last update timestamp</summary>
		public DateTime LastUpdate{get{return m_oLastUpdate;}}
		/// <summary>Returns the last received timestamp</summary>
		public DateTime Received{get {return m_oReceived;}}

		/// <summary>
		/// Default constructor. This is the base constructor.
		/// </summary>
		public CMessageObject()
		{
			m_oMessage = null;
			m_oSentDateTime = DateTime.MinValue;
			m_oLastUpdate = DateTime.MinValue;
			m_oReceived = DateTime.MinValue;
			m_iContinueFlagStatusIndex = 0;
		}

		/// <summary>
		/// Constructor to populate a message object with supplied data
		/// </summary>
		public CMessageObject(CMessageObject oMessageObject)
		{
			m_oMessage = new ArrayList(oMessageObject.m_oMessage);
			m_oMessageHeader = new CMessageHeader(oMessageObject.MessageHeader);
			m_oLastUpdate = oMessageObject.LastUpdate;
			m_oReceived = oMessageObject.Received;
			m_oSentDateTime = oMessageObject.SentDateTime;	
			m_iContinueFlagStatusIndex = 0;
		}

		/// <summary>
		/// Adds a byte to the message, in the order in which it comes.
		/// </summary>
		/// <param name="iData">Serial port received data</param>
		/// <param name="oRules">Serial configuration rules</param>
		/// <returns>True if the byte was taken into the header or the body</returns>
		public bool AddByte(byte iData, CMessageRules oRules)
		{
			bool bStatus = false;

			m_oReceived = DateTime.Now;
 
			if(m_oMessageHeader == null)
			{
				m_oMessageHeader=new CMessageHeader();
			}

			if(m_oMessage == null)
			{
				m_oMessage = new ArrayList();
			}

			bStatus = m_oMessageHeader.AddByte(iData,oRules);

			if(bStatus == false)
			{
				if(m_oMessageHeader.Length > m_oMessage.Count)
				{
					m_oMessage.Add(iData);
					bStatus = true;
				}
				else
				{
					m_oMessage.TrimToSize();
				}
			}
 
			return bStatus;
		} // end of function AddByte

		/// <summary>
		/// Allocates memory for a new message.
		/// </summary>
		/// <param name="oType">Message Type</param>
		public void NewMessage(CMessageType oType)
		{
			m_oMessageHeader=new CMessageHeader(oType);
			m_oMessage=new ArrayList();
		}

		/// <summary>
		/// Records the time at which the message was sent.
		/// </summary>
		public void MessageSent()
		{
			m_oSentDateTime = DateTime.Now;
			m_oLastUpdate = DateTime.Now;
		}

		/// <summary>
		/// Sets the Last Update time to now.
		/// </summary>
		public void MessageUpdate()
		{
			m_oLastUpdate = DateTime.Now;
		}

		/// <summary>
		/// Checks if message is timed out.
		/// </summary>
		/// <param name="oCurrent">Current date time</param>
		/// <param name="iTimeOutInSeconds">Outgoing message timeout in seconds</param>
		/// <returns>True/False depending on message due</returns>
		public bool CheckIfMessageDue(DateTime oCurrent, int iTimeOutInSeconds)
		{
			bool bStatus = false;

			// calculate time span of one show period.
			TimeSpan oOneShow = new TimeSpan(0, 0, 0, iTimeOutInSeconds);

			// in this specifc case calculate message timeout period.
			m_oLastUpdate = m_oLastUpdate.Add(oOneShow);

			// compare the message timeout period with the current time.
			int iIndicator = DateTime.Compare(m_oLastUpdate, oCurrent);

			// incase of false timeout restore the original last update time.
			m_oLastUpdate = m_oLastUpdate.Subtract(oOneShow);

			// check if message is due
			if(iIndicator <= 0)
			{
				bStatus = true;
			}

			return bStatus;
		} // end of function CheckIfMessageDue

		/// <summary>
		/// Serializes the message into a byte array
		/// </summary>
		/// <param name="oBuffer">byte array to hold the serial representation of a message</param>
		public void Serialize(byte[] oBuffer)
		{
			int iStrip;
			ArrayList oTemp = new ArrayList();

			if(oBuffer != null)
			{
				m_oMessageHeader.Serialize(oTemp);

				oTemp.AddRange(m_oMessage);

				if(oBuffer.Length >= oTemp.Count)
				{
					for(iStrip = 0;iStrip < oTemp.Count;iStrip++)
					{
						oBuffer[iStrip] = (byte)oTemp[iStrip];
					}
				}
			}
		} // end of function Serialize

		/// <summary>
		/// Deletes all memory pertaining to the serial message formed
		/// </summary>
		public void Dispose()
		{
			try
			{
				if(m_oMessageHeader != null)
				{
					m_oMessageHeader.Dispose();
				}

				if(m_oMessage != null)
				{
					m_oMessage.Clear();

					m_oMessage = null;
				}
			}
			catch(Exception)
			{}
		} // end of function Dispose

	} // end of class CMessageObject

}// end of namespace
