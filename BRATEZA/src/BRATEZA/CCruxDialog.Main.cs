using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using BRATEZA.Archive;
using BRATEZA.ConfigurationSettings;
using BRATEZA.DataBaseManager;
using BRATEZA.DataStorage;
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.PanelView;
using BRATEZA.RAMVControls;
using BRATEZA.UTIL;
using RAMV.GlobalSettings;

namespace BRATEZA
{
    /// <summary>
    /// The classic main window: a menu, the link bar (one button per list plus the operator's
    /// own links) and the grid of the current list. This file holds the controls, the state
    /// and the list, link, export/import and language operations the other parts of the class call.
    /// </summary>
    public partial class CCruxDialog : Form, ICallBack
    {
        private const string PRODUCT_INI = "fsp5000rps.sys";

        private System.ComponentModel.IContainer components = null;
        private MainMenu oMainMenu;
        private MenuItem oMIFile, oMINew, oMIOpen, oMIView, oMIDelete, oMIDeleteView, oMILocate, oMIFilter, oMIRefresh,
            oMIImport, oMIExport, oMIExportAll, oMIExportSelection, oMIBackup, oMIRestore, oMISystemNote, oMIChangePassword,
            oMILogout, oMIExit, oMIMakeLink;
        private MenuItem oMILists, oMIPanels, oMITemplates, oMIOperators, oMIWindows, oMIHistory, oMIActivities;
        private MenuItem oMIConfiguration, oMIClassicViewConfig, oMILanguage;
        private MenuItem oMIEnglish_USA, oMIEnglish, oMISwedish, oMISpanish, oMIFrench, oMIGerman, oMIItalian, oMIGreek,
            oMIRussian, oMIPolish, oMIPortuguese, oMIRomanian, oMICzech, oMIDanish, oMIDutch, oMITurkish, oMIHungarian;
        private MenuItem oMITools, oMIService, oMIStart, oMIStop, oMIStartUp, oMIEnableUnAttended, oMIDisableUnattended;
        private MenuItem oMIHelp, oMIAboutRemoteProgrammer;
        private Panel pnlLinks;
        private ToolBar tbLists;
        private CheckBox m_oTBBClassicUI;
        private HScrollBar sbLinks;
        private RAMVDataGrid dgList;
        private ContextMenu m_oContextRemoveLinkMenu;
        private StatusBar sbStatus;

        private Lists m_eLists = Lists.PanelAccountList;
        private CBaseList oCurrentList;
        private CIni m_oIni;
        private CResourceManger m_oResourceManger;
        private string m_oDatabasePath;
        private bool m_bClassicUI;
        private bool m_bIsControlDown;
        private string m_sRemoveLinkText = "";
        private static COperatorData sm_oLoggedOperator;

        public CCruxDialog()
        {
            m_oResourceManger = CResourceManger.GetInstance();
            m_oIni = new CIni(PRODUCT_INI);
            m_oDatabasePath = CGlobalSettings.GetDataBaseFolder();
            InitializeComponent();
            m_bClassicUI = m_oIni.IniReadValue("Installation", "UIMode") == ((int)UIMode.ClassicUI).ToString();
            oMIClassicViewConfig.Checked = m_bClassicUI;
            m_oTBBClassicUI.Checked = m_bClassicUI;
        }

