using System;
using System.Collections;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Linq;
using BRATEZA.DataStorage;
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.Common.Configuration;
using BRATEZA.PanelConfig.Common.Domain.Dependency;
using BRATEZA.PanelConfig.ConfigControl;
using BRATEZA.PanelConfig.MagicPanelDataObjects;
using BRATEZA.PanelConfig.MagicPanelDependency;
using BRATEZA.PanelConfig.MagicPanelToolbar;
using Ixdalin.BT.RPS.Domain.Data;
using Ixdalin.ST.RPS.CrossCutting.DI;
using Ixdalin.ST.RPS.CrossCutting.l10n;
using RAMV.GlobalSettings;

namespace BRATEZA.PanelConfig.PanelView
{
    /// <summary>
    /// The configuration editor's main window: created with the language (LCID text of the ini's
    /// LangId) and the panel type of the configuration, then set up through
    /// bModify(Init, {AccountInformation, CallbackRamVMain, AboutBox}) and bModify(InitOver).
    /// Init makes the environment of the configuration (paths, node definitions, the panel's node
    /// creator, the node control); InitOver reads the configuration file
    /// (&lt;database folder&gt;\&lt;name&gt;\&lt;data file&gt;) into it and shows its tree. The menus
    /// and the tool bar hand their button tags to the panel's tool-bar operations (029).
    /// </summary>
    public class CMagicPanelFrmPanelView : CGenericFrmPanelView
    {
        /// <summary>
        /// The node definitions of the panel configuration, in the folder of the default files.
        /// </summary>
        public const string NodeDefinitionsFileName = "NodeDefinitions.xml";

        private readonly int m_iPanelType;
        private CAccountData m_oAccountData;
        private ICallBack m_oCallBack;
        private CEnvironmentClass m_oEnv;
        private CGenericNodeControl m_oNodeControl;

        private readonly ToolStrip m_oToolStrip = new ToolStrip();
        private readonly SplitContainer m_oSplitContainer = new SplitContainer { Dock = DockStyle.Fill, SplitterDistance = 300 };
        private readonly ListView m_oElementsListView = new ListView { Dock = DockStyle.Fill, View = View.List };
        // The right pane: the configuration tab (the elements that can be added), renamed to the edited node.
        private readonly TabControl m_oMainTabControl = new TabControl { Dock = DockStyle.Fill };
        private readonly StatusStrip m_oStatusStrip = new StatusStrip();
        private readonly ToolStripStatusLabel m_oStatusLabel = new ToolStripStatusLabel();

