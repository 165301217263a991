/*
 * Provides a dialog for picking several devices from a tree built under one LSN module node and
 * editing their shared properties together in a grid. Checking a tree node adds one row to an
 * in-memory DataTable, filled from that node's properties, and then checks its children so their
 * rows are added too. Unchecking removes the row and unchecks the children the same way. Grid
 * columns whose cells are empty in every row are hidden and kept in m_oRemovedColumns until a
 * value appears again. Right-clicking a cell or header builds a context menu of enum values that
 * writes into one row or all rows. OK writes only rows left in the Modified state back to their
 * nodes; Cancel just closes.
 */
namespace BRATEZA.PanelConfig.ConfigControl
{
	/// <summary>
	/// Summary description for MultipleConfiguration.
	/// </summary>
	public class CMultipleConfiguration : BRATEZA.PanelConfig.Common.CGeneralForm
	{
		#region Declarations

		private System.Windows.Forms.GroupBox m_ogrp_Properties;
		private System.Windows.Forms.GroupBox m_ogrp_Description;
		private System.Windows.Forms.TextBox m_otxt_Description;
		private System.Windows.Forms.Button m_obtn_Cancel;
		private System.Windows.Forms.Button m_obtn_Ok;
		/// <summary>
		/// Grid bound to m_odataView; its single table style maps grid columns to table columns by
		/// MappingName, not by position.
		/// </summary>
		private BRATEZA.UTIL.CRPSGridView m_oDataGrid;
		private System.Windows.Forms.GroupBox m_ogrp_Treeview;
		private System.Windows.Forms.TreeView m_otv_LSNTreeView;
		/// <summary>
		/// Root node whose sub-nodes fill the tree. Only the constructor taking an element sets it,
		/// and Load reads it, so that constructor is the one that prepares the form for display.
		/// </summary>
		private BRATEZA.PanelConfig.MagicPanelDataObjects.CTreeNodeLSNModule m_oCurrentLSNModule;
		private BRATEZA.PanelConfig.Common.CEnumsTranslater m_oEnumTrans;
		/// <summary>
		/// Used by SetLsnNACProperty to compare a cell value with the display text of NT_OPTIC,
		/// NT_MIXED and NT_ACOUSTIC.
		/// </summary>
		private Ixdalin.BT.RPS.Domain.ISiTypeTranslator m_oEnumList;
		private BRATEZA.PanelConfig.MagicPanelDependency.CMagicPanelSpecificHelperClass m_oSpecificHelperClass;
		/// <summary>
		/// Hidden grid column styles, keyed by the ordinal of their DataTable column, so
		/// UpdateColumnsToDataGrid can put the same style object back when that column gets a
		/// value.
		/// </summary>
		private System.Collections.SortedList m_oRemovedColumns;
		/// <summary>
		/// Created in Load and used by ResizeColumn, so columns can be resized only after Load has
		/// run.
		/// </summary>
		private System.Drawing.Graphics m_oGraphics;
		private System.Data.DataSet m_odataSet;
		/// <summary>
		/// One row per checked device: 23 property columns whose names are compared with node
		/// property names, plus "Nodes" and "Element".
		/// </summary>
		private System.Data.DataTable m_oPropertyTable;
		private System.Data.DataColumn bypassable;
		private System.Data.DataColumn blockable;
		private System.Data.DataColumn silenceable;
		private System.Data.DataColumn drillable;
		private System.Data.DataColumn standbyLEDblinking;
		private System.Data.DataColumn supervised;
		private System.Data.DataColumn LEDpresent1;
		private System.Data.DataColumn logicSens;
		private System.Data.DataColumn airflowFaultDelay;
		private System.Data.DataColumn fanVoltage;
		private System.Data.DataColumn alarmDelay;
		private System.Data.DataColumn thresholdAirFlow;
		private System.Data.DataColumn nacType;
		private System.Data.DataColumn LEDpresent2;
		private System.Data.DataColumn drillPattern;
		private System.Data.DataColumn drillVolume;
		private System.Data.DataColumn testActivationPattern;
		private System.Data.DataColumn testActivationVolume;
		private System.Data.DataColumn synProtocol;
		private System.Data.DataColumn restPosition;
		private System.Data.DataColumn feedbackVariant;
		private System.Data.DataColumn Sensitivity1;
		private System.Data.DataColumn Sensitivity2;
		/// <summary>
		/// Holds the configuration node object itself. Unchecking and writing back find a row's
		/// node through this column, matching by reference.
		/// </summary>
		private System.Data.DataColumn m_oNodeColumn;
		/// <summary>
		/// The view forbids edit, add and delete, so the grid cannot be typed into. Values change
		/// only through the context menu handlers, which write to the table directly.
		/// </summary>
		private System.Data.DataView m_odataView;
		/// <summary>
		/// Styles are removed from and re-added to this table style at runtime, so a grid column's
		/// position need not equal its table ordinal; GetDataTableIndex converts between them.
		/// </summary>
		private System.Windows.Forms.DataGridTableStyle m_oTableStyle;
		private System.Windows.Forms.DataGridBoolColumn m_oBypassableDGColumn;
		private System.Windows.Forms.DataGridBoolColumn m_oBlockableDGColumn;
		private System.Windows.Forms.DataGridBoolColumn m_oSilenceableDGColumn;
		private System.Windows.Forms.DataGridBoolColumn m_oDrillableDGColumn;
		private System.Windows.Forms.DataGridBoolColumn m_oStandbyLEDDGColumn;
		private System.Windows.Forms.DataGridBoolColumn m_oSupervisedDGColumn;
		private System.Windows.Forms.DataGridBoolColumn m_oLEDpresent1DGColumn;
		private System.Windows.Forms.DataGridTextBoxColumn m_oLogicSensDGColumn;
		private System.Windows.Forms.DataGridTextBoxColumn m_oFanVoltageDGColumn;
		private System.Windows.Forms.DataGridTextBoxColumn m_oAlarmDelayDGColumn;
		private System.Windows.Forms.DataGridTextBoxColumn m_oNacTypeDGColumn;
		private System.Windows.Forms.DataGridTextBoxColumn m_oLEDpresent2DGColumn;
		private System.Windows.Forms.DataGridTextBoxColumn m_oDrillPatternDGColumn;
		private System.Windows.Forms.DataGridTextBoxColumn m_oDrillVolumeDGColumn;
		private System.Windows.Forms.DataGridTextBoxColumn m_oTestActivationPatternDGColumn;
		private System.Windows.Forms.DataGridTextBoxColumn m_oTestActivationVolumeDGColumn;
		private System.Windows.Forms.DataGridTextBoxColumn m_oSynProtocolDGColumn;
		private System.Windows.Forms.DataGridTextBoxColumn m_oRestProtocolDGColumn;
		private System.Windows.Forms.DataGridTextBoxColumn m_oFeedbackVariantDGColumn;
		private System.Windows.Forms.DataGridTextBoxColumn m_oSensitivity1DGColumn;
		private System.Windows.Forms.DataGridTextBoxColumn m_oSensitivity2DGColumn;
		private System.Windows.Forms.DataGridTextBoxColumn m_oAirflowFaultDelayDGColumn;
		private System.Windows.Forms.DataGridTextBoxColumn m_oThresholdAirFlowDGColumn;
		private System.Windows.Forms.DataGridTextBoxColumn m_oDisplayNameDGColumn;
		private System.Data.DataColumn m_oNodeNamesColumn;
		private System.ComponentModel.Container components = null;

		#endregion Declarations

		#region Constructor, Destructors
		public CMultipleConfiguration()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		public CMultipleConfiguration(BRATEZA.PanelConfig.Common.IEnvironment oEnv, BRATEZA.PanelConfig.Common.IConfigurationNode oElement) : base(oEnv)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			m_oEnumTrans = new BRATEZA.PanelConfig.Common.CEnumsTranslater(m_oEnv);

			// Translator for enum display values, fetched from the environment object store.
			m_oEnumList = (Ixdalin.BT.RPS.Domain.ISiTypeTranslator)(m_oEnv.GetObject(BRATEZA.PanelConfig.Common.CEnvironmentClassKeys.SiTypes));
			m_oRemovedColumns = new System.Collections.SortedList();
			BRATEZA.PanelConfig.Common.IConfigurationNode configNode;
			configNode = oElement;
			// When the element passed in is not an LSN module node, the base-class helper looks up
			// the "LSNMODULES" node for it. The cast below expects that lookup to return a
			// CTreeNodeLSNModule.
			if(!(configNode is BRATEZA.PanelConfig.MagicPanelDataObjects.CTreeNodeLSNModule))
				configNode = m_oHelperClass.SetSelectedPPTypeNode(oElement, "LSNMODULES", true);
			m_oSpecificHelperClass = BRATEZA.PanelConfig.MagicPanelDependency.CMagicPanelSpecificHelperClass.Instance;
			m_oCurrentLSNModule = ((BRATEZA.PanelConfig.MagicPanelDataObjects.CTreeNodeLSNModule)configNode);
			
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}


		#endregion Constructor, Destructors

		#region Methods

