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
        private static CPanelList sm_oPanelList = null;
        private Hashtable m_oAccountsOrg;

        private CPanelList() : base("PanelTable", "U", "Panel")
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
            sm_oPanelList.m_oAccountsOrg = oAccountsOrg;
            return sm_oPanelList;
        }

        public override Hashtable GetListOperations(ItemsSelected oItemsSelected)
        {
            CSecuritySettings oSecurity = CSecuritySettings.GetInstance();
            bool bOne = oItemsSelected == ItemsSelected.OneItemSelected;
            SetOperations(oItemsSelected,
                oSecurity.OperationAllowed(SecuredOperations.Lists_Panels_New),
                bOne && oSecurity.OperationAllowed(SecuredOperations.Lists_Panels_ViewOrEdit),
                oItemsSelected != ItemsSelected.NoItemSelected && oSecurity.OperationAllowed(SecuredOperations.Lists_Panels_Delete));
            return m_oListOperationSecurity;
        }

        public override string TitleText
        {
            get { return "R5M_LIST_REPORT_5"; }
        }

        public override string DeleteHelpString
        {
            get { return CResourceManger.GetInstance().GetResourceString("R5M_HELP_61", ""); }
        }

        public override string ListReportDialogString
        {
            get { return CResourceManger.GetInstance().GetResourceString("R5M_HELP_76", ""); }
        }

        protected override TableType ListTableType
        {
            get { return TableType.PanelAccount; }
        }

        protected override eActivityTypesID NewActivity { get { return eActivityTypesID.Acct_New; } }
        protected override eActivityTypesID ChangeActivity { get { return eActivityTypesID.Acct_Change; } }
        protected override eActivityTypesID DeleteActivity { get { return eActivityTypesID.Acct_Delete; } }
    }

    /// <summary>
    /// The list of templates (Panel rows of category 'T').
    /// </summary>
    public class CTemplateList : CAccountList
    {
        private static CTemplateList sm_oTemplateList = null;

        private CTemplateList() : base("TemplateTable", "T", "Template")
        {
        }

        public static CTemplateList GetInstance()
        {
            if (sm_oTemplateList == null)
            {
                sm_oTemplateList = new CTemplateList();
            }
            return sm_oTemplateList;
        }

        public override Hashtable GetListOperations(ItemsSelected oItemsSelected)
        {
            CSecuritySettings oSecurity = CSecuritySettings.GetInstance();
            bool bOne = oItemsSelected == ItemsSelected.OneItemSelected;
            SetOperations(oItemsSelected,
                oSecurity.OperationAllowed(SecuredOperations.Lists_Templates_New),
                bOne && oSecurity.OperationAllowed(SecuredOperations.Lists_Templates_View),
                oItemsSelected != ItemsSelected.NoItemSelected && oSecurity.OperationAllowed(SecuredOperations.Lists_Templates_Delete));
            return m_oListOperationSecurity;
        }

        public override string TitleText
        {
            get { return "R5M_LIST_REPORT_6"; }
        }

        public override string DeleteHelpString
        {
            get { return CResourceManger.GetInstance().GetResourceString("R5M_HELP_62", ""); }
        }

        public override string ListReportDialogString
        {
            get { return CResourceManger.GetInstance().GetResourceString("R5M_HELP_77", ""); }
        }

        protected override TableType ListTableType
        {
            get { return TableType.TemplateAccount; }
        }

        protected override eActivityTypesID NewActivity { get { return eActivityTypesID.Template_New; } }
        protected override eActivityTypesID ChangeActivity { get { return eActivityTypesID.Template_Change; } }
        protected override eActivityTypesID DeleteActivity { get { return eActivityTypesID.Template_Delete; } }
    }

    /// <summary>
    /// What the panel and template lists share: both show Panel rows (Account records), told
    /// apart by their category.
    /// </summary>
    public abstract class CAccountList : CRecordList
    {
        private readonly string m_sCategory;

        protected CAccountList(string sTableName, string sCategory, string sListName) : base(sTableName, sListName)
        {
            m_sCategory = sCategory;
            AddColumn("KeyValue", "R5M_FIELD_NAME_1", false);
            AddColumn("Name", "R5M_PANEL_LIST_FIELD_NAME_1", true);
            AddColumn("PanelType", "R5M_PANEL_LIST_FIELD_NAME_2", true);
            AddColumn("Description", "R5M_PANEL_LIST_FIELD_NAME_3", true);
            AddColumn("LastModified", "R5M_PANEL_LIST_FIELD_NAME_4", false);
            ReadPrintStatus();
        }

        private void AddColumn(string sField, string sDisplay, bool bLocate)
        {
            SListDetails oDetails = new SListDetails();
            oDetails.DatabaseFieldName = sField;
            oDetails.DisplayFieldName = sDisplay;
            oDetails.PrintStatusFlag = true;
            oDetails.LocateDisplay = bLocate;
            oDetails.PrintDisplay = true;
            m_oListDetails.Add(oDetails);
        }

        protected abstract TableType ListTableType { get; }
        protected abstract eActivityTypesID NewActivity { get; }
        protected abstract eActivityTypesID ChangeActivity { get; }
        protected abstract eActivityTypesID DeleteActivity { get; }

        protected void SetOperations(ItemsSelected oItemsSelected, bool bNew, bool bView, bool bDelete)
        {
            bool bOne = oItemsSelected == ItemsSelected.OneItemSelected;
            m_oListOperationSecurity[ToolBarItems.New] = bNew;
            m_oListOperationSecurity[ToolBarItems.Open] = bView;
            m_oListOperationSecurity[ToolBarItems.View] = bView;
            m_oListOperationSecurity[ToolBarItems.Edit] = bView;
            m_oListOperationSecurity[ToolBarItems.Delete] = bDelete;
            m_oListOperationSecurity[ToolBarItems.Locate] = bOne;
            m_oListOperationSecurity[ToolBarItems.ListReport] = true;
        }

        public override object Select(object oKey)
        {
            return CDatabaseManager.GetInstance().GetRecord(DataType.Account, oKey.ToString());
        }

        /// <summary>
        /// Stores a new account of this list's category and returns its new key.
        /// </summary>
        public override string New(object oObjectData)
        {
            CAccountData oAccount = (CAccountData)oObjectData;
            oAccount.GUID = CUtility.GetGUID();
            oAccount.Category = m_sCategory;
            oAccount.CreateDate = DateTime.Now;
            oAccount.LastModified = DateTime.Now;
            if (string.IsNullOrEmpty(oAccount.PifDataFile))
            {
                oAccount.PifDataFile = oAccount.Name + ".xml";
            }
            CDatabaseManager.GetInstance().InsertRecord(DataType.Account, oAccount);
            WriteActivity(NewActivity, oAccount.Name);
            return oAccount.GUID;
        }

        public override void Update(object oObjectData)
        {
            CAccountData oAccount = (CAccountData)oObjectData;
            oAccount.LastModified = DateTime.Now;
            CDatabaseManager.GetInstance().SetRecord(DataType.Account, oAccount);
            WriteActivity(ChangeActivity, oAccount.Name);
        }

        public override void Delete(ArrayList oKeys)
        {
            CResourceManger oResourceManger = CResourceManger.GetInstance();
            if (CMessageBox.Show(oResourceManger.GetResourceString("R5M_PANEL_LIST_2", "You are about to permanently delete the selected item(s)!") + "\n" +
                oResourceManger.GetResourceString("R5M_COMMON_11", "Are you sure you want to continue?"),
                oResourceManger.GetResourceString("R5M_PANEL_LIST_1", "Delete"),
                MessageBoxButtons.YesNo, MessageBoxIcon.Warning) != DialogResult.Yes)
            {
                return;
            }
            try
            {
                ArrayList oNames = new ArrayList();
                foreach (object oKey in oKeys)
                {
                    oNames.Add(((CAccountData)Select(oKey)).Name);
                }
                CDatabaseManager.GetInstance().DeleteRecord(DataType.Account, oKeys);
                foreach (string sName in oNames)
                {
                    WriteActivity(DeleteActivity, sName);
                }
            }
            catch (Exception ex)
            {
                CErrorLog.GetInstance().ShowMessage(ex);
            }
        }

        private void WriteActivity(eActivityTypesID eActivity, string sName)
        {
            string sUser = m_oLoggedInOperatorData != null ? m_oLoggedInOperatorData.UserName : "";
            CActivityTypeSettings.GetInstance().WriteToActivity(eActivity, sUser, "( Name = " + sName + " )");
        }

        public override DataGridTableStyle TableStyle
        {
            get { return CreateTableStyle(new[] { "", "Name", "Panel Type", "Description", "Last Modified" }, 150); }
        }

        public override DataTable TableData
        {
            get { return CreateDataTable(CDatabaseManager.GetInstance().GetDataTable(ListTableType).Rows); }
        }

    }
}