        private MenuItem Item(string sText, EventHandler oClick, params MenuItem[] oItems)
        {
            MenuItem oItem = new MenuItem(sText, oItems);
            if (oClick != null)
            {
                oItem.Click += oClick;
            }
            return oItem;
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            oMainMenu = new MainMenu(components);
            oMINew = Item("&New", oMINew_Click); oMINew.Select += oMINew_Select;
            oMIOpen = Item("&Open", oMIOpen_Click); oMIOpen.Select += oMIOpen_Select;
            oMIView = Item("&View", oMIView_Click); oMIView.Select += oMIView_Select;
            oMIDelete = Item("&Delete", oMIDelete_Click); oMIDelete.Select += oMIDelete_Select;
            oMIDeleteView = Item("Delete Vie&w", oMIDeleteView_Click); oMIDeleteView.Select += oMIDeleteView_Select;
            oMILocate = Item("&Locate", oMILocate_Click); oMILocate.Select += oMILocate_Select;
            oMIFilter = Item("&Filter", oMIFilter_Click); oMIFilter.Select += oMIFilter_Select;
            oMIMakeLink = Item("Make Lin&k", oMIMakeLink_Click); oMIMakeLink.Select += oMIMakeLink_Select;
            oMIRefresh = Item("Re&fresh", oMIRefresh_Click);
            oMIImport = Item("&Import", oMIImport_Click); oMIImport.Select += oMIImport_Select;
            oMIExportAll = Item("&All", oMIExportAll_Click);
            oMIExportSelection = Item("&Selection", oMIExportSelection_Click);
            oMIExport = Item("&Export", null, oMIExportAll, oMIExportSelection); oMIExport.Select += oMIExport_Select;
            oMIBackup = Item("&Backup", oMIBackup_Click); oMIBackup.Select += oMIBackup_Select;
            oMIRestore = Item("&Restore", oMIRestore_Click); oMIRestore.Select += oMIRestore_Select;
            oMISystemNote = Item("System &Notes", oMISystemNote_Click); oMISystemNote.Select += oMISystemNote_Select;
            oMIChangePassword = Item("Change &Password", oMIChangePassword_Click); oMIChangePassword.Select += oMIChangePassword_Select;
            oMILogout = Item("Log&out", oMILogout_Click); oMILogout.Select += oMILogout_Select;
            oMIExit = Item("E&xit", oMIExit_Click); oMIExit.Select += oMIExit_Select;
            oMIFile = Item("&File", null, oMINew, oMIOpen, oMIView, oMIDelete, oMIDeleteView, Item("-", null), oMILocate, oMIFilter,
                oMIMakeLink, oMIRefresh, Item("-", null), oMIImport, oMIExport, oMIBackup, oMIRestore, Item("-", null), oMISystemNote,
                oMIChangePassword, oMILogout, oMIExit);

            oMIPanels = Item("&Panels", oMIPanels_Click); oMIPanels.Select += oMIPanels_Select;
            oMITemplates = Item("&Templates", oMITemplates_Click); oMITemplates.Select += oMITemplates_Select;
            oMIOperators = Item("&Operators", oMIOperators_Click); oMIOperators.Select += oMIOperators_Select;
            oMIWindows = Item("Time &Windows", oMIWindows_Click); oMIWindows.Select += oMIWindows_Select;
            oMIHistory = Item("&History", oMIHistory_Click); oMIHistory.Select += oMIHistory_Select;
            oMIActivities = Item("&Activities", oMIActivities_Click); oMIActivities.Select += oMIActivities_Select;
            oMILists = Item("&Lists", null, oMIPanels, oMITemplates, oMIOperators, oMIWindows, oMIHistory, oMIActivities);

            oMIEnglish_USA = Item("English (&USA)", oMIEnglish_Click);
            oMIEnglish = Item("&English", oMIEnglish_Click); oMIEnglish.Select += oMIEnglish_Select;
            oMISwedish = Item("&Swedish", oMISwedish_Click); oMISwedish.Select += oMISwedish_Select;
            oMISpanish = Item("S&panish", oMISpanish_Click); oMISpanish.Select += oMISpanish_Select;
            oMIFrench = Item("&French", oMIFrench_Click); oMIFrench.Select += oMIFrench_Select;
            oMIGerman = Item("&German", oMIGerman_Click); oMIGerman.Select += oMIGerman_Select;
            oMIItalian = Item("&Italian", oMIItalian_Click); oMIItalian.Select += oMIItalian_Select;
            oMIGreek = Item("Gree&k", oMIGreek_Click);
            oMIRussian = Item("&Russian", oMIRussian_Click);
            oMIPolish = Item("P&olish", oMIPolish_Click);
            oMIPortuguese = Item("Por&tuguese", oMIPortuguese_Click);
            oMIRomanian = Item("Ro&manian", oMIRomanian_Click); oMIRomanian.Select += oMIRomanian_Select;
            oMICzech = Item("C&zech", oMICzech_Click);
            oMIDanish = Item("&Danish", oMIDanish_Click); oMIDanish.Visible = false;
            oMIDutch = Item("Dut&ch", oMIDutch_Click);
            oMITurkish = Item("T&urkish", oMITurkish_Click);
            oMIHungarian = Item("&Hungarian", oMIHungarian_Click);
            oMILanguage = Item("L&anguage", null, oMIEnglish_USA, oMIEnglish, oMISwedish, oMISpanish, oMIFrench, oMIGerman, oMIItalian,
                oMIGreek, oMIRussian, oMIPolish, oMIPortuguese, oMIRomanian, oMICzech, oMIDanish, oMIDutch, oMITurkish, oMIHungarian);
            oMIClassicViewConfig = Item("&Classic View", oMIClassicViewConfig_Click);
            oMIConfiguration = Item("&Configuration", null, oMIClassicViewConfig, oMILanguage);
            oMIConfiguration.Select += oMISystemConfig_Select;

            oMIStart = Item("&Start", oMIStart_Click); oMIStart.Select += oMIStart_Select;
            oMIStop = Item("S&top", oMIStop_Click); oMIStop.Select += oMIStop_Select;
            oMIStartUp = Item("Start&up", oMIStartUp_Click); oMIStartUp.Select += oMIStartUp__Select;
            oMIService = Item("RPS&Service", null, oMIStart, oMIStop, oMIStartUp);
            oMIEnableUnAttended = Item("&Enable Unattended", oMIEnableUnAttended_Click); oMIEnableUnAttended.Select += oMIEnableUnAttended_Select;
            oMIDisableUnattended = Item("&Disable Unattended", oMIDisableUnattended_Click); oMIDisableUnattended.Select += oMIDisableUnattended_Select;
            oMITools = Item("&Tools", null, oMIService, oMIEnableUnAttended, oMIDisableUnattended);

            oMIAboutRemoteProgrammer = Item("&About", oMIAboutRemoteProgrammer_Click); oMIAboutRemoteProgrammer.Select += oMIAboutRemoteProgrammer_Select;
            oMIHelp = Item("&Help", null, oMIAboutRemoteProgrammer);
            oMainMenu.MenuItems.AddRange(new MenuItem[] { oMIFile, oMILists, oMIConfiguration, oMITools, oMIHelp });

            m_oContextRemoveLinkMenu = new ContextMenu(new MenuItem[] { Item("&Remove Link", RemoveLink_Click) });

            pnlLinks = new Panel();
            tbLists = new ToolBar();
            sbLinks = new HScrollBar();
            m_oTBBClassicUI = new CheckBox();
            m_oTBBClassicUI.Text = "Classic";
            m_oTBBClassicUI.Appearance = Appearance.Button;
            m_oTBBClassicUI.AutoCheck = false;
            m_oTBBClassicUI.Dock = DockStyle.Right;
            m_oTBBClassicUI.Width = 80;
            m_oTBBClassicUI.Click += oMIClassicViewConfig_Click;
            dgList = new RAMVDataGrid();
            sbStatus = new StatusBar();

            tbLists.Appearance = ToolBarAppearance.Flat;
            tbLists.ButtonSize = new Size(100, 24);
            tbLists.TextAlign = ToolBarTextAlign.Right;
            tbLists.Dock = DockStyle.Fill;
            tbLists.ButtonClick += tbLists_ButtonClick;
            tbLists.MouseDown += tbLists_MouseDown;
            sbLinks.Dock = DockStyle.Right;
            sbLinks.Width = 34;
            sbLinks.Minimum = 0;
            sbLinks.Maximum = 1;
            sbLinks.LargeChange = 1;
            sbLinks.Scroll += sbLinks_Scroll;
            pnlLinks.Dock = DockStyle.Top;
            pnlLinks.Height = 30;
            pnlLinks.Controls.Add(tbLists);
            pnlLinks.Controls.Add(sbLinks);
            pnlLinks.Controls.Add(m_oTBBClassicUI);

            dgList.Dock = DockStyle.Fill;
            dgList.CaptionVisible = false;
            dgList.ReadOnly = true;
            dgList.Name = "dgList";
            dgList.KeyDown += dgList_KeyDown;
            dgList.DoubleClick += dgList_DoubleClick;
            dgList.CurrentCellChanged += dgList_CurrentCellChanged;

            Controls.Add(dgList);
            Controls.Add(pnlLinks);
            Controls.Add(sbStatus);
            Menu = oMainMenu;
            ClientSize = new Size(800, 500);
            StartPosition = FormStartPosition.CenterScreen;
            Name = "CCruxDialog";
            Text = Localization.Message.Fsp5000Rps;
            Load += CCruxDialog_Load;
        }

