using System.Collections.Generic;
using System.Linq;


namespace BRATEZA.PanelConfig.Common
{
    /// <summary>
    /// Plain data holder for one loop device. No setter validates or normalises its input, so empty
    /// codes, negative ratings or conflicting flags are stored as given.
    /// </summary>
    public class CLSNDevice
    {
        /// <summary>
        /// //Added for T1.4 to support K and LBB Parameter
        /// Flag to determine the type of the device.
        /// m_LED_Blink is true for '35600-CA-CPS', '35600-CA-CSS-R','35600-CA-CSS-W', '35600-CA-CSS-R/W','35600-CA-CMS-B',
        /// '35600-CA-CMS-W','35600-CA-CMS-B/W' Device types
        /// </summary>
        private bool m_LED_Blink;
        /// <summary>
        /// Default false. Set for the device types listed above; no other member reads it.
        /// </summary>
        public bool LEDBlink
        {
            set { m_LED_Blink = value; }
            get { return m_LED_Blink; }
        }
        //Variable to demarcate which specification device confirms with
     
        private bool m_bUL;
        /// <summary>
        /// UL, EN, Improved and EN5413 are independent flags; nothing here stops several being true
        /// at once or all being false.
        /// </summary>
        public bool UL
        {
            set { m_bUL = value; }
            get { return m_bUL; }
        }
        private bool m_bEN;
        public bool EN
        {
            set { m_bEN = value; }
            get { return m_bEN; }
        }
        
       
        private bool m_bImproved;
        public bool Improved
        {
            set { m_bImproved = value; }
            get { return m_bImproved; }
        }


        // Added for ST2 Rel 1
        private bool m_bEN5413; 
        public bool EN5413
        {
            set { m_bEN5413 = value; }
            get { return m_bEN5413; }
        }

        /// <summary>
        /// The name should be aligned to techsales brochure, to be presented to the user.
        /// </summary>
        private string m_sOfficialName;
        /// <summary>
        /// OfficialName: The name should be aligned to techsales brochure, to be presented to the user.
        /// </summary>
        public string OfficialName
        {
            set
            {
                m_sOfficialName = value;
            }
            get
            {
                return m_sOfficialName;
            }
        }
        /// <summary>
        ///The name should be aligned to the device type name, which is later to be send to the panel
        /// </summary>
        private string m_sElementName;
        public string ElementName
        {
            set
            {
                m_sElementName = value;
            }
            get
            {
                return m_sElementName;
            }
        }
        /// <summary>
        //id: this id should stay in the system for all releases and should remain constant
        /// </summary>
        private string m_sId;//AddressableElementType
        /// <summary>
        /// Kept constant across releases, so stored configurations can still refer to this device
        /// by it.
        /// </summary>
        public string Id
        {
            set
            {
                m_sId = value;
            }
            get
            {
                return m_sId;
            }
        }
        /// <summary>
        /// Name that is given to element by installer
        /// </summary>
        private string m_sDisplayName;
        public string DisplayName
        {
            set
            {
                m_sDisplayName = value;
            }
            get
            {
                return m_sDisplayName;
            }
        }
        //LsnTypeId: Device Indicator
        private string m_sLsnTypeId;
        /// <summary>
        /// Type and subtype codes are held as strings, so leading zeros or letters survive
        /// unchanged.
        /// </summary>
        public string LsnTypeId
        {
            set
            {
                m_sLsnTypeId = value;
            }
            get
            {
                return m_sLsnTypeId;
            }
        }
        //LsnSubType: Subtype Indicator
        private string m_sLsnSubType;
        public string LsnSubType
        {
            set
            {
                m_sLsnSubType = value;
            }
            get
            {
                return m_sLsnSubType;
            }
        }
        //Description: TechSales Descriptions
        private Dictionary<string, string> m_oDescription;
        /// <summary>
        /// The setter replaces the whole dictionary reference, so code that kept the previous
        /// instance no longer sees updates.
        /// </summary>
        public Dictionary<string, string> Description
        {
            set
            {
                m_oDescription = value;
            }
            get
            {
                return m_oDescription;
            }
        }
        private bool m_bIsFourWired;
        /// <summary>
        /// IsFourWired says what the device is, while FourWirePresent is a separate flag used when
        /// assigning EOL; the two are not tied together here.
        /// </summary>
        public bool IsFourWired
        {
            set
            {
                m_bIsFourWired = value;
            }
            get
            {
                return m_bIsFourWired;
            }
        }
        //EOL4Wire: Device has EOL(4Wire) capability if EOL4Wire = TRUE, otherwise this device hasn't EoL (4 Wire).
        private bool m_bEOL4Wire;
        public bool EOL4Wire
        {
            set
            {
                m_bEOL4Wire = value;
            }
            get
            {
                return m_bEOL4Wire;
            }
        }
        //Condition: EN54 Condition in string format  format M/H/C or T E.g. "M", or "M/H"
        private string m_sCondition;
        /// <summary>
        /// Stored as free text; nothing here checks it against the M/H/C or T form.
        /// </summary>
        public string Condition
        {
            set
            {
                m_sCondition = value;
            }
            get
            {
                return m_sCondition;
            }
        }
        //BCMB_Pout: Relevant only for Adapter
        private bool m_bBCMB_Pout;
        public bool BCMB_Pout
        {
            set
            {
                m_bBCMB_Pout = value;
            }
            get
            {
                return m_bBCMB_Pout;
            }
        }

