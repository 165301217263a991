using System;
using System.Collections;
using System.Windows.Forms;
using System.Data;

using RAMV.GlobalSettings;
using BRATEZA.RAMVControls;
using BRATEZA.DataStorage;
using BRATEZA.UTIL;
using BRATEZA.ConfigurationSettings;
using BRATEZA.DataBaseManager;
using BRATEZA.ExceptionHandler;

namespace BRATEZA
{
	/// <summary>
	/// Summary description for CTimeWindowList.
	/// </summary>
	public class CTimeWindowList : CBaseList
	{
		/// <summary>
		/// Class constructor
		/// </summary>
		private CTimeWindowList()
		{
			sTableName = "TimeWindowsTable";
			
			// One flag per list operation, all off by default; only New, Delete, View and Edit are
			// switched on.
			m_bOperationsSupport = new bool[8];
			
			for(int i=0;i<m_bOperationsSupport.Length;i++)
			{
				m_bOperationsSupport[i]=false;
			}
			m_bOperationsSupport[(int)eListOperations.eNew]=true;
			m_bOperationsSupport[(int)eListOperations.eDelete]=true;
			m_bOperationsSupport[(int)eListOperations.eView]=true;
			m_bOperationsSupport[(int)eListOperations.eEdit] = true;
			
			m_oListDetails = new ArrayList();
			
			Initialize();
		}
		/// <summary>
		/// Function to get the instance of CTimeWindowList class
		/// </summary>
		/// <returns>instance of CTimeWindowList class</returns>
		public static CTimeWindowList GetInstance()
		{
			// Lazily creates the single instance; there is no locking, so it assumes calls from
			// one thread.
			if(sm_oTimeWindowList==null)
			{
				sm_oTimeWindowList = new CTimeWindowList();
			}
			// Refreshed on every call, so the static resource manager is set even when the
			// instance already exists.
			m_oResourceManger = CResourceManger.GetInstance();			
			return sm_oTimeWindowList;
		}

		/// <summary>
		/// Function to initialize
		/// </summary>
		private void Initialize()
		{
			m_oResourceManger = CResourceManger.GetInstance();
			// SListDetails is filled and added repeatedly; each Add stores the values as they are
			// at that moment, assuming SListDetails is a struct, so every entry keeps its own
			// values.
			SListDetails sInfo=new SListDetails();
			
			sInfo.DatabaseFieldName="KeyValue";
			sInfo.DisplayFieldName="R5M_FIELD_NAME_1";
			sInfo.PrintStatusFlag = false;
			sInfo.LocateDisplay = true;
			sInfo.PrintDisplay = false;
			m_oListDetails.Add(sInfo);
			
			sInfo.DatabaseFieldName= "Name";
			sInfo.DisplayFieldName="R5M_TIME_WINDOW_LIST_FIELD_NAME_1";
			sInfo.PrintStatusFlag = true;
			sInfo.LocateDisplay = true;
			sInfo.PrintDisplay = true;
			m_oListDetails.Add(sInfo);
			
			sInfo.DatabaseFieldName= "StartTime";
			sInfo.DisplayFieldName="R5M_TIME_WINDOW_LIST_FIELD_NAME_2";
			sInfo.PrintStatusFlag = true;
			sInfo.LocateDisplay = true;
			sInfo.PrintDisplay = true;
			m_oListDetails.Add(sInfo);
			
			sInfo.DatabaseFieldName= "StopTime";
			sInfo.DisplayFieldName="R5M_TIME_WINDOW_LIST_FIELD_NAME_3";
			sInfo.PrintStatusFlag = true;
			sInfo.LocateDisplay = true;
			sInfo.PrintDisplay = true;
			m_oListDetails.Add(sInfo);

 			sInfo.DatabaseFieldName= "Status";
 			sInfo.DisplayFieldName="R5M_TIME_WINDOW_LIST_FIELD_NAME_4";
 			sInfo.PrintStatusFlag = true;
 			sInfo.LocateDisplay = true;
 			sInfo.PrintDisplay = true;
 			m_oListDetails.Add(sInfo);
		
 			sInfo.DatabaseFieldName= "Type";
 			sInfo.DisplayFieldName="R5M_TIME_WINDOW_LIST_FIELD_NAME_5";
 			sInfo.PrintStatusFlag = true;
 			sInfo.LocateDisplay = true;
 			sInfo.PrintDisplay = true;
 			m_oListDetails.Add(sInfo);
		
 			sInfo.DatabaseFieldName= "Description";
 			sInfo.DisplayFieldName="R5M_TIME_WINDOW_LIST_FIELD_NAME_6";
 			sInfo.PrintStatusFlag = true;
 			sInfo.LocateDisplay = true;
 			sInfo.PrintDisplay = true;
 			m_oListDetails.Add(sInfo);
 
			// this row will not be displayed in the list but its value is used
			// hence no need for string resource for display name
			sInfo.DatabaseFieldName= "DayOfWeek";
			// Initialize runs from the constructor before GetInstance sets the resource manager,
			// so it is fetched at the start of Initialize.
			sInfo.DisplayFieldName=m_oResourceManger.GetResourceString("", "DayOfWeek");
			sInfo.PrintStatusFlag = false;
			sInfo.LocateDisplay = false;
			sInfo.PrintDisplay = false;
			m_oListDetails.Add(sInfo);
			
			string strRegKey = "Software\\Ixdalin\\FSP_5000_RPS\\Settings\\Lists\\TimeWindow\\";
			string strRegValueToRead = "TimeWindowPrintStatus";
			// The registry key must match the one used in WritePrintStatusToRegistry, or saved
			// print settings will not be read back.
			base.ReadPrintStatusFromRegistry(strRegKey,strRegValueToRead);
		}

