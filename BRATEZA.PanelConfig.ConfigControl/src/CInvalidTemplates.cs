/*
 * Shows a dialog grid with one row per trigger or condition node from the list it is given, each
 * row showing the node's current target as "type.number.subnumber". Building the grid the first
 * time saves each node's original target as key values on the node, or on the sub nodes of an
 * elapse condition, and marks every row red. Pick New opens a CPickOne picker for the selected
 * row, writes the chosen target into the node, turns the row black and rebuilds the grid without
 * saving again. OK removes the saved key values so the new targets stay. Any other close writes
 * the saved values back and refreshes each node's display name through the dependency manager.
 */
using System;
using System.Data;
using System.Drawing ;
using System.Windows.Forms;
using System.ComponentModel;
using System.Collections;
using System.Collections.Generic;
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.MagicPanelGUI;
using BRATEZA.PanelConfig.MagicPanelDependency ;
using Ixdalin.BT.RPS.Domain;
using BRATEZA.UTIL;

namespace BRATEZA.PanelConfig.ConfigControl {
	/// <summary>
	/// Dialog that lists trigger and condition nodes whose target has to be picked again. The
	/// original targets are held as key values on the nodes until OK removes them or closing
	/// restores them.
	/// </summary>
	public class CInvalidTemplates : CGeneralForm {
        private Button m_obtn_Ok;
        private Button m_obtn_Cancel;
        private Label m_olbl_Msg;
        /// <summary>
        /// Cleared and refilled by PopulateDataGrid, so its row order always follows m_oNodesList.
        /// </summary>
        private DataTable m_oDataTable;
        private DataColumn m_oDataColType;
        private DataColumn m_oDataColNodeName;
        private DataColumn m_oDataColLogicalAdr;
        private DataColumn m_oDataColPickNew;
        /// <summary>
        /// Holds the node object for each row; its Hidden column mapping keeps it out of the
        /// visible grid columns.
        /// </summary>
        private DataColumn m_oDataColTreeNode;
        private DataGridTableStyle m_odataGridTableStyle;
        private CDataGridCustomColumn m_oGridColType;
        private CDataGridCustomColumn m_oGridColNodName;
        private CDataGridCustomColumn m_oGridColLogicalAdr;
        private CDataGridCustomColumn m_oGridColPickNew;
        /// <summary>
        /// The grid is bound to this view, which allows no new or deleted rows, so the grid's row
        /// count stays equal to the node count.
        /// </summary>
        private DataView m_oDataView;
        private DataSet m_oDataSet;
        private Button m_obtn_PickNew;
        private CRPSGridView  m_oDataGrid;
  
        /// <summary>
        /// Row index N in the grid is used as index N in this list, and OK and Closing walk the
        /// same list to drop or restore the saved targets.
        /// </summary>
        private ArrayList m_oNodesList;
        /// <summary>
        /// A new picker is built on every Pick New click and stored here, replacing the previous
        /// one.
        /// </summary>
        private CPickOne m_oPickOneDlg;
        private CMagicPanelSpecificHelperClass m_oSpHelperClass;
        /// <summary>
        /// Used after a pick and on restore to refresh a node's display name from its linked tree
        /// node.
        /// </summary>
        private CDependencyManager m_oDependencyMgr;

        /// <summary>
        /// Trigger target property names; each is used both as a property name on the node and as
        /// the key under which the original value is saved.
        /// </summary>
        private string m_sTrigTargetType;
        private string m_sTrigTargetSiNo;
        private string m_sTrigTargetSubNo;

        /// <summary>
        /// Condition target property names, used the same two ways as the trigger names above.
        /// </summary>
        private string m_sCondTargetType;
        private string m_sCondTargetSiNo;
        private string m_sCondTargetSubNo;

