using System;
using System.Collections;
using BRATEZA.PanelConfig.Common;

namespace BRATEZA.PanelConfig.CommunicationCommon
{
	/// <summary>
	/// This class defines the messages and provides methods for message operations
	/// </summary>
	public class CMessageHeader
	{

		/// <summary>Reply type of the message</summary>
		protected byte m_iReply;

		/// <summary>Type of the message</summary>
		protected CMessageType m_oMessageType;

		/// <summary>Reply type of the message</summary>
		protected bool m_bReply;

		/// <summary>Sequence number of the message</summary>
		protected byte m_iSequenceNumber;

		/// <summary>Length of the message</summary>
		protected ushort m_iLength;

		/// <summary>holds the byte translation of the length of the message</summary>
		protected byte[] m_oByteRepOfLength;

		/// <summary>flag indicating whether the first byte has been set in internal buffer</summary>
		protected bool m_bByteOneSet;

		/// <summary>flag indicating whether the second byte has been set in internal buffer</summary>
		protected bool m_bByteTwoSet;

		/// <summary>flag indicating whether the third byte has been set in internal buffer</summary>
		protected bool m_bByteThreeSet;

		/// <summary>flag indicating whether the fourth byte has been set in internal buffer</summary>
		protected bool m_bByteFourSet;


		/// <summary>Checks if all the bytes in the message header have been set</summary>
		public bool HeaderComplete{get{return m_bByteOneSet && m_bByteTwoSet && m_bByteThreeSet && m_bByteFourSet;}}
		/// <summary>Returns Outgoing message type </summary>
		public CMessageType MessageType{get{return m_oMessageType;}}
		/// <summary>Gets/Sets IsReply. Indicates the message is reply.</summary>
		public bool IsReply{set{m_bReply = value;} get {return m_bReply;}}
		/// <summary>Gets/Sets SequenceNumber. Indicates the message's sequnce number</summary>
		public byte SequenceNumber{set{m_iSequenceNumber = value;} get {return m_iSequenceNumber;}}
		/// <summary>Gets/Sets Length. Indicates the message's length </summary>
		public ushort Length{set{m_iLength = value;} get {return m_iLength;}}
		/// <summary>Returns the constant header length of the message </summary>
		public virtual int HeaderLength{get{return 4;}}

		/// <summary>
		/// Constructor. Default Message Constructor
		/// </summary>
		public CMessageHeader()
		{
			// Bit 7 of the first header byte flags a reply; AddByte compares the masked incoming
			// bit against this value.
			m_iReply = 0x80;
			m_bByteOneSet = false;
			m_bByteTwoSet = false;
			m_bByteThreeSet = false;
			m_bByteFourSet = false;

			m_oByteRepOfLength = new byte[2];

		}

		/// <summary>
		/// Constructor. Parameterised Message constructor. Creates a new messgae for a new
		/// Message Type
		/// </summary>
		public CMessageHeader(CMessageType oMessageType):this()
		{
			m_oMessageType = new CMessageType(oMessageType);
		}

		/// <summary>
		/// Constructor. Populates a Message object with supplied data
		/// </summary>
		public CMessageHeader(CMessageHeader oHeader):this(oHeader.MessageType)
		{
			// Only the field values are copied, not the byte-set flags, so the copy reports
			// HeaderComplete as false until bytes are fed to it.
			IsReply = oHeader.IsReply;
			SequenceNumber = oHeader.SequenceNumber;
			Length = oHeader.Length;
		}

		/// <summary>
		/// Function to add a byte to the message, in the order in which it comes. This
		/// function is designed to be used from within the AddByte of the CMessageOjbect
		/// class
		/// </summary>
		/// <param name="iData">Serial input data received</param>
		/// <param name="oRules">Serial configuration rules</param>
		/// <returns>Success/Failure of adding the byte to the header</returns>
		public bool AddByte(byte iData, CMessageRules oRules)
		{
			bool bStatus = false;

			// Each call fills the first slot not yet set, so bytes must arrive in wire order:
			// type, sequence, length high, length low.
			if(m_bByteOneSet == false)
			{
				if((iData & 0x80) == m_iReply)
				{
					m_bReply = true;
				}
				else
				{
					m_bReply = false;
				}

				// The reply bit is stripped, so the message type always falls in 0 to 127.
				iData &= (byte)0x7F;

				m_oMessageType = new CMessageType(iData);

				m_bByteOneSet = true;
				bStatus = true;
			}
			else if(m_bByteTwoSet == false)
			{
				m_iSequenceNumber = iData;

				m_bByteTwoSet = true;
				bStatus = true;
			}
			else if(m_bByteThreeSet == false)
			{
				// The length arrives high byte first and is stored in reverse, so BitConverter on
				// a little-endian host reads it correctly. For example, 0x01 then 0x2C gives 300.
				m_oByteRepOfLength[1] = iData;

				m_bByteThreeSet = true;
				bStatus = true;
			}
			else if(m_bByteFourSet == false)
			{
				m_oByteRepOfLength[0] = iData;

				m_iLength = BitConverter.ToUInt16(m_oByteRepOfLength,0);

				m_bByteFourSet = true;
				bStatus = true;
			}

			// Once all four bytes are set this returns false, so extra bytes are refused and never
			// overwrite the header.
			return bStatus;
		} // end of function AddByte

		/// <summary>
		/// Message Serialization Function
		/// </summary>
		/// <param name="oMessage">byte array representation of the outgoing message</param>
		public virtual void Serialize(ArrayList oMessage)
		{
			if(oMessage != null)
			{
				// The list is cleared first, so the header always occupies indexes 0 to 3.
				oMessage.Clear();

				byte iTempMessageType;

				// This needs a message type, set by a typed constructor or by the first AddByte;
				// otherwise it is null.
				iTempMessageType = m_oMessageType.MessageType;

				//Depending on the reply type update the first byte of the header
				if(m_bReply == true)
				{
					iTempMessageType |= (byte)0x80;
				}
				else
				{
					iTempMessageType &= (byte)0x7F;
				}
			
				oMessage.Add(iTempMessageType);
				oMessage.Add(m_iSequenceNumber);

				byte[] iTempByteArray;

				iTempByteArray = BitConverter.GetBytes(m_iLength);

				// High byte first, mirroring AddByte. For example, a length of 300 is written as
				// 0x01, 0x2C.
				oMessage.Add(iTempByteArray[1]);
				oMessage.Add(iTempByteArray[0]);

			}
		} // end of function Serialize

		/// <summary>
		/// Message Object Disposal
		/// </summary>
		public virtual void Dispose()
		{
		}// end of function Dispose

	}// end of class
}
