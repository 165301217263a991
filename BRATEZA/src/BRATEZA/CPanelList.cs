/*
 * Defines the panel list and the template list, two single-instance list views over the same
 * Account records that differ only by category and table. CAccountList takes everything that
 * differs through its constructor: category, table, title and help resource IDs, security
 * operations and activity types. It builds the shared columns, toolbar permissions, and the
 * New/Update/Delete paths to CDatabaseManager. Each stored change is logged through WriteActivity.
 * CPanelList and CTemplateList supply their own arguments and hand out one lazily created instance
 * each.
 */
using System;
using System.Collections;
using System.Data;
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
    /// The list of panel configurations (Panel rows of category 'U').
    /// </summary>
    public class CPanelList : CAccountList
    {
        /// <summary>
        /// Created on the first GetInstance call and reused after that.
        /// </summary>
        private static CPanelList sm_oPanelList = null;
        /// <summary>
        /// Replaced on every GetInstance call, so the map passed by the latest caller is the one
        /// held.
        /// </summary>
        private Hashtable m_oAccountsOrg;

        private CPanelList() : base("PanelTable", "U", "Panel", TableType.PanelAccount, "R5M_LIST_REPORT_5", "R5M_HELP_61", "R5M_HELP_76",
            SecuredOperations.Lists_Panels_New, SecuredOperations.Lists_Panels_ViewOrEdit, SecuredOperations.Lists_Panels_Delete,
            eActivityTypesID.Acct_New, eActivityTypesID.Acct_Change, eActivityTypesID.Acct_Delete)
        {
        }

        /// <summary>
        /// The one panel list; oAccountsOrg maps imported account names to their original names.
        /// </summary>
        public static CPanelList GetInstance(Hashtable oAccountsOrg)
        {
            if (sm_oPanelList == null)
            {
                sm_oPanelList = new CPanelList();
            }
            // Set even when the instance already exists, including to null.
            sm_oPanelList.m_oAccountsOrg = oAccountsOrg;
            return sm_oPanelList;
        }
    }

    /// <summary>
    /// The list of templates (Panel rows of category 'T').
    /// </summary>
    public class CTemplateList : CAccountList
    {
        private static CTemplateList sm_oTemplateList = null;

        private CTemplateList() : base("TemplateTable", "T", "Template", TableType.TemplateAccount, "R5M_LIST_REPORT_6", "R5M_HELP_62", "R5M_HELP_77",
            SecuredOperations.Lists_Templates_New, SecuredOperations.Lists_Templates_View, SecuredOperations.Lists_Templates_Delete,
            eActivityTypesID.Template_New, eActivityTypesID.Template_Change, eActivityTypesID.Template_Delete)
        {
        }

        public static CTemplateList GetInstance()
        {
            if (sm_oTemplateList == null)
            {
                // Created on the first call; later calls return the same list.
                sm_oTemplateList = new CTemplateList();
            }
            return sm_oTemplateList;
        }
    }

    /// <summary>
    /// What the panel and template lists share: both show Panel rows (Account records), told
    /// apart by their category.
    /// </summary>
    public abstract class CAccountList : CRecordList
    {
        /// <summary>
        /// Stamped on every new record by New, 'U' for panels and 'T' for templates.
        /// </summary>
        private readonly string m_sCategory;
        /// <summary>
        /// Selects the table read by TableData.
        /// </summary>
        private readonly TableType m_eTableType;
        private readonly string m_sTitleText;
        private readonly string m_sDeleteHelpId;
        private readonly string m_sListReportHelpId;
        private readonly SecuredOperations m_eNew;
        private readonly SecuredOperations m_eView;
        private readonly SecuredOperations m_eDelete;
        private readonly eActivityTypesID m_eNewActivity;
        private readonly eActivityTypesID m_eChangeActivity;
        private readonly eActivityTypesID m_eDeleteActivity;

        protected CAccountList(string sTableName, string sCategory, string sListName, TableType eTableType, string sTitleText, string sDeleteHelpId, string sListReportHelpId,
            SecuredOperations eNew, SecuredOperations eView, SecuredOperations eDelete,
            eActivityTypesID eNewActivity, eActivityTypesID eChangeActivity, eActivityTypesID eDeleteActivity) : base(sTableName, sListName)
        {
            m_sCategory = sCategory;
            m_eTableType = eTableType;
            m_sTitleText = sTitleText;
            m_sDeleteHelpId = sDeleteHelpId;
            m_sListReportHelpId = sListReportHelpId;
            m_eNew = eNew;
            m_eView = eView;
            m_eDelete = eDelete;
            m_eNewActivity = eNewActivity;
            m_eChangeActivity = eChangeActivity;
            m_eDeleteActivity = eDeleteActivity;
            // Order here sets column order and must match the headers in TableStyle; only Name,
            // PanelType and Description can be used by Locate.
            AddColumn("KeyValue", "R5M_FIELD_NAME_1", false);
            AddColumn("Name", "R5M_PANEL_LIST_FIELD_NAME_1", true);
            AddColumn("PanelType", "R5M_PANEL_LIST_FIELD_NAME_2", true);
            AddColumn("Description", "R5M_PANEL_LIST_FIELD_NAME_3", true);
            AddColumn("LastModified", "R5M_PANEL_LIST_FIELD_NAME_4", false);
            // Runs after all five columns are in m_oListDetails.
            ReadPrintStatus();
        }

        private void AddColumn(string sField, string sDisplay, bool bLocate)
        {
            SListDetails oDetails = new SListDetails();
            oDetails.DatabaseFieldName = sField;
            oDetails.DisplayFieldName = sDisplay;
            // Every column starts printable with its print status flag set.
            oDetails.PrintStatusFlag = true;
            oDetails.LocateDisplay = bLocate;
            oDetails.PrintDisplay = true;
            m_oListDetails.Add(oDetails);
        }

        /// <summary>
        /// Fills and returns the same shared m_oListOperationSecurity table on each call. New
        /// ignores the selection; Open, View and Edit need exactly one item plus view permission;
        /// Delete needs at least one item plus delete permission; Locate needs one item; ListReport
        /// is always on. E.g. two selected rows with delete permission give Delete true and View
        /// false.
        /// </summary>
        public override Hashtable GetListOperations(ItemsSelected oItemsSelected)
        {
            CSecuritySettings oSecurity = CSecuritySettings.GetInstance();
            bool bOne = oItemsSelected == ItemsSelected.OneItemSelected;
            m_oListOperationSecurity[ToolBarItems.New] = oSecurity.OperationAllowed(m_eNew);
            bool bView = bOne && oSecurity.OperationAllowed(m_eView);
            m_oListOperationSecurity[ToolBarItems.Open] = bView;
            m_oListOperationSecurity[ToolBarItems.View] = bView;
            m_oListOperationSecurity[ToolBarItems.Edit] = bView;
            m_oListOperationSecurity[ToolBarItems.Delete] = oItemsSelected != ItemsSelected.NoItemSelected && oSecurity.OperationAllowed(m_eDelete);
            m_oListOperationSecurity[ToolBarItems.Locate] = bOne;
            m_oListOperationSecurity[ToolBarItems.ListReport] = true;
            return m_oListOperationSecurity;
        }

        public override string TitleText
        {
            get { return m_sTitleText; }
        }

        public override string DeleteHelpString
        {
            // An empty string when the resource ID is not found.
            get { return CResourceManger.GetInstance().GetResourceString(m_sDeleteHelpId, ""); }
        }

        public override string ListReportDialogString
        {
            get { return CResourceManger.GetInstance().GetResourceString(m_sListReportHelpId, ""); }
        }

        public override object Select(object oKey)
        {
            // The key is passed as text, so any key type works if its ToString gives the record
            // key.
            return CDatabaseManager.GetInstance().GetRecord(DataType.Account, oKey.ToString());
        }

        /// <summary>
        /// Stores a new account of this list's category and returns its new key.
        /// </summary>
        public override string New(object oObjectData)
        {
            CAccountData oAccount = (CAccountData)oObjectData;
            // The GUID is the new record's key and is returned to the caller.
            oAccount.GUID = CUtility.GetGUID();
            oAccount.Category = m_sCategory;
            // CreateDate and LastModified each read DateTime.Now separately.
            oAccount.CreateDate = DateTime.Now;
            oAccount.LastModified = DateTime.Now;
            if (string.IsNullOrEmpty(oAccount.PifDataFile))
            {
                // Defaults the data file name from the record name, e.g. "Main" becomes
                // "Main.xml".
                oAccount.PifDataFile = oAccount.Name + ".xml";
            }
            CDatabaseManager.GetInstance().InsertRecord(DataType.Account, oAccount);
            // Logged only after the insert, so a failing insert writes no activity.
            WriteActivity(m_eNewActivity, oAccount.Name);
            return oAccount.GUID;
        }

        public override void Update(object oObjectData)
        {
            CAccountData oAccount = (CAccountData)oObjectData;
            // Category, GUID and CreateDate are left as they were.
            oAccount.LastModified = DateTime.Now;
            CDatabaseManager.GetInstance().SetRecord(DataType.Account, oAccount);
            WriteActivity(m_eChangeActivity, oAccount.Name);
        }

        public override void Delete(ArrayList oKeys)
        {
            CResourceManger oResourceManger = CResourceManger.GetInstance();
            // Nothing is deleted unless the user answers Yes.
            if (CMessageBox.Show(oResourceManger.GetResourceString("R5M_PANEL_LIST_2", "You are about to permanently delete the selected item(s)!") + "\n" +
                oResourceManger.GetResourceString("R5M_COMMON_11", "Are you sure you want to continue?"),
                oResourceManger.GetResourceString("R5M_PANEL_LIST_1", "Delete"),
                MessageBoxButtons.YesNo, MessageBoxIcon.Warning) != DialogResult.Yes)
            {
                return;
            }
            try
            {
                // Names are read before deleting, because the records cannot be loaded afterwards
                // for the activity log.
                ArrayList oNames = new ArrayList();
                foreach (object oKey in oKeys)
                {
                    // If any key fails to load, the exception is shown and no record is deleted.
                    oNames.Add(((CAccountData)Select(oKey)).Name);
                }
                CDatabaseManager.GetInstance().DeleteRecord(DataType.Account, oKeys);
                foreach (string sName in oNames)
                {
                    // One activity entry per deleted name, written only after DeleteRecord
                    // succeeds.
                    WriteActivity(m_eDeleteActivity, sName);
                }
            }
            catch (Exception ex)
            {
                CErrorLog.GetInstance().ShowMessage(ex);
            }
        }

        private void WriteActivity(eActivityTypesID eActivity, string sName)
        {
            // With no logged-in operator the entry is written with an empty user name.
            string sUser = m_oLoggedInOperatorData != null ? m_oLoggedInOperatorData.UserName : "";
            CActivityTypeSettings.GetInstance().WriteToActivity(eActivity, sUser, "( Name = " + sName + " )");
        }

        public override DataGridTableStyle TableStyle
        {
            // The blank first header belongs to the KeyValue column; all columns use width 150.
            get { return CreateTableStyle(new[] { "", "Name", "Panel Type", "Description", "Last Modified" }, 150); }
        }

        public override DataTable TableData
        {
            // Reads the table again and builds a new DataTable on every access.
            get { return CreateDataTable(CDatabaseManager.GetInstance().GetDataTable(m_eTableType).Rows); }
        }

    }
}