        private void CCruxDialog_Load(object sender, EventArgs e)
        {
            Icon = CGlobalSettings.GetProjectIcon();
            RefreshLinks();
            RefreshList(m_eLists);
        }

        #region Logged operator

        /// <summary>
        /// Makes the operator with this user name the logged-in operator of the main window.
        /// </summary>
        public void DefineLoggedOperator(string sUserName)
        {
            sm_oLoggedOperator = (COperatorData)CDatabaseManager.GetInstance().GetRecord(DataType.OperatorName, sUserName);
        }

        /// <summary>The logged-in operator.</summary>
        public COperatorData GetLoggedOperator
        {
            get { return sm_oLoggedOperator; }
        }

        #endregion

        #region Lists and links

        private static CBaseList GetList(Lists eList)
        {
            switch (eList)
            {
                case Lists.PanelAccountList: return CPanelList.GetInstance(new Hashtable());
                case Lists.TemplateAccountList: return CTemplateList.GetInstance();
                case Lists.OperatorList: return COperatorList.GetInstance();
                case Lists.TimeWindowList: return CTimeWindowList.GetInstance();
                case Lists.HistoryList: return CHistoryList.GetInstance();
                default: return CActivityList.GetInstance();
            }
        }

        /// <summary>
        /// Shows the given list in the grid and enables the menu items it allows.
        /// </summary>
        public void RefreshList(Lists eList)
        {
            SetBusyStatus();
            try
            {
                m_eLists = eList;
                oCurrentList = GetList(eList);
                oCurrentList.OperatorData = sm_oLoggedOperator;
                DataTable oTable = oCurrentList.TableData;
                dgList.TableStyles.Clear();
                dgList.TableStyles.Add(oCurrentList.TableStyle);
                DataView oView = new DataView(oTable);
                oView.AllowNew = false;
                oView.AllowEdit = false;
                oView.AllowDelete = false;
                if (oCurrentList.SortBy != "")
                {
                    oView.Sort = oCurrentList.SortBy;
                }
                dgList.SetDataBinding(oView, "");
                Text = Localization.Message.Fsp5000Rps + " - " + m_oResourceManger.GetResourceString(oCurrentList.TitleText, eList.ToString());
                sbStatus.Text = oTable.Rows.Count.ToString();
                UpdateMenus();
            }
            catch (Exception oException)
            {
                CErrorLog.GetInstance().ShowMessage(oException);
            }
            finally
            {
                SetNormalStatus();
            }
        }