        /// <summary>
        /// Stays null until the CommonlyUsedResources property first reads it.
        /// </summary>
        protected CCommonlyUsedResources m_oCommonlyUsedResources = null;
        private System.ComponentModel.Container components = null;
        /// <summary>
        /// Created on first use from the environment and reused after that.
        /// </summary>
        protected CCommonlyUsedResources CommonlyUsedResources 
        {
            get
            {
                if (null == m_oCommonlyUsedResources)
                {
                    m_oCommonlyUsedResources = CCommonlyUsedResources.GetInstance(m_oEnv);
                }
                return m_oCommonlyUsedResources;
            }
        }
        /// <summary>
        /// The target property names are read from resources once here, and all get, set, save and
        /// restore calls use them as keys. The grid is then filled with bInitialLoad set to true,
        /// which saves each node's original target.
        /// </summary>
        public CInvalidTemplates( ArrayList oNodesList , IEnvironment oEnv ): base(oEnv) {
            // Must run before PopulateDataGrid, because the table, its columns and the grid column
            // styles used for row colors are created there.
            InitializeComponent();

            m_oNodesList = oNodesList;
            m_oSpHelperClass = CMagicPanelSpecificHelperClass.Instance ;
            // Taken from the environment by key and cast directly, so a missing or different
            // object would fail here rather than later.
            m_oDependencyMgr =  (CDependencyManager ) m_oEnv.GetObject( CEnvironmentClassKeys.DependencyManagerKey ) ;

            m_sTrigTargetType = m_oEnv.GetResource( 64553 );
            m_sTrigTargetSiNo = m_oEnv.GetResource( 64556 );
            m_sTrigTargetSubNo = m_oEnv.GetResource( 64557 );

            m_sCondTargetType = m_oEnv.GetResource( 64604 );
            m_sCondTargetSiNo = m_oEnv.GetResource( 64607 );
            m_sCondTargetSubNo = m_oEnv.GetResource( 64608 );

            // Must follow the six resource reads above, since building the rows reads and saves
            // properties under those names.
            PopulateDataGrid(true);
            this.Text = m_oEnv.m_sGeneralCaption;
        }

        
		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CInvalidTemplates));
            this.m_oDataGrid = new BRATEZA.UTIL.CRPSGridView();
            this.m_obtn_PickNew = new System.Windows.Forms.Button();
            this.m_oDataView = new System.Data.DataView();
            this.m_oDataTable = new System.Data.DataTable();
            this.m_oDataColType = new System.Data.DataColumn();
            this.m_oDataColNodeName = new System.Data.DataColumn();
            this.m_oDataColLogicalAdr = new System.Data.DataColumn();
            this.m_oDataColPickNew = new System.Data.DataColumn();
            this.m_oDataColTreeNode = new System.Data.DataColumn();
            this.m_odataGridTableStyle = new System.Windows.Forms.DataGridTableStyle();
            this.m_oGridColType = new BRATEZA.UTIL.CDataGridCustomColumn();
            this.m_oGridColNodName = new BRATEZA.UTIL.CDataGridCustomColumn();
            this.m_oGridColLogicalAdr = new BRATEZA.UTIL.CDataGridCustomColumn();
            this.m_oGridColPickNew = new BRATEZA.UTIL.CDataGridCustomColumn();
            this.m_obtn_Ok = new System.Windows.Forms.Button();
            this.m_obtn_Cancel = new System.Windows.Forms.Button();
            this.m_oDataSet = new System.Data.DataSet();
            this.m_olbl_Msg = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.m_oDataGrid)).BeginInit();
            this.m_oDataGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_oDataView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_oDataTable)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_oDataSet)).BeginInit();
            this.SuspendLayout();
            // 
            // m_oDataGrid
            // 
            this.m_oDataGrid.AccessibleDescription = null;
            this.m_oDataGrid.AccessibleName = null;
            this.m_oDataGrid.AllowSorting = false;
            resources.ApplyResources(this.m_oDataGrid, "m_oDataGrid");
            this.m_oDataGrid.BackgroundColor = System.Drawing.SystemColors.Window;
            this.m_oDataGrid.BackgroundImage = null;
            this.m_oDataGrid.CaptionFont = null;
            this.m_oDataGrid.CaptionVisible = false;
            this.m_oDataGrid.Controls.Add(this.m_obtn_PickNew);
            this.m_oDataGrid.DataMember = "";
            this.m_oDataGrid.DataSource = this.m_oDataView;
            this.m_oDataGrid.DoubleClickPerformed = false;
            this.m_oDataGrid.Font = null;
            this.m_oDataGrid.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.m_oDataGrid.Name = "m_oDataGrid";
            this.m_oDataGrid.RowHeadersVisible = false;
            this.m_oDataGrid.RowSelectionLogicEnabled = true;
            this.m_oDataGrid.SelectFullRow = true;
            this.m_oDataGrid.TableStyles.AddRange(new System.Windows.Forms.DataGridTableStyle[] {
            this.m_odataGridTableStyle});
            // 
            // m_obtn_PickNew
            // 
            this.m_obtn_PickNew.AccessibleDescription = null;
            this.m_obtn_PickNew.AccessibleName = null;
            resources.ApplyResources(this.m_obtn_PickNew, "m_obtn_PickNew");
            this.m_obtn_PickNew.BackColor = System.Drawing.SystemColors.Control;
            this.m_obtn_PickNew.BackgroundImage = null;
            this.m_obtn_PickNew.Font = null;
            this.m_obtn_PickNew.Name = "m_obtn_PickNew";
            this.m_obtn_PickNew.UseVisualStyleBackColor = false;
            this.m_obtn_PickNew.Click += new System.EventHandler(this.m_obtn_PickNew_Click);
            // 
            // m_oDataView
            // 
            this.m_oDataView.AllowDelete = false;
            this.m_oDataView.AllowNew = false;
            this.m_oDataView.Table = this.m_oDataTable;
            // 
            // m_oDataTable
            // 
            this.m_oDataTable.Columns.AddRange(new System.Data.DataColumn[] {
            this.m_oDataColType ,this.m_oDataColNodeName,
            this.m_oDataColLogicalAdr,
            this.m_oDataColPickNew, 
            this.m_oDataColTreeNode});
            this.m_oDataTable.TableName = "DataTable";
            // 
            // m_oDataColType
            // 
            this.m_oDataColType.ColumnName = "Element Type";
            this.m_oDataColType.ReadOnly = true;
            // 
            // m_oDataColNodeName
            // 
            this.m_oDataColNodeName.ColumnName = "Element Name";
            this.m_oDataColNodeName.ReadOnly = true;
            // 
            // m_oDataColLogicalAdr
            // 
            this.m_oDataColLogicalAdr.ColumnName = "Activating Element";
            this.m_oDataColLogicalAdr.ReadOnly = true;
            // 
            // m_oDataColPickNew
            // 
            this.m_oDataColPickNew.ColumnName = "Pick New";
            //
            //  m_oDataColTreeNode
            //
            this.m_oDataColTreeNode.ColumnMapping = System.Data.MappingType.Hidden;
            this.m_oDataColTreeNode.ColumnName = "IConfigurationNode Object";
            // 
            // m_odataGridTableStyle
            // 
            this.m_odataGridTableStyle.AllowSorting = false;
            this.m_odataGridTableStyle.DataGrid = this.m_oDataGrid;
            this.m_odataGridTableStyle.GridColumnStyles.AddRange(new System.Windows.Forms.DataGridColumnStyle[] {
            this.m_oGridColType,
            this.m_oGridColNodName,
            this.m_oGridColLogicalAdr,
            this.m_oGridColPickNew});
            this.m_odataGridTableStyle.HeaderFont = null;
            this.m_odataGridTableStyle.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.m_odataGridTableStyle.MappingName = "DataTable";
            resources.ApplyResources(this.m_odataGridTableStyle, "m_odataGridTableStyle");
            this.m_odataGridTableStyle.RowHeadersVisible = false;
            // 
            // m_oGridColType
            // 
            resources.ApplyResources(this.m_oGridColType, "m_oGridColType");
            this.m_oGridColType.ColumnControl = null;
            // 
            // m_oGridColNodName
            // 
            resources.ApplyResources(this.m_oGridColNodName, "m_oGridColNodName");
            this.m_oGridColNodName.ColumnControl = null;
            // 
            // m_oGridColLogicalAdr
            // 
            resources.ApplyResources(this.m_oGridColLogicalAdr, "m_oGridColLogicalAdr");
            this.m_oGridColLogicalAdr.ColumnControl = null;
            // 
            // m_oGridColPickNew
            // 
            resources.ApplyResources(this.m_oGridColPickNew, "m_oGridColPickNew");
            this.m_oGridColPickNew.ColumnControl = this.m_obtn_PickNew;
            // 
            // m_obtn_Ok
            // 
            this.m_obtn_Ok.AccessibleDescription = null;
            this.m_obtn_Ok.AccessibleName = null;
            resources.ApplyResources(this.m_obtn_Ok, "m_obtn_Ok");
            this.m_obtn_Ok.BackgroundImage = null;
            this.m_obtn_Ok.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.m_obtn_Ok.Font = null;
            this.m_obtn_Ok.Name = "m_obtn_Ok";
            this.m_obtn_Ok.Click += new System.EventHandler(this.m_obtn_Ok_Click);
            // 
            // m_obtn_Cancel
            // 
            this.m_obtn_Cancel.AccessibleDescription = null;
            this.m_obtn_Cancel.AccessibleName = null;
            resources.ApplyResources(this.m_obtn_Cancel, "m_obtn_Cancel");
            this.m_obtn_Cancel.BackgroundImage = null;
            this.m_obtn_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_obtn_Cancel.Font = null;
            this.m_obtn_Cancel.Name = "m_obtn_Cancel";
            this.m_obtn_Cancel.Click += new System.EventHandler(this.m_obtn_Cancel_Click);
            // 
            // m_oDataSet
            // 
            this.m_oDataSet.DataSetName = "NewDataSet";
            this.m_oDataSet.Locale = new System.Globalization.CultureInfo("en-US");
            this.m_oDataSet.Tables.AddRange(new System.Data.DataTable[] {
            this.m_oDataTable});
            // 
            // m_olbl_Msg
            // 
            this.m_olbl_Msg.AccessibleDescription = null;
            this.m_olbl_Msg.AccessibleName = null;
            resources.ApplyResources(this.m_olbl_Msg, "m_olbl_Msg");
            this.m_olbl_Msg.Font = null;
            this.m_olbl_Msg.Name = "m_olbl_Msg";
            // 
            // CInvalidTemplates
            // 
            this.AcceptButton = this.m_obtn_Ok;
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.BackgroundImage = null;
            this.CancelButton = this.m_obtn_Cancel;
            this.Controls.Add(this.m_olbl_Msg);
            this.Controls.Add(this.m_obtn_Cancel);
            this.Controls.Add(this.m_obtn_Ok);
            this.Controls.Add(this.m_oDataGrid);
            this.Font = null;
            this.Icon = null;
            this.Name = "CInvalidTemplates";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.CInvalidTemplates_Load);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.CInvalidTemplates_Closing);
            ((System.ComponentModel.ISupportInitialize)(this.m_oDataGrid)).EndInit();
            this.m_oDataGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_oDataView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_oDataTable)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_oDataSet)).EndInit();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Disposes the components container only when disposing is true; the base class is called
        /// in both cases.
        /// </summary>
        protected override void Dispose( bool disposing ) {
            if( disposing ) {
                if (components != null) {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }
		#endregion 
        #region events

        private void CInvalidTemplates_Load(object sender, System.EventArgs e)
        {
            // Header texts are set at Load from resources, after InitializeComponent has applied
            // the designer resources to the same columns, so these texts take effect.
            m_oGridColType.HeaderText = m_oEnv.GetResource( 40169 );
            m_oGridColNodName.HeaderText = m_oEnv.GetResource( 40170 );
            m_oGridColLogicalAdr.HeaderText = m_oEnv.GetResource( 40171 );
            m_oGridColPickNew.HeaderText = m_oEnv.GetResource( 40172 );

        }


        /// <summary>
        /// Rebuilds one row per node in list order and does nothing if the list is null or empty.
        /// Only the initial load saves originals and marks every row red; later calls must pass
        /// false so the saved originals survive.
        /// </summary>
        private void PopulateDataGrid(bool bInitialLoad)
        {
            // With a null or empty list the table is left unchanged, and no key values are saved.
            if (m_oNodesList != null && m_oNodesList.Count > 0)
            {
                // Clearing first keeps a rebuild after a pick from adding a second copy of every
                // row.
                m_oDataTable.Clear();

                foreach (IConfigurationNode oTreeNode in m_oNodesList)
                {
                    DataRow oDataRow = m_oDataTable.NewRow();
                    // The type column shows the default node's display name, not the node name
                    // that the branching code tests.
                    oDataRow[m_oDataColType] = oTreeNode.m_oDefaultNode.m_sDefaultDisplayName;
                    oDataRow[m_oDataColNodeName] = oTreeNode.ToString();
                    // The same call builds the display text and, only when bInitialLoad is true,
                    // saves the original target on the node.
                    oDataRow[m_oDataColLogicalAdr] = GetTargetLogicalAddr(oTreeNode, bInitialLoad);
                    // Every row gets the same resource text in the Pick New column, which
                    // InitializeComponent attaches to the Pick New button through ColumnControl.
                    oDataRow[m_oDataColPickNew] = m_oEnv.GetResource(90225);
                    // The node itself is kept in a hidden column.
                    oDataRow[m_oDataColTreeNode] = oTreeNode;
                    m_oDataTable.Rows.Add(oDataRow);

                    if (bInitialLoad)
                    {
                        // The newly added row is always the last one, so Count - 1 is its index.
                        SetRowFontColor(m_oDataTable.Rows.Count - 1, Color.Red);
                    }
                }
            }
        }

        /// <summary>
        /// Sets the fore color of one row in all four visible columns, so a row is either all red
        /// or all black.
        /// </summary>
        private void SetRowFontColor(int iRowNo, Color oColor)
        {
            m_oGridColType.SetForeColor(iRowNo, oColor);
            m_oGridColNodName.SetForeColor(iRowNo, oColor);
            m_oGridColLogicalAdr.SetForeColor(iRowNo, oColor);
            m_oGridColPickNew.SetForeColor(iRowNo, oColor);
        }

        /// <summary>
        /// Builds the "type.number.subnumber" text shown in the grid, for example "MP_SI_USER.5.0".
        /// When bAddKeyValueToTreeNode is true it also stores the current values as key values on
        /// the node, and both OK and Closing rely on these: OK removes them and Closing writes them
        /// back.
        /// </summary>
        private string GetTargetLogicalAddr(IConfigurationNode oTreeNode, bool bAddKeyValueToTreeNode)
        {
            // The node name chooses whether the trigger names, the condition names or the elapse
            // sub node lookup are used.
            string sNodeName = oTreeNode.GetNodeName();

            // These start empty, so an unrecognised node name gives the text ".." and saves
            // nothing.
            string sTargetSiType = "";
            string sTargetSiNo = "";
            string sTargetSubNo = "";

            if (sNodeName == "TRIGGER_STATE" || sNodeName == "TRIGGER_COUNTER")
            {
                // Trigger state and trigger counter nodes both read the same three trigger
                // properties.
                sTargetSiType = oTreeNode.GetPropertyValue(m_sTrigTargetType);
                sTargetSiNo = oTreeNode.GetPropertyValue(m_sTrigTargetSiNo);
                sTargetSubNo = oTreeNode.GetPropertyValue(m_sTrigTargetSubNo);
                // A missing sub number reads as "NOT_FOUND"; it is shown and saved as "0" so a
                // later restore writes "0" rather than that marker.
                if (sTargetSubNo == "NOT_FOUND")
                {
                    sTargetSubNo = "0";
                }
                if (bAddKeyValueToTreeNode)
                {
                    // Each key has the same name as its property, which lets Closing restore it
                    // with GetValueOfKey under the same name.
                    oTreeNode.AddNewKeyValue(m_sTrigTargetType, sTargetSiType);
                    oTreeNode.AddNewKeyValue(m_sTrigTargetSiNo, sTargetSiNo);
                    oTreeNode.AddNewKeyValue(m_sTrigTargetSubNo, sTargetSubNo);
                }
            }
            else if (sNodeName == "CONDITION_COUNTER" || sNodeName == "CONDITION_STATE")
            {
                // Condition counter and condition state nodes read the three condition properties
                // in the same way.
                sTargetSiType = oTreeNode.GetPropertyValue(m_sCondTargetType);
                sTargetSiNo = oTreeNode.GetPropertyValue(m_sCondTargetSiNo);
                sTargetSubNo = oTreeNode.GetPropertyValue(m_sCondTargetSubNo);
                if (sTargetSubNo == "NOT_FOUND")
                {
                    sTargetSubNo = "0";
                }
                if (bAddKeyValueToTreeNode)
                {
                    oTreeNode.AddNewKeyValue(m_sCondTargetType, sTargetSiType);
                    oTreeNode.AddNewKeyValue(m_sCondTargetSiNo, sTargetSiNo);
                    oTreeNode.AddNewKeyValue(m_sCondTargetSubNo, sTargetSubNo);
                }
            }
            else if (sNodeName == "CONDITION_ELAPSE")
            {
                IConfigurationNode oTriggerNode = null;
                IConfigurationNode oTriggerNode2 = null;
                // The translator is only used below to turn "MP_SI_USER" into its display value
                // for a user trigger.
                ISiTypeTranslator oSiTypes = (ISiTypeTranslator)m_oEnv.GetObject(CEnvironmentClassKeys.SiTypes);
                // The elapse node's first non-visible sub node is the one whose target is shown
                // and saved.
                oTriggerNode = oTreeNode.m_oNonVisibleSubNodes[0];
                // When the property named by resource 64615 has the save value "GT", a second node
                // under the parent also holds the target and is saved as well.
                if ( m_oHelperClass.GetSaveValue( m_oEnv.GetResource( 64615 ), oTreeNode ) == "GT")
                {
                    oTriggerNode2 = oTreeNode.m_oParent.m_oNonVisibleSubNodes[0];
                    if ( oTriggerNode2.IsType( "ACTIVATION_TYPE" ) )
                        oTriggerNode2 = oTreeNode.m_oParent.m_oNonVisibleSubNodes[1];
                }

                // For a user trigger the type is the display value of "MP_SI_USER", the number
                // comes from the property named by resource 64564, and the sub number is always
                // "0".
                if (oTriggerNode.GetNodeName() == "TRIGGER_USER")
                {
                    sTargetSiType = oSiTypes.GetDisplayValue("MP_SI_USER");
                    sTargetSiNo = oTriggerNode.GetPropertyValue(m_oEnv.GetResource( 64564 ));
                    sTargetSubNo = "0";
                }
                else if (oTriggerNode.GetNodeName() == "TRIGGER_STATE" || oTriggerNode.GetNodeName() == "TRIGGER_COUNTER")
                {
                    // In this branch a "NOT_FOUND" sub number is shown as read; it is not replaced
                    // by "0" as in the direct trigger branch. A sub node of any other type leaves
                    // all three parts empty.
                    sTargetSiType = oTriggerNode.GetPropertyValue(m_sTrigTargetType);
                    sTargetSiNo = oTriggerNode.GetPropertyValue(m_sTrigTargetSiNo);
                    sTargetSubNo = oTriggerNode.GetPropertyValue(m_sTrigTargetSubNo);
                }
                // Saves key values on the sub nodes rather than on the elapse node itself, because
                // the update writes the new target to those sub nodes.
                if (bAddKeyValueToTreeNode)
                {
                    // A trigger sub node saves only its three target properties, while a user
                    // trigger or other sub node saves every property it has.
                    List<string> oPropNames = GetPropertiesToRemember(oTriggerNode);
                    foreach (string sPropertyName in oPropNames)
                    {
                        oTriggerNode.AddNewKeyValue(sPropertyName, oTriggerNode.GetPropertyValue(sPropertyName));
                    }
                    if (oTriggerNode2 != null)
                    {
                        List<string> oPropNames2 = GetPropertiesToRemember(oTriggerNode2);
                        foreach (string sPropertyName in oPropNames2)
                        {
                            oTriggerNode2.AddNewKeyValue(sPropertyName, oTriggerNode2.GetPropertyValue(sPropertyName));
                        }
                    }
                }
            }
            // For example type "COUNTER", number "12" and sub number "NOT_FOUND" on a trigger node
            // give "COUNTER.12.0".
            return sTargetSiType + "." + sTargetSiNo + "." + sTargetSubNo;

        }

        /// <summary>
        /// Lists which properties get saved and restored for a node. Trigger and condition nodes
        /// keep only their three target properties; any other node keeps all of its properties, so
        /// the restore covers whatever the node holds.
        /// </summary>
        private List<string> GetPropertiesToRemember(IConfigurationNode oNode)
        {
            string sNodeName = oNode.GetNodeName();
            List<string> lstProperties = new List<string>();

            if (sNodeName == "CONDITION_COUNTER" || sNodeName == "CONDITION_STATE")
            {
                lstProperties.Add(m_sCondTargetType);
                lstProperties.Add(m_sCondTargetSiNo);
                lstProperties.Add(m_sCondTargetSubNo);
            }
            else if (sNodeName == "TRIGGER_STATE" || sNodeName == "TRIGGER_COUNTER")
            {
                lstProperties.Add(m_sTrigTargetType);
                lstProperties.Add(m_sTrigTargetSiNo);
                lstProperties.Add(m_sTrigTargetSubNo);
            }
            else
            {
                // The node's own property name list replaces the empty list created above.
                lstProperties = oNode.GetPropertyNames();
            }

            return lstProperties;
        }

        /// <summary>
        /// Writes a picked target into the node. For state nodes it also sets the remote flag to
        /// "ST_YES" or "ST_NO", but counter nodes never get that flag. A null node is ignored.
        /// </summary>
        private void UpdateTargetLogicalAddr(IConfigurationNode oTriggerNode, string sNewTargetSiType, string sNewTargetSiNo, string sNewTargetSubNo, bool bIsRemote)
        {
            if (oTriggerNode != null)
            {
                string sNodeName = oTriggerNode.GetNodeName();
                // Computed once and used for every state node written below.
                string sRemote = ( bIsRemote == true ) ? "ST_YES" : "ST_NO"; 
                if (sNodeName == "TRIGGER_STATE" || sNodeName == "TRIGGER_COUNTER")
                {
                    oTriggerNode.SetPropertyValue(m_sTrigTargetType, sNewTargetSiType);
                    oTriggerNode.SetPropertyValue(m_sTrigTargetSiNo, sNewTargetSiNo);
                    oTriggerNode.SetPropertyValue(m_sTrigTargetSubNo, sNewTargetSubNo);
                    if ( sNodeName == "TRIGGER_STATE" )
                        oTriggerNode.SetPropertyValue( this.CommonlyUsedResources.IsRemote, sRemote );
                }
                else if (sNodeName == "CONDITION_COUNTER" || sNodeName == "CONDITION_STATE")
                {
                    oTriggerNode.SetPropertyValue(m_sCondTargetType, sNewTargetSiType);
                    oTriggerNode.SetPropertyValue(m_sCondTargetSiNo, sNewTargetSiNo);
                    oTriggerNode.SetPropertyValue(m_sCondTargetSubNo, sNewTargetSubNo);
                    if ( sNodeName == "CONDITION_STATE" )
                        oTriggerNode.SetPropertyValue( this.CommonlyUsedResources.IsRemote, sRemote );
                }
                else if (sNodeName == "CONDITION_ELAPSE")
                {
                    // The target is always written to the first non-visible sub node, matching the
                    // node that GetTargetLogicalAddr saved.
                    IConfigurationNode oTrigger = oTriggerNode.m_oNonVisibleSubNodes[0]; 
                    IConfigurationNode oTrigger2 = null;

                    // Here the second node is the parent's sub node at index 0, or at index 1 when
                    // index 0 is ACTIVATION_TYPE. This matches the lookup used when saving and
                    // restoring.
                    if (m_oHelperClass.GetSaveValue(m_oEnv.GetResource(64615), oTriggerNode) == "GT")
                    {
                        oTrigger2 = oTriggerNode.m_oParent.m_oNonVisibleSubNodes[0];
                        if (oTrigger2.IsType("ACTIVATION_TYPE"))
                            oTrigger2 = oTriggerNode.m_oParent.m_oNonVisibleSubNodes[1];
                    }
                    // sNodeName is reused here for the sub node's name, so the branches below test
                    // the sub node, not the elapse node.
                    sNodeName = oTrigger.GetNodeName();
                    if (sNodeName == "TRIGGER_STATE" || sNodeName == "TRIGGER_COUNTER")
                    {
                        // The first sub node gets the type, number and sub number only; it never
                        // receives the remote flag, unlike the second node below.
                        oTrigger.SetPropertyValue(m_sTrigTargetType, sNewTargetSiType);
                        oTrigger.SetPropertyValue(m_sTrigTargetSiNo, sNewTargetSiNo);
                        oTrigger.SetPropertyValue(m_sTrigTargetSubNo, sNewTargetSubNo);
                    }
                    else if (sNodeName == "CONDITION_COUNTER" || sNodeName == "CONDITION_STATE")
                    {
                        oTrigger.SetPropertyValue(m_sCondTargetType, sNewTargetSiType);
                        oTrigger.SetPropertyValue(m_sCondTargetSiNo, sNewTargetSiNo);
                        oTrigger.SetPropertyValue(m_sCondTargetSubNo, sNewTargetSubNo);
                    }
                    else if (sNodeName == "TRIGGER_USER")
                    {
                        // A user trigger stores only the number; the type and sub number are not
                        // written.
                        oTrigger.SetPropertyValue(m_oEnv.GetResource(64564), sNewTargetSiNo);
                    }
                    // The second node gets the same three values, and when it is a state node it
                    // also gets the remote flag.
                    if (oTrigger2 != null)
                    {
                        oTrigger = oTrigger2;
                        sNodeName = oTrigger.GetNodeName();

                        if (sNodeName == "TRIGGER_STATE" || sNodeName == "TRIGGER_COUNTER")
                        {
                            oTrigger.SetPropertyValue(m_sTrigTargetType, sNewTargetSiType);
                            oTrigger.SetPropertyValue(m_sTrigTargetSiNo, sNewTargetSiNo);
                            oTrigger.SetPropertyValue(m_sTrigTargetSubNo, sNewTargetSubNo);
                            if (sNodeName == "TRIGGER_STATE")
                                oTrigger.SetPropertyValue(this.CommonlyUsedResources.IsRemote, sRemote);
                        }
                        else if (sNodeName == "CONDITION_COUNTER" || sNodeName == "CONDITION_STATE")
                        {
                            oTrigger.SetPropertyValue(m_sCondTargetType, sNewTargetSiType);
                            oTrigger.SetPropertyValue(m_sCondTargetSiNo, sNewTargetSiNo);
                            oTrigger.SetPropertyValue(m_sCondTargetSubNo, sNewTargetSubNo);
                            if (sNodeName == "CONDITION_STATE")
                                oTrigger.SetPropertyValue(this.CommonlyUsedResources.IsRemote, sRemote );
                        }

                    }

                }
            }

        }

        /// <summary>
        /// Returns the save value of the target type, which decides how the picker is set up.
        /// Elapse conditions look at their first sub node, and a user trigger maps to "MP_SI_USER".
        /// Unknown node names give "", which leads to the non-counter picker branch.
        /// </summary>
        private string GetTargetSiType(IConfigurationNode  oTreeNode)
        {
            string sSiType = "";
            string sNodeName = oTreeNode.GetNodeName();
            if (sNodeName == "TRIGGER_STATE" || sNodeName == "TRIGGER_COUNTER")
            {
                // Reads the save value, which is compared against "COUNTER", "DEVCOUNTER" and
                // "MP_SI_USER" when the picker is set up.
                sSiType = m_oSpHelperClass.GetSaveValue(m_sTrigTargetType, oTreeNode);
            }
            else if (sNodeName == "CONDITION_COUNTER" || sNodeName == "CONDITION_STATE")
            {
                sSiType = m_oSpHelperClass.GetSaveValue(m_sCondTargetType, oTreeNode);
            }
            else if (sNodeName == "CONDITION_ELAPSE")
            {
                // Only the first sub node is consulted; the second "GT" node does not affect the
                // type.
                IConfigurationNode oTriggerNode = oTreeNode.m_oNonVisibleSubNodes[0];
                sNodeName = oTriggerNode.GetNodeName();
                if (sNodeName == "TRIGGER_STATE" || sNodeName == "TRIGGER_COUNTER")
                {
                    sSiType = m_oSpHelperClass.GetSaveValue(m_sTrigTargetType, oTriggerNode);
                }
                else if (sNodeName == "CONDITION_COUNTER" || sNodeName == "CONDITION_STATE")
                {
                    sSiType = m_oSpHelperClass.GetSaveValue(m_sCondTargetType, oTriggerNode);
                }
                else if (sNodeName == "TRIGGER_USER")
                {
                    sSiType = "MP_SI_USER";
                }
            }
            return sSiType;
        }

        /// <summary>
        /// The grid row index is used directly as the index into m_oNodesList. This relies on
        /// sorting being off and on the table being rebuilt in list order.
        /// </summary>
        private void m_obtn_PickNew_Click(object sender, System.EventArgs e)
        {
            // Taken from the grid before the picker opens, so the row that is later turned black
            // is the row that was current at the click.
            int iRowNo = m_oDataGrid.CurrentRowIndex;
            IConfigurationNode oTreeNode = (IConfigurationNode)m_oNodesList[iRowNo];

            string sResourceTrigObject = "";
            // Stays null until it is read from the picker after GetValues returns.
            string sNewTargetSiType = null;
            CPropertyModifiers oPropertyModifier;
            string [] arrSiTypes = new string[0];
            string sCurrentNodeName = oTreeNode.GetNodeName();
            
            bool bIsRemote = false;
            bool bMultiSelect = false;
            string[] arrNodesToDisplay = null;
            // All four numbers start as "0" and are passed by ref to GetValues, which can
            // overwrite them; the "_2" pair goes first in that call.
            string sNewTargetSiNo = "0";
            string sNewTargetSiNo_2 = "0";
            string sNewTargetSubNo = "0";
            string sNewTargetSubNo_2 = "0";

            // The result chooses between the counter picker and the other picker below.
            string sDefaultTargetType = GetTargetSiType(oTreeNode);
            if (oTreeNode.GetNodeName() == "TRIGGER_STATE" ||
                oTreeNode.GetNodeName() == "CONDITION_STATE")
            {
                // Only state nodes read the remote flag; trigger and condition counter nodes keep
                // bIsRemote false.
                bIsRemote = ( m_oHelperClass.GetSaveValue( this.CommonlyUsedResources.IsRemote, oTreeNode ) == "ST_YES" );
            }
            else if ( oTreeNode.GetNodeName() == "CONDITION_ELAPSE" )
            {
                IConfigurationNode oTriggerNode; 
                // For a "GT" elapse, the remote flag is read from the parent's first non-visible
                // sub node when that node is of type CONDITIONS, and otherwise from the node at
                // index 1.
                if ( m_oHelperClass.GetSaveValue( m_oEnv.GetResource( 64615 ), oTreeNode ) == "GT")
                {
                    // The parent is searched here, but the node index is chosen by a "CONDITIONS"
                    // type test, not the "ACTIVATION_TYPE" test used when saving and updating.
                    IConfigurationNode oTriggerNode2 = oTreeNode.m_oParent;

                    oTriggerNode = oTriggerNode2.m_oNonVisibleSubNodes[0];
                    if ( !oTriggerNode.IsType( "CONDITIONS" ) )
                        oTriggerNode = oTriggerNode2.m_oNonVisibleSubNodes[1];

                }
                else
                {
                    // Without "GT" the remote flag comes from the elapse node's own first sub
                    // node.
                    oTriggerNode = oTreeNode.m_oNonVisibleSubNodes[0];
                }
                // Only the save value "ST_YES" counts as remote; any other value, including an
                // empty one, counts as local.
                bIsRemote = ( m_oHelperClass.GetSaveValue( this.CommonlyUsedResources.IsRemote, oTriggerNode ) == "ST_YES" );

            }

            // Counter targets open a multi-select picker limited to the same counter type. In
            // networked mode the last boolean passed to CPickOne differs between remote and local
            // picks.
            if ((sDefaultTargetType == "COUNTER") ||
                (sDefaultTargetType == "DEVCOUNTER"))
            {
                bMultiSelect = true;
                if (sDefaultTargetType == "COUNTER")
                {
                    arrNodesToDisplay = new string[] { "COUNTER" };
                }
                else if (sDefaultTargetType == "DEVCOUNTER")
                {
                    arrNodesToDisplay = new string[] { "DEVCOUNTER" };
                }

                // The picker gets the counter type as its single allowed SI type.
                arrSiTypes = new string[] {sDefaultTargetType};

                if (m_oEnv.NetworkedMode == true)
                {
                    // The two button captions come from resources and are handed to the picker in
                    // networked mode only.
                    string[] arrButtons = { m_oEnv.GetResource(94075), m_oEnv.GetResource(94076) };
                    if (bIsRemote)
                    {
                        m_oPickOneDlg = new CPickOne(m_oEnv, sDefaultTargetType, bMultiSelect, true, arrSiTypes, m_oEnv.m_oCurrentTreeNode, false, false, arrButtons);
                    }
                    else
                    {
                        m_oPickOneDlg = new CPickOne(m_oEnv, sDefaultTargetType, bMultiSelect, true, arrSiTypes, m_oEnv.m_oCurrentTreeNode, false, true, arrButtons);
                    }
                }
                else
                {
                    // Outside networked mode the overload with the display node list is used, so
                    // only nodes of the same counter type are offered.
                    m_oPickOneDlg = new CPickOne(m_oEnv, sDefaultTargetType, bMultiSelect, arrNodesToDisplay, true, false, m_oEnv.m_oCurrentTreeNode);
                }
            }
            else
            {
                // Resource 64553 is the same id as m_sTrigTargetType and 64604 the same as
                // m_sCondTargetType; for any other node name sResourceTrigObject stays "".
                if (sCurrentNodeName == "TRIGGER_STATE" || sCurrentNodeName == "CONDITION_ELAPSE")
                {
                    sResourceTrigObject = m_oEnv.GetResource(64553);
                }
                else if (sCurrentNodeName == "CONDITION_STATE")
                {
                    sResourceTrigObject = m_oEnv.GetResource(64604);
                }


                // For an elapse condition, the allowed SI types come from the property modifier on
                // the first sub node's default node.
                if (sCurrentNodeName == "CONDITION_ELAPSE")
                {
                    // For an elapse condition the modifier comes from the first sub node's default
                    // node rather than from the elapse node's own default node.
                    oPropertyModifier = oTreeNode.m_oNonVisibleSubNodes[0].m_oDefaultNode.GetDefaultPropertyModifier(sResourceTrigObject);
                }
                else
                {
                    oPropertyModifier = oTreeNode.m_oDefaultNode.GetDefaultPropertyModifier(sResourceTrigObject); ;
                }
               
                string[] strPropertyValues = new string[0];
                // With no modifier or no enum, arrSiTypes stays empty and strPropertyValues stays
                // empty, so UseEnum is not set below.
                if ((oPropertyModifier != null) && (oPropertyModifier.EnumSpecified == true))
                {
                    // The enum text is split on ';' and only the first segment is used. It is
                    // split again on ',' into the allowed SI types, for example "A,B;C" gives
                    // {"A","B"}.
                    strPropertyValues = oPropertyModifier.Enum.Split(';');
                    if (strPropertyValues.Length > 0)
                    {
                        arrSiTypes = strPropertyValues[0].Split(',');
                    }
                }

                // For a remote pick, types are filtered out of the tree. For a user target this is
                // every type in the resource list except MP_SI_USER; for any other target it is
                // the panel and user types. The resource id chosen depends on the panel version.
                if (bIsRemote)
                {
                    ArrayList arrSITypesToBeFiltered = new ArrayList();
                    // The remote picker is always built with the SI types from the enum, and the
                    // filter is applied to it afterwards.
                    m_oPickOneDlg = new CPickOne(m_oEnv, sDefaultTargetType, true, false, m_oEnv.m_oCurrentTreeNode, false, false, arrSiTypes);
                    if (sDefaultTargetType == "MP_SI_USER")
                    {
                        int iRsrcId = 91177;
                        // The panel version flag picks between resource 91177 and 91227 as the
                        // list of SI types to filter.
                        if (m_oEnv.IsPanel_2_5_And_Above)
                        {
                            iRsrcId = 91227;
                        }
                        foreach (string sSiType in m_oEnv.GetResource(iRsrcId).Split(';')[0].Split(','))
                        {

                            arrSITypesToBeFiltered.Add(sSiType);
                        }
                        // ArrayList.Remove takes out only the first "MP_SI_USER" entry, so the
                        // user type itself stays selectable.
                        arrSITypesToBeFiltered.Remove("MP_SI_USER");
                    }
                    else
                    {
                        arrSITypesToBeFiltered.Add("MP_SI_PANEL");
                        arrSITypesToBeFiltered.Add("MP_SI_USER");
                    }
                    m_oPickOneDlg.FilterNodesBySITypes(arrSITypesToBeFiltered);
                }
                else if (m_oEnv.NetworkedMode == true)
                {
                    // In networked mode a local pick passes null for the display nodes and does
                    // not use the enum SI types.
                    m_oPickOneDlg = new CPickOne(m_oEnv, sDefaultTargetType, false, null, true, false, m_oEnv.m_oCurrentTreeNode);
                }
                else
                {
                    m_oPickOneDlg = new CPickOne(m_oEnv, sDefaultTargetType, true, false, m_oEnv.m_oCurrentTreeNode, false, true, arrSiTypes);
                }
                if (strPropertyValues.Length > 0)
                {
                    // UseEnum receives the whole first segment, for example "A,B" from "A,B;C",
                    // not the split array.
                    m_oPickOneDlg.UseEnum = strPropertyValues[0];
                }
            }
            // When remote, the search is limited to replicated items.
            m_oPickOneDlg.SearchReplicatedItemsOnly = bIsRemote;

            // The selected SI type is read right after this call, before the result is checked.
            DialogResult oPickOneResult = m_oPickOneDlg.GetValues(ref sNewTargetSiNo_2, ref sNewTargetSubNo_2, ref sNewTargetSiNo, ref sNewTargetSubNo);
            sNewTargetSiType = m_oPickOneDlg.SelectedSiType;
            // For any result other than OK nothing is written, so the row keeps its color and the
            // node keeps its target.
            if (oPickOneResult == DialogResult.OK)
            {
                // For a remote pick, the type, number and sub number are read from the selected
                // tree node, replacing the values returned by GetValues.
                if (bIsRemote)
                {
                    // These three save values from the selected tree node replace the type from
                    // SelectedSiType and the numbers from GetValues.
                    sNewTargetSiType = m_oHelperClass.GetSaveValue(this.CommonlyUsedResources.SiType, m_oPickOneDlg.SelectedTreeNode);
                    sNewTargetSiNo = m_oHelperClass.GetSaveValue(this.CommonlyUsedResources.SiNumber, m_oPickOneDlg.SelectedTreeNode);
                    sNewTargetSubNo = m_oHelperClass.GetSaveValue(this.CommonlyUsedResources.SubNumber, m_oPickOneDlg.SelectedTreeNode);
                }
                // The remote flag passed here is the one read before the pick, not a value from
                // the picked node.
                UpdateTargetLogicalAddr(oTreeNode, sNewTargetSiType, sNewTargetSiNo, sNewTargetSubNo, bIsRemote);

                // The row is turned black before the repopulate. The repopulate passes false, so
                // it neither re-colors rows nor overwrites the saved original key values.
                SetRowFontColor(iRowNo, Color.Black);

                // The node has changed, so its display name is refreshed from its linked tree node
                // before the rows are rebuilt.
                m_oDependencyMgr.UpdateDisplayNameOfNode(oTreeNode, oTreeNode.LinkedTreeNode);
          
                // With false the logical address column is rebuilt from the new targets while the
                // saved keys and row colors stay.
                PopulateDataGrid(false);
            }

        }

        /// <summary>
        /// Drops the key values saved at first load so the picked targets stay. DialogResult is set
        /// to OK before Close so the Closing handler skips its restore step.
        /// </summary>
        private void m_obtn_Ok_Click(object sender, System.EventArgs e)
        {
            string sNodeName;
            foreach (IConfigurationNode  oTreeNode in m_oNodesList ) {
                // Keys are removed by the same node-name branches that saved them, so each saved
                // key is matched by name.
                sNodeName = oTreeNode.GetNodeName();
                if (sNodeName == "TRIGGER_STATE" || sNodeName == "TRIGGER_COUNTER")
                {
                    oTreeNode.RemoveKeyValue(m_sTrigTargetType);
                    oTreeNode.RemoveKeyValue(m_sTrigTargetSiNo);
                    oTreeNode.RemoveKeyValue(m_sTrigTargetSubNo);
                }
                else if (sNodeName == "CONDITION_STATE" || sNodeName == "CONDITION_COUNTER") {
                    oTreeNode.RemoveKeyValue(m_sCondTargetType);
                    oTreeNode.RemoveKeyValue(m_sCondTargetSiNo);
                    oTreeNode.RemoveKeyValue(m_sCondTargetSubNo);
                }
                else if (sNodeName == "CONDITION_ELAPSE") {
                    IConfigurationNode oTriggerNode = null;
                    IConfigurationNode oTriggerNode2 = null;

                    ISiTypeTranslator oSiTypes = (ISiTypeTranslator)m_oEnv.GetObject(CEnvironmentClassKeys.SiTypes);
                    // The sub node lookup repeats the one used when saving, so the same nodes lose
                    // their keys.
                    oTriggerNode = oTreeNode.m_oNonVisibleSubNodes[0]; 
                    if ( m_oHelperClass.GetSaveValue( m_oEnv.GetResource( 64615 ), oTreeNode ) == "GT")
                    {
                        oTriggerNode2 = oTreeNode.m_oParent.m_oNonVisibleSubNodes[0];
                        if ( oTriggerNode2.IsType( "ACTIVATION_TYPE" ) )
                            oTriggerNode2 = oTreeNode.m_oParent.m_oNonVisibleSubNodes[1];
                    }

                    // The list must equal the one used when saving; a user trigger therefore drops
                    // a key for each of its properties.
                    List<string> oPropNames = GetPropertiesToRemember(oTriggerNode);
                    foreach (string sPropertyName in oPropNames)
                    {
                        oTriggerNode.RemoveKeyValue(sPropertyName);
                    }
                    if (oTriggerNode2 != null)
                    {
                        List<string> oPropNames2 = GetPropertiesToRemember(oTriggerNode2);
                        foreach (string sPropertyName in oPropNames2)
                        {
                            oTriggerNode2.RemoveKeyValue(sPropertyName);
                        }

                    }
                }
            }
            // Set before Close because the Closing handler tests DialogResult to decide whether to
            // restore.
            DialogResult = DialogResult.OK;
            Close();

        }

        private void m_obtn_Cancel_Click(object sender, System.EventArgs e)
        {
            // Setting Cancel before Close makes the Closing handler restore every node's saved
            // target.
            DialogResult = DialogResult.Cancel;
            Close();
        }
        /// <summary>
        /// Cancel, the close box and Escape all arrive here with a result other than OK, so every
        /// element's target is written back from the key values saved at first load. This only
        /// works because the initial populate stored those keys; the OK path removes them first,
        /// which is why it must set DialogResult before Close.
        /// </summary>
        private void CInvalidTemplates_Closing(object sender, CancelEventArgs e)
        {
            // Only an OK result skips the restore; Cancel, the close box and Escape all restore.
            if (DialogResult != DialogResult.OK)
            {
                string sNodeName;
                foreach (IConfigurationNode oTreeNode in m_oNodesList)
                {
                    sNodeName = oTreeNode.GetNodeName();
                    if (sNodeName == "TRIGGER_STATE" || sNodeName == "TRIGGER_COUNTER")
                    {
                        // Each saved key is cast to string and written back under the property of
                        // the same name.
                        oTreeNode.SetPropertyValue(m_sTrigTargetType, (string)oTreeNode.GetValueOfKey(m_sTrigTargetType));
                        oTreeNode.SetPropertyValue(m_sTrigTargetSiNo, (string)oTreeNode.GetValueOfKey(m_sTrigTargetSiNo));
                        oTreeNode.SetPropertyValue(m_sTrigTargetSubNo, (string)oTreeNode.GetValueOfKey(m_sTrigTargetSubNo));
                    }
                    else if (sNodeName == "CONDITION_STATE" || sNodeName == "CONDITION_COUNTER")
                    {
                        oTreeNode.SetPropertyValue(m_sCondTargetType, (string)oTreeNode.GetValueOfKey(m_sCondTargetType));
                        oTreeNode.SetPropertyValue(m_sCondTargetSiNo, (string)oTreeNode.GetValueOfKey(m_sCondTargetSiNo));
                        oTreeNode.SetPropertyValue(m_sCondTargetSubNo, (string)oTreeNode.GetValueOfKey(m_sCondTargetSubNo));
                    }
                    else if (sNodeName == "CONDITION_ELAPSE")
                    {
                        IConfigurationNode oTriggerNode = null;
                        IConfigurationNode oTriggerNode2 = null;

                        ISiTypeTranslator oSiTypes = (ISiTypeTranslator)m_oEnv.GetObject(CEnvironmentClassKeys.SiTypes);
                        // The same first sub node and "GT" second node lookup as when saving picks
                        // the nodes to restore.
                        oTriggerNode = oTreeNode.m_oNonVisibleSubNodes[0];
                        if (m_oHelperClass.GetSaveValue(m_oEnv.GetResource(64615), oTreeNode) == "GT")
                        {
                            oTriggerNode2 = oTreeNode.m_oParent.m_oNonVisibleSubNodes[0];
                            if (oTriggerNode2.IsType("ACTIVATION_TYPE"))
                                oTriggerNode2 = oTreeNode.m_oParent.m_oNonVisibleSubNodes[1];
                        }


                        // The property list used here matches the one used when saving, so each
                        // restored property has its saved key.
                        List<string> oPropNames = GetPropertiesToRemember(oTriggerNode);
                        foreach (string sPropertyName in oPropNames)
                        {
                            oTriggerNode.SetPropertyValue(sPropertyName, (string)oTriggerNode.GetValueOfKey(sPropertyName));
                        }
                        if (oTriggerNode2 != null)
                        {
                            List<string> oPropNames2 = GetPropertiesToRemember(oTriggerNode2);
                            foreach (string sPropertyName in oPropNames2)
                            {
                                oTriggerNode2.SetPropertyValue(sPropertyName, (string)oTriggerNode2.GetValueOfKey(sPropertyName));
                            }

                        }
                    }

                    // Runs for every listed node, picked or not, so each display name matches the
                    // restored target.
                    m_oDependencyMgr.UpdateDisplayNameOfNode(oTreeNode, oTreeNode.LinkedTreeNode);
                }
            }
        }

		#endregion
    }
}
