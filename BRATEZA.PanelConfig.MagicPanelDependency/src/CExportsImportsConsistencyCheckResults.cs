/*
 * Shows the results of an export/import consistency check in a read-only dialog and can optionally
 * repair the reported problems. The constructor takes a two-column array: each row holds a network
 * in column 0 and an ArrayList of CImportExportError in column 1. PopulateDataTables sorts each
 * error into one of three tables, for exports, imports and ghost elements, and each table is bound
 * to its own grid. When OK is pressed with auto-correct checked, AutoCorrectErrors walks the same
 * array again. It deletes the offending nodes, re-imports printers for each network, and then
 * updates the linking of the networks the printer pass did not reach.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.MagicPanelDataObjects;
using BRATEZA.UTIL;

namespace BRATEZA.PanelConfig.MagicPanelDependency
{
	/// <summary>
	/// Summary description for CExportsImportsConsistencyCheckResults.
	/// </summary>
	public class CExportsImportsConsistencyCheckResults : CGeneralForm
	{
		private System.Windows.Forms.GroupBox m_ogrp_Header;
		private System.Windows.Forms.Button m_obtn_OK;
		private System.Windows.Forms.GroupBox m_ogrp_Exports;
		private System.Windows.Forms.GroupBox m_ogrp_Imports;
		private CRPSGridView m_oExportsGridView;		
		private CRPSGridView m_oImportsGridView;
		private System.Data.DataSet m_oDataSet;
		private System.Data.DataTable m_oExportsDataTable;
		private System.Data.DataTable m_oImportsDataTable;
		private System.Data.DataColumn m_oExNodeColumn;
		private System.Data.DataColumn m_oExReplicated;
		private System.Data.DataColumn m_oExPhysical;	
		private System.Data.DataColumn m_oImportedIn;
		private System.Data.DataColumn m_oExRemarks;
		private System.Data.DataColumn m_oImpNetwork;
		private System.Data.DataColumn m_oImported;
		private System.Data.DataColumn m_oImportedFrom;
		private System.Data.DataColumn m_oImpRemarks;		
		private System.Windows.Forms.Label m_olbl_Messages;
    
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		private BRATEZA.PanelConfig.Common.IEnvironment m_oEnv = null;
		private System.Windows.Forms.CheckBox m_ochk_AutoCorrect;
		/// <summary>
		/// Read twice, first when filling the tables and again when correcting, so both passes see
		/// the same errors in the same order.
		/// </summary>
		private object[,] m_oData;
		/// <summary>
		/// Only its m_oSubNodes are used; the auto-correct pass treats each of them as a network.
		/// </summary>
		private IConfigurationNode m_oNodes;
    private System.Data.DataTable m_oMiscDataTable;
    private System.Data.DataColumn dataColumn1;
    private System.Data.DataColumn dataColumn2;
    private System.Data.DataColumn dataColumn3;
    private System.Windows.Forms.GroupBox m_oMiscGroup;
    private CRPSGridView m_oMiscGridview;
    private System.Windows.Forms.Button m_obtn_Cancel;
		private CDisplayMessages m_oDisplayMessages;
		private CCommonlyUsedResources m_oCommonlyUsedResources;

		/// <summary>
		/// Created on first use from m_oEnv, so it works only after the three-argument constructor
		/// has set the environment.
		/// </summary>
		private CCommonlyUsedResources CommonlyUsedResources
		{
			get
			{
				if(m_oCommonlyUsedResources==null)
				{
					m_oCommonlyUsedResources = CCommonlyUsedResources.GetInstance(m_oEnv);
				}
				return m_oCommonlyUsedResources;
			}
		}

		/// <summary>
		/// Leaves the environment, data and message objects unset and fills no table; only the
		/// other constructor prepares the form for real use.
		/// </summary>
		public CExportsImportsConsistencyCheckResults()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		public CExportsImportsConsistencyCheckResults(BRATEZA.PanelConfig.Common.IEnvironment oEnv, IConfigurationNode oNodes, object[,] oData) : base(oEnv)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			m_oEnv = oEnv;
			m_oNodes = oNodes;
			m_oData = oData;
			
			m_oDisplayMessages = m_oEnv.GetObject(CEnvironmentClassKeys.MessagesObject) as CDisplayMessages;
			// Must run after InitializeComponent, which creates the columns. The indexes follow
			// the AddRange order (0 exported element, 1 remarks, 2 network, 3 physical element, 4
			// imported in), and PopulateDataTables writes by these same indexes.
			m_oExportsDataTable.Columns[0].ColumnName = m_oEnv.GetResource(94195);
			m_oExportsDataTable.Columns[1].ColumnName = m_oEnv.GetResource(90086);
			m_oExportsDataTable.Columns[2].ColumnName = m_oEnv.GetResource(40257);
			m_oExportsDataTable.Columns[3].ColumnName = m_oEnv.GetResource(94196);
			m_oExportsDataTable.Columns[4].ColumnName = m_oEnv.GetResource(94197);

			m_oImportsDataTable.Columns[0].ColumnName = m_oEnv.GetResource(94198);
			m_oImportsDataTable.Columns[1].ColumnName = m_oEnv.GetResource(90086);
			m_oImportsDataTable.Columns[2].ColumnName = m_oEnv.GetResource(40257);
			m_oImportsDataTable.Columns[3].ColumnName = m_oEnv.GetResource(40273);
      // The misc table is laid out as element, remarks, network.
      m_oMiscDataTable.Columns[0].ColumnName = m_oEnv.GetResource(40157);
      m_oMiscDataTable.Columns[1].ColumnName = m_oEnv.GetResource(90086);
      m_oMiscDataTable.Columns[2].ColumnName = m_oEnv.GetResource(40257);

            // Runs last, so rows are added under the localized column names.
            PopulateDataTables(oData);
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CExportsImportsConsistencyCheckResults));
      this.m_ogrp_Header = new System.Windows.Forms.GroupBox();
      this.m_ochk_AutoCorrect = new System.Windows.Forms.CheckBox();
      this.m_olbl_Messages = new System.Windows.Forms.Label();
      this.m_ogrp_Exports = new System.Windows.Forms.GroupBox();
      this.m_oExportsGridView = new BRATEZA.UTIL.CRPSGridView();
      this.m_oExportsDataTable = new System.Data.DataTable();
      this.m_oExReplicated = new System.Data.DataColumn();
      this.m_oExRemarks = new System.Data.DataColumn();
      this.m_oExNodeColumn = new System.Data.DataColumn();
      this.m_oExPhysical = new System.Data.DataColumn();
      this.m_oImportedIn = new System.Data.DataColumn();
      this.m_obtn_OK = new System.Windows.Forms.Button();
      this.m_ogrp_Imports = new System.Windows.Forms.GroupBox();
      this.m_oImportsGridView = new BRATEZA.UTIL.CRPSGridView();
      this.m_oImportsDataTable = new System.Data.DataTable();
      this.m_oImported = new System.Data.DataColumn();
      this.m_oImpRemarks = new System.Data.DataColumn();
      this.m_oImpNetwork = new System.Data.DataColumn();
      this.m_oImportedFrom = new System.Data.DataColumn();
      this.m_oDataSet = new System.Data.DataSet();
      this.m_oMiscDataTable = new System.Data.DataTable();
      this.dataColumn1 = new System.Data.DataColumn();
      this.dataColumn2 = new System.Data.DataColumn();
      this.dataColumn3 = new System.Data.DataColumn();
      this.m_obtn_Cancel = new System.Windows.Forms.Button();
      this.m_oMiscGroup = new System.Windows.Forms.GroupBox();
      this.m_oMiscGridview = new BRATEZA.UTIL.CRPSGridView();
      this.m_ogrp_Header.SuspendLayout();
      this.m_ogrp_Exports.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.m_oExportsGridView)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.m_oExportsDataTable)).BeginInit();
      this.m_ogrp_Imports.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.m_oImportsGridView)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.m_oImportsDataTable)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.m_oDataSet)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.m_oMiscDataTable)).BeginInit();
      this.m_oMiscGroup.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.m_oMiscGridview)).BeginInit();
      this.SuspendLayout();
      // 
      // m_ogrp_Header
      // 
      this.m_ogrp_Header.AccessibleDescription = null;
      this.m_ogrp_Header.AccessibleName = null;
      resources.ApplyResources(this.m_ogrp_Header, "m_ogrp_Header");
      this.m_ogrp_Header.BackgroundImage = null;
      this.m_ogrp_Header.Controls.Add(this.m_ochk_AutoCorrect);
      this.m_ogrp_Header.Controls.Add(this.m_olbl_Messages);
      this.m_ogrp_Header.Font = null;
      this.m_ogrp_Header.Name = "m_ogrp_Header";
      this.m_ogrp_Header.TabStop = false;
      // 
      // m_ochk_AutoCorrect
      // 
      this.m_ochk_AutoCorrect.AccessibleDescription = null;
      this.m_ochk_AutoCorrect.AccessibleName = null;
      resources.ApplyResources(this.m_ochk_AutoCorrect, "m_ochk_AutoCorrect");
      this.m_ochk_AutoCorrect.BackgroundImage = null;
      this.m_ochk_AutoCorrect.Font = null;
      this.m_ochk_AutoCorrect.Name = "m_ochk_AutoCorrect";
      // 
      // m_olbl_Messages
      // 
      this.m_olbl_Messages.AccessibleDescription = null;
      this.m_olbl_Messages.AccessibleName = null;
      resources.ApplyResources(this.m_olbl_Messages, "m_olbl_Messages");
      this.m_olbl_Messages.Font = null;
      this.m_olbl_Messages.Name = "m_olbl_Messages";
      // 
      // m_ogrp_Exports
      // 
      this.m_ogrp_Exports.AccessibleDescription = null;
      this.m_ogrp_Exports.AccessibleName = null;
      resources.ApplyResources(this.m_ogrp_Exports, "m_ogrp_Exports");
      this.m_ogrp_Exports.BackgroundImage = null;
      this.m_ogrp_Exports.Controls.Add(this.m_oExportsGridView);
      this.m_ogrp_Exports.Font = null;
      this.m_ogrp_Exports.Name = "m_ogrp_Exports";
      this.m_ogrp_Exports.TabStop = false;
      // 
      // m_oExportsGridView
      // 
      this.m_oExportsGridView.AccessibleDescription = null;
      this.m_oExportsGridView.AccessibleName = null;
      this.m_oExportsGridView.AllowSorting = false;
      resources.ApplyResources(this.m_oExportsGridView, "m_oExportsGridView");
      this.m_oExportsGridView.BackgroundColor = System.Drawing.SystemColors.Window;
      this.m_oExportsGridView.BackgroundImage = null;
      this.m_oExportsGridView.CaptionFont = null;
      this.m_oExportsGridView.CaptionVisible = false;
      this.m_oExportsGridView.DataMember = "";
      this.m_oExportsGridView.DataSource = this.m_oExportsDataTable;
      this.m_oExportsGridView.DoubleClickPerformed = false;
      this.m_oExportsGridView.Font = null;
      this.m_oExportsGridView.HeaderForeColor = System.Drawing.SystemColors.ControlText;
      this.m_oExportsGridView.Name = "m_oExportsGridView";
      this.m_oExportsGridView.ReadOnly = true;
      this.m_oExportsGridView.RowSelectionLogicEnabled = true;
      this.m_oExportsGridView.SelectFullRow = true;
      // 
      // m_oExportsDataTable
      // 
      this.m_oExportsDataTable.Columns.AddRange(new System.Data.DataColumn[] {
            this.m_oExReplicated,
            this.m_oExRemarks,
            this.m_oExNodeColumn,
            this.m_oExPhysical,
            this.m_oImportedIn});
      this.m_oExportsDataTable.TableName = "m_oExportsDataTable";
      // 
      // m_oExReplicated
      // 
      this.m_oExReplicated.ColumnName = "Exported element";
      // 
      // m_oExRemarks
      // 
      this.m_oExRemarks.ColumnName = "Remarks";
      // 
      // m_oExNodeColumn
      // 
      this.m_oExNodeColumn.Caption = "Network";
      this.m_oExNodeColumn.ColumnName = "Network";
      // 
      // m_oExPhysical
      // 
      this.m_oExPhysical.ColumnName = "Physical element";
      // 
      // m_oImportedIn
      // 
      this.m_oImportedIn.ColumnName = "Imported In";
      // 
      // m_obtn_OK
      // 
      this.m_obtn_OK.AccessibleDescription = null;
      this.m_obtn_OK.AccessibleName = null;
      resources.ApplyResources(this.m_obtn_OK, "m_obtn_OK");
      this.m_obtn_OK.BackgroundImage = null;
      this.m_obtn_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
      this.m_obtn_OK.Font = null;
      this.m_obtn_OK.Name = "m_obtn_OK";
      this.m_obtn_OK.Click += new System.EventHandler(this.m_obtn_OK_Click);
      // 
      // m_ogrp_Imports
      // 
      this.m_ogrp_Imports.AccessibleDescription = null;
      this.m_ogrp_Imports.AccessibleName = null;
      resources.ApplyResources(this.m_ogrp_Imports, "m_ogrp_Imports");
      this.m_ogrp_Imports.BackgroundImage = null;
      this.m_ogrp_Imports.Controls.Add(this.m_oImportsGridView);
      this.m_ogrp_Imports.Font = null;
      this.m_ogrp_Imports.Name = "m_ogrp_Imports";
      this.m_ogrp_Imports.TabStop = false;
      // 
      // m_oImportsGridView
      // 
      this.m_oImportsGridView.AccessibleDescription = null;
      this.m_oImportsGridView.AccessibleName = null;
      this.m_oImportsGridView.AllowSorting = false;
      resources.ApplyResources(this.m_oImportsGridView, "m_oImportsGridView");
      this.m_oImportsGridView.BackgroundColor = System.Drawing.SystemColors.Window;
      this.m_oImportsGridView.BackgroundImage = null;
      this.m_oImportsGridView.CaptionFont = null;
      this.m_oImportsGridView.CaptionVisible = false;
      this.m_oImportsGridView.DataMember = "";
      this.m_oImportsGridView.DataSource = this.m_oImportsDataTable;
      this.m_oImportsGridView.DoubleClickPerformed = false;
      this.m_oImportsGridView.Font = null;
      this.m_oImportsGridView.HeaderForeColor = System.Drawing.SystemColors.ControlText;
      this.m_oImportsGridView.Name = "m_oImportsGridView";
      this.m_oImportsGridView.ReadOnly = true;
      this.m_oImportsGridView.RowSelectionLogicEnabled = true;
      this.m_oImportsGridView.SelectFullRow = true;
      // 
      // m_oImportsDataTable
      // 
      this.m_oImportsDataTable.Columns.AddRange(new System.Data.DataColumn[] {
            this.m_oImported,
            this.m_oImpRemarks,
            this.m_oImpNetwork,
            this.m_oImportedFrom});
      this.m_oImportsDataTable.TableName = "m_oImportsDataTable";
      // 
      // m_oImported
      // 
      this.m_oImported.ColumnName = "Imported element";
      // 
      // m_oImpRemarks
      // 
      this.m_oImpRemarks.ColumnName = "Remarks";
      // 
      // m_oImpNetwork
      // 
      this.m_oImpNetwork.ColumnName = "Network";
      // 
      // m_oImportedFrom
      // 
      this.m_oImportedFrom.ColumnName = "Imported From";
      // 
      // m_oDataSet
      // 
      this.m_oDataSet.DataSetName = "NewDataSet";
      this.m_oDataSet.Locale = new System.Globalization.CultureInfo("en-US");
      this.m_oDataSet.Tables.AddRange(new System.Data.DataTable[] {
            this.m_oExportsDataTable,
            this.m_oImportsDataTable,
            this.m_oMiscDataTable});
      // 
      // m_oMiscDataTable
      // 
      this.m_oMiscDataTable.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn1,
            this.dataColumn2,
            this.dataColumn3});
      this.m_oMiscDataTable.TableName = "m_oMiscDataTable";
      // 
      // dataColumn1
      // 
      this.dataColumn1.ColumnName = "Element";
      // 
      // dataColumn2
      // 
      this.dataColumn2.ColumnName = "Remarks";
      // 
      // dataColumn3
      // 
      this.dataColumn3.ColumnName = "Network";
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
      // m_oMiscGroup
      // 
      this.m_oMiscGroup.AccessibleDescription = null;
      this.m_oMiscGroup.AccessibleName = null;
      resources.ApplyResources(this.m_oMiscGroup, "m_oMiscGroup");
      this.m_oMiscGroup.BackgroundImage = null;
      this.m_oMiscGroup.Controls.Add(this.m_oMiscGridview);
      this.m_oMiscGroup.Font = null;
      this.m_oMiscGroup.Name = "m_oMiscGroup";
      this.m_oMiscGroup.TabStop = false;
      // 
      // m_oMiscGridview
      // 
      this.m_oMiscGridview.AccessibleDescription = null;
      this.m_oMiscGridview.AccessibleName = null;
      this.m_oMiscGridview.AllowSorting = false;
      resources.ApplyResources(this.m_oMiscGridview, "m_oMiscGridview");
      this.m_oMiscGridview.BackgroundColor = System.Drawing.SystemColors.Window;
      this.m_oMiscGridview.BackgroundImage = null;
      this.m_oMiscGridview.CaptionFont = null;
      this.m_oMiscGridview.CaptionVisible = false;
      this.m_oMiscGridview.DataMember = "";
      this.m_oMiscGridview.DataSource = this.m_oMiscDataTable;
      this.m_oMiscGridview.DoubleClickPerformed = false;
      this.m_oMiscGridview.Font = null;
      this.m_oMiscGridview.HeaderForeColor = System.Drawing.SystemColors.ControlText;
      this.m_oMiscGridview.Name = "m_oMiscGridview";
      this.m_oMiscGridview.ReadOnly = true;
      this.m_oMiscGridview.RowSelectionLogicEnabled = true;
      this.m_oMiscGridview.SelectFullRow = false;
      // 
      // CExportsImportsConsistencyCheckResults
      // 
      this.AcceptButton = this.m_obtn_OK;
      this.AccessibleDescription = null;
      this.AccessibleName = null;
      resources.ApplyResources(this, "$this");
      this.BackgroundImage = null;
      this.CancelButton = this.m_obtn_Cancel;
      this.Controls.Add(this.m_oMiscGroup);
      this.Controls.Add(this.m_obtn_Cancel);
      this.Controls.Add(this.m_ogrp_Imports);
      this.Controls.Add(this.m_obtn_OK);
      this.Controls.Add(this.m_ogrp_Exports);
      this.Controls.Add(this.m_ogrp_Header);
      this.Font = null;
      this.Icon = null;
      this.Name = "CExportsImportsConsistencyCheckResults";
      this.Load += new System.EventHandler(this.ExportsImportsConsistencyCheckResults_Load);
      this.m_ogrp_Header.ResumeLayout(false);
      this.m_ogrp_Exports.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.m_oExportsGridView)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.m_oExportsDataTable)).EndInit();
      this.m_ogrp_Imports.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.m_oImportsGridView)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.m_oImportsDataTable)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.m_oDataSet)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.m_oMiscDataTable)).EndInit();
      this.m_oMiscGroup.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.m_oMiscGridview)).EndInit();
      this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Sizing happens on Load, after the constructor has filled the bound tables, so the widths
		/// fit the actual content.
		/// </summary>
		private void ExportsImportsConsistencyCheckResults_Load(object sender, System.EventArgs e)
		{
			m_oExportsGridView.ResizeAllColums();
			m_oImportsGridView.ResizeAllColums();
			m_oMiscGridview.ResizeAllColums();
		}

		/// <summary>
		/// Adds one row per error that matches a branch below. The branches are tried in order:
		/// exported first, then imported, then ghost. An error that matches none of them adds no
		/// row.
		/// </summary>
		private void PopulateDataTables(object[,] oData)
		{
		  CExportableSi oExportableSi = null;
      CTreeNodeExportedCounter oExportedCounter = null;
      CImportedSi oImportedSiInDiffNw = null;
			CTreeNodeImportedCounter oImportedCounterInDiffNw = null;
			CTreeNodeNetwork oNetwork = null;
			CTreeNodeNetwork oTempNetwork = null;
			IConfigurationNode oImportedFrom = null;
			CTreeNodeNetwork oImportedIn = null;

			IConfigurationNode oPhysicalNode = null;

			// Any exception stops the filling, keeps the rows already added and is not reported.
			try
			{

        for (int iCount = 0; iCount < oData.GetLength(0); iCount++)
        {
          // The network of this row, which fills the Network column of every exports and imports
          // row made from its errors.
          oNetwork = oData[iCount, 0] as CTreeNodeNetwork;
					foreach (CImportExportError oError in (ArrayList) oData[iCount, 1])
					{
						if (oError.IsExportedNode)
						{
							#region Exported Nodes
							// Reset for each error so that a physical node or network found for
							// the previous error does not carry over into this row.
							oPhysicalNode = null;
							oTempNetwork = null;
							string sMessage = "";

							if (oError.NodeWithError is CExportedSi)
							{
								oExportableSi = oError.NodeWithError as CExportableSi;
								oPhysicalNode = oExportableSi.LinkedNode;
							}
							else if (oError.NodeWithError is CTreeNodeExportedCounter)
							{
								oExportedCounter = oError.NodeWithError as CTreeNodeExportedCounter;
                oPhysicalNode = oExportedCounter.LinkedNode;
							}

							if (oError.ImportedNode != null)
							{
								// The returned node is cast to CTreeNodeNetwork, and its display
								// name fills the Imported In column.
								oTempNetwork = (CTreeNodeNetwork)CExtendedHelperClass.SetSelectedTreeNode(oError.ImportedNode, "NETWORK", true);
							}

							CImportExportError.ImportExportErrorType eErrorType = oError.ErrorType;
							sMessage = GetErrorMessage(eErrorType);

							DataRow oRow = m_oExportsDataTable.NewRow();
							
							// For example, an error on export "X" in network "N1" with no linked
							// node and no imported node gives the row X, message, N1, "", "".
							oRow[2] = oNetwork.m_sDisplayName;
							oRow[0] = oError.NodeWithError.m_sDisplayName;
                           
              // Empty strings are written instead of leaving the cell unassigned, where it would
              // hold DBNull.
              if (oPhysicalNode != null)
              {
                oRow[3] = oPhysicalNode.m_sDisplayName;
              }
              else
              {
                oRow[3] = "";
              }

                            
              if (oTempNetwork != null)
              {
                oRow[4] = oTempNetwork.m_sDisplayName;
              }
              else
              {
                oRow[4] = "";
              }
							oRow[1] = sMessage;

							m_oExportsDataTable.Rows.Add(oRow);

							#endregion Exported Nodes
						}
						else if (oError.IsImportedNode)
						{
							#region Imported Nodes
							// Reset for each error; the source node comes from either an imported
							// SI or an imported counter.
							oImportedFrom = null;
							oImportedIn = null;

							if (oError.NodeWithError is CImportedSi)
							{
                oImportedSiInDiffNw = oError.NodeWithError as CImportedSi;
								oImportedFrom = oImportedSiInDiffNw.ImportedFrom;
							}
							else if (oError.NodeWithError is CTreeNodeImportedCounter)
							{
								oImportedCounterInDiffNw = oError.NodeWithError as CTreeNodeImportedCounter;
                oImportedFrom = oImportedCounterInDiffNw.ImportedFrom;
							}

							
							if (oImportedFrom != null)
							{
								// Finds the network of the source node, shown in the Imported From
								// column.
								oImportedIn = (CTreeNodeNetwork)CExtendedHelperClass.SetSelectedTreeNode(oImportedFrom, "NETWORK", true);
							}

							
							CImportExportError.ImportExportErrorType eErrorType = oError.ErrorType;
							string sMessage = GetErrorMessage(eErrorType);

							DataRow oRow = m_oImportsDataTable.NewRow();
							
							oRow[2] = oNetwork.m_sDisplayName;
							oRow[0] = oError.NodeWithError.m_sDisplayName;

							if (oImportedIn != null)
							{
								oRow[3] = oImportedIn.m_sDisplayName;
							}
							else
							{
								oRow[3] = "";
							}

							oRow[1] = sMessage;

							m_oImportsDataTable.Rows.Add(oRow);
							#endregion Imported Nodes
						}
						else if(oError.ErrorType == CImportExportError.ImportExportErrorType.GhostElement)
						{
							#region Exported Ghost Nodes
							DataRow oRow = m_oMiscDataTable.NewRow();
							oRow[0] = oError.NodeWithError.m_sDisplayName;
							oRow[1] = GetErrorMessage(oError.ErrorType);
							// Unlike the other branches, the network comes from the faulty node
							// itself, not from the array row.
							CTreeNodeNetwork oNetworkNode = (CTreeNodeNetwork)CExtendedHelperClass.SetSelectedTreeNode(oError.NodeWithError, "NETWORK", true);
							oRow[2] = oNetworkNode.m_sDisplayName;
							m_oMiscDataTable.Rows.Add(oRow);
							#endregion Exported Ghost Nodes
						}
					}
				}
			}
			catch(Exception)
			{
			}
		}

		/// <summary>
		/// The dialog closes before any correction starts. The special message is ended whether or
		/// not the correction succeeds, and the reload prompt appears only on success.
		/// </summary>
		private void m_obtn_OK_Click(object sender, System.EventArgs e)
		{
			Close();

      if (m_ochk_AutoCorrect.Checked)
      {
        m_oDisplayMessages.DisplaySpecialMessage(0);
        //Autocorrect the errors
        if(AutoCorrectErrors())
        {
          //If auto correction was successful then prompt the user to reload the
          // project.
          CMessageBox.Show(m_oEnv.GetResource(10574), m_oEnv.m_sGeneralCaption, System.Windows.Forms.MessageBoxButtons.OK,
            System.Windows.Forms.MessageBoxIcon.Information);

        }
        m_oDisplayMessages.EndSpecialMessage();
      }
			
			
		}

		/// <summary>
		/// Turns an error type into its resource text. Any type not listed here yields an empty
		/// remark.
		/// </summary>
		private string GetErrorMessage(CImportExportError.ImportExportErrorType oErrorType)
		{
			string sErrorType = "";

      if (oErrorType == CImportExportError.ImportExportErrorType.NoExportedNode)
      {
        sErrorType = m_oEnv.GetResource(10575);
      }
      else if (oErrorType == CImportExportError.ImportExportErrorType.NoImportedPhysicalNode)
      {
          sErrorType = m_oEnv.GetResource(10576);
      }
      else if (oErrorType == CImportExportError.ImportExportErrorType.NoPhysicalNode)
      {
        sErrorType = m_oEnv.GetResource(10577);
			}
			else if (oErrorType == CImportExportError.ImportExportErrorType.Unresolved)
			{
        sErrorType = m_oEnv.GetResource(10578);
      }
      else if (oErrorType == CImportExportError.ImportExportErrorType.GhostElement)
      {
        sErrorType = m_oEnv.GetResource(10579);
      }

			return sErrorType;
		}

		/// <summary>
		/// Works in two phases. First it deletes nodes for every reported error. Then it re-imports
		/// printers per network and updates linking for the networks the printer phase did not
		/// reach. It returns false if anything throws.
		/// </summary>
		private bool AutoCorrectErrors()
		{
			CNetworkChecks oNetChecks = new CNetworkChecks(m_oEnv);
			
			
			bool bNoError = true;

			try
			{
        for (int iCount = 0; iCount < m_oData.GetLength(0); iCount++)
        {

					foreach (CImportExportError oError in (ArrayList) m_oData[iCount, 1])
					{
						// For an exported error of type NoPhysicalNode, the export itself is
						// deleted. For other exported errors, the importing node is deleted unless
						// its SI type is MP_SI_PRINTER, since printers are re-imported in the
						// second phase.
						if (oError.IsExportedNode)
						{
							//Delete the export or the imported SI
							if (oError.ErrorType == CImportExportError.ImportExportErrorType.NoPhysicalNode)
							{
                m_oNodeControl.DeleteNode(oError.NodeWithError);
							}
							else if (oError.ImportedNode.GetPropertyValue(
								CommonlyUsedResources.SiType) != "MP_SI_PRINTER")
							{
								m_oNodeControl.DeleteNode(oError.ImportedNode);
							}

						}
						else if (oError.IsImportedNode)
						{
							// Imported and ghost errors are fixed the same way, by deleting the
							// faulty node itself.
							m_oNodeControl.DeleteNode(oError.NodeWithError);
						}
            else if (oError.ErrorType == CImportExportError.ImportExportErrorType.GhostElement)
            {
              m_oNodeControl.DeleteNode(oError.NodeWithError);
            }
					}
				}

				//Auto import printers

				List<IConfigurationNode> oNetworkNodes = new List<IConfigurationNode>(m_oNodes.m_oSubNodes);
				bool bIsGroupScope;

				// The loop runs backwards because entries are removed during the loop. A single
				// pass can remove several networks in the same scope, so the index can point past
				// the shrunken list; such indexes are skipped.
				for (int iLoopCnt = oNetworkNodes.Count - 1; iLoopCnt >= 0; iLoopCnt--)
				{
					if (iLoopCnt >= oNetworkNodes.Count)
					{
						continue;
					}
					CTreeNodeNetwork oNetwork = oNetworkNodes[iLoopCnt] as CTreeNodeNetwork;
					List<IConfigurationNode> oImportableNodes = new List<IConfigurationNode>();

					// Collects the used SIs of this network whose SI type is MP_SI_PRINTER. These
					// are the printers re-imported from their exported source.
					m_oHelperClass.GetAllOfSpecificProperty(oImportableNodes, ((CTreeNodeNetwork)
						oNetwork).UsedSisAdmin,
						"USED_SI", CommonlyUsedResources.SiType, "MP_SI_PRINTER",
						false, false);
						
					
					if (oImportableNodes.Count > 0)
					{
						foreach (CImportedSi oNodetoBeImported in oImportableNodes)
						{
							CExportedSi oExportedSi1 = oNodetoBeImported.ImportedFrom;
							// The export's scope decides whether AutoImportPrinters treats the
							// import as group-wide.
							bIsGroupScope = oExportedSi1.GetPropertyValue(CommonlyUsedResources
								.Scope) == "GROUP";

							oNetChecks.AutoImportPrinters(oExportedSi1, oNetwork, bIsGroupScope);

							ArrayList oAffectedNodes = new ArrayList();

							// Removes this network and every network in its scope so that none of
							// them is handled again. For example, with the list [A, B, C],
							// handling C in a group with A leaves [B]; the next index, 1, is not
							// below the count of 1 and is skipped.
							oNetChecks.GetNetworkNodesByScope(oAffectedNodes, oNetwork, 
								oNetwork.NetGroup, oNetwork.Scope_SaveProperty, false);
							
							oAffectedNodes.Add(oNetwork);

							foreach(IConfigurationNode oNodefromList in oAffectedNodes)
							{
								oNetworkNodes.Remove(oNodefromList);
							}
						}
					}
				}				
				

				// Only networks that had no printer to import are still in the list and get their
				// linking updated here.
				foreach (CTreeNodeNetwork oNetwork in oNetworkNodes)
				{
					((CNetworkPanelDependency) m_oDependencyManager.GetDependencyObject(
						oNetwork)).UpdateFBFCityTieLinking(oNetwork);
				}
			
			}
			catch
			{
				// Deletions made before the exception stay in place; only the success prompt is
				// skipped.
				bNoError = false;
			}


			return bNoError;
		}

		/// <summary>
		/// Closes without changes; the button's DialogResult is Cancel.
		/// </summary>
		private void m_obtn_Cancel_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}
	}
}