        private ItemsSelected GetItemsSelected()
        {
            DataView oView = dgList.DataSource as DataView;
            if (oView == null || oView.Count == 0 || dgList.CurrentRowIndex < 0)
            {
                return ItemsSelected.NoItemSelected;
            }
            return ItemsSelected.OneItemSelected;
        }

        private void UpdateMenus()
        {
            if (oCurrentList == null)
            {
                return;
            }
            Hashtable oOperations = oCurrentList.GetListOperations(GetItemsSelected());
            oMINew.Enabled = (bool)oOperations[ToolBarItems.New];
            oMIOpen.Enabled = (bool)oOperations[ToolBarItems.Open];
            oMIView.Enabled = (bool)oOperations[ToolBarItems.View];
            oMIDelete.Enabled = (bool)oOperations[ToolBarItems.Delete];
            oMIDeleteView.Enabled = (bool)oOperations[ToolBarItems.DeleteView];
            oMILocate.Enabled = (bool)oOperations[ToolBarItems.Locate] || GetItemsSelected() != ItemsSelected.NoItemSelected;
            oMIFilter.Enabled = (bool)oOperations[ToolBarItems.Filter];
        }

        private void dgList_CurrentCellChanged(object sender, EventArgs e)
        {
            UpdateMenus();
        }

