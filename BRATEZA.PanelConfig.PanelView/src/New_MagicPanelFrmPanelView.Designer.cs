namespace BRATEZA.PanelConfig.PanelView
{
    partial class New_MagicPanelFrmPanelView
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        ///  Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(New_MagicPanelFrmPanelView));
            this.m_oStatusStrip = new System.Windows.Forms.StatusStrip();
            this.m_oStrip_PanelType = new System.Windows.Forms.ToolStripStatusLabel();
            this.m_oStrip_ConnectionStatus = new System.Windows.Forms.ToolStripStatusLabel();
            this.m_ostrip_elementtip = new System.Windows.Forms.ToolStripStatusLabel();
            this.m_ostrip_CC_OnSave = new System.Windows.Forms.ToolStripStatusLabel();
            this.m_ostrip_CC_OnDownload = new System.Windows.Forms.ToolStripStatusLabel();
            this.m_ostrip_CC_User = new System.Windows.Forms.ToolStripStatusLabel();
            this.m_oToolStrip = new System.Windows.Forms.ToolStrip();
            this.m_obtn_Save = new System.Windows.Forms.ToolStripSplitButton();
            this.m_obtn_SaveAndExit_SubEntry = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.m_obtn_Compare = new System.Windows.Forms.ToolStripButton();
            this.m_obtn_Search = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.m_obtn_Connect = new System.Windows.Forms.ToolStripButton();
            this.m_obtn_Disconnect = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.m_obtn_Reports = new System.Windows.Forms.ToolStripButton();
            this.m_obtn_ConsistencyCheck = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.m_oOptions = new System.Windows.Forms.ToolStripDropDownButton();
            this.m_obtn_ConsistencyCheckOptions = new System.Windows.Forms.ToolStripMenuItem();
            this.m_obtn_ConsistencyCheckOptions_save = new System.Windows.Forms.ToolStripMenuItem();
            this.m_obtn_ConsistencyCheckOptions_download = new System.Windows.Forms.ToolStripMenuItem();
            this.m_obtn_ConsistencyCheckOptions_User = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.m_obtn_ElementTip = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.m_obtn_Help = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.m_obtn_Exit = new System.Windows.Forms.ToolStripButton();
            this.m_oMainMenu = new System.Windows.Forms.MenuStrip();
            this.m_oSplitContainer = new System.Windows.Forms.SplitContainer();
            this.m_oMainConfigurationGroupBox = new System.Windows.Forms.GroupBox();
            this.m_oTabControl = new System.Windows.Forms.TabControl();
            this.m_oPanelSummary = new System.Windows.Forms.TabPage();
            this.m_ogrp_Count = new System.Windows.Forms.GroupBox();
            this.m_olbl_ConfiguredOPC_Count = new System.Windows.Forms.Label();
            this.m_olbl_NoOfRemoteKeypads_Count = new System.Windows.Forms.Label();
            this.m_olbl_NoOfPanels_Count = new System.Windows.Forms.Label();
            this.m_olbl_ConfiguredOPC = new System.Windows.Forms.Label();
            this.m_olbl_remotekeypads = new System.Windows.Forms.Label();
            this.m_olbl_PanelCount = new System.Windows.Forms.Label();
            this.m_olbl_AccountType_Info = new System.Windows.Forms.Label();
            this.m_olbl_AccountName_Info = new System.Windows.Forms.Label();
            this.m_oAccountType = new System.Windows.Forms.Label();
            this.m_olbl_AccountName = new System.Windows.Forms.Label();
            this.m_oOPCFMRUsage = new System.Windows.Forms.TabPage();
            this.m_oConfigurationDetails = new System.Windows.Forms.TabPage();
            this.m_oMainTreeView = new System.Windows.Forms.TreeView();
            this.m_oElementsThatCanBeAdded = new System.Windows.Forms.ListView();
            this.m_oSensorImageList = new System.Windows.Forms.ImageList(this.components);
            this.m_ogrp_AdditionControl = new System.Windows.Forms.GroupBox();
            this.m_ogrp_FilteringOptions = new System.Windows.Forms.GroupBox();
            this.m_otv_FilteringOptions = new System.Windows.Forms.TreeView();
            this.m_otxt_Available = new System.Windows.Forms.TextBox();
            this.m_otxt_NoOfTimesToAdd = new System.Windows.Forms.TextBox();
            this.m_olbl_Available = new System.Windows.Forms.Label();
            this.m_olbl_NoOfTimes = new System.Windows.Forms.Label();
            this.m_oTreeViewImageList = new System.Windows.Forms.ImageList(this.components);
            this.m_ogrp_PanelSummary = new System.Windows.Forms.GroupBox();
            this.m_oSummaryDataGrid = new System.Windows.Forms.DataGridView();
            this.m_oSummary_NetGroup = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_oSummary_NetNode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_oSummary_Type = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_oSummary_Scope = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_oSummary_Label = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_oSummary_NetInterfaces = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_oOPCServer_FMRUsage = new System.Windows.Forms.DataGridView();
            this.m_oFMROPC_Name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_oFMROPC_UsedBy = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_oStatusStrip.SuspendLayout();
            this.m_oToolStrip.SuspendLayout();
            this.m_oSplitContainer.Panel1.SuspendLayout();
            this.m_oSplitContainer.Panel2.SuspendLayout();
            this.m_oSplitContainer.SuspendLayout();
            this.m_oMainConfigurationGroupBox.SuspendLayout();
            this.m_oTabControl.SuspendLayout();
            this.m_oPanelSummary.SuspendLayout();
            this.m_ogrp_Count.SuspendLayout();
            this.m_oOPCFMRUsage.SuspendLayout();
            this.m_oConfigurationDetails.SuspendLayout();
            this.m_ogrp_AdditionControl.SuspendLayout();
            this.m_ogrp_FilteringOptions.SuspendLayout();
            this.m_ogrp_PanelSummary.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_oSummaryDataGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_oOPCServer_FMRUsage)).BeginInit();
            this.SuspendLayout();
            // 
            // m_oStatusStrip
            // 
            this.m_oStatusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_oStrip_PanelType,
            this.m_oStrip_ConnectionStatus,
            this.m_ostrip_elementtip,
            this.m_ostrip_CC_OnSave,
            this.m_ostrip_CC_OnDownload,
            this.m_ostrip_CC_User});
            this.m_oStatusStrip.Location = new System.Drawing.Point(0, 440);
            this.m_oStatusStrip.Name = "m_oStatusStrip";
            this.m_oStatusStrip.Size = new System.Drawing.Size(774, 25);
            this.m_oStatusStrip.TabIndex = 0;
            // 
            // m_oStrip_PanelType
            // 
            this.m_oStrip_PanelType.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
            this.m_oStrip_PanelType.Image = global::BRATEZA.PanelConfig.PanelView.Properties.Resources.Panel;
            this.m_oStrip_PanelType.Name = "m_oStrip_PanelType";
            this.m_oStrip_PanelType.Size = new System.Drawing.Size(74, 20);
            this.m_oStrip_PanelType.Text = "FPA-5000";
            // 
            // m_oStrip_ConnectionStatus
            // 
            this.m_oStrip_ConnectionStatus.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
            this.m_oStrip_ConnectionStatus.Enabled = false;
            this.m_oStrip_ConnectionStatus.Name = "m_oStrip_ConnectionStatus";
            this.m_oStrip_ConnectionStatus.Size = new System.Drawing.Size(63, 20);
            this.m_oStrip_ConnectionStatus.Text = "Connected";
            // 
            // m_ostrip_elementtip
            // 
            this.m_ostrip_elementtip.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
            this.m_ostrip_elementtip.Enabled = false;
            this.m_ostrip_elementtip.Name = "m_ostrip_elementtip";
            this.m_ostrip_elementtip.Size = new System.Drawing.Size(66, 20);
            this.m_ostrip_elementtip.Text = "Element Tip";
            // 
            // m_ostrip_CC_OnSave
            // 
            this.m_ostrip_CC_OnSave.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
            this.m_ostrip_CC_OnSave.Enabled = false;
            this.m_ostrip_CC_OnSave.Name = "m_ostrip_CC_OnSave";
            this.m_ostrip_CC_OnSave.Size = new System.Drawing.Size(140, 20);
            this.m_ostrip_CC_OnSave.Text = "Consistency check on save";
            // 
            // m_ostrip_CC_OnDownload
            // 
            this.m_ostrip_CC_OnDownload.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
            this.m_ostrip_CC_OnDownload.Enabled = false;
            this.m_ostrip_CC_OnDownload.Name = "m_ostrip_CC_OnDownload";
            this.m_ostrip_CC_OnDownload.Size = new System.Drawing.Size(163, 20);
            this.m_ostrip_CC_OnDownload.Text = "Consistency check on download";
            // 
            // m_ostrip_CC_User
            // 
            this.m_ostrip_CC_User.Enabled = false;
            this.m_ostrip_CC_User.Name = "m_ostrip_CC_User";
            this.m_ostrip_CC_User.Size = new System.Drawing.Size(173, 20);
            this.m_ostrip_CC_User.Text = "Consistency check - user feedback";
            // 
            // m_oToolStrip
            // 
            this.m_oToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_obtn_Save,
            this.toolStripSeparator2,
            this.m_obtn_Compare,
            this.m_obtn_Search,
            this.toolStripSeparator1,
            this.m_obtn_Connect,
            this.m_obtn_Disconnect,
            this.toolStripSeparator3,
            this.m_obtn_Reports,
            this.m_obtn_ConsistencyCheck,
            this.toolStripSeparator4,
            this.m_oOptions,
            this.toolStripSeparator5,
            this.m_obtn_Help,
            this.toolStripSeparator6,
            this.m_obtn_Exit});
            this.m_oToolStrip.Location = new System.Drawing.Point(0, 24);
            this.m_oToolStrip.Name = "m_oToolStrip";
            this.m_oToolStrip.Size = new System.Drawing.Size(774, 36);
            this.m_oToolStrip.TabIndex = 1;
            // 
            // m_obtn_Save
            // 
            this.m_obtn_Save.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_obtn_SaveAndExit_SubEntry});
            this.m_obtn_Save.Image = global::BRATEZA.PanelConfig.PanelView.Properties.Resources.save_1;
            this.m_obtn_Save.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_obtn_Save.Name = "m_obtn_Save";
            this.m_obtn_Save.Size = new System.Drawing.Size(47, 33);
            this.m_obtn_Save.Text = "Save";
            this.m_obtn_Save.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            // 
            // m_obtn_SaveAndExit_SubEntry
            // 
            this.m_obtn_SaveAndExit_SubEntry.Name = "m_obtn_SaveAndExit_SubEntry";
            this.m_obtn_SaveAndExit_SubEntry.Size = new System.Drawing.Size(140, 22);
            this.m_obtn_SaveAndExit_SubEntry.Text = "Save and Exit";
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 36);
            // 
            // m_obtn_Compare
            // 
            this.m_obtn_Compare.Image = global::BRATEZA.PanelConfig.PanelView.Properties.Resources.compare_1;
            this.m_obtn_Compare.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_obtn_Compare.Name = "m_obtn_Compare";
            this.m_obtn_Compare.Size = new System.Drawing.Size(54, 33);
            this.m_obtn_Compare.Text = "Compare";
            this.m_obtn_Compare.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            // 
            // m_obtn_Search
            // 
            this.m_obtn_Search.Image = global::BRATEZA.PanelConfig.PanelView.Properties.Resources.locate_1;
            this.m_obtn_Search.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_obtn_Search.Name = "m_obtn_Search";
            this.m_obtn_Search.Size = new System.Drawing.Size(44, 33);
            this.m_obtn_Search.Text = "Search";
            this.m_obtn_Search.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 36);
            // 
            // m_obtn_Connect
            // 
            this.m_obtn_Connect.Image = global::BRATEZA.PanelConfig.PanelView.Properties.Resources.Connect;
            this.m_obtn_Connect.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_obtn_Connect.Name = "m_obtn_Connect";
            this.m_obtn_Connect.Size = new System.Drawing.Size(51, 33);
            this.m_obtn_Connect.Text = "Connect";
            this.m_obtn_Connect.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            // 
            // m_obtn_Disconnect
            // 
            this.m_obtn_Disconnect.Image = global::BRATEZA.PanelConfig.PanelView.Properties.Resources.DisConect;
            this.m_obtn_Disconnect.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_obtn_Disconnect.Name = "m_obtn_Disconnect";
            this.m_obtn_Disconnect.Size = new System.Drawing.Size(63, 33);
            this.m_obtn_Disconnect.Text = "Disconnect";
            this.m_obtn_Disconnect.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 36);
            // 
            // m_obtn_Reports
            // 
            this.m_obtn_Reports.Image = global::BRATEZA.PanelConfig.PanelView.Properties.Resources.Reports_1;
            this.m_obtn_Reports.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_obtn_Reports.Name = "m_obtn_Reports";
            this.m_obtn_Reports.Size = new System.Drawing.Size(49, 33);
            this.m_obtn_Reports.Text = "Reports";
            this.m_obtn_Reports.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            // 
            // m_obtn_ConsistencyCheck
            // 
            this.m_obtn_ConsistencyCheck.Image = global::BRATEZA.PanelConfig.PanelView.Properties.Resources.Consistencycheck_1;
            this.m_obtn_ConsistencyCheck.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_obtn_ConsistencyCheck.Name = "m_obtn_ConsistencyCheck";
            this.m_obtn_ConsistencyCheck.Size = new System.Drawing.Size(101, 33);
            this.m_obtn_ConsistencyCheck.Text = "Consistency Check";
            this.m_obtn_ConsistencyCheck.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 36);
            // 
            // m_oOptions
            // 
            this.m_oOptions.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_obtn_ConsistencyCheckOptions,
            this.toolStripSeparator7,
            this.m_obtn_ElementTip});
            this.m_oOptions.Image = global::BRATEZA.PanelConfig.PanelView.Properties.Resources.ToolTip;
            this.m_oOptions.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_oOptions.Name = "m_oOptions";
            this.m_oOptions.Size = new System.Drawing.Size(57, 33);
            this.m_oOptions.Text = "Options";
            this.m_oOptions.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            // 
            // m_obtn_ConsistencyCheckOptions
            // 
            this.m_obtn_ConsistencyCheckOptions.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_obtn_ConsistencyCheckOptions_save,
            this.m_obtn_ConsistencyCheckOptions_download,
            this.m_obtn_ConsistencyCheckOptions_User});
            this.m_obtn_ConsistencyCheckOptions.Name = "m_obtn_ConsistencyCheckOptions";
            this.m_obtn_ConsistencyCheckOptions.Size = new System.Drawing.Size(204, 22);
            this.m_obtn_ConsistencyCheckOptions.Text = "Consistency Check Options";
            // 
            // m_obtn_ConsistencyCheckOptions_save
            // 
            this.m_obtn_ConsistencyCheckOptions_save.CheckOnClick = true;
            this.m_obtn_ConsistencyCheckOptions_save.Name = "m_obtn_ConsistencyCheckOptions_save";
            this.m_obtn_ConsistencyCheckOptions_save.Size = new System.Drawing.Size(285, 22);
            this.m_obtn_ConsistencyCheckOptions_save.Text = "Perform consistency check on  save";
            // 
            // m_obtn_ConsistencyCheckOptions_download
            // 
            this.m_obtn_ConsistencyCheckOptions_download.CheckOnClick = true;
            this.m_obtn_ConsistencyCheckOptions_download.Name = "m_obtn_ConsistencyCheckOptions_download";
            this.m_obtn_ConsistencyCheckOptions_download.Size = new System.Drawing.Size(285, 22);
            this.m_obtn_ConsistencyCheckOptions_download.Text = "Perform consistency check on download";
            // 
            // m_obtn_ConsistencyCheckOptions_User
            // 
            this.m_obtn_ConsistencyCheckOptions_User.CheckOnClick = true;
            this.m_obtn_ConsistencyCheckOptions_User.Name = "m_obtn_ConsistencyCheckOptions_User";
            this.m_obtn_ConsistencyCheckOptions_User.Size = new System.Drawing.Size(285, 22);
            this.m_obtn_ConsistencyCheckOptions_User.Text = "Ask for user confirmation on save/download";
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(201, 6);
            // 
            // m_obtn_ElementTip
            // 
            this.m_obtn_ElementTip.CheckOnClick = true;
            this.m_obtn_ElementTip.Name = "m_obtn_ElementTip";
            this.m_obtn_ElementTip.Size = new System.Drawing.Size(204, 22);
            this.m_obtn_ElementTip.Text = "Show Element Tip";
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 36);
            // 
            // m_obtn_Help
            // 
            this.m_obtn_Help.Image = global::BRATEZA.PanelConfig.PanelView.Properties.Resources.help_1;
            this.m_obtn_Help.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_obtn_Help.Name = "m_obtn_Help";
            this.m_obtn_Help.Size = new System.Drawing.Size(32, 33);
            this.m_obtn_Help.Text = "Help";
            this.m_obtn_Help.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(6, 36);
            // 
            // m_obtn_Exit
            // 
            this.m_obtn_Exit.Image = global::BRATEZA.PanelConfig.PanelView.Properties.Resources.Delete;
            this.m_obtn_Exit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_obtn_Exit.Name = "m_obtn_Exit";
            this.m_obtn_Exit.Size = new System.Drawing.Size(29, 33);
            this.m_obtn_Exit.Text = "Exit";
            this.m_obtn_Exit.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            // 
            // m_oMainMenu
            // 
            this.m_oMainMenu.Location = new System.Drawing.Point(0, 0);
            this.m_oMainMenu.Name = "m_oMainMenu";
            this.m_oMainMenu.Size = new System.Drawing.Size(774, 24);
            this.m_oMainMenu.TabIndex = 2;
            this.m_oMainMenu.Text = "menuStrip1";
            // 
            // m_oSplitContainer
            // 
            this.m_oSplitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_oSplitContainer.Location = new System.Drawing.Point(0, 60);
            this.m_oSplitContainer.Name = "m_oSplitContainer";
            // 
            // m_oSplitContainer.Panel1
            // 
            this.m_oSplitContainer.Panel1.Controls.Add(this.m_oMainConfigurationGroupBox);
            // 
            // m_oSplitContainer.Panel2
            // 
            this.m_oSplitContainer.Panel2.Controls.Add(this.m_oElementsThatCanBeAdded);
            this.m_oSplitContainer.Panel2.Controls.Add(this.m_ogrp_AdditionControl);
            this.m_oSplitContainer.Size = new System.Drawing.Size(774, 380);
            this.m_oSplitContainer.SplitterDistance = 459;
            this.m_oSplitContainer.SplitterWidth = 5;
            this.m_oSplitContainer.TabIndex = 3;
            // 
            // m_oMainConfigurationGroupBox
            // 
            this.m_oMainConfigurationGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_oMainConfigurationGroupBox.Controls.Add(this.m_oTabControl);
            this.m_oMainConfigurationGroupBox.Location = new System.Drawing.Point(3, 3);
            this.m_oMainConfigurationGroupBox.Name = "m_oMainConfigurationGroupBox";
            this.m_oMainConfigurationGroupBox.Size = new System.Drawing.Size(453, 362);
            this.m_oMainConfigurationGroupBox.TabIndex = 0;
            this.m_oMainConfigurationGroupBox.TabStop = false;
            // 
            // m_oTabControl
            // 
            this.m_oTabControl.Controls.Add(this.m_oPanelSummary);
            this.m_oTabControl.Controls.Add(this.m_oOPCFMRUsage);
            this.m_oTabControl.Controls.Add(this.m_oConfigurationDetails);
            this.m_oTabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_oTabControl.Location = new System.Drawing.Point(3, 16);
            this.m_oTabControl.Name = "m_oTabControl";
            this.m_oTabControl.SelectedIndex = 0;
            this.m_oTabControl.Size = new System.Drawing.Size(447, 343);
            this.m_oTabControl.TabIndex = 0;
            // 
            // m_oPanelSummary
            // 
            this.m_oPanelSummary.Controls.Add(this.m_ogrp_PanelSummary);
            this.m_oPanelSummary.Controls.Add(this.m_ogrp_Count);
            this.m_oPanelSummary.Controls.Add(this.m_olbl_AccountType_Info);
            this.m_oPanelSummary.Controls.Add(this.m_olbl_AccountName_Info);
            this.m_oPanelSummary.Controls.Add(this.m_oAccountType);
            this.m_oPanelSummary.Controls.Add(this.m_olbl_AccountName);
            this.m_oPanelSummary.Location = new System.Drawing.Point(4, 22);
            this.m_oPanelSummary.Name = "m_oPanelSummary";
            this.m_oPanelSummary.Padding = new System.Windows.Forms.Padding(3);
            this.m_oPanelSummary.Size = new System.Drawing.Size(439, 317);
            this.m_oPanelSummary.TabIndex = 0;
            this.m_oPanelSummary.Text = "Summary";
            this.m_oPanelSummary.UseVisualStyleBackColor = true;
            // 
            // m_ogrp_Count
            // 
            this.m_ogrp_Count.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_ogrp_Count.Controls.Add(this.m_olbl_ConfiguredOPC_Count);
            this.m_ogrp_Count.Controls.Add(this.m_olbl_NoOfRemoteKeypads_Count);
            this.m_ogrp_Count.Controls.Add(this.m_olbl_NoOfPanels_Count);
            this.m_ogrp_Count.Controls.Add(this.m_olbl_ConfiguredOPC);
            this.m_ogrp_Count.Controls.Add(this.m_olbl_remotekeypads);
            this.m_ogrp_Count.Controls.Add(this.m_olbl_PanelCount);
            this.m_ogrp_Count.Location = new System.Drawing.Point(9, 52);
            this.m_ogrp_Count.Name = "m_ogrp_Count";
            this.m_ogrp_Count.Size = new System.Drawing.Size(424, 58);
            this.m_ogrp_Count.TabIndex = 4;
            this.m_ogrp_Count.TabStop = false;
            // 
            // m_olbl_ConfiguredOPC_Count
            // 
            this.m_olbl_ConfiguredOPC_Count.AutoSize = true;
            this.m_olbl_ConfiguredOPC_Count.Location = new System.Drawing.Point(343, 16);
            this.m_olbl_ConfiguredOPC_Count.Name = "m_olbl_ConfiguredOPC_Count";
            this.m_olbl_ConfiguredOPC_Count.Size = new System.Drawing.Size(17, 13);
            this.m_olbl_ConfiguredOPC_Count.TabIndex = 5;
            this.m_olbl_ConfiguredOPC_Count.Text = "xx";
            // 
            // m_olbl_NoOfRemoteKeypads_Count
            // 
            this.m_olbl_NoOfRemoteKeypads_Count.AutoSize = true;
            this.m_olbl_NoOfRemoteKeypads_Count.Location = new System.Drawing.Point(146, 39);
            this.m_olbl_NoOfRemoteKeypads_Count.Name = "m_olbl_NoOfRemoteKeypads_Count";
            this.m_olbl_NoOfRemoteKeypads_Count.Size = new System.Drawing.Size(17, 13);
            this.m_olbl_NoOfRemoteKeypads_Count.TabIndex = 4;
            this.m_olbl_NoOfRemoteKeypads_Count.Text = "xx";
            // 
            // m_olbl_NoOfPanels_Count
            // 
            this.m_olbl_NoOfPanels_Count.AutoSize = true;
            this.m_olbl_NoOfPanels_Count.Location = new System.Drawing.Point(146, 16);
            this.m_olbl_NoOfPanels_Count.Name = "m_olbl_NoOfPanels_Count";
            this.m_olbl_NoOfPanels_Count.Size = new System.Drawing.Size(17, 13);
            this.m_olbl_NoOfPanels_Count.TabIndex = 3;
            this.m_olbl_NoOfPanels_Count.Text = "xx";
            // 
            // m_olbl_ConfiguredOPC
            // 
            this.m_olbl_ConfiguredOPC.AutoSize = true;
            this.m_olbl_ConfiguredOPC.Location = new System.Drawing.Point(217, 16);
            this.m_olbl_ConfiguredOPC.Name = "m_olbl_ConfiguredOPC";
            this.m_olbl_ConfiguredOPC.Size = new System.Drawing.Size(120, 13);
            this.m_olbl_ConfiguredOPC.TabIndex = 2;
            this.m_olbl_ConfiguredOPC.Text = "Configured OPC servers";
            // 
            // m_olbl_remotekeypads
            // 
            this.m_olbl_remotekeypads.AutoSize = true;
            this.m_olbl_remotekeypads.Location = new System.Drawing.Point(6, 39);
            this.m_olbl_remotekeypads.Name = "m_olbl_remotekeypads";
            this.m_olbl_remotekeypads.Size = new System.Drawing.Size(134, 13);
            this.m_olbl_remotekeypads.TabIndex = 1;
            this.m_olbl_remotekeypads.Text = "No of FPA remote keypads";
            // 
            // m_olbl_PanelCount
            // 
            this.m_olbl_PanelCount.AutoSize = true;
            this.m_olbl_PanelCount.Location = new System.Drawing.Point(6, 16);
            this.m_olbl_PanelCount.Name = "m_olbl_PanelCount";
            this.m_olbl_PanelCount.Size = new System.Drawing.Size(90, 13);
            this.m_olbl_PanelCount.TabIndex = 0;
            this.m_olbl_PanelCount.Text = "No of FPA panels";
            // 
            // m_olbl_AccountType_Info
            // 
            this.m_olbl_AccountType_Info.AutoSize = true;
            this.m_olbl_AccountType_Info.Location = new System.Drawing.Point(103, 27);
            this.m_olbl_AccountType_Info.Name = "m_olbl_AccountType_Info";
            this.m_olbl_AccountType_Info.Size = new System.Drawing.Size(137, 13);
            this.m_olbl_AccountType_Info.TabIndex = 3;
            this.m_olbl_AccountType_Info.Text = "xxxxxxxxxxxxxxxxxxxxxxxxxx";
            // 
            // m_olbl_AccountName_Info
            // 
            this.m_olbl_AccountName_Info.AutoSize = true;
            this.m_olbl_AccountName_Info.Location = new System.Drawing.Point(103, 8);
            this.m_olbl_AccountName_Info.Name = "m_olbl_AccountName_Info";
            this.m_olbl_AccountName_Info.Size = new System.Drawing.Size(137, 13);
            this.m_olbl_AccountName_Info.TabIndex = 2;
            this.m_olbl_AccountName_Info.Text = "xxxxxxxxxxxxxxxxxxxxxxxxxx";
            // 
            // m_oAccountType
            // 
            this.m_oAccountType.AutoSize = true;
            this.m_oAccountType.Location = new System.Drawing.Point(6, 27);
            this.m_oAccountType.Name = "m_oAccountType";
            this.m_oAccountType.Size = new System.Drawing.Size(74, 13);
            this.m_oAccountType.TabIndex = 1;
            this.m_oAccountType.Text = "Account Type";
            // 
            // m_olbl_AccountName
            // 
            this.m_olbl_AccountName.AutoSize = true;
            this.m_olbl_AccountName.Location = new System.Drawing.Point(6, 8);
            this.m_olbl_AccountName.Name = "m_olbl_AccountName";
            this.m_olbl_AccountName.Size = new System.Drawing.Size(78, 13);
            this.m_olbl_AccountName.TabIndex = 0;
            this.m_olbl_AccountName.Text = "Account Name";
            // 
            // m_oOPCFMRUsage
            // 
            this.m_oOPCFMRUsage.Controls.Add(this.m_oOPCServer_FMRUsage);
            this.m_oOPCFMRUsage.Location = new System.Drawing.Point(4, 22);
            this.m_oOPCFMRUsage.Name = "m_oOPCFMRUsage";
            this.m_oOPCFMRUsage.Size = new System.Drawing.Size(439, 317);
            this.m_oOPCFMRUsage.TabIndex = 2;
            this.m_oOPCFMRUsage.Text = "OPC / FMR Usage Summary";
            this.m_oOPCFMRUsage.UseVisualStyleBackColor = true;
            // 
            // m_oConfigurationDetails
            // 
            this.m_oConfigurationDetails.Controls.Add(this.m_oMainTreeView);
            this.m_oConfigurationDetails.Location = new System.Drawing.Point(4, 22);
            this.m_oConfigurationDetails.Name = "m_oConfigurationDetails";
            this.m_oConfigurationDetails.Padding = new System.Windows.Forms.Padding(3);
            this.m_oConfigurationDetails.Size = new System.Drawing.Size(439, 317);
            this.m_oConfigurationDetails.TabIndex = 1;
            this.m_oConfigurationDetails.Text = "Configuration";
            this.m_oConfigurationDetails.UseVisualStyleBackColor = true;
            // 
            // m_oMainTreeView
            // 
            this.m_oMainTreeView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_oMainTreeView.Location = new System.Drawing.Point(3, 3);
            this.m_oMainTreeView.Name = "m_oMainTreeView";
            this.m_oMainTreeView.Size = new System.Drawing.Size(433, 311);
            this.m_oMainTreeView.TabIndex = 0;
            // 
            // m_oElementsThatCanBeAdded
            // 
            this.m_oElementsThatCanBeAdded.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_oElementsThatCanBeAdded.LargeImageList = this.m_oSensorImageList;
            this.m_oElementsThatCanBeAdded.Location = new System.Drawing.Point(3, 176);
            this.m_oElementsThatCanBeAdded.Name = "m_oElementsThatCanBeAdded";
            this.m_oElementsThatCanBeAdded.Size = new System.Drawing.Size(295, 189);
            this.m_oElementsThatCanBeAdded.SmallImageList = this.m_oSensorImageList;
            this.m_oElementsThatCanBeAdded.TabIndex = 1;
            this.m_oElementsThatCanBeAdded.UseCompatibleStateImageBehavior = false;
            this.m_oElementsThatCanBeAdded.View = System.Windows.Forms.View.List;
            this.m_oElementsThatCanBeAdded.SelectedIndexChanged += new System.EventHandler(this.m_oElementsThatCanBeAdded_SelectedIndexChanged);
            // 
            // m_oSensorImageList
            // 
            this.m_oSensorImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("m_oSensorImageList.ImageStream")));
            this.m_oSensorImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.m_oSensorImageList.Images.SetKeyName(0, "Zone.bmp");
            this.m_oSensorImageList.Images.SetKeyName(1, "activation.bmp");
            this.m_oSensorImageList.Images.SetKeyName(2, "AnalogCommunication.bmp");
            this.m_oSensorImageList.Images.SetKeyName(3, "And_Condition.bmp");
            this.m_oSensorImageList.Images.SetKeyName(4, "Area.bmp");
            this.m_oSensorImageList.Images.SetKeyName(5, "atx100.bmp");
            this.m_oSensorImageList.Images.SetKeyName(6, "battery.bmp");
            this.m_oSensorImageList.Images.SetKeyName(7, "batterymdl.bmp");
            this.m_oSensorImageList.Images.SetKeyName(8, "citytie.bmp");
            this.m_oSensorImageList.Images.SetKeyName(9, "Communication.bmp");
            this.m_oSensorImageList.Images.SetKeyName(10, "ContactHelpImage.bmp");
            this.m_oSensorImageList.Images.SetKeyName(11, "ContactOpenHelpImage.bmp");
            this.m_oSensorImageList.Images.SetKeyName(12, "counter.bmp");
            this.m_oSensorImageList.Images.SetKeyName(13, "counters.bmp");
            this.m_oSensorImageList.Images.SetKeyName(14, "coupler.bmp");
            this.m_oSensorImageList.Images.SetKeyName(15, "delay.bmp");
            this.m_oSensorImageList.Images.SetKeyName(16, "DirectCommunication.bmp");
            this.m_oSensorImageList.Images.SetKeyName(17, "dm210.bmp");
            this.m_oSensorImageList.Images.SetKeyName(18, "door.bmp");
            this.m_oSensorImageList.Images.SetKeyName(19, "DOW1171.bmp");
            this.m_oSensorImageList.Images.SetKeyName(20, "Empty.bmp");
            this.m_oSensorImageList.Images.SetKeyName(21, "EOLClosedHelpImage.bmp");
            this.m_oSensorImageList.Images.SetKeyName(22, "EOLOpenHelpImage.bmp");
            this.m_oSensorImageList.Images.SetKeyName(23, "error.bmp");
            this.m_oSensorImageList.Images.SetKeyName(24, "FAH420.bmp");
            this.m_oSensorImageList.Images.SetKeyName(25, "FAH-T420.bmp");
            this.m_oSensorImageList.Images.SetKeyName(26, "FAP420.bmp");
            this.m_oSensorImageList.Images.SetKeyName(27, "FAP420T.bmp");
            this.m_oSensorImageList.Images.SetKeyName(28, "FAP420TC.bmp");
            this.m_oSensorImageList.Images.SetKeyName(29, "FAP520.bmp");
            this.m_oSensorImageList.Images.SetKeyName(30, "FAP520C.bmp");
            this.m_oSensorImageList.Images.SetKeyName(31, "FAP-O420.bmp");
            this.m_oSensorImageList.Images.SetKeyName(32, "FAP-O520.bmp");
            this.m_oSensorImageList.Images.SetKeyName(33, "FAP-OC420.bmp");
            this.m_oSensorImageList.Images.SetKeyName(34, "FAP-OC520.bmp");
            this.m_oSensorImageList.Images.SetKeyName(35, "FAP-OT420.bmp");
            this.m_oSensorImageList.Images.SetKeyName(36, "FAP-OTC420.bmp");
            this.m_oSensorImageList.Images.SetKeyName(37, "fbf100.bmp");
            this.m_oSensorImageList.Images.SetKeyName(38, "fire.bmp");
            this.m_oSensorImageList.Images.SetKeyName(39, "FK100.bmp");
            this.m_oSensorImageList.Images.SetKeyName(40, "FLM420-Isolator.bmp");
            this.m_oSensorImageList.Images.SetKeyName(41, "FLM420NAC.bmp");
            this.m_oSensorImageList.Images.SetKeyName(42, "FLM420RLH.bmp");
            this.m_oSensorImageList.Images.SetKeyName(43, "FPA-5000-02_small.jpg");
            this.m_oSensorImageList.Images.SetKeyName(44, "GENERAL_SENSOR.bmp");
            this.m_oSensorImageList.Images.SetKeyName(45, "hvrelaymodule.bmp");
            this.m_oSensorImageList.Images.SetKeyName(46, "info.bmp");
            this.m_oSensorImageList.Images.SetKeyName(47, "Insert.bmp");
            this.m_oSensorImageList.Images.SetKeyName(48, "kd55.bmp");
            this.m_oSensorImageList.Images.SetKeyName(49, "LEDint.bmp");
            this.m_oSensorImageList.Images.SetKeyName(50, "level.bmp");
            this.m_oSensorImageList.Images.SetKeyName(51, "LSN300_MODULE.bmp");
            this.m_oSensorImageList.Images.SetKeyName(52, "LSN_BUS.bmp");
            this.m_oSensorImageList.Images.SetKeyName(53, "lvrelaymodule.bmp");
            this.m_oSensorImageList.Images.SetKeyName(54, "MSS400.bmp");
            this.m_oSensorImageList.Images.SetKeyName(55, "NAC_Module.bmp");
            this.m_oSensorImageList.Images.SetKeyName(56, "NAC_Zone.bmp");
            this.m_oSensorImageList.Images.SetKeyName(57, "NACModule.bmp");
            this.m_oSensorImageList.Images.SetKeyName(58, "nak100.bmp");
            this.m_oSensorImageList.Images.SetKeyName(59, "nbk100.bmp");
            this.m_oSensorImageList.Images.SetKeyName(60, "nbm110.bmp");
            this.m_oSensorImageList.Images.SetKeyName(61, "Network.bmp");
            this.m_oSensorImageList.Images.SetKeyName(62, "NEV300.bmp");
            this.m_oSensorImageList.Images.SetKeyName(63, "nim100.bmp");
            this.m_oSensorImageList.Images.SetKeyName(64, "nkk100.bmp");
            this.m_oSensorImageList.Images.SetKeyName(65, "nom100.bmp");
            this.m_oSensorImageList.Images.SetKeyName(66, "nsb100.bmp");
            this.m_oSensorImageList.Images.SetKeyName(67, "NSB_Relay.bmp");
            this.m_oSensorImageList.Images.SetKeyName(68, "ntk100.bmp");
            this.m_oSensorImageList.Images.SetKeyName(69, "ntm100.bmp");
            this.m_oSensorImageList.Images.SetKeyName(70, "O400.bmp");
            this.m_oSensorImageList.Images.SetKeyName(71, "O500.bmp");
            this.m_oSensorImageList.Images.SetKeyName(72, "oc410.bmp");
            this.m_oSensorImageList.Images.SetKeyName(73, "OC500.bmp");
            this.m_oSensorImageList.Images.SetKeyName(74, "om200.bmp");
            this.m_oSensorImageList.Images.SetKeyName(75, "OT200.bmp");
            this.m_oSensorImageList.Images.SetKeyName(76, "ot400.bmp");
            this.m_oSensorImageList.Images.SetKeyName(77, "otc410.bmp");
            this.m_oSensorImageList.Images.SetKeyName(78, "PANEL.bmp");
            this.m_oSensorImageList.Images.SetKeyName(79, "PANEL_CLUSTER.bmp");
            this.m_oSensorImageList.Images.SetKeyName(80, "PAS.bmp");
            this.m_oSensorImageList.Images.SetKeyName(81, "PickOne.BMP");
            this.m_oSensorImageList.Images.SetKeyName(82, "Printer.bmp");
            this.m_oSensorImageList.Images.SetKeyName(83, "pullstation.bmp");
            this.m_oSensorImageList.Images.SetKeyName(84, "right.bmp");
            this.m_oSensorImageList.Images.SetKeyName(85, "Rule.bmp");
            this.m_oSensorImageList.Images.SetKeyName(86, "saved.bmp");
            this.m_oSensorImageList.Images.SetKeyName(87, "serial.bmp");
            this.m_oSensorImageList.Images.SetKeyName(88, "Status_Display_LED.bmp");
            this.m_oSensorImageList.Images.SetKeyName(89, "sumcounter.bmp");
            this.m_oSensorImageList.Images.SetKeyName(90, "T400.bmp");
            this.m_oSensorImageList.Images.SetKeyName(91, "TimeControl.bmp");
            this.m_oSensorImageList.Images.SetKeyName(92, "TM200.bmp");
            this.m_oSensorImageList.Images.SetKeyName(93, "user.bmp");
            this.m_oSensorImageList.Images.SetKeyName(94, "usermgmt.bmp");
            // 
            // m_ogrp_AdditionControl
            // 
            this.m_ogrp_AdditionControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_ogrp_AdditionControl.Controls.Add(this.m_ogrp_FilteringOptions);
            this.m_ogrp_AdditionControl.Controls.Add(this.m_otxt_Available);
            this.m_ogrp_AdditionControl.Controls.Add(this.m_otxt_NoOfTimesToAdd);
            this.m_ogrp_AdditionControl.Controls.Add(this.m_olbl_Available);
            this.m_ogrp_AdditionControl.Controls.Add(this.m_olbl_NoOfTimes);
            this.m_ogrp_AdditionControl.Location = new System.Drawing.Point(3, 3);
            this.m_ogrp_AdditionControl.Name = "m_ogrp_AdditionControl";
            this.m_ogrp_AdditionControl.Size = new System.Drawing.Size(295, 167);
            this.m_ogrp_AdditionControl.TabIndex = 0;
            this.m_ogrp_AdditionControl.TabStop = false;
            // 
            // m_ogrp_FilteringOptions
            // 
            this.m_ogrp_FilteringOptions.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_ogrp_FilteringOptions.Controls.Add(this.m_otv_FilteringOptions);
            this.m_ogrp_FilteringOptions.Location = new System.Drawing.Point(9, 65);
            this.m_ogrp_FilteringOptions.Name = "m_ogrp_FilteringOptions";
            this.m_ogrp_FilteringOptions.Size = new System.Drawing.Size(280, 96);
            this.m_ogrp_FilteringOptions.TabIndex = 4;
            this.m_ogrp_FilteringOptions.TabStop = false;
            this.m_ogrp_FilteringOptions.Text = "Filtering Options";
            // 
            // m_otv_FilteringOptions
            // 
            this.m_otv_FilteringOptions.CheckBoxes = true;
            this.m_otv_FilteringOptions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_otv_FilteringOptions.Location = new System.Drawing.Point(3, 16);
            this.m_otv_FilteringOptions.Name = "m_otv_FilteringOptions";
            this.m_otv_FilteringOptions.Size = new System.Drawing.Size(274, 77);
            this.m_otv_FilteringOptions.TabIndex = 0;
            // 
            // m_otxt_Available
            // 
            this.m_otxt_Available.Location = new System.Drawing.Point(106, 39);
            this.m_otxt_Available.Name = "m_otxt_Available";
            this.m_otxt_Available.ReadOnly = true;
            this.m_otxt_Available.Size = new System.Drawing.Size(100, 20);
            this.m_otxt_Available.TabIndex = 3;
            // 
            // m_otxt_NoOfTimesToAdd
            // 
            this.m_otxt_NoOfTimesToAdd.Location = new System.Drawing.Point(106, 13);
            this.m_otxt_NoOfTimesToAdd.MaxLength = 3;
            this.m_otxt_NoOfTimesToAdd.Name = "m_otxt_NoOfTimesToAdd";
            this.m_otxt_NoOfTimesToAdd.Size = new System.Drawing.Size(100, 20);
            this.m_otxt_NoOfTimesToAdd.TabIndex = 2;
            // 
            // m_olbl_Available
            // 
            this.m_olbl_Available.AutoSize = true;
            this.m_olbl_Available.Location = new System.Drawing.Point(6, 42);
            this.m_olbl_Available.Name = "m_olbl_Available";
            this.m_olbl_Available.Size = new System.Drawing.Size(50, 13);
            this.m_olbl_Available.TabIndex = 1;
            this.m_olbl_Available.Text = "Available";
            // 
            // m_olbl_NoOfTimes
            // 
            this.m_olbl_NoOfTimes.AutoSize = true;
            this.m_olbl_NoOfTimes.Location = new System.Drawing.Point(6, 16);
            this.m_olbl_NoOfTimes.Name = "m_olbl_NoOfTimes";
            this.m_olbl_NoOfTimes.Size = new System.Drawing.Size(93, 13);
            this.m_olbl_NoOfTimes.TabIndex = 0;
            this.m_olbl_NoOfTimes.Text = "No of times to add";
            // 
            // m_oTreeViewImageList
            // 
            this.m_oTreeViewImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("m_oTreeViewImageList.ImageStream")));
            this.m_oTreeViewImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.m_oTreeViewImageList.Images.SetKeyName(0, "");
            this.m_oTreeViewImageList.Images.SetKeyName(1, "");
            this.m_oTreeViewImageList.Images.SetKeyName(2, "");
            this.m_oTreeViewImageList.Images.SetKeyName(3, "");
            this.m_oTreeViewImageList.Images.SetKeyName(4, "");
            this.m_oTreeViewImageList.Images.SetKeyName(5, "");
            this.m_oTreeViewImageList.Images.SetKeyName(6, "");
            this.m_oTreeViewImageList.Images.SetKeyName(7, "");
            this.m_oTreeViewImageList.Images.SetKeyName(8, "");
            this.m_oTreeViewImageList.Images.SetKeyName(9, "");
            this.m_oTreeViewImageList.Images.SetKeyName(10, "");
            this.m_oTreeViewImageList.Images.SetKeyName(11, "");
            this.m_oTreeViewImageList.Images.SetKeyName(12, "");
            this.m_oTreeViewImageList.Images.SetKeyName(13, "");
            this.m_oTreeViewImageList.Images.SetKeyName(14, "");
            this.m_oTreeViewImageList.Images.SetKeyName(15, "");
            this.m_oTreeViewImageList.Images.SetKeyName(16, "");
            this.m_oTreeViewImageList.Images.SetKeyName(17, "");
            this.m_oTreeViewImageList.Images.SetKeyName(18, "");
            this.m_oTreeViewImageList.Images.SetKeyName(19, "");
            this.m_oTreeViewImageList.Images.SetKeyName(20, "");
            this.m_oTreeViewImageList.Images.SetKeyName(21, "");
            // 
            // m_ogrp_PanelSummary
            // 
            this.m_ogrp_PanelSummary.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_ogrp_PanelSummary.Controls.Add(this.m_oSummaryDataGrid);
            this.m_ogrp_PanelSummary.Location = new System.Drawing.Point(9, 116);
            this.m_ogrp_PanelSummary.Name = "m_ogrp_PanelSummary";
            this.m_ogrp_PanelSummary.Size = new System.Drawing.Size(424, 195);
            this.m_ogrp_PanelSummary.TabIndex = 5;
            this.m_ogrp_PanelSummary.TabStop = false;
            // 
            // m_oSummaryDataGrid
            // 
            this.m_oSummaryDataGrid.AllowUserToAddRows = false;
            this.m_oSummaryDataGrid.AllowUserToDeleteRows = false;
            this.m_oSummaryDataGrid.BackgroundColor = System.Drawing.SystemColors.Window;
            this.m_oSummaryDataGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_oSummaryDataGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.m_oSummary_NetGroup,
            this.m_oSummary_NetNode,
            this.m_oSummary_Type,
            this.m_oSummary_Scope,
            this.m_oSummary_Label,
            this.m_oSummary_NetInterfaces});
            this.m_oSummaryDataGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_oSummaryDataGrid.Location = new System.Drawing.Point(3, 16);
            this.m_oSummaryDataGrid.Name = "m_oSummaryDataGrid";
            this.m_oSummaryDataGrid.RowHeadersVisible = false;
            this.m_oSummaryDataGrid.Size = new System.Drawing.Size(418, 176);
            this.m_oSummaryDataGrid.TabIndex = 0;
            // 
            // m_oSummary_NetGroup
            // 
            this.m_oSummary_NetGroup.HeaderText = "Net Group";
            this.m_oSummary_NetGroup.Name = "m_oSummary_NetGroup";
            // 
            // m_oSummary_NetNode
            // 
            this.m_oSummary_NetNode.HeaderText = "Net Node";
            this.m_oSummary_NetNode.Name = "m_oSummary_NetNode";
            // 
            // m_oSummary_Type
            // 
            this.m_oSummary_Type.HeaderText = "Type";
            this.m_oSummary_Type.Name = "m_oSummary_Type";
            // 
            // m_oSummary_Scope
            // 
            this.m_oSummary_Scope.HeaderText = "Scope";
            this.m_oSummary_Scope.Name = "m_oSummary_Scope";
            // 
            // m_oSummary_Label
            // 
            this.m_oSummary_Label.HeaderText = "Label";
            this.m_oSummary_Label.Name = "m_oSummary_Label";
            // 
            // m_oSummary_NetInterfaces
            // 
            this.m_oSummary_NetInterfaces.HeaderText = "Net Interfaces";
            this.m_oSummary_NetInterfaces.Name = "m_oSummary_NetInterfaces";
            // 
            // m_oOPCServer_FMRUsage
            // 
            this.m_oOPCServer_FMRUsage.AllowUserToAddRows = false;
            this.m_oOPCServer_FMRUsage.AllowUserToDeleteRows = false;
            this.m_oOPCServer_FMRUsage.BackgroundColor = System.Drawing.SystemColors.Window;
            this.m_oOPCServer_FMRUsage.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_oOPCServer_FMRUsage.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.m_oFMROPC_Name,
            this.m_oFMROPC_UsedBy});
            this.m_oOPCServer_FMRUsage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_oOPCServer_FMRUsage.Location = new System.Drawing.Point(0, 0);
            this.m_oOPCServer_FMRUsage.Name = "m_oOPCServer_FMRUsage";
            this.m_oOPCServer_FMRUsage.ReadOnly = true;
            this.m_oOPCServer_FMRUsage.RowHeadersVisible = false;
            this.m_oOPCServer_FMRUsage.Size = new System.Drawing.Size(439, 317);
            this.m_oOPCServer_FMRUsage.TabIndex = 0;
            // 
            // m_oFMROPC_Name
            // 
            this.m_oFMROPC_Name.HeaderText = "FMR / OPC server";
            this.m_oFMROPC_Name.Name = "m_oFMROPC_Name";
            this.m_oFMROPC_Name.ReadOnly = true;
            // 
            // m_oFMROPC_UsedBy
            // 
            this.m_oFMROPC_UsedBy.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.m_oFMROPC_UsedBy.HeaderText = "Used By";
            this.m_oFMROPC_UsedBy.Name = "m_oFMROPC_UsedBy";
            this.m_oFMROPC_UsedBy.ReadOnly = true;
            // 
            // New_MagicPanelFrmPanelView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(774, 465);
            this.Controls.Add(this.m_oSplitContainer);
            this.Controls.Add(this.m_oToolStrip);
            this.Controls.Add(this.m_oStatusStrip);
            this.Controls.Add(this.m_oMainMenu);
            this.Location = new System.Drawing.Point(0, 0);
            this.MainMenuStrip = this.m_oMainMenu;
            this.Name = "New_MagicPanelFrmPanelView";
            this.m_oStatusStrip.ResumeLayout(false);
            this.m_oStatusStrip.PerformLayout();
            this.m_oToolStrip.ResumeLayout(false);
            this.m_oToolStrip.PerformLayout();
            this.m_oSplitContainer.Panel1.ResumeLayout(false);
            this.m_oSplitContainer.Panel2.ResumeLayout(false);
            this.m_oSplitContainer.ResumeLayout(false);
            this.m_oMainConfigurationGroupBox.ResumeLayout(false);
            this.m_oTabControl.ResumeLayout(false);
            this.m_oPanelSummary.ResumeLayout(false);
            this.m_oPanelSummary.PerformLayout();
            this.m_ogrp_Count.ResumeLayout(false);
            this.m_ogrp_Count.PerformLayout();
            this.m_oOPCFMRUsage.ResumeLayout(false);
            this.m_oConfigurationDetails.ResumeLayout(false);
            this.m_ogrp_AdditionControl.ResumeLayout(false);
            this.m_ogrp_AdditionControl.PerformLayout();
            this.m_ogrp_FilteringOptions.ResumeLayout(false);
            this.m_ogrp_PanelSummary.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_oSummaryDataGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_oOPCServer_FMRUsage)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        protected System.Windows.Forms.ImageList m_oTreeViewImageList;
        private System.Windows.Forms.StatusStrip m_oStatusStrip;
        private System.Windows.Forms.ToolStrip m_oToolStrip;
        private System.Windows.Forms.MenuStrip m_oMainMenu;
        private System.Windows.Forms.ToolStripSplitButton m_obtn_Save;
        private System.Windows.Forms.ToolStripMenuItem m_obtn_SaveAndExit_SubEntry;
        private System.Windows.Forms.ToolStripButton m_obtn_Compare;
        private System.Windows.Forms.ToolStripButton m_obtn_Search;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton m_obtn_Connect;
        private System.Windows.Forms.ToolStripButton m_obtn_Disconnect;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripButton m_obtn_Reports;
        private System.Windows.Forms.ToolStripButton m_obtn_ConsistencyCheck;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripButton m_obtn_Help;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripButton m_obtn_Exit;
        private System.Windows.Forms.ToolStripDropDownButton m_oOptions;
        private System.Windows.Forms.ToolStripMenuItem m_obtn_ConsistencyCheckOptions;
        private System.Windows.Forms.ToolStripMenuItem m_obtn_ConsistencyCheckOptions_save;
        private System.Windows.Forms.ToolStripMenuItem m_obtn_ConsistencyCheckOptions_download;
        private System.Windows.Forms.ToolStripMenuItem m_obtn_ConsistencyCheckOptions_User;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripMenuItem m_obtn_ElementTip;
        private System.Windows.Forms.ToolStripStatusLabel m_oStrip_PanelType;
        private System.Windows.Forms.ToolStripStatusLabel m_oStrip_ConnectionStatus;
        private System.Windows.Forms.ToolStripStatusLabel m_ostrip_elementtip;
        private System.Windows.Forms.ToolStripStatusLabel m_ostrip_CC_OnSave;
        private System.Windows.Forms.ToolStripStatusLabel m_ostrip_CC_OnDownload;
        private System.Windows.Forms.ToolStripStatusLabel m_ostrip_CC_User;
        private System.Windows.Forms.SplitContainer m_oSplitContainer;
        private System.Windows.Forms.GroupBox m_ogrp_AdditionControl;
        private System.Windows.Forms.TextBox m_otxt_Available;
        private System.Windows.Forms.TextBox m_otxt_NoOfTimesToAdd;
        private System.Windows.Forms.Label m_olbl_Available;
        private System.Windows.Forms.Label m_olbl_NoOfTimes;
        private System.Windows.Forms.GroupBox m_ogrp_FilteringOptions;
        private System.Windows.Forms.TreeView m_otv_FilteringOptions;
        private System.Windows.Forms.ImageList m_oSensorImageList;
        private System.Windows.Forms.ListView m_oElementsThatCanBeAdded;
        private System.Windows.Forms.GroupBox m_oMainConfigurationGroupBox;
        private System.Windows.Forms.TabControl m_oTabControl;
        private System.Windows.Forms.TabPage m_oPanelSummary;
        private System.Windows.Forms.TabPage m_oOPCFMRUsage;
        private System.Windows.Forms.TabPage m_oConfigurationDetails;
        private System.Windows.Forms.TreeView m_oMainTreeView;
        private System.Windows.Forms.Label m_olbl_AccountName_Info;
        private System.Windows.Forms.Label m_oAccountType;
        private System.Windows.Forms.Label m_olbl_AccountName;
        private System.Windows.Forms.Label m_olbl_AccountType_Info;
        private System.Windows.Forms.GroupBox m_ogrp_Count;
        private System.Windows.Forms.Label m_olbl_ConfiguredOPC;
        private System.Windows.Forms.Label m_olbl_remotekeypads;
        private System.Windows.Forms.Label m_olbl_PanelCount;
        private System.Windows.Forms.Label m_olbl_NoOfPanels_Count;
        private System.Windows.Forms.Label m_olbl_ConfiguredOPC_Count;
        private System.Windows.Forms.Label m_olbl_NoOfRemoteKeypads_Count;
        private System.Windows.Forms.GroupBox m_ogrp_PanelSummary;
        private System.Windows.Forms.DataGridView m_oSummaryDataGrid;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_oSummary_NetGroup;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_oSummary_NetNode;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_oSummary_Type;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_oSummary_Scope;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_oSummary_Label;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_oSummary_NetInterfaces;
        private System.Windows.Forms.DataGridView m_oOPCServer_FMRUsage;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_oFMROPC_Name;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_oFMROPC_UsedBy;
    }
}
