/*
 * Builds and shows a Crystal quick report for the configuration node selected in the panel tree,
 * or for the environment's first subnode when nothing is selected. On form load, CQuickReport_Load
 * gathers the nodes to report with PopulateDataToList and turns them into the main QRData table in
 * FillUpDataBaseWith. It then fills three subreports: a logo image, a property listing of the
 * current node built by GetData and LoadData, and per-name element counts from
 * GetDataForSummaryReport. The current node is kept in oCurrentNode, which must be set before the
 * fill methods run, because the placeholder row and the network checks in LoadData read it.
 * Throughout, a property value equal to the string NOT_FOUND is treated as absent.
 */
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.MagicPanelDependency;
using CrystalDecisions.ReportSource;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Windows.Forms;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using BRATEZA.UTIL;
using Ixdalin.BT.RPS.Domain;

namespace BRATEZA.PanelConfig.MagicPanelReports
{
	/// <summary>
	/// Summary description for QuickReport.
	/// </summary>
	public class CQuickReport : CGeneralForm 
	{
		/// <summary>
		/// Gets m_oQRpt as its ReportSource only at the end of a successful load, after every data
		/// source and parameter is set.
		/// </summary>
		private CrystalReportViewer m_oQRViewer;
		/// <summary>
		/// Main report; its table, subreports and parameters are all filled during
		/// CQuickReport_Load.
		/// </summary>
		private QReports m_oQRpt;
        /// <summary>
        /// Supplies SummaryTable; it is created once in the constructor, so rows added to that
        /// table stay for the life of the form.
        /// </summary>
        private QuickReportsData m_oQRData;
        /// <summary>
        /// Translates raw enumeration values such as SI types or ST_YES into their display text.
        /// </summary>
        private ISiTypeTranslator m_oEnumList;
        /// <summary>
        /// Path of the logo copy in Bin; set only when Bin holds a logo, otherwise the field below
        /// is used.
        /// </summary>
        string m_sNFileName = "";
        string m_sNIxdalinLogoPath = "";
        /// <summary>
        /// The node the report describes; assigned in CQuickReport_Load and read later by
        /// FillUpDataBaseWith and LoadData.
        /// </summary>
        private IConfigurationNode oCurrentNode;
        /// <summary>
        /// Localized property names, resolved once in the constructor and used both with
        /// GetPropertyValue and as keys into display-name lists.
        /// </summary>
        private String m_sSiTypePropertyName;
        private string m_sSiNumberPropertyName;
        private string m_sSubNumberPropertyName;
        private CNetworkChecks m_oNetworkCheck;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		#region CQuickReport
		public  CQuickReport(IEnvironment env)
			:base(env)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			this.m_oQRpt = new QReports();
            this.m_oQRData = new QuickReportsData();
            // Resources 20010, 20005 and 20012 give the property names read from each node for the
            // SIType, SiNumber and SubNumber columns.
            m_sSiTypePropertyName = m_oEnv.GetResource(20010);
            m_sSiNumberPropertyName = m_oEnv.GetResource(20005);
            m_sSubNumberPropertyName = m_oEnv.GetResource(20012);
            m_oEnumList = (ISiTypeTranslator)m_oEnv.GetObject(CEnvironmentClassKeys.SiTypes);
            m_oNetworkCheck = new CNetworkChecks(m_oEnv);
		}
		#endregion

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

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(CQuickReport));
			this.m_oQRViewer = new CrystalDecisions.Windows.Forms.CrystalReportViewer();
			this.SuspendLayout();
			// 
			// m_oQRViewer
			// 
			this.m_oQRViewer.AccessibleDescription = resources.GetString("m_oQRViewer.AccessibleDescription");
			this.m_oQRViewer.AccessibleName = resources.GetString("m_oQRViewer.AccessibleName");
			this.m_oQRViewer.ActiveViewIndex = -1;
			this.m_oQRViewer.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_oQRViewer.Anchor")));
			this.m_oQRViewer.AutoScroll = ((bool)(resources.GetObject("m_oQRViewer.AutoScroll")));
			this.m_oQRViewer.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("m_oQRViewer.AutoScrollMargin")));
			this.m_oQRViewer.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("m_oQRViewer.AutoScrollMinSize")));
			this.m_oQRViewer.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_oQRViewer.BackgroundImage")));
			this.m_oQRViewer.DisplayBackgroundEdge = ((bool)(resources.GetObject("m_oQRViewer.DisplayBackgroundEdge")));
			this.m_oQRViewer.DisplayGroupTree = ((bool)(resources.GetObject("m_oQRViewer.DisplayGroupTree")));
			this.m_oQRViewer.DisplayToolbar = ((bool)(resources.GetObject("m_oQRViewer.DisplayToolbar")));
			this.m_oQRViewer.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_oQRViewer.Dock")));
			this.m_oQRViewer.Enabled = ((bool)(resources.GetObject("m_oQRViewer.Enabled")));
			this.m_oQRViewer.EnableDrillDown = ((bool)(resources.GetObject("m_oQRViewer.EnableDrillDown")));
			this.m_oQRViewer.Font = ((System.Drawing.Font)(resources.GetObject("m_oQRViewer.Font")));
			this.m_oQRViewer.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_oQRViewer.ImeMode")));
			this.m_oQRViewer.Location = ((System.Drawing.Point)(resources.GetObject("m_oQRViewer.Location")));
			this.m_oQRViewer.Name = "m_oQRViewer";
			this.m_oQRViewer.ReportSource = null;
			this.m_oQRViewer.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_oQRViewer.RightToLeft")));
			this.m_oQRViewer.ShowCloseButton = ((bool)(resources.GetObject("m_oQRViewer.ShowCloseButton")));
			this.m_oQRViewer.ShowExportButton = ((bool)(resources.GetObject("m_oQRViewer.ShowExportButton")));
			this.m_oQRViewer.ShowGotoPageButton = ((bool)(resources.GetObject("m_oQRViewer.ShowGotoPageButton")));
			this.m_oQRViewer.ShowGroupTreeButton = ((bool)(resources.GetObject("m_oQRViewer.ShowGroupTreeButton")));
			this.m_oQRViewer.ShowPageNavigateButtons = ((bool)(resources.GetObject("m_oQRViewer.ShowPageNavigateButtons")));
			this.m_oQRViewer.ShowPrintButton = ((bool)(resources.GetObject("m_oQRViewer.ShowPrintButton")));
			this.m_oQRViewer.ShowRefreshButton = ((bool)(resources.GetObject("m_oQRViewer.ShowRefreshButton")));
			this.m_oQRViewer.ShowTextSearchButton = ((bool)(resources.GetObject("m_oQRViewer.ShowTextSearchButton")));
			this.m_oQRViewer.ShowZoomButton = ((bool)(resources.GetObject("m_oQRViewer.ShowZoomButton")));
			this.m_oQRViewer.Size = ((System.Drawing.Size)(resources.GetObject("m_oQRViewer.Size")));
			this.m_oQRViewer.TabIndex = ((int)(resources.GetObject("m_oQRViewer.TabIndex")));
			this.m_oQRViewer.Visible = ((bool)(resources.GetObject("m_oQRViewer.Visible")));
			// 
			// CQuickReport
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScaleBaseSize")));
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
			this.Controls.Add(this.m_oQRViewer);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.MaximizeBox = true;
			this.MaximumSize = ((System.Drawing.Size)(resources.GetObject("$this.MaximumSize")));
			this.MinimizeBox = true;
			this.MinimumSize = ((System.Drawing.Size)(resources.GetObject("$this.MinimumSize")));
			this.Name = "CQuickReport";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.ShowInTaskbar = false;
			this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
			this.Text = resources.GetString("$this.Text");
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			this.Load += new System.EventHandler(this.CQuickReport_Load);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// This function will fill up the DataSet which is necesser to fill in the values to the report
		/// </summary>
		/// <param name="elementsList"></param>
        private void FillUpDataBaseWith(List<IConfigurationNode> elementsList)
		{  
            // Second property name for the SI number, tried only when a node has no value under
            // m_sSiNumberPropertyName.
            String sSiNumberDispName = m_oEnv.GetResource(20008);
            // A new QuickReportsData is made here, so the main table starts empty on each call,
            // unlike SummaryTable, which comes from m_oQRData.
            QuickReportsData ds = new QuickReportsData();
			DataTable oTable = ds.Tables["QRData"];
            foreach (IConfigurationNode item in elementsList)
            {
                // Maps each property name of this node type to its display label; the labels
                // prefix the SiNumber and SubNumber cells.
                SortedList oPropVsDispNamePair = new SortedList();
                CMagicPanelSpecificHelperClass.GetAllPropsDisplayNames(item.GetNodeName(), oPropVsDispNamePair, m_oEnv);

                // IO module nodes and nodes whose parent is NODES get their own row layouts and
                // bypass the SI type handling below.
                if (item.GetNodeName() == "S20" || item.GetNodeName() == "RS232_PORT"
                    || item.GetNodeName() == "RS232")
                {
                    FillDataForIOModules(item, oPropVsDispNamePair, oTable);
                    continue;
                }
                else if (item.m_oParent?.GetNodeName() == "NODES")
                {
                    FillDataForNetworkCollection(item, oPropVsDispNamePair, oTable);
                    continue;
                }
                //Skip NOT_FOUND Sensors to be included in the QR Repot
                if (item.GetPropertyValue(m_sSiTypePropertyName) == "NOT_FOUND")
                {
                    // A node without an SI type gets no row of its own; when
                    // LsniRasLogic.IsLsniRas holds, its RAS sensor children are added instead.
                    if(LsniRasLogic.IsLsniRas(item))
                    {
                        FillDataForRASSensors(item, oTable);
                    }
                    continue;
                }
                DataRow oRow = oTable.NewRow();
    
                oRow["SIType"] = m_oEnumList.GetDisplayValue(item.GetPropertyValue(m_sSiTypePropertyName));

                // Double check Not Found in Enumeration.xml or 
                // else the property get confused
                if (oRow["SIType"].ToString() == "NOT_FOUND")
                {
                    oRow["SIType"] = item.GetPropertyValue(m_sSiTypePropertyName);
                }

                oRow["Name"] = item.DefaultDisplayName;
                // Cells read "label : value", so a label "SI Number" and a value of 12 give "SI
                // Number : 12"; the second property name is tried next, and an empty string is
                // written when neither has a value.
                if (item.GetPropertyValue(m_sSiNumberPropertyName) != "NOT_FOUND")
                {
                    oRow["SiNumber"] = oPropVsDispNamePair[m_sSiNumberPropertyName] + " : " + item.GetPropertyValue(m_sSiNumberPropertyName);
                }
                else if (item.GetPropertyValue(sSiNumberDispName) != "NOT_FOUND")
                {
                    oRow["SiNumber"] = oPropVsDispNamePair[sSiNumberDispName] + " : " + item.GetPropertyValue(sSiNumberDispName);
                }
                else
                {
                    oRow["SiNumber"] = string.Empty;
                }
                // Same format for the sub number, left empty when the node has none.
                if (item.GetPropertyValue(m_sSubNumberPropertyName) != "NOT_FOUND")
                {
                    oRow["SubNumber"] = oPropVsDispNamePair[m_sSubNumberPropertyName] + " : " + item.GetPropertyValue(m_sSubNumberPropertyName);
                }
                else
                {
                    oRow["SubNumber"] = string.Empty;
                }
                oTable.Rows.Add(oRow);
            }

            // Is there any harm in adding an empty row??? if rows == zero
            if (oTable.Rows.Count == 0)
                        {
                // When nothing qualified, one placeholder row holds resource 92816 followed by the
                // selected tree node's text, or oCurrentNode's display name without a selection,
                // so the report still names the element.
                DataRow oRow = oTable.NewRow();
                TreeNode oSelectedTreeNode = (m_oPanelView.PanelTreeView as TreeView).SelectedNode;
                oRow["Name"] = m_oEnv.GetResource(92816) + (oSelectedTreeNode != null ? oSelectedTreeNode.Text : oCurrentNode.m_sDisplayName);
							oTable.Rows.Add(oRow);
						}
			
			// Only the QRData table is bound to the main report.
			this.m_oQRpt.SetDataSource(oTable);
		}

		/// <summary>
		/// Create the report object and referesh it
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void  CQuickReport_Load(object sender, System.EventArgs e)
		{
			// Special message 0 is shown while the report is built; the finally block below ends
			// it whether or not loading succeeds.
			CDisplayMessages oDisplayMsgs = (CDisplayMessages)m_oEnv.GetObject(CEnvironmentClassKeys.MessagesObject);
			try
			{
                List<IConfigurationNode> elementsList = new List<IConfigurationNode>(); 
				// A tree node's Tag holds its configuration node; with no selection, the first of
				// the environment's subnodes is reported.
				if ((this.m_oPanelView.PanelTreeView as TreeView).SelectedNode != null)
					oCurrentNode = (IConfigurationNode)(this.m_oPanelView.PanelTreeView as TreeView).SelectedNode.Tag;
				else
					oCurrentNode = this.m_oEnv.m_oSubNodes[0] as IConfigurationNode;
				
				// The UI culture is switched to neutral English for the report and set back after
				// the report source is assigned; failures of either switch are ignored.
				try
				{
					// Show the US culture to british english for the report
					System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("en");
				}
				catch
				{
				}

				oDisplayMsgs.DisplaySpecialMessage(0);

                // The list is built once and reused for both the main table and the summary
                // subreport, so this call must come before both.
                PopulateDataToList(oCurrentNode, elementsList);
                FillUpDataBaseWith(elementsList);


				// Logo part  
				String sPath = "";
				String sDefPath = "";
				FileStream LogoBinaryFile = null;
				BinaryReader reader = null;

				try
				{
					MiscReportsData lrdatds = new MiscReportsData();
					DataTable otableLogo = lrdatds.Tables["Images"];
					// Bin\Logo.jpg is preferred and Resources\Logo.jpg is the default; the chosen
					// file is first copied over Logo_.jpg in the same folder, and the stream reads
					// that copy.
					sPath		= Path.Combine(m_oEnv.m_sInstallationPath, "Bin", "Logo.jpg");
					sDefPath	= Path.Combine(m_oEnv.m_sInstallationPath, "Resources", "Logo.jpg");

					if(File.Exists(sPath))
					{
						m_sNFileName = Path.Combine(this.m_oEnv.m_sInstallationPath, "Bin", "Logo_.jpg");
						File.Copy(sPath,m_sNFileName,true);
						LogoBinaryFile = new FileStream(m_sNFileName, FileMode.Open);
					}
					else
					{
						this.m_sNIxdalinLogoPath = Path.Combine(this.m_oEnv.m_sInstallationPath, "Resources", "Logo_.jpg");
						File.Copy(sDefPath,m_sNIxdalinLogoPath,true);
						LogoBinaryFile = new FileStream(m_sNIxdalinLogoPath, FileMode.Open);
					}
					reader = new BinaryReader(LogoBinaryFile);
					DataRow oLogoRow  = otableLogo.NewRow();
					oLogoRow["CompanyLogo"] = "Logo";
					// The whole file is read into one byte array, its length cast from long to
					// int.
					oLogoRow["ImageStore"] = reader.ReadBytes((int)reader.BaseStream.Length);
					otableLogo.Rows.Add(oLogoRow);
				
					this.m_oQRpt.OpenSubreport("LogoReport").SetDataSource(otableLogo);
				}
				catch(Exception ex)
				{
					// Logo errors are logged and swallowed, so the report is still shown without a
					// logo.
					CExceptionLogger.WriteException(this.ToString(),ex,true);
				}
				finally
				{
					// The reader is closed before its underlying stream; both may be null if the
					// failure came before they were created.
					if(reader != null)
					{
						reader.Close();
					}	

					if( LogoBinaryFile != null)
					{
						LogoBinaryFile.Close();
					}		
				}

				// -- Complete logo part loaded
                this.m_oQRpt.OpenSubreport("NodeInformation").SetDataSource(GetData(oCurrentNode));

                // The summary counts come from the same element list as the main table.
                this.m_oQRpt.OpenSubreport("SummaryReport").SetDataSource(this.GetDataForSummaryReport(elementsList));

				TreeNode oSelectedTreeNode = (this.m_oPanelView.PanelTreeView as TreeView).SelectedNode;
				// ReportingElement follows the same rule as the placeholder row, selected tree
				// node text first, then oCurrentNode's display name; the remaining parameters are
				// fixed resource texts.
				this.m_oQRpt.SetParameterValue("ReportingElement",oSelectedTreeNode != null ? oSelectedTreeNode.Text : oCurrentNode.m_sDisplayName);
				this.m_oQRpt.SetParameterValue("QRptHeader",m_oEnv.GetResource(92810));
				this.m_oQRpt.SetParameterValue("QRptSubHeader",m_oEnv.GetResource(92811));
				this.m_oQRpt.SetParameterValue("QRptPageHeader",m_oEnv.GetResource(92812));
				this.m_oQRpt.SetParameterValue("QRptPageSubHeader",m_oEnv.GetResource(92813));
				this.m_oQRpt.SetParameterValue("PropertyName",m_oEnv.GetResource(92817));
				this.m_oQRpt.SetParameterValue("PropertyValue",m_oEnv.GetResource(92818));
				this.m_oQRpt.SetParameterValue("sSummary",m_oEnv.GetResource(92819));
				this.m_oQRpt.SetParameterValue("ElementName",m_oEnv.GetResource(92820));
				this.m_oQRpt.SetParameterValue("ElementCount",m_oEnv.GetResource(92821));
                this.m_oQRpt.SetParameterValue("sSecuritySys", m_oEnv.GetResource(92922));
				m_oQRViewer.ReportSource = m_oQRpt;

				try
				{
					// Change the culture back to default.
					System.Threading.Thread.CurrentThread.CurrentUICulture = this.m_oPanelView.CurrentUICulture;
				}
				catch
				{
				}
				
			}
			catch (FileNotFoundException excp)
			{
				// A missing file shows the fixed resource 92581 message, while any other exception
				// shows its full text; both are logged first.
				CExceptionLogger.WriteException(this.ToString(),excp,true);
				CMessageBox.Show(this.m_oEnv.GetResource(92581),this.m_oEnv.m_sGeneralCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			catch (Exception excp) 
			{
				CExceptionLogger.WriteException(this.ToString(),excp,true);
				CMessageBox.Show(excp.ToString(),this.m_oEnv.m_sGeneralCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			finally
			{
				// Ends the special message started before the build.
				if(oDisplayMsgs != null)
					oDisplayMsgs.EndSpecialMessage();
			}
		}

        /// <summary>
        /// Adds to oAddIn the nodes to report, in tree order. For a PANEL node, a
        /// PANELMODULES-typed node or a NODES node, only direct children are added, and the first
        /// LSN_BUS child triggers one LsniRasLogic.GetAllSensors call on the current node itself.
        /// An LSN_BUS node yields only what GetAllSensors adds. Any other node is added, and each
        /// child is then handled by the same rules, so a PANEL found deeper adds only its children.
        /// </summary>
        private void PopulateDataToList(IConfigurationNode oCurrent, List<IConfigurationNode> oAddIn)
        {            
            int iCnt = 0;
            IConfigurationNode curConfigNode;
            int iLsiCount = 0;

            if (oCurrent.GetNodeName() == "PANEL" ||
                oCurrent.m_oDefaultNode.IsType("PANELMODULES") || oCurrent.GetNodeName() == "NODES")//if PANEL, PANELMODULES OR  NODES node is Selected
            {
                for (iCnt = 0; iCnt < oCurrent.m_iNoOfSubNodes; iCnt++)
                {
                    curConfigNode = oCurrent.GetNode(iCnt);

                    oAddIn.Add(curConfigNode);

                    //To add sensors of lsnir bus, we should go to lsni.
                    if (curConfigNode.GetNodeName() == "LSN_BUS" && iLsiCount == 0)
                    {
                        // iLsiCount limits GetAllSensors to a single call even when several
                        // LSN_BUS children exist.
                        iLsiCount++;
                        LsniRasLogic.GetAllSensors(oCurrent, oAddIn, true, false);
                    }
                }
            }
            else if (oCurrent.GetNodeName() == "LSN_BUS")
            {
                LsniRasLogic.GetAllSensors(oCurrent, oAddIn, true, false);
            }

            else
            {
                oAddIn.Add(oCurrent);
                for (iCnt = 0; iCnt < oCurrent.m_iNoOfSubNodes; iCnt++)
                {
                    curConfigNode = oCurrent.GetNode(iCnt);

                    PopulateDataToList(curConfigNode, oAddIn);
                }                
            }
        }
        
		/// <summary>
		/// This function will generate a DataSet from a recursive search on a selected node
		/// </summary>
		/// <param name="oSelectedNode"></param>
		/// <returns></returns>
		private DataSet GetData(IConfigurationNode oSelectedNode)
		{			
            // Produces one NodeInfo row for the node, with index "1" and parent id 0, plus its
            // property rows; LoadData does not visit child nodes.
            ComprehensiveReportData ds = new ComprehensiveReportData();
			LoadData(ds,oSelectedNode,(1).ToString(), 0);
			return ds;
		}

		private void LoadData(ComprehensiveReportData oData, IConfigurationNode oStartNode, string sIndex, int iParentId)
		{			
            // Every row for this node uses id 0, which ties its NodeProperty rows to its NodeInfo
            // row.
            int iCurrId = 0;
            oData.NodeInfo.AddNodeInfoRow(oStartNode.m_sDisplayName, iCurrId, iParentId, sIndex);
			if ( oStartNode.m_oDefaultNode.m_oPropertyNames.Count > 0 )
			{
				SortedList oPropNameVsDispname = new SortedList();
                CMagicPanelSpecificHelperClass.GetAllPropsDisplayNames(oStartNode.GetNodeName(), oPropNameVsDispname, m_oEnv);
				// Properties are taken two per NodeProperty row while inx < iCnt - 2, and the rest
				// one per row: iCnt = 5 gives pairs (0,1) and (2,3) and a single 4, and iCnt = 4
				// gives pair (0,1) then singles 2 and 3.
				int iCnt = oPropNameVsDispname.Keys.Count;
				for(int inx = 0; inx < iCnt ;inx++)
				{
					if (inx < iCnt - 2)
					{
						String sNodeprop = (string)oPropNameVsDispname[oPropNameVsDispname.GetKey(inx)];
						String sNodeprop1 = (string)oPropNameVsDispname[oPropNameVsDispname.GetKey(inx + 1)];

						String sNodePropVal = oStartNode.GetPropertyValue((string)oPropNameVsDispname.GetKey(inx));
						String sNodePropVal1 = oStartNode.GetPropertyValue((String)oPropNameVsDispname.GetKey(inx + 1));
                        #region 
                        // For the property whose name equals resource 91435, when oCurrentNode
                        // (not oStartNode) passes any of these network type checks, "0" shows as
                        // the ST_NO text and any other value as ST_YES; only the first property of
                        // the pair is checked.
                        if (oPropNameVsDispname.GetKey(inx).ToString() == m_oEnv.GetResource(91435)
                            && m_oNetworkCheck != null && m_oEnumList != null)
                        {
                            if (m_oNetworkCheck.IsFPA1200CNode(oCurrentNode)
                                || m_oNetworkCheck.IsFPA1200Node(oCurrentNode)
                                || m_oNetworkCheck.IsFPA5000CNode(oCurrentNode)
                                || m_oNetworkCheck.IsFPA5000Node(oCurrentNode)
                                || m_oNetworkCheck.IsRemoteKeyPad(oCurrentNode)
                                || m_oNetworkCheck.IsRemoteKeyPadC(oCurrentNode)
                                 || m_oNetworkCheck.IsFPA1100CNode(oCurrentNode)
                                 || m_oNetworkCheck.IsFPA8000(oCurrentNode))
                            {
                                if (sNodePropVal == "0")
                                {
                                    sNodePropVal = m_oEnumList.GetDisplayValue("ST_NO");
                                }
                                else
                                {
                                    sNodePropVal = m_oEnumList.GetDisplayValue("ST_YES");
                                }
                            }
                        }
                        #endregion

                        // The helper turns raw values into display text before the NOT_FOUND
                        // tests, and a property whose display label is empty is forced to
                        // NOT_FOUND so it is left out.
                        sNodePropVal = ((CBasicHelperClass)(CReportHelper.m_oHelperObj)).GetDispValue((string)oPropNameVsDispname.GetKey(inx), oStartNode, sNodePropVal);
                        sNodePropVal1 = ((CBasicHelperClass)(CReportHelper.m_oHelperObj)).GetDispValue((string)oPropNameVsDispname.GetKey(inx + 1), oStartNode, sNodePropVal1);
                        if (sNodeprop == "")
                        {
                            sNodePropVal = "NOT_FOUND";
                        }
                        if (sNodeprop1 == "")
                        {
                            sNodePropVal1 = "NOT_FOUND";
                        }
                        // Fixed 1-OQ4CKM for CR479
                        if (sNodePropVal != "NOT_FOUND" && sNodePropVal1 != "NOT_FOUND")
                        { //Both the properties have some value					
                            oData.NodeProperty.AddNodePropertyRow(sNodeprop, sNodePropVal, sNodeprop1, sNodePropVal1, iCurrId);
                        }
                        else if (sNodePropVal != "NOT_FOUND")
                        { // the second one is NOT_FOUND
                            // When only one property of the pair has a value, it goes alone into
                            // the first column, so no row has an empty left half; when both are
                            // absent no row is added.
                            oData.NodeProperty.AddNodePropertyRow(sNodeprop, sNodePropVal, null, null, iCurrId);
                        }
                        else if (sNodePropVal1 != "NOT_FOUND")
                        { // the first one is NOT_FOUND
                            oData.NodeProperty.AddNodePropertyRow(sNodeprop1, sNodePropVal1, null, null, iCurrId);
                        }

						// This extra increment, together with the loop's own, advances past both
						// properties of the pair.
						inx ++;
					}
					else
					{
						String sNodeprop = (String)oPropNameVsDispname[oPropNameVsDispname.GetKey(inx)];

						String sNodePropVal = oStartNode.GetPropertyValue((string)oPropNameVsDispname.GetKey(inx));
						sNodePropVal = ((CBasicHelperClass)(CReportHelper.m_oHelperObj)).GetDispValue((string)oPropNameVsDispname.GetKey(inx), oStartNode, sNodePropVal);
						if (sNodeprop == "")
						{
							sNodePropVal = "NOT_FOUND";
						}
						if (sNodePropVal != "NOT_FOUND")
						{
							oData.NodeProperty.AddNodePropertyRow(sNodeprop, sNodePropVal, null, null, iCurrId);
						}
					}//end of else block		
				}//end of for loop 
			}
		}
		
		/// <summary>
		/// This Function is created particularly to include the S20 and RS232 port SIType and Connected SI Number.
		/// When we encounter S20 module in the tree we go to this function.
		/// </summary>
		/// <param name="oIOportNode"></param>
		/// <param name="oPropNameVsDispname"></param>
		/// <param name="oRptTable"></param>
        private void FillDataForIOModules(IConfigurationNode oIOportNode, SortedList oPropNameVsDispname, DataTable oRptTable)
		{
			string sConnectedWithResource = m_oEnv.GetResource(20065);
			string sSiNumberDispName = m_oEnv.GetResource(20016);
			string sConnectedWith = oIOportNode.GetPropertyValue(sConnectedWithResource);
			// iPoint is the position after the first '.', so a value "X.3" gives SubNumber "3";
			// with no '.', IndexOf returns -1, iPoint is 0 and the whole value is used.
			int iPoint = sConnectedWith.IndexOf('.') + 1;
			
			DataRow oRow = oRptTable.NewRow();
			// The SI type is fixed resource 92814, and the SI number cell pairs the connected-with
			// label with the category from GetConnectedWithType.
			oRow["SIType"]		= m_oEnv.GetResource(92814);
			oRow["Name"]		= oIOportNode.DefaultDisplayName;
			oRow["SiNumber"]	= oPropNameVsDispname[sConnectedWithResource] + " : " + GetConnectedWithType(oIOportNode);
			oRow["SubNumber"]	= sConnectedWith.Substring(iPoint);							
			oRptTable.Rows.Add(oRow);
		}

		private void FillDataForNetworkCollection(IConfigurationNode oNodes, SortedList oPropNameVsDispname, DataTable oRptTable)
		{
			// Resources 70051 and 70052 name the properties shown as SiNumber and SubNumber, each
			// prefixed with its display label; the SI type is fixed resource 92815.
			string sSlotIDResource = m_oEnv.GetResource(70051);
			string sSiNumberDispName = m_oEnv.GetResource(70052);
			
			DataRow oRow = oRptTable.NewRow();
			oRow["SIType"]		= m_oEnv.GetResource(92815);
			oRow["Name"]		= oNodes.DefaultDisplayName;			
			oRow["SiNumber"]	= oPropNameVsDispname[sSlotIDResource] + " : " + oNodes.GetPropertyValue(sSlotIDResource);
			oRow["SubNumber"]	= oPropNameVsDispname[sSiNumberDispName] + " : " + oNodes.GetPropertyValue(sSiNumberDispName);					
			oRptTable.Rows.Add(oRow);
		}

		private string GetConnectedWithType(IConfigurationNode oNodeInQuestion)
		{
			// The connected-with value is matched by prefix against three categories and the
			// translated category returned; any other value gives an empty string, so the SiNumber
			// cell ends with " : ".
			string sNode	        = oNodeInQuestion.GetPropertyValue(m_oEnv.GetResource(20065));
            if (sNode.StartsWith("MP_SI_FAT"))
            {
                return m_oEnumList.GetDisplayValue("MP_SI_FAT");
            }
            else if (sNode.StartsWith("MP_SI_PRINTER"))
            {
                return m_oEnumList.GetDisplayValue("MP_SI_PRINTER");
            }
            else if (sNode.StartsWith("MP_SI_INVALID"))
            {
                return m_oEnumList.GetDisplayValue("MP_SI_INVALID");
            }
            return string.Empty;
		}

		private void FillDataForRASSensors(IConfigurationNode oNode, DataTable oRptTable)
		{
			// Only RAS_SENSOR1 and RAS_SENSOR_TMS children give rows; Name joins the parent's
			// display name, the child's value for property 20016 and the child's display name,
			// e.g. "Bus 3 - Sensor".
			string sSiNumberDispName = m_oEnv.GetResource(20016);
			foreach(IConfigurationNode item in oNode.m_oSubNodes)
			{
				if(item.GetNodeName()!="RAS_SENSOR1" && 
					item.GetNodeName()!="RAS_SENSOR_TMS")
					continue;

				SortedList oPropNameVsDispname = new SortedList();
				CMagicPanelSpecificHelperClass.GetAllPropsDisplayNames(item.GetNodeName(), oPropNameVsDispname, m_oEnv);

				DataRow oRow = oRptTable.NewRow();
				oRow["SIType"]		= m_oEnumList.GetDisplayValue(item.GetPropertyValue(m_sSiTypePropertyName));
				oRow["Name"]		= oNode.DefaultDisplayName + " " + item.GetPropertyValue(sSiNumberDispName) + " - " + item.DefaultDisplayName;
				oRow["SiNumber"]	= oPropNameVsDispname[m_sSiNumberPropertyName] + " : " + item.GetPropertyValue(m_sSiNumberPropertyName);
				oRow["SubNumber"]	= oPropNameVsDispname[m_sSubNumberPropertyName] + " : " + item.GetPropertyValue(m_sSubNumberPropertyName);
				oRptTable.Rows.Add(oRow);
			}
        }

        #region GetDataForSummaryReport
        /// <summary>
        /// This is a report for summary
        /// </summary>
        /// <param name="oReportList">Elements to be counted</param>
        /// <returns></returns>
        private DataTable GetDataForSummaryReport(List<IConfigurationNode> oReportList)
        {
            // The table belongs to m_oQRData, which lives as long as the form, so rows from each
            // call are appended to any already there.
            DataTable odtSummary = this.m_oQRData.Tables["SummaryTable"];
            SortedList oCount = new SortedList();

            foreach (IConfigurationNode item in oReportList)
            {
                String oName = "";

                // CR867
                if (item.m_oDefaultNode.IsType("PANELMODULES") ||
                    item.m_oDefaultNode.m_sNodeName=="VAS_INTERFACE" ||
                    item.m_oDefaultNode.IsType("SENSORS"))
                {
                    oName = item.DefaultDisplayName;
                }
                else if(LsniRasLogic.IsLsniRas(item))
                {
                    foreach (IConfigurationNode ele in item.m_oSubNodes)
                    {
                        if (ele.GetNodeName() == "RAS_SENSOR1" ||
                            ele.GetNodeName() == "RAS_SENSOR_TMS")
                        {
                            oName = item.DefaultDisplayName;
                            break;
                        }
                    }
                }
                else
                {
                    continue;
                }
                // End of CR867
                if (oCount.ContainsKey(oName))
                {
                    oCount[oName] = (int)oCount[oName] + 1;
                }
                else if (oName != string.Empty)
                {
                    oCount.Add(oName, 1);
                }
            }
            
            // With nothing counted, the table is returned without new rows.
            if (oCount.Count != 0)
            {
                foreach (DictionaryEntry item in oCount)
                {
                    DataRow oRow = odtSummary.NewRow();
                    oRow["ElementName"] = item.Key.ToString();
                    oRow["NoOfTimes"] = (int)item.Value;
                    odtSummary.Rows.Add(oRow);
                }
            }

            return odtSummary;
        }
        #endregion
    }
}
