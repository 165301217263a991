using System;
using System.Data;
using System.Collections;
using BRATEZA.DataStorage;
using BRATEZA.DataBaseManager;
using RAMV.GlobalSettings;

namespace BRATEZA.ConfigurationSettings
{

	/// <summary>
	/// Enumeration of the Security controlled features. 
	/// Note: modify this list when adding new features.
	/// </summary>
	public enum SecuredOperations
	{
		File_BackupOrRestore = 1,
		File_ImportOrExport ,
		File_SystemNotes ,
		File_Print,

		Lists_Panels_New,
		Lists_Panels_ViewOrEdit,
		Lists_Panels_Delete,

		Lists_History,
		Lists_History_Delete,

		Lists_Operators,
		Lists_Operators_New,
		Lists_Operators_ViewOrEdit,
		Lists_Operators_Delete,

		Lists_Templates,
		Lists_Templates_New,
		Lists_Templates_View,
		Lists_Templates_Delete,		
		
		Reports,

        Config_System,
        Config_Activity,
        Config_Communications,

        Lists_Activity,
        Lists_Panel,

        Lists_Activity_View,
        Lists_History_View,

        Compare,

        Lists_Windows,

        Config_Security,

        Lists_Windows_New,
        Lists_Windows_ViewOrEdit,
        Lists_Windows_Delete,

        Config_Modem,
        Config_Datalock,
        Config_FileLocations,
        Config_Encryption_Key,
        Communication_Diagnostics,

        Lists_Templates_Edit
        

	} // SecuredOperations

	/// <summary>
	/// This class manages the security levels
	/// </summary>
	public class CSecuritySettings
	{

		// Member variables

		// A collection with all the settings
		private Hashtable m_oSecuritySetting; 

		// The current level of the user logged
		private short m_iCurrentLevel;

		// Security database single instance
		private static CSecuritySettings sm_oSecuritySettings;

		// Resource Manager
		private CResourceManger m_oResourceManger;

        private string m_sLoggedUserName;

        // Constructor
		private CSecuritySettings()
		{
			m_oSecuritySetting = new Hashtable();
			// Set the maximum security level as default
			m_iCurrentLevel = CGlobalSettings.GetMaxSecurityLevel(); 
		}

		//------------------------------------------------------------------------------------
		/// <summary>
		/// Returns an instance of the CSecurity Class
		/// </summary>
		public static CSecuritySettings GetInstance()
		{
			try
			{
				if (sm_oSecuritySettings == null)
				{
					sm_oSecuritySettings = new CSecuritySettings();
					sm_oSecuritySettings.Initialize();
				}
			}
			catch(Exception e)
			{
                sm_oSecuritySettings = null;
                throw e;
			}

			return sm_oSecuritySettings;
		} // GetInstance

		//------------------------------------------------------------------------------------
        public static void ReloadData()
		{
			if(sm_oSecuritySettings != null)
			{
				sm_oSecuritySettings = null;
			}
		}

        //------------------------------------------------------------------------------------
		/// <summary>
		/// Populate the CSecuritySetting object with the database information
		/// </summary>
		internal void Initialize()
		{
			CSecurity oSecuritySetting;
			DataTable oDataTable;

			// Resource Manager
			m_oResourceManger = CResourceManger.GetInstance();

			// Get a collection with all the security settings
			oDataTable = CDatabaseManager.GetInstance().GetDataTable(TableType.SecuritySettings);
			foreach (DataRow oRow in oDataTable.Rows)
			{
				oSecuritySetting = CSecurity.Create();

				// Load all the settings
				oSecuritySetting.LoadData(oRow);

				// Add the Setting to the settings collection
				m_oSecuritySetting.Add(oSecuritySetting.SecurityID, oSecuritySetting);
			}
		} // Initialize

		//------------------------------------------------------------------
		/// <summary>
		/// Evaluates if the current security level is suitable to perform the given operation
		/// </summary>
		/// <param name="eSecuredOperations">The RAMV.ConfigurationSettings.SecuredOperations to evaluate</param>
		/// <returns>true if the current security level is equal or higher than the required minimum, false otherwise</returns>
		public bool OperationAllowed(SecuredOperations eSecuredOperations)
		{
            if (m_oSecuritySetting[(Int16)eSecuredOperations] == null)
            {
                // no security has been set for the current element.. defaults to no security.. 
                return true;
            }
            int iRequiredLevel = ((CSecurity)m_oSecuritySetting[(Int16)eSecuredOperations]).MinimumLevel;
            return (this.m_iCurrentLevel >= iRequiredLevel);
		} // OperationAllowed

		/// <summary>
		/// Get a Security Setting out of the settings collection
		/// </summary>
		/// <param name="i">The respective RAMV.ConfigurationSettings.SecuredOperations</param>
		/// <returns>A reference to the current RAMV.DataStorage.CSecurity object</returns>
		public CSecurity Items(Int16 i)
		{
			return (CSecurity)m_oSecuritySetting[i];
		} // Items

		//------------------------------------------------------------------------------------
		/// <summary>
		/// This function updates the database with any changes in the Security collection.
		/// </summary>
		public void Update()
		{
			ArrayList oSiteIDs = new ArrayList();

			foreach(Int16 keyValue in this.Keys)
			{
				if(this.Items(keyValue).Dirty==true)
				{
					CDatabaseManager.GetInstance().SetRecord(DataType.Security, this.Items(keyValue));
					this.Items(keyValue).Dirty = false;
					CActivityTypeSettings.GetInstance().WriteToActivity(eActivityTypesID.Security_Changed, this.LoggedUser, m_oResourceManger.GetResourceString("R5M_SECURITY_SETTING_1", "Security changed.") + " [Security Feature = " + this.Items(keyValue).SecurityName + "]"); 
				}
			}
		} // Update

		//------------------------------------------------------------------
		/// <summary>
		/// Gets the number of entries in the collection.
		/// </summary>
		public Int16 Count
		{
			get
			{
				return ((Int16)this.m_oSecuritySetting.Count);
			}
		}

		public System.Collections.ICollection Keys
		{
			get
			{
				return m_oSecuritySetting.Keys;
			}
		}

		/// <summary>
		/// Gets/Sets the current security level
		/// </summary>
		public short SecurityLevel
		{
			set
			{
				if (value <= CGlobalSettings.GetMaxSecurityLevel())
					this.m_iCurrentLevel = value;
			}
            get
            {
                return m_iCurrentLevel;
            }
		}	

        public string LoggedUser
        {
            set
            {
                m_sLoggedUserName = value;
            }
            get
            {
                return m_sLoggedUserName;
            }
        }

	} // CSecuritySettings
} // RAMV.ConfigurationSettings
