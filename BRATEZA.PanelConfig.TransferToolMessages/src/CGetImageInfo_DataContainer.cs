/*
 * Turns a reply string of '|'-separated key=value pairs about one image into typed status data and
 * a key lookup. A constructor stores the raw text with the request type and image index and
 * normally runs Parse at once. Each pair is trimmed and stripped of single quotes, then passed to
 * FillUpData, which sets the status flags, CRC values and hardware type for known keys, and then
 * stored in a sorted key list. GetData and GetDateTime read values back by key, and GetDateTime
 * uses GetValueFromHex to decode hex text. Parse(string) can add more reply text to the same
 * instance without replacing keys it already holds.
 */
using System;
using System.Collections;
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.TransferToolMessages.ImageConstants;
using BRATEZA.PanelConfig.TransferToolMessages.ImageConstants.StatusResults;
using BRATEZA.PanelConfig.CommunicationCommon;
using BRATEZA.PanelConfig.TransferToolMessages.ImageConstants.Configuration.ImageParameters;


namespace BRATEZA.PanelConfig.TransferToolMessages
{
	public class CGetImageInfo_DataContainer
	{
		private string m_sString="";
		/// <summary>
		/// Parsed values stored as strings under their trimmed keys; GetData returns an empty
		/// string for any key not present here.
		/// </summary>
		private SortedList m_oKeyValuePair;
		private byte m_iRequestType;
		private byte m_iImageIndex;
		private bool m_bIsActive;
        private bool m_bIsRebootActive;
		private bool m_bIsInValid;
		private uint m_iXml_crc_topology;
		private uint m_iXml_crc_exports;
		private uint m_iXml_crc_imports;
		private uint m_inet_Local_crc;
		private uint m_iXml_crc_local;
		private bool m_bDataComplete;

		private string m_sHWType = null;

		public string String
		{
			get
			{
				return m_sString;
			}
		}
		
		public byte RequestType
		{
			get
			{
				return m_iRequestType;
			}
		}

		public byte ImageIndex
		{
			get
			{
				return m_iImageIndex;
			}
		}
		
		public bool IsFirmware
		{
			get
			{
				return (m_iRequestType == CImageTypes.Firmware);
			}
		}

		public bool IsConfiguration
		{
			get
			{
				return (m_iRequestType == CImageTypes.Configuration);
			}
		}

		public bool IsActive
		{
			get
			{
				return m_bIsActive;
			}
		}

        public bool IsRebootActive
        {
            get
            {
                return m_bIsRebootActive;
            }
        }

		public bool IsInvalid
		{
			get
			{
				return m_bIsInValid;
			}
		}

		public uint Xml_crc_topology
		{
			get
			{
				return m_iXml_crc_topology;
			}
		}

		public uint Xml_crc_exports
		{
			get
			{
				return m_iXml_crc_exports;
			}
		}

		public uint Xml_crc_imports
		{
			get
			{
				return m_iXml_crc_imports;
			}
		}

		public uint Net_Local_crc
		{
			get
			{
				return m_inet_Local_crc;
			}
		}

		public uint Xml_crc_local
		{
			get
			{
				return m_iXml_crc_local;
			}
		}

		public bool DataComplete
		{
			get
			{
				return m_bDataComplete;
			}
			set
			{
				m_bDataComplete = value;
			}
		}

		/// <summary>
		/// Returns the hardware type with surrounding blanks removed, or an empty string when none
		/// is set.
		/// </summary>
		public string HWType
		{
			get
			{
				if(m_sHWType != null)
				{
					return m_sHWType.Trim();
				}
				return String.Empty;
			}
		}

		/// <summary>
		/// True before any hw_type key has been parsed, because both constructors set the field to
		/// empty, and also when the device sent only blanks.
		/// </summary>
		public bool HWTYPE_NoResponse
		{
			get
			{
				if(m_sHWType == null || m_sHWType.Trim() == String.Empty)
				{
					return true;
				}
				return false;
			}
		}

		/// <summary>
		/// The comparison is exact and case-sensitive after trimming, so " FPA5000 " matches but
		/// "fpa5000" does not; the two checks below work the same way.
		/// </summary>
		public bool HWTYPE_FPA5000
		{
			get
			{
				if(m_sHWType != null && m_sHWType.Trim() == "FPA5000")
				{
					return true;
				}
				return false;
			}
		}

		public bool HWTYPE_FMR5000
		{
			get
			{
				if(m_sHWType != null && m_sHWType.Trim() == "FMR5000")
				{
					return true;
				}
				return false;
			}
		}

		public bool HWTYPE_FPA1200
		{
			get
			{
				if(m_sHWType != null && m_sHWType.Trim() == "FPA1200")
				{
					return true;
				}
				return false;
			}
		}