        public CMagicPanelFrmPanelView(string sLanguageId, int iPanelType, object oOwner)
        {
            m_iPanelType = iPanelType;
            if (int.TryParse(sLanguageId, out int iLcid))
            {
                CurrentUICulture = CultureInfo.GetCultureInfo(iLcid);
            }

            m_oMainTreeView.Dock = DockStyle.Fill;
            m_oMainTreeView.HideSelection = false;
            m_oMainTreeView.AfterSelect += (oSender, oArgs) => RefreshListView();
            // An element of the list is added below the selected node (double-click, Enter, Insert),
            // or dragged onto a node of the tree.
            m_oElementsListView.ItemActivate += (oSender, oArgs) => AddSelectedElement();
            m_oElementsListView.KeyDown += (oSender, oArgs) => oArgs.Handled = oArgs.KeyCode == Keys.Insert && AddSelectedElement();
            m_oElementsListView.ItemDrag += (oSender, oArgs) => m_oElementsListView.DoDragDrop(oArgs.Item, DragDropEffects.Copy);
            m_oSplitContainer.Panel1.Controls.Add(m_oMainTreeView);
            TabPage oConfigPage = new TabPage { Name = "m_otabpage_configDlg" };
            oConfigPage.Controls.Add(m_oElementsListView);
            m_oMainTabControl.TabPages.Add(oConfigPage);
            m_oSplitContainer.Panel2.Controls.Add(m_oMainTabControl);

            AddButton("Save", MagicPanelSpecificButtonTags.Save);
            AddButton("Find", MagicPanelSpecificButtonTags.FindNode);
            AddButton("Compare", MagicPanelSpecificButtonTags.Compare);
            AddButton("Consistency check", MagicPanelSpecificButtonTags.ConsistencyCheck);
            AddButton("Reports", MagicPanelSpecificButtonTags.Report);
            AddButton("Connect", MagicPanelSpecificButtonTags.Connect);
            AddButton("Disconnect", MagicPanelSpecificButtonTags.Disconnect);
            AddButton("Help", MagicPanelSpecificButtonTags.Help);
            AddButton("Exit", MagicPanelSpecificButtonTags.Exit);
            m_oStatusStrip.Items.Add(m_oStatusLabel);

            Controls.Add(m_oSplitContainer);
            Controls.Add(m_oToolStrip);
            Controls.Add(m_oStatusStrip);
            Menu = new MainMenu(new[]
            {
                new MenuItem("&File", new[] { MenuEntry("&Save", MagicPanelSpecificButtonTags.Save), MenuEntry("E&xit", MagicPanelSpecificButtonTags.Exit) }),
                new MenuItem("&Edit", new[] { MenuEntry("&Find...", MagicPanelSpecificButtonTags.FindNode) }),
                new MenuItem("&Tools", new[]
                {
                    MenuEntry("&Consistency check", MagicPanelSpecificButtonTags.ConsistencyCheck),
                    MenuEntry("C&ompare...", MagicPanelSpecificButtonTags.Compare),
                    MenuEntry("&History", MagicPanelSpecificButtonTags.ViewHistory),
                    MenuEntry("&Reports...", MagicPanelSpecificButtonTags.Report)
                }),
                new MenuItem("&Help", new[] { MenuEntry("&Help", MagicPanelSpecificButtonTags.Help) })
            });
            StartPosition = FormStartPosition.CenterScreen;
            // Its size where no window manager maximizes it.
            ClientSize = new System.Drawing.Size(1000, 700);
            WindowState = FormWindowState.Maximized;
            // The host window (the main program's callback) is hidden while the editor is open.
            Shown += (oSender, oArgs) => m_oCallBack?.HideMainApp(true);
            FormClosed += (oSender, oArgs) =>
            {
                m_oNodeControl?.Dispose();
                m_oCallBack?.HideMainApp(false);
            };
        }

        public int PanelType
        {
            get { return m_iPanelType; }
        }

        public CAccountData AccountData
        {
            get { return m_oAccountData; }
        }

        public ICallBack CallBack
        {
            get { return m_oCallBack; }
        }

        /// <summary>
        /// The environment of the configuration that is open (made by Init).
        /// </summary>
        public IEnvironment Environment
        {
            get { return m_oEnv; }
        }

        public ToolStrip ToolBar
        {
            get { return m_oToolStrip; }
        }

        /// <summary>
        /// Init takes the configuration (AccountInformation, required), the main program's callback
        /// and the About menu entry, and makes the environment; InitOver reads the configuration
        /// and shows its tree. Returns false for a missing configuration, a configuration that
        /// can't be read or an unknown modifier.
        /// </summary>
        public bool bModify(string sModifier, SortedList oArguments)
        {
            if (sModifier == InterfaceModifiers.Init)
            {
                m_oAccountData = oArguments?[InterfaceModifiers.AccountInformation] as CAccountData;
                if (m_oAccountData == null)
                {
                    return false;
                }

                m_oCallBack = oArguments[InterfaceModifiers.CallbackRamVMain] as ICallBack;
                if (oArguments[InterfaceModifiers.AboutBox] is MenuItem oAboutBox)
                {
                    Menu.MenuItems[Menu.MenuItems.Count - 1].MenuItems.Add(oAboutBox);
                }

                CreateEnvironment();
                return true;
            }

            if (sModifier == InterfaceModifiers.InitOver)
            {
                if (m_oEnv == null)
                {
                    return false;
                }

                Text = m_oEnv.m_sGeneralCaption;
                string sFile = m_oEnv.m_sConfigurationXMLFileName;
                return m_oNodeControl.InitTreeView(sFile, File.Exists(sFile));
            }

            return false;
        }

