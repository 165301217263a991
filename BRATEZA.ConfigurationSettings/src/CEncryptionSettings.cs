using System;
using BRATEZA.DataStorage;
using BRATEZA.DataBaseManager;
using System.Data;
using System.Collections;

namespace BRATEZA.ConfigurationSettings
{

	/// <summary>
	/// This class holds the Encryption configuration settings
	/// </summary>
	public class CEncryptionSettings
	{

		// Member variables

		// A collection with all the encryption settings
		private Hashtable m_oEncryptionSetting; 

		// Encryption single instance
		private static CEncryptionSettings sm_oEncryptionSettings;

		// Resource Manager
		private CResourceManger m_oResourceManger;

        private string m_sLoggedUserName;
        
		// End of member variables

		private CEncryptionSettings()
		{
			m_oEncryptionSetting = new Hashtable();
		}

		//------------------------------------------------------------------------------------
		/// <summary>
		/// Returns an instance of the Encryption Class
		/// </summary>
		public static CEncryptionSettings GetInstance()
		{
			try
			{
				if (sm_oEncryptionSettings == null)
				{
					sm_oEncryptionSettings = new CEncryptionSettings();
					sm_oEncryptionSettings.Initialize();
				}
			}
			catch(Exception e)
			{
                sm_oEncryptionSettings = null;
                throw e;
			}

			return sm_oEncryptionSettings;

		} // GetInstance

		//------------------------------------------------------------------------------------
		/// <summary>
		/// Populate the CEncryptionSetting object with the database information
		/// </summary>
		internal void Initialize()
		{
			CEncryptionData oEncryptionSetting;
			DataTable oDataTable;

			// Resource Manager
			m_oResourceManger = CResourceManger.GetInstance();

			// Get a collection with all the keys
			oDataTable = CDatabaseManager.GetInstance().GetDataTable(TableType.EncryptionSettings);

			foreach (DataRow oRow in oDataTable.Rows)
			{
				oEncryptionSetting = CEncryptionData.Create();
				
				// Load all the encryption settings
				oEncryptionSetting.LoadData(oRow);

				// Add the oEncryptionSetting to the encryption settings collection
				m_oEncryptionSetting.Add(oEncryptionSetting.ID, oEncryptionSetting);
			}
		} // Initialize

		/// <summary>
		/// Get data from collection depending on the index passed.
		/// </summary>
		/// <param name="i">Index</param>
		/// <Returns>Encryption Setting object</Returns>
		public CEncryptionData Items(Int16 i)
		{
			return (CEncryptionData)m_oEncryptionSetting[i];
		} // Items

		//------------------------------------------------------------------------------------
		/// <summary>
		/// This function updates the database with any changes in the Encryption collection.
		/// </summary>
		public void Update()
		{
			ArrayList oSiteIDs = new ArrayList();

			for (Int16 keyValue = 1; keyValue <= this.Count; keyValue++)
			{
				if(this.Items(keyValue).Dirty==true)
				{
					CDatabaseManager.GetInstance().SetRecord(DataType.EncryptionData, this.Items(keyValue));
					this.Items(keyValue).Dirty = false;
					CActivityTypeSettings.GetInstance().WriteToActivity(eActivityTypesID.EncryptionData_Changed, this.LoggedUser, m_oResourceManger.GetResourceString("R5M_ENCRYPTION_SETTINGS_1", "Encryption Setting changed.") + " [ID = " + this.Items(keyValue).ID.ToString() + "]"); 
				}
			}
		} // Update

        /// <summary>
		/// Gets the number of entries in the collection.
		/// </summary>
		public Int16 Count
		{
			get
			{
                return ((Int16)this.m_oEncryptionSetting.Count);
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

	} // CEncryptionSettings
} // RAMV.ConfigurationSettings