        private void dgList_DoubleClick(object sender, EventArgs e)
        {
            if (oMIView.Enabled)
            {
                ViewSelected();
            }
        }

        /// <summary>
        /// Key of the selected row of the grid, or null when no row is selected.
        /// </summary>
        private string GetSelectedKey()
        {
            DataView oView = dgList.DataSource as DataView;
            if (oView == null || dgList.CurrentRowIndex < 0 || dgList.CurrentRowIndex >= oView.Count)
            {
                return null;
            }
            return oView[dgList.CurrentRowIndex][oCurrentList.KeyName].ToString();
        }

        /// <summary>
        /// Opens the link with the given tag: a list name switches the grid to that list.
        /// </summary>
        private void Open_Link(string sTag)
        {
            Lists eList;
            if (Enum.TryParse(sTag, out eList))
            {
                RefreshList(eList);
                return;
            }
            // An operator link keeps the key of a panel: show the panel list with it selected.
            RefreshList(Lists.PanelAccountList);
            DataView oView = (DataView)dgList.DataSource;
            for (int i = 0; i < oView.Count; i++)
            {
                if (oView[i][oCurrentList.KeyName].ToString() == sTag)
                {
                    dgList.CurrentRowIndex = i;
                    dgList.Select(i);
                    break;
                }
            }
        }

        /// <summary>
        /// Rebuilds the link bar: one button per list and one per link of the operator.
        /// </summary>
        private void RefreshLinks()
        {
            tbLists.Buttons.Clear();
            string[] sDefaults = { "Panels", "Templates", "Operators", "Time Windows", "History", "Activities" };
            string[] sKeys = { "R5M_LIST_REPORT_5", "R5M_LIST_REPORT_6", "R5M_LIST_REPORT_7", "R5M_LIST_REPORT_10", "R5M_LIST_REPORT_8", "R5M_LIST_REPORT_9" };
            foreach (Lists eList in Enum.GetValues(typeof(Lists)))
            {
                ToolBarButton oButton = new ToolBarButton(m_oResourceManger.GetResourceString(sKeys[(int)eList], sDefaults[(int)eList]));
                oButton.Tag = eList.ToString();
                tbLists.Buttons.Add(oButton);
            }
            if (sm_oLoggedOperator != null)
            {
                DataTable oLinks = CDatabaseManager.GetInstance().GetDataTable(TableType.Links, ConditionType.Key, sm_oLoggedOperator.GUID);
                foreach (DataRow oRow in oLinks.Rows)
                {
                    ToolBarButton oButton = new ToolBarButton(oRow["Caption"].ToString());
                    oButton.Tag = oRow["Key"].ToString();
                    tbLists.Buttons.Add(oButton);
                }
            }
        }

        /// <summary>
        /// Removes the operator link whose button was right-clicked.
        /// </summary>
        private void RemoveLink()
        {
            if (sm_oLoggedOperator == null || m_sRemoveLinkText == "")
            {
                return;
            }
            CDatabaseManager.GetInstance().DeleteRecord(DataType.Links, new ArrayList { m_sRemoveLinkText, sm_oLoggedOperator.GUID });
            RefreshLinks();
        }

        private void oMIMakeLink_Click(object sender, EventArgs e)
        {
            string sKey = GetSelectedKey();
            if (sKey == null || sm_oLoggedOperator == null || m_eLists != Lists.PanelAccountList)
            {
                return;
            }
            CLinksData oLink = CLinksData.Create();
            oLink.GUID = CUtility.GetGUID();
            oLink.OperatorGUID = sm_oLoggedOperator.GUID;
            oLink.Key = sKey;
            oLink.Caption = ((CAccountData)oCurrentList.Select(sKey)).Name;
            CDatabaseManager.GetInstance().InsertRecord(DataType.Links, oLink);
            RefreshLinks();
        }

        private void oMIPanels_Click(object sender, EventArgs e) { RefreshList(Lists.PanelAccountList); }
        private void oMITemplates_Click(object sender, EventArgs e) { RefreshList(Lists.TemplateAccountList); }
        private void oMIOperators_Click(object sender, EventArgs e) { RefreshList(Lists.OperatorList); }
        private void oMIWindows_Click(object sender, EventArgs e) { RefreshList(Lists.TimeWindowList); }
        private void oMIHistory_Click(object sender, EventArgs e) { RefreshList(Lists.HistoryList); }
        private void oMIActivities_Click(object sender, EventArgs e) { RefreshList(Lists.ActivityList); }

