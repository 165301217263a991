/*
 * Two single-instance lists, one of history rows and one of activity rows, built on a shared base
 * that sets up columns, toolbar permissions and row filtering. Each subclass passes its table
 * name, date column, group column and parallel field and header arrays to the CEventList
 * constructor. Reading TableData loads the whole table for the subclass's TableType and keeps the
 * rows that pass Matches against the filter last given to Filter. GetListOperations fills the
 * shared operation hashtable from the selection state and security settings. New and Update throw,
 * so rows are never added or changed here.
 */
using System;
using System.Collections;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using BRATEZA.ConfigurationSettings;
using BRATEZA.DataBaseManager;
using BRATEZA.DataStorage;
using BRATEZA.RAMVControls;
using BRATEZA.UTIL;
using RAMV.GlobalSettings;

namespace BRATEZA
{
    /// <summary>
    /// The panel history list (History rows), filtered by CFilterDialog.
    /// </summary>
    public class CHistoryList : CEventList
    {
        /// <summary>
        /// Created on the first GetInstance call and reused afterwards, so a filter set on it stays
        /// in force between uses.
        /// </summary>
        private static CHistoryList sm_oHistoryList = null;

        /// <summary>
        /// Fields and headers are parallel arrays: entry i of one belongs to entry i of the other.
        /// KeyValue, at index 0, has an empty header and is not printed or located.
        /// </summary>
        private CHistoryList() : base("HistoryTable", "History", "EventDate", "GroupID",
            new string[] { "KeyValue", "PanelName", "EventDate", "AccountNum", "AreaNum", "EventName", "Details" },
            new string[] { "", "Panel Name", "Event Date", "Account", "Area", "Event", "Details" })
        {
        }

        public static CHistoryList GetInstance()
        {
            if (sm_oHistoryList == null)
            {
                sm_oHistoryList = new CHistoryList();
            }
            return sm_oHistoryList;
        }

        public override Hashtable GetListOperations(ItemsSelected oItemsSelected)
        {
            CSecuritySettings oSecurity = CSecuritySettings.GetInstance();
            // SetOperations enables View only when exactly one row is selected and this permission
            // is granted.
            SetOperations(oItemsSelected, oSecurity.OperationAllowed(SecuredOperations.Lists_History_View));
            // Delete needs both a selection and the delete permission, while DeleteView on the
            // next line needs only the permission.
            m_oListOperationSecurity[ToolBarItems.Delete] = oItemsSelected != ItemsSelected.NoItemSelected && oSecurity.OperationAllowed(SecuredOperations.Lists_History_Delete);
            m_oListOperationSecurity[ToolBarItems.DeleteView] = oSecurity.OperationAllowed(SecuredOperations.Lists_History_Delete);
            return m_oListOperationSecurity;
        }

        public override object Select(object oKey)
        {
            // The key is passed as its string form, so a null key throws before the database is
            // reached.
            return CDatabaseManager.GetInstance().GetRecord(DataType.History, oKey.ToString());
        }

