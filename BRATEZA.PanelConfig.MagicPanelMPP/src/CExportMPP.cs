/*
 * Shows a dialog that lists the panels of the current network for an export and lets the user pick
 * a target folder. On load it collects the network nodes under the tree node captured at
 * construction. For each panel it decides whether the panel may take part, based on the
 * configuration type and the network's display-state property. Eligible panels become checked grid
 * rows and are appended to m_sNodeList. Ineligible ones appear unchecked, greyed and carrying an
 * error text. TrafoOnStatusEvent reacts only to Mpp2 operations and reports success or the failure
 * category in a modal notification.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.Common.Domain.Data;
using BRATEZA.PanelConfig.Common.UI;
using BRATEZA.PanelConfig.MagicPanelDependency;
using BRATEZA.PanelConfig.MagicPanelDataObjects;
using Ixdalin.ST.RPS.CrossCutting.DI;
using Ixdalin.ST.RPS.CrossCutting.Log;
using Ixdalin.ST.RPS.CrossCutting.l10n;
using Ixdalin.BT.RPS.Service.Trafo;
using Ixdalin.BT.RPS.Service.Configuration.Save;
using TrafoSvrLib;

namespace BRATEZA.PanelConfig.MagicPanelMPP
{
    public partial class CExportMPP: CGeneralForm
    {
        /// <summary>
        /// Set to the XML save directory on load and replaced only when the folder browser returns
        /// OK.
        /// </summary>
        private string sExportDirectory;
        private CBlankMessage BlankMessage;
        private TrafoSvrLib.Transform m_oTrafo;
        private TrafoSvrLib.Result m_trafoResult;
        private IConfigurationNode m_oMTSNode;
        private CNetworkChecks m_oNetworkChecks;
        readonly ILogger _logger;
        readonly ITranslation _translation;
        readonly ITrafoServer _trafoServer;
        readonly ISaveConfiguration _saveConfiguration;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox m_ogrp_FilePath;
        private System.Windows.Forms.Button m_obtn_Browse;
        private System.Windows.Forms.TextBox m_otxt_FilePath;
        private System.Windows.Forms.DataGridView m_odgv_ListOfPanelNodes;
        private System.Windows.Forms.Button m_obtn_cancel;
        private System.Windows.Forms.Button m_obtn_ok;
        private System.Windows.Forms.GroupBox m_ogrp_PanelNodes;
        private System.Windows.Forms.FolderBrowserDialog m_ofolderBrowserDialog;
        private System.Windows.Forms.DataGridViewCheckBoxColumn m_oclm_Status;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_oclm_Node;
        private System.Windows.Forms.Timer m_otmr_Export;

        /// <summary>
        /// Inserts ".bis" before the extension of the configuration file name, so "Config.xml"
        /// becomes "Config.bis.xml".
        /// </summary>
        private string ConfigurationFilenameForMpp => Path.GetFileNameWithoutExtension(m_oEnv.m_sConfigurationXMLFileName) + ".bis" + Path.GetExtension(m_oEnv.m_sConfigurationXMLFileName);

        private string ConfigurationFilePathForMpp => Path.Combine(m_oEnv.m_sXMLSaveDirectory, ConfigurationFilenameForMpp);

        /// <summary>
        /// Space-separated "NetGroup.NetNode" pairs of the eligible panels. For example, panels 1/2
        /// and 1/5 give "1.2 1.5" after the trim at the end of load.
        /// </summary>
        private string m_sNodeList = "";

        public CExportMPP(IEnvironment oEnv)
            : base(oEnv)
        {
            // Runs first so the grid, buttons and dialog exist before any handler touches them.
            // The current tree node is read once here and reused by the load handler.
            this.InitializeComponent();

            m_oTrafo = new TrafoSvrLib.TransformClass();
            m_oMTSNode = m_oEnv.m_oCurrentTreeNode;
            m_oNetworkChecks = new CNetworkChecks(m_oEnv);

            _logger = ServiceLocator.GetService<ILogger>();
            _translation = ServiceLocator.GetService<ITranslation>();
            _trafoServer = ServiceLocator.GetService<ITrafoServer>();
            _saveConfiguration = ServiceLocator.GetService<ISaveConfiguration>();
        }

        private void m_obtn_Browse_Click(object sender, EventArgs e)
        {
            // Seeds the dialog with the current folder. On Cancel, both the field and the text box
            // keep their old value.
            m_ofolderBrowserDialog.SelectedPath = sExportDirectory;
            if (DialogResult.OK == m_ofolderBrowserDialog.ShowDialog())
            {
                sExportDirectory = m_ofolderBrowserDialog.SelectedPath;
                m_otxt_FilePath.Text = sExportDirectory;
            }

            return;
        }

        private void CExportConfig_Load(object sender, EventArgs e)
        {
            this.Text = Localization.Message.Export;

            // Only the second column's header is localized here. Column 0 is the read-only check
            // column that shows eligibility.
            m_odgv_ListOfPanelNodes.Columns [ 1 ].HeaderText = m_oEnv.GetResource ( 40202 );
			
            sExportDirectory = m_oEnv.m_sXMLSaveDirectory;

            // Makes sure the default export folder exists before it is shown as the target.
            if (!Directory.Exists(sExportDirectory))
            {
                Directory.CreateDirectory(sExportDirectory);
            }

            m_otxt_FilePath.Text = sExportDirectory;
            var tmpAllPanels = new List<IConfigurationNode>();
            m_oNetworkChecks.GetAllNetworkNodes(tmpAllPanels, m_oMTSNode);
            // The network of the current node is the reference for the net group and net node
            // comparisons below.
            var network = CExtendedHelperClass.SetSelectedTreeNode(m_oMTSNode, "NETWORK", true) as CTreeNodeNetwork;

            var displayNetworkState = network.GetPropertyRaw(DevicePropertyName.DisplayNetworkStates);
            var configurationType = m_oHelperClass.GetSaveValue(m_oEnv.GetResource(61803), m_oMTSNode);

            foreach (CTreeNodeNetwork newPanelNetwork in tmpAllPanels)
            {
                // Skips null entries and networks that have no panel node, so they never appear in
                // the grid.
                if (newPanelNetwork?.PanelNode == null)
                {
                    continue;
                }

                // The current network itself is listed as checked whatever the configuration type,
                // and the type rules below are skipped for it.
                if (newPanelNetwork.Equals(network))
                {
                    m_odgv_ListOfPanelNodes.Rows.Add(new object[] { true, network.m_sDisplayName });
                    this.m_sNodeList += $"{network.NetGroup}.{network.NetNode} ";
                    continue;
                }

                if (configurationType == "FMS" || configurationType == "FAT")
                {
                    // For FMS and FAT, the value "ST_NO" limits selection to panels in the same
                    // NetGroup as the current network. With any other value, every panel is
                    // accepted.
                    if (displayNetworkState == "ST_NO")
                    {
                        if (newPanelNetwork.NetGroup == network.NetGroup)
                        {
                            m_odgv_ListOfPanelNodes.Rows.Add(new object[] { true, newPanelNetwork.m_sDisplayName });
                            this.m_sNodeList += $"{newPanelNetwork.NetGroup}.{newPanelNetwork.NetNode} ";
                        }
                        else
                        {
                            // Rows.Add returns the new row's index, which is then used to style
                            // that row as an error.
                            var index = m_odgv_ListOfPanelNodes.Rows.Add(new object[] { false, newPanelNetwork.m_sDisplayName });
                            SetRowAsError(
                                m_odgv_ListOfPanelNodes.Rows[index],
                                Localization.Message.YouCannotSelectPanelFromDifferentNetGroupMPPExport);
                        }
                    }
                    else
                    {
                        m_odgv_ListOfPanelNodes.Rows.Add(new object[] { true, newPanelNetwork.m_sDisplayName });
                        this.m_sNodeList += $"{newPanelNetwork.NetGroup}.{newPanelNetwork.NetNode} ";
                    }
                }
                else if (configurationType == "UGM")
                {
                    // For UGM, a panel qualifies only if its assigned MTS node matches both
                    // NetGroup and NetNode of the current network. A panel without an
                    // ASSIGNED_MTS_NODES child is not listed at all. For configuration types other
                    // than FMS, FAT and UGM, only the current network is listed.
                    var assignedMtsNodes = newPanelNetwork.GetNode("ASSIGNED_MTS_NODES");

                    if (assignedMtsNodes != null)
                    {
                        var mtsNode = assignedMtsNodes.GetNode("MTS_NODE");

                        if (mtsNode != null)
                        {
                            if (mtsNode.GetPropertyValueAsInteger(DevicePropertyName.NetGroup) == network.NetGroup
                                && mtsNode.GetPropertyValueAsInteger(DevicePropertyName.NetNode) == network.NetNode)
                            {
                                m_odgv_ListOfPanelNodes.Rows.Add(new object[] { true, newPanelNetwork.m_sDisplayName });
                                this.m_sNodeList += $"{newPanelNetwork.NetGroup}.{newPanelNetwork.NetNode} ";
                            }
                            else
                            {
                                var index = m_odgv_ListOfPanelNodes.Rows.Add(new object[] { false, newPanelNetwork.m_sDisplayName });
                                SetRowAsError(
                                    m_odgv_ListOfPanelNodes.Rows[index],
                                    Localization.Message.YouCannotSelectPanelFromDifferentNetGroupMPPExport);
                            }
                        }
                        else
                        {
                            // panel has no MTS node - error
                            var index = m_odgv_ListOfPanelNodes.Rows.Add(new object[] { false, newPanelNetwork.m_sDisplayName });
                            SetRowAsError(
                                m_odgv_ListOfPanelNodes.Rows[index],
                                Localization.Message.YouCannotSelectPanelWithoutMTSNodeMPPExport);
                        }
                    }
                }
            }

            // Removes the trailing space left by each append. If no panel qualified, the list is
            // empty and OK is disabled, so an export cannot start with nothing selected.
            this.m_sNodeList = this.m_sNodeList.Trim();
            if (m_sNodeList == string.Empty)
            {
                m_obtn_ok.Enabled = false;
            }
        }

        /// <summary>
        /// DataGridView shows ErrorText as an error glyph in the row header. The selection colours
        /// are also set, so a selected error row still looks disabled.
        /// </summary>
        private static void SetRowAsError(
            DataGridViewRow row,
            string errorText)
        {
            row.ErrorText = errorText;
            row.DefaultCellStyle.ForeColor = SystemColors.GrayText;
            row.DefaultCellStyle.BackColor = SystemColors.Control;
            row.DefaultCellStyle.SelectionForeColor = SystemColors.GrayText;
            row.DefaultCellStyle.SelectionBackColor = SystemColors.ControlDark;
        }

        private void m_obtn_cancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void ShowNotification(string errorMessage, Icon icon, MessageBoxButtons buttons = MessageBoxButtons.OK)
        {
            // Closes any open blank message and clears the wait cursor before the modal
            // notification blocks. A null icon falls back to the error icon.
            BlankMessage?.Close();
            Application.UseWaitCursor = false;
            Notification.ShowDialog(
                errorMessage,
                m_oEnv.m_sGeneralCaption,
                buttons,
                icon ?? SystemIcons.Error);
        }

        private void TrafoOnStatusEvent(ReturnStatus status, Operation operation, uint jobNumber)
        {
            _logger.Debug($"Operation: {operation}, Status: {status}, Job: {jobNumber})");

            // Every event is logged, but only Mpp2 operations lead to user feedback.
            if (operation != Operation.Mpp2)
            {
                return;
            }

            if (status is ReturnStatus.Success)
            {
                ShowNotification(
                    $"{m_oEnv.GetResource(94420)} {sExportDirectory}",
                    SystemIcons.Information,
                    MessageBoxButtons.OK);
                return;
            }
            
            // Statuses other than Success, EndOfFile and PathNotFound are ignored. Only EndOfFile
            // and PathNotFound trigger a query of the detailed result.
            if (status != ReturnStatus.EndOfFile && status != ReturnStatus.PathNotFound)
            {
                return;
            }
            
            m_trafoResult = m_oTrafo.GetResult();
            _logger.Debug($"ResultStatus: `{m_trafoResult.resultStatus}` @msg: `{m_trafoResult.message}` @desc: `{m_trafoResult.description}`");

            // Internal, Database and Xml each show their own message, followed by resource 94421
            // on a second line. Success shows the target folder. Any other result shows 94421
            // alone.
            switch (m_trafoResult.resultStatus)
            {
                case Status.Internal:
                    ShowNotification(
                        $"{m_oEnv.GetResource(94417)}\n{m_oEnv.GetResource(94421)}",
                        SystemIcons.Error,
                        MessageBoxButtons.OK);
                    break;
                case Status.Database:
                    ShowNotification(
                        $"{m_oEnv.GetResource(94418)}\n{m_oEnv.GetResource(94421)}",
                        SystemIcons.Error,
                        MessageBoxButtons.OK);
                    break;
                case Status.Xml:
                    ShowNotification(
                        $"{m_oEnv.GetResource(94419)}\n{m_oEnv.GetResource(94421)}",
                        SystemIcons.Error,
                        MessageBoxButtons.OK);
                    break;
                case Status.Success:
                    ShowNotification(
                        $"{m_oEnv.GetResource(94420)} {sExportDirectory}",
                        SystemIcons.Information,
                        MessageBoxButtons.OK);
                    break;
                default:
                    ShowNotification(
                        m_oEnv.GetResource(94421),
                        SystemIcons.Error,
                        MessageBoxButtons.OK);
                    break;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls and wires the Browse, Cancel, OK and Load handlers. The grid and
        /// both columns are read-only, so the check marks only reflect the eligibility computed on
        /// load. CancelButton lets Escape trigger the cancel handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CExportMPP));
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            this.m_ogrp_FilePath = new System.Windows.Forms.GroupBox();
            this.m_obtn_Browse = new System.Windows.Forms.Button();
            this.m_otxt_FilePath = new System.Windows.Forms.TextBox();
            this.m_odgv_ListOfPanelNodes = new System.Windows.Forms.DataGridView();
            this.m_oclm_Status = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.m_oclm_Node = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_obtn_cancel = new System.Windows.Forms.Button();
            this.m_obtn_ok = new System.Windows.Forms.Button();
            this.m_ogrp_PanelNodes = new System.Windows.Forms.GroupBox();
            this.m_ofolderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.m_otmr_Export = new System.Windows.Forms.Timer(this.components);
            this.m_ogrp_FilePath.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_odgv_ListOfPanelNodes)).BeginInit();
            this.m_ogrp_PanelNodes.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_ogrp_FilePath
            // 
            resources.ApplyResources(this.m_ogrp_FilePath, "m_ogrp_FilePath");
            this.m_ogrp_FilePath.Controls.Add(this.m_obtn_Browse);
            this.m_ogrp_FilePath.Controls.Add(this.m_otxt_FilePath);
            this.m_ogrp_FilePath.Name = "m_ogrp_FilePath";
            this.m_ogrp_FilePath.TabStop = false;
            // 
            // m_obtn_Browse
            // 
            resources.ApplyResources(this.m_obtn_Browse, "m_obtn_Browse");
            this.m_obtn_Browse.Name = "m_obtn_Browse";
            this.m_obtn_Browse.UseVisualStyleBackColor = true;
            this.m_obtn_Browse.Click += new System.EventHandler(this.m_obtn_Browse_Click);
            // 
            // m_otxt_FilePath
            // 
            resources.ApplyResources(this.m_otxt_FilePath, "m_otxt_FilePath");
            this.m_otxt_FilePath.Name = "m_otxt_FilePath";
            // 
            // m_odgv_ListOfPanelNodes
            // 
            this.m_odgv_ListOfPanelNodes.AllowUserToAddRows = false;
            this.m_odgv_ListOfPanelNodes.AllowUserToDeleteRows = false;
            this.m_odgv_ListOfPanelNodes.AllowUserToResizeRows = false;
            this.m_odgv_ListOfPanelNodes.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_odgv_ListOfPanelNodes.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.m_oclm_Status,
            this.m_oclm_Node});
            resources.ApplyResources(this.m_odgv_ListOfPanelNodes, "m_odgv_ListOfPanelNodes");
            this.m_odgv_ListOfPanelNodes.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.m_odgv_ListOfPanelNodes.Name = "m_odgv_ListOfPanelNodes";
            this.m_odgv_ListOfPanelNodes.ReadOnly = true;
            this.m_odgv_ListOfPanelNodes.RowTemplate.ReadOnly = true;
            // 
            // m_oclm_Status
            // 
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.NullValue = false;
            this.m_oclm_Status.DefaultCellStyle = dataGridViewCellStyle1;
            resources.ApplyResources(this.m_oclm_Status, "m_oclm_Status");
            this.m_oclm_Status.Name = "m_oclm_Status";
            this.m_oclm_Status.ReadOnly = true;
            this.m_oclm_Status.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // m_oclm_Node
            // 
            resources.ApplyResources(this.m_oclm_Node, "m_oclm_Node");
            this.m_oclm_Node.Name = "m_oclm_Node";
            this.m_oclm_Node.ReadOnly = true;
            this.m_oclm_Node.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // m_obtn_cancel
            // 
            this.m_obtn_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.m_obtn_cancel, "m_obtn_cancel");
            this.m_obtn_cancel.Name = "m_obtn_cancel";
            this.m_obtn_cancel.Click += new System.EventHandler(this.m_obtn_cancel_Click);
            // 
            // m_obtn_ok
            // 
            resources.ApplyResources(this.m_obtn_ok, "m_obtn_ok");
            this.m_obtn_ok.Name = "m_obtn_ok";
            this.m_obtn_ok.Click += new System.EventHandler(this.m_obtn_ok_Click);
            // 
            // m_ogrp_PanelNodes
            // 
            resources.ApplyResources(this.m_ogrp_PanelNodes, "m_ogrp_PanelNodes");
            this.m_ogrp_PanelNodes.Controls.Add(this.m_odgv_ListOfPanelNodes);
            this.m_ogrp_PanelNodes.Name = "m_ogrp_PanelNodes";
            this.m_ogrp_PanelNodes.TabStop = false;
            // 
            // CExportMPP
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.m_obtn_cancel;
            this.Controls.Add(this.m_ogrp_PanelNodes);
            this.Controls.Add(this.m_obtn_cancel);
            this.Controls.Add(this.m_obtn_ok);
            this.Controls.Add(this.m_ogrp_FilePath);
            this.Name = "CExportMPP";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.CExportConfig_Load);
            this.m_ogrp_FilePath.ResumeLayout(false);
            this.m_ogrp_FilePath.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_odgv_ListOfPanelNodes)).EndInit();
            this.m_ogrp_PanelNodes.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
