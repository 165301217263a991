using System;
using System.Data;
using System.Collections;
using BRATEZA.DataStorage;
using BRATEZA.DataBaseManager;
using BRATEZA.ExceptionHandler;
using RAMV.GlobalSettings;
using Microsoft.Win32;

namespace BRATEZA.ConfigurationSettings
{

	// This class holds the activity type settings and writes entries to the activity log
	public class CActivityTypeSettings
	{
		private Hashtable m_oActivityTypeSetting;
		private static CActivityTypeSettings sm_oActivityTypeSettings;
		private  int m_iActivityLogSize;
        private string m_sLoggedUserName;

        // Default Constructor.
        private CActivityTypeSettings()
		{
			m_oActivityTypeSetting = new Hashtable();
		}

		/// <summary>
		/// Returns an instance of the ActivityTypeSetting Class.
		/// </summary>
		public static CActivityTypeSettings GetInstance()
		{
			try
			{
				if (sm_oActivityTypeSettings == null)
				{
					sm_oActivityTypeSettings = new CActivityTypeSettings();
					sm_oActivityTypeSettings.Initialize();
				}
			}
			catch(Exception e)
			{
                sm_oActivityTypeSettings = null;
                throw e;
			}

			return sm_oActivityTypeSettings;
		}

		public static void ReloadData()
		{
			if(sm_oActivityTypeSettings != null)
			{
				sm_oActivityTypeSettings = null;
			}
		}

		/// <summary>
		/// Populates the ActivityTypeSetting object with the database information.
		/// </summary>
		internal void Initialize()
		{
            CActivityType oTypeSetting;
            DataTable oDataTable;
			string sData;


			// Get a collection with all the activity types
			oDataTable = CDatabaseManager.GetInstance().GetDataTable(TableType.ActivityTypeSettings);

			foreach (DataRow oRow in oDataTable.Rows)
			{
				oTypeSetting = CActivityType.Create();

				// Load the activity type settings
				oTypeSetting.LoadData(oRow);

				// Add the Activity Type Setting oTypeSetting to the activity type settings collection
				m_oActivityTypeSetting.Add(oTypeSetting.ActivityTypeID, oTypeSetting);
			}

			sData = ReadActivityLogSizeFromRegistry(); // Retrieve the ActivityLogSize value from the registry
			m_iActivityLogSize = int.Parse(sData);
		}

		/// <summary>
		/// Gets data from the collection depending on the index passed.
		/// </summary>
		/// <param name="i">Index</param>
		/// <Returns>ActivityTypeSetting object</Returns>
		public CActivityType Items(Int16 i)
		{
			return (CActivityType)m_oActivityTypeSetting[i];
		}

		/// <summary>
		/// Updates db with any changes in the collection.
		/// </summary>
		public void Update()
		{
			// update the ActivityLogSize value
            try
            {
                RegistryKey RegKey;
                RegKey = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Ixdalin\FSP_5000_RPS\Setup\", true);
                RegKey.SetValue("ActivityLogSize", m_iActivityLogSize.ToString());
            }
            catch
            {
            }


			// update any changes made to the Activity Type Configuration Setting
			foreach(Int16 key in m_oActivityTypeSetting.Keys)
			{
				if(this.Items(key).Dirty)
				{
					CDatabaseManager.GetInstance().SetRecord(DataType.ActivityType, this.Items(key));
				}
			}
			this.RemoveOldEntries(); // Remove old entries if ActivityLogSize changed
		} // Update

		/// <summary>
		/// Remove Old Entries from the Activity Log
		/// </summary>
		private void RemoveOldEntries()
		{
			DateTime dtTemp;
			ArrayList oParams;

            try
            {
                //Remove old entries
                DataTable oActLog = CDatabaseManager.GetInstance().GetDataTable(TableType.Activity);

                if (oActLog.Rows.Count > m_iActivityLogSize)
                {
                    oParams = new ArrayList();
                    dtTemp = (DateTime)oActLog.Rows[(oActLog.Rows.Count - m_iActivityLogSize - 1)]["CreateDate"];
                    oParams.Add(dtTemp.ToString("dd/MMM/yyyy HH:mm:ss"));
                    oParams.Add(dtTemp.Month.ToString()+"/"+dtTemp.Day.ToString()+"/"+dtTemp.Year.ToString()+" "+
                        dtTemp.Hour.ToString()+":"+dtTemp.Minute.ToString()+":"+dtTemp.Second.ToString());

                    CDatabaseManager.GetInstance().DeleteRecord(DataType.Activity, oParams);
                }
            }
            catch (Exception ex)
            {
                CErrorLog.GetInstance().ShowMessage(ex);
            }

		} // RemoveOldEntries