		/// <summary>
		/// Most sizes, positions and texts are read from the form's resources, and the header texts
		/// set here are replaced in InitializeDtatagriid. The bindings matter: grid to m_odataView
		/// to m_oPropertyTable, and the style's MappingName "PropertyDataTable" equals the table
		/// name so the style applies. Each grid column's MappingName, also read from resources,
		/// must equal a table column name for GetDataTableIndex and the write-back to find it.
		/// </summary>
		private void InitializeComponent()
    	{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(CMultipleConfiguration));
			this.m_otv_LSNTreeView = new System.Windows.Forms.TreeView();
			this.m_ogrp_Properties = new System.Windows.Forms.GroupBox();
			this.m_oDataGrid = new BRATEZA.UTIL.CRPSGridView();
			this.m_odataView = new System.Data.DataView();
			this.m_oPropertyTable = new System.Data.DataTable();
			this.bypassable = new System.Data.DataColumn();
			this.blockable = new System.Data.DataColumn();
			this.silenceable = new System.Data.DataColumn();
			this.drillable = new System.Data.DataColumn();
			this.standbyLEDblinking = new System.Data.DataColumn();
			this.supervised = new System.Data.DataColumn();
			this.LEDpresent1 = new System.Data.DataColumn();
			this.logicSens = new System.Data.DataColumn();
			this.airflowFaultDelay = new System.Data.DataColumn();
			this.fanVoltage = new System.Data.DataColumn();
			this.alarmDelay = new System.Data.DataColumn();
			this.thresholdAirFlow = new System.Data.DataColumn();
			this.nacType = new System.Data.DataColumn();
			this.LEDpresent2 = new System.Data.DataColumn();
			this.drillPattern = new System.Data.DataColumn();
			this.drillVolume = new System.Data.DataColumn();
			this.testActivationPattern = new System.Data.DataColumn();
			this.testActivationVolume = new System.Data.DataColumn();
			this.synProtocol = new System.Data.DataColumn();
			this.restPosition = new System.Data.DataColumn();
			this.feedbackVariant = new System.Data.DataColumn();
			this.Sensitivity1 = new System.Data.DataColumn();
			this.Sensitivity2 = new System.Data.DataColumn();
			this.m_oNodeColumn = new System.Data.DataColumn();
			this.m_oNodeNamesColumn = new System.Data.DataColumn();
			this.m_oTableStyle = new System.Windows.Forms.DataGridTableStyle();
			this.m_oDisplayNameDGColumn = new System.Windows.Forms.DataGridTextBoxColumn();
			this.m_oBypassableDGColumn = new System.Windows.Forms.DataGridBoolColumn();
			this.m_oBlockableDGColumn = new System.Windows.Forms.DataGridBoolColumn();
			this.m_oSilenceableDGColumn = new System.Windows.Forms.DataGridBoolColumn();
			this.m_oDrillableDGColumn = new System.Windows.Forms.DataGridBoolColumn();
			this.m_oStandbyLEDDGColumn = new System.Windows.Forms.DataGridBoolColumn();
			this.m_oSupervisedDGColumn = new System.Windows.Forms.DataGridBoolColumn();
			this.m_oLEDpresent1DGColumn = new System.Windows.Forms.DataGridBoolColumn();
			this.m_oLogicSensDGColumn = new System.Windows.Forms.DataGridTextBoxColumn();
			this.m_oAirflowFaultDelayDGColumn = new System.Windows.Forms.DataGridTextBoxColumn();
			this.m_oFanVoltageDGColumn = new System.Windows.Forms.DataGridTextBoxColumn();
			this.m_oAlarmDelayDGColumn = new System.Windows.Forms.DataGridTextBoxColumn();
			this.m_oThresholdAirFlowDGColumn = new System.Windows.Forms.DataGridTextBoxColumn();
			this.m_oNacTypeDGColumn = new System.Windows.Forms.DataGridTextBoxColumn();
			this.m_oLEDpresent2DGColumn = new System.Windows.Forms.DataGridTextBoxColumn();
			this.m_oDrillPatternDGColumn = new System.Windows.Forms.DataGridTextBoxColumn();
			this.m_oDrillVolumeDGColumn = new System.Windows.Forms.DataGridTextBoxColumn();
			this.m_oTestActivationPatternDGColumn = new System.Windows.Forms.DataGridTextBoxColumn();
			this.m_oTestActivationVolumeDGColumn = new System.Windows.Forms.DataGridTextBoxColumn();
			this.m_oSynProtocolDGColumn = new System.Windows.Forms.DataGridTextBoxColumn();
			this.m_oRestProtocolDGColumn = new System.Windows.Forms.DataGridTextBoxColumn();
			this.m_oFeedbackVariantDGColumn = new System.Windows.Forms.DataGridTextBoxColumn();
			this.m_oSensitivity1DGColumn = new System.Windows.Forms.DataGridTextBoxColumn();
			this.m_oSensitivity2DGColumn = new System.Windows.Forms.DataGridTextBoxColumn();
			this.m_ogrp_Description = new System.Windows.Forms.GroupBox();
			this.m_otxt_Description = new System.Windows.Forms.TextBox();
			this.m_obtn_Cancel = new System.Windows.Forms.Button();
			this.m_obtn_Ok = new System.Windows.Forms.Button();
			this.m_ogrp_Treeview = new System.Windows.Forms.GroupBox();
			this.m_odataSet = new System.Data.DataSet();
			this.m_ogrp_Properties.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.m_oDataGrid)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.m_odataView)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.m_oPropertyTable)).BeginInit();
			this.m_ogrp_Description.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.m_odataSet)).BeginInit();
			this.SuspendLayout();
			// 
			// m_otv_LSNTreeView
			// 
			this.m_otv_LSNTreeView.AccessibleDescription = resources.GetString("m_otv_LSNTreeView.AccessibleDescription");
			this.m_otv_LSNTreeView.AccessibleName = resources.GetString("m_otv_LSNTreeView.AccessibleName");
			this.m_otv_LSNTreeView.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_otv_LSNTreeView.Anchor")));
			this.m_otv_LSNTreeView.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_otv_LSNTreeView.BackgroundImage")));
			this.m_otv_LSNTreeView.CheckBoxes = true;
			this.m_otv_LSNTreeView.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_otv_LSNTreeView.Dock")));
			this.m_otv_LSNTreeView.Enabled = ((bool)(resources.GetObject("m_otv_LSNTreeView.Enabled")));
			this.m_otv_LSNTreeView.Font = ((System.Drawing.Font)(resources.GetObject("m_otv_LSNTreeView.Font")));
			this.m_otv_LSNTreeView.ImageIndex = ((int)(resources.GetObject("m_otv_LSNTreeView.ImageIndex")));
			this.m_otv_LSNTreeView.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_otv_LSNTreeView.ImeMode")));
			this.m_otv_LSNTreeView.Indent = ((int)(resources.GetObject("m_otv_LSNTreeView.Indent")));
			this.m_otv_LSNTreeView.ItemHeight = ((int)(resources.GetObject("m_otv_LSNTreeView.ItemHeight")));
			this.m_otv_LSNTreeView.Location = ((System.Drawing.Point)(resources.GetObject("m_otv_LSNTreeView.Location")));
			this.m_otv_LSNTreeView.Name = "m_otv_LSNTreeView";
			this.m_otv_LSNTreeView.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_otv_LSNTreeView.RightToLeft")));
			this.m_otv_LSNTreeView.SelectedImageIndex = ((int)(resources.GetObject("m_otv_LSNTreeView.SelectedImageIndex")));
			this.m_otv_LSNTreeView.Size = ((System.Drawing.Size)(resources.GetObject("m_otv_LSNTreeView.Size")));
			this.m_otv_LSNTreeView.TabIndex = ((int)(resources.GetObject("m_otv_LSNTreeView.TabIndex")));
			this.m_otv_LSNTreeView.Text = resources.GetString("m_otv_LSNTreeView.Text");
			this.m_otv_LSNTreeView.Visible = ((bool)(resources.GetObject("m_otv_LSNTreeView.Visible")));
			this.m_otv_LSNTreeView.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.m_otv_LSNTreeView_AfterCheck);
			// 
			// m_ogrp_Properties
			// 
			this.m_ogrp_Properties.AccessibleDescription = resources.GetString("m_ogrp_Properties.AccessibleDescription");
			this.m_ogrp_Properties.AccessibleName = resources.GetString("m_ogrp_Properties.AccessibleName");
			this.m_ogrp_Properties.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_ogrp_Properties.Anchor")));
			this.m_ogrp_Properties.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_ogrp_Properties.BackgroundImage")));
			this.m_ogrp_Properties.Controls.Add(this.m_oDataGrid);
			this.m_ogrp_Properties.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_ogrp_Properties.Dock")));
			this.m_ogrp_Properties.Enabled = ((bool)(resources.GetObject("m_ogrp_Properties.Enabled")));
			this.m_ogrp_Properties.Font = ((System.Drawing.Font)(resources.GetObject("m_ogrp_Properties.Font")));
			this.m_ogrp_Properties.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_ogrp_Properties.ImeMode")));
			this.m_ogrp_Properties.Location = ((System.Drawing.Point)(resources.GetObject("m_ogrp_Properties.Location")));
			this.m_ogrp_Properties.Name = "m_ogrp_Properties";
			this.m_ogrp_Properties.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_ogrp_Properties.RightToLeft")));
			this.m_ogrp_Properties.Size = ((System.Drawing.Size)(resources.GetObject("m_ogrp_Properties.Size")));
			this.m_ogrp_Properties.TabIndex = ((int)(resources.GetObject("m_ogrp_Properties.TabIndex")));
			this.m_ogrp_Properties.TabStop = false;
			this.m_ogrp_Properties.Text = resources.GetString("m_ogrp_Properties.Text");
			this.m_ogrp_Properties.Visible = ((bool)(resources.GetObject("m_ogrp_Properties.Visible")));
			// 
			// m_oDataGrid
			// 
			this.m_oDataGrid.AccessibleDescription = resources.GetString("m_oDataGrid.AccessibleDescription");
			this.m_oDataGrid.AccessibleName = resources.GetString("m_oDataGrid.AccessibleName");
			this.m_oDataGrid.AllowSorting = false;
			this.m_oDataGrid.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_oDataGrid.Anchor")));
			this.m_oDataGrid.BackgroundColor = System.Drawing.SystemColors.Window;
			this.m_oDataGrid.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_oDataGrid.BackgroundImage")));
			this.m_oDataGrid.CaptionFont = ((System.Drawing.Font)(resources.GetObject("m_oDataGrid.CaptionFont")));
			this.m_oDataGrid.CaptionText = resources.GetString("m_oDataGrid.CaptionText");
			this.m_oDataGrid.CaptionVisible = false;
			this.m_oDataGrid.DataMember = "";
			this.m_oDataGrid.DataSource = this.m_odataView;
			this.m_oDataGrid.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_oDataGrid.Dock")));
			this.m_oDataGrid.DoubleClickPerformed = false;
			this.m_oDataGrid.Enabled = ((bool)(resources.GetObject("m_oDataGrid.Enabled")));
			this.m_oDataGrid.Font = ((System.Drawing.Font)(resources.GetObject("m_oDataGrid.Font")));
			this.m_oDataGrid.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.m_oDataGrid.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_oDataGrid.ImeMode")));
			this.m_oDataGrid.Location = ((System.Drawing.Point)(resources.GetObject("m_oDataGrid.Location")));
			this.m_oDataGrid.Name = "m_oDataGrid";
			this.m_oDataGrid.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_oDataGrid.RightToLeft")));
			this.m_oDataGrid.RowSelectionLogicEnabled = true;
			this.m_oDataGrid.SelectFullRow = true;
			this.m_oDataGrid.Size = ((System.Drawing.Size)(resources.GetObject("m_oDataGrid.Size")));
			this.m_oDataGrid.TabIndex = ((int)(resources.GetObject("m_oDataGrid.TabIndex")));
			this.m_oDataGrid.TableStyles.AddRange(new System.Windows.Forms.DataGridTableStyle[] {
																									this.m_oTableStyle});
			this.m_oDataGrid.Visible = ((bool)(resources.GetObject("m_oDataGrid.Visible")));
			this.m_oDataGrid.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_oDataGrid_MouseDown);
			// 
			// m_odataView
			// 
			this.m_odataView.AllowDelete = false;
			this.m_odataView.AllowEdit = false;
			this.m_odataView.AllowNew = false;
			this.m_odataView.Table = this.m_oPropertyTable;
			// 
			// m_oPropertyTable
			// 
			this.m_oPropertyTable.Columns.AddRange(new System.Data.DataColumn[] {
																					this.bypassable,
																					this.blockable,
																					this.silenceable,
																					this.drillable,
																					this.standbyLEDblinking,
																					this.supervised,
																					this.LEDpresent1,
																					this.logicSens,
																					this.airflowFaultDelay,
																					this.fanVoltage,
																					this.alarmDelay,
																					this.thresholdAirFlow,
																					this.nacType,
																					this.LEDpresent2,
																					this.drillPattern,
																					this.drillVolume,
																					this.testActivationPattern,
																					this.testActivationVolume,
																					this.synProtocol,
																					this.restPosition,
																					this.feedbackVariant,
																					this.Sensitivity1,
																					this.Sensitivity2,
																					this.m_oNodeColumn,
																					this.m_oNodeNamesColumn});
			this.m_oPropertyTable.TableName = "PropertyDataTable";
			// 
			// bypassable
			// 
			this.bypassable.ColumnName = "bypassable";
			this.bypassable.DataType = typeof(bool);
			// 
			// blockable
			// 
			this.blockable.ColumnName = "blockable";
			this.blockable.DataType = typeof(bool);
			// 
			// silenceable
			// 
			this.silenceable.ColumnName = "silenceable";
			this.silenceable.DataType = typeof(bool);
			// 
			// drillable
			// 
			this.drillable.ColumnName = "drillable";
			this.drillable.DataType = typeof(bool);
			// 
			// standbyLEDblinking
			// 
			this.standbyLEDblinking.ColumnName = "standbyLEDblinking";
			this.standbyLEDblinking.DataType = typeof(bool);
			// 
			// supervised
			// 
			this.supervised.ColumnName = "supervised";
			this.supervised.DataType = typeof(bool);
			// 
			// LEDpresent1
			// 
			this.LEDpresent1.ColumnName = "LEDpresent1";
			this.LEDpresent1.DataType = typeof(bool);
			// 
			// logicSens
			// 
			this.logicSens.ColumnName = "logicSens";
			// 
			// airflowFaultDelay
			// 
			this.airflowFaultDelay.ColumnName = "airflowFaultDelay";
			// 
			// fanVoltage
			// 
			this.fanVoltage.ColumnName = "fanVoltage";
			// 
			// alarmDelay
			// 
			this.alarmDelay.ColumnName = "alarmDelay";
			// 
			// thresholdAirFlow
			// 
			this.thresholdAirFlow.ColumnName = "thresholdAirFlow";
			// 
			// nacType
			// 
			this.nacType.ColumnName = "nacType";
			// 
			// LEDpresent2
			// 
			this.LEDpresent2.ColumnName = "LEDpresent2";
			// 
			// drillPattern
			// 
			this.drillPattern.ColumnName = "drillPattern";
			// 
			// drillVolume
			// 
			this.drillVolume.ColumnName = "drillVolume";
			// 
			// testActivationPattern
			// 
			this.testActivationPattern.ColumnName = "testActivationPattern";
			// 
			// testActivationVolume
			// 
			this.testActivationVolume.ColumnName = "testActivationVolume";
			// 
			// synProtocol
			// 
			this.synProtocol.ColumnName = "synProtocol";
			// 
			// restPosition
			// 
			this.restPosition.ColumnName = "restPosition";
			// 
			// feedbackVariant
			// 
			this.feedbackVariant.ColumnName = "feedbackVariant";
			// 
			// Sensitivity1
			// 
			this.Sensitivity1.ColumnName = "sensitivity1";
			// 
			// Sensitivity2
			// 
			this.Sensitivity2.ColumnName = "sensitivity2";
			// 
			// m_oNodeColumn
			// 
			this.m_oNodeColumn.ColumnMapping = System.Data.MappingType.Hidden;
			this.m_oNodeColumn.ColumnName = "Nodes";
			this.m_oNodeColumn.DataType = typeof(object);
			// 
			// m_oNodeNamesColumn
			// 
			this.m_oNodeNamesColumn.ColumnName = "Element";
			// 
			// m_oTableStyle
			// 
			this.m_oTableStyle.AllowSorting = false;
			this.m_oTableStyle.DataGrid = this.m_oDataGrid;
			this.m_oTableStyle.GridColumnStyles.AddRange(new System.Windows.Forms.DataGridColumnStyle[] {
																											 this.m_oDisplayNameDGColumn,
																											 this.m_oBypassableDGColumn,
																											 this.m_oBlockableDGColumn,
																											 this.m_oSilenceableDGColumn,
																											 this.m_oDrillableDGColumn,
																											 this.m_oStandbyLEDDGColumn,
																											 this.m_oSupervisedDGColumn,
																											 this.m_oLEDpresent1DGColumn,
																											 this.m_oLogicSensDGColumn,
																											 this.m_oAirflowFaultDelayDGColumn,
																											 this.m_oFanVoltageDGColumn,
																											 this.m_oAlarmDelayDGColumn,
																											 this.m_oThresholdAirFlowDGColumn,
																											 this.m_oNacTypeDGColumn,
																											 this.m_oLEDpresent2DGColumn,
																											 this.m_oDrillPatternDGColumn,
																											 this.m_oDrillVolumeDGColumn,
																											 this.m_oTestActivationPatternDGColumn,
																											 this.m_oTestActivationVolumeDGColumn,
																											 this.m_oSynProtocolDGColumn,
																											 this.m_oRestProtocolDGColumn,
																											 this.m_oFeedbackVariantDGColumn,
																											 this.m_oSensitivity1DGColumn,
																											 this.m_oSensitivity2DGColumn});
			this.m_oTableStyle.HeaderFont = ((System.Drawing.Font)(resources.GetObject("m_oTableStyle.HeaderFont")));
			this.m_oTableStyle.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.m_oTableStyle.MappingName = "PropertyDataTable";
			this.m_oTableStyle.PreferredColumnWidth = ((int)(resources.GetObject("m_oTableStyle.PreferredColumnWidth")));
			this.m_oTableStyle.PreferredRowHeight = ((int)(resources.GetObject("m_oTableStyle.PreferredRowHeight")));
			this.m_oTableStyle.RowHeaderWidth = ((int)(resources.GetObject("m_oTableStyle.RowHeaderWidth")));
			// 
			// m_oDisplayNameDGColumn
			// 
			this.m_oDisplayNameDGColumn.Alignment = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("m_oDisplayNameDGColumn.Alignment")));
			this.m_oDisplayNameDGColumn.Format = "";
			this.m_oDisplayNameDGColumn.FormatInfo = null;
			this.m_oDisplayNameDGColumn.HeaderText = resources.GetString("m_oDisplayNameDGColumn.HeaderText");
			this.m_oDisplayNameDGColumn.MappingName = resources.GetString("m_oDisplayNameDGColumn.MappingName");
			this.m_oDisplayNameDGColumn.NullText = resources.GetString("m_oDisplayNameDGColumn.NullText");
			this.m_oDisplayNameDGColumn.Width = ((int)(resources.GetObject("m_oDisplayNameDGColumn.Width")));
			// 
			// m_oBypassableDGColumn
			// 
			this.m_oBypassableDGColumn.Alignment = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("m_oBypassableDGColumn.Alignment")));
			this.m_oBypassableDGColumn.FalseValue = false;
			this.m_oBypassableDGColumn.HeaderText = resources.GetString("m_oBypassableDGColumn.HeaderText");
			this.m_oBypassableDGColumn.MappingName = resources.GetString("m_oBypassableDGColumn.MappingName");
			this.m_oBypassableDGColumn.NullText = resources.GetString("m_oBypassableDGColumn.NullText");
			this.m_oBypassableDGColumn.NullValue = resources.GetObject("m_oBypassableDGColumn.NullValue");
			this.m_oBypassableDGColumn.TrueValue = true;
			this.m_oBypassableDGColumn.Width = ((int)(resources.GetObject("m_oBypassableDGColumn.Width")));
			// 
			// m_oBlockableDGColumn
			// 
			this.m_oBlockableDGColumn.Alignment = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("m_oBlockableDGColumn.Alignment")));
			this.m_oBlockableDGColumn.FalseValue = false;
			this.m_oBlockableDGColumn.HeaderText = resources.GetString("m_oBlockableDGColumn.HeaderText");
			this.m_oBlockableDGColumn.MappingName = resources.GetString("m_oBlockableDGColumn.MappingName");
			this.m_oBlockableDGColumn.NullText = resources.GetString("m_oBlockableDGColumn.NullText");
			this.m_oBlockableDGColumn.NullValue = resources.GetObject("m_oBlockableDGColumn.NullValue");
			this.m_oBlockableDGColumn.TrueValue = true;
			this.m_oBlockableDGColumn.Width = ((int)(resources.GetObject("m_oBlockableDGColumn.Width")));
			// 
			// m_oSilenceableDGColumn
			// 
			this.m_oSilenceableDGColumn.Alignment = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("m_oSilenceableDGColumn.Alignment")));
			this.m_oSilenceableDGColumn.FalseValue = false;
			this.m_oSilenceableDGColumn.HeaderText = resources.GetString("m_oSilenceableDGColumn.HeaderText");
			this.m_oSilenceableDGColumn.MappingName = resources.GetString("m_oSilenceableDGColumn.MappingName");
			this.m_oSilenceableDGColumn.NullText = resources.GetString("m_oSilenceableDGColumn.NullText");
			this.m_oSilenceableDGColumn.NullValue = resources.GetObject("m_oSilenceableDGColumn.NullValue");
			this.m_oSilenceableDGColumn.TrueValue = true;
			this.m_oSilenceableDGColumn.Width = ((int)(resources.GetObject("m_oSilenceableDGColumn.Width")));
			// 
			// m_oDrillableDGColumn
			// 
			this.m_oDrillableDGColumn.Alignment = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("m_oDrillableDGColumn.Alignment")));
			this.m_oDrillableDGColumn.FalseValue = false;
			this.m_oDrillableDGColumn.HeaderText = resources.GetString("m_oDrillableDGColumn.HeaderText");
			this.m_oDrillableDGColumn.MappingName = resources.GetString("m_oDrillableDGColumn.MappingName");
			this.m_oDrillableDGColumn.NullText = resources.GetString("m_oDrillableDGColumn.NullText");
			this.m_oDrillableDGColumn.NullValue = resources.GetObject("m_oDrillableDGColumn.NullValue");
			this.m_oDrillableDGColumn.TrueValue = true;
			this.m_oDrillableDGColumn.Width = ((int)(resources.GetObject("m_oDrillableDGColumn.Width")));
			// 
			// m_oStandbyLEDDGColumn
			// 
			this.m_oStandbyLEDDGColumn.Alignment = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("m_oStandbyLEDDGColumn.Alignment")));
			this.m_oStandbyLEDDGColumn.FalseValue = false;
			this.m_oStandbyLEDDGColumn.HeaderText = resources.GetString("m_oStandbyLEDDGColumn.HeaderText");
			this.m_oStandbyLEDDGColumn.MappingName = resources.GetString("m_oStandbyLEDDGColumn.MappingName");
			this.m_oStandbyLEDDGColumn.NullText = resources.GetString("m_oStandbyLEDDGColumn.NullText");
			this.m_oStandbyLEDDGColumn.NullValue = resources.GetObject("m_oStandbyLEDDGColumn.NullValue");
			this.m_oStandbyLEDDGColumn.TrueValue = true;
			this.m_oStandbyLEDDGColumn.Width = ((int)(resources.GetObject("m_oStandbyLEDDGColumn.Width")));
			// 
			// m_oSupervisedDGColumn
			// 
			this.m_oSupervisedDGColumn.Alignment = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("m_oSupervisedDGColumn.Alignment")));
			this.m_oSupervisedDGColumn.FalseValue = false;
			this.m_oSupervisedDGColumn.HeaderText = resources.GetString("m_oSupervisedDGColumn.HeaderText");
			this.m_oSupervisedDGColumn.MappingName = resources.GetString("m_oSupervisedDGColumn.MappingName");
			this.m_oSupervisedDGColumn.NullText = resources.GetString("m_oSupervisedDGColumn.NullText");
			this.m_oSupervisedDGColumn.NullValue = resources.GetObject("m_oSupervisedDGColumn.NullValue");
			this.m_oSupervisedDGColumn.TrueValue = true;
			this.m_oSupervisedDGColumn.Width = ((int)(resources.GetObject("m_oSupervisedDGColumn.Width")));
			// 
			// m_oLEDpresent1DGColumn
			// 
			this.m_oLEDpresent1DGColumn.Alignment = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("m_oLEDpresent1DGColumn.Alignment")));
			this.m_oLEDpresent1DGColumn.FalseValue = false;
			this.m_oLEDpresent1DGColumn.HeaderText = resources.GetString("m_oLEDpresent1DGColumn.HeaderText");
			this.m_oLEDpresent1DGColumn.MappingName = resources.GetString("m_oLEDpresent1DGColumn.MappingName");
			this.m_oLEDpresent1DGColumn.NullText = resources.GetString("m_oLEDpresent1DGColumn.NullText");
			this.m_oLEDpresent1DGColumn.NullValue = resources.GetObject("m_oLEDpresent1DGColumn.NullValue");
			this.m_oLEDpresent1DGColumn.TrueValue = true;
			this.m_oLEDpresent1DGColumn.Width = ((int)(resources.GetObject("m_oLEDpresent1DGColumn.Width")));
			// 
			// m_oLogicSensDGColumn
			// 
			this.m_oLogicSensDGColumn.Alignment = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("m_oLogicSensDGColumn.Alignment")));
			this.m_oLogicSensDGColumn.Format = "";
			this.m_oLogicSensDGColumn.FormatInfo = null;
			this.m_oLogicSensDGColumn.HeaderText = resources.GetString("m_oLogicSensDGColumn.HeaderText");
			this.m_oLogicSensDGColumn.MappingName = resources.GetString("m_oLogicSensDGColumn.MappingName");
			this.m_oLogicSensDGColumn.NullText = resources.GetString("m_oLogicSensDGColumn.NullText");
			this.m_oLogicSensDGColumn.Width = ((int)(resources.GetObject("m_oLogicSensDGColumn.Width")));
			// 
			// m_oAirflowFaultDelayDGColumn
			// 
			this.m_oAirflowFaultDelayDGColumn.Alignment = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("m_oAirflowFaultDelayDGColumn.Alignment")));
			this.m_oAirflowFaultDelayDGColumn.Format = "";
			this.m_oAirflowFaultDelayDGColumn.FormatInfo = null;
			this.m_oAirflowFaultDelayDGColumn.HeaderText = resources.GetString("m_oAirflowFaultDelayDGColumn.HeaderText");
			this.m_oAirflowFaultDelayDGColumn.MappingName = resources.GetString("m_oAirflowFaultDelayDGColumn.MappingName");
			this.m_oAirflowFaultDelayDGColumn.NullText = resources.GetString("m_oAirflowFaultDelayDGColumn.NullText");
			this.m_oAirflowFaultDelayDGColumn.Width = ((int)(resources.GetObject("m_oAirflowFaultDelayDGColumn.Width")));
			// 
			// m_oFanVoltageDGColumn
			// 
			this.m_oFanVoltageDGColumn.Alignment = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("m_oFanVoltageDGColumn.Alignment")));
			this.m_oFanVoltageDGColumn.Format = "";
			this.m_oFanVoltageDGColumn.FormatInfo = null;
			this.m_oFanVoltageDGColumn.HeaderText = resources.GetString("m_oFanVoltageDGColumn.HeaderText");
			this.m_oFanVoltageDGColumn.MappingName = resources.GetString("m_oFanVoltageDGColumn.MappingName");
			this.m_oFanVoltageDGColumn.NullText = resources.GetString("m_oFanVoltageDGColumn.NullText");
			this.m_oFanVoltageDGColumn.Width = ((int)(resources.GetObject("m_oFanVoltageDGColumn.Width")));
			// 
			// m_oAlarmDelayDGColumn
			// 
			this.m_oAlarmDelayDGColumn.Alignment = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("m_oAlarmDelayDGColumn.Alignment")));
			this.m_oAlarmDelayDGColumn.Format = "";
			this.m_oAlarmDelayDGColumn.FormatInfo = null;
			this.m_oAlarmDelayDGColumn.HeaderText = resources.GetString("m_oAlarmDelayDGColumn.HeaderText");
			this.m_oAlarmDelayDGColumn.MappingName = resources.GetString("m_oAlarmDelayDGColumn.MappingName");
			this.m_oAlarmDelayDGColumn.NullText = resources.GetString("m_oAlarmDelayDGColumn.NullText");
			this.m_oAlarmDelayDGColumn.Width = ((int)(resources.GetObject("m_oAlarmDelayDGColumn.Width")));
			// 
			// m_oThresholdAirFlowDGColumn
			// 
			this.m_oThresholdAirFlowDGColumn.Alignment = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("m_oThresholdAirFlowDGColumn.Alignment")));
			this.m_oThresholdAirFlowDGColumn.Format = "";
			this.m_oThresholdAirFlowDGColumn.FormatInfo = null;
			this.m_oThresholdAirFlowDGColumn.HeaderText = resources.GetString("m_oThresholdAirFlowDGColumn.HeaderText");
			this.m_oThresholdAirFlowDGColumn.MappingName = resources.GetString("m_oThresholdAirFlowDGColumn.MappingName");
			this.m_oThresholdAirFlowDGColumn.NullText = resources.GetString("m_oThresholdAirFlowDGColumn.NullText");
			this.m_oThresholdAirFlowDGColumn.Width = ((int)(resources.GetObject("m_oThresholdAirFlowDGColumn.Width")));
			// 
			// m_oNacTypeDGColumn
			// 
			this.m_oNacTypeDGColumn.Alignment = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("m_oNacTypeDGColumn.Alignment")));
			this.m_oNacTypeDGColumn.Format = "";
			this.m_oNacTypeDGColumn.FormatInfo = null;
			this.m_oNacTypeDGColumn.HeaderText = resources.GetString("m_oNacTypeDGColumn.HeaderText");
			this.m_oNacTypeDGColumn.MappingName = resources.GetString("m_oNacTypeDGColumn.MappingName");
			this.m_oNacTypeDGColumn.NullText = resources.GetString("m_oNacTypeDGColumn.NullText");
			this.m_oNacTypeDGColumn.Width = ((int)(resources.GetObject("m_oNacTypeDGColumn.Width")));
			// 
			// m_oLEDpresent2DGColumn
			// 
			this.m_oLEDpresent2DGColumn.Alignment = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("m_oLEDpresent2DGColumn.Alignment")));
			this.m_oLEDpresent2DGColumn.Format = "";
			this.m_oLEDpresent2DGColumn.FormatInfo = null;
			this.m_oLEDpresent2DGColumn.HeaderText = resources.GetString("m_oLEDpresent2DGColumn.HeaderText");
			this.m_oLEDpresent2DGColumn.MappingName = resources.GetString("m_oLEDpresent2DGColumn.MappingName");
			this.m_oLEDpresent2DGColumn.NullText = resources.GetString("m_oLEDpresent2DGColumn.NullText");
			this.m_oLEDpresent2DGColumn.Width = ((int)(resources.GetObject("m_oLEDpresent2DGColumn.Width")));
			// 
			// m_oDrillPatternDGColumn
			// 
			this.m_oDrillPatternDGColumn.Alignment = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("m_oDrillPatternDGColumn.Alignment")));
			this.m_oDrillPatternDGColumn.Format = "";
			this.m_oDrillPatternDGColumn.FormatInfo = null;
			this.m_oDrillPatternDGColumn.HeaderText = resources.GetString("m_oDrillPatternDGColumn.HeaderText");
			this.m_oDrillPatternDGColumn.MappingName = resources.GetString("m_oDrillPatternDGColumn.MappingName");
			this.m_oDrillPatternDGColumn.NullText = resources.GetString("m_oDrillPatternDGColumn.NullText");
			this.m_oDrillPatternDGColumn.Width = ((int)(resources.GetObject("m_oDrillPatternDGColumn.Width")));
			// 
			// m_oDrillVolumeDGColumn
			// 
			this.m_oDrillVolumeDGColumn.Alignment = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("m_oDrillVolumeDGColumn.Alignment")));
			this.m_oDrillVolumeDGColumn.Format = "";
			this.m_oDrillVolumeDGColumn.FormatInfo = null;
			this.m_oDrillVolumeDGColumn.HeaderText = resources.GetString("m_oDrillVolumeDGColumn.HeaderText");
			this.m_oDrillVolumeDGColumn.MappingName = resources.GetString("m_oDrillVolumeDGColumn.MappingName");
			this.m_oDrillVolumeDGColumn.NullText = resources.GetString("m_oDrillVolumeDGColumn.NullText");
			this.m_oDrillVolumeDGColumn.Width = ((int)(resources.GetObject("m_oDrillVolumeDGColumn.Width")));
			// 
			// m_oTestActivationPatternDGColumn
			// 
			this.m_oTestActivationPatternDGColumn.Alignment = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("m_oTestActivationPatternDGColumn.Alignment")));
			this.m_oTestActivationPatternDGColumn.Format = "";
			this.m_oTestActivationPatternDGColumn.FormatInfo = null;
			this.m_oTestActivationPatternDGColumn.HeaderText = resources.GetString("m_oTestActivationPatternDGColumn.HeaderText");
			this.m_oTestActivationPatternDGColumn.MappingName = resources.GetString("m_oTestActivationPatternDGColumn.MappingName");
			this.m_oTestActivationPatternDGColumn.NullText = resources.GetString("m_oTestActivationPatternDGColumn.NullText");
			this.m_oTestActivationPatternDGColumn.Width = ((int)(resources.GetObject("m_oTestActivationPatternDGColumn.Width")));
			// 
			// m_oTestActivationVolumeDGColumn
			// 
			this.m_oTestActivationVolumeDGColumn.Alignment = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("m_oTestActivationVolumeDGColumn.Alignment")));
			this.m_oTestActivationVolumeDGColumn.Format = "";
			this.m_oTestActivationVolumeDGColumn.FormatInfo = null;
			this.m_oTestActivationVolumeDGColumn.HeaderText = resources.GetString("m_oTestActivationVolumeDGColumn.HeaderText");
			this.m_oTestActivationVolumeDGColumn.MappingName = resources.GetString("m_oTestActivationVolumeDGColumn.MappingName");
			this.m_oTestActivationVolumeDGColumn.NullText = resources.GetString("m_oTestActivationVolumeDGColumn.NullText");
			this.m_oTestActivationVolumeDGColumn.Width = ((int)(resources.GetObject("m_oTestActivationVolumeDGColumn.Width")));
			// 
			// m_oSynProtocolDGColumn
			// 
			this.m_oSynProtocolDGColumn.Alignment = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("m_oSynProtocolDGColumn.Alignment")));
			this.m_oSynProtocolDGColumn.Format = "";
			this.m_oSynProtocolDGColumn.FormatInfo = null;
			this.m_oSynProtocolDGColumn.HeaderText = resources.GetString("m_oSynProtocolDGColumn.HeaderText");
			this.m_oSynProtocolDGColumn.MappingName = resources.GetString("m_oSynProtocolDGColumn.MappingName");
			this.m_oSynProtocolDGColumn.NullText = resources.GetString("m_oSynProtocolDGColumn.NullText");
			this.m_oSynProtocolDGColumn.Width = ((int)(resources.GetObject("m_oSynProtocolDGColumn.Width")));
			// 
			// m_oRestProtocolDGColumn
			// 
			this.m_oRestProtocolDGColumn.Alignment = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("m_oRestProtocolDGColumn.Alignment")));
			this.m_oRestProtocolDGColumn.Format = "";
			this.m_oRestProtocolDGColumn.FormatInfo = null;
			this.m_oRestProtocolDGColumn.HeaderText = resources.GetString("m_oRestProtocolDGColumn.HeaderText");
			this.m_oRestProtocolDGColumn.MappingName = resources.GetString("m_oRestProtocolDGColumn.MappingName");
			this.m_oRestProtocolDGColumn.NullText = resources.GetString("m_oRestProtocolDGColumn.NullText");
			this.m_oRestProtocolDGColumn.Width = ((int)(resources.GetObject("m_oRestProtocolDGColumn.Width")));
			// 
			// m_oFeedbackVariantDGColumn
			// 
			this.m_oFeedbackVariantDGColumn.Alignment = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("m_oFeedbackVariantDGColumn.Alignment")));
			this.m_oFeedbackVariantDGColumn.Format = "";
			this.m_oFeedbackVariantDGColumn.FormatInfo = null;
			this.m_oFeedbackVariantDGColumn.HeaderText = resources.GetString("m_oFeedbackVariantDGColumn.HeaderText");
			this.m_oFeedbackVariantDGColumn.MappingName = resources.GetString("m_oFeedbackVariantDGColumn.MappingName");
			this.m_oFeedbackVariantDGColumn.NullText = resources.GetString("m_oFeedbackVariantDGColumn.NullText");
			this.m_oFeedbackVariantDGColumn.Width = ((int)(resources.GetObject("m_oFeedbackVariantDGColumn.Width")));
			// 
			// m_oSensitivity1DGColumn
			// 
			this.m_oSensitivity1DGColumn.Alignment = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("m_oSensitivity1DGColumn.Alignment")));
			this.m_oSensitivity1DGColumn.Format = "";
			this.m_oSensitivity1DGColumn.FormatInfo = null;
			this.m_oSensitivity1DGColumn.HeaderText = resources.GetString("m_oSensitivity1DGColumn.HeaderText");
			this.m_oSensitivity1DGColumn.MappingName = resources.GetString("m_oSensitivity1DGColumn.MappingName");
			this.m_oSensitivity1DGColumn.NullText = resources.GetString("m_oSensitivity1DGColumn.NullText");
			this.m_oSensitivity1DGColumn.Width = ((int)(resources.GetObject("m_oSensitivity1DGColumn.Width")));
			// 
			// m_oSensitivity2DGColumn
			// 
			this.m_oSensitivity2DGColumn.Alignment = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("m_oSensitivity2DGColumn.Alignment")));
			this.m_oSensitivity2DGColumn.Format = "";
			this.m_oSensitivity2DGColumn.FormatInfo = null;
			this.m_oSensitivity2DGColumn.HeaderText = resources.GetString("m_oSensitivity2DGColumn.HeaderText");
			this.m_oSensitivity2DGColumn.MappingName = resources.GetString("m_oSensitivity2DGColumn.MappingName");
			this.m_oSensitivity2DGColumn.NullText = resources.GetString("m_oSensitivity2DGColumn.NullText");
			this.m_oSensitivity2DGColumn.Width = ((int)(resources.GetObject("m_oSensitivity2DGColumn.Width")));
			// 
			// m_ogrp_Description
			// 
			this.m_ogrp_Description.AccessibleDescription = resources.GetString("m_ogrp_Description.AccessibleDescription");
			this.m_ogrp_Description.AccessibleName = resources.GetString("m_ogrp_Description.AccessibleName");
			this.m_ogrp_Description.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_ogrp_Description.Anchor")));
			this.m_ogrp_Description.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_ogrp_Description.BackgroundImage")));
			this.m_ogrp_Description.Controls.Add(this.m_otxt_Description);
			this.m_ogrp_Description.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_ogrp_Description.Dock")));
			this.m_ogrp_Description.Enabled = ((bool)(resources.GetObject("m_ogrp_Description.Enabled")));
			this.m_ogrp_Description.Font = ((System.Drawing.Font)(resources.GetObject("m_ogrp_Description.Font")));
			this.m_ogrp_Description.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_ogrp_Description.ImeMode")));
			this.m_ogrp_Description.Location = ((System.Drawing.Point)(resources.GetObject("m_ogrp_Description.Location")));
			this.m_ogrp_Description.Name = "m_ogrp_Description";
			this.m_ogrp_Description.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_ogrp_Description.RightToLeft")));
			this.m_ogrp_Description.Size = ((System.Drawing.Size)(resources.GetObject("m_ogrp_Description.Size")));
			this.m_ogrp_Description.TabIndex = ((int)(resources.GetObject("m_ogrp_Description.TabIndex")));
			this.m_ogrp_Description.TabStop = false;
			this.m_ogrp_Description.Text = resources.GetString("m_ogrp_Description.Text");
			this.m_ogrp_Description.Visible = ((bool)(resources.GetObject("m_ogrp_Description.Visible")));
			// 
			// m_otxt_Description
			// 
			this.m_otxt_Description.AccessibleDescription = resources.GetString("m_otxt_Description.AccessibleDescription");
			this.m_otxt_Description.AccessibleName = resources.GetString("m_otxt_Description.AccessibleName");
			this.m_otxt_Description.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_otxt_Description.Anchor")));
			this.m_otxt_Description.AutoSize = ((bool)(resources.GetObject("m_otxt_Description.AutoSize")));
			this.m_otxt_Description.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_otxt_Description.BackgroundImage")));
			this.m_otxt_Description.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_otxt_Description.Dock")));
			this.m_otxt_Description.Enabled = ((bool)(resources.GetObject("m_otxt_Description.Enabled")));
			this.m_otxt_Description.Font = ((System.Drawing.Font)(resources.GetObject("m_otxt_Description.Font")));
			this.m_otxt_Description.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_otxt_Description.ImeMode")));
			this.m_otxt_Description.Location = ((System.Drawing.Point)(resources.GetObject("m_otxt_Description.Location")));
			this.m_otxt_Description.MaxLength = ((int)(resources.GetObject("m_otxt_Description.MaxLength")));
			this.m_otxt_Description.Multiline = ((bool)(resources.GetObject("m_otxt_Description.Multiline")));
			this.m_otxt_Description.Name = "m_otxt_Description";
			this.m_otxt_Description.PasswordChar = ((char)(resources.GetObject("m_otxt_Description.PasswordChar")));
			this.m_otxt_Description.ReadOnly = true;
			this.m_otxt_Description.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_otxt_Description.RightToLeft")));
			this.m_otxt_Description.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("m_otxt_Description.ScrollBars")));
			this.m_otxt_Description.Size = ((System.Drawing.Size)(resources.GetObject("m_otxt_Description.Size")));
			this.m_otxt_Description.TabIndex = ((int)(resources.GetObject("m_otxt_Description.TabIndex")));
			this.m_otxt_Description.TabStop = false;
			this.m_otxt_Description.Text = resources.GetString("m_otxt_Description.Text");
			this.m_otxt_Description.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("m_otxt_Description.TextAlign")));
			this.m_otxt_Description.Visible = ((bool)(resources.GetObject("m_otxt_Description.Visible")));
			this.m_otxt_Description.WordWrap = ((bool)(resources.GetObject("m_otxt_Description.WordWrap")));
			// 
			// m_obtn_Cancel
			// 
			this.m_obtn_Cancel.AccessibleDescription = resources.GetString("m_obtn_Cancel.AccessibleDescription");
			this.m_obtn_Cancel.AccessibleName = resources.GetString("m_obtn_Cancel.AccessibleName");
			this.m_obtn_Cancel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_obtn_Cancel.Anchor")));
			this.m_obtn_Cancel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_obtn_Cancel.BackgroundImage")));
			this.m_obtn_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.m_obtn_Cancel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_obtn_Cancel.Dock")));
			this.m_obtn_Cancel.Enabled = ((bool)(resources.GetObject("m_obtn_Cancel.Enabled")));
			this.m_obtn_Cancel.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("m_obtn_Cancel.FlatStyle")));
			this.m_obtn_Cancel.Font = ((System.Drawing.Font)(resources.GetObject("m_obtn_Cancel.Font")));
			this.m_obtn_Cancel.Image = ((System.Drawing.Image)(resources.GetObject("m_obtn_Cancel.Image")));
			this.m_obtn_Cancel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_obtn_Cancel.ImageAlign")));
			this.m_obtn_Cancel.ImageIndex = ((int)(resources.GetObject("m_obtn_Cancel.ImageIndex")));
			this.m_obtn_Cancel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_obtn_Cancel.ImeMode")));
			this.m_obtn_Cancel.Location = ((System.Drawing.Point)(resources.GetObject("m_obtn_Cancel.Location")));
			this.m_obtn_Cancel.Name = "m_obtn_Cancel";
			this.m_obtn_Cancel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_obtn_Cancel.RightToLeft")));
			this.m_obtn_Cancel.Size = ((System.Drawing.Size)(resources.GetObject("m_obtn_Cancel.Size")));
			this.m_obtn_Cancel.TabIndex = ((int)(resources.GetObject("m_obtn_Cancel.TabIndex")));
			this.m_obtn_Cancel.Text = resources.GetString("m_obtn_Cancel.Text");
			this.m_obtn_Cancel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_obtn_Cancel.TextAlign")));
			this.m_obtn_Cancel.Visible = ((bool)(resources.GetObject("m_obtn_Cancel.Visible")));
			this.m_obtn_Cancel.Click += new System.EventHandler(this.m_obtn_Cancel_Click);
			// 
			// m_obtn_Ok
			// 
			this.m_obtn_Ok.AccessibleDescription = resources.GetString("m_obtn_Ok.AccessibleDescription");
			this.m_obtn_Ok.AccessibleName = resources.GetString("m_obtn_Ok.AccessibleName");
			this.m_obtn_Ok.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_obtn_Ok.Anchor")));
			this.m_obtn_Ok.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_obtn_Ok.BackgroundImage")));
			this.m_obtn_Ok.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_obtn_Ok.Dock")));
			this.m_obtn_Ok.Enabled = ((bool)(resources.GetObject("m_obtn_Ok.Enabled")));
			this.m_obtn_Ok.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("m_obtn_Ok.FlatStyle")));
			this.m_obtn_Ok.Font = ((System.Drawing.Font)(resources.GetObject("m_obtn_Ok.Font")));
			this.m_obtn_Ok.Image = ((System.Drawing.Image)(resources.GetObject("m_obtn_Ok.Image")));
			this.m_obtn_Ok.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_obtn_Ok.ImageAlign")));
			this.m_obtn_Ok.ImageIndex = ((int)(resources.GetObject("m_obtn_Ok.ImageIndex")));
			this.m_obtn_Ok.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_obtn_Ok.ImeMode")));
			this.m_obtn_Ok.Location = ((System.Drawing.Point)(resources.GetObject("m_obtn_Ok.Location")));
			this.m_obtn_Ok.Name = "m_obtn_Ok";
			this.m_obtn_Ok.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_obtn_Ok.RightToLeft")));
			this.m_obtn_Ok.Size = ((System.Drawing.Size)(resources.GetObject("m_obtn_Ok.Size")));
			this.m_obtn_Ok.TabIndex = ((int)(resources.GetObject("m_obtn_Ok.TabIndex")));
			this.m_obtn_Ok.Text = resources.GetString("m_obtn_Ok.Text");
			this.m_obtn_Ok.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_obtn_Ok.TextAlign")));
			this.m_obtn_Ok.Visible = ((bool)(resources.GetObject("m_obtn_Ok.Visible")));
			this.m_obtn_Ok.Click += new System.EventHandler(this.m_obtn_Ok_Click);
			// 
			// m_ogrp_Treeview
			// 
			this.m_ogrp_Treeview.AccessibleDescription = resources.GetString("m_ogrp_Treeview.AccessibleDescription");
			this.m_ogrp_Treeview.AccessibleName = resources.GetString("m_ogrp_Treeview.AccessibleName");
			this.m_ogrp_Treeview.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_ogrp_Treeview.Anchor")));
			this.m_ogrp_Treeview.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_ogrp_Treeview.BackgroundImage")));
			this.m_ogrp_Treeview.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_ogrp_Treeview.Dock")));
			this.m_ogrp_Treeview.Enabled = ((bool)(resources.GetObject("m_ogrp_Treeview.Enabled")));
			this.m_ogrp_Treeview.Font = ((System.Drawing.Font)(resources.GetObject("m_ogrp_Treeview.Font")));
			this.m_ogrp_Treeview.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_ogrp_Treeview.ImeMode")));
			this.m_ogrp_Treeview.Location = ((System.Drawing.Point)(resources.GetObject("m_ogrp_Treeview.Location")));
			this.m_ogrp_Treeview.Name = "m_ogrp_Treeview";
			this.m_ogrp_Treeview.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_ogrp_Treeview.RightToLeft")));
			this.m_ogrp_Treeview.Size = ((System.Drawing.Size)(resources.GetObject("m_ogrp_Treeview.Size")));
			this.m_ogrp_Treeview.TabIndex = ((int)(resources.GetObject("m_ogrp_Treeview.TabIndex")));
			this.m_ogrp_Treeview.TabStop = false;
			this.m_ogrp_Treeview.Text = resources.GetString("m_ogrp_Treeview.Text");
			this.m_ogrp_Treeview.Visible = ((bool)(resources.GetObject("m_ogrp_Treeview.Visible")));
			// 
			// m_odataSet
			// 
			this.m_odataSet.DataSetName = "NewDataSet";
			this.m_odataSet.Locale = new System.Globalization.CultureInfo("en-US");
			this.m_odataSet.Tables.AddRange(new System.Data.DataTable[] {
																			this.m_oPropertyTable});
			// 
			// CMultipleConfiguration
			// 
			this.AcceptButton = this.m_obtn_Ok;
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScaleBaseSize")));
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.CancelButton = this.m_obtn_Cancel;
			this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
			this.Controls.Add(this.m_obtn_Cancel);
			this.Controls.Add(this.m_ogrp_Description);
			this.Controls.Add(this.m_ogrp_Properties);
			this.Controls.Add(this.m_otv_LSNTreeView);
			this.Controls.Add(this.m_obtn_Ok);
			this.Controls.Add(this.m_ogrp_Treeview);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.MaximizeBox = true;
			this.MaximumSize = ((System.Drawing.Size)(resources.GetObject("$this.MaximumSize")));
			this.MinimumSize = ((System.Drawing.Size)(resources.GetObject("$this.MinimumSize")));
			this.Name = "CMultipleConfiguration";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.ShowInTaskbar = false;
			this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
			this.Text = resources.GetString("$this.Text");
			this.Load += new System.EventHandler(this.CMultipleConfiguration_Load);
			this.m_ogrp_Properties.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.m_oDataGrid)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.m_odataView)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.m_oPropertyTable)).EndInit();
			this.m_ogrp_Description.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.m_odataSet)).EndInit();
			this.ResumeLayout(false);

		}

		private void CMultipleConfiguration_Load(object sender, System.EventArgs e)
		{      
			// Redraw is suspended while the whole tree is built.
			m_otv_LSNTreeView.BeginUpdate();     
			PopulateTree();
			m_otv_LSNTreeView.EndUpdate();
			// Localized headers are set before the loop below widens each column to fit its header
			// text.
			InitializeDtatagriid();
			m_oGraphics = this.CreateGraphics();
			foreach(System.Windows.Forms.DataGridColumnStyle col in m_oTableStyle.GridColumnStyles)
			{
				ResizeColumn(col, col.HeaderText);
			}

		}
   
		private void ResizeColumn(System.Windows.Forms.DataGridColumnStyle oColumn, string sDisplayValue)
		{
			System.Drawing.SizeF stringSize = m_oGraphics.MeasureString(sDisplayValue, m_oTableStyle.HeaderFont);
			// The width is measured in the header font, rounded, plus one pixel. For example, a
			// text measuring 57.6 gives 58 + 1 = 59, so a column 50 wide grows to 59 while one 75
			// wide stays. Columns only ever widen here.
			int columnWidth = System.Convert.ToInt32(stringSize.Width) + 1;    
			if(columnWidth > oColumn.Width)
			{
				oColumn.Width = columnWidth; 
			}
		}

		private void InitializeDtatagriid()
		{
			// Header texts come from environment resource numbers, replacing the designer texts.
			this.m_oDisplayNameDGColumn.HeaderText = m_oEnv.GetResource(40157);
			this.m_oBypassableDGColumn.HeaderText = m_oEnv.GetResource(82553);
			this.m_oBlockableDGColumn.HeaderText = m_oEnv.GetResource(82554);
			this.m_oSilenceableDGColumn.HeaderText = m_oEnv.GetResource(82555);
			this.m_oDrillableDGColumn.HeaderText = m_oEnv.GetResource(82556);
			this.m_oStandbyLEDDGColumn.HeaderText = m_oEnv.GetResource(40093);
			this.m_oSupervisedDGColumn.HeaderText = m_oEnv.GetResource(40002);
			// Both LED columns use the same header resource; only one of them holds a value for a
			// given node (see GetPropertyNameToDisplay).
			this.m_oLEDpresent1DGColumn.HeaderText = m_oEnv.GetResource(40078);		
			this.m_oLogicSensDGColumn.HeaderText = m_oEnv.GetResource(84965);
			this.m_oAirflowFaultDelayDGColumn.HeaderText = m_oEnv.GetResource(84964);
			this.m_oFanVoltageDGColumn.HeaderText = m_oEnv.GetResource(84968);
			this.m_oAlarmDelayDGColumn.HeaderText = m_oEnv.GetResource(84963);
			this.m_oThresholdAirFlowDGColumn.HeaderText = m_oEnv.GetResource(84962);
			this.m_oNacTypeDGColumn.HeaderText = m_oEnv.GetResource(40057);
			this.m_oLEDpresent2DGColumn.HeaderText = m_oEnv.GetResource(40078);
			this.m_oDrillPatternDGColumn.HeaderText = m_oEnv.GetResource(84982);
			this.m_oDrillVolumeDGColumn.HeaderText = m_oEnv.GetResource(84982) + m_oEnv.GetResource(40027);
			this.m_oTestActivationPatternDGColumn.HeaderText = m_oEnv.GetResource(84983);
			this.m_oTestActivationVolumeDGColumn.HeaderText = m_oEnv.GetResource(84983) + m_oEnv.GetResource(40027);
			this.m_oSynProtocolDGColumn.HeaderText = m_oEnv.GetResource(82505);
			this.m_oRestProtocolDGColumn.HeaderText = m_oEnv.GetResource(40091);
			this.m_oFeedbackVariantDGColumn.HeaderText = m_oEnv.GetResource(89501);
			this.m_oSensitivity1DGColumn.HeaderText = m_oEnv.GetResource(40026);
			this.m_oSensitivity2DGColumn.HeaderText = m_oEnv.GetResource(40036);
		}

		private void PopulateTree()
		{
			// Only LSN300_MODULE, LSN1500_MODULE and LSN_BUS children become root nodes; other
			// sub-nodes and their subtrees never appear.
			foreach(BRATEZA.PanelConfig.Common.IConfigurationNode oChildNode in m_oCurrentLSNModule.m_oSubNodes)
			{
				if(oChildNode.GetNodeName() == "LSN300_MODULE" || 
					oChildNode.GetNodeName() == "LSN1500_MODULE" || 
					oChildNode.GetNodeName() == "LSN_BUS" )
					AddToTree(oChildNode,null);
			}		
		}

		private void AddToTree(BRATEZA.PanelConfig.Common.IConfigurationNode oNode,System.Windows.Forms.TreeNode oParent)
		{
			// Recursive. The tree node's Tag holds the configuration node, and AfterCheck reads it
			// back from there.
			System.Windows.Forms.TreeNode treeNode = new System.Windows.Forms.TreeNode(oNode.m_sDisplayName);
			treeNode.Tag = oNode;
			// Icons are copied from the node's linked tree node, so every node added here needs
			// one.
			treeNode.SelectedImageIndex = oNode.LinkedTreeNode.SelectedImageIndex;
			treeNode.ImageIndex = oNode.LinkedTreeNode.ImageIndex;
			if(oParent == null)
				m_otv_LSNTreeView.Nodes.Add(treeNode);
			else
				oParent.Nodes.Add(treeNode);
			if(oNode.m_oSubNodes != null)
			{
				foreach(BRATEZA.PanelConfig.Common.IConfigurationNode oChildNode in oNode.m_oSubNodes)
				{
					//Added to avoid the TMS extension device in Sensors LSN Tree
					if(oNode.GetNodeName() == "RAS_SENSOR_TMS" && oChildNode.GetNodeName() == "RAS_SENSOR_TMS")
                        continue;
					//Added to avoid the RELAY_MAGIC_SENSORS device in Sensors LSN Tree
					if(oChildNode.GetNodeName() == "RELAY_MAGIC_SENSORS")
						continue;
					// A child is left out only when its property named by resource 20010 equals
					// "MP_SI_HVAC" and its property named by resource 20016 equals "2". Every
					// other child that passes the two name checks above is added with its subtree.
					if(oChildNode.GetPropertyValue(m_oEnv.GetResource(20010)) != "MP_SI_HVAC")
					{
                        AddToTree(oChildNode, treeNode);
					}
					else if(oChildNode.GetPropertyValue(m_oEnv.GetResource(20016)) != "2")
					{
                        AddToTree(oChildNode, treeNode);
					}
				}
			}
		}

		private void m_otv_LSNTreeView_AfterCheck(object sender, System.Windows.Forms.TreeViewEventArgs e)
		{
			// Checking adds a row, then checks the children. Each child whose Checked state
			// changes raises this event again, so a whole subtree is added one row at a time;
			// unchecking removes rows the same way.
			System.Windows.Forms.TreeNode selectedNode = e.Node;
			try
			{
				if(selectedNode != null)
				{
					BRATEZA.PanelConfig.Common.IConfigurationNode oChildNode = null;
					oChildNode = selectedNode.Tag as BRATEZA.PanelConfig.Common.IConfigurationNode;                
					// If Tag is not a configuration node, oChildNode is null here. The exception
					// goes to the empty catch below, so nothing happens for that node.
					string nodeName = oChildNode.GetNodeName();
					if(selectedNode.Checked)
					{
						// bus not to be added in table
						if(nodeName != "LSN_BUS")
						{
							// Names of the properties this node has, with the LED property already
							// renamed to LEDpresent1 or LEDpresent2.
							System.Collections.ArrayList oRequestedPropertyList = GetPropertyNameToDisplay(oChildNode);
							System.Data.DataRow newRow = m_oPropertyTable.NewRow();
							bool bHasNac = false;
							// Each column is filled by kind: Nodes gets the node object, Element
							// gets its display text, requested properties get their values, other
							// string columns get NoSelection, and other Boolean columns are left
							// DBNull.
							for(int iColumnIndex = 0 ; iColumnIndex < m_oPropertyTable.Columns.Count ; iColumnIndex++)
							{
								System.Data.DataColumn oDataColumn = m_oPropertyTable.Columns[iColumnIndex];
								string sColumnName = oDataColumn.ColumnName;
								if(oDataColumn.DataType == typeof(System.Object) && oDataColumn.ColumnName == "Nodes")
									newRow[iColumnIndex] = oChildNode;
								else if(sColumnName == "Element")
								{
									// The static flag is switched on only for this ToString call,
									// so the Element text includes parent information; it is reset
									// right after.
									BRATEZA.PanelConfig.Common.CTreeNode.ShowParentInfoInDisplayName = true;
									newRow[iColumnIndex] = oChildNode.ToString();
									BRATEZA.PanelConfig.Common.CTreeNode.ShowParentInfoInDisplayName = false;
								}
								else if(oRequestedPropertyList.Contains(sColumnName))
								{
									// Both LED columns read the single property named by resource
									// 20075; the suffix only decided which column is requested.
									if(sColumnName == "LEDpresent1" || sColumnName == "LEDpresent2")
										sColumnName = m_oEnv.GetResource(20075);
									string sData;
									if(oDataColumn.DataType == typeof(System.Boolean))
									{
										// Boolean columns read the stored save value. Only
										// "ST_YES" becomes true, and any other value becomes
										// false.
										sData = ((BRATEZA.PanelConfig.Common.CBasicHelperClass)m_oHelperClass).GetSaveValue(sColumnName, oChildNode);
										if(sData == "ST_YES")
											newRow[iColumnIndex] = true;
										else
											newRow[iColumnIndex] = false;
									}
									else if(oDataColumn.DataType == typeof(System.String))
									{
										sData = oChildNode.GetPropertyValue(sColumnName);
										// bHasNac holds the result of the latest SetLsnNACProperty
										// call. While it is true, the columns named by resources
										// 61154 and 61156 are not filled here, so a NoSelection it
										// wrote is not overwritten.
										if(!bHasNac || (sColumnName != m_oEnv.GetResource(61154) && sColumnName != m_oEnv.GetResource(61156)))
										{
											// For TMS RAS sensors, the stored value is shown as a
											// sensitivity display name.
											// UpdatePropertiesInCTreeNode converts it back for the
											// columns named by resources 20076 and 20031.
											if(BRATEZA.PanelConfig.Common.LsniRasLogic.IsRasSensor(oChildNode) && oChildNode.GetNodeName() == "RAS_SENSOR_TMS")
											{
												BRATEZA.PanelConfig.MagicPanelDependency.CRASSensitivity oRasSensitivity = new BRATEZA.PanelConfig.MagicPanelDependency.CRASSensitivity(m_oEnv,true);
												sData = oRasSensitivity.GetSensitivityDisplayName(sData);
											}
                                            // For NAC zone devices every string value is passed to
                                            // SetLsnNACProperty, which acts only when the value
                                            // matches a NAC type display value.
                                            if (BRATEZA.PanelConfig.Common.Domain.NodeDomainExtension.IsAnyDevice(oChildNode, new Ixdalin.BT.RPS.Domain.Data.DeviceNodeName[] { Ixdalin.BT.RPS.Domain.Data.DeviceNodeName.LsnNacZone, Ixdalin.BT.RPS.Domain.Data.DeviceNodeName.LsnNacZoneMonitored }))
											{
												bHasNac = SetLsnNACProperty(newRow, sData,oChildNode);
											}
											newRow[iColumnIndex] = sData;
										}
									}
								}
								else if(oDataColumn.DataType == typeof(System.String))
									newRow[iColumnIndex] = m_oSpecificHelperClass.NoSelection;
							}
							m_oPropertyTable.Rows.Add(newRow);
							// Once the row is in the table, columns that now hold a value are
							// restored and columns empty in every row are hidden.
							UpdateColumnsToDataGrid(oChildNode);
							// need to resize the columns after column species changes.
							for(int i =0; i< m_oTableStyle.GridColumnStyles.Count ; i++)
							{
								// Grid positions no longer match table ordinals once styles have
								// moved, so each style's table index is found by mapping name
								// before measuring the new row's text.
								int iTableIndex = GetDataTableIndex(m_oTableStyle.GridColumnStyles[i]);
								ResizeColumn(m_oTableStyle.GridColumnStyles[i], newRow[iTableIndex].ToString());
							}

							// The new row is marked Unchanged, so the OK handler writes back only
							// rows later edited through the context menu, which become Modified.
							newRow.AcceptChanges();							
						}

						// Checking the children raises AfterCheck for each child that was
						// unchecked, adding its row.
						CheckAllChildNodes(selectedNode, true);
					}
					else
					{
						// The table is searched from the end for the row holding this node,
						// compared by reference, and only the first match is removed.
						for( int iRowIndex = m_oPropertyTable.Rows.Count - 1 ; iRowIndex >= 0; iRowIndex-- )
						{
							System.Data.DataRow oRow = m_oPropertyTable.Rows[iRowIndex];                        
							if(oRow[m_oNodeColumn.Ordinal] ==  oChildNode)
							{
								m_oPropertyTable.Rows.Remove(oRow);
								break;
							}
						}              
						// When the last row was just removed, UpdateColumnsToDataGrid returns at
						// once and any hidden columns stay hidden.
						UpdateColumnsToDataGrid(oChildNode);
						CheckAllChildNodes(selectedNode, false);
					}
				}
			}
			catch(System.Exception) {}
		}

		/// <summary>
		/// Returns true only for the optic NAC type. For optic, both pattern cells become
		/// NoSelection. For mixed or acoustic, the pattern columns are put back in the grid and
		/// empty pattern cells get defaults. Any other value leaves the row unchanged and returns
		/// false.
		/// </summary>
		private bool SetLsnNACProperty(System.Data.DataRow oRow, string sPropertyValue, BRATEZA.PanelConfig.Common.IConfigurationNode oNode)
		{
			
			bool bIsOptic = false;
			if(sPropertyValue == m_oEnumList.GetDisplayValue("NT_OPTIC"))
			{
				oRow[drillPattern.Ordinal] = m_oSpecificHelperClass.NoSelection;
				oRow[testActivationPattern.Ordinal] = m_oSpecificHelperClass.NoSelection;
				bIsOptic = true;
			}
			else if(sPropertyValue == m_oEnumList.GetDisplayValue("NT_MIXED") || sPropertyValue == m_oEnumList.GetDisplayValue("NT_ACOUSTIC"))
			{
				// Presence is checked by the names from resources 61154 and 61156, and the
				// designer style objects are appended at the end of the grid.
				if(!m_oTableStyle.GridColumnStyles.Contains(m_oEnv.GetResource(61154)))
					m_oTableStyle.GridColumnStyles.Add(m_oDrillPatternDGColumn);
				if(!m_oTableStyle.GridColumnStyles.Contains(m_oEnv.GetResource(61156)))
					m_oTableStyle.GridColumnStyles.Add(m_oTestActivationPatternDGColumn);
			
				// A pattern cell holding NoSelection or DBNull takes the default value from the
				// node's default property modifier for that column name.
				if(oRow[drillPattern.Ordinal].ToString() == m_oSpecificHelperClass.NoSelection || oRow[drillPattern.Ordinal].ToString() == System.DBNull.Value.ToString())
				{
					BRATEZA.PanelConfig.Common.CPropertyModifiers oModifiers = oNode.m_oDefaultNode.GetDefaultPropertyModifier(drillPattern.ColumnName);
					oRow[drillPattern.Ordinal] = oModifiers.DefaultValue;
				}
				if(oRow[testActivationPattern.Ordinal].ToString() == m_oSpecificHelperClass.NoSelection || oRow[testActivationPattern.Ordinal].ToString() == System.DBNull.Value.ToString())
				{
					BRATEZA.PanelConfig.Common.CPropertyModifiers oModifiers = oNode.m_oDefaultNode.GetDefaultPropertyModifier(testActivationPattern.ColumnName);
					oRow[testActivationPattern.Ordinal] = oModifiers.DefaultValue;
				}
				bIsOptic = false;
			}
			return bIsOptic;
		}

		private System.Collections.ArrayList GetPropertyNameToDisplay(BRATEZA.PanelConfig.Common.IConfigurationNode oNode)
		{
			// The loop runs backwards, so removing a name does not shift entries not yet visited.
			System.Collections.ArrayList propertyNames = new System.Collections.ArrayList(oNode.GetPropertyNames());
			string sNodeName = oNode.GetNodeName();
			for(int i = propertyNames.Count -1; i >= 0; i--)
			{
				string s = propertyNames[i].ToString();      
				if(s == m_oEnv.GetResource(20075))
				{
					// The LED property is renamed with suffix "1" when its enum resource number is
					// 91000, otherwise with "2". 91000 is also the enum resource used to translate
					// ST_YES and ST_NO in oMenuItem_Click, and LEDpresent1 is the Boolean column.
					if(oNode.m_oDefaultNode.GetDefaultPropertyModifier(m_oEnv.GetResource(20075)).EnumResourceNumber == 91000)
						propertyNames[i] = s + "1";
					else
						propertyNames[i] = s + "2";
				}
				// For couplers, every property except the one named by resource 20090 is dropped.
				if(oNode.GetPropertyValue(m_oEnv.GetResource(20010)) == "MP_SI_COUPLER" && s != m_oEnv.GetResource(20090) && propertyNames.Contains(s))
					propertyNames.Remove(s);

				// NAC-type devices drop the property named by resource 69052, unless the parent is
				// LSN_NAC or the node is one of the relay-port names listed.
				if(((BRATEZA.PanelConfig.Common.CBasicHelperClass)m_oHelperClass).GetSaveValue(m_oEnv.GetResource(20010), oNode) == "MP_SI_NAC")
				{
					if(oNode.m_oParent.GetNodeName() != "LSN_NAC" && sNodeName != "RELAY_PORT_RLE" && sNodeName != "RELAY_PORT_RLHVI" && sNodeName != "RELAY_PORT_LV" && sNodeName != "NSB_RELAY" && s == m_oEnv.GetResource(69052) && propertyNames.Contains(s))
						propertyNames.Remove(s);
				}
				else if(sNodeName == "RELAY_PORT_RLE" || sNodeName == "RELAY_PORT_RLHVI" || sNodeName == "RELAY_PORT_LV" ||sNodeName == "NSB_RELAY")
				{
					// Relay-port nodes drop the properties named by resources 69052 and 62554
					// through 62557.
					if(s == m_oEnv.GetResource(69052) || s == m_oEnv.GetResource(62554) || s == m_oEnv.GetResource(62555)
						|| s == m_oEnv.GetResource(62556) || s == m_oEnv.GetResource(62557))
					{
						if(propertyNames.Contains(s))
							propertyNames.Remove(s);
					}
				}
				// Inputs whose resource-20059 value is MP_SI_INPUT or MP_UT_INPUT_ON_OFF drop the
				// properties named by resources 62554 and 62555.
				if(((BRATEZA.PanelConfig.Common.CBasicHelperClass)m_oHelperClass).GetSaveValue(m_oEnv.GetResource(20010), oNode) == "MP_SI_INPUT")
				{
					string siType = ((BRATEZA.PanelConfig.Common.CBasicHelperClass)m_oHelperClass).GetSaveValue(m_oEnv.GetResource(20059), oNode);
					if(string.Equals(siType, "MP_SI_INPUT", System.StringComparison.Ordinal) || string.Equals(siType, "MP_UT_INPUT_ON_OFF", System.StringComparison.Ordinal))
					{
						if(s == m_oEnv.GetResource(62554) || s == m_oEnv.GetResource(62555))
						{
							if(propertyNames.Contains(s))
								propertyNames.Remove(s);
						}
					}
				}
				// The property named by resource 20006 is kept only for HVAC devices.
				if(((BRATEZA.PanelConfig.Common.CBasicHelperClass)m_oHelperClass).GetSaveValue(m_oEnv.GetResource(20010), oNode) != "MP_SI_HVAC")
				{
					if(s == m_oEnv.GetResource(20006) && propertyNames.Contains(s))
						propertyNames.Remove(s);
				}
				// The LSNI node names listed here drop the property named by resource 20090.
				if(sNodeName == "LSNI_OUT8IN2" || sNodeName == "LSNI_RLE" || sNodeName == "LSNI_IN2_D" || sNodeName == "LSNI_IN2" || sNodeName == "LSNI_IN8R1" || sNodeName == "LSNI_OUT1_IN1" ||
					sNodeName == "LSNI_OUT2_D" || sNodeName == "LSNI_OUT2" || sNodeName == "LSNI_CONV4" ||sNodeName == "LSNI_RELAY1" || sNodeName == "LSNI_RELAY1_D" || sNodeName == "LSNI_RELAY8")				{
					if(s == m_oEnv.GetResource(20090)  && propertyNames.Contains(s))
						propertyNames.Remove(s);
				}

			}
			return propertyNames;
		}

		private void UpdateColumnsToDataGrid(BRATEZA.PanelConfig.Common.IConfigurationNode oNode)
		{
			// With no rows nothing is re-evaluated, so hidden columns stay hidden until a row is
			// added again.
			if(m_oPropertyTable.Rows.Count == 0)
				return;
			try
			{
				// For each table column, every row's cell is tested for NoSelection or DBNull
				// text.
				for(int iColumnIndex = m_oPropertyTable.Columns.Count - 1; iColumnIndex >= 0 ; iColumnIndex--)
				{
					System.Collections.ArrayList oStatus = new System.Collections.ArrayList();
					bool bIsNoSelection = false;
					for(int iRowIndex = 0; iRowIndex < m_oPropertyTable.Rows.Count ; iRowIndex++)
					{
						System.Data.DataRow oRow = m_oPropertyTable.Rows[iRowIndex];
						if(oRow[iColumnIndex].ToString() == m_oSpecificHelperClass.NoSelection || oRow[iColumnIndex].ToString() == System.DBNull.Value.ToString())
							bIsNoSelection = true;
						else
							bIsNoSelection = false;
						oStatus.Add(bIsNoSelection);
					}
					 // True only when every row is empty in this column. For example, with two
					 // rows [empty, empty] the status is [true, true], so the column is hidden;
					 // [empty, value] gives false, so the column is restored.
					 bIsNoSelection = !oStatus.Contains(false) && (m_oPropertyTable.Rows.Count > 0) ? true : false;
						int iIndex =0;
					// A column shown in the grid is hidden when empty everywhere, and its style is
					// saved under the table ordinal. A column not shown is restored when any row
					// has a value. Restored styles are appended at the end, so column order can
					// change.
					if(CanDataGridColumnRemoved(iColumnIndex, ref iIndex))
					{               
						if(bIsNoSelection)
						{
							// The key check avoids the exception SortedList.Add throws on a
							// duplicate key.
							if(!m_oRemovedColumns.ContainsKey(iColumnIndex))
								m_oRemovedColumns.Add(iColumnIndex, m_oTableStyle.GridColumnStyles[iIndex]);
							m_oTableStyle.GridColumnStyles.RemoveAt(iIndex);
						}
					}
					else if(!bIsNoSelection)
					{
						if(m_oRemovedColumns.ContainsKey(iColumnIndex) && m_oRemovedColumns[iColumnIndex] !=  null)
						{
							m_oTableStyle.GridColumnStyles.Add(m_oRemovedColumns[iColumnIndex] as System.Windows.Forms.DataGridColumnStyle);
							m_oRemovedColumns.Remove(iColumnIndex);
						}                   
					}
				}
			}
			catch(System.Exception)
			{
			}

		}

		// When a use select a node in the tree, all its child nodes should be selected
		private void CheckAllChildNodes(System.Windows.Forms.TreeNode oTreeNode, bool bCheck)
		{
			// Checked is set only when it differs, which raises AfterCheck for that child; that
			// handler recurses into the child's own children. The recursive call here then finds
			// them already set and changes nothing more.
			if(oTreeNode != null && oTreeNode.Nodes != null)
			{
				foreach(System.Windows.Forms.TreeNode oChildNode in oTreeNode.Nodes)
				{
					if(bCheck)
					{
						if(!oChildNode.Checked)
							oChildNode.Checked = true;
						CheckAllChildNodes(oChildNode, bCheck);
					}
					else
					{
						if(oChildNode.Checked)
							oChildNode.Checked = false;
						CheckAllChildNodes(oChildNode, bCheck);
					}
				}
			}
		}


		/// <summary>
		/// Returns true when a style mapped to this table column is currently in the grid, and puts
		/// its grid position in iIndex. Returns false and leaves iIndex unchanged when the column
		/// is hidden.
		/// </summary>
		private bool CanDataGridColumnRemoved(int iColumnIndex, ref int iIndex)
		{
			bool bIsRemovable = false;
			string sColumnName = m_oPropertyTable.Columns[iColumnIndex].ColumnName;
			foreach(System.Windows.Forms.DataGridColumnStyle col in m_oTableStyle.GridColumnStyles)        
			{
			
				if(col.MappingName == sColumnName)
				{
					bIsRemovable = true;               
					iIndex = m_oTableStyle.GridColumnStyles.IndexOf(col);
					break;
				}
				bIsRemovable = false;
			}
			
			return bIsRemovable;        
		}

		private void m_oDataGrid_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if(e.Button == System.Windows.Forms.MouseButtons.Right)
			{
				// An empty menu is installed first, so a menu built for an earlier click is not
				// reused; GetContextMenu may replace it.
				System.Windows.Forms.ContextMenu m = new System.Windows.Forms.ContextMenu();
                m_oDataGrid.ContextMenu = m;
				if(m_oPropertyTable.Rows.Count == 0)
					return;
				System.Windows.Forms.DataGrid.HitTestInfo oHitTestInfo= m_oDataGrid.HitTest(e.X ,e.Y);        
				GetContextMenu(oHitTestInfo);
			}
		}
		
		private void GetContextMenu(System.Windows.Forms.DataGrid.HitTestInfo oHitTestInfo)
		{
			int iColumnIndex = oHitTestInfo.Column;
			int iRowIndex = oHitTestInfo.Row;
			string sColumnName = null;
			if(iColumnIndex >= 0)
			{
				// The hit-test column is a grid position, so it is mapped to the table ordinal by
				// mapping name.
				iColumnIndex = GetDataTableIndex(m_oTableStyle.GridColumnStyles[iColumnIndex]);
				sColumnName = m_oPropertyTable.Columns[iColumnIndex].ColumnName;
				if(sColumnName == "LEDpresent1" || sColumnName == "LEDpresent2")
					sColumnName = m_oEnv.GetResource(20075);
			}
			if(iRowIndex >= 0)
			{
				// The clicked row becomes the only selected and current row.
				m_oDataGrid.UnSelect(m_oDataGrid.CurrentRowIndex);
				m_oDataGrid.CurrentRowIndex = iRowIndex;
				m_oDataGrid.Select(iRowIndex);
				this.m_oDataGrid.CurrentCell = new System.Windows.Forms.DataGridCell(iRowIndex, oHitTestInfo.Column);
			}
			// No menu is built for the Element column or for clicks outside any column.
			if(sColumnName != null && sColumnName != "Element")
			{
				bool bFlag;
				System.Collections.ArrayList oCurrentValue = new System.Collections.ArrayList();
				System.Collections.ArrayList oOtherValues = new System.Collections.ArrayList();
				System.Collections.ArrayList oEnumResource = new System.Collections.ArrayList();
				System.Collections.ArrayList oStatus = new System.Collections.ArrayList();
				
				bFlag = false;
				// For a cell, a menu is built only when that cell holds a value. The current and
				// other enum values come from the row's node through FillUpEnumValues.
				if(oHitTestInfo.Type == System.Windows.Forms.DataGrid.HitTestType.Cell)
				{
					System.Data.DataRow row = m_oPropertyTable.Rows[iRowIndex];
					
					BRATEZA.PanelConfig.Common.IConfigurationNode oNode = (BRATEZA.PanelConfig.Common.IConfigurationNode)row[m_oNodeColumn.Ordinal];
					if(row[iColumnIndex].ToString() != m_oSpecificHelperClass.NoSelection && row[iColumnIndex].ToString() != System.DBNull.Value.ToString())
					{
						m_oSpecificHelperClass.FillUpEnumValues(oNode,oCurrentValue,sColumnName,false);
						m_oSpecificHelperClass.FillUpEnumValues(oNode,oOtherValues,sColumnName,true);

						bFlag = true;
					}
					else
						bFlag = false;
				}
				else if(oHitTestInfo.Type == System.Windows.Forms.DataGrid.HitTestType.ColumnHeader)
				{
					BRATEZA.PanelConfig.Common.IConfigurationNode oNode = null;
					for(int i = 0 ; i < m_oPropertyTable.Rows.Count ; i++)
					{
						System.Data.DataRow row = m_oPropertyTable.Rows[i];
						bFlag = true;
						oNode = (BRATEZA.PanelConfig.Common.IConfigurationNode)row[m_oNodeColumn.Ordinal];
						if(row[iColumnIndex].ToString() == m_oSpecificHelperClass.NoSelection || row[iColumnIndex].ToString() == System.DBNull.Value.ToString())
						{
							bFlag = false;
						}
						else
						{
							BRATEZA.PanelConfig.Common.CPropertyModifiers oModifiers = oNode.m_oDefaultNode.GetDefaultPropertyModifier(sColumnName);
							if(oModifiers.EnumSpecified)
								oEnumResource.Add(oModifiers.EnumResourceNumber);

						}
						oStatus.Add(bFlag);
					} 
					bFlag = !oStatus.Contains(false);
					if(oEnumResource.Count > 0)
					{
						oEnumResource.Sort();
						bFlag = bFlag && oEnumResource[0].Equals(oEnumResource[oEnumResource.Count -1]);
					}
					if(bFlag && oNode != null)
					{
						// Values are taken from oNode, which is the last row's node after the
						// loop.
						m_oSpecificHelperClass.FillUpEnumValues(oNode,oCurrentValue,sColumnName,false);
						m_oSpecificHelperClass.FillUpEnumValues(oNode,oOtherValues,sColumnName,true);
					}
				}
				if(bFlag)
				{
					System.Windows.Forms.ContextMenu oContextMenu = new System.Windows.Forms.ContextMenu();    
					// Adding all valid values to the context menu    
					for(int i=0; i< oCurrentValue.Count; i++)            
					{                    
						// Each item keeps the hit-test info in Tag and the trimmed value in
						// Modifier, which oMenuItem_Click uses.
						string sValue = BRATEZA.PanelConfig.Common.CBasicHelperClass.SafeTrim(oCurrentValue[i].ToString());                    					
						BRATEZA.UTIL.CExtendedMenuItem oMenuItem = new BRATEZA.UTIL.CExtendedMenuItem(sValue);                    
						oMenuItem.Tag = oHitTestInfo;                    
						oMenuItem.Modifier = sValue;                    
						oMenuItem.Click += new System.EventHandler(this.oMenuItem_Click);                    
						oContextMenu.MenuItems.Add(oMenuItem);                    
						// The Popup handler swaps an empty menu onto the grid as this one opens,
						// so each built menu is shown once.
						oContextMenu.Popup += new System.EventHandler(this.oContextMenu_Popup);                
					}      
					m_oDataGrid.ContextMenu = oContextMenu;
				}
			}
		}

		private int GetDataTableIndex(System.Windows.Forms.DataGridColumnStyle oDataGridColumn)
		{
			// Returns -1 when no table column has the style's mapping name; callers use the result
			// as an index without checking it.
			int iIndex = -1 ; 
			foreach(System.Data.DataColumn col in m_oPropertyTable.Columns)
			{
				if(col.ColumnName == oDataGridColumn.MappingName)
				{
					iIndex = col.Ordinal;
					break;
				}
			}
			return iIndex;
		}

		private void UpdateTable(int iRow, int iColumn, string sData)
		{
			// Writing to a row that was accepted puts it in the Modified state, which is what
			// UpdatePropertiesInCTreeNode looks for.
			m_oPropertyTable.Rows[iRow][iColumn] = sData;
		}

		private void UpdateTable(int iRow, int iColumn, bool bData)
		{
			m_oPropertyTable.Rows[iRow][iColumn] = bData;
		}

		private void UpdatePropertiesInCTreeNode()
		{
			foreach(System.Data.DataRow row in m_oPropertyTable.Rows)
			{
				BRATEZA.PanelConfig.Common.IConfigurationNode oNode = row[m_oNodeColumn.Ordinal] as BRATEZA.PanelConfig.Common.IConfigurationNode;
				System.Collections.ArrayList oOldProperties = new System.Collections.ArrayList();
				// The old properties are captured before any change and passed to the dependency
				// manager.
				oNode.CopyAllProperties(oOldProperties,null);
				if(row.RowState == System.Data.DataRowState.Modified)
				{
					// Only columns visible in the grid are written back, so values in hidden
					// columns are not applied.
					for(int i=0; i < m_oTableStyle.GridColumnStyles.Count; i++)
					{
						string sColumnName = m_oTableStyle.GridColumnStyles[i].MappingName;
						string enumDisplayValue = "";
						object oData = row[sColumnName];
						if(sColumnName != "Element" && !oData.Equals(System.DBNull.Value))
						{
							enumDisplayValue = oData.ToString();
							if(sColumnName == "LEDpresent1" || sColumnName == "LEDpresent2")
								sColumnName = m_oEnv.GetResource(20075);
							BRATEZA.PanelConfig.Common.CPropertyModifiers oModifiers = oNode.m_oDefaultNode.GetDefaultPropertyModifier(sColumnName);
							if(oModifiers != null && oModifiers.EnumSpecified)
							{
								// Boolean cells become ST_YES or ST_NO; other enum cells are
								// translated from display text back to save values.
								if(oData.GetType() == typeof(System.Boolean))
								{
									if((bool)oData)
										enumDisplayValue = "ST_YES";
									else
										enumDisplayValue = "ST_NO";
								}
								else
									enumDisplayValue = m_oEnumTrans.TranslateEnums(oData.ToString(),oModifiers.Enum,false);
							}
							else if(oNode.GetNodeName() == "RAS_SENSOR_TMS" && oData is string)
							{
								// TMS sensitivity columns are converted back to save names, using
								// the node's property named by resource 30105.
								if(sColumnName == m_oEnv.GetResource(20076) || sColumnName == m_oEnv.GetResource(20031))
								{
									enumDisplayValue = oData.ToString();
								    enumDisplayValue = (new BRATEZA.PanelConfig.MagicPanelDependency.CRASSensitivity(m_oEnv,true)).GetSensitivitySaveName(enumDisplayValue,oNode.GetPropertyValue(m_oEnv.GetResource(30105)));
								 }
							}                   
							// A value without an enum modifier is written as the displayed text.
							oNode.SetPropertyValue(sColumnName,enumDisplayValue);
						}
						((BRATEZA.PanelConfig.Common.CDependencyManager)m_oEnv.GetObject(BRATEZA.PanelConfig.Common.CEnvironmentClassKeys.DependencyManagerKey)).OnUpdateOfProperties(oNode, oNode.LinkedTreeNode, oOldProperties);
						
					}
				}
			}
		}

		private void oMenuItem_Click(object sender, System.EventArgs e)
		{
			BRATEZA.UTIL.CExtendedMenuItem item = (BRATEZA.UTIL.CExtendedMenuItem) sender;        
			System.Windows.Forms.DataGrid.HitTestInfo oHitTestInfo = (System.Windows.Forms.DataGrid.HitTestInfo) item.Tag;        
			
			if(oHitTestInfo != null)        
			{           
				int iColumnIndex = oHitTestInfo.Column;           
				// The hit-test column is a grid position and is mapped to a table ordinal before
				// writing.
				iColumnIndex = GetDataTableIndex(m_oTableStyle.GridColumnStyles[iColumnIndex]);
				if(oHitTestInfo.Type == System.Windows.Forms.DataGrid.HitTestType.Cell)       
				{           
					// Yes and No are recognised by comparing the item text with the display text
					// of ST_YES and ST_NO under resource 91000, and they are stored as Boolean
					// values.
					if(item.Modifier == m_oEnumTrans.TranslateEnums("ST_YES", m_oEnv.GetResource(91000),true))           
					{                    
						UpdateTable(oHitTestInfo.Row, iColumnIndex, true);                
					}                
					else if(item.Modifier == m_oEnumTrans.TranslateEnums("ST_NO", m_oEnv.GetResource(91000),true))                
					{                
						UpdateTable(oHitTestInfo.Row, iColumnIndex, false);                    
					}
					else				
					{					
						BRATEZA.PanelConfig.Common.IConfigurationNode oNode = (BRATEZA.PanelConfig.Common.IConfigurationNode)m_oPropertyTable.Rows[oHitTestInfo.Row][m_oNodeColumn.Ordinal];
						string sData1 = item.Modifier;
						if(BRATEZA.PanelConfig.Common.Domain.NodeDomainExtension.IsAnyDevice(oNode, new Ixdalin.BT.RPS.Domain.Data.DeviceNodeName[] { Ixdalin.BT.RPS.Domain.Data.DeviceNodeName.LsnNacZone, Ixdalin.BT.RPS.Domain.Data.DeviceNodeName.LsnNacZoneMonitored }))
						{
							// Applied before the cell is written, so a NAC type change sets or
							// clears the pattern cells in the same row.
							SetLsnNACProperty(m_oPropertyTable.Rows[oHitTestInfo.Row], sData1,oNode);
						}
						ResizeColumn(m_oTableStyle.GridColumnStyles[oHitTestInfo.Column], sData1);
						UpdateTable(oHitTestInfo.Row, iColumnIndex, sData1);
						// The columns are re-evaluated, since the change may fill a hidden column
						// or empty a visible one.
						UpdateColumnsToDataGrid(oNode);
					}
				}
				else if(oHitTestInfo.Type == System.Windows.Forms.DataGrid.HitTestType.ColumnHeader)
				{
					if(item.Modifier == m_oEnumTrans.TranslateEnums("ST_YES", m_oEnv.GetResource(91000),true))           
					{                    
						// A header menu applies the chosen value to every row.
						for(int iIndex =0 ; iIndex < m_oPropertyTable.Rows.Count ; iIndex++)
							UpdateTable(iIndex, iColumnIndex, true);	
					}                
					else if(item.Modifier == m_oEnumTrans.TranslateEnums("ST_NO", m_oEnv.GetResource(91000),true))                
					{                
						for(int iIndex =0 ; iIndex < m_oPropertyTable.Rows.Count ; iIndex++)
							UpdateTable(iIndex, iColumnIndex, false);	
					}
					else				
					{
						// Each row gets the same NAC handling, resize and column update as a
						// single-cell edit.
						for(int iRowIndex = 0 ; iRowIndex < m_oPropertyTable.Rows.Count ; iRowIndex++)
						{
							BRATEZA.PanelConfig.Common.IConfigurationNode oNode = (BRATEZA.PanelConfig.Common.IConfigurationNode)m_oPropertyTable.Rows[iRowIndex][m_oNodeColumn.Ordinal];
							string sData1 = item.Modifier;
							
							if(BRATEZA.PanelConfig.Common.Domain.NodeDomainExtension.IsAnyDevice(oNode, new Ixdalin.BT.RPS.Domain.Data.DeviceNodeName[] { Ixdalin.BT.RPS.Domain.Data.DeviceNodeName.LsnNacZone, Ixdalin.BT.RPS.Domain.Data.DeviceNodeName.LsnNacZoneMonitored }))
							{
								SetLsnNACProperty(m_oPropertyTable.Rows[iRowIndex], sData1, oNode);
							}
							ResizeColumn(m_oTableStyle.GridColumnStyles[oHitTestInfo.Column], sData1);
							UpdateTable(iRowIndex, iColumnIndex, sData1);
							UpdateColumnsToDataGrid(oNode);
						}
					}
				}
			}
		}
		private void m_obtn_Ok_Click(object sender, System.EventArgs e)
		{
			// Edited rows are written back to their nodes before the form closes.
			UpdatePropertiesInCTreeNode();
			this.Close();
		}
    
		private void m_obtn_Cancel_Click(object sender, System.EventArgs e)
		{
			// Closing without UpdatePropertiesInCTreeNode leaves every node unchanged.
			this.Close();
		}

		private void oContextMenu_Popup(object sender, System.EventArgs e)    
		{                
			// An empty menu replaces the shown one on the grid, so the next right-click shows old
			// entries only if GetContextMenu rebuilds them.
			System.Windows.Forms.ContextMenu m = new System.Windows.Forms.ContextMenu();
			m_oDataGrid.ContextMenu = m;
		}
		#endregion Methods
	}
}
