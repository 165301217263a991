using System;
using System.Data;
using System.Collections;
using BRATEZA.DataStorage;
using BRATEZA.DataBaseManager;

namespace BRATEZA.ConfigurationSettings
{

	/// <summary>
	/// This class holds the Datalock configuration settings
	/// </summary>
	public class CDatalockSettings
	{

		// Member variables

		// A collection with all the Datalock
		private Hashtable m_oDatalockSetting; 

        // Datalock single instance
        private static CDatalockSettings sm_oDatalockSettings;

		// Resource Manager
		private CResourceManger m_oResourceManger;

        private string m_sLoggedUserName;
		// End of member variables

        // Constructor
		private CDatalockSettings()
		{
			m_oDatalockSetting = new Hashtable();
		}

        //------------------------------------------------------------------------------------

        /// <summary>
		/// Returns an instance of the Datalock Class
		/// </summary>
		public static CDatalockSettings GetInstance()
		{
			try
			{
				if (sm_oDatalockSettings == null)
				{
					sm_oDatalockSettings = new CDatalockSettings();
					sm_oDatalockSettings.Initialize();
				}
			}
			catch(Exception e)
			{
                sm_oDatalockSettings = null; 
                throw e;
			}

			return sm_oDatalockSettings;
		}

		//------------------------------------------------------------------------------------

        public static void ReloadData()
		{
			if(sm_oDatalockSettings != null)
			{
				sm_oDatalockSettings = null;
			}
		}
		//------------------------------------------------------------------------------------
		/// <summary>
		/// Populate the Datalock CSetting object with the database information
		/// </summary>
		internal void Initialize()
		{
			CDatalock oDatalockSetting;
			DataTable oDataTable;

			m_oResourceManger = CResourceManger.GetInstance();

            // Get a collection with all the Datalock
			oDataTable = CDatabaseManager.GetInstance().GetDataTable(TableType.DatalockSettings);
			foreach (DataRow oRow in oDataTable.Rows)
			{
				oDatalockSetting = CDatalock.Create();

				// Load all Datalock settings
				oDatalockSetting.LoadData(oRow);

                // Add the Datalock oDatalockSetting to Datalock settings collection
                m_oDatalockSetting.Add(oDatalockSetting.ID, oDatalockSetting);
			}
		}// End of Initialize

		/// <summary>
		/// Get data from collection depending on the index passed.
		/// </summary>
		/// <param name="i">Index</param>
		/// <Returns>Datalock object</Returns>
		public CDatalock Items(Int16 i)
		{
			return (CDatalock)m_oDatalockSetting[i];
		}// End of Items

		//------------------------------------------------------------------------------------
		/// <summary>
		/// This function updates the database with any changes in the collection.
		/// </summary>
		public void Update()
		{
			ArrayList oSiteIDs = new ArrayList();


			for (Int16 keyValue = 1; keyValue <= this.Count; keyValue++)
			{
				if(this.Items(keyValue).Dirty==true)
				{
					CDatabaseManager.GetInstance().SetRecord(DataType.Datalock, this.Items(keyValue));
					this.Items(keyValue).Dirty = false;
					CActivityTypeSettings.GetInstance().WriteToActivity(eActivityTypesID.Datalock_Changed, this.LoggedUser, m_oResourceManger.GetResourceString("R5M_DATALOCK_SETTINGS_1", "Datalock changed.") + " [ID = " + this.Items(keyValue).ID.ToString() + "]"); 
				}
			}
		}// End of Update

		//------------------------------------------------------------------
		/// <summary>
		/// Gets the number of entries in the collection.
		/// </summary>
		public Int16 Count
		{
			get
			{
				return ((Int16)this.m_oDatalockSetting.Count);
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

        public System.Collections.ICollection Keys
        {
            get
            {
                return m_oDatalockSetting.Keys;
            }
        }

	} // CDatalockSettings
} // RAMV.ConfigurationSettings