		/// <summary>
		/// This method gets operation allowed to current logged in user
		/// </summary>
		/// <param name="oItemsSelected">enumeration specifies whether items selected</param>
		/// <returns>hash table which contains allow operations</returns>
		public override Hashtable GetListOperations(ItemsSelected oItemsSelected)
		{
			CSecuritySettings oSetting = CSecuritySettings.GetInstance();
			m_oListOperationSecurity[ToolBarItems.Compare] = false;
			m_oListOperationSecurity[ToolBarItems.AccountNoteReport] = false;
			// Delete and View need both exactly one selected item and the matching operator right;
			// New and Edit depend on the right alone.
			m_oListOperationSecurity[ToolBarItems.Delete] = (oItemsSelected==ItemsSelected.OneItemSelected) && (oSetting.OperationAllowed(SecuredOperations.Lists_Windows_Delete));
			m_oListOperationSecurity[ToolBarItems.DeleteView] = false;
			m_oListOperationSecurity[ToolBarItems.Filter] = false;
			// Locate needs one selected item and no operator right.
			m_oListOperationSecurity[ToolBarItems.Locate] = (oItemsSelected==ItemsSelected.OneItemSelected);
			m_oListOperationSecurity[ToolBarItems.New] = oSetting.OperationAllowed(SecuredOperations.Lists_Windows_New);
			m_oListOperationSecurity[ToolBarItems.Open] = false;
			m_oListOperationSecurity[ToolBarItems.PanelNoteReport] = false;
			m_oListOperationSecurity[ToolBarItems.HistoryExport] = false;
			m_oListOperationSecurity[ToolBarItems.View] = (oItemsSelected==ItemsSelected.OneItemSelected) && (oSetting.OperationAllowed(SecuredOperations.Lists_Windows_ViewOrEdit));
			m_oListOperationSecurity[ToolBarItems.Edit] = oSetting.OperationAllowed(SecuredOperations.Lists_Windows_ViewOrEdit);
			return m_oListOperationSecurity;
		}
		
		/// <summary>
		/// This method is called when the user selects the New operation for a list.
		/// It creates a new data instance.
		/// </summary>
		/// <param name="oObjectData">Object having the new data</param>
		/// <returns>GUID</returns>
		public override string New(object oObjectData)
		{
			((CTimeWindowData)oObjectData).GUID = CUtility.GetGUID();			
			// The GUID is assigned just before, so the inserted record and the returned key are
			// the same value.
			CDatabaseManager.GetInstance().InsertRecord(DataType.TimeWindow, oObjectData);
			string strMessage = m_oResourceManger.GetResourceString("R5M_WINDOW_LIST_6", "Time Window created. (Name = ")+ 
				((CTimeWindowData)oObjectData).WindowName +")";
			// Logged only after the insert returns; if the insert throws, no activity entry is
			// written.
			CActivityTypeSettings.GetInstance().WriteToActivity(eActivityTypesID.Window_New, m_oLoggedInOperatorData.UserName, strMessage);
			return ((CTimeWindowData)oObjectData).GUID;
		}
		
