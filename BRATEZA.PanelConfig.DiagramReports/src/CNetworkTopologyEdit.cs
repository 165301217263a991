/*
 * Provides a form for editing a network topology drawing, where panels appear as movable controls
 * on a scrollable drawing surface and CAN and Ethernet connection lines join their ports. The
 * constructor keeps the caller's line list, topology structure, bus coordinates and bus line
 * numbers, fills the topology combo boxes and creates a hidden integer edit box. The Load handler
 * then sizes the surface, binds paint, scroll and mouse handlers, works out which ports are
 * connected, sets the toolbar state from the current element visibility, and creates the drawing
 * object before adding panels and drawing. On mouse-up a panel control either opens its context
 * menu or moves, alone or with the multi-selection, by one offset clamped to minimum coordinates.
 * The move and mouse-up handlers share the selection state in m_oSelectedPanel,
 * m_olstSelectedPanel and bMultiSelection.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.MagicPanelConstants;
using BRATEZA.UTIL;
using BRATEZA.PanelConfig.Common.UI.Dialog.Control;
using IntegerTextBox = BRATEZA.PanelConfig.Common.UI.Dialog.Control.IntegerTextBox;
using Ixdalin.BT.RPS.Domain.Extension;
using Ixdalin.BT.RPS.Domain.Data;
using Ixdalin.BT.RPS.Domain;

namespace BRATEZA.PanelConfig.DiagramReports
{
    public partial class CNetworkTopologyEdit : CGeneralForm
    {
        #region Globle Declarations....

        /// <summary>
        /// Starts empty in the constructor; Load reads its first item once AddPanel() has run.
        /// </summary>
        List<CPanelControl> m_oPanelControlList;
        /// <summary>
        /// Holds the same list object the caller passed in, so adding or removing lines here
        /// changes the caller's list as well.
        /// </summary>
        List<CConnectionLine> m_oConnectedLineList;

        /// <summary>
        /// Load copies this size onto m_oPanel, so setting it after Load does not resize the
        /// drawing surface.
        /// </summary>
        public Size DrawingSize { get { return m_oDrawingSize; } set { m_oDrawingSize = value; } }

        public List<CConnectionLine> ConnectedLineList { get { return m_oConnectedLineList; } set { m_oConnectedLineList = value; } }

        /// <summary>
        /// The constructor sets both of these to TopologyType.Bus.
        /// </summary>
        TopologyType m_oCanTopology, m_oEthernetTopology;
        Image m_oLogoImage;
        ITopologyStructure m_oTopologyStructObj;

        const int m_iNoOfPanelsPerRow = 6;
        CConnectionLine m_oSelectedLine;

        CPanelControl m_oSelectedPanel;
        CDrawTopology m_oDrawingObj;

        Dictionary<string, Rectangle> m_oConnectionNumRect;
        CTopologyManager m_oTopologyManager;

        /// <summary>
        /// Starts as true.
        /// </summary>
        bool m_bOnClose = true;
        IntegerTextBox m_otxtEditData;
        Size m_oDrawingSize;
        String m_sImagePathDisableEthSet;
        CDrawingElementComparator m_oDrawingElemComparator;

        private String m_sOldString = "";

        /// <summary>
        /// Built by oPanelControl_Move while bMultiSelection is set, and read by the mouse-up
        /// handler to move every listed panel by one offset.
        /// </summary>
        List<CPanelControl> m_olstSelectedPanel = new List<CPanelControl>();
        List<CConnectionLine> m_olstSelectedLines = new List<CConnectionLine>();
        private const int m_iSaveImageIndex = 0, m_iDeleteImageIndex = 1, m_iShowHideCanLinesImageIndex = 2,
                          m_iShowHideEthLinesImageIndex = 3, m_iShowHideSwitchesImageIndex = 4, m_iShowHideServersImageIndex = 5,
                          m_iAutoArrangeImageIndex = 6, m_iEditEthSettingsImageIndex = 7;
        /// <summary>
        /// True from the end of the constructor until Load has added the panels and drawn the
        /// report, then false.
        /// </summary>
        bool m_bOnLoad;
        /// <summary>
        /// Receives the same object as m_oTopologyStructObj at construction, so both refer to one
        /// structure until one of them is reassigned.
        /// </summary>
        ITopologyStructure m_oPrevTopologyStructObj;
        CBlankMessage BlankMessage;
        /// <summary>
        /// Decides whether oPanelControl_Move adds to m_olstSelectedPanel or clears it.
        /// </summary>
        bool bMultiSelection;
        private int iLineIndex = 1;
        protected ISiTypeTranslator m_oEnumList;
        /// <summary>
        /// Maps each port to an array of points; starts empty.
        /// </summary>
        private Dictionary<CPort, Point[]> m_oCrossMarkLocList;
        Point m_oPoint1, m_oPoint2;
        /// <summary>
        /// Created in the constructor with null for both ports.
        /// </summary>
        CConnectionLine con;
        private List<CPort> m_oConnectedPortsList;
        /// <summary>
        /// Receives the first two entries of the caller's bus line numbers, and only when the
        /// caller's list has at least two.
        /// </summary>
        private List<string> m_olstBusLineNumSaved;
        private List<string> m_olstBusLineNumNotSaved;
        /// <summary>
        /// The caller's own list, passed by ref; m_olstTempBusCoordinatesList holds a separate copy
        /// of its points.
        /// </summary>
        List<Point> m_olstBusCoordinatesList;
        List<Point> m_olstTempBusCoordinatesList;
        /// <summary>
        /// m_iBuffer is the 25-pixel margin kept between a moved panel and the right and bottom
        /// edges of m_oPanel when the surface grows.
        /// </summary>
        const int m_iKeyMove = 5, m_iBuffer = 25;

        private IContainer components;
        private ToolStripMenuItem m_omnuFile;
        private ToolStripMenuItem editToolStripMenuItem;
        private ToolStripMenuItem m_omnuDelete;
        private ToolStripMenuItem m_omnuDeleteAll;
        private MenuStrip m_oMenuStrip;
        private ToolStripMenuItem m_omnuSave;
        private ToolStripMenuItem m_omnuClose;
        private Panel m_oPanel;
        private GroupBox m_ogrp_Topology;
        private ToolStripMenuItem m_omnuDeleteCANLines;
        private ToolStripMenuItem m_omnuDeleteEthLines;
        private RPSScrollablePanel m_oRpsPanel;
        private ImageList m_oimglst_ToolbarIcons;
        private ToolStrip m_oToolBar;
        private ToolStrip m_oFilterToolBar;
        private ToolStripButton m_obtn_Save;
        private ToolStripButton m_obtn_Delete;
        private ToolStripButton m_obtn_ShowHideEthLines;
        private ToolStripButton m_obtn_ShowHideCanLines;
        private ToolStripButton m_obtn_ShowHideSwitches;
        private ToolStripButton m_obtn_ShowHideServers;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton m_obtn_AutoArrange;
        private ToolStripButton m_obtn_EditEthSettings;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripLabel m_olbl_Can;
        private ToolStripComboBox m_ocmb_Can;
        private ToolStripLabel m_olbl_Ethernet;
        private ToolStripComboBox m_ocmb_Ethernet;
        private ToolStripLabel m_olbl_OrderingBy;
        private ToolStripComboBox m_ocmb_OrderingBy;
        #endregion

        #region Constructor..
        /// <summary>
        /// Creates the network topology editor.
        /// </summary>
        public CNetworkTopologyEdit(IEnvironment oEnv, Size oDrawSize, List<CConnectionLine> oLinesList, ITopologyStructure oTopologyStruct, ref List<Point> lstBusCoordinatesList, ref List<string> olstBusLineNum) : base(oEnv)
        {
            // Creates the designer controls, so it has to run before the buttons below get their
            // tags and settings.
            InitializeComponent();

            // Each button's Tag holds its action type, so code that receives a button can tell
            // which action it stands for.
            m_obtn_Delete.Tag = MainToolStripButtonType.Delete;
            m_obtn_Save.Tag = MainToolStripButtonType.Save;

            m_obtn_EditEthSettings.Tag = FilterToolStripButtonType.EditEthSettings;
            m_obtn_AutoArrange.Tag = FilterToolStripButtonType.AutoArrange;
            m_obtn_ShowHideCanLines.Tag = FilterToolStripButtonType.ShowHideCanLines;
            // With CheckOnClick each click toggles Checked; Load sets the starting value from
            // element visibility, where checked means hidden.
            m_obtn_ShowHideCanLines.CheckOnClick = true;

            m_obtn_ShowHideEthLines.Tag = FilterToolStripButtonType.ShowHideEthLines;
            m_obtn_ShowHideEthLines.CheckOnClick = true;
            m_obtn_ShowHideSwitches.Tag = FilterToolStripButtonType.ShowHideSwitches;
            m_obtn_ShowHideSwitches.CheckOnClick = true;
            m_obtn_ShowHideServers.Tag = FilterToolStripButtonType.ShowHideServers;
            m_obtn_ShowHideServers.CheckOnClick = true;

            m_oEnumList = (ISiTypeTranslator)m_oEnv.GetObject(CEnvironmentClassKeys.SiTypes);
            m_oTopologyManager = CTopologyManager.GetInstance(m_oEnv);
            m_oPanelControlList = new List<CPanelControl>();
            m_oConnectedLineList = oLinesList;
            m_oTopologyStructObj = oTopologyStruct;
            m_oConnectedPortsList = new List<CPort>();
            m_oCrossMarkLocList = new Dictionary<CPort, Point[]>();
            m_oEnv = oEnv;
            m_oCanTopology = TopologyType.Bus;
            m_oEthernetTopology = TopologyType.Bus;
            this.m_oDrawingSize = oDrawSize;
            this.m_oPrevTopologyStructObj = oTopologyStruct;
            m_oDrawingElemComparator = new CDrawingElementComparator(m_oEnv);
            // Point is a struct, so the loop copies values into a separate list; a null or empty
            // caller list leaves the copy empty.
            m_olstTempBusCoordinatesList = new List<Point>();
            m_olstBusCoordinatesList = lstBusCoordinatesList;
            if (m_olstBusCoordinatesList != null)
            {
                if (m_olstBusCoordinatesList.Count > 0)
                {
                    foreach (Point m_oPoint in m_olstBusCoordinatesList)
                    {
                        m_olstTempBusCoordinatesList.Add(m_oPoint);
                    }
                }
            }
            // Image.FromFile throws if the logo file is missing from the installation's Resources
            // folder, which would abort construction.
            m_oLogoImage = System.Drawing.Image.FromFile(m_oEnv.m_sInstallationPath + @"\Resources\Logo.jpg");
            m_sImagePathDisableEthSet = m_oEnv.m_sInstallationPath + @"\Resources\Delete.png";
            con = new CConnectionLine(m_oEnv, null, null);

            // With a null list, or one holding fewer than two entries, m_olstBusLineNumSaved stays
            // empty; the not-saved field keeps the caller's list object.
            m_olstBusLineNumSaved = new List<string>();
            m_olstBusLineNumNotSaved = olstBusLineNum;
            if (m_olstBusLineNumNotSaved != null)
            {
                if (m_olstBusLineNumNotSaved.Count > 1)
                {
                    m_olstBusLineNumSaved.Clear();
                    m_olstBusLineNumSaved.Add(m_olstBusLineNumNotSaved[0]);
                    m_olstBusLineNumSaved.Add(m_olstBusLineNumNotSaved[1]);
                }
            }
            // The dependency manager is fetched from the environment only when it is not already
            // set.
            if (m_oDependencyManager == null)
            {
                m_oDependencyManager = (CDependencyManager)m_oEnv.GetObject(CEnvironmentClassKeys.DependencyManagerKey);
            }
            // Item order matters, because Load selects index 6 here and index 5 in the Ethernet
            // combo, which are the IDS_NONE entries; inserting items earlier in either list shifts
            // those defaults.
            this.m_ocmb_Can.Items.Add(m_oEnv.GetResource(RPSCommonMessages.IDS_LINEAR_TOPOLOGY).ToString());            
            this.m_ocmb_Can.Items.Add(m_oEnv.GetResource(RPSCommonMessages.IDS_RING_TOPOLOGY).ToString());
            this.m_ocmb_Can.Items.Add(m_oEnv.GetResource(RPSCommonMessages.IDS_TREE_TOPOLOGY).ToString());
            this.m_ocmb_Can.Items.Add(m_oEnv.GetResource(RPSCommonMessages.IDS_OWN_CONFIG).ToString());
            this.m_ocmb_Can.Items.Add(m_oEnv.GetResource(RPSCommonMessages.IDS_FULL_CONFIG).ToString());
            this.m_ocmb_Can.Items.Add(m_oEnv.GetResource(RPSCommonMessages.IDS_INCOMPLETE_CONFIG).ToString());
            this.m_ocmb_Can.Items.Add(m_oEnv.GetResource(RPSCommonMessages.IDS_NONE));

            this.m_ocmb_Ethernet.Items.Add(m_oEnv.GetResource(RPSCommonMessages.IDS_LINEAR_TOPOLOGY).ToString());
            this.m_ocmb_Ethernet.Items.Add(m_oEnv.GetResource(RPSCommonMessages.IDS_RING_TOPOLOGY).ToString());
            this.m_ocmb_Ethernet.Items.Add(m_oEnv.GetResource(RPSCommonMessages.IDS_TREE_TOPOLOGY).ToString());
             this.m_ocmb_Ethernet.Items.Add(m_oEnv.GetResource(RPSCommonMessages.IDS_REDUNDANT_BACKBONE_CONFIG).ToString());
            this.m_ocmb_Ethernet.Items.Add(m_oEnv.GetResource(RPSCommonMessages.IDS_SIMPLE_BACKBONE_CONFIG).ToString());
            this.m_ocmb_Ethernet.Items.Add(m_oEnv.GetResource(RPSCommonMessages.IDS_NONE));

            this.m_ocmb_OrderingBy.Items.Add(m_oEnv.GetResource(RPSCommonMessages.IDS_LINEAR_TOPOLOGY));
            // The second ordering option is Name when Version3Iteration1 is less than or equal to
            // the current account version, and Address otherwise.
            this.m_ocmb_OrderingBy.Items.Add(AccountVersion.Version3Iteration1.IsLessThanOrEqualTo(m_oEnv.GetCurrentAccountVersion) ? m_oEnv.GetResource(RPSCommonMessages.IDS_NAME) : m_oEnv.GetResource(RPSCommonMessages.IDS_ADDRESS));
            // The third option joins two resource strings with a slash.
            this.m_ocmb_OrderingBy.Items.Add(m_oEnv.GetResource(RPSCommonMessages.IDS_TYPE_SELECTION) + "/" + m_oEnv.GetResource(RPSCommonMessages.IDS_INSTALLATION_POSITION));

            m_oConnectionNumRect = new Dictionary<string, Rectangle>();

            //Textbox for editing data...
            m_otxtEditData = new IntegerTextBox();
            // The edit box is a child of m_oPanel and starts hidden; oPanelControl_Move hides it
            // again whenever a panel is moved.
            this.m_otxtEditData.Leave += new System.EventHandler(this.m_otxtEditData_Leave);
            this.m_otxtEditData.KeyPress += new KeyPressEventHandler(m_otxtEditData_KeyPress);            
            this.m_oPanel.Controls.Add(m_otxtEditData);
            m_otxtEditData.Visible = false;
            this.m_bOnLoad = true;
        }
        #endregion

        #region Events..
        private void CNetworkTopologyEdit_Load(object sender, EventArgs e)
        {
            // The drawing surface takes the size given to the constructor.
            this.m_oPanel.Size = this.m_oDrawingSize;
            
            // Both combos start on their IDS_NONE entry, and ordering starts on the first option;
            // m_bOnLoad is still true at this point.
            this.m_ocmb_Can.SelectedIndex = 6;
            this.m_ocmb_Ethernet.SelectedIndex = 5;
            this.m_ocmb_OrderingBy.SelectedIndex = 0;

            //Event Binding
            m_oPanel.MouseUp += new MouseEventHandler(m_oPanel_MouseUp);
            m_oPanel.Paint += new PaintEventHandler(m_oPanel_Paint);
            m_oRpsPanel.Scroll += new ScrollEventHandler(m_oRpsPanel_Scroll);
            m_oRpsPanel.MouseWheelScrollingHorizontallyOnPanel += new ScrollEventHandler(m_oRpsPanel_ScrollHorizontal);
            m_oRpsPanel.MouseWheelScrollingVerticallyOnPanel += new ScrollEventHandler(m_oRpsPanel_ScrollVertical);
            m_oRpsPanel.MouseWheelScrolling += new MouseEventHandler(m_oRpsPanel_ScrollMouseWheel);
            // Both topology combos share one wheel handler, so a wheel turn on either one asks for
            // confirmation.
            m_ocmb_Can.ComboBox.MouseWheel += new MouseEventHandler(m_ocmb_Can_MouseWheel);
            m_ocmb_Ethernet.ComboBox.MouseWheel += new MouseEventHandler(m_ocmb_Can_MouseWheel);
            // Turns off deletion through EnableDeletion(false).
            DiableControls();

            //Toistrip button Caption...
            m_obtn_Save.ToolTipText = m_oEnv.GetResource(RPSCommonMessages.IDS_SAVE);
            m_obtn_Delete.ToolTipText = m_oEnv.GetResource(RPSCommonMessages.IDS_DELETE);
            m_obtn_ShowHideEthLines.ToolTipText = m_oEnv.GetResource(RPSCommonMessages.IDS_SHOWHIDE_ETH_LINES);
            m_obtn_ShowHideCanLines.ToolTipText = m_oEnv.GetResource(RPSCommonMessages.IDS_SHOWHIDE_CAN_LINES);
            m_obtn_ShowHideSwitches.ToolTipText = m_oEnv.GetResource(RPSCommonMessages.IDS_SHOWHIDE_SWITCHES);
            m_obtn_ShowHideServers.ToolTipText = m_oEnv.GetResource(RPSCommonMessages.IDS_SHOWHIDE_SERVERS);
            m_obtn_AutoArrange.ToolTipText = m_oEnv.GetResource(RPSCommonMessages.IDS_AUTOMATIC_ARRANGE);
            m_obtn_EditEthSettings.ToolTipText = m_oEnv.GetResource(RPSCommonMessages.IDS_EDIT_ETHERNET_SETTINGS);


            // The delete-lines menu items and show/hide-lines buttons start disabled, and each is
            // enabled only if at least one line of its type exists; for example, a list with one
            // CAN line and no Ethernet lines enables only the CAN menu item and button.
            this.m_omnuDeleteCANLines.Enabled = false;
            this.m_omnuDeleteEthLines.Enabled = false;
            this.m_obtn_ShowHideCanLines.Enabled = false;
            this.m_obtn_ShowHideEthLines.Enabled = false;
            if (m_oConnectedLineList != null)
            {
                if (m_oConnectedLineList.Count > 0)
                {
                    // Also collects the distinct endpoint ports of every line in
                    // m_oConnectedPortsList, which the panel loop below checks against.
                    foreach (CConnectionLine oConnectionLine in m_oConnectedLineList)
                    {
                        if (!(m_oConnectedPortsList.Contains(oConnectionLine.ConnectedToPort1)))
                        {
                            m_oConnectedPortsList.Add(oConnectionLine.ConnectedToPort1);
                        }
                        if (!(m_oConnectedPortsList.Contains(oConnectionLine.ConnectedToPort2)))
                        {
                            m_oConnectedPortsList.Add(oConnectionLine.ConnectedToPort2);
                        }
                        if (oConnectionLine.ConnectionType == ConnectionType.CAN)
                        {
                            this.m_omnuDeleteCANLines.Enabled = true;
                            this.m_obtn_ShowHideCanLines.Enabled = true;
                        }
                        else if (oConnectionLine.ConnectionType == ConnectionType.Ethernet)
                        {
                            this.m_omnuDeleteEthLines.Enabled = true;
                            this.m_obtn_ShowHideEthLines.Enabled = true;
                        }
                    }
                }
            }
            if (m_oEnv.PanelList != null)
            {
                if (m_oEnv.PanelList.Count > 0)
                {
                    // For each panel, any of the ports ETH1, ETH2, CAN1 or CAN2 that exists but is
                    // not an endpoint of a line gets ConnectedLineNum "0"; ports that are
                    // endpoints keep their value.
                    foreach (CDrawingElement o in m_oEnv.PanelList)
                    {

                        if (o.Ports.ContainsKey("ETH1"))
                        {
                            if (!m_oConnectedPortsList.Contains(o.Ports["ETH1"]))
                                o.Ports["ETH1"].ConnectedLineNum = "0";
                        }

                        if (o.Ports.ContainsKey("ETH2"))
                        {
                            if (!m_oConnectedPortsList.Contains(o.Ports["ETH2"]))
                                o.Ports["ETH2"].ConnectedLineNum = "0";
                        }
                        if (o.Ports.ContainsKey("CAN1"))
                        {
                            if (!m_oConnectedPortsList.Contains(o.Ports["CAN1"]))
                                o.Ports["CAN1"].ConnectedLineNum = "0";
                        }
                        if (o.Ports.ContainsKey("CAN2"))
                        {
                            if (!m_oConnectedPortsList.Contains(o.Ports["CAN2"]))
                                o.Ports["CAN2"].ConnectedLineNum = "0";
                        }

                        // The text shown for each element is taken from its panel node's display
                        // name.
                        o.m_sDisplayText = o.PanelNode.m_sDisplayName;
                    }
                }
            }
            if (m_oEnv.ServerList != null)
            {
                if (m_oEnv.ServerList.Count > 0)
                {
                    // The visibility of the first server alone decides the button state, and it is
                    // checked when that server is hidden; the switch button below follows the same
                    // rule.
                    CDrawingElement oServer = m_oEnv.ServerList[0];
                    m_obtn_ShowHideServers.Checked = !(oServer.IsVisible);
                }
            }
            if (m_oEnv.SwitchList != null)
            {
                if (m_oEnv.SwitchList.Count > 0)
                {
                    CDrawingElement oSwitch = m_oEnv.SwitchList[0];
                    m_obtn_ShowHideSwitches.Checked = !(oSwitch.IsVisible);
                }
            }
            if (m_oConnectedLineList != null)
            {
                if (m_oConnectedLineList.Count > 0)
                {
                    // Each line overwrites its type's button state, so the last line of each type
                    // decides; for example, Ethernet lines that are visible and then hidden leave
                    // the Ethernet button checked.
                    foreach (CConnectionLine oConnectionLine in m_oConnectedLineList)
                    {
                        if (oConnectionLine.ConnectionType == ConnectionType.Ethernet)
                        {
                            m_obtn_ShowHideEthLines.Checked = !(oConnectionLine.IsVisible);
                        }
                        else if (oConnectionLine.ConnectionType == ConnectionType.CAN)
                        {
                            m_obtn_ShowHideCanLines.Checked = !(oConnectionLine.IsVisible);
                        }
                    }
                }
            }
            // The drawing object gets a Graphics from m_oPanel.CreateGraphics() before AddPanel()
            // and DrawReport() run; the mouse-up handler later disposes this Graphics and replaces
            // it after moves.
            m_oDrawingObj = new CDrawTopology(m_oEnv, this.m_oPanel.CreateGraphics(), true);
            AddPanel();
            DrawReport();
            this.m_bOnLoad = false;
            if (m_oPanelControlList[0] != null)
            {
                m_oPanelControlList[0].Focus();
            }
        }

        /// <summary>
        /// Handles the mouse wheel on both topology combos by asking for a Yes/No confirmation
        /// whose title joins a resource string with the account name.
        /// </summary>
        private void m_ocmb_Can_MouseWheel(object sender, MouseEventArgs e)
        {
            DialogResult oResult;
            oResult = CMessageBox.Show(m_oEnv.GetResource(RPSCommonMessages.IDS_COMBO_MSGS), m_oEnv.GetResource(RPSCommonMessages.IDS_RAS) + m_oEnv.AccountNameWithoutExtension, MessageBoxButtons.YesNo);
            // On any answer other than Yes the wheel event is marked handled, so the combo keeps
            // its selection, and focus moves to the drawing panel so further wheel turns no longer
            // reach the combo.
            if (oResult != DialogResult.Yes)
            {
                ((HandledMouseEventArgs)e).Handled = true;
                m_oPanel.Focus();
            }
        }
        /// <summary>
        /// Deletion is the only state it changes.
        /// </summary>
        void DiableControls()
        {
            EnableDeletion(false);
        }

        /// <summary>
        /// With bMultiSelection set, moved panels build up a multi-selection with no duplicates. Without it,
        /// the multi-selection is cleared.
        /// </summary>
        void oPanelControl_Move(CPanelControl oPanelControl)
        {
            // The invalidate makes m_oPanel repaint after the move; the moved control also becomes
            // the current selection.
            m_oPanel.Invalidate();
            m_oSelectedPanel = oPanelControl;
            if (bMultiSelection == true)
            {

                if (!m_olstSelectedPanel.Contains(m_oSelectedPanel))
                {
                    m_olstSelectedPanel.Add(m_oSelectedPanel);
                }
            }
            else
            {
                m_olstSelectedPanel.Clear();
            }
            m_otxtEditData.Visible = false;
        }

        /// <summary>
        /// A right click opens the panel's context menu; any other button treats the release as a
        /// drop and moves the panel, or the whole multi-selection, to the release point.
        /// </summary>
        private void oPanelControl_MouseUp(object sender, MouseEventArgs e)
        {
            Control oPanelControl = sender as Control;
            try
            {
                if (oPanelControl != null)
                {
                    if (e.Button == MouseButtons.Right)
                    {
                        // The menu is rebuilt on each right click from the three items the clicked
                        // control exposes, so items added to it earlier do not remain.
                        oPanelControl.ContextMenu.MenuItems.Clear();
                        oPanelControl.ContextMenu.MenuItems.AddRange(new MenuItem[] { ((CPanelControl)oPanelControl).RevEthInterfaceMnuItem, ((CPanelControl)oPanelControl).RevCANInterfaceMnuItem, ((CPanelControl)oPanelControl).SwitchEthernetSettings });
                        oPanelControl.ContextMenu.MenuItems[0].Visible = true;
                        oPanelControl.ContextMenu.MenuItems[1].Visible = true;
                        oPanelControl.ContextMenu.MenuItems[2].Visible = true;
                        String sOption = string.Empty;
                        // The node type is read from m_oSelectedPanel, the last moved or selected
                        // panel, not from the control that was clicked, and it stays empty when
                        // there is no selection or no panel node.
                        if (m_oSelectedPanel != null)
                        {
                            if (m_oSelectedPanel.DrawingElement.PanelNode != null)
                                sOption = m_oHelperClass.GetSaveValue(m_oEnv.GetResource(RPSCommonMessages.IDS_ETH_NODE1_TYPE), m_oSelectedPanel.DrawingElement.PanelNode);
                        }
                        // For one of the three listed type values item 0 is hidden and items 1 and
                        // 2 stay visible; for any other value, empty included, all three are
                        // hidden.
                        if (sOption == "FPA5000" || sOption == "FPA5000_RK" || sOption == "FPA1200_EN")
                        {                            
                            oPanelControl.ContextMenu.MenuItems[0].Visible = false;
                        }
                        else
                        {
                            oPanelControl.ContextMenu.MenuItems[0].Visible = false;
                            oPanelControl.ContextMenu.MenuItems[1].Visible = false;
                            oPanelControl.ContextMenu.MenuItems[2].Visible = false;
                        }
                        oPanelControl.ContextMenu.Show(oPanelControl, new Point(e.X, e.Y));
                        // Saving is switched on after the menu has been shown.
                        EnableSaving(true);
                        m_oPanel.Refresh();
                    }
                    else
                    {
                        // Converts the release position into m_oPanel coordinates; for example, a
                        // control at (100,60) released at e=(30,10) gives (130,70).
                        Point oPoint = new Point(oPanelControl.Location.X + e.X, oPanelControl.Location.Y + e.Y);
                        // Grows the surface so the control fits at the drop point with m_iBuffer
                        // to spare; with oPoint.X 130 and width 80, the width becomes at least
                        // 235.
                        if (m_oPanel.Width < oPoint.X + oPanelControl.Width + m_iBuffer)
                        {
                            m_oPanel.Width = oPoint.X + oPanelControl.Width + m_iBuffer;
                        }
                        if (m_oPanel.Height < oPoint.Y + oPanelControl.Height + m_iBuffer)
                        {
                            m_oPanel.Height = oPoint.Y + oPanelControl.Height + m_iBuffer;
                        }
                        // Bounds is in parent coordinates, like oPoint, so a release that is still
                        // inside the control counts as a click and moves nothing.
                        if (oPanelControl.Bounds.Contains(oPoint))
                            return;
                        if (m_oPanel.Width > oPanelControl.Location.X + e.X)
                        {
                            if (m_oPanel.Height > oPanelControl.Location.Y + e.Y + m_iBuffer)
                            {

                                // A single drop point is clamped to at least (55,30).
                                if (oPoint.X < 55)
                                    oPoint.X = 55;
                                if (oPoint.Y < 30)
                                    oPoint.Y = 30;
                                // Records this control as m_oSelectedPanel and updates the
                                // multi-selection before the offset is worked out from it.
                                oPanelControl_Move(oPanelControl as CPanelControl);
                                if (m_oSelectedPanel != null)
                                {
                                    int iOffsetX, iOffsetY;
                                    // The offset runs from the element's stored location to the
                                    // drop point; for example, an element at (200,100) dropped at
                                    // (55,30) gives offsets (-145,-70).
                                    iOffsetX = oPoint.X - m_oSelectedPanel.DrawingElement.Location.X;
                                    iOffsetY = oPoint.Y - m_oSelectedPanel.DrawingElement.Location.Y;

                                    // For a group, the elements with the smallest X and the
                                    // smallest Y are found so that one shared offset keeps the
                                    // group's layout and stops its edges from passing the
                                    // minimums.
                                    if (m_olstSelectedPanel.Count > 0)
                                    {
                                        //Selected Panel Control who has minimum X value.                                
                                        CPanelControl m_oTempMinXControl, m_oTempMinYControl;

                                        m_oTempMinXControl = m_olstSelectedPanel[0];
                                        m_oTempMinYControl = m_olstSelectedPanel[0];
                                        foreach (CPanelControl oTempControl in m_olstSelectedPanel)
                                        {
                                            if (oTempControl.DrawingElement.Location.X < m_oTempMinXControl.DrawingElement.Location.X)
                                            {
                                                m_oTempMinXControl = oTempControl;
                                            }
                                            if (oTempControl.DrawingElement.Location.Y < m_oTempMinYControl.DrawingElement.Location.Y)
                                            {
                                                m_oTempMinYControl = oTempControl;
                                            }
                                        }
                                        Point oTempPoint;
                                        oTempPoint = new Point(m_oTempMinXControl.DrawingElement.Location.X, m_oTempMinXControl.DrawingElement.Location.Y);
                                        oTempPoint.Offset(iOffsetX, iOffsetY);
                                        // If the leftmost element would land left of X 80, the X
                                        // offset is shrunk to place it exactly at 80; for example,
                                        // X 100 with an offset of -50 would give 50, so the offset
                                        // becomes -20.
                                        if (oTempPoint.X < 80)
                                        {
                                            oTempPoint.X = 80;
                                            iOffsetX = oTempPoint.X - m_oTempMinXControl.DrawingElement.Location.X;
                                        }
                                        Point oTempPoint1;
                                        oTempPoint1 = new Point(m_oTempMinYControl.DrawingElement.Location.X, m_oTempMinYControl.DrawingElement.Location.Y);
                                        oTempPoint1.Offset(iOffsetX, iOffsetY);
                                        // In the same way, the Y offset is shrunk so the topmost
                                        // element lands no higher than Y 30.
                                        if (oTempPoint1.Y < 30)
                                        {
                                            oTempPoint1.Y = 30;
                                            iOffsetY = oTempPoint1.Y - m_oTempMinYControl.DrawingElement.Location.Y;
                                        }
                                        // Each selected control becomes m_oSelectedPanel in turn
                                        // so that ResetAllControls applies the shared offset to
                                        // it; afterwards m_oSelectedPanel is the last control in
                                        // the list.
                                        foreach (CPanelControl opanelControl in m_olstSelectedPanel)
                                        {
                                            m_oSelectedPanel = opanelControl;
                                            ResetAllControls(iOffsetX, iOffsetY);
                                            // The drawing object's Graphics is disposed and
                                            // replaced with a new one for m_oPanel, which may have
                                            // been enlarged above.
                                            m_oDrawingObj.GraphicsObj.Dispose();
                                            m_oDrawingObj.GraphicsObj = this.m_oPanel.CreateGraphics();
                                        }
                                    }
                                    else
                                    {
                                        ResetAllControls(iOffsetX, iOffsetY);
                                        m_oDrawingObj.GraphicsObj.Dispose();
                                        m_oDrawingObj.GraphicsObj = this.m_oPanel.CreateGraphics();
                                    }
                                }
                                // Refresh repaints m_oPanel at once, so lines are redrawn at the
                                // new positions.
                                m_oPanel.Refresh();
                            }
                        }
                    }
                }
            }
            catch (Exception) { }
        }
        #endregion

        /// <summary>
        /// Keeps the Save toolbar button and the Save menu item in the same enabled state.
        /// </summary>
        void EnableSaving(bool bState)
        {
            m_obtn_Save.Enabled = bState;
            m_omnuSave.Enabled = bState;
        }
    }
}
