namespace Ixdalin.HistoryViewer.UI
{
	partial class MainFormHistoryViewer
	{
		/// <summary>
		/// Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainFormHistoryViewer));
            m_oCustomToolTip = new Ixdalin.HistoryViewer.ControlLibrary.CustomToolTip.CustomToolTip();
            this.m_oToolStripContainer = new System.Windows.Forms.ToolStripContainer();
            this.m_oToolBarContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.standardToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.filterToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.findToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.m_olblSeperator = new System.Windows.Forms.Label();
            this.m_olblPagingTotal = new System.Windows.Forms.Label();
            this.m_otxtbPagingCurrentPage = new Ixdalin.HistoryViewer.ControlLibrary.CustomEditControl.IntegerTextBox();
            this.m_obtnPagingNext = new System.Windows.Forms.Button();
            this.m_obtnPagingPrevious = new System.Windows.Forms.Button();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel4 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripProgressBar1 = new System.Windows.Forms.ToolStripProgressBar();
            this.m_oLabelReady = new System.Windows.Forms.Label();
            this.m_oDataGridView = new System.Windows.Forms.DataGridView();
            this.m_oGridviewContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.m_oTime = new System.Windows.Forms.ToolStripMenuItem();
            this.m_oEntryNumber = new System.Windows.Forms.ToolStripMenuItem();
            this.m_oNodeID = new System.Windows.Forms.ToolStripMenuItem();
            this.m_oLogicalAddress = new System.Windows.Forms.ToolStripMenuItem();
            this.m_oDeviceType = new System.Windows.Forms.ToolStripMenuItem();
            this.m_oType = new System.Windows.Forms.ToolStripMenuItem();
            this.m_oPhysicalAddress = new System.Windows.Forms.ToolStripMenuItem();
            this.m_oOperator = new System.Windows.Forms.ToolStripMenuItem();
            this.m_oLabel = new System.Windows.Forms.ToolStripMenuItem();
            this.m_oFindToolStrip = new System.Windows.Forms.ToolStrip();
            this.m_oFindToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.m_oSearchPatternComboBox = new System.Windows.Forms.ToolStripComboBox();
            this.m_oToggleSearchResultToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.m_oFindPreviousToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.m_oFindNextToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.m_oFilterToolStrip = new System.Windows.Forms.ToolStrip();
            this.m_oFilterToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.m_oToggleToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.m_oPreviousHighlightedToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.m_oShowNextHighlightedToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.m_oMenuStrip = new System.Windows.Forms.MenuStrip();
            this.m_oFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_oOpenConfigurationDirectory = new System.Windows.Forms.ToolStripMenuItem();
            this.m_oOpenXMLHistory = new System.Windows.Forms.ToolStripMenuItem();
            this.m_oClose = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            this.m_oExportAs = new System.Windows.Forms.ToolStripMenuItem();
            this.m_oPortableDocumentFormatPDF = new System.Windows.Forms.ToolStripMenuItem();
            this.m_oCommaSeperatedValuesExcelCVS = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
            this.m_oExit = new System.Windows.Forms.ToolStripMenuItem();
            this.m_oEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.m_oFind = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.m_oFilter = new System.Windows.Forms.ToolStripMenuItem();
            this.m_oShowNext = new System.Windows.Forms.ToolStripMenuItem();
            this.m_oShowPrevious = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.m_oStopOperation = new System.Windows.Forms.ToolStripMenuItem();
            this.m_oView = new System.Windows.Forms.ToolStripMenuItem();
            this.m_oPanelOverview = new System.Windows.Forms.ToolStripMenuItem();
            this.m_oOptions = new System.Windows.Forms.ToolStripMenuItem();
            this.m_oLanguages = new System.Windows.Forms.ToolStripMenuItem();
            this.m_oCzech = new System.Windows.Forms.ToolStripMenuItem();
            this.m_oDutch = new System.Windows.Forms.ToolStripMenuItem();
            this.m_oEnglish = new System.Windows.Forms.ToolStripMenuItem();
            this.m_oFrench = new System.Windows.Forms.ToolStripMenuItem();
            this.m_oDeutsch = new System.Windows.Forms.ToolStripMenuItem();
            this.m_oGreek = new System.Windows.Forms.ToolStripMenuItem();
            this.m_oHungarian = new System.Windows.Forms.ToolStripMenuItem();
            this.m_oItalian = new System.Windows.Forms.ToolStripMenuItem();
            this.m_oPolish = new System.Windows.Forms.ToolStripMenuItem();
            this.m_oPortuguese = new System.Windows.Forms.ToolStripMenuItem();
            this.m_oRussian = new System.Windows.Forms.ToolStripMenuItem();
            this.m_oSpanish = new System.Windows.Forms.ToolStripMenuItem();
            this.m_oTurkish = new System.Windows.Forms.ToolStripMenuItem();
            this.m_oRomania = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator12 = new System.Windows.Forms.ToolStripSeparator();
            this.m_oPreferences = new System.Windows.Forms.ToolStripMenuItem();
            this.m_oHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.m_oContentHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.m_oAbout = new System.Windows.Forms.ToolStripMenuItem();
            this.m_oStandardToolStrip = new System.Windows.Forms.ToolStrip();
            this.m_oOpenConfiDirectoryToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.m_oOpenXMLHistoryToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.m_oExportToPDFToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.m_oExportToCSVToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.m_oPanelOverviewToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.m_oPreferencesToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.m_oStopOperationToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.m_oHistoryImageList = new System.Windows.Forms.ImageList(this.components);
            this.m_oFolderBrowser = new System.Windows.Forms.FolderBrowserDialog();
            this.m_oOpenFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.m_oSortBackgroundWorker = new System.ComponentModel.BackgroundWorker();
            this.m_oSortBw = new System.ComponentModel.BackgroundWorker();
            this.springLabel1 = new SpringLabel();
            this.springLabel2 = new SpringLabel();
            this.m_oToolStripContainer.ContentPanel.SuspendLayout();
            this.m_oToolStripContainer.TopToolStripPanel.SuspendLayout();
            this.m_oToolStripContainer.SuspendLayout();
            this.m_oToolBarContextMenu.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_oDataGridView)).BeginInit();
            this.m_oGridviewContextMenu.SuspendLayout();
            this.m_oFindToolStrip.SuspendLayout();
            this.m_oFilterToolStrip.SuspendLayout();
            this.m_oMenuStrip.SuspendLayout();
            this.m_oStandardToolStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_oToolStripContainer
            // 
            // 
            // m_oToolStripContainer.BottomToolStripPanel
            // 
            m_oCustomToolTip.SetShowCustomToolTip(this.m_oToolStripContainer.BottomToolStripPanel, false);
            this.m_oToolStripContainer.BottomToolStripPanelVisible = false;
            // 
            // m_oToolStripContainer.ContentPanel
            // 
            resources.ApplyResources(this.m_oToolStripContainer.ContentPanel, "m_oToolStripContainer.ContentPanel");
            this.m_oToolStripContainer.ContentPanel.ContextMenuStrip = this.m_oToolBarContextMenu;
            this.m_oToolStripContainer.ContentPanel.Controls.Add(this.groupBox1);
            this.m_oToolStripContainer.ContentPanel.Controls.Add(this.statusStrip1);
            this.m_oToolStripContainer.ContentPanel.Controls.Add(this.m_oLabelReady);
            this.m_oToolStripContainer.ContentPanel.Controls.Add(this.m_oDataGridView);
            m_oCustomToolTip.SetShowCustomToolTip(this.m_oToolStripContainer.ContentPanel, false);
            resources.ApplyResources(this.m_oToolStripContainer, "m_oToolStripContainer");
            m_oCustomToolTip.SetShowCustomToolTip(this.m_oToolStripContainer.LeftToolStripPanel, false);
            this.m_oToolStripContainer.LeftToolStripPanelVisible = false;
            this.m_oToolStripContainer.Name = "m_oToolStripContainer";
            m_oCustomToolTip.SetShowCustomToolTip(this.m_oToolStripContainer.RightToolStripPanel, false);
            this.m_oToolStripContainer.RightToolStripPanelVisible = false;
            m_oCustomToolTip.SetShowCustomToolTip(this.m_oToolStripContainer, false);
            // 
            // m_oToolStripContainer.TopToolStripPanel
            // 
            this.m_oToolStripContainer.TopToolStripPanel.BackColor = System.Drawing.SystemColors.Control;
            this.m_oToolStripContainer.TopToolStripPanel.ContextMenuStrip = this.m_oToolBarContextMenu;
            this.m_oToolStripContainer.TopToolStripPanel.Controls.Add(this.m_oMenuStrip);
            this.m_oToolStripContainer.TopToolStripPanel.Controls.Add(this.m_oFilterToolStrip);
            this.m_oToolStripContainer.TopToolStripPanel.Controls.Add(this.m_oFindToolStrip);
            this.m_oToolStripContainer.TopToolStripPanel.Controls.Add(this.m_oStandardToolStrip);
            m_oCustomToolTip.SetShowCustomToolTip(this.m_oToolStripContainer.TopToolStripPanel, false);
            // 
            // m_oToolBarContextMenu
            // 
            this.m_oToolBarContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.standardToolStripMenuItem,
            this.filterToolStripMenuItem,
            this.findToolStripMenuItem});
            this.m_oToolBarContextMenu.Name = "m_oToolBarContextMenu";
            m_oCustomToolTip.SetShowCustomToolTip(this.m_oToolBarContextMenu, false);
            resources.ApplyResources(this.m_oToolBarContextMenu, "m_oToolBarContextMenu");
            this.m_oToolBarContextMenu.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.m_oToolBarContextMenu_ItemClicked);
            // 
            // standardToolStripMenuItem
            // 
            this.standardToolStripMenuItem.Checked = true;
            this.standardToolStripMenuItem.CheckOnClick = true;
            this.standardToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.standardToolStripMenuItem.Name = "standardToolStripMenuItem";
            resources.ApplyResources(this.standardToolStripMenuItem, "standardToolStripMenuItem");
            // 
            // filterToolStripMenuItem
            // 
            this.filterToolStripMenuItem.Checked = true;
            this.filterToolStripMenuItem.CheckOnClick = true;
            this.filterToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.filterToolStripMenuItem.Name = "filterToolStripMenuItem";
            resources.ApplyResources(this.filterToolStripMenuItem, "filterToolStripMenuItem");
            // 
            // findToolStripMenuItem
            // 
            this.findToolStripMenuItem.Checked = true;
            this.findToolStripMenuItem.CheckOnClick = true;
            this.findToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.findToolStripMenuItem.Name = "findToolStripMenuItem";
            resources.ApplyResources(this.findToolStripMenuItem, "findToolStripMenuItem");
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this.m_obtnPagingNext);
            this.groupBox1.Controls.Add(this.m_obtnPagingPrevious);
            this.groupBox1.Controls.Add(this.m_olblSeperator);
            this.groupBox1.Controls.Add(this.m_olblPagingTotal);
            this.groupBox1.Controls.Add(this.m_otxtbPagingCurrentPage);
            this.groupBox1.Name = "groupBox1";
            m_oCustomToolTip.SetShowCustomToolTip(this.groupBox1, false);
            this.groupBox1.TabStop = false;
            // 
            // m_obtnPagingNext
            // 
            resources.ApplyResources(this.m_obtnPagingNext, "m_obtnPagingNext");
            this.m_obtnPagingNext.Name = "m_obtnPagingNext";
            m_oCustomToolTip.SetShowCustomToolTip(this.m_obtnPagingNext, false);
            this.m_obtnPagingNext.UseVisualStyleBackColor = true;
            this.m_obtnPagingNext.Click += new System.EventHandler(this.m_obtnPagingNext_Click);
            // 
            // m_obtnPagingPrevious
            // 
            resources.ApplyResources(this.m_obtnPagingPrevious, "m_obtnPagingPrevious");
            this.m_obtnPagingPrevious.Name = "m_obtnPagingPrevious";
            m_oCustomToolTip.SetShowCustomToolTip(this.m_obtnPagingPrevious, false);
            this.m_obtnPagingPrevious.UseVisualStyleBackColor = true;
            this.m_obtnPagingPrevious.Click += new System.EventHandler(this.m_obtnPagingPrevious_Click);
            // 
            // m_olblSeperator
            // 
            resources.ApplyResources(this.m_olblSeperator, "m_olblSeperator");
            this.m_olblSeperator.BackColor = System.Drawing.SystemColors.Window;
            this.m_olblSeperator.Name = "m_olblSeperator";
            m_oCustomToolTip.SetShowCustomToolTip(this.m_olblSeperator, false);
            // 
            // m_olblPagingTotal
            // 
            resources.ApplyResources(this.m_olblPagingTotal, "m_olblPagingTotal");
            this.m_olblPagingTotal.BackColor = System.Drawing.SystemColors.Window;
            this.m_olblPagingTotal.Name = "m_olblPagingTotal";
            m_oCustomToolTip.SetShowCustomToolTip(this.m_olblPagingTotal, false);
            // 
            // m_otxtbPagingCurrentPage
            // 
            resources.ApplyResources(this.m_otxtbPagingCurrentPage, "m_otxtbPagingCurrentPage");
            this.m_otxtbPagingCurrentPage.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.m_otxtbPagingCurrentPage.MaxValue = 2147483647;
            this.m_otxtbPagingCurrentPage.MinValue = 0;
            this.m_otxtbPagingCurrentPage.Name = "m_otxtbPagingCurrentPage";
            m_oCustomToolTip.SetShowCustomToolTip(this.m_otxtbPagingCurrentPage, false);
            this.m_otxtbPagingCurrentPage.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_otxtbPagingCurrentPage_KeyPress);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.springLabel1,
            this.springLabel2,
            this.toolStripStatusLabel4,
            this.toolStripProgressBar1});
            resources.ApplyResources(this.statusStrip1, "statusStrip1");
            this.statusStrip1.Name = "statusStrip1";
            m_oCustomToolTip.SetShowCustomToolTip(this.statusStrip1, false);
            // 
            // toolStripStatusLabel4
            // 
            this.toolStripStatusLabel4.Name = "toolStripStatusLabel4";
            resources.ApplyResources(this.toolStripStatusLabel4, "toolStripStatusLabel4");
            // 
            // toolStripProgressBar1
            // 
            this.toolStripProgressBar1.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripProgressBar1.Name = "toolStripProgressBar1";
            resources.ApplyResources(this.toolStripProgressBar1, "toolStripProgressBar1");
            // 
            // m_oLabelReady
            // 
            resources.ApplyResources(this.m_oLabelReady, "m_oLabelReady");
            this.m_oLabelReady.Name = "m_oLabelReady";
            m_oCustomToolTip.SetShowCustomToolTip(this.m_oLabelReady, false);
            // 
            // m_oDataGridView
            // 
            this.m_oDataGridView.AllowUserToAddRows = false;
            this.m_oDataGridView.AllowUserToOrderColumns = true;
            resources.ApplyResources(this.m_oDataGridView, "m_oDataGridView");
            this.m_oDataGridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.m_oDataGridView.BackgroundColor = System.Drawing.SystemColors.ControlDark;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.m_oDataGridView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.m_oDataGridView.ContextMenuStrip = this.m_oGridviewContextMenu;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.m_oDataGridView.DefaultCellStyle = dataGridViewCellStyle2;
            this.m_oDataGridView.Name = "m_oDataGridView";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.m_oDataGridView.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.m_oDataGridView.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.LightGray;
            m_oCustomToolTip.SetShowCustomToolTip(this.m_oDataGridView, false);
            this.m_oDataGridView.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.m_oDataGridView_CellClick);
            this.m_oDataGridView.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.m_oDataGridView_CellPainting);
            this.m_oDataGridView.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.m_oDataGridView_RowsAdded);
            // 
            // m_oGridviewContextMenu
            // 
            this.m_oGridviewContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_oTime,
            this.m_oEntryNumber,
            this.m_oNodeID,
            this.m_oLogicalAddress,
            this.m_oDeviceType,
            this.m_oType,
            this.m_oPhysicalAddress,
            this.m_oOperator,
            this.m_oLabel});
            this.m_oGridviewContextMenu.Name = "m_oGridviewContextMenu";
            m_oCustomToolTip.SetShowCustomToolTip(this.m_oGridviewContextMenu, false);
            resources.ApplyResources(this.m_oGridviewContextMenu, "m_oGridviewContextMenu");
            this.m_oGridviewContextMenu.Opening += new System.ComponentModel.CancelEventHandler(this.m_oGridviewContextMenu_Opening);
            this.m_oGridviewContextMenu.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.m_oGridviewContextMenu_ItemClicked);
            // 
            // m_oTime
            // 
            this.m_oTime.Checked = true;
            this.m_oTime.CheckOnClick = true;
            this.m_oTime.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_oTime.Name = "m_oTime";
            resources.ApplyResources(this.m_oTime, "m_oTime");
            // 
            // m_oEntryNumber
            // 
            this.m_oEntryNumber.Checked = true;
            this.m_oEntryNumber.CheckOnClick = true;
            this.m_oEntryNumber.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_oEntryNumber.Name = "m_oEntryNumber";
            resources.ApplyResources(this.m_oEntryNumber, "m_oEntryNumber");
            // 
            // m_oNodeID
            // 
            this.m_oNodeID.Checked = true;
            this.m_oNodeID.CheckOnClick = true;
            this.m_oNodeID.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_oNodeID.Name = "m_oNodeID";
            resources.ApplyResources(this.m_oNodeID, "m_oNodeID");
            // 
            // m_oLogicalAddress
            // 
            this.m_oLogicalAddress.Checked = true;
            this.m_oLogicalAddress.CheckOnClick = true;
            this.m_oLogicalAddress.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_oLogicalAddress.Name = "m_oLogicalAddress";
            resources.ApplyResources(this.m_oLogicalAddress, "m_oLogicalAddress");
            // 
            // m_oDeviceType
            // 
            this.m_oDeviceType.Checked = true;
            this.m_oDeviceType.CheckOnClick = true;
            this.m_oDeviceType.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_oDeviceType.Name = "m_oDeviceType";
            resources.ApplyResources(this.m_oDeviceType, "m_oDeviceType");
            // 
            // m_oType
            // 
            this.m_oType.Checked = true;
            this.m_oType.CheckOnClick = true;
            this.m_oType.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_oType.Name = "m_oType";
            resources.ApplyResources(this.m_oType, "m_oType");
            // 
            // m_oPhysicalAddress
            // 
            this.m_oPhysicalAddress.Checked = true;
            this.m_oPhysicalAddress.CheckOnClick = true;
            this.m_oPhysicalAddress.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_oPhysicalAddress.Name = "m_oPhysicalAddress";
            resources.ApplyResources(this.m_oPhysicalAddress, "m_oPhysicalAddress");
            // 
            // m_oOperator
            // 
            this.m_oOperator.Checked = true;
            this.m_oOperator.CheckOnClick = true;
            this.m_oOperator.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_oOperator.Name = "m_oOperator";
            resources.ApplyResources(this.m_oOperator, "m_oOperator");
            // 
            // m_oLabel
            // 
            this.m_oLabel.Checked = true;
            this.m_oLabel.CheckOnClick = true;
            this.m_oLabel.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_oLabel.Name = "m_oLabel";
            resources.ApplyResources(this.m_oLabel, "m_oLabel");
            // 
            // m_oFindToolStrip
            // 
            resources.ApplyResources(this.m_oFindToolStrip, "m_oFindToolStrip");
            this.m_oFindToolStrip.BackColor = System.Drawing.SystemColors.Control;
            this.m_oFindToolStrip.CanOverflow = false;
            this.m_oFindToolStrip.ContextMenuStrip = this.m_oToolBarContextMenu;
            this.m_oFindToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_oFindToolStripButton,
            this.m_oSearchPatternComboBox,
            this.m_oToggleSearchResultToolStripButton,
            this.toolStripSeparator4,
            this.m_oFindPreviousToolStripButton,
            this.m_oFindNextToolStripButton});
            this.m_oFindToolStrip.Name = "m_oFindToolStrip";
            m_oCustomToolTip.SetShowCustomToolTip(this.m_oFindToolStrip, false);
            // 
            // m_oFindToolStripButton
            // 
            this.m_oFindToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.m_oFindToolStripButton, "m_oFindToolStripButton");
            this.m_oFindToolStripButton.Name = "m_oFindToolStripButton";
            this.m_oFindToolStripButton.Click += new System.EventHandler(this.m_oOpenConfigurationDirectory_Click);
            this.m_oFindToolStripButton.MouseLeave += new System.EventHandler(this.m_oOpenConfiDirectoryToolStripButton_MouseLeave);
            this.m_oFindToolStripButton.MouseHover += new System.EventHandler(this.m_oOpenConfiDirectoryToolStripButton_MouseHover);
            // 
            // m_oSearchPatternComboBox
            // 
            resources.ApplyResources(this.m_oSearchPatternComboBox, "m_oSearchPatternComboBox");
            this.m_oSearchPatternComboBox.Name = "m_oSearchPatternComboBox";
            this.m_oSearchPatternComboBox.DropDown += new System.EventHandler(this.m_oSearchPatternComboBox_DropDown);
            this.m_oSearchPatternComboBox.MouseLeave += new System.EventHandler(this.m_oOpenConfiDirectoryToolStripButton_MouseLeave);
            this.m_oSearchPatternComboBox.MouseHover += new System.EventHandler(this.m_oOpenConfiDirectoryToolStripButton_MouseHover);
            this.m_oSearchPatternComboBox.TextChanged += new System.EventHandler(this.m_oSearchPatternComboBox_TextChanged);
            // 
            // m_oToggleSearchResultToolStripButton
            // 
            this.m_oToggleSearchResultToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.m_oToggleSearchResultToolStripButton, "m_oToggleSearchResultToolStripButton");
            this.m_oToggleSearchResultToolStripButton.Name = "m_oToggleSearchResultToolStripButton";
            this.m_oToggleSearchResultToolStripButton.Click += new System.EventHandler(this.m_oOpenConfigurationDirectory_Click);
            this.m_oToggleSearchResultToolStripButton.MouseLeave += new System.EventHandler(this.m_oOpenConfiDirectoryToolStripButton_MouseLeave);
            this.m_oToggleSearchResultToolStripButton.MouseHover += new System.EventHandler(this.m_oOpenConfiDirectoryToolStripButton_MouseHover);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            resources.ApplyResources(this.toolStripSeparator4, "toolStripSeparator4");
            // 
            // m_oFindPreviousToolStripButton
            // 
            this.m_oFindPreviousToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.m_oFindPreviousToolStripButton, "m_oFindPreviousToolStripButton");
            this.m_oFindPreviousToolStripButton.Name = "m_oFindPreviousToolStripButton";
            this.m_oFindPreviousToolStripButton.Click += new System.EventHandler(this.m_oOpenConfigurationDirectory_Click);
            this.m_oFindPreviousToolStripButton.MouseLeave += new System.EventHandler(this.m_oOpenConfiDirectoryToolStripButton_MouseLeave);
            this.m_oFindPreviousToolStripButton.MouseHover += new System.EventHandler(this.m_oOpenConfiDirectoryToolStripButton_MouseHover);
            // 
            // m_oFindNextToolStripButton
            // 
            this.m_oFindNextToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.m_oFindNextToolStripButton, "m_oFindNextToolStripButton");
            this.m_oFindNextToolStripButton.Name = "m_oFindNextToolStripButton";
            this.m_oFindNextToolStripButton.Click += new System.EventHandler(this.m_oOpenConfigurationDirectory_Click);
            this.m_oFindNextToolStripButton.MouseLeave += new System.EventHandler(this.m_oOpenConfiDirectoryToolStripButton_MouseLeave);
            this.m_oFindNextToolStripButton.MouseHover += new System.EventHandler(this.m_oOpenConfiDirectoryToolStripButton_MouseHover);
            // 
            // m_oFilterToolStrip
            // 
            resources.ApplyResources(this.m_oFilterToolStrip, "m_oFilterToolStrip");
            this.m_oFilterToolStrip.BackColor = System.Drawing.SystemColors.Control;
            this.m_oFilterToolStrip.CanOverflow = false;
            this.m_oFilterToolStrip.ContextMenuStrip = this.m_oToolBarContextMenu;
            this.m_oFilterToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_oFilterToolStripButton,
            this.m_oToggleToolStripButton,
            this.toolStripSeparator3,
            this.m_oPreviousHighlightedToolStripButton,
            this.m_oShowNextHighlightedToolStripButton});
            this.m_oFilterToolStrip.Name = "m_oFilterToolStrip";
            m_oCustomToolTip.SetShowCustomToolTip(this.m_oFilterToolStrip, false);
            // 
            // m_oFilterToolStripButton
            // 
            this.m_oFilterToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.m_oFilterToolStripButton, "m_oFilterToolStripButton");
            this.m_oFilterToolStripButton.Name = "m_oFilterToolStripButton";
            this.m_oFilterToolStripButton.Click += new System.EventHandler(this.m_oOpenConfigurationDirectory_Click);
            this.m_oFilterToolStripButton.MouseLeave += new System.EventHandler(this.m_oOpenConfiDirectoryToolStripButton_MouseLeave);
            this.m_oFilterToolStripButton.MouseHover += new System.EventHandler(this.m_oOpenConfiDirectoryToolStripButton_MouseHover);
            // 
            // m_oToggleToolStripButton
            // 
            this.m_oToggleToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.m_oToggleToolStripButton, "m_oToggleToolStripButton");
            this.m_oToggleToolStripButton.Name = "m_oToggleToolStripButton";
            this.m_oToggleToolStripButton.Click += new System.EventHandler(this.m_oOpenConfigurationDirectory_Click);
            this.m_oToggleToolStripButton.MouseLeave += new System.EventHandler(this.m_oOpenConfiDirectoryToolStripButton_MouseLeave);
            this.m_oToggleToolStripButton.MouseHover += new System.EventHandler(this.m_oOpenConfiDirectoryToolStripButton_MouseHover);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
            // 
            // m_oPreviousHighlightedToolStripButton
            // 
            this.m_oPreviousHighlightedToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.m_oPreviousHighlightedToolStripButton, "m_oPreviousHighlightedToolStripButton");
            this.m_oPreviousHighlightedToolStripButton.Name = "m_oPreviousHighlightedToolStripButton";
            this.m_oPreviousHighlightedToolStripButton.Click += new System.EventHandler(this.m_oOpenConfigurationDirectory_Click);
            this.m_oPreviousHighlightedToolStripButton.MouseLeave += new System.EventHandler(this.m_oOpenConfiDirectoryToolStripButton_MouseLeave);
            this.m_oPreviousHighlightedToolStripButton.MouseHover += new System.EventHandler(this.m_oOpenConfiDirectoryToolStripButton_MouseHover);
            // 
            // m_oShowNextHighlightedToolStripButton
            // 
            this.m_oShowNextHighlightedToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.m_oShowNextHighlightedToolStripButton, "m_oShowNextHighlightedToolStripButton");
            this.m_oShowNextHighlightedToolStripButton.Name = "m_oShowNextHighlightedToolStripButton";
            this.m_oShowNextHighlightedToolStripButton.Click += new System.EventHandler(this.m_oOpenConfigurationDirectory_Click);
            this.m_oShowNextHighlightedToolStripButton.MouseLeave += new System.EventHandler(this.m_oOpenConfiDirectoryToolStripButton_MouseLeave);
            this.m_oShowNextHighlightedToolStripButton.MouseHover += new System.EventHandler(this.m_oOpenConfiDirectoryToolStripButton_MouseHover);
            // 
            // m_oMenuStrip
            // 
            this.m_oMenuStrip.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.m_oMenuStrip, "m_oMenuStrip");
            this.m_oMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_oFileToolStripMenuItem,
            this.m_oEdit,
            this.m_oView,
            this.m_oOptions,
            this.m_oHelp});
            this.m_oMenuStrip.Name = "m_oMenuStrip";
            m_oCustomToolTip.SetShowCustomToolTip(this.m_oMenuStrip, false);
            // 
            // m_oFileToolStripMenuItem
            // 
            this.m_oFileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_oOpenConfigurationDirectory,
            this.m_oOpenXMLHistory,
            this.m_oClose,
            this.toolStripSeparator10,
            this.m_oExportAs,
            this.toolStripSeparator11,
            this.m_oExit});
            this.m_oFileToolStripMenuItem.Name = "m_oFileToolStripMenuItem";
            resources.ApplyResources(this.m_oFileToolStripMenuItem, "m_oFileToolStripMenuItem");
            // 
            // m_oOpenConfigurationDirectory
            // 
            this.m_oOpenConfigurationDirectory.Name = "m_oOpenConfigurationDirectory";
            resources.ApplyResources(this.m_oOpenConfigurationDirectory, "m_oOpenConfigurationDirectory");
            this.m_oOpenConfigurationDirectory.Click += new System.EventHandler(this.m_oOpenConfigurationDirectory_Click);
            this.m_oOpenConfigurationDirectory.MouseLeave += new System.EventHandler(this.m_oOpenConfiDirectoryToolStripButton_MouseLeave);
            this.m_oOpenConfigurationDirectory.MouseHover += new System.EventHandler(this.m_oOpenConfiDirectoryToolStripButton_MouseHover);
            // 
            // m_oOpenXMLHistory
            // 
            this.m_oOpenXMLHistory.Name = "m_oOpenXMLHistory";
            resources.ApplyResources(this.m_oOpenXMLHistory, "m_oOpenXMLHistory");
            this.m_oOpenXMLHistory.Click += new System.EventHandler(this.m_oOpenConfigurationDirectory_Click);
            this.m_oOpenXMLHistory.MouseLeave += new System.EventHandler(this.m_oOpenConfiDirectoryToolStripButton_MouseLeave);
            this.m_oOpenXMLHistory.MouseHover += new System.EventHandler(this.m_oOpenConfiDirectoryToolStripButton_MouseHover);
            // 
            // m_oClose
            // 
            this.m_oClose.Name = "m_oClose";
            resources.ApplyResources(this.m_oClose, "m_oClose");
            this.m_oClose.Click += new System.EventHandler(this.m_oOpenConfigurationDirectory_Click);
            this.m_oClose.MouseLeave += new System.EventHandler(this.m_oOpenConfiDirectoryToolStripButton_MouseLeave);
            this.m_oClose.MouseHover += new System.EventHandler(this.m_oOpenConfiDirectoryToolStripButton_MouseHover);
            // 
            // toolStripSeparator10
            // 
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            resources.ApplyResources(this.toolStripSeparator10, "toolStripSeparator10");
            // 
            // m_oExportAs
            // 
            this.m_oExportAs.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_oPortableDocumentFormatPDF,
            this.m_oCommaSeperatedValuesExcelCVS});
            this.m_oExportAs.Name = "m_oExportAs";
            resources.ApplyResources(this.m_oExportAs, "m_oExportAs");
            this.m_oExportAs.MouseLeave += new System.EventHandler(this.m_oOpenConfiDirectoryToolStripButton_MouseLeave);
            this.m_oExportAs.MouseHover += new System.EventHandler(this.m_oOpenConfiDirectoryToolStripButton_MouseHover);
            // 
            // m_oPortableDocumentFormatPDF
            // 
            this.m_oPortableDocumentFormatPDF.Name = "m_oPortableDocumentFormatPDF";
            resources.ApplyResources(this.m_oPortableDocumentFormatPDF, "m_oPortableDocumentFormatPDF");
            this.m_oPortableDocumentFormatPDF.Click += new System.EventHandler(this.m_oOpenConfigurationDirectory_Click);
            this.m_oPortableDocumentFormatPDF.MouseLeave += new System.EventHandler(this.m_oOpenConfiDirectoryToolStripButton_MouseLeave);
            this.m_oPortableDocumentFormatPDF.MouseHover += new System.EventHandler(this.m_oOpenConfiDirectoryToolStripButton_MouseHover);
            // 
            // m_oCommaSeperatedValuesExcelCVS
            // 
            this.m_oCommaSeperatedValuesExcelCVS.Name = "m_oCommaSeperatedValuesExcelCVS";
            resources.ApplyResources(this.m_oCommaSeperatedValuesExcelCVS, "m_oCommaSeperatedValuesExcelCVS");
            this.m_oCommaSeperatedValuesExcelCVS.Click += new System.EventHandler(this.m_oOpenConfigurationDirectory_Click);
            this.m_oCommaSeperatedValuesExcelCVS.MouseLeave += new System.EventHandler(this.m_oOpenConfiDirectoryToolStripButton_MouseLeave);
            this.m_oCommaSeperatedValuesExcelCVS.MouseHover += new System.EventHandler(this.m_oOpenConfiDirectoryToolStripButton_MouseHover);
            // 
            // toolStripSeparator11
            // 
            this.toolStripSeparator11.Name = "toolStripSeparator11";
            resources.ApplyResources(this.toolStripSeparator11, "toolStripSeparator11");
            // 
            // m_oExit
            // 
            this.m_oExit.Name = "m_oExit";
            resources.ApplyResources(this.m_oExit, "m_oExit");
            this.m_oExit.Click += new System.EventHandler(this.m_oOpenConfigurationDirectory_Click);
            this.m_oExit.MouseLeave += new System.EventHandler(this.m_oOpenConfiDirectoryToolStripButton_MouseLeave);
            this.m_oExit.MouseHover += new System.EventHandler(this.m_oOpenConfiDirectoryToolStripButton_MouseHover);
            // 
            // m_oEdit
            // 
            this.m_oEdit.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_oFind,
            this.toolStripSeparator8,
            this.m_oFilter,
            this.m_oShowNext,
            this.m_oShowPrevious,
            this.toolStripSeparator9,
            this.m_oStopOperation});
            this.m_oEdit.Name = "m_oEdit";
            resources.ApplyResources(this.m_oEdit, "m_oEdit");
            // 
            // m_oFind
            // 
            this.m_oFind.Name = "m_oFind";
            resources.ApplyResources(this.m_oFind, "m_oFind");
            this.m_oFind.Click += new System.EventHandler(this.m_oOpenConfigurationDirectory_Click);
            this.m_oFind.MouseLeave += new System.EventHandler(this.m_oOpenConfiDirectoryToolStripButton_MouseLeave);
            this.m_oFind.MouseHover += new System.EventHandler(this.m_oOpenConfiDirectoryToolStripButton_MouseHover);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            resources.ApplyResources(this.toolStripSeparator8, "toolStripSeparator8");
            // 
            // m_oFilter
            // 
            this.m_oFilter.Name = "m_oFilter";
            resources.ApplyResources(this.m_oFilter, "m_oFilter");
            this.m_oFilter.Click += new System.EventHandler(this.m_oOpenConfigurationDirectory_Click);
            this.m_oFilter.MouseLeave += new System.EventHandler(this.m_oOpenConfiDirectoryToolStripButton_MouseLeave);
            this.m_oFilter.MouseHover += new System.EventHandler(this.m_oOpenConfiDirectoryToolStripButton_MouseHover);
            // 
            // m_oShowNext
            // 
            this.m_oShowNext.Name = "m_oShowNext";
            resources.ApplyResources(this.m_oShowNext, "m_oShowNext");
            this.m_oShowNext.Click += new System.EventHandler(this.m_oOpenConfigurationDirectory_Click);
            this.m_oShowNext.MouseLeave += new System.EventHandler(this.m_oOpenConfiDirectoryToolStripButton_MouseLeave);
            this.m_oShowNext.MouseHover += new System.EventHandler(this.m_oOpenConfiDirectoryToolStripButton_MouseHover);
            // 
            // m_oShowPrevious
            // 
            this.m_oShowPrevious.Name = "m_oShowPrevious";
            resources.ApplyResources(this.m_oShowPrevious, "m_oShowPrevious");
            this.m_oShowPrevious.Click += new System.EventHandler(this.m_oOpenConfigurationDirectory_Click);
            this.m_oShowPrevious.MouseLeave += new System.EventHandler(this.m_oOpenConfiDirectoryToolStripButton_MouseLeave);
            this.m_oShowPrevious.MouseHover += new System.EventHandler(this.m_oOpenConfiDirectoryToolStripButton_MouseHover);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            resources.ApplyResources(this.toolStripSeparator9, "toolStripSeparator9");
            // 
            // m_oStopOperation
            // 
            this.m_oStopOperation.Name = "m_oStopOperation";
            resources.ApplyResources(this.m_oStopOperation, "m_oStopOperation");
            this.m_oStopOperation.Click += new System.EventHandler(this.m_oOpenConfigurationDirectory_Click);
            this.m_oStopOperation.MouseLeave += new System.EventHandler(this.m_oOpenConfiDirectoryToolStripButton_MouseLeave);
            this.m_oStopOperation.MouseHover += new System.EventHandler(this.m_oOpenConfiDirectoryToolStripButton_MouseHover);
            // 
            // m_oView
            // 
            this.m_oView.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_oPanelOverview});
            this.m_oView.Name = "m_oView";
            resources.ApplyResources(this.m_oView, "m_oView");
            // 
            // m_oPanelOverview
            // 
            this.m_oPanelOverview.Name = "m_oPanelOverview";
            resources.ApplyResources(this.m_oPanelOverview, "m_oPanelOverview");
            this.m_oPanelOverview.Click += new System.EventHandler(this.m_oOpenConfigurationDirectory_Click);
            this.m_oPanelOverview.MouseLeave += new System.EventHandler(this.m_oOpenConfiDirectoryToolStripButton_MouseLeave);
            this.m_oPanelOverview.MouseHover += new System.EventHandler(this.m_oOpenConfiDirectoryToolStripButton_MouseHover);
            // 
            // m_oOptions
            // 
            this.m_oOptions.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_oLanguages,
            this.toolStripSeparator12,
            this.m_oPreferences});
            this.m_oOptions.Name = "m_oOptions";
            resources.ApplyResources(this.m_oOptions, "m_oOptions");
            // 
            // m_oLanguages
            // 
            this.m_oLanguages.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_oCzech,
            this.m_oDutch,
            this.m_oEnglish,
            this.m_oFrench,
            this.m_oDeutsch,
            this.m_oGreek,
            this.m_oHungarian,
            this.m_oItalian,
            this.m_oPolish,
            this.m_oPortuguese,
            this.m_oRussian,
            this.m_oSpanish,
            this.m_oTurkish,
            this.m_oRomania});
            this.m_oLanguages.Name = "m_oLanguages";
            resources.ApplyResources(this.m_oLanguages, "m_oLanguages");
            this.m_oLanguages.MouseLeave += new System.EventHandler(this.m_oOpenConfiDirectoryToolStripButton_MouseLeave);
            this.m_oLanguages.MouseHover += new System.EventHandler(this.m_oOpenConfiDirectoryToolStripButton_MouseHover);
            // 
            // m_oCzech
            // 
            this.m_oCzech.Name = "m_oCzech";
            resources.ApplyResources(this.m_oCzech, "m_oCzech");
            this.m_oCzech.MouseLeave += new System.EventHandler(this.m_oOpenConfiDirectoryToolStripButton_MouseLeave);
            this.m_oCzech.MouseHover += new System.EventHandler(this.m_oOpenConfiDirectoryToolStripButton_MouseHover);
            // 
            // m_oDutch
            // 
            this.m_oDutch.Name = "m_oDutch";
            resources.ApplyResources(this.m_oDutch, "m_oDutch");
            this.m_oDutch.MouseLeave += new System.EventHandler(this.m_oOpenConfiDirectoryToolStripButton_MouseLeave);
            this.m_oDutch.MouseHover += new System.EventHandler(this.m_oOpenConfiDirectoryToolStripButton_MouseHover);
            // 
            // m_oEnglish
            // 
            this.m_oEnglish.Name = "m_oEnglish";
            resources.ApplyResources(this.m_oEnglish, "m_oEnglish");
            this.m_oEnglish.MouseLeave += new System.EventHandler(this.m_oOpenConfiDirectoryToolStripButton_MouseLeave);
            this.m_oEnglish.MouseHover += new System.EventHandler(this.m_oOpenConfiDirectoryToolStripButton_MouseHover);
            // 
            // m_oFrench
            // 
            this.m_oFrench.Name = "m_oFrench";
            resources.ApplyResources(this.m_oFrench, "m_oFrench");
            this.m_oFrench.MouseLeave += new System.EventHandler(this.m_oOpenConfiDirectoryToolStripButton_MouseLeave);
            this.m_oFrench.MouseHover += new System.EventHandler(this.m_oOpenConfiDirectoryToolStripButton_MouseHover);
            // 
            // m_oDeutsch
            // 
            this.m_oDeutsch.Name = "m_oDeutsch";
            resources.ApplyResources(this.m_oDeutsch, "m_oDeutsch");
            this.m_oDeutsch.MouseLeave += new System.EventHandler(this.m_oOpenConfiDirectoryToolStripButton_MouseLeave);
            this.m_oDeutsch.MouseHover += new System.EventHandler(this.m_oOpenConfiDirectoryToolStripButton_MouseHover);
            // 
            // m_oGreek
            // 
            this.m_oGreek.Name = "m_oGreek";
            resources.ApplyResources(this.m_oGreek, "m_oGreek");
            this.m_oGreek.MouseLeave += new System.EventHandler(this.m_oOpenConfiDirectoryToolStripButton_MouseLeave);
            this.m_oGreek.MouseHover += new System.EventHandler(this.m_oOpenConfiDirectoryToolStripButton_MouseHover);
            // 
            // m_oHungarian
            // 
            this.m_oHungarian.Name = "m_oHungarian";
            resources.ApplyResources(this.m_oHungarian, "m_oHungarian");
            this.m_oHungarian.MouseLeave += new System.EventHandler(this.m_oOpenConfiDirectoryToolStripButton_MouseLeave);
            this.m_oHungarian.MouseHover += new System.EventHandler(this.m_oOpenConfiDirectoryToolStripButton_MouseHover);
            // 
            // m_oItalian
            // 
            this.m_oItalian.Name = "m_oItalian";
            resources.ApplyResources(this.m_oItalian, "m_oItalian");
            this.m_oItalian.MouseLeave += new System.EventHandler(this.m_oOpenConfiDirectoryToolStripButton_MouseLeave);
            this.m_oItalian.MouseHover += new System.EventHandler(this.m_oOpenConfiDirectoryToolStripButton_MouseHover);
            // 
            // m_oPolish
            // 
            this.m_oPolish.Name = "m_oPolish";
            resources.ApplyResources(this.m_oPolish, "m_oPolish");
            this.m_oPolish.MouseLeave += new System.EventHandler(this.m_oOpenConfiDirectoryToolStripButton_MouseLeave);
            this.m_oPolish.MouseHover += new System.EventHandler(this.m_oOpenConfiDirectoryToolStripButton_MouseHover);
            // 
            // m_oPortuguese
            // 
            this.m_oPortuguese.Name = "m_oPortuguese";
            resources.ApplyResources(this.m_oPortuguese, "m_oPortuguese");
            this.m_oPortuguese.MouseLeave += new System.EventHandler(this.m_oOpenConfiDirectoryToolStripButton_MouseLeave);
            this.m_oPortuguese.MouseHover += new System.EventHandler(this.m_oOpenConfiDirectoryToolStripButton_MouseHover);
            // 
            // m_oRussian
            // 
            this.m_oRussian.Name = "m_oRussian";
            resources.ApplyResources(this.m_oRussian, "m_oRussian");
            this.m_oRussian.MouseLeave += new System.EventHandler(this.m_oOpenConfiDirectoryToolStripButton_MouseLeave);
            this.m_oRussian.MouseHover += new System.EventHandler(this.m_oOpenConfiDirectoryToolStripButton_MouseHover);
            // 
            // m_oSpanish
            // 
            this.m_oSpanish.Name = "m_oSpanish";
            resources.ApplyResources(this.m_oSpanish, "m_oSpanish");
            this.m_oSpanish.MouseLeave += new System.EventHandler(this.m_oOpenConfiDirectoryToolStripButton_MouseLeave);
            this.m_oSpanish.MouseHover += new System.EventHandler(this.m_oOpenConfiDirectoryToolStripButton_MouseHover);
            // 
            // m_oTurkish
            // 
            this.m_oTurkish.Name = "m_oTurkish";
            resources.ApplyResources(this.m_oTurkish, "m_oTurkish");
            this.m_oTurkish.MouseLeave += new System.EventHandler(this.m_oOpenConfiDirectoryToolStripButton_MouseLeave);
            this.m_oTurkish.MouseHover += new System.EventHandler(this.m_oOpenConfiDirectoryToolStripButton_MouseHover);
            // 
            // m_oRomania
            // 
            this.m_oRomania.Name = "m_oRomania";
            resources.ApplyResources(this.m_oRomania, "m_oRomania");
            this.m_oRomania.MouseLeave += new System.EventHandler(this.m_oOpenConfiDirectoryToolStripButton_MouseLeave);
            this.m_oRomania.MouseHover += new System.EventHandler(this.m_oOpenConfiDirectoryToolStripButton_MouseHover);
            // 
            // toolStripSeparator12
            // 
            this.toolStripSeparator12.Name = "toolStripSeparator12";
            resources.ApplyResources(this.toolStripSeparator12, "toolStripSeparator12");
            // 
            // m_oPreferences
            // 
            this.m_oPreferences.Name = "m_oPreferences";
            resources.ApplyResources(this.m_oPreferences, "m_oPreferences");
            this.m_oPreferences.Tag = "Perferences";
            this.m_oPreferences.Click += new System.EventHandler(this.m_oOpenConfigurationDirectory_Click);
            this.m_oPreferences.MouseLeave += new System.EventHandler(this.m_oOpenConfiDirectoryToolStripButton_MouseLeave);
            this.m_oPreferences.MouseHover += new System.EventHandler(this.m_oOpenConfiDirectoryToolStripButton_MouseHover);
            // 
            // m_oHelp
            // 
            this.m_oHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_oContentHelp,
            this.m_oAbout});
            this.m_oHelp.Name = "m_oHelp";
            resources.ApplyResources(this.m_oHelp, "m_oHelp");
            // 
            // m_oContentHelp
            // 
            this.m_oContentHelp.Name = "m_oContentHelp";
            resources.ApplyResources(this.m_oContentHelp, "m_oContentHelp");
            this.m_oContentHelp.Click += new System.EventHandler(this.m_oOpenConfigurationDirectory_Click);
            this.m_oContentHelp.MouseLeave += new System.EventHandler(this.m_oOpenConfiDirectoryToolStripButton_MouseLeave);
            this.m_oContentHelp.MouseHover += new System.EventHandler(this.m_oOpenConfiDirectoryToolStripButton_MouseHover);
            // 
            // m_oAbout
            // 
            this.m_oAbout.Name = "m_oAbout";
            resources.ApplyResources(this.m_oAbout, "m_oAbout");
            this.m_oAbout.Click += new System.EventHandler(this.m_oOpenConfigurationDirectory_Click);
            this.m_oAbout.MouseLeave += new System.EventHandler(this.m_oOpenConfiDirectoryToolStripButton_MouseLeave);
            this.m_oAbout.MouseHover += new System.EventHandler(this.m_oOpenConfiDirectoryToolStripButton_MouseHover);
            // 
            // m_oStandardToolStrip
            // 
            this.m_oStandardToolStrip.BackColor = System.Drawing.SystemColors.Control;
            this.m_oStandardToolStrip.CanOverflow = false;
            this.m_oStandardToolStrip.ContextMenuStrip = this.m_oToolBarContextMenu;
            resources.ApplyResources(this.m_oStandardToolStrip, "m_oStandardToolStrip");
            this.m_oStandardToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_oOpenConfiDirectoryToolStripButton,
            this.m_oOpenXMLHistoryToolStripButton,
            this.toolStripSeparator1,
            this.m_oExportToPDFToolStripButton,
            this.m_oExportToCSVToolStripButton,
            this.toolStripSeparator2,
            this.m_oPanelOverviewToolStripButton,
            this.m_oPreferencesToolStripButton,
            this.toolStripSeparator5,
            this.m_oStopOperationToolStripButton});
            this.m_oStandardToolStrip.Name = "m_oStandardToolStrip";
            m_oCustomToolTip.SetShowCustomToolTip(this.m_oStandardToolStrip, false);
            // 
            // m_oOpenConfiDirectoryToolStripButton
            // 
            this.m_oOpenConfiDirectoryToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.m_oOpenConfiDirectoryToolStripButton, "m_oOpenConfiDirectoryToolStripButton");
            this.m_oOpenConfiDirectoryToolStripButton.Name = "m_oOpenConfiDirectoryToolStripButton";
            this.m_oOpenConfiDirectoryToolStripButton.Click += new System.EventHandler(this.m_oOpenConfigurationDirectory_Click);
            this.m_oOpenConfiDirectoryToolStripButton.MouseLeave += new System.EventHandler(this.m_oOpenConfiDirectoryToolStripButton_MouseLeave);
            this.m_oOpenConfiDirectoryToolStripButton.MouseHover += new System.EventHandler(this.m_oOpenConfiDirectoryToolStripButton_MouseHover);
            // 
            // m_oOpenXMLHistoryToolStripButton
            // 
            this.m_oOpenXMLHistoryToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.m_oOpenXMLHistoryToolStripButton, "m_oOpenXMLHistoryToolStripButton");
            this.m_oOpenXMLHistoryToolStripButton.Name = "m_oOpenXMLHistoryToolStripButton";
            this.m_oOpenXMLHistoryToolStripButton.Click += new System.EventHandler(this.m_oOpenConfigurationDirectory_Click);
            this.m_oOpenXMLHistoryToolStripButton.MouseLeave += new System.EventHandler(this.m_oOpenConfiDirectoryToolStripButton_MouseLeave);
            this.m_oOpenXMLHistoryToolStripButton.MouseHover += new System.EventHandler(this.m_oOpenConfiDirectoryToolStripButton_MouseHover);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // m_oExportToPDFToolStripButton
            // 
            this.m_oExportToPDFToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.m_oExportToPDFToolStripButton, "m_oExportToPDFToolStripButton");
            this.m_oExportToPDFToolStripButton.Name = "m_oExportToPDFToolStripButton";
            this.m_oExportToPDFToolStripButton.Click += new System.EventHandler(this.m_oOpenConfigurationDirectory_Click);
            this.m_oExportToPDFToolStripButton.MouseLeave += new System.EventHandler(this.m_oOpenConfiDirectoryToolStripButton_MouseLeave);
            this.m_oExportToPDFToolStripButton.MouseHover += new System.EventHandler(this.m_oOpenConfiDirectoryToolStripButton_MouseHover);
            // 
            // m_oExportToCSVToolStripButton
            // 
            this.m_oExportToCSVToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.m_oExportToCSVToolStripButton, "m_oExportToCSVToolStripButton");
            this.m_oExportToCSVToolStripButton.Name = "m_oExportToCSVToolStripButton";
            this.m_oExportToCSVToolStripButton.Click += new System.EventHandler(this.m_oOpenConfigurationDirectory_Click);
            this.m_oExportToCSVToolStripButton.MouseLeave += new System.EventHandler(this.m_oOpenConfiDirectoryToolStripButton_MouseLeave);
            this.m_oExportToCSVToolStripButton.MouseHover += new System.EventHandler(this.m_oOpenConfiDirectoryToolStripButton_MouseHover);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            // 
            // m_oPanelOverviewToolStripButton
            // 
            this.m_oPanelOverviewToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.m_oPanelOverviewToolStripButton, "m_oPanelOverviewToolStripButton");
            this.m_oPanelOverviewToolStripButton.Name = "m_oPanelOverviewToolStripButton";
            this.m_oPanelOverviewToolStripButton.Click += new System.EventHandler(this.m_oOpenConfigurationDirectory_Click);
            this.m_oPanelOverviewToolStripButton.MouseLeave += new System.EventHandler(this.m_oOpenConfiDirectoryToolStripButton_MouseLeave);
            this.m_oPanelOverviewToolStripButton.MouseHover += new System.EventHandler(this.m_oOpenConfiDirectoryToolStripButton_MouseHover);
            // 
            // m_oPreferencesToolStripButton
            // 
            this.m_oPreferencesToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.m_oPreferencesToolStripButton, "m_oPreferencesToolStripButton");
            this.m_oPreferencesToolStripButton.Name = "m_oPreferencesToolStripButton";
            this.m_oPreferencesToolStripButton.Tag = "Perferences";
            this.m_oPreferencesToolStripButton.Click += new System.EventHandler(this.m_oOpenConfigurationDirectory_Click);
            this.m_oPreferencesToolStripButton.MouseLeave += new System.EventHandler(this.m_oOpenConfiDirectoryToolStripButton_MouseLeave);
            this.m_oPreferencesToolStripButton.MouseHover += new System.EventHandler(this.m_oOpenConfiDirectoryToolStripButton_MouseHover);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            resources.ApplyResources(this.toolStripSeparator5, "toolStripSeparator5");
            // 
            // m_oStopOperationToolStripButton
            // 
            this.m_oStopOperationToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.m_oStopOperationToolStripButton, "m_oStopOperationToolStripButton");
            this.m_oStopOperationToolStripButton.Name = "m_oStopOperationToolStripButton";
            this.m_oStopOperationToolStripButton.Click += new System.EventHandler(this.m_oStopOperationToolStripButton_Click);
            this.m_oStopOperationToolStripButton.MouseLeave += new System.EventHandler(this.m_oOpenConfiDirectoryToolStripButton_MouseLeave);
            this.m_oStopOperationToolStripButton.MouseHover += new System.EventHandler(this.m_oOpenConfiDirectoryToolStripButton_MouseHover);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            resources.ApplyResources(this.toolStripSeparator6, "toolStripSeparator6");
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            resources.ApplyResources(this.toolStripSeparator7, "toolStripSeparator7");
            // 
            // m_oHistoryImageList
            // 
            this.m_oHistoryImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("m_oHistoryImageList.ImageStream")));
            this.m_oHistoryImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.m_oHistoryImageList.Images.SetKeyName(0, "Folder.png");
            this.m_oHistoryImageList.Images.SetKeyName(1, "Window.png");
            this.m_oHistoryImageList.Images.SetKeyName(2, "SaveRed.png");
            this.m_oHistoryImageList.Images.SetKeyName(3, "SaveGreen.png");
            this.m_oHistoryImageList.Images.SetKeyName(4, "TVSZ.ico");
            this.m_oHistoryImageList.Images.SetKeyName(5, "Settings.png");
            this.m_oHistoryImageList.Images.SetKeyName(6, "stop.png");
            this.m_oHistoryImageList.Images.SetKeyName(7, "filter.png");
            this.m_oHistoryImageList.Images.SetKeyName(8, "RedemSZ.ico");
            this.m_oHistoryImageList.Images.SetKeyName(9, "Arrow-Left.ico");
            this.m_oHistoryImageList.Images.SetKeyName(10, "Arrow-Right.ico");
            this.m_oHistoryImageList.Images.SetKeyName(11, "find.png");
            this.m_oHistoryImageList.Images.SetKeyName(12, "SpybotSZ.png");
            this.m_oHistoryImageList.Images.SetKeyName(13, "arrow left.png");
            this.m_oHistoryImageList.Images.SetKeyName(14, "arrow right.png");
            this.m_oHistoryImageList.Images.SetKeyName(15, "PhotoshopSZ.png");
            this.m_oHistoryImageList.Images.SetKeyName(16, "user-male.png");
            this.m_oHistoryImageList.Images.SetKeyName(17, "page_next.png");
            this.m_oHistoryImageList.Images.SetKeyName(18, "page_previous.png");
            // 
            // m_oFolderBrowser
            // 
            resources.ApplyResources(this.m_oFolderBrowser, "m_oFolderBrowser");
            this.m_oFolderBrowser.ShowNewFolderButton = false;
            // 
            // m_oOpenFileDialog
            // 
            resources.ApplyResources(this.m_oOpenFileDialog, "m_oOpenFileDialog");
            // 
            // backgroundWorker1
            // 
            this.backgroundWorker1.WorkerReportsProgress = true;
            this.backgroundWorker1.WorkerSupportsCancellation = true;
            this.backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker1_DoWork);
            this.backgroundWorker1.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorker1_ProgressChanged);
            this.backgroundWorker1.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker1_RunWorkerCompleted);
            // 
            // m_oCustomToolTip
            // 
            this.m_oCustomToolTip.Items.Add(((Ixdalin.HistoryViewer.ControlLibrary.CustomToolTip.CustomToolTipItem)(resources.GetObject("m_oCustomToolTip.Items"))));
            this.m_oCustomToolTip.Items.Add(((Ixdalin.HistoryViewer.ControlLibrary.CustomToolTip.CustomToolTipItem)(resources.GetObject("m_oCustomToolTip.Items1"))));
            this.m_oCustomToolTip.Items.Add(((Ixdalin.HistoryViewer.ControlLibrary.CustomToolTip.CustomToolTipItem)(resources.GetObject("m_oCustomToolTip.Items2"))));
            this.m_oCustomToolTip.Items.Add(((Ixdalin.HistoryViewer.ControlLibrary.CustomToolTip.CustomToolTipItem)(resources.GetObject("m_oCustomToolTip.Items3"))));
            this.m_oCustomToolTip.Items.Add(((Ixdalin.HistoryViewer.ControlLibrary.CustomToolTip.CustomToolTipItem)(resources.GetObject("m_oCustomToolTip.Items4"))));
            this.m_oCustomToolTip.Items.Add(((Ixdalin.HistoryViewer.ControlLibrary.CustomToolTip.CustomToolTipItem)(resources.GetObject("m_oCustomToolTip.Items5"))));
            this.m_oCustomToolTip.Items.Add(((Ixdalin.HistoryViewer.ControlLibrary.CustomToolTip.CustomToolTipItem)(resources.GetObject("m_oCustomToolTip.Items6"))));
            this.m_oCustomToolTip.Items.Add(((Ixdalin.HistoryViewer.ControlLibrary.CustomToolTip.CustomToolTipItem)(resources.GetObject("m_oCustomToolTip.Items7"))));
            this.m_oCustomToolTip.Items.Add(((Ixdalin.HistoryViewer.ControlLibrary.CustomToolTip.CustomToolTipItem)(resources.GetObject("m_oCustomToolTip.Items8"))));
            this.m_oCustomToolTip.Items.Add(((Ixdalin.HistoryViewer.ControlLibrary.CustomToolTip.CustomToolTipItem)(resources.GetObject("m_oCustomToolTip.Items9"))));
            this.m_oCustomToolTip.Items.Add(((Ixdalin.HistoryViewer.ControlLibrary.CustomToolTip.CustomToolTipItem)(resources.GetObject("m_oCustomToolTip.Items10"))));
            this.m_oCustomToolTip.Items.Add(((Ixdalin.HistoryViewer.ControlLibrary.CustomToolTip.CustomToolTipItem)(resources.GetObject("m_oCustomToolTip.Items11"))));
            this.m_oCustomToolTip.Items.Add(((Ixdalin.HistoryViewer.ControlLibrary.CustomToolTip.CustomToolTipItem)(resources.GetObject("m_oCustomToolTip.Items12"))));
            this.m_oCustomToolTip.Items.Add(((Ixdalin.HistoryViewer.ControlLibrary.CustomToolTip.CustomToolTipItem)(resources.GetObject("m_oCustomToolTip.Items13"))));
            this.m_oCustomToolTip.Items.Add(((Ixdalin.HistoryViewer.ControlLibrary.CustomToolTip.CustomToolTipItem)(resources.GetObject("m_oCustomToolTip.Items14"))));
            this.m_oCustomToolTip.Items.Add(((Ixdalin.HistoryViewer.ControlLibrary.CustomToolTip.CustomToolTipItem)(resources.GetObject("m_oCustomToolTip.Items15"))));
            this.m_oCustomToolTip.OwnerDraw = true;
            this.m_oCustomToolTip.ShowAlways = true;
            this.m_oCustomToolTip.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            // 
            // m_oSortBackgroundWorker
            // 
            this.m_oSortBackgroundWorker.WorkerReportsProgress = true;
            this.m_oSortBackgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.m_oSortBackgroundWorker_DoWork);
            this.m_oSortBackgroundWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.m_oSortBackgroundWorker_ProgressChanged);
            this.m_oSortBackgroundWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.m_oSortBackgroundWorker_RunWorkerCompleted);
            // 
            // m_oSortBw
            // 
            this.m_oSortBw.WorkerReportsProgress = true;
            this.m_oSortBw.DoWork += new System.ComponentModel.DoWorkEventHandler(this.m_oSortBw_DoWork);
            this.m_oSortBw.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.m_oSortBw_ProgressChanged);
            this.m_oSortBw.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.m_oSortBw_RunWorkerCompleted);
            // 
            // springLabel1
            // 
            resources.ApplyResources(this.springLabel1, "springLabel1");
            this.springLabel1.Margin = new System.Windows.Forms.Padding(10, 3, 2, 2);
            this.springLabel1.Name = "springLabel1";
            this.springLabel1.Spring = true;
            // 
            // springLabel2
            // 
            this.springLabel2.Name = "springLabel2";
            resources.ApplyResources(this.springLabel2, "springLabel2");
            this.springLabel2.Spring = true;
            // 
            // MainFormHistoryViewer
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_oToolStripContainer);
            this.KeyPreview = true;
            this.MainMenuStrip = this.m_oMenuStrip;
            this.Name = "MainFormHistoryViewer";
            m_oCustomToolTip.SetShowCustomToolTip(this, false);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainFormHistoryViewer_FormClosing);
            this.Load += new System.EventHandler(this.MainFormHistoryViewer_Load);
            this.Resize += new System.EventHandler(this.MainFormHistoryViewer_Resize);
            this.m_oToolStripContainer.ContentPanel.ResumeLayout(false);
            this.m_oToolStripContainer.ContentPanel.PerformLayout();
            this.m_oToolStripContainer.TopToolStripPanel.ResumeLayout(false);
            this.m_oToolStripContainer.TopToolStripPanel.PerformLayout();
            this.m_oToolStripContainer.ResumeLayout(false);
            this.m_oToolStripContainer.PerformLayout();
            this.m_oToolBarContextMenu.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_oDataGridView)).EndInit();
            this.m_oGridviewContextMenu.ResumeLayout(false);
            this.m_oFindToolStrip.ResumeLayout(false);
            this.m_oFindToolStrip.PerformLayout();
            this.m_oFilterToolStrip.ResumeLayout(false);
            this.m_oFilterToolStrip.PerformLayout();
            this.m_oMenuStrip.ResumeLayout(false);
            this.m_oMenuStrip.PerformLayout();
            this.m_oStandardToolStrip.ResumeLayout(false);
            this.m_oStandardToolStrip.PerformLayout();
            this.ResumeLayout(false);
		}
	}
}