		/// <summary>
		/// This method returns the data associated with the key
		/// </summary>
		/// <param name="oKey">The key to fetch the data</param>
		/// <returns>the object data</returns>
		public override object Select(object oKey)
		{
			try
			{
				return CDatabaseManager.GetInstance().GetRecord(DataType.TimeWindow, (string)oKey);
			}
			catch(NoRecordException oException)
			{					
				// Rethrows with a localised message and keeps the original exception as the inner
				// exception.
				throw new NoRecordException(m_oResourceManger.GetResourceString("R5M_EXCEPTION_4", "The record does not exist."), oException);					
			}
		}
	
		/// <summary>
		/// This methods updates the given data
		/// </summary>
		/// <param name="oObjectData">object data that needs to be updated</param>
		public override void Update(object oObjectData)
		{
			CDatabaseManager.GetInstance().SetRecord(DataType.TimeWindow, oObjectData);
			// Update the panel data to unattended only if the
			// time window is modified. Since the panel table is
			// changed the purge sending window will be updated
			CDatabaseManager.GetInstance().SetRecord(DataType.WorkListEdit, oObjectData);
			string strMessage = m_oResourceManger.GetResourceString("R5M_WINDOW_LIST_7", "Time Window changed. (Name = ")+ 
				((CTimeWindowData)oObjectData).WindowName +")";
			CActivityTypeSettings.GetInstance().WriteToActivity(eActivityTypesID.Window_Change,m_oLoggedInOperatorData.UserName, strMessage);
		}

		/// <summary>
		/// This methods deletes all the keys specified
		/// </summary>
		/// <param name="oKeys">array of keys that needs to be deleted</param>
		public override void Delete(ArrayList oKeys)
		{
			string sCaption = m_oResourceManger.GetResourceString("R5M_WINDOW_LIST_1", "Window Delete ");
			string sMessage = m_oResourceManger.GetResourceString("R5M_WINDOW_LIST_2", "You are about to permanently delete selected Window! ")				
				+ "\n"+m_oResourceManger.GetResourceString("R5M_COMMON_11", "Are you sure you want to continue?");			
			
			bool bDelete = false;
			if (CMessageBox.Show(sMessage, sCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly)== DialogResult.Yes)
			{				
				try
				{					
					Cursor.Current = Cursors.WaitCursor;
					//get item from selected row
					CTimeWindowData oCurrentTimeWindowData = CTimeWindowData.Create();					
					// Only the first selected key is read; the Delete toolbar item is enabled only
					// when exactly one item is selected, so oKeys is expected to hold one key.
					oCurrentTimeWindowData = (CTimeWindowData) Select(oKeys[0].ToString());

					DataTable oPanelTimeWindowTable = new DataTable();					
					oPanelTimeWindowTable = CDatabaseManager.GetInstance().GetDataTable(TableType.WorkList,
						ConditionType.Key, oCurrentTimeWindowData.GUID);
					// When no panel uses this window the second prompt is skipped and deletion
					// goes ahead after the first confirmation alone.
					if ( oPanelTimeWindowTable.Rows.Count > 0 )
					{
						sCaption = m_oResourceManger.GetResourceString("R5M_WINDOW_LIST_3", "Continue? ");
						sMessage = m_oResourceManger.GetResourceString("R5M_WINDOW_LIST_4", "There are ")+ oPanelTimeWindowTable.Rows.Count.ToString() + m_oResourceManger.GetResourceString("R5M_WINDOW_LIST_5", "Panel(s) assigned to the selected Window. If deleted, all those panels will be disabled in unattended mode!");			
						// The second prompt defaults to No (Button2), unlike the first, so an
						// accidental Enter keeps the panels in unattended mode.
						if(CMessageBox.Show(sMessage , sCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, MessageBoxOptions.DefaultDesktopOnly)== DialogResult.Yes)
						{
							bDelete = true;
						}						
					}
					else
					{
						bDelete = true;										
					}
					if ( bDelete )
					{
						//delete schedule for the timewindow
						CDatabaseManager.GetInstance().SetRecord(DataType.UnAttendedStatus,oCurrentTimeWindowData.GUID);
						//clear the time window keys in the panel information table for panels using it
						CDatabaseManager.GetInstance().SetRecord(DataType.WorkList, oCurrentTimeWindowData.GUID);
						//delete the time window from database
						CDatabaseManager.GetInstance().DeleteRecord(DataType.TimeWindow,oKeys);
						
						
						string sActivityMsg = m_oResourceManger.GetResourceString("R5M_WINDOW_LIST_8","Time Window deleted.")+"(Name = "+
							oCurrentTimeWindowData.WindowName + ")";								
						//write into activity
						CActivityTypeSettings.GetInstance().WriteToActivity(eActivityTypesID.Window_Delete, m_oLoggedInOperatorData.UserName, sActivityMsg);
					}
				}
				catch(Exception oException)
				{
					CErrorLog.GetInstance().ShowMessage(oException);				
				}
				finally
				{
					// Resets the wait cursor whether the delete ran, was declined at the second
					// prompt, or failed.
					Cursor.Current = Cursors.Default;				
				}				
			}
		}		

