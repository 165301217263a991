/*
 * Supplies the operator list screen: one shared COperatorList instance describes the operator
 * table's columns, decides which toolbar commands are enabled, and sends select, add, update and
 * delete requests to CDatabaseManager. The constructor builds an ordered column list in
 * Initialize, and later members depend on that order: index 0 is the key column and indexes 0 to 4
 * are the grid columns. Add, update and delete each write an activity entry naming the logged-in
 * operator after the database call succeeds. TableData copies the operator table into a display
 * table, turning language IDs into localized names and nulls into empty strings.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Data;
using BRATEZA.DataBaseManager;
using BRATEZA.ExceptionHandler;
using BRATEZA.RAMVControls;
using RAMV.GlobalSettings;
using BRATEZA.DataStorage;
using BRATEZA.ConfigurationSettings;
using BRATEZA.UTIL;

namespace BRATEZA
{
    /// <summary>
    /// This class provides the List related operations for Operator
    /// </summary>
    public class COperatorList : CBaseList
    {
        /// <summary>
        /// Holds one flag per toolbar item, indexed by the ToolBarItems value; the constructor
        /// turns on only the operations this list supports.
        /// </summary>
        private bool[] m_bOperationsSupport;
        /// <summary>
        /// Shared by every member that builds user-visible text; GetInstance and Initialize both
        /// assign it, so it is set before any list operation runs.
        /// </summary>
        private static CResourceManger m_oResourceManger = null;
        /// <summary>
        /// Holds the single instance handed out by GetInstance; it is created on the first call and
        /// kept for the rest of the process.
        /// </summary>
        private static COperatorList sm_oOperatorList = null;
        
        const int LOCATE_MAX_FIELDS = 4;

        #region Constructor
        /// <summary>
        ///  Constructor
        /// </summary>
        private COperatorList()
        {
            // TableStyle uses this name as the grid mapping name and TableName returns it, so the
            // display table must carry the same name for the style to match.
            sTableName = "OperatorTable";

            // The array is sized from TOOLBAR_ITEMS_COUNT so that every ToolBarItems value used as
            // an index falls within range.
            m_bOperationsSupport = new bool[(int)ToolBarItems.TOOLBAR_ITEMS_COUNT];

            // Clears every flag first, so only the five items switched on below count as
            // supported.
            for( int nIndex = 0; nIndex < m_bOperationsSupport.Length; nIndex ++)
            {
                m_bOperationsSupport[nIndex ] = false;
            }
            
            m_bOperationsSupport[(int)ToolBarItems.Locate] = true;                  //Locate Menu
            m_bOperationsSupport[(int)ToolBarItems.View] = true;                    //View Menu
            m_bOperationsSupport[(int)ToolBarItems.New] = true;                     //New Menu
            m_bOperationsSupport[(int)ToolBarItems.Delete] = true;                  //Delete Menu
            m_bOperationsSupport[(int)ToolBarItems.ListReport] = true;              //List Report Menu

            // The list must exist before Initialize runs, because Initialize adds each column
            // description to it.
            m_oListDetails = new ArrayList();
            Initialize();
        }



        #endregion

        #region Public Methods
        /// <SUMMARY>
        /// To get the instance of the COperatorList class
        /// </SUMMARY>
        /// <returns> the instance of the COperatorList class</returns>
        public static COperatorList GetInstance()
        {
            // The instance is built only on the first call; later calls reuse it, so constructor
            // work and the registry read in Initialize happen once.
            if(sm_oOperatorList == null)
            {
                sm_oOperatorList = new COperatorList();
            }
            // The resource manager is fetched again on every call, even when the list instance
            // already exists.
            m_oResourceManger = CResourceManger.GetInstance();            
            return sm_oOperatorList;
        }
        #endregion

        #region Interface Methods
        /// <SUMMARY>
        /// Initializes the listdetails.
        /// </SUMMARY>
        /// <returns>Returns Void</returns>
        private void Initialize()
        {
            // The resource manager is fetched here because the constructor calls Initialize before
            // GetInstance reaches its own assignment.
            m_oResourceManger = CResourceManger.GetInstance();

            // The order of the Add calls is part of the class's contract: KeyName reads entry 0,
            // TableStyle maps entries 0 to 4 to grid columns, and TableData walks every entry in
            // this order. Each block refills the same variable and then adds it.
            SListDetails oListDetails = new SListDetails();
            // KeyValue is the record key; it is used for locating but is never printed.
            oListDetails.DatabaseFieldName = "KeyValue";
            oListDetails.DisplayFieldName = "R5M_FIELD_NAME_1"; //"Operator Guid";
            oListDetails.PrintStatusFlag = false;
            oListDetails.LocateDisplay = true;
            oListDetails.PrintDisplay = false;
            m_oListDetails.Add(oListDetails);

            oListDetails.DatabaseFieldName = "UserName";
            oListDetails.DisplayFieldName = "R5M_OPERATOR_LIST_FIELD_NAME_1"; //User Name	
            oListDetails.PrintStatusFlag = true;
            oListDetails.LocateDisplay = true;
            oListDetails.PrintDisplay = true;
            m_oListDetails.Add(oListDetails);

            oListDetails.DatabaseFieldName = "Name";
            oListDetails.DisplayFieldName = "R5M_OPERATOR_LIST_FIELD_NAME_2"; //Full Name
            oListDetails.PrintStatusFlag = true;
            oListDetails.LocateDisplay = true;
            oListDetails.PrintDisplay = true;
            m_oListDetails.Add(oListDetails);

            oListDetails.DatabaseFieldName = "Description";
            oListDetails.DisplayFieldName = "R5M_OPERATOR_LIST_FIELD_NAME_3"; //Description	
            oListDetails.PrintStatusFlag = true;
            oListDetails.LocateDisplay = true;
            oListDetails.PrintDisplay = true;
            m_oListDetails.Add(oListDetails);

            oListDetails.DatabaseFieldName = "Phone";
            oListDetails.DisplayFieldName = "R5M_OPERATOR_LIST_FIELD_NAME_4"; //Voice Phone	 
            oListDetails.PrintStatusFlag = true;
            oListDetails.LocateDisplay = true;
            oListDetails.PrintDisplay = true;
            m_oListDetails.Add(oListDetails);

            // From this entry on, the fields can be printed but are not offered for locating.
            oListDetails.DatabaseFieldName = "Address";
            oListDetails.DisplayFieldName = "R5M_OPERATOR_LIST_FIELD_NAME_5"; //Location Name	
            oListDetails.PrintStatusFlag = false;
            oListDetails.LocateDisplay = false;
            oListDetails.PrintDisplay = true;
            m_oListDetails.Add(oListDetails);

            oListDetails.DatabaseFieldName = "CreateDate";
            oListDetails.DisplayFieldName = "R5M_OPERATOR_LIST_FIELD_NAME_6"; //Creation Date	
            oListDetails.PrintStatusFlag = false;
            oListDetails.LocateDisplay = false;
            oListDetails.PrintDisplay = true;
            m_oListDetails.Add(oListDetails);

            oListDetails.DatabaseFieldName = "AuthorityLevel";
            oListDetails.DisplayFieldName = "R5M_OPERATOR_LIST_FIELD_NAME_8"; //"Authority Level	
            oListDetails.PrintStatusFlag = false;
            oListDetails.LocateDisplay = false;
            oListDetails.PrintDisplay = true;
            m_oListDetails.Add(oListDetails);

            // TableData converts this numeric language field into a localized language name
            // instead of copying it unchanged.
            oListDetails.DatabaseFieldName = "LangID";
            oListDetails.DisplayFieldName = "R5M_OPERATOR_LIST_FIELD_NAME_9"; //"Language	
            oListDetails.PrintStatusFlag = false;
            oListDetails.LocateDisplay = false;
            oListDetails.PrintDisplay = true;
            m_oListDetails.Add(oListDetails);

            // Loads the saved print status for the operator list from the same key path and value
            // name that WritePrintStatusToRegistry writes to.
            ReadPrintStatusFromRegistry(@"Software\Ixdalin\FSP_5000_RPS\Settings\Lists\Operator\" , "OperatorPrintStatus");
        }

        /// <SUMMARY>
        /// To get the Enabling sstatus of the upper level toolbar
        /// </SUMMARY>
        /// <returns>Hash table containg the toolbar/item with status (Enable/Disable)</returns>
        public override Hashtable GetListOperations(ItemsSelected oItemsSelected)
        {
            // Builds the enable map for the toolbar. Delete and View require exactly one selected
            // item and the matching security right. Locate requires only a single selection. New
            // and Edit depend only on rights. For example, with two items selected Delete, View
            // and Locate are all off. The shared m_oListOperationSecurity table is changed in
            // place and returned, so any item not set here keeps its earlier value.
            CSecuritySettings oSecuritySettings = CSecuritySettings.GetInstance();

            m_oListOperationSecurity[ ToolBarItems.Compare] = false;                            //Disable Compare Menu
            m_oListOperationSecurity[ ToolBarItems.AccountNoteReport] = false;                  //Disable Account Notes
            m_oListOperationSecurity[ ToolBarItems.Delete] = oItemsSelected == ItemsSelected.OneItemSelected && oSecuritySettings.OperationAllowed( SecuredOperations.Lists_Operators_Delete );
            m_oListOperationSecurity[ ToolBarItems.DeleteView] = false;                         //Disable DeleteView Menu
            m_oListOperationSecurity[ ToolBarItems.Filter] = false;                             //Disable Filter Menu
            m_oListOperationSecurity[ ToolBarItems.Locate] = oItemsSelected == ItemsSelected.OneItemSelected;  //Enable Locate Menu
            m_oListOperationSecurity[ ToolBarItems.New] = oSecuritySettings.OperationAllowed( SecuredOperations.Lists_Operators_New );
            m_oListOperationSecurity[ ToolBarItems.Open] = false;                               //Disable Open Menu
            m_oListOperationSecurity[ ToolBarItems.PanelNoteReport] = false;                    //Disable Panel Notes
            m_oListOperationSecurity[ ToolBarItems.HistoryExport] = false;                      //Disable EventHistory Export
            m_oListOperationSecurity[ ToolBarItems.View] = oItemsSelected == ItemsSelected.OneItemSelected && oSecuritySettings.OperationAllowed( SecuredOperations.Lists_Operators_ViewOrEdit ); 
            m_oListOperationSecurity[ ToolBarItems.Edit] = oSecuritySettings.OperationAllowed( SecuredOperations.Lists_Operators_ViewOrEdit );



            return m_oListOperationSecurity;
        }

        /// <SUMMARY>
        /// To get the data for the particualr selected record
        /// </SUMMARY>
        /// <param name="oKey">param1 the guid of the record to be selected</param>
        /// <returns>the data of the selection</returns>
        public override object Select(object oKey)
        {
            try
            {
                // The key is cast to string, so callers must pass a string key.
                return CDatabaseManager.GetInstance().GetRecord(DataType.Operator, (string)oKey);
            }
            catch(NoRecordException ex)
            {
                // A missing record is thrown again with a localized message, and the original
                // exception is kept as the inner exception.
                throw new NoRecordException(m_oResourceManger.GetResourceString("R5M_EXCEPTION_4","The record does not exist."), ex);
            }
        }

        /// <SUMMARY>
        /// To add the new record
        /// </SUMMARY>
        /// <param name="oObjectData">the data for the record to be added</param>
        /// <returns>the guid of the added record</returns>
        public override string New(object oObjectData)
        {
            ((COperatorData)oObjectData).GUID = CUtility.GetGUID();
            // The record gets a fresh GUID from CUtility.GetUTID before it is inserted, so any
            // GUID the caller set on oObjectData is replaced, and the returned string is that new
            // GUID.
            CDatabaseManager.GetInstance().InsertRecord(DataType.Operator, oObjectData);

            // The log message pairs the localized text with the new operator's user name, while
            // the activity entry itself records the logged-in operator as the actor.
            string sMessage =  m_oResourceManger.GetResourceString("R5M_OPERATOR_5","Operator added.") + "( Name = " + ((COperatorData)oObjectData).UserName + " ) " ;

            CActivityTypeSettings.GetInstance().WriteToActivity(eActivityTypesID.Operator_New,m_oLoggedInOperatorData.UserName,sMessage);
            return ((COperatorData)oObjectData).GUID.ToString();
        }
        

        /// <SUMMARY>
        /// To update the particular record
        /// </SUMMARY>
        /// <param name="oObjectData">param1 the data for the record to be updated</param>
        /// <returns>Returns Void</returns>
        public override void Update(object oObjectData)
        {
            // The activity entry is written only after SetRecord returns; if SetRecord throws,
            // nothing is logged.
            CDatabaseManager.GetInstance().SetRecord(DataType.Operator, oObjectData);

            string sMessage =  m_oResourceManger.GetResourceString("R5M_OPERATOR_6","Operator modified.") + "( Name = " + ((COperatorData)oObjectData).UserName + " ) " ;

            CActivityTypeSettings.GetInstance().WriteToActivity(eActivityTypesID.Operator_Changed,m_oLoggedInOperatorData.UserName,sMessage);
        }

        /// <SUMMARY>
        /// To delete the particular record
        /// </SUMMARY>
        /// <param name="oKeys">param1 the guids of records to be deleted</param>
        /// <returns>Returns Void</returns>
        public override void Delete(ArrayList oKeys)
        {
            // Nothing is deleted unless the user answers Yes to the confirmation box. Any other
            // answer returns without touching the database.
            string sTitle   =  m_oResourceManger.GetResourceString("R5M_OPERATOR_1","Operator Delete");
            if (CMessageBox.Show(m_oResourceManger.GetResourceString("R5M_OPERATOR_2","You are about to permanently delete selected Operator!")+ "\n" +
                m_oResourceManger.GetResourceString("R5M_COMMON_11","Are you sure you want to continue?"), sTitle,
				MessageBoxButtons.YesNo,MessageBoxIcon.Warning,
                MessageBoxDefaultButton.Button1,
                MessageBoxOptions.DefaultDesktopOnly) == DialogResult.Yes)
            {
                try
                {
                    // The wait cursor is shown while the record is loaded and deleted; the finally
                    // block puts the default cursor back whether or not an exception occurs.
                    Cursor.Current = Cursors.WaitCursor;
                    COperatorData oData = COperatorData.Create();

                    // Only the record for the first key is loaded. It supplies both the built-in
                    // check and the user name written to the log, so oKeys must contain at least
                    // one key.
                    oData = (COperatorData)Select(oKeys[0].ToString());

                    // If that operator is flagged as built-in, only a warning is shown; nothing is
                    // deleted and no activity entry is written.
                    if(oData.Builtin)
                    {
                    
                        CMessageBox.Show(m_oResourceManger.GetResourceString("R5M_OPERATOR_3","Unable to delete default users!"),
                            m_oResourceManger.GetResourceString("R5M_OPERATOR_4","Delete User"),
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Warning,
                            MessageBoxDefaultButton.Button1,
                            MessageBoxOptions.DefaultDesktopOnly);
                    }
                    else
                    {
                        // All keys in oKeys are passed on to DeleteRecord.
                        CDatabaseManager.GetInstance().DeleteRecord(DataType.Operator, oKeys);

                        string sMessage =  m_oResourceManger.GetResourceString("R5M_OPERATOR_7","Operator deleted.") + "( Name = " + oData.UserName + " ) " ;

                        CActivityTypeSettings.GetInstance().WriteToActivity(eActivityTypesID.Operator_Delete,m_oLoggedInOperatorData.UserName,sMessage);
                    }
                }
                catch(Exception ex)
                {
                    // Any failure during the load, delete or log step is reported through
                    // CErrorLog and is not thrown again, so callers do not see an exception from
                    // Delete.
                    CErrorLog.GetInstance().ShowMessage(ex);
                }
                finally
                {
                    Cursor.Current = Cursors.Default;
                }
            }
        }
        #endregion

        #region Public Members

        /// <SUMMARY>
        /// Gets the Title text for the list window as it appears in the Grid window title bar
        /// </SUMMARY>
        public override string TitleText
        {
            get
            {
                // Returns a resource key rather than display text.
                return "R5M_LIST_REPORT_7";
            }
        }

        /// <SUMMARY>
        /// Gets the Table Name from the Operator list
        /// </SUMMARY>
        public override string TableName
        {
            get
            {
                return this.sTableName;
            }
        }

        /// <SUMMARY>
        /// Gets the Primary key column name from the Operator list
        /// </SUMMARY>
        public override string KeyName
        {
            get
            {
                // Reads the field name of the first column entry, "KeyValue", so moving that entry
                // in Initialize would change the key column.
                return ((SListDetails)m_oListDetails[0]).DatabaseFieldName;
            }
        }

        /// <SUMMARY>
        /// Gets the TableStyle for the DataGrid in the Operator list
        /// </SUMMARY>
        public override DataGridTableStyle TableStyle
        {
            get
            {
                // Builds a new style on every get. The key column has width 0 and an empty header,
                // so it is hidden but still available as a key; the other four columns are made
                // 100 wider than their default width.
                DataGridTableStyle oTableStyle = new DataGridTableStyle();
                oTableStyle.MappingName = this.sTableName;

                RAMVDataGridActiveCellColumn oKeyColumn            = new RAMVDataGridActiveCellColumn();
                RAMVDataGridActiveCellColumn oUserNameColumn       = new RAMVDataGridActiveCellColumn();
                RAMVDataGridActiveCellColumn oFullNameColumn       = new RAMVDataGridActiveCellColumn();
                RAMVDataGridActiveCellColumn oDescriptionColumn    = new RAMVDataGridActiveCellColumn();
                RAMVDataGridActiveCellColumn oVoicePhoneColumn     = new RAMVDataGridActiveCellColumn();


                oKeyColumn.HeaderText = "";
                oUserNameColumn.HeaderText = m_oResourceManger.GetResourceString("R5M_OPERATOR_LIST_FIELD_NAME_1","User Name");
                oFullNameColumn.HeaderText = m_oResourceManger.GetResourceString("R5M_OPERATOR_LIST_FIELD_NAME_2","Full Name");
                oDescriptionColumn.HeaderText = m_oResourceManger.GetResourceString("R5M_OPERATOR_LIST_FIELD_NAME_3","Description");
                oVoicePhoneColumn.HeaderText = m_oResourceManger.GetResourceString("R5M_OPERATOR_LIST_FIELD_NAME_4","Voice Phone");

                oKeyColumn.Width = 0;
                oUserNameColumn.Width += 100;
                oFullNameColumn.Width += 100;
                oDescriptionColumn.Width += 100;
                oVoicePhoneColumn.Width += 100;

                // Grid column n maps to column entry n, so these indexes must follow the order of
                // the Add calls in Initialize.
                oKeyColumn.MappingName = ((SListDetails)m_oListDetails[0]).DatabaseFieldName;
                oUserNameColumn.MappingName = ((SListDetails)m_oListDetails[1]).DatabaseFieldName;
                oFullNameColumn.MappingName = ((SListDetails)m_oListDetails[2]).DatabaseFieldName;
                oDescriptionColumn.MappingName = ((SListDetails)m_oListDetails[3]).DatabaseFieldName;
                oVoicePhoneColumn.MappingName = ((SListDetails)m_oListDetails[4]).DatabaseFieldName;

                oTableStyle.GridColumnStyles.Add(oKeyColumn);
                oTableStyle.GridColumnStyles.Add(oUserNameColumn);
                oTableStyle.GridColumnStyles.Add(oFullNameColumn);
                oTableStyle.GridColumnStyles.Add(oDescriptionColumn);
                oTableStyle.GridColumnStyles.Add(oVoicePhoneColumn);

                // Row headers are hidden and sorting by clicking column headers is turned off for
                // this grid.
                oTableStyle.RowHeadersVisible = false;
                oTableStyle.AllowSorting = false;
                

                return oTableStyle;
            }
        }
 
        /// <SUMMARY>
        /// Gets the DataTable for the DataGrid in the Operator list
        /// </SUMMARY>
        public override System.Data.DataTable TableData
        {
            get
            {
                CDatabaseManager  oDatabaseManager;

                oDatabaseManager = CDatabaseManager.GetInstance();

                // The display table comes from CreateDataTable and is filled with one row per
                // operator record, built field by field from the column entries.
                DataTable oDisplayDataTable = CreateDataTable();

                // The source table is renamed to OperatorTable, the same name as sTableName.
                DataTable oOrginalDataTable = oDatabaseManager.GetDataTable(TableType.Operator);
                oOrginalDataTable.TableName = "OperatorTable";

                oDisplayDataTable.Rows.Clear();

                foreach (DataRow td in oOrginalDataTable.Rows)
                {
                    // bSkip marks the current row to be left out; it is set by the key check
                    // further down.
                    Boolean bSkip = false;
                    DataRow dr = oDisplayDataTable.NewRow();
                    for (int i = 0; i < m_oListDetails.Count; i++)
                    {
                        string sAttributeName = ((SListDetails)m_oListDetails[i]).DatabaseFieldName;

                        //here we have to resolve the ID to the String (like "English")
                        if (sAttributeName == "LangID")
                        {
                            // A null language is shown as English. The Trim call only strips &
                            // characters at the start or end of the resource string, so a value
                            // such as "&English" becomes "English".
                            if (td[sAttributeName] == DBNull.Value)
                            {
                                dr[sAttributeName] = m_oResourceManger.GetResourceString("R5M_LANGUAGE_2","English").Trim(new char[]{'&'});
                            }
                            else
                            {
                                // Codes 0 to 5 map to six localized language names; for example, a
                                // stored 3 becomes the R5M_LANGUAGE_5 text. Any other number
                                // leaves the cell unset, and a value that is not an integer makes
                                // int.Parse throw.
                                switch (int.Parse(td[sAttributeName].ToString()))
                                {
                                    case 0: dr[sAttributeName] = m_oResourceManger.GetResourceString("R5M_LANGUAGE_2","English").Trim(new char[]{'&'});
                                        break;
                                    case 1: dr[sAttributeName] = m_oResourceManger.GetResourceString("R5M_LANGUAGE_3","Spanish").Trim(new char[]{'&'});
                                        break;
                                    case 2: dr[sAttributeName] = m_oResourceManger.GetResourceString("R5M_LANGUAGE_4","Swedish").Trim(new char[]{'&'});
                                        break;
                                    case 3: dr[sAttributeName] = m_oResourceManger.GetResourceString("R5M_LANGUAGE_5","French").Trim(new char[]{'&'});
                                        break;
                                    case 4: dr[sAttributeName] = m_oResourceManger.GetResourceString("R5M_LANGUAGE_6","German").Trim(new char[]{'&'});
                                        break;
                                    case 5: dr[sAttributeName] = m_oResourceManger.GetResourceString("R5M_LANGUAGE_7","Italian").Trim(new char[]{'&'});
                                        break;
                                }
                            }

                            // Jumps to the next field so the language cell is not overwritten by
                            // the raw ID copied below.
                            continue;
                        }

                        //Move all other possible DBNull-Types from the database with empty-strings
                        if(td[sAttributeName] != DBNull.Value)
                        {
                            dr[sAttributeName] = td[sAttributeName];
                        }
                        else
                        {
                            dr[sAttributeName] = "";                            
                        }  

                        // A row whose KeyValue equals this fixed GUID literal is marked and left
                        // out of the display table. The check runs after the copy, so the marked
                        // row is built but then discarded.
                        if (sAttributeName == "KeyValue" && td[sAttributeName].ToString() == "{96A61CB2-0DE8-11D7-8D73-00400533224E}")
                        {
                            bSkip = true;
                        }
                    }

                    if (!bSkip)
                    {
                        oDisplayDataTable.Rows.Add(dr);
                    }
                }
                
                return oDisplayDataTable;
            }
        }

        /// <summary>
        /// Gets the array of strings for the Match conditions in the advanceLocateDialogBox.
        /// </summary>
        public override string[] LocateMatchConditions
        {
            get
            {
                // Converts the match conditions list into a string array; ArrayList.ToArray throws
                // InvalidCastException if any element is not a string.
                return (string[])m_oMatchConditions.ToArray(System.Type.GetType("System.String"));
            }
        }


        /// <summary>
        /// Gets and sets the registry key for the sorting option used
        /// If sorted by column then sets field accordingly
        /// </summary>
        public override int SortField
        {
            get
            {
                // The registry key name is set to Operator each time, before the base getter runs.
                m_sRegKey = "Operator";
                return base.SortField;
            }
            set
            {
                base.SortField = value;
            }
        }

        /// <summary>
        /// Gets and sets the registry key for the sorted by returns the field name for sorted by
        /// If sorted by column then sets field accordingly
        /// </summary>
        public override string SortBy
        {
            get
            {
                return base.SortBy; 
            }
        }

        /// <SUMMARY>
        /// Determines the help string to be displayed on the Delete confirmation dialog with various options
        /// </SUMMARY>
        public override string DeleteHelpString
        {
            get
            {
                // Uses an empty string as the default when the help resource is missing.
                return m_oResourceManger.GetResourceString("R5M_HELP_63","");
            }
        }

        /// <SUMMARY>
        /// To write the print status to Registry
        /// </SUMMARY>
        public override void WritePrintStatusToRegistry()
        {
            string sStringToWrite = this.GetStringToWriteInRegistry();

            // Saves the print status under the same path and value name that Initialize reads at
            // startup, so the setting carries over from one session to the next.
            CGlobalSettings.WriteUserConfigRegKey(@"Software\Ixdalin\FSP_5000_RPS\Settings\Lists\Operator\", "OperatorPrintStatus", sStringToWrite ); 
        }


        /// <SUMMARY>
        /// Determines the help string displayed on the List report dialog with various options
        /// </SUMMARY>
        public override string ListReportDialogString
        {
            get
            {
                // Returns an empty string when the R5M_HELP_75 resource cannot be found.
                return m_oResourceManger.GetResourceString("R5M_HELP_75","");
            }
        }


        #endregion
    }

    /// <SUMMARY>
    /// Declares the SPanelType struct
    /// </SUMMARY>
    internal struct SPanelType
    {
        /// <summary>
        /// Holds a 16-bit panel type ID.
        /// </summary>
        public Int16 nPanelTypeId;
        
        /// <summary>
        /// This function converts the struct to a string type
        /// </summary>
        /// <returns>An empty string</returns>
        public override string ToString()
        {
            // Always returns an empty string, whatever the value of nPanelTypeId.
            return string.Empty;
        }

    }
}