        #endregion

        #region Record operations

        private CBaseDataViewDialog CreateDataView()
        {
            switch (m_eLists)
            {
                case Lists.PanelAccountList: return new CPanelDataView();
                case Lists.TemplateAccountList: return new CTemplateDataView();
                case Lists.OperatorList: return new COperatorDataView();
                case Lists.TimeWindowList: return new CTimeWindowDataViewDialog();
                case Lists.HistoryList: return new CHistoryDataView();
                default: return new CActivityDataView();
            }
        }

        private object CreateRecord()
        {
            switch (m_eLists)
            {
                case Lists.OperatorList: return COperatorData.Create();
                case Lists.TimeWindowList: return CTimeWindowData.Create();
                default: return CAccountData.Create();
            }
        }

        private void oMINew_Click(object sender, EventArgs e)
        {
            NewRecord(CreateDataView());
        }

        /// <summary>
        /// Shows the dialog with a new record of the current list and stores it when the dialog
        /// is closed with OK.
        /// </summary>
        private void NewRecord(CBaseDataViewDialog oDataView)
        {
            using (oDataView)
            {
                oDataView.OperatorData = sm_oLoggedOperator;
                oDataView.Data = CreateRecord();
                oDataView.AllowDataEdit = true;
                oDataView.DisplayDialog();
                if (oDataView.DialogResult == DialogResult.OK)
                {
                    try
                    {
                        oCurrentList.New(oDataView.Data);
                    }
                    catch (Exception oException)
                    {
                        CErrorLog.GetInstance().ShowMessage(oException);
                    }
                    RefreshList(m_eLists);
                }
            }
        }

        private void oMIView_Click(object sender, EventArgs e)
        {
            ViewSelected();
        }

        private void oMIOpen_Click(object sender, EventArgs e)
        {
            string sKey = GetSelectedKey();
            if (sKey != null)
            {
                OpenConfiguration(sKey);
            }
        }

        /// <summary>
        /// Opens the configuration editor for the panel or template account with this key, with
        /// this window as its host (the editor hides it while open) and the About entry; blocks
        /// until the editor is closed.
        /// </summary>
        private void OpenConfiguration(string sKey)
        {
            if (m_eLists != Lists.PanelAccountList && m_eLists != Lists.TemplateAccountList)
            {
                return;
            }
            try
            {
                CAccountData oAccount = (CAccountData)oCurrentList.Select(sKey);
                SortedList oArguments = new SortedList(3);
                oArguments.Add(InterfaceModifiers.AccountInformation, oAccount);
                oArguments.Add(InterfaceModifiers.CallbackRamVMain, this);
                MenuItem oAboutBox = new MenuItem { Index = 1, Text = m_oResourceManger.GetResourceString("R5M_MENU_HELP_3", "&About") };
                oAboutBox.Click += oMIAboutRemoteProgrammer_Click;
                oArguments.Add(InterfaceModifiers.AboutBox, oAboutBox);
                using (CMagicPanelFrmPanelView oPanelView = new CMagicPanelFrmPanelView(m_oIni.IniReadValue("Installation", "LangId"), oAccount.PanelType, this))
                {
                    SetBusyStatus();
                    if (oPanelView.bModify(InterfaceModifiers.Init, oArguments) && oPanelView.bModify(InterfaceModifiers.InitOver, null))
                    {
                        SetNormalStatus();
                        oPanelView.ShowDialog();
                    }
                }
            }
            catch (Exception oException)
            {
                CErrorLog.GetInstance().ShowMessage(oException);
            }
            finally
            {
                SetNormalStatus();
            }
        }

        private void ViewSelected()
        {
            string sKey = GetSelectedKey();
            if (sKey != null)
            {
                ViewRecord(CreateDataView(), sKey);
            }
        }