        /// <summary>
        /// The environment of the configuration (made the current one): its files and folders, the
        /// logged operator's security level, the account version of the panel type, the node definitions with the panel's node creator, and the objects
        /// the parts look up (the account, the callback, this window, its tree and the node control).
        /// </summary>
        private void CreateEnvironment()
        {
            m_oEnv = new CEnvironmentClass(ServiceLocator.GetService<ITranslation>());
            m_oEnv.AttachObject(InterfaceModifiers.AccountInformation, m_oAccountData);
            m_oEnv.AttachObject(InterfaceModifiers.CallbackRamVMain, m_oCallBack);
            m_oEnv.AttachObject(CEnvironmentClassKeys.PanelViewKey, this);
            m_oEnv.AttachObject(CEnvironmentClassKeys.TreeViewKey, m_oMainTreeView);
            m_oEnv.MainTabControl = m_oMainTabControl;

            string sDataFile = string.IsNullOrEmpty(m_oAccountData.PifDataFile) ? m_oAccountData.Name + ".xml" : m_oAccountData.PifDataFile;
            m_oEnv.m_sGeneralCaption = m_oAccountData.Name;
            m_oEnv.m_sAccountName = sDataFile;
            m_oEnv.m_sInstallationPath = CGlobalSettings.GetFolderValue(FolderType.Application);
            m_oEnv.m_sResourceManagerPath = CGlobalSettings.GetResourcesFolder();
            m_oEnv.m_sDefaultXMLFile = Path.Combine(CGlobalSettings.GetResourcesFolder(), "PanelConfig") + Path.DirectorySeparatorChar;
            m_oEnv.m_sDatabaseDirectory = CGlobalSettings.GetDataBaseFolder();
            m_oEnv.m_sXMLSaveDirectory = Path.Combine(CGlobalSettings.GetDataBaseFolder(), m_oAccountData.Name);
            m_oEnv.m_sConfigurationXMLFileName = Path.Combine(m_oEnv.m_sXMLSaveDirectory, sDataFile);
            // The configuration templates (015's template files and their control file), in the program's data folder.
            m_oEnv.TemplatesFullPath = Directory.CreateDirectory(Path.Combine(CGlobalSettings.GetFolderValue(FolderType.ELCOMCafePath), "Templates")).FullName + Path.DirectorySeparatorChar;
            m_oEnv.OperatorSecurityLevel = CGlobalSettings.GetMaxSecurityLevel();
            m_oEnv.GetCurrentAccountVersion = ServiceLocator.GetService<IFamilyAccountRelationApi>().FindRelation(m_iPanelType).AccountVersion;
            // The version checks of the parts (IsPanel_2_8_And_Above, ...) read the panel's version: the account's;
            // the compact checks (IsCompactFirePanel_2_9_And_Above, ...) its family too.
            m_oEnv.PanelFirmwareVersion = m_oEnv.GetCurrentAccountVersion.VersionNumber;
            m_oEnv.IsCompactFirePanel = AccountType.AccountTypes1200.Contains(m_iPanelType);
            SetModes();
            Directory.CreateDirectory(m_oEnv.m_sXMLSaveDirectory);

            m_oEnv.NodeCreator = new CMagicPanelNodeCreator(m_oEnv);
            string sDefinitions = m_oEnv.m_sDefaultXMLFile + NodeDefinitionsFileName;
            if (File.Exists(sDefinitions))
            {
                m_oEnv.LoadDefaultNodes(sDefinitions);
            }
            // The environment of the open configuration, for the rules and dialogs that look it up.
            ((EnvironmentProvider)ServiceLocator.GetService<IEnvironmentProvider>()).SetCurrentEnvironment(m_oEnv);

            // The panel's tool-bar operations (it attaches itself; the node control takes it over).
            new CMagicPanelToolBarOperationsManager(m_oEnv);
            // The panel's node dialogs, their check boxes storing ST_YES/ST_NO (the node control makes the GUI manager).
            CNodeDialog.CheckBoxYesValue = "ST_YES";
            CNodeDialog.CheckBoxNoValue = "ST_NO";
            m_oNodeControl = CreateNodeControl(m_oEnv);
        }

        /// <summary>
        /// The modes of what is opened: a template account (category T) is edited in template mode;
        /// a configuration of network nodes (each panel in a NETWORK node, as the node definitions and
        /// a new configuration have it) is networked, one without is a single panel; the link to the
        /// panel goes over IP where the account names an IP address.
        /// </summary>
        private void SetModes()
        {
            m_oEnv.IsInTemplateMode = m_oAccountData.Category == InterfaceModifiers.Template;
            bool bNetwork = true;
            try
            {
                bNetwork = !File.Exists(m_oEnv.m_sConfigurationXMLFileName) || XDocument.Load(m_oEnv.m_sConfigurationXMLFileName).Root.Element("NETWORK") != null;
            }
            catch (XmlException)
            {
            }
            m_oEnv.NetworkedMode = bNetwork;
            m_oEnv.SinglePanelMode = !bNetwork;
            m_oEnv.IPConnectionMode = !string.IsNullOrEmpty(m_oAccountData.IPAddress);
        }