        //ADDED FOR ICMS(INTEGRATED CONTROL AND MONITORING SYSTEM)

        //LSN_Aux: Relevant only for Adapter,specially designed for ICMS
        private bool m_bLSN_Aux;
        public bool LSN_Aux
        {
            set
            {
                m_bLSN_Aux = value;
            }
            get
            {
                return m_bLSN_Aux;
            }
        }
        //TI13_Pout: Relevant only for Adapter,specially designed for ICMS
        private bool m_bTI13_Pout;
        public bool TI13_Pout
        {
            set
            {
                m_bTI13_Pout = value;
            }
            get
            {
                return m_bTI13_Pout;
            }
        }
        //U_LoadMin: Minimum supply voltage needed to operate 
        private float m_fU_LoadMin;
        public float U_LoadMin
        {
            set
            {
                m_fU_LoadMin = value;
            }
            get
            {
                return m_fU_LoadMin;
            }
        }
        //I_LoadMax: Maximum when alarm relevant only for Loops
        private float m_fI_LoadMax;
        public float I_LoadMax
        {
            set
            {
                m_fI_LoadMax = value;
            }
            get
            {
                return m_fI_LoadMax;
            }
        }
        //I_LoadNom: Typical or standby 
        private float m_fI_LoadNom;
        public float I_LoadNom
        {
            set
            {
                m_fI_LoadNom = value;
            }
            get
            {
                return m_fI_LoadNom;
            }
        }
        //P_LoadMax: Is equal to U_LoadMin * I_LoadMax
        private float m_fP_LoadMax;
        public float P_LoadMax
        {
            set
            {
                m_fP_LoadMax = value;
            }
            get
            {
                return m_fP_LoadMax;
            }
        }
        //FourWirePresent: Flag to be used at the time of EOL assignment
        private bool m_bFourWirePresent;
        public bool FourWirePresent
        {
            set
            {
                m_bFourWirePresent = value;
            }
            get
            {
                return m_bFourWirePresent;
            }
        }
        //Power: Power consumed by device
        private float m_fPower;
        /// <summary>
        /// Independent of P_LoadMax; nothing here derives one from the other.
        /// </summary>
        public float Power
        {
            set
            {
                m_fPower = value;
            }
            get
            {
                return m_fPower;
            }
        }
        // Elements which are from SD. For these elements we are not readin from XML
        private bool m_bIsExternalDevice;
        /// <summary>
        /// Default false, meaning the device comes from XML.
        /// </summary>
        public bool IsExternalDevice
        {
            set
            {
                m_bIsExternalDevice = value;
            }
            get
            {
                return m_bIsExternalDevice;
            }
        }
        /// <summary>
        /// Every string field starts as string.Empty and Description starts as an empty dictionary,
        /// so a fresh device can be read, compared or serialized without null checks. Callers that
        /// overwrite these through the setters may still store null, so this only holds for values
        /// never replaced.
        /// </summary>
        public CLSNDevice()
        {
            m_sId = string.Empty;
            m_sOfficialName = string.Empty;
            m_sElementName = string.Empty;
            m_sDisplayName = string.Empty;
            m_sLsnTypeId = string.Empty;
            m_sLsnSubType = string.Empty;
            m_sCondition = string.Empty;

            m_oDescription = new Dictionary<string, string>();
            // All flags default to false, so a device is treated as two-wire, without EOL (4
            // Wire), without adapter outputs and as read from XML until a loader sets otherwise.
            m_bIsFourWired = false; //Default value All elements are NOT Four Wire Devices
            m_bEOL4Wire = false;//Default value All elements does not have an End Of Life (Four Wire) Capability
            m_bBCMB_Pout = false;
            m_bLSN_Aux = false;
            m_bTI13_Pout = false;
            m_bFourWirePresent = false;
            m_bIsExternalDevice = false;

            // Electrical ratings start at zero and nothing here derives one from another.
            // P_LoadMax is not computed from U_LoadMin and I_LoadMax, so it stays 0 unless set
            // explicitly; for U_LoadMin 15 and I_LoadMax 0.02 the expected value 0.3 must be
            // assigned by the caller.
            m_fU_LoadMin = 0;
            m_fI_LoadMax = 0;
            m_fI_LoadNom = 0;
            m_fP_LoadMax = 0;
            m_LED_Blink = false;

        }
    }
}