		/// <summary>
		/// This property gets the "TimeWindowList" string to identify list
		/// </summary>
		public override string TitleText
		{
			get
			{
				// Returns a resource key, not display text; the caller turns it into the title.
				return "R5M_LIST_REPORT_8";//Time Windows
			}
		}

		/// <summary>
		/// This property gets the table name
		/// </summary>
		public override string TableName
		{
			get
			{
				return sTableName;
			}
		}

		/// <summary>
		/// This property returns the Key Name
		/// </summary>
		public override string KeyName
		{
			get
			{
				// The key is the database field of entry 0, so "KeyValue" must stay first in
				// m_oListDetails.
				return ((SListDetails)m_oListDetails[0]).DatabaseFieldName;
			}
		}

		/// <summary>
		/// This property gets the table style for this list
		/// </summary>
		public override DataGridTableStyle TableStyle
		{
			get
			{				
				DataGridTableStyle oTimeWindowListTableStyle = new DataGridTableStyle();
				RAMVDataGridActiveCellColumn oKeyColumnStyle = new RAMVDataGridActiveCellColumn();
				RAMVDataGridActiveCellColumn oWindowNameColumnStyle = new RAMVDataGridActiveCellColumn();
				RAMVDataGridActiveCellColumn oStartTimeColumnStyle = new RAMVDataGridActiveCellColumn();
				RAMVDataGridActiveCellColumn oEndTimeColumnStyle = new RAMVDataGridActiveCellColumn();
				RAMVDataGridActiveCellColumn oStatusColumnStyle = new RAMVDataGridActiveCellColumn();
				RAMVDataGridActiveCellColumn oTypeColumnStyle = new RAMVDataGridActiveCellColumn();
				RAMVDataGridActiveCellColumn oDescriptionColumnStyle = new RAMVDataGridActiveCellColumn();
				RAMVDataGridActiveCellColumn oDayColumnStyle = new RAMVDataGridActiveCellColumn();

				oKeyColumnStyle.HeaderText = "";//Key
				oWindowNameColumnStyle.HeaderText = m_oResourceManger.GetResourceString("R5M_TIME_WINDOW_LIST_FIELD_NAME_1", "WindowName ");
				oStartTimeColumnStyle.HeaderText = m_oResourceManger.GetResourceString("R5M_TIME_WINDOW_LIST_FIELD_NAME_2", "StartTime ");
				oEndTimeColumnStyle.HeaderText = m_oResourceManger.GetResourceString("R5M_TIME_WINDOW_LIST_FIELD_NAME_3", "EndTime ");
				oStatusColumnStyle.HeaderText = m_oResourceManger.GetResourceString("R5M_TIME_WINDOW_LIST_FIELD_NAME_4", "Status ");
				oTypeColumnStyle.HeaderText = m_oResourceManger.GetResourceString("R5M_TIME_WINDOW_LIST_FIELD_NAME_5", "Type ");
				oDescriptionColumnStyle.HeaderText = m_oResourceManger.GetResourceString("R5M_TIME_WINDOW_LIST_FIELD_NAME_6", "Description ");
				oDayColumnStyle.HeaderText = "";//DayOfWeek

				// Width 0 keeps the key and DayOfWeek columns in the table but invisible to the
				// operator.
				oKeyColumnStyle.Width = 0;
				oDayColumnStyle.Width = 0;
				
				// Each visible column is widened by 100 over its default width.
				oWindowNameColumnStyle.Width = oWindowNameColumnStyle.Width + 100;
				oStartTimeColumnStyle.Width = oStartTimeColumnStyle.Width + 100;
				oEndTimeColumnStyle.Width = oEndTimeColumnStyle.Width + 100;
				oStatusColumnStyle.Width = oStatusColumnStyle.Width + 100;
				oTypeColumnStyle.Width = oTypeColumnStyle.Width + 100;
				oDescriptionColumnStyle.Width = oDescriptionColumnStyle.Width + 100;



				// Mapping names are taken by position, so the column order here must match the
				// order entries were added in Initialize.
				oKeyColumnStyle.MappingName =((SListDetails)m_oListDetails[0]).DatabaseFieldName;
				oWindowNameColumnStyle.MappingName =((SListDetails)m_oListDetails[1]).DatabaseFieldName;
				oStartTimeColumnStyle.MappingName =((SListDetails)m_oListDetails[2]).DatabaseFieldName;
				oEndTimeColumnStyle.MappingName =((SListDetails)m_oListDetails[3]).DatabaseFieldName;
				oStatusColumnStyle.MappingName =((SListDetails)m_oListDetails[4]).DatabaseFieldName;
				oTypeColumnStyle.MappingName =((SListDetails)m_oListDetails[5]).DatabaseFieldName;
				oDescriptionColumnStyle.MappingName =((SListDetails)m_oListDetails[6]).DatabaseFieldName;
			
				// this row will not be displayed in the list but its value is used
				// its width is zero, so it acts as a hidden dummy row
				// hence no need for string resource for display name
				oDayColumnStyle.MappingName =((SListDetails)m_oListDetails[7]).DatabaseFieldName;

				oTimeWindowListTableStyle.GridColumnStyles.Add(oKeyColumnStyle);
				oTimeWindowListTableStyle.GridColumnStyles.Add(oWindowNameColumnStyle);
				oTimeWindowListTableStyle.GridColumnStyles.Add(oStartTimeColumnStyle);
				oTimeWindowListTableStyle.GridColumnStyles.Add(oEndTimeColumnStyle);
				oTimeWindowListTableStyle.GridColumnStyles.Add(oStatusColumnStyle);
				oTimeWindowListTableStyle.GridColumnStyles.Add(oTypeColumnStyle);
				oTimeWindowListTableStyle.GridColumnStyles.Add(oDescriptionColumnStyle);
				oTimeWindowListTableStyle.GridColumnStyles.Add(oDayColumnStyle);

				oTimeWindowListTableStyle.RowHeadersVisible = false;
				oTimeWindowListTableStyle.MappingName = sTableName;
				oTimeWindowListTableStyle.AllowSorting = false;

				return oTimeWindowListTableStyle;
			}
		}
		