		/// <summary>
		/// Writes an entry in the Activity Log
		/// </summary>
		/// <param name="iActivityTypeID">RAMV.ConfigurationSettings.eActivityTypesID</param>
		/// <param name="sGroup">Entry Group</param>
		/// <param name="sDetails">Entry Details</param>
		/// <param name="sPanelGUID">Account GUID</param>
		public void WriteToActivity(eActivityTypesID iActivityTypeID, string sGroup, string sDetails, string sPanelGUID)
		{

			this.AddActivityEntry(iActivityTypeID, sGroup, sDetails, sPanelGUID);
			this.RemoveOldEntries();

		} // WriteToActivity



        /// <summary>
        /// Writes an entry in the Activity Log
        /// </summary>
        public void WriteToActivity(eActivityTypesID iActivityTypeID, string sGroup, string sDetails)
		{
			this.AddActivityEntry(iActivityTypeID, sGroup, sDetails, "");
			this.RemoveOldEntries();

		} // WriteToActivity



		/// <summary>
		/// Adds an entry to the Activity Log
		/// </summary>
		/// <param name="iActivityTypeID">RAMV.ConfigurationSettings.eActivityTypesID</param>
		/// <param name="sGroup">Entry Group</param>
		/// <param name="sDetails">Entry Details</param>
		/// <param name="sPanelID">Panel ID</param>
		private void AddActivityEntry(eActivityTypesID iActivityTypeID, string sGroup, string sDetails, string sPanelID)
		{
            try
            {
                if (this.m_oActivityTypeSetting.Count == 0)
                {
                    return;
                }
                else
                {
                    // initialize a new activity object
                    CActivityData oActivity = CActivityData.Create();
                    oActivity.GUID = CUtility.GetGUID();
                    oActivity.ActivityTypeID = (short)iActivityTypeID;
                    oActivity.Group = sGroup;
                    oActivity.Details = sDetails;
                    oActivity.CreateDate = System.DateTime.Now;
                    oActivity.Category = this.Items((Int16)iActivityTypeID).Identifier;

                    // the entry is logged only if its activity type (or the root type) is enabled
                    bool bEnabled;
                    if (this.Items((Int16)iActivityTypeID).Root)
                    {
                        bEnabled = this.Items((Int16)iActivityTypeID).Status == 1;
                    }
                    else
                    {
                        bEnabled = this.Items(this.Items((Int16)iActivityTypeID).RootNode).Status == 1;
                    }

                    if (bEnabled)
                    {
                        if (sPanelID != "")
                        {
                            // get panel info
                            CAccountData oPanel = CAccountData.Create();
                            try
                            {
                                oPanel = (CAccountData)CDatabaseManager.GetInstance().GetRecord(DataType.Account, sPanelID.ToString());

                                oActivity.PanelName = oPanel.Name;
                                oActivity.PanelType = oPanel.Type;
                                oActivity.AccountNum = oPanel.AccountID.TrimEnd(new char[] { ',' });
                            }
                            catch (NoRecordException)
                            {
                                oActivity.PanelName = "";
                                oActivity.PanelType = "";
                                oActivity.AccountNum = "";
                            }
                        }

                        // add the entry to the database
                        CDatabaseManager.GetInstance().InsertRecord(DataType.Activity, oActivity);
                    }
                }
            }
            catch (Exception ex)
            {
                CErrorLog.GetInstance().ShowMessage(ex);
            }
		} // AddActivityEntry

		/********************************/
		/*    Public Access Functions   */
		/********************************/
		/// <summary>
		/// Gets/sets the Activity Log size.
		/// </summary>
		public int ActivityLogSize
		{
			get
			{
				return m_iActivityLogSize;
			}

			set
			{
				m_iActivityLogSize = value;
			}
		}

		/// <summary>
		/// Gets the number of entries in the collection.
		/// </summary>
		public Int16 Count
		{
			get
			{
				return ((Int16)this.m_oActivityTypeSetting.Count);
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
        }	// Public Access Functions



        #region Registry Settings


        public string ReadActivityLogSizeFromRegistry()
		{
            string sData = "";

            sData = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Ixdalin\FSP_5000_RPS\Setup\")?.GetValue("ActivityLogSize")?.ToString() ?? ""; // Retrieve the ActivityLogSize value from the registry
            if (sData == "")
            {
                sData = "5000";

                try
                {
                    RegistryKey RegKey;
                    RegKey = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Ixdalin\FSP_5000_RPS\Setup\", true);
                    RegKey.SetValue("ActivityLogSize", sData);
                }
                catch
                {
                    return ("5000");
                }
            }

            return (sData);
		}

        #endregion

	} // CActivityTypeSettings
} // RAMV.ConfigurationSettings
