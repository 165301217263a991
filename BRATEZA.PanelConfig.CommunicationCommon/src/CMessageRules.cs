using System;
using System.Collections;
using System.Text;
using BRATEZA.PanelConfig.Common;

namespace BRATEZA.PanelConfig.CommunicationCommon
{
	/// <summary>
	/// Reading and writing of the message body fields. Offsets count from the first byte of the
	/// body (the status byte of a reply). Numbers are big endian like the header length; a string
	/// is a big-endian 16-bit byte count followed by the text in big-endian UTF-16. Every Get
	/// returns the offset after the field, or RulesErrorCodes.OffsetError (negative) when the
	/// field does not lie inside the body.
	/// </summary>
	public class CMessageRules
	{
		/// <summary>Day zero of the dates the panel sends as a number of seconds</summary>
		public static readonly DateTime m_oBaseDateTime = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

		/// <summary>Time from DateTime.MinValue to the panel's day zero</summary>
		public static readonly TimeSpan m_oBaseTimeSpan = new TimeSpan(m_oBaseDateTime.Ticks);

		/// <summary>Received message the rules read from</summary>
		protected CMessageObject m_oMessageObject;

		/// <summary>The node the message was sent for (looked up by its sequence number)</summary>
		protected IConfigurationNode m_oScopeOfMessage;

		/// <summary>Returns the message object being read.</summary>
		public CMessageObject MessageObject{get{return m_oMessageObject;}}

		/// <summary>Returns the node the message belongs to, null when none was mapped.</summary>
		public IConfigurationNode ScopeOfMessage{get{return m_oScopeOfMessage;}}

		public CMessageRules()
		{
			m_oMessageObject = null;
			m_oScopeOfMessage = null;
		}

		public CMessageRules(CMessageObject oMessageObject, IConfigurationNode oScopeOfMessage)
		{
			m_oMessageObject = oMessageObject;
			m_oScopeOfMessage = oScopeOfMessage;
		}

		/// <summary>
		/// Copies iCount body bytes starting at iOffset into oTarget.
		/// </summary>
		public int GetBytes(byte[] oTarget, int iOffset, int iCount)
		{
			if(!InBody(iOffset, iCount) || oTarget == null || oTarget.Length < iCount)
			{
				return (int)RulesErrorCodes.OffsetError;
			}
			for(int i = 0; i < iCount; i++)
			{
				oTarget[i] = (byte)m_oMessageObject.m_oMessage[iOffset + i];
			}
			return iOffset + iCount;
		}

		public int GetByte(ref byte iValue, int iOffset)
		{
			if(!InBody(iOffset, 1))
			{
				return (int)RulesErrorCodes.OffsetError;
			}
			iValue = (byte)m_oMessageObject.m_oMessage[iOffset];
			return iOffset + 1;
		}

		public int GetUnSignedShort(ref ushort iValue, int iOffset)
		{
			ulong iRead = 0;
			int iNext = GetNumber(ref iRead, iOffset, 2);
			if(iNext >= 0)
			{
				iValue = (ushort)iRead;
			}
			return iNext;
		}

		public int GetSignedShort(ref short iValue, int iOffset)
		{
			ulong iRead = 0;
			int iNext = GetNumber(ref iRead, iOffset, 2);
			if(iNext >= 0)
			{
				iValue = unchecked((short)(ushort)iRead);
			}
			return iNext;
		}

		public int GetUnSignedLong(ref uint iValue, int iOffset)
		{
			ulong iRead = 0;
			int iNext = GetNumber(ref iRead, iOffset, 4);
			if(iNext >= 0)
			{
				iValue = (uint)iRead;
			}
			return iNext;
		}

		public int GetString(ref string sValue, int iOffset)
		{
			ushort iLength = 0;
			int iNext = GetUnSignedShort(ref iLength, iOffset);
			if(iNext < 0 || !InBody(iNext, iLength))
			{
				return (int)RulesErrorCodes.OffsetError;
			}
			byte[] oText = new byte[iLength];
			GetBytes(oText, iNext, iLength);
			sValue = Encoding.BigEndianUnicode.GetString(oText);
			return iNext + iLength;
		}

		/// <summary>
		/// Appends one field to a message body: byte, sbyte, bool, (u)short, (u)int, (u)long,
		/// string and byte[] (raw); null is sent as an empty string. Returns false for any other
		/// type.
		/// </summary>
		public static bool AddValue(ArrayList oBody, object oValue)
		{
			switch(oValue ?? string.Empty)
			{
				case byte iByte: oBody.Add(iByte); return true;
				case sbyte iSByte: oBody.Add(unchecked((byte)iSByte)); return true;
				case bool bFlag: oBody.Add(bFlag ? (byte)1 : (byte)0); return true;
				case short iShort: AddNumber(oBody, unchecked((ushort)iShort), 2); return true;
				case ushort iUShort: AddNumber(oBody, iUShort, 2); return true;
				case int iInt: AddNumber(oBody, unchecked((uint)iInt), 4); return true;
				case uint iUInt: AddNumber(oBody, iUInt, 4); return true;
				case long iLong: AddNumber(oBody, unchecked((ulong)iLong), 8); return true;
				case ulong iULong: AddNumber(oBody, iULong, 8); return true;
				case byte[] oBytes: oBody.AddRange(oBytes); return true;
				case string sText:
					byte[] oText = Encoding.BigEndianUnicode.GetBytes(sText);
					AddNumber(oBody, (ulong)oText.Length, 2);
					oBody.AddRange(oText);
					return true;
			}
			return false;
		}

		private static void AddNumber(ArrayList oBody, ulong iValue, int iSize)
		{
			for(int i = iSize - 1; i >= 0; i--)
			{
				oBody.Add((byte)(iValue >> (8 * i)));
			}
		}

		private int GetNumber(ref ulong iValue, int iOffset, int iSize)
		{
			if(!InBody(iOffset, iSize))
			{
				return (int)RulesErrorCodes.OffsetError;
			}
			ulong iRead = 0;
			for(int i = 0; i < iSize; i++)
			{
				iRead = (iRead << 8) | (byte)m_oMessageObject.m_oMessage[iOffset + i];
			}
			iValue = iRead;
			return iOffset + iSize;
		}

		private bool InBody(int iOffset, int iCount)
		{
			return m_oMessageObject != null && m_oMessageObject.m_oMessage != null
				&& iOffset >= 0 && iCount >= 0 && iOffset + iCount <= m_oMessageObject.m_oMessage.Count;
		}
	}
}
