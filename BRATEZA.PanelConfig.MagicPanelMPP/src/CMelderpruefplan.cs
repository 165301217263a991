/*
 * Plain data record of integer and string fields with get and set access and no validation.
 * Integer fields start at int.MinValue, which marks a value that has not been set. String fields
 * start as empty strings. Only MelderGruppe and Meldernummer have _String forms that turn the
 * unset marker into an empty string. Schaltaddress, Position and AddressOffsetUsed hand the raw
 * int.MinValue to callers, who must check for it themselves.
 */
using BRATEZA.PanelConfig.Common;

namespace BRATEZA.PanelConfig.MagicPanelMPP
{
    public class CMelderpruefplan
    {
        //instance variables
        private int m_iMelderGruppe;
        private int m_iMeldernummer;
        private int m_iSchaltaddress;
        private string m_sRingoderstitch;
        private int m_iPosition;

        private string m_sMelder;
        private string m_sMeldungstyp;
        private string m_sAngesteuerteSchaltadressen;
        private string m_sMeldertyp;
        private string m_sMeldebereich;
        private string m_sKurzinfo;
        private string m_sKommentar;

        private string m_sPrufdatumQ1;
        private string m_sPrufdatumQ2;
        private string m_sPrufdatumQ3;
        private string m_sPrufdatumQ4;
        private int m_iAddressOffsetUsed;

        /// <summary>
        /// Every integer field gets the int.MinValue marker, so a freshly built record can be told
        /// apart from one whose values were assigned, including assigned zeros.
        /// </summary>
        public CMelderpruefplan()
        {
            m_iMelderGruppe = int.MinValue;
            m_iMeldernummer = int.MinValue;
            m_iSchaltaddress = int.MinValue;
            m_iPosition = (int.MinValue);
            m_iAddressOffsetUsed = int.MinValue;

            m_sRingoderstitch = "";
            m_sMelder = "";
            m_sMeldungstyp = "";
            m_sAngesteuerteSchaltadressen = "";
            m_sMeldertyp = "";
            m_sMeldebereich = "";
            m_sKurzinfo = "";
            m_sKommentar = "";

            m_sPrufdatumQ1 = "";
            m_sPrufdatumQ2 = "";
            m_sPrufdatumQ3 = "";
            m_sPrufdatumQ4 = "";
        }

        /// <summary>
        /// No string form exists, so an unset offset reads as int.MinValue, not as 0.
        /// </summary>
        public int AddressOffsetUsed
        {
            get
            {
                return m_iAddressOffsetUsed;
            }
            set
            {
                m_iAddressOffsetUsed = value;
            }
        }

        /// <summary>
        /// For example, MelderGruppe = 12 gives "12", while an unset group gives "". A value of
        /// int.MinValue that was assigned on purpose is also shown as "".
        /// </summary>
        public string MelderGruppe_String
        {
            get
            {
                if (m_iMelderGruppe != int.MinValue)
                {
                    return m_iMelderGruppe.ToString();
                }
                return "";
            }
        }
        public int MelderGruppe
        {
            get
            {
                return m_iMelderGruppe;
            }
            set
            {
                m_iMelderGruppe = value;
            }
        }

        /// <summary>
        /// Works like MelderGruppe_String: 7 gives "7", and the int.MinValue marker gives "".
        /// </summary>
        public string Meldernummer_String
        {
            get
            {
                if (m_iMeldernummer != int.MinValue)
                {
                    return m_iMeldernummer.ToString();
                }
                return "";
            }
        }
        public int Meldernummer
        {
            get
            {
                return m_iMeldernummer;
            }
            set
            {
                m_iMeldernummer = value;
            }
        }

        /// <summary>
        /// Returns int.MinValue when never assigned. No string form masks the marker here.
        /// </summary>
        public int Schaltaddress
        {
            get
            {
                return m_iSchaltaddress;
            }
            set
            {
                m_iSchaltaddress = value;
            }
        }
        public string Ringoderstitch
        {
            get
            {
                return m_sRingoderstitch;
            }
            set
            {
                m_sRingoderstitch = value;
            }
        }
        /// <summary>
        /// Also returns the raw int.MinValue marker when unset.
        /// </summary>
        public int Position
        {
            get
            {
                return m_iPosition;
            }
            set
            {
                m_iPosition = value;
            }
        }

        /// <summary>
        /// The string setters accept any value, including null, which replaces the empty-string
        /// default.
        /// </summary>
        public string Melder
        {
            get
            {
                return m_sMelder;
            }
            set
            {
                m_sMelder = value;
            }
        }
        public string Meldungstyp
        {
            get
            {
                return m_sMeldungstyp;
            }
            set
            {
                m_sMeldungstyp = value;
            }
        }
        public string AngesteuerteSchaltadressen
        {
            get
            {
                return m_sAngesteuerteSchaltadressen;
            }
            set
            {
                m_sAngesteuerteSchaltadressen = value;
            }
        }
        public string Meldertyp
        {
            get
            {
                return m_sMeldertyp;
            }
            set
            {
                m_sMeldertyp = value;
            }
        }
        public string Meldebereich
        {
            get
            {
                return m_sMeldebereich;
            }
            set
            {
                m_sMeldebereich = value;
            }
        }
        public string Kurzinfo
        {
            get
            {
                return m_sKurzinfo;
            }
            set
            {
                m_sKurzinfo = value;
            }
        }
        public string Kommentar
        {
            get
            {
                return m_sKommentar;
            }
            set
            {
                m_sKommentar = value;
            }
        }
        /// <summary>
        /// The four date values for Q1 to Q4 are kept as plain text with no parsing or format
        /// check. Each starts as an empty string.
        /// </summary>
        public string PrufdatumQ1
        {
            get
            {
                return m_sPrufdatumQ1;
            }
            set
            {
                m_sPrufdatumQ1 = value;
            }
        }
        public string PrufdatumQ2
        {
            get
            {
                return m_sPrufdatumQ2;
            }
            set
            {
                m_sPrufdatumQ2 = value;
            }
        }
        public string PrufdatumQ3
        {
            get
            {
                return m_sPrufdatumQ3;
            }
            set
            {
                m_sPrufdatumQ3 = value;
            }
        }
        public string PrufdatumQ4
        {
            get
            {
                return m_sPrufdatumQ4;
            }
            set
            {
                m_sPrufdatumQ4 = value;
            }
        }
    }
}