        /// <summary>
        /// Shows the record with this key in its dialog, read-only until Edit is chosen, and
        /// stores the changes when the dialog is closed with OK.
        /// </summary>
        private void ViewRecord(CBaseDataViewDialog oDataView, string sKey)
        {
            using (oDataView)
            {
                try
                {
                    oDataView.OperatorData = sm_oLoggedOperator;
                    oDataView.Data = oCurrentList.Select(sKey);
                    oDataView.AllowDataEdit = false;
                    oDataView.DisplayDialog();
                    if (oDataView.DialogResult == DialogResult.OK && oDataView.AllowDataEdit)
                    {
                        oCurrentList.Update(oDataView.Data);
                        RefreshList(m_eLists);
                    }
                }
                catch (Exception oException)
                {
                    CErrorLog.GetInstance().ShowMessage(oException);
                }
            }
        }

        private void oMIDelete_Click(object sender, EventArgs e)
        {
            string sKey = GetSelectedKey();
            if (sKey != null)
            {
                oCurrentList.Delete(new ArrayList { sKey });
                RefreshList(m_eLists);
            }
        }

        private void oMIDeleteView_Click(object sender, EventArgs e)
        {
            DataView oView = dgList.DataSource as DataView;
            if (oView == null || oView.Count == 0)
            {
                return;
            }
            ArrayList oKeys = new ArrayList();
            foreach (DataRowView oRow in oView)
            {
                oKeys.Add(oRow[oCurrentList.KeyName].ToString());
            }
            oCurrentList.Delete(oKeys);
            RefreshList(m_eLists);
        }

        private void oMIFilter_Click(object sender, EventArgs e)
        {
            CEventList oEventList = oCurrentList as CEventList;
            if (oEventList == null)
            {
                return;
            }
            using (CFilterDialog oFilterDialog = new CFilterDialog(m_eLists))
            {
                oFilterDialog.FilterData = oEventList.FilterData ?? new CFilterData();
                if (oFilterDialog.DisplayDialog() == DialogResult.OK)
                {
                    oEventList.Filter(oFilterDialog.FilterData);
                    RefreshList(m_eLists);
                }
            }
        }

        private void oMILocate_Click(object sender, EventArgs e)
        {
            string sText = AskText(m_oResourceManger.GetResourceString("R5M_LOCATE_1", "Locate"), m_oResourceManger.GetResourceString("R5M_LOCATE_2", "Find:"));
            if (sText != null)
            {
                LocateItems(sText);
            }
        }

        /// <summary>
        /// The rows of the current list with sText in one of their Locate columns.
        /// </summary>
        private DataView FindItems(string sText)
        {
            DataTable oFound = oCurrentList.TableData;
            for (int i = oFound.Rows.Count - 1; i >= 0; i--)
            {
                bool bMatch = false;
                foreach (SListDetails oDetails in oCurrentList.ListDetails)
                {
                    if (oDetails.LocateDisplay && oFound.Rows[i][oDetails.DatabaseFieldName].ToString().IndexOf(sText, StringComparison.OrdinalIgnoreCase) >= 0)
                    {
                        bMatch = true;
                        break;
                    }
                }
                if (!bMatch)
                {
                    oFound.Rows.RemoveAt(i);
                }
            }
            DataView oView = new DataView(oFound);
            oView.AllowNew = false;
            return oView;
        }

        /// <summary>
        /// Shows the found rows in the found-items dialog and carries out the chosen operation
        /// on the chosen row.
        /// </summary>
        private void LocateItems(string sText)
        {
            using (CSearchItemsDialog oSearchDialog = new CSearchItemsDialog())
            {
                oSearchDialog.CurrentList = m_eLists;
                oSearchDialog.TableStyle = oCurrentList.TableStyle;
                oSearchDialog.ViewDataGrid.SetDataBinding(FindItems(sText), "");
                oSearchDialog.SetOperations(oCurrentList.GetListOperations(ItemsSelected.OneItemSelected));
                SearchItemsDialogResult eResult = oSearchDialog.DisplayDialog();
                if (eResult == SearchItemsDialogResult.Open)
                {
                    OpenConfiguration(oSearchDialog.GetSelectedKey(oCurrentList.KeyName));
                }
                else if (eResult == SearchItemsDialogResult.View)
                {
                    ViewRecord(CreateDataView(), oSearchDialog.GetSelectedKey(oCurrentList.KeyName));
                }
            }
        }