		/// <summary>
		/// This property gets the table data
		/// </summary>
		public override DataTable TableData
		{
			get
			{
				CDatabaseManager oReadTable = CDatabaseManager.GetInstance();
				DataTable oTimeWindowListTable = CreateDataTable();
				DataTable oTable = new DataTable();
				// The table is freshly created, so it starts out empty.
				oTimeWindowListTable.Rows.Clear();
				oTable = oReadTable.GetDataTable(TableType.TimeWindow);
				oTable.TableName="TimeWindowTable";
			
				foreach (DataRow row in oTable.Rows)
				{
					DataRow dr = oTimeWindowListTable.NewRow();
					for (int iCtr=0;iCtr < m_oListDetails.Count; iCtr++)
					{
						string dataField = ((SListDetails)m_oListDetails[iCtr]).DatabaseFieldName;					
						// A DBNull value becomes an empty string so every cell holds text,
						// whatever the field.
						if(row[dataField] != System.DBNull.Value)
						{
							if(dataField == "StartTime" || dataField == "StopTime")
							{
								// Start and stop times show hours and minutes on a 24-hour clock,
								// for example 07:05 or 18:30; the date part is dropped.
								dr[dataField] = ((DateTime)row[dataField]).ToString("HH:mm");								
							}
							else if(dataField == "Status")
							{
								// Any nonzero Status counts as enabled; only 0 shows as disabled.
								// A non-numeric value makes int.Parse throw.
								if(int.Parse(row[dataField].ToString()) == 0)
								{
									dr[dataField] = m_oResourceManger.GetResourceString("R5M_TIMEWINDOWDATAVIEW_16", "Disabled ");									
								}
								else
								{
									dr[dataField] = m_oResourceManger.GetResourceString("R5M_TIMEWINDOWDATAVIEW_17", "Enabled\t ");									
								}								
							}
							else if(dataField == "Type")
							{
								// Type 0 shows as every day; any other value shows as day of week.
								if(int.Parse(row[dataField].ToString()) == 0)
								{
									dr[dataField] = m_oResourceManger.GetResourceString("R5M_TIMEWINDOWDATAVIEW_18", "Every Day ");									
								}
								else
								{
									dr[dataField] = m_oResourceManger.GetResourceString("R5M_TIMEWINDOWDATAVIEW_19", "Day Of Week ");									
								}								
							}
							else
							{
								dr[dataField] = row[dataField]; 						
							}
						}
						else
						{
							dr[dataField] = ""; 						
						}
					}
					oTimeWindowListTable.Rows.Add(dr);
				}
				return oTimeWindowListTable;
			}
		}

