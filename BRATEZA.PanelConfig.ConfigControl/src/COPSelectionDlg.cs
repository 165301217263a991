/*
 * Builds a dialog with one tab per panel, each holding a checked list of output nodes read from
 * the environment's NewOutputs object, with every item checked when the dialog loads. Callers add
 * tabs through UpdateDetailsToDisplay, one panel per call, and then use IsDisplayRequired to
 * decide whether to show the form. On OK, each checked item is resolved back to its node. Its
 * logical address is then appended to the multi-valued property, named by resource 63902, of the
 * Set32 node that the Area dependency returns for it. The static
 * CTreeNode.ShowParentInfoInDisplayName flag is switched on around ToString calls so that tab
 * titles and list texts match, and it is reset when the dialog closes.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.MagicPanelDataObjects;
using BRATEZA.PanelConfig.MagicPanelDependency;
using BRATEZA.UTIL;
using Ixdalin.HistoryViewer.Data;

namespace BRATEZA.PanelConfig.ConfigControl
{
	/// <summary>
	/// Summary description for COPSelectionDlg.
	/// </summary>
	public class COPSelectionDlg : CGeneralForm
	{
		/// <summary>
		/// The special message (CDisplayMessages.DisplaySpecialMessage) shown while the outputs of
		/// the panels are created again.
		/// </summary>
		public const int IDS_MSG_RECREATING_OUTPUTS = 1;

		private System.Windows.Forms.Button m_obtn_ClearAll;
		private System.Windows.Forms.Button m_obtn_CheckAll;
		private System.Windows.Forms.Button m_obtn_cancel;
		private System.Windows.Forms.Button m_obtn_OK;
		private System.Windows.Forms.Label m_olbl_Msg;
		/// <summary>
        /// collection of NAC nodes
		/// consists of CCombBoxItemClass objects whose Save object holds NAC node
        /// and display object holds Panel node for the NAC node in save object
		/// </summary>
        private System.Collections.ArrayList m_oDataCollection;
        /// <summary>
        /// all NAC nodes in the network + filtering
        /// </summary>
        private System.Collections.ArrayList m_oAllNodes;
		/// <summary>
		/// Holds one TabPage per panel that has outputs. Each page contains a single docked
		/// CheckedListBox.
		/// </summary>
		private System.Windows.Forms.TabControl m_oTabCtrl;
		private System.Windows.Forms.GroupBox m_oGrpBox;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Designer-only constructor. m_oDataCollection stays null here, because only the
		/// environment constructor creates it.
		/// </summary>
		public COPSelectionDlg()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		public COPSelectionDlg(IEnvironment oEnv): base(oEnv)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// UpdateDetailsToDisplay fills this list in networked mode, and the OK handler removes
			// entries from it as it matches checked items.
			m_oDataCollection = new ArrayList();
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(COPSelectionDlg));
            this.m_obtn_ClearAll = new System.Windows.Forms.Button();
            this.m_obtn_CheckAll = new System.Windows.Forms.Button();
            this.m_obtn_cancel = new System.Windows.Forms.Button();
            this.m_obtn_OK = new System.Windows.Forms.Button();
            this.m_olbl_Msg = new System.Windows.Forms.Label();
            this.m_oTabCtrl = new System.Windows.Forms.TabControl();
            this.m_oGrpBox = new System.Windows.Forms.GroupBox();
            this.m_oGrpBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_obtn_ClearAll
            // 
            resources.ApplyResources(this.m_obtn_ClearAll, "m_obtn_ClearAll");
            this.m_obtn_ClearAll.Name = "m_obtn_ClearAll";
            this.m_obtn_ClearAll.Click += new System.EventHandler(this.m_obtn_ClearAll_Click);
            // 
            // m_obtn_CheckAll
            // 
            resources.ApplyResources(this.m_obtn_CheckAll, "m_obtn_CheckAll");
            this.m_obtn_CheckAll.Name = "m_obtn_CheckAll";
            this.m_obtn_CheckAll.Tag = "";
            this.m_obtn_CheckAll.Click += new System.EventHandler(this.m_obtn_CheckAll_Click);
            // 
            // m_obtn_cancel
            // 
            resources.ApplyResources(this.m_obtn_cancel, "m_obtn_cancel");
            this.m_obtn_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_obtn_cancel.Name = "m_obtn_cancel";
            // 
            // m_obtn_OK
            // 
            resources.ApplyResources(this.m_obtn_OK, "m_obtn_OK");
            this.m_obtn_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.m_obtn_OK.Name = "m_obtn_OK";
            this.m_obtn_OK.Click += new System.EventHandler(this.m_obtn_OK_Click);
            // 
            // m_olbl_Msg
            // 
            resources.ApplyResources(this.m_olbl_Msg, "m_olbl_Msg");
            this.m_olbl_Msg.Name = "m_olbl_Msg";
            // 
            // m_oTabCtrl
            // 
            resources.ApplyResources(this.m_oTabCtrl, "m_oTabCtrl");
            this.m_oTabCtrl.Name = "m_oTabCtrl";
            this.m_oTabCtrl.SelectedIndex = 0;
            // 
            // m_oGrpBox
            // 
            resources.ApplyResources(this.m_oGrpBox, "m_oGrpBox");
            this.m_oGrpBox.Controls.Add(this.m_olbl_Msg);
            this.m_oGrpBox.Name = "m_oGrpBox";
            this.m_oGrpBox.TabStop = false;
            // 
            // COPSelectionDlg
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.m_oGrpBox);
            this.Controls.Add(this.m_oTabCtrl);
            this.Controls.Add(this.m_obtn_ClearAll);
            this.Controls.Add(this.m_obtn_CheckAll);
            this.Controls.Add(this.m_obtn_cancel);
            this.Controls.Add(this.m_obtn_OK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
            this.Name = "COPSelectionDlg";
            this.Load += new System.EventHandler(this.COPSelectionDlg_Load);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.COPSelectionDlg_Closing);
            this.m_oGrpBox.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		#endregion

		#region OkClick
		/// <summary>
		/// action taken when ok clicked
		/// </summary>
		private void m_obtn_OK_Click(object sender, System.EventArgs e)
		{
			try
			{
                CMagicPanelSpecificHelperClass oHelper = CMagicPanelSpecificHelperClass.Instance;
				foreach(TabPage oTabPg in m_oTabCtrl.TabPages)
				{
					foreach(Control oCtrl in oTabPg.Controls)
					{
						if(oCtrl is CheckedListBox)
						{
							CheckedListBox oChklbox = (CheckedListBox)oCtrl;
							// A list box with nothing checked writes no property for its panel.
							if(oChklbox.CheckedItems.Count > 0)
							{
								IConfigurationNode oNACNode = null;
                                //oSet32Node - all Set32 NACs will be added to this node's Alarm_Outputs property
                                IConfigurationNode oSet32Node = null;
                                IConfigurationNode oOldSet32Node = null;
                                ArrayList oMultiValues = new ArrayList();
                                string msOutput = m_oEnv.GetResource(63902);
								CZoneAreaDependency oAreaDependency = (CZoneAreaDependency)((CMagicPanelDependencyManager)m_oEnv.GetObject(CEnvironmentClassKeys.DependencyManagerKey)).GetDependencyObject("Area");
								
								if(m_oEnv.NetworkedMode)
									CTreeNode.ShowParentInfoInDisplayName = true;

								foreach(object oObj in oChklbox.CheckedItems)
								{
									oNACNode = null;
									if(m_oEnv.NetworkedMode)
									{
										// The matched entry is removed, so a second checked item
										// with the same display text on the same panel resolves to
										// a different entry. The loop breaks right after the
										// removal, so iterating downward never skips an element.
										for(int nIndex = m_oDataCollection.Count-1;nIndex>=0;nIndex--)
										{
											CComboBoxItemsClass oTemp = m_oDataCollection[nIndex] as CComboBoxItemsClass;
											if(((CTreeNodePanel)CExtendedHelperClass.SetSelectedTreeNode(oTemp.SaveObject as IConfigurationNode, "PANEL", true)).ToString().Equals(oTabPg.Text) &&
												oObj.ToString().Equals(oTemp.DisplayObject.ToString()))
											{
												oNACNode = (IConfigurationNode)oTemp.SaveObject;
												m_oDataCollection.Remove(oTemp);
												break;
											}
										}
									}
									else
									{
										oNACNode = (IConfigurationNode)oObj;
									}

									if(oNACNode != null)
									{
										string sNAC_LogAdd = "";
										if(oNACNode != null)
										{
											// Only NAC_GROUP_MODULE nodes pass true as the third
											// argument to GetLogAddrFromNode.
											if(oNACNode.GetNodeName() == "NAC_GROUP_MODULE")
												sNAC_LogAdd = oHelper.GetLogAddrFromNode(oNACNode,m_oEnv,true,true);
											else
												sNAC_LogAdd = oHelper.GetLogAddrFromNode(oNACNode,m_oEnv,false,true);

                                            oOldSet32Node = oSet32Node;
											oSet32Node = oAreaDependency.GetSet32Node(oNACNode);

                                            //CR578 - clear old alarm outputs values and set new values.
                                            if (oOldSet32Node != oSet32Node)
                                            {
                                                if ((oOldSet32Node != null) && (oMultiValues.Count > 0))
                                                {
                                                    oOldSet32Node.ClearMultipleProperties(msOutput);
                                                    oOldSet32Node.SetMultiplePropertyValues(msOutput, oMultiValues);
                                                }


                                                oMultiValues.Clear();
                                                if (oSet32Node != null)
                                                    oSet32Node.GetMultiplePropertyValues(msOutput, oMultiValues);
                                            }

                                            // When no Set32 node is found for an item, its address
                                            // is not collected.
                                            if ((oMultiValues != null) && (oSet32Node != null)) 
                                            {
                                                oMultiValues.Add(sNAC_LogAdd);
                                            }
										}
									}
								}

                                //CR578 - SetMultiplePropertyValues for new values.
                                if ((oSet32Node != null) && (oMultiValues.Count > 0))
                                {
                                    oSet32Node.ClearMultipleProperties(msOutput);
                                    oSet32Node.SetMultiplePropertyValues(msOutput, oMultiValues);
                                }
							}
							CTreeNode.ShowParentInfoInDisplayName = false;
						}
					}
				}
			}
			catch(Exception oe)
			{
				// The exception message is shown, but the button's DialogResult is OK, so a
				// modally shown form still closes with OK.
				CMessageBox.Show(oe.Message.ToString());
			}
		}
		#endregion OkClick

		private void m_obtn_CheckAll_Click(object sender, System.EventArgs e)
		{
			foreach(TabPage oTabPg in m_oTabCtrl.TabPages)
			{
				foreach(Control oCtrl in oTabPg.Controls)
				{
					if(oCtrl is CheckedListBox)
					{
						CheckedListBox oChklbox = (CheckedListBox)oCtrl;
						int nItem_Index = 0;
						for(nItem_Index=0;nItem_Index<oChklbox.Items.Count;nItem_Index++)
						{
							oChklbox.SetItemChecked(nItem_Index, true);
						}
						// Only the first CheckedListBox on each tab is changed, which matches the
						// one list box that UpdateDetailsToDisplay adds.
						break;
					}
				}
			}
		}

		private void m_obtn_ClearAll_Click(object sender, System.EventArgs e)
		{
			foreach(TabPage oTabPg in m_oTabCtrl.TabPages)
			{
				foreach(Control oCtrl in oTabPg.Controls)
				{
					if(oCtrl is CheckedListBox)
					{
						CheckedListBox oChklbox = (CheckedListBox)oCtrl;
						int nItem_Index = 0;
						for(nItem_Index=0;nItem_Index<oChklbox.Items.Count;nItem_Index++)
						{
							oChklbox.SetItemChecked(nItem_Index, false);
						}
						// Unchecks only the first CheckedListBox of each tab, mirroring the Check
						// All handler.
						break;
					}
				}
			}
		}

		#region Load event
		private void COPSelectionDlg_Load(object sender, System.EventArgs e)
		{
			// The panel view supplies the dialog icon. Any exception here or in the Check All call
			// is swallowed, so loading never fails.
			CGenericFrmPanelView oPanelView = (CGenericFrmPanelView)m_oEnv.GetObject(CEnvironmentClassKeys.PanelViewKey);
			try
			{
				if(oPanelView != null && oPanelView.Icon != null)
				{
					this.Icon = oPanelView.Icon;
				}
				
				// All outputs therefore start out checked.
				m_obtn_CheckAll_Click(null,null);
			}
			catch(Exception)
			{
			}
		}
		#endregion Load event

		#region IsValidNode
		/// <summary>
		/// check for whether a specified node is valid for operating panel point status
		/// </summary>
		/// <param name="oNode">the specified node</param>
		/// <param name="oEnv">environment object</param>
		/// <returns>true if node able to set alarm output object</returns>
        public static bool IsValidNode(IConfigurationNode oNode, IEnvironment oEnv)
		{
			bool isNodeHas232Prop = false;
			try
			{
				// A node counts as RS232-connected if its default node reports that type. Any
				// exception is treated as false.
				isNodeHas232Prop = oNode.m_oDefaultNode.IsType("Connected_To_RS232");
			}
			catch(Exception)
			{
				isNodeHas232Prop = false;
			}
			if(isNodeHas232Prop)
			{
				CDependencyManager oDepMan = (CDependencyManager)oEnv.GetObject(CEnvironmentClassKeys.DependencyManagerKey);
				CRS232ConnectedBaseDependency oDepObj = null;
				try
				{
					// The cast throws if the dependency object for this node name is of another
					// type. That case becomes null and falls through to return false.
					oDepObj = (CRS232ConnectedBaseDependency)oDepMan.GetDependencyObject(oNode.GetNodeName());
				}
				catch(Exception)
				{
					oDepObj = null;
				}
				if(oDepObj != null)
				{				
					List<IConfigurationNode> oAssignedNodes = new List<IConfigurationNode>();
					List<IConfigurationNode> oUnAssignedNodes = new List<IConfigurationNode>();
					oDepObj.GetAssignedAndFreeNodes(oAssignedNodes,oUnAssignedNodes,oNode);
					// The node is valid when at least one node is reported as assigned to it.
					if(oAssignedNodes.Count > 0)
						return true;
				}
			}
			else if (CBasicHelperClass.ConvertToInt(oNode.GetPropertyValue(oEnv.GetResource(20005))) > 0)
			{
				// For other nodes, the property named by resource 20005 is converted to an
				// integer, and any value above zero makes the node valid.
				return true;
			}
			
			return false;
		}
		#endregion IsValidNode
        /// <summary>
        /// Resets the static display flag so other views are not left showing parent info, and
        /// drops the reference to the output list.
        /// </summary>
        private void COPSelectionDlg_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            CTreeNode.ShowParentInfoInDisplayName = false;
            try
            {
                if (m_oAllNodes != null)
                {
                    m_oAllNodes.Clear();
                    m_oAllNodes = null;
                }
            }
            catch (Exception)
            { }
        }

        #region UpdateDetailsToDisplay
        /// <summary>
		/// based on the selected node this function displays all the NAC nodes of that panel if is selected node is of Panel type
		/// based on that it builds the tabpage specified for a panel
		/// 
        /// TABPAGE TITLE = PANEL NAME
		/// </summary>
		/// <param name="panelNode">String panelnode to be shown.</param>
		/// <returns>void.</returns>
        internal void UpdateDetailsToDisplay(IConfigurationNode panelNode)
		{
			// The same resource string is used as a property name in IsValidNode.
			string msSplitterAddr = m_oEnv.GetResource(20005);
			//The check for networking mode etc. can be handled in the GUI creation operations
			if((m_oAllNodes == null || m_oDataCollection == null))
			{
                // The output list is loaded only on the first call, while m_oAllNodes is still
                // null. Later calls for other panels reuse it.
                object oOutputObject = m_oEnv.GetObject(CEnvironmentClassKeys.NewOutputs);

                if (oOutputObject is ArrayList)
                {
                    m_oAllNodes = (ArrayList)oOutputObject;
                    #region Sorting for Alarm Output - PCC MVOC Migration
                    if (m_oEnv.NetworkedMode)
                    {
                        try
                        {
                            foreach (IConfigurationNode oNode in m_oAllNodes)
                            {
                                IConfigurationNode oPanelParentNode = null;
                                oNode.GetPropertyValue(msSplitterAddr);
                                List<IConfigurationNode> oParentNodes = new List<IConfigurationNode>();
                                // NAC_GROUP_MODULE nodes are paired with themselves, while other
                                // nodes are paired with the first node GetConnectedNodes returns.
                                // A node with no connected node is left out of m_oDataCollection
                                // and so never appears in the networked list.
                                if (oNode.GetNodeName() == "NAC_GROUP_MODULE")
                                    oParentNodes.Add(oNode);
                                else
                                    CMagicPanelSpecificHelperClass.GetConnectedNodes(oNode, oParentNodes, m_oEnv);

                                if (oParentNodes.Count > 0)
                                    oPanelParentNode = oParentNodes[0];

                                if (oPanelParentNode != null)
                                {
                                    CComboBoxItemsClass oClass = new CComboBoxItemsClass(oPanelParentNode, oNode);
                                    m_oDataCollection.Add(oClass);
                                }
                            }
                        }
                        catch (Exception)
                        {

                        }
                    }
                    else
                    {
                        CTreeNode.ShowParentInfoInDisplayName = true;
                        try
                        {
                            // The sort runs with parent info enabled, and a sort failure is
                            // ignored, which leaves the list in its received order.
                            m_oAllNodes.Sort();
                        }
                        catch (Exception)
                        {

                        }
                    }
                    #endregion Sorting
                }
                else
                {
                    // When the environment holds no ArrayList, no tab is built. The next call will
                    // retry the load.
                    m_oAllNodes = null;
                    return;
                }
			}

			CTreeNode.ShowParentInfoInDisplayName = true;
			// The tab title is taken with parent info enabled. The OK handler compares this text
			// in networked mode, so both must use the same setting.
			TabPage oTabPg = new TabPage(panelNode.ToString());
			CTreeNode.ShowParentInfoInDisplayName = false;
			ListBox oItemLbox = CreateNewListox();

			if(m_oEnv.NetworkedMode)
			{
				CTreeNode.ShowParentInfoInDisplayName = true;
				foreach(CComboBoxItemsClass oClass in m_oDataCollection)
				{
					// Panels are matched by reference against panelNode, not by name.
					if(CExtendedHelperClass.SetSelectedTreeNode((IConfigurationNode)oClass.SaveObject, "PANEL",true)== panelNode)
					{
						// Identical display strings each get their own entry in the list box.
						oItemLbox.Items.Add(oClass.DisplayObject.ToString());
					}						
				}	
				CTreeNode.ShowParentInfoInDisplayName = false;
			}
			else
			{
				foreach(IConfigurationNode oNode in m_oAllNodes)
				{
					if(CExtendedHelperClass.SetSelectedTreeNode(oNode, "PANEL", true) == panelNode)
					{
						// Nodes are added directly, so the OK handler can cast checked items back
						// to IConfigurationNode.
						oItemLbox.Items.Add(oNode);
					}
				}
			}
			// A panel with no matching outputs gets no tab. If no tab is added at all,
			// IsDisplayRequired returns false.
			if(oItemLbox.Items.Count <= 0)
				return;
			oTabPg.Controls.Add(oItemLbox);
			m_oTabCtrl.TabPages.Add(oTabPg);
		}
		#endregion UpdateDetailsToDisplay

		#region CreateNewListox
		/// <summary>
		/// Creation of new COP checklist box for each panel.
		/// </summary>
		/// <returns>new COP checklist box</returns>
		private ListBox CreateNewListox()
		{
			// The control is returned as a ListBox, but the OK, Check All and Clear All handlers
			// find it only because its runtime type is CheckedListBox.
			CheckedListBox oListbox = new CheckedListBox();
			oListbox.Dock = DockStyle.Fill;
			return oListbox;
		}
		#endregion CreateNewListBox
		#region IsDisplayRequired
		/// <summary>
		/// This method is used to check whether any node was added to the tab control, 
		/// based on which we will display or not this form.
		/// </summary>
		public bool IsDisplayRequired()
		{
			// Reflects only the tabs added by earlier UpdateDetailsToDisplay calls.
			if(m_oTabCtrl.TabPages.Count > 0)
					return true;
			return false;
		}
		#endregion IsDisplayRequired
	}
}