        private string AskText(string sTitle, string sPrompt)
        {
            using (Form oForm = new Form())
            {
                Label oLabel = new Label { Text = sPrompt, Left = 8, Top = 12, Width = 60 };
                TextBox oText = new TextBox { Left = 70, Top = 8, Width = 200, Name = "txtFind" };
                Button oOk = new Button { Text = m_oResourceManger.GetResourceString("R5M_COMMON_1", "Ok"), Left = 114, Top = 40, DialogResult = DialogResult.OK };
                Button oCancel = new Button { Text = m_oResourceManger.GetResourceString("R5M_COMMON_2", "&Cancel"), Left = 195, Top = 40, DialogResult = DialogResult.Cancel };
                oForm.Text = sTitle;
                oForm.ClientSize = new Size(280, 72);
                oForm.FormBorderStyle = FormBorderStyle.FixedDialog;
                oForm.StartPosition = FormStartPosition.CenterParent;
                oForm.Controls.AddRange(new Control[] { oLabel, oText, oOk, oCancel });
                oForm.AcceptButton = oOk;
                oForm.CancelButton = oCancel;
                return oForm.ShowDialog(this) == DialogResult.OK ? oText.Text : null;
            }
        }

        private void oMISystemNote_Click(object sender, EventArgs e)
        {
            using (CSystemNotes oNotes = new CSystemNotes())
            {
                oNotes.DisplayDialog();
            }
        }

        private void oMIChangePassword_Click(object sender, EventArgs e)
        {
            using (CPassword oPassword = new CPassword())
            {
                oPassword.Operator = sm_oLoggedOperator;
                if (oPassword.DisplayDialog() == DialogResult.OK)
                {
                    DefineLoggedOperator(sm_oLoggedOperator.UserName);
                }
            }
        }

        private void oMILogout_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void oMIExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Shows the About box of the program.
        /// </summary>
        public static void oMIAboutRemoteProgrammer_Click(object sender, EventArgs e)
        {
            using (CAboutBox oAbout = new CAboutBox())
            {
                oAbout.ShowDialog();
            }
        }

        #endregion

        #region Status, language, unattended

        private void SetBusyStatus()
        {
            Cursor.Current = Cursors.WaitCursor;
        }

        private void SetNormalStatus()
        {
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Switches the program to another language: stores it in the ini file and for the
        /// operator, reloads the texts and shows the list again.
        /// </summary>
        private void SetLanguageParameters(Languages eLanguage)
        {
            EnableLanguageMenu();
            m_oIni.IniWriteValue("Installation", "LangId", ((int)eLanguage).ToString());
            CResourceManger.LanguageSupport();
            if (sm_oLoggedOperator != null)
            {
                CDatabaseManager.GetInstance().UpdateLanguage(sm_oLoggedOperator, eLanguage.ToOperatorLanguage());
            }
            RefreshLinks();
            RefreshList(m_eLists);
        }

        /// <summary>
        /// 1 switches the unattended mode of the selected panel on, 2 switches it off.
        /// </summary>
        private void SetUnAttendedStatus(int iStatus)
        {
            string sKey = GetSelectedKey();
            if (sKey == null || m_eLists != Lists.PanelAccountList)
            {
                return;
            }
            CAccountData oAccount = (CAccountData)oCurrentList.Select(sKey);
            oAccount.UnattendedStatus = (short)(iStatus == 1 ? 1 : 0);
            oCurrentList.Update(oAccount);
            RefreshList(m_eLists);
        }

        #endregion

        #region ICallBack

        public int HideMainApp(bool bHide)
        {
            Visible = !bHide;
            return 0;
        }

        public int ShowHistory(string sPanelID, string sPanelName)
        {
            return new CCallBackHandler(this).ShowHistory(sPanelID, sPanelName);
        }

        public int ShowCompareList(int iPanelTypeID, ref string sPanelID, ref string sPanelName, ref string sPifDatafile, ref object oPanelData)
        {
            return new CCallBackHandler(this).ShowCompareList(iPanelTypeID, ref sPanelID, ref sPanelName, ref sPifDatafile, ref oPanelData);
        }

        #endregion
    }
}