		public CGetImageInfo_DataContainer(string sReceivedString, byte iRequestType, byte iImageIndex)
		{
			m_sString = sReceivedString;
			m_iRequestType = iRequestType;
			m_iImageIndex = iImageIndex;
			m_oKeyValuePair = new SortedList();
			m_bIsActive = false;
			m_bIsRebootActive = false;
			m_iXml_crc_topology = 0;
			m_iXml_crc_exports = 0;
			m_iXml_crc_imports = 0;
			m_iXml_crc_local = 0;
			m_bDataComplete = false;
			m_sHWType = String.Empty;
			Parse();
		}		

		/// <summary>
		/// Passing false leaves the key list empty and all flags and CRCs at their defaults until
		/// Parse or Parse(string) is called.
		/// </summary>
		public CGetImageInfo_DataContainer(string sReceivedString, byte iRequestType, byte iImageIndex, bool bCallParse)
		{
			m_sString = sReceivedString;
			m_iRequestType = iRequestType;
			m_iImageIndex = iImageIndex;
			m_oKeyValuePair = new SortedList();
			m_bIsActive = false;
			m_bIsRebootActive = false;
			m_iXml_crc_topology = 0;
			m_iXml_crc_exports = 0;
			m_iXml_crc_imports = 0;
			m_iXml_crc_local = 0;
			m_bDataComplete = false;
			m_sHWType = String.Empty;
			if (bCallParse)
			{
				Parse();
			}
		}

        /// <summary>
        /// Removes an optional 0x or 0X prefix and parses the rest as hex, so "0x1A" gives 26. If
        /// parsing fails, the error is logged and 0 is returned.
        /// </summary>
        public int GetValueFromHex(string sHexValue)
        {
            int iRetValue = 0;
            string sHex = sHexValue;
            System.Globalization.NumberFormatInfo oNumFormat = new System.Globalization.NumberFormatInfo();

            try
            {
                if ((sHex.StartsWith("0x")) || (sHex.StartsWith("0X")))
                {
                    sHex = sHex.Substring(2);
                }

                // A HexNumber parse into int reads the top bit as the sign, so "FFFFFFFF" gives -1
                // rather than overflowing.
                iRetValue = int.Parse(sHex, System.Globalization.NumberStyles.HexNumber, oNumFormat);
            }
            catch (Exception oEx)
            {
                // ToString supplies the "type.index" text that identifies this container in the
                // log.
                CExceptionLogger.WriteException(ToString(), oEx, false);
            }
            return iRetValue;
        }  
		
		/// <summary>
		/// Convenience overload for callers that do not need to know whether the value was usable.
		/// </summary>
		public DateTime GetDateTime(string sKey, bool bUTCTime)
		{
			bool bIsValid = true;
			return GetDateTime(sKey, bUTCTime, ref bIsValid);
		}

		/// <summary>
		/// Reads a hex count of seconds stored under sKey and adds it to the shared base date.
		/// bIsValid is false when the key is missing or the count is zero or negative.
		/// </summary>
		public DateTime GetDateTime(string sKey, bool bUTCTime, ref bool bIsValid)
		{
			string sValue = GetData(sKey);
			DateTime oRetVal = new DateTime(CMessageRules.m_oBaseDateTime.Ticks);

			if(sValue != string.Empty)
			{
                int iConvertedValue = GetValueFromHex(sValue);
				// A TimeSpan tick is 100 ns, so 10,000,000 ticks make one second: "3C" gives 60,
				// which is base date plus one minute.
				TimeSpan oTimeSpan = new TimeSpan(iConvertedValue*10000000L);

                // A non-positive count is still added to the base date; only the flag marks it as
                // unusable.
                if (iConvertedValue <= 0)
                {
                    bIsValid = false;
                }
                else
                {
                    bIsValid = true;
                }

				oRetVal = oRetVal.Add(oTimeSpan);
				// Treats the summed value as UTC and converts it to the machine's local time.
				if (bUTCTime)
				{
					oRetVal = oRetVal.ToLocalTime();
				}
			}
			else
			{
				// A missing key returns the base date unchanged.
				bIsValid = false;
			}
			return oRetVal;
		}

		public string GetData(string sKey)
		{
			string sRetVal = string.Empty;
			if(m_oKeyValuePair.ContainsKey(sKey))
			{
				sRetVal = m_oKeyValuePair[sKey].ToString();
			}
			return sRetVal;
		}

