using System.Collections.Generic;
using System.Windows.Forms;

namespace BRATEZA.PanelConfig.Common
{
	/// <summary>
	/// Serviceclass for getting and setting Conv parameters.
	/// </summary>
	public class CConvDevice
	{
		private bool m_bCZM;
		private bool m_bLSN_CONV;

		private bool m_bCZM_5413;
		private bool m_bLSN_CONV_5413;

		private Dictionary<string, string> m_oNameDictionary;
		private bool m_bAutomaticDetectors;
		private bool m_bCleanMeSupported;
		private bool m_bFourWire;
		private int m_iDetectorClass;
		private int m_iAlarmResistance;
		private int m_iDetectorStandByCurrent;
		private bool m_bTI13_Pout;
		private bool m_bBCMB_Pout;
		private bool m_bLSN_Aux;
		private float m_fU_LoadMin;
		private float m_fI_LoadMax;
		private float m_fI_LoadNom;
		private float m_fP_LoadMax;

		public bool CZM
		{
			get
			{
				return m_bCZM;
			}
			set
			{
				m_bCZM = value;
			}
		}

		public bool LSN_CONV
		{
			get
			{
				return m_bLSN_CONV;
			}
			set
			{
				m_bLSN_CONV = value;
			}
		}

        /// <summary>
        /// These 5413 flags are stored apart from CZM and LSN_CONV, and nothing in this class keeps
        /// them in step with Is5413Only.
        /// </summary>
        public bool CZM_5413
		{
			get
			{
				return m_bCZM_5413;
			}
			set
			{
				m_bCZM_5413 = value;
			}
		}

        public bool LSN_CONV_5413
		{
			get
			{
				return m_bLSN_CONV_5413;
			}
			set
			{
				m_bLSN_CONV_5413 = value;
			}
		}

		/// <summary>
		/// Gets or Sets whether this PCA is saved in 5413 mode only
		/// </summary>
        /// <returns>The status whether this is in 5413 mode only or both modes</returns>
        public bool Is5413Only { get; set; }

		/// <summary>
		/// Returns and Sets the configured Dictionary
		/// </summary>
		/// <returns>the configured Dictionary.</returns>
		public Dictionary<string, string> NameDictionary
		{
			get
			{
				return m_oNameDictionary;
			}
			// The dictionary is stored by reference, so later AddName calls also change the
			// caller's dictionary. Assigning null makes AddName fail.
			set
			{
				m_oNameDictionary = value;
			}
		}

		public bool AutomaticDetectors
		{
			get
			{
				return m_bAutomaticDetectors;
			}
			set
			{
				m_bAutomaticDetectors = value;
			}
		}

		public bool CleanMeSupported
		{
			set
			{
				m_bCleanMeSupported = value;
			}
			get
			{
				return m_bCleanMeSupported;
			}
		}
		/// <summary>
		/// Gets and Sets whether the selected Conv element should support 4-wire connected detectors (BCM Bv).
		/// </summary>
		/// <returns>True if the selected element must support 4-wire connected detectors.</returns>
		public bool FourWire
		{
			get
			{
				return m_bFourWire;
			}
			set
			{
				m_bFourWire = value;
			}
		}

		/// <summary>
		/// Gets or sets the parameter Detector Class connected to the Conv element.
		/// </summary>
		/// <returns>Which Detector Class that are connected to the element.</returns>

		public int DetectorClass
		{
			get
			{
				return m_iDetectorClass;
			}
			// Any int is accepted here, including zero and negative values; no range is enforced
			// in this class.
			set
			{
				m_iDetectorClass = value;
			}
		}

		/// <summary>
		/// Gets or sets the internal Alarm resistance used by the Conv element.
		/// </summary>
		/// <returns>the internal Alarm resistance used by the Conv element.</returns>
		public int AlarmResistance
		{
			get
			{
				return m_iAlarmResistance;
			}
			set
			{
				m_iAlarmResistance = value;
			}
		}