        /// <summary>
        /// The node control of the tree: the panel's tree controller, which makes the panel's
        /// objects (addition, deletion, XML read/write, GUI manager, dependency manager) and attaches
        /// itself and them to the environment. The rules of the panel's dependency manager read the
        /// display texts of the enumerations (SI types) from the environment, so these are attached
        /// first (the account version and the current environment are set above).
        /// </summary>
        protected virtual CGenericNodeControl CreateNodeControl(IEnvironment oEnv)
        {
            if (oEnv.GetObject(CEnvironmentClassKeys.SiTypes) == null)
            {
                oEnv.AttachObject(CEnvironmentClassKeys.SiTypes, new CSiTypes(oEnv));
            }
            // This window shows the node dialogs as modal (base) dialogs, not embedded in a tab.
            m_oEnv.IsBaseDialog = true;
            return new CCFPNodeControl(oEnv);
        }

        /// <summary>
        /// Adds the element selected in the list (a kind of node) below the node selected in the tree.
        /// </summary>
        private bool AddSelectedElement()
        {
            return m_oNodeControl != null && m_oMainTreeView.SelectedNode != null
                && m_oElementsListView.SelectedItems.Count > 0 && m_oElementsListView.SelectedItems[0].Tag is IDefaultConfigurationNode oDefault
                && m_oNodeControl.ProcessDragAndDrop(m_oMainTreeView.SelectedNode, oDefault, 1);
        }

        /// <summary>
        /// A button or menu entry of the editor: Save goes to the node control (which checks the
        /// consistency first), the others to its tool-bar operations with the menu and the tool
        /// bar; Exit closes the window afterwards.
        /// </summary>
        public bool ProcessButton(string sTag)
        {
            if (m_oNodeControl == null)
            {
                return false;
            }

            bool bResult;
            if (sTag == MagicPanelSpecificButtonTags.Save)
            {
                bResult = m_oNodeControl.ProcessPanelViewButtonPress(ButtonTags.Save);
            }
            else
            {
                var oManager = (CToolBarOperationsManager)m_oEnv.GetObject(CEnvironmentClassKeys.OperationsManagerKey);
                bResult = oManager.ProcessButton(sTag, new SortedList { { CKeys.MainMenu, Menu }, { CKeys.ToolBar, m_oToolStrip } });
            }

            m_oStatusLabel.Text = m_oEnv.m_bConfigFileChanged ? "*" : string.Empty;
            if (sTag == MagicPanelSpecificButtonTags.Exit)
            {
                Close();
            }

            return bResult;
        }

        /// <summary>
        /// Lists the elements that can be added below the node selected in the tree.
        /// </summary>
        public override void RefreshListView()
        {
            m_oElementsListView.BeginUpdate();
            m_oElementsListView.Items.Clear();
            if (m_oMainTreeView.SelectedNode?.Tag is IConfigurationNode oNode && oNode.m_oDefaultNode != null)
            {
                foreach (IDefaultConfigurationNode oChild in oNode.m_oDefaultNode.PossibleChildren)
                {
                    m_oElementsListView.Items.Add(new ListViewItem(oChild.m_sDefaultDisplayName ?? oChild.m_sNodeName) { Tag = oChild });
                }
            }

            m_oElementsListView.EndUpdate();
        }

        private void AddButton(string sText, string sTag)
        {
            var oButton = new ToolStripButton(sText) { Tag = sTag, DisplayStyle = ToolStripItemDisplayStyle.Text };
            oButton.Click += (oSender, oArgs) => ProcessButton(sTag);
            m_oToolStrip.Items.Add(oButton);
        }

        private MenuItem MenuEntry(string sText, string sTag)
        {
            return new MenuItem(sText, (oSender, oArgs) => ProcessButton(sTag)) { Tag = sTag };
        }
    }
}