		/// <summary>
		/// Status values are searched by substring, so one value can set several flags. The flags
		/// are only ever set to true, so later pairs cannot clear them. CRC keys are read in base
		/// 16. Convert throws on non-hex text or on overflow, and the caller's catch swallows that,
		/// so such a pair is also left out of the key list.
		/// </summary>
		private void FillUpData(string sKey, string sValue)
		{
			if((sKey == CImageParameters.stat) || (sKey == CImageParameters.Status))
			{
				if(sValue.IndexOf(CStatusResults.ImageActive) >= 0)
				{
					m_bIsActive = true;
				}
                if (sValue.IndexOf(CStatusResults.RebootActive) >= 0)
				{
					m_bIsRebootActive = true;
				}
				if(sValue.IndexOf(CStatusResults.Invalid) >= 0)
				{
					m_bIsInValid = true;
				}
			}
			else if(sKey == CImageParameters.expC)
			{
				m_iXml_crc_exports = Convert.ToUInt32(sValue,16);
			}
			else if(sKey == CImageParameters.impC)
			{
				m_iXml_crc_imports = Convert.ToUInt32(sValue,16);
			}
			else if(sKey == CImageParameters.locC)
			{
				m_iXml_crc_local = Convert.ToUInt32(sValue,16);
			}
			else if (sKey == CImageParameters.topC) 
			{
				m_iXml_crc_topology = Convert.ToUInt32(sValue, 16);
			}
			else if (sKey == CImageParameters.nloC) 
			{
				m_inet_Local_crc = Convert.ToUInt32(sValue, 16);
			}
			else if(sKey == CImageParameters.hw_type)
			{
				m_sHWType = sValue;
			}
		}
	
		/// <summary>
		/// Removes every apostrophe, so "'FPA5000'" becomes "FPA5000".
		/// </summary>
		private string CheckAndReplaceCharacters(string sValue)
		{
			int i_Idx = 0;
			char c_CurChar = '\'';
			string s_Return = String.Empty;
		
			for(i_Idx=0; i_Idx < sValue.Length; i_Idx++)
			{
				c_CurChar = sValue[i_Idx];
				if(c_CurChar != '\'')
				{
					s_Return = s_Return + c_CurChar;
				}
			}
			return s_Return;
		}

		/// <summary>
		/// Reads the text stored by the constructor. FillUpData runs before Add, so for a duplicate
		/// key the fields take the last occurrence. Add then throws inside the try, and the list
		/// keeps the first value.
		/// </summary>
		public void Parse()
		{
			string []tempStrings;
			string [] sKeyValue = null;
			int i_Idx;

			tempStrings = m_sString.Split('|');
			foreach(string sKeyValuePair in tempStrings)
			{
				sKeyValue = new string[2];
				// Each segment is split at its first '=', so a value may itself contain '=':
				// "a=b=c" gives key "a" and value "b=c".
				i_Idx = sKeyValuePair.IndexOf('=');
				if (i_Idx < 0)
				{
					continue;
				}
				
				// A segment without '=' gets -1 from IndexOf and is skipped above.
				sKeyValue[0] = sKeyValuePair.Substring(0, i_Idx);
				sKeyValue[1] = sKeyValuePair.Substring((i_Idx+1));
				try
				{
					string sKey = sKeyValue[0].Trim();
					string sValue = sKeyValue[1].Trim();
					sValue = CheckAndReplaceCharacters(sValue);

					FillUpData(sKey, sValue);
					m_oKeyValuePair.Add(sKey, sValue);
				}
				catch (Exception)
				{
				}
			}			
		}

		/// <summary>
		/// Request type and image index joined by a dot, for example "1.3" for type 1, index 3.
		/// </summary>
		public override string ToString()
		{
			return m_iRequestType.ToString() + "." + m_iImageIndex.ToString();
		}

		/// <summary>
		/// Parses extra reply text into this instance without resetting it. The Contains check
		/// means existing keys keep their first value, while flags, CRCs and the hardware type
		/// still update from the new text.
		/// </summary>
		public void Parse(string sReceivedString)
		{
			string []tempStrings;
			string [] sKeyValue = null;
			int i_Idx;

			tempStrings = sReceivedString.Split('|');
			foreach(string sKeyValuePair in tempStrings)
			{
				sKeyValue = new string[2];
				i_Idx = sKeyValuePair.IndexOf('=');
				if (i_Idx < 0)
				{
					continue;
				}
				
				sKeyValue[0] = sKeyValuePair.Substring(0, i_Idx);
				sKeyValue[1] = sKeyValuePair.Substring((i_Idx+1));
				try
				{
					string sKey = sKeyValue[0].Trim();
					string sValue = sKeyValue[1].Trim();
					sValue = CheckAndReplaceCharacters(sValue);

					FillUpData(sKey, sValue);
					if(!m_oKeyValuePair.Contains(sKey))
					{
						m_oKeyValuePair.Add(sKey, sValue);
					}
				}
				catch (Exception)
				{
				}
			}			
		}
	}
}
