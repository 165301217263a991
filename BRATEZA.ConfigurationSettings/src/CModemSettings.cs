using System;
using System.Data;
using System.Collections;
using BRATEZA.DataStorage;
using BRATEZA.DataBaseManager;
using Microsoft.Win32;

namespace BRATEZA.ConfigurationSettings
{

	/// <summary>
	/// This class manages panel modem settings
	/// </summary>
	public class CModemSettings
	{

		// Member variables

		// A collection with all the settings
		private Hashtable m_oPanelModemSetting; 

		// Panel Modem Database single instance
		private static CModemSettings sm_oModemSettings;

        // Resource Manager
        private CResourceManger m_oResourceManger;

        private int m_iCOMPort;
        private string m_sLoggedUserName;

        // Constructor
		private CModemSettings()
		{
			m_oPanelModemSetting = new Hashtable();
		}

		//------------------------------------------------------------------------------------
		/// <summary>
		/// Returns an instance of the CModemSettings Class
		/// </summary>
		public static CModemSettings GetInstance()
		{
			try
			{
				if (sm_oModemSettings == null)
				{
					sm_oModemSettings = new CModemSettings();
					sm_oModemSettings.Initialize();
				}
			}
			catch(Exception e)
			{
                sm_oModemSettings = null; 
                throw e;
			}

			return sm_oModemSettings;
		}	//GetInstance

		//------------------------------------------------------------------------------------
		/// <summary>
		/// Populate the CPanelModemSetting object with the database information
		/// </summary>
		internal void Initialize()
		{
			CPanelModemData oPanelSetting;
			DataTable oDataTable;
            RegistryKey RegKey;

            m_oResourceManger = CResourceManger.GetInstance();

            // Get a collection with all the panel modem settings
			oDataTable = CDatabaseManager.GetInstance().GetDataTable(TableType.PanelModemStrings);
			foreach (DataRow oRow in oDataTable.Rows)
			{
				oPanelSetting = CPanelModemData.Create();

                // Load all panel settings
				oPanelSetting.LoadData(oRow);

				// Add the oPanelSetting to the panel settings collection
				m_oPanelModemSetting.Add(oPanelSetting.PanelTypeID, oPanelSetting);
			}

			RegKey = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Ixdalin\FSP_5000_RPS\Communications\");
			m_iCOMPort = int.Parse(RegKey.GetValue("Commport").ToString());
		} // Initialize

		//------------------------------------------------------------------------------------
		/// <summary>
		/// Write changes to the Settings collection to the database.
		/// </summary>
		public void Update()
		{
			// write changes to the panels collection to the database
			foreach(Int16 keyValue in this.Keys)
			{
				if(this.Items(keyValue).Dirty == true)
				{
					CDatabaseManager.GetInstance().SetRecord(DataType.PanelModemData, this.Items(keyValue));
					// reset dirty flag
					this.Items(keyValue).Dirty = false;
					CActivityTypeSettings.GetInstance().WriteToActivity(eActivityTypesID.Modem_Changed, this.LoggedUser, m_oResourceManger.GetResourceString("R5M_MODEM_SETTING_1", "Modem changed.") +  " [Panel Type = " + this.Items(keyValue).PanelTypeName + "]"); 
				}
			}

            // Update the CommPort value
            try
            {
                RegistryKey RegKey;
                RegKey = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Ixdalin\FSP_5000_RPS\Communications\", true);
                RegKey.SetValue("Commport", m_iCOMPort.ToString());
            }
            catch
            {
            }
		} // Update

		///<summary>
		/// Get data from collection depending on the index passed.
		/// </summary>
		/// <param name="i">Index</param>
		/// <Returns>Panel modem setting object</Returns>
		public CPanelModemData Items(Int16 i)
		{
			return (CPanelModemData)m_oPanelModemSetting[i];
		}//Items

		//------------------------------------------------------------------------------------
		/// <summary>
		/// Gets the number of entries in the collection.
		/// </summary>
		public Int16 Count
		{
			get
			{
				return ((Int16)this.m_oPanelModemSetting.Count);
			}
		}


		public System.Collections.ICollection Keys
		{
			get
			{
				return m_oPanelModemSetting.Keys;
			}
		}

        public int COMPort
        {
            set
            {
                m_iCOMPort = value;
            }
            get
            {
                return m_iCOMPort;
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

	} // CModemSettings
} // RAMV.ConfigurationSettings
