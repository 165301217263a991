/*
 * Holds a device's identification and version data in public fields filled by other code, and
 * exposes them as display strings. Release bytes equal to 255 are shown as empty text, and the
 * build number is rebuilt from a high and a low byte.
 */
using System;
using BRATEZA.PanelConfig.CommunicationCommon;
using BRATEZA.PanelConfig.Common.CultureRelated;

namespace BRATEZA.PanelConfig.TransferToolMessages
{
	public class CPassport
	{
		/// <summary>
		/// A release byte holding this value, the largest a byte allows, is shown as an empty
		/// string by PCBReleaseNumber and PartListReleaseNumber.
		/// </summary>
		private const byte SystemReleaseNumber = 255;

		public byte m_byPanelCTRLByte;
		private bool m_bPassportUpdated;
		public uint m_iCANId;
		public DateTime m_oProductionDate;
		public byte m_byPCBRelease;
		public string m_sPCBId;
		public string m_sId;
		public byte m_byPartListRelease;
		public uint m_iType;
		public byte m_bySWMajor;
		public byte m_bySWMinor;
		public byte m_bySWSub;
		public byte m_byBuildType;
		public byte m_byBuildHigh;
		public byte m_byBuildLow;

		public CPassport()
		{
			m_bPassportUpdated = false;
			m_iCANId = 0;
			// The production date starts at the shared base date rather than at DateTime.MinValue.
			m_oProductionDate = new DateTime(CMessageRules.m_oBaseDateTime.Ticks);
			m_byPCBRelease = 0;
			m_sPCBId = "";
			m_sId = "";
			m_byPartListRelease = 0;
			m_iType = 0;
			m_bySWMajor = 0;
			m_bySWMinor = 0;
			m_bySWSub = 0;
			m_byBuildType = 0;
			m_byBuildHigh = 0;
			m_byBuildLow = 0;
            m_byPanelCTRLByte = 0;
		}

        public string PanelCTRLByte
        {
            get
            {
                return m_byPanelCTRLByte.ToString();
            }
        }

		/// <summary>
		/// Only stored here; nothing in this class changes it after construction.
		/// </summary>
		public bool PassportUpdated
		{
			get
			{
				return m_bPassportUpdated; 
			}
			set
			{
				m_bPassportUpdated = value;
			}
		}

		public string CANID
		{
			get
			{
				return m_iCANId.ToString();
			}
		}

		public DateTime ProductionDate
		{
			get
			{
				return m_oProductionDate;
			}
		}

		public string PCBReleaseNumber
		{
			get
			{
				string s_PCBReleaseNr = m_byPCBRelease.ToString();

				// Compares the text forms, so a byte of 255 gives "" and a byte of 12 gives "12".
				if(s_PCBReleaseNr == (SystemReleaseNumber.ToString()))
				{
					s_PCBReleaseNr = "";
				}

				return s_PCBReleaseNr;
			}
		}

		public string PCBIdentifier
		{
			get
			{
				return m_sPCBId;
			}
		}

		public string IdentificationCode
		{
			get
			{
				return m_sId;
			}
		}

		public string PartListReleaseNumber
		{
			get
			{
				string s_PartListRel = m_byPartListRelease.ToString();

				if(s_PartListRel == (SystemReleaseNumber.ToString()))
				{
					s_PartListRel = "";
				}

				return s_PartListRel;
			}
		}

		public string SoftwareVersion
		{
			get
			{
				// Three bytes joined with dots, so 2, 1 and 0 give "2.1.0".
				return m_bySWMajor.ToString() + "." + m_bySWMinor.ToString() + "." + m_bySWSub.ToString();
			}
		}

		public string BuildType
		{
			get
			{
				return m_byBuildType.ToString();
			}
		}

		public string BuildVersion
		{
			get
			{
				try
				{
					// The low byte comes first in the array, so on a little-endian machine high 1
					// and low 2 give 258. The catch falls back to "1.2"-style text.
					return BitConverter.ToUInt16(new byte[] { m_byBuildLow, m_byBuildHigh }, 0).ToString(PanelViewCultures.DefaultCulture); 
				}
				catch
				{
					return m_byBuildHigh.ToString() + "." + m_byBuildLow.ToString();
				}
			}
		}
	}
}