		/// <summary>
		/// Returns and Sets the Detectors Standby Current.
		/// </summary>
		/// <returns>the Detectors standby current (µA).</returns>
		public int DetectorStandByCurrent
		{
			get
			{
				return m_iDetectorStandByCurrent;
			}
			set
			{
				m_iDetectorStandByCurrent = value;
			}
		}

		/// <summary>
		/// Gets and Sets whether the selected Conv element should support Test inputs and Power outputs.
		/// </summary>
		/// <returns>True if the selected element supports Test inputs and Power outputs.</returns>
		public bool TI13_Pout
		{
			get
			{
				return m_bTI13_Pout;
			}
			set
			{
				m_bTI13_Pout = value;
			}
		}

        public bool BCMB_Pout
		{
			get
			{
				return m_bBCMB_Pout;
			}
			set
			{
				m_bBCMB_Pout = value;
			}
		}

        public bool LSN_Aux
		{
			get
			{
				return m_bLSN_Aux;
			}
			set
			{
				m_bLSN_Aux = value;
			}
		}

		/// <summary>
		/// Gets and Sets the parameter U_LoadMin Volts (V), P Voltage to external Loads.
		/// </summary>
		/// <returns>U_LoadMin (V).</returns>
		public float U_LoadMin
		{
			get
			{
				return m_fU_LoadMin;
			}
			set
			{
				m_fU_LoadMin = value;
			}
		}

		/// <summary>
		/// Gets and Sets the parameter I_LoadMax Ampere (A), fulload current to external Loads.
		/// </summary>
		/// <returns>I_Loadmax (A).</returns>
		public float I_LoadMax
		{
			get
			{
				return m_fI_LoadMax;
			}
			set
			{
				m_fI_LoadMax = value;
			}
		}

		/// <summary>
		/// Gets and Sets the parameter I_LoadNom Ampere (A).
		/// </summary>
		/// <returns>I_LoadNom (A).</returns>
		public float I_LoadNom
		{
			get
			{
				return m_fI_LoadNom;
			}
			set
			{
				m_fI_LoadNom = value;
			}
		}

		/// <summary>
		/// Gets and Sets the parameter P_Loadmax (Mohm).
		/// </summary>
		/// <returns>P_Loadmax (Mohm).</returns>
		public float P_LoadMax
		{
			get
			{
				return m_fP_LoadMax;
			}
			// The float load values are stored unchecked, so zero, negative or NaN values pass
			// through unchanged.
			set
			{
				m_fP_LoadMax = value;
			}
		}

		/// <summary>
		/// Constructor for Conv
		/// </summary>
		public CConvDevice()
		{
			// Every flag starts false and every number zero, so an unconfigured device supports no
			// feature and declares no load.
			m_bCZM = false;
			m_bLSN_CONV = false;
            m_bCZM_5413 = false;
            m_bLSN_CONV_5413 = false;
			
			// The dictionary is created here so AddName works on a fresh instance without a prior
			// NameDictionary assignment.
			m_oNameDictionary = new Dictionary<string, string>();
			m_bAutomaticDetectors = false;
			m_bCleanMeSupported = false;
			m_bFourWire = false;
			m_iDetectorClass = 0;
			m_iAlarmResistance = 0;
			m_iDetectorStandByCurrent = 0;
			m_bTI13_Pout = false;
			m_bBCMB_Pout = false;
            m_bLSN_Aux = false;
			m_fU_LoadMin = 0.0f;
			m_fI_LoadMax = 0.0f;
			m_fI_LoadNom = 0.0f;
			m_fP_LoadMax = 0.0f;
		}

		/// <summary>
		/// Adds the name for the given language, or replaces it if already present.
		/// </summary>
		public void AddName(string sLanguage, string sValue)
		{
			// A name already stored for the language is overwritten rather than added, so Add
			// never sees a duplicate key and cannot throw for one. A null language still throws
			// from the Dictionary.
			if (m_oNameDictionary.ContainsKey(sLanguage))
			{
				m_oNameDictionary[sLanguage] = sValue;
			}
			else
			{
				m_oNameDictionary.Add(sLanguage, sValue);
			}
        }
	}
}