		/// <summary>
		/// This properties returns the string array for Locate Match Conditions
		/// </summary>
		public override string[] LocateMatchConditions
		{
			get
			{
				// Converts the match conditions list into a string array; every entry is assumed
				// to be a string.
				return (string[])m_oMatchConditions.ToArray(System.Type.GetType("System.String"));
			}
		}

		/// <summary>
		/// This property gets and sets the sort field
		/// </summary>
		public override int SortField
		{
			get
			{
				// Sets the registry name the base class uses for the sort setting before the base
				// value is read.
				m_sRegKey = "TimeWindow";
				return base.SortField;				
			}
			set
			{
				base.SortField = value;				
			}
		}

		/// <summary>
		/// This propery returns the sort by
		/// </summary>
		public override string SortBy
		{
			get
			{
				return base.SortBy;				
			}
		}
		
		/// <summary>
		/// property to get string for delete help 
		/// </summary>
		public override string DeleteHelpString
		{
			get
			{
				return m_oResourceManger.GetResourceString("R5M_HELP_66", "");
			}
		}

		/// <summary>
		/// This method writes the print status to the registry
		/// </summary>
		public override void WritePrintStatusToRegistry()
		{
			string strValueToWrite = GetStringToWriteInRegistry();
			string strRegKey = "Software\\Ixdalin\\FSP_5000_RPS\\Settings\\Lists\\TimeWindow\\";
			CGlobalSettings.WriteUserConfigRegKey(strRegKey, "TimeWindowPrintStatus", strValueToWrite);
		}

		/// <summary>
		/// Gets help string to be shown in list report dialog box.
		/// </summary>
		public override string ListReportDialogString
		{
			get
			{
				return m_oResourceManger.GetResourceString("R5M_HELP_78", "");
			}
			
		}

		/// <summary>
		/// member variable for bool array
		/// </summary>
		private bool[] m_bOperationsSupport;		

		/// <summary>
		/// member variable for resource manager
		/// </summary>
		private static CResourceManger m_oResourceManger; 
		/// <summary>
		/// member variable for time window list
		/// </summary>
		private static CTimeWindowList sm_oTimeWindowList;
	
	}
}