        public override void Delete(ArrayList oKeys)
        {
            CResourceManger oResourceManger = CResourceManger.GetInstance();
            // Nothing is removed unless the user answers Yes in this warning dialog.
            if (CMessageBox.Show(oResourceManger.GetResourceString("R5M_HISTORY_LIST_2", "You are about to permanently delete the selected history!") + "\n" +
                oResourceManger.GetResourceString("R5M_COMMON_11", "Are you sure you want to continue?"),
                oResourceManger.GetResourceString("R5M_HISTORY_LIST_1", "History Delete"),
                MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
            {
                // Every selected key is passed in a single call.
                CDatabaseManager.GetInstance().DeleteRecord(DataType.History, oKeys);
            }
        }

        protected override TableType ListTableType
        {
            get { return TableType.History; }
        }

        public override string TitleText
        {
            // Returns a resource key, not display text.
            get { return "R5M_LIST_REPORT_8"; }
        }

        public override string DeleteHelpString
        {
            get { return CResourceManger.GetInstance().GetResourceString("R5M_HELP_64", ""); }
        }
    }

    /// <summary>
    /// The activity log list (Activity rows), filtered by CFilterDialog.
    /// </summary>
    public class CActivityList : CEventList
    {
        private static CActivityList sm_oActivityList = null;

        /// <summary>
        /// Activity rows are dated by CreateDate and grouped by CategoryID, so the filter's
        /// EventGroups are compared with category IDs here.
        /// </summary>
        private CActivityList() : base("ActivityTable", "Activity", "CreateDate", "CategoryID",
            new string[] { "KeyValue", "CreateDate", "Category", "PanelName", "PanelType", "AccountNum", "Group", "Details" },
            new string[] { "", "Date", "Category", "Panel Name", "Panel Type", "Account", "Group", "Details" })
        {
        }

        public static CActivityList GetInstance()
        {
            if (sm_oActivityList == null)
            {
                sm_oActivityList = new CActivityList();
            }
            return sm_oActivityList;
        }

        public override Hashtable GetListOperations(ItemsSelected oItemsSelected)
        {
            // Only the view permission is checked, and no Delete entries are set for this list.
            SetOperations(oItemsSelected, CSecuritySettings.GetInstance().OperationAllowed(SecuredOperations.Lists_Activity_View));
            return m_oListOperationSecurity;
        }

        public override object Select(object oKey)
        {
            return CDatabaseManager.GetInstance().GetRecord(DataType.Activity, oKey.ToString());
        }

        /// <summary>
        /// An empty body, so a delete request on activity rows does nothing.
        /// </summary>
        public override void Delete(ArrayList oKeys)
        {
        }

        protected override TableType ListTableType
        {
            get { return TableType.Activity; }
        }

        public override string TitleText
        {
            get { return "R5M_LIST_REPORT_9"; }
        }

        public override string DeleteHelpString
        {
            get { return ""; }
        }
    }

    /// <summary>
    /// What the history and activity lists share: read-only event rows shown newest last,
    /// narrowed by a CFilterData (dates, account, area, details, panel name and type, groups; one
    /// account's panel).
    /// </summary>
    public abstract class CEventList : CRecordList
    {
        /// <summary>
        /// Name of the column that Matches checks against the filter's date range.
        /// </summary>
        private readonly string m_sDateField;
        /// <summary>
        /// Name of the column that Matches compares with the filter's checked groups.
        /// </summary>
        private readonly string m_sGroupField;
        private readonly string[] m_sDefaultHeaders;
        /// <summary>
        /// Null until Filter is called, and null means every row passes.
        /// </summary>
        private CFilterData m_oFilterData;

        protected CEventList(string sTableName, string sListName, string sDateField, string sGroupField, string[] sFields, string[] sDefaultHeaders) : base(sTableName, sListName)
        {
            m_sDateField = sDateField;
            m_sGroupField = sGroupField;
            m_sDefaultHeaders = sDefaultHeaders;
            // For sListName "History" and i = 2, this gives the display key
            // "R5M_HISTORY_LIST_FIELD_NAME_2". The print and locate flags are false only for index
            // 0.
            for (int i = 0; i < sFields.Length; i++)
            {
                SListDetails oDetails = new SListDetails();
                oDetails.DatabaseFieldName = sFields[i];
                oDetails.DisplayFieldName = "R5M_" + sListName.ToUpper() + "_LIST_FIELD_NAME_" + i;
                oDetails.PrintStatusFlag = i > 0;
                oDetails.LocateDisplay = i > 0;
                oDetails.PrintDisplay = i > 0;
                m_oListDetails.Add(oDetails);
            }
            // Runs only after m_oListDetails holds an entry for every field.
            ReadPrintStatus();
        }

        protected abstract TableType ListTableType { get; }

        /// <summary>
        /// Sets the filter the rows are narrowed by; null shows every row.
        /// </summary>
        public void Filter(CFilterData oFilterData)
        {
            m_oFilterData = oFilterData;
        }

        /// <summary>The filter in force, or null.</summary>
        public CFilterData FilterData
        {
            get { return m_oFilterData; }
        }

        protected void SetOperations(ItemsSelected oItemsSelected, bool bView)
        {
            bool bOne = oItemsSelected == ItemsSelected.OneItemSelected;
            m_oListOperationSecurity[ToolBarItems.View] = bOne && bView;
            // Locate needs exactly one selected row but no permission, while Filter and ListReport
            // are always enabled.
            m_oListOperationSecurity[ToolBarItems.Locate] = bOne;
            m_oListOperationSecurity[ToolBarItems.Filter] = true;
            m_oListOperationSecurity[ToolBarItems.ListReport] = true;
        }

        public override string New(object oObjectData)
        {
            throw new NotSupportedException();
        }

        public override void Update(object oObjectData)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Whether a row passes the filter: each filled-in text must be contained in its
        /// column (ignoring case), the date must lie within the range and the group must be
        /// one of the checked groups.
        /// </summary>
        protected bool Matches(DataRow oRow)
        {
            // Taken into a local so that every check below reads the same filter object.
            CFilterData oFilter = m_oFilterData;
            if (oFilter == null)
            {
                return true;
            }
            // A date value that is not a DateTime, such as DBNull, skips the range check. The
            // range is inclusive at both ends.
            if (oRow[m_sDateField] is DateTime)
            {
                DateTime dtEvent = (DateTime)oRow[m_sDateField];
                if (dtEvent < oFilter.DateStart || dtEvent > oFilter.DateEnd)
                {
                    return false;
                }
            }
            // Each check is a case-insensitive substring test on trimmed text, so an AcctNo of "
            // 12 " matches "0123". A column missing from the table, such as AreaNum for activity
            // rows, always passes.
            if (!Contains(oRow, "AccountNum", oFilter.AcctNo) || !Contains(oRow, "AreaNum", oFilter.AreaNo)
                || !Contains(oRow, "Details", oFilter.Details) || !Contains(oRow, "PanelName", oFilter.PanelName)
                || !Contains(oRow, "PanelType", oFilter.PanelType))
            {
                return false;
            }
            // One account's rows (CUnitHistory names its panel's GUID and name): the rows carry no
            // panel GUID, so their panel name must be the account's, whole.
            if (!string.IsNullOrEmpty(oFilter.PanelGUID) && oRow["PanelName"].ToString() != oFilter.PanelName)
            {
                return false;
            }
            // The group test applies only when some groups are checked and the row has a non-null
            // group value. Its result ends the check, since it is the last test.
            if (oFilter.EventGroups != null && oFilter.EventGroups.Count > 0 && oRow.Table.Columns.Contains(m_sGroupField) && oRow[m_sGroupField] != DBNull.Value)
            {
                int iGroup = Convert.ToInt32(oRow[m_sGroupField]);
                bool bFound = false;
                foreach (object oGroup in oFilter.EventGroups)
                {
                    // A group ID of 0 never matches, so rows in group 0 are dropped whenever any
                    // group is checked.
                    if (Convert.ToInt32(oGroup) == iGroup && iGroup != 0)
                    {
                        bFound = true;
                        break;
                    }
                }
                return bFound;
            }
            return true;
        }

        private static bool Contains(DataRow oRow, string sField, string sText)
        {
            // Empty filter text, or a column this table lacks, places no restriction on the row.
            if (string.IsNullOrEmpty(sText) || !oRow.Table.Columns.Contains(sField))
            {
                return true;
            }
            return oRow[sField].ToString().IndexOf(sText.Trim(), StringComparison.OrdinalIgnoreCase) >= 0;
        }

        public override DataGridTableStyle TableStyle
        {
            get { return CreateTableStyle(m_sDefaultHeaders, 120); }
        }

        public override DataTable TableData
        {
            // Each read reloads the full table from the database manager and filters it in memory
            // through Matches before building the returned table.
            get { return CreateDataTable(CDatabaseManager.GetInstance().GetDataTable(ListTableType).Rows.Cast<DataRow>().Where(Matches)); }
        }

        public override string ListReportDialogString
        {
            get { return ""; }
        }

    }
}
