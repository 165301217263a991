/*
 * Holds a configuration file's header values together with the element names used for them. The
 * constructor reads those names from environment resources, so they are fixed per instance and
 * exposed read-only. The value properties start empty, with revision 0 and the language set to
 * CLanguageId.EN. Setting DataVersion also builds a parsed CDataVersion, and IsFileNameValid
 * checks FileName against blank input and one reserved default name.
 */
using System;
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.Common.CultureRelated;

namespace BRATEZA.PanelConfig.Common
{
    public class CXMLHeader
    {
        protected string m_sFileName_Tag;
        protected string m_sRevisionNumber_Tag;
        protected string m_sDateTime_Tag;
        protected string m_sDataVersion_Tag;

        protected string m_sConverted_Tag, m_sConvertedFrom_Tag, m_sAdapted_Tag;

        protected String m_sFileName;
        protected int m_iRevisionNumber;
        protected String m_sDateTime;
        protected String m_sDataVersion;
        protected string m_sRPSLanguageID;
        /// <summary>
        /// Stays null until DataVersion is assigned through its property, because the constructor
        /// writes m_sDataVersion directly.
        /// </summary>
        private CDataVersion m_oDataVerionObject;

        protected string m_sConverted, m_sConvertedFrom, m_sAdapted;
        public string FileName_Tag
        {
            get
            {
                return m_sFileName_Tag;
            }
        }
        public string RevisionNumber_Tag
        {
            get
            {
                return m_sRevisionNumber_Tag;
            }
        }
        public string DateTime_Tag
        {
            get
            {
                return m_sDateTime_Tag;
            }
        }
        public string DataVersion_Tag
        {
            get
            {
                return m_sDataVersion_Tag;
            }
        }
        public string Converted_Tag
        {
            get
            {
                return m_sConverted_Tag;
            }
        }
        public string ConvertedFrom_Tag
        {
            get
            {
                return m_sConvertedFrom_Tag;
            }
        }
        public string Adapted_Tag
        {
            get
            {
                return m_sAdapted_Tag;
            }
        }
        /// <summary>
        /// True only for a non-null name that is not blank after trimming and is not the reserved
        /// default file name. Example: "  magicpaneldata.DEF " trims to a case-insensitive match
        /// and gives false.
        /// </summary>
        public bool IsFileNameValid
        {
            get
            {
                bool bRetVal = false;
                if (FileName != null)
                {
                    string sTrimedFileName = FileName.Trim();
                    if (sTrimedFileName != "" &&
                        (String.Compare(sTrimedFileName, "MagicPanelData.def", true, PanelViewCultures.DefaultCulture) != 0))
                    {
                        bRetVal = true;
                    }
                }

                return bRetVal;


            }
        }
        public string FileName
        {
            get
            {
                return m_sFileName;
            }
            set
            {
                m_sFileName = value;
            }
        }
        public int RevisionNumber
        {
            get
            {
                return m_iRevisionNumber;
            }
            set
            {
                m_iRevisionNumber = value;
            }
        }
        public string LastModifiedDateTime
        {
            get
            {
                return m_sDateTime;
            }
            set
            {
                m_sDateTime = value;
            }
        }
        public string DataVersion
        {
            get
            {
                return m_sDataVersion;
            }
            // Each assignment rebuilds the data-version object from the new string so the two stay
            // in step; writing the field directly would not.
            set
            {
                m_sDataVersion = value;
                m_oDataVerionObject = new CDataVersion(m_sDataVersion);
            }
        }
        public string RPSLanguageID
        {
            get
            {
                return m_sRPSLanguageID;
            }
            set
            {
                m_sRPSLanguageID = value;
            }
        }

        public CDataVersion DataVerionObject
        {
            get
            {
                return m_oDataVerionObject;
            }
        }

        public string Converted
        {
            get
            {
                return m_sConverted;
            }
            set
            {
                m_sConverted = value;
            }
        }

        public string ConvertedFrom
        {
            get
            {
                return m_sConvertedFrom;
            }
            set
            {
                m_sConvertedFrom = value;
            }
        }

        public string Adapted
        {
            get
            {
                return m_sAdapted;
            }
            set
            {
                m_sAdapted = value;
            }
        }

        public CXMLHeader(IEnvironment oEnv)
        {
            m_sFileName = "";
            m_sDateTime = "";
            m_iRevisionNumber = 0;
            // Assigned to the field, not the property, so no CDataVersion is built for the empty
            // default.
            m_sDataVersion = "";

            m_sConverted = "";
            m_sConvertedFrom = "";
            m_sAdapted = "";

            // Tag names come from numbered resources, so they follow the environment's resources
            // rather than fixed literal strings.
            m_sRevisionNumber_Tag = oEnv.GetResource(66951);
            m_sDataVersion_Tag = oEnv.GetResource(66953);
            m_sDateTime_Tag = oEnv.GetResource(66952);
            m_sFileName_Tag = oEnv.GetResource(66950);

            m_sConverted_Tag = oEnv.GetResource(66954);
            m_sConvertedFrom_Tag = oEnv.GetResource(66955);
            m_sAdapted_Tag = oEnv.GetResource(66956);

            this.m_sRPSLanguageID = CLanguageId.EN;
            m_oDataVerionObject = null;
        }
    }
}
