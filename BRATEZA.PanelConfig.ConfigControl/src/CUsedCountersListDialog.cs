/*
 * A dialog that lists where the current tree node is used and lets the user remove a use or jump
 * to it in the tree. On Load it branches on the node's name. SI and printer nodes fill the list
 * from an exported SI's imports through UpdateImportsList, and counter nodes fill it from an
 * exported counter's ExportedTo collection. Each entry's text is also its key in m_oNodesList,
 * which maps it to the using node, and the Remove, Goto and selection handlers look nodes up by
 * the selected text. bUsedSI, set in Load, picks between the two paths in those handlers.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Resources;

using BRATEZA.PanelConfig.MagicPanelDataObjects ;
using BRATEZA.PanelConfig.MagicPanelDependency ;	
using BRATEZA.PanelConfig.Common ;
using BRATEZA.UTIL;	

namespace BRATEZA.PanelConfig.ConfigControl 
{
	/// <summary>
	/// Summary description for CUsedCountersListDialog.
	/// </summary>
	public class CUsedCountersListDialog : BRATEZA.PanelConfig.Common.CGeneralForm
	{
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.Button m_obtnClose;
		private System.Windows.Forms.Button m_obtnRemove;
		private System.Windows.Forms.ListBox m_olstUsedNodes;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Button m_obtnGotoImportedNode;
		/// <summary>
		/// Maps each list box entry's text to the node it stands for. It is created in Load, so it
		/// is null until Load runs.
		/// </summary>
		private SortedList m_oNodesList = null;
		/// <summary>
		/// True for REPLICATED_SI and PRINTER nodes, false for the counter node names. It is
		/// assigned only in Load.
		/// </summary>
		private bool bUsedSI = false;

		/// <summary>
		/// Fetches the shared resource set from the environment on every read. The selection
		/// handler uses it for the SI type property name.
		/// </summary>
		public CCommonlyUsedResources CommonResources
		{
			get
			{
				return CCommonlyUsedResources.GetInstance (m_oEnv) ;
			}
		}

		public CUsedCountersListDialog(IEnvironment Env)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// m_oEnv must be set before Load fires, because every handler reads it.
			m_oEnv = Env;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
					components.Dispose();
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(CUsedCountersListDialog));
			this.m_obtnClose = new System.Windows.Forms.Button();
			this.m_obtnRemove = new System.Windows.Forms.Button();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.m_olstUsedNodes = new System.Windows.Forms.ListBox();
			this.m_obtnGotoImportedNode = new System.Windows.Forms.Button();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// m_obtnClose
			// 
			this.m_obtnClose.AccessibleDescription = resources.GetString("m_obtnClose.AccessibleDescription");
			this.m_obtnClose.AccessibleName = resources.GetString("m_obtnClose.AccessibleName");
			this.m_obtnClose.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_obtnClose.Anchor")));
			this.m_obtnClose.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_obtnClose.BackgroundImage")));
			this.m_obtnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.m_obtnClose.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_obtnClose.Dock")));
			this.m_obtnClose.Enabled = ((bool)(resources.GetObject("m_obtnClose.Enabled")));
			this.m_obtnClose.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("m_obtnClose.FlatStyle")));
			this.m_obtnClose.Font = ((System.Drawing.Font)(resources.GetObject("m_obtnClose.Font")));
			this.m_obtnClose.Image = ((System.Drawing.Image)(resources.GetObject("m_obtnClose.Image")));
			this.m_obtnClose.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_obtnClose.ImageAlign")));
			this.m_obtnClose.ImageIndex = ((int)(resources.GetObject("m_obtnClose.ImageIndex")));
			this.m_obtnClose.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_obtnClose.ImeMode")));
			this.m_obtnClose.Location = ((System.Drawing.Point)(resources.GetObject("m_obtnClose.Location")));
			this.m_obtnClose.Name = "m_obtnClose";
			this.m_obtnClose.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_obtnClose.RightToLeft")));
			this.m_obtnClose.Size = ((System.Drawing.Size)(resources.GetObject("m_obtnClose.Size")));
			this.m_obtnClose.TabIndex = ((int)(resources.GetObject("m_obtnClose.TabIndex")));
			this.m_obtnClose.Text = resources.GetString("m_obtnClose.Text");
			this.m_obtnClose.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_obtnClose.TextAlign")));
			this.m_obtnClose.Visible = ((bool)(resources.GetObject("m_obtnClose.Visible")));
			this.m_obtnClose.Click += new System.EventHandler(this.m_obtnClose_Click);
			// 
			// m_obtnRemove
			// 
			this.m_obtnRemove.AccessibleDescription = resources.GetString("m_obtnRemove.AccessibleDescription");
			this.m_obtnRemove.AccessibleName = resources.GetString("m_obtnRemove.AccessibleName");
			this.m_obtnRemove.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_obtnRemove.Anchor")));
			this.m_obtnRemove.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_obtnRemove.BackgroundImage")));
			this.m_obtnRemove.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_obtnRemove.Dock")));
			this.m_obtnRemove.Enabled = ((bool)(resources.GetObject("m_obtnRemove.Enabled")));
			this.m_obtnRemove.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("m_obtnRemove.FlatStyle")));
			this.m_obtnRemove.Font = ((System.Drawing.Font)(resources.GetObject("m_obtnRemove.Font")));
			this.m_obtnRemove.Image = ((System.Drawing.Image)(resources.GetObject("m_obtnRemove.Image")));
			this.m_obtnRemove.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_obtnRemove.ImageAlign")));
			this.m_obtnRemove.ImageIndex = ((int)(resources.GetObject("m_obtnRemove.ImageIndex")));
			this.m_obtnRemove.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_obtnRemove.ImeMode")));
			this.m_obtnRemove.Location = ((System.Drawing.Point)(resources.GetObject("m_obtnRemove.Location")));
			this.m_obtnRemove.Name = "m_obtnRemove";
			this.m_obtnRemove.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_obtnRemove.RightToLeft")));
			this.m_obtnRemove.Size = ((System.Drawing.Size)(resources.GetObject("m_obtnRemove.Size")));
			this.m_obtnRemove.TabIndex = ((int)(resources.GetObject("m_obtnRemove.TabIndex")));
			this.m_obtnRemove.Text = resources.GetString("m_obtnRemove.Text");
			this.m_obtnRemove.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_obtnRemove.TextAlign")));
			this.m_obtnRemove.Visible = ((bool)(resources.GetObject("m_obtnRemove.Visible")));
			this.m_obtnRemove.Click += new System.EventHandler(this.m_obtnRemove_Click);
			// 
			// groupBox1
			// 
			this.groupBox1.AccessibleDescription = resources.GetString("groupBox1.AccessibleDescription");
			this.groupBox1.AccessibleName = resources.GetString("groupBox1.AccessibleName");
			this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("groupBox1.Anchor")));
			this.groupBox1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("groupBox1.BackgroundImage")));
			this.groupBox1.Controls.Add(this.m_olstUsedNodes);
			this.groupBox1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("groupBox1.Dock")));
			this.groupBox1.Enabled = ((bool)(resources.GetObject("groupBox1.Enabled")));
			this.groupBox1.Font = ((System.Drawing.Font)(resources.GetObject("groupBox1.Font")));
			this.groupBox1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("groupBox1.ImeMode")));
			this.groupBox1.Location = ((System.Drawing.Point)(resources.GetObject("groupBox1.Location")));
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("groupBox1.RightToLeft")));
			this.groupBox1.Size = ((System.Drawing.Size)(resources.GetObject("groupBox1.Size")));
			this.groupBox1.TabIndex = ((int)(resources.GetObject("groupBox1.TabIndex")));
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = resources.GetString("groupBox1.Text");
			this.groupBox1.Visible = ((bool)(resources.GetObject("groupBox1.Visible")));
			// 
			// m_olstUsedNodes
			// 
			this.m_olstUsedNodes.AccessibleDescription = resources.GetString("m_olstUsedNodes.AccessibleDescription");
			this.m_olstUsedNodes.AccessibleName = resources.GetString("m_olstUsedNodes.AccessibleName");
			this.m_olstUsedNodes.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_olstUsedNodes.Anchor")));
			this.m_olstUsedNodes.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_olstUsedNodes.BackgroundImage")));
			this.m_olstUsedNodes.ColumnWidth = ((int)(resources.GetObject("m_olstUsedNodes.ColumnWidth")));
			this.m_olstUsedNodes.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_olstUsedNodes.Dock")));
			this.m_olstUsedNodes.Enabled = ((bool)(resources.GetObject("m_olstUsedNodes.Enabled")));
			this.m_olstUsedNodes.Font = ((System.Drawing.Font)(resources.GetObject("m_olstUsedNodes.Font")));
			this.m_olstUsedNodes.HorizontalExtent = ((int)(resources.GetObject("m_olstUsedNodes.HorizontalExtent")));
			this.m_olstUsedNodes.HorizontalScrollbar = ((bool)(resources.GetObject("m_olstUsedNodes.HorizontalScrollbar")));
			this.m_olstUsedNodes.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_olstUsedNodes.ImeMode")));
			this.m_olstUsedNodes.IntegralHeight = ((bool)(resources.GetObject("m_olstUsedNodes.IntegralHeight")));
			this.m_olstUsedNodes.ItemHeight = ((int)(resources.GetObject("m_olstUsedNodes.ItemHeight")));
			this.m_olstUsedNodes.Location = ((System.Drawing.Point)(resources.GetObject("m_olstUsedNodes.Location")));
			this.m_olstUsedNodes.Name = "m_olstUsedNodes";
			this.m_olstUsedNodes.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_olstUsedNodes.RightToLeft")));
			this.m_olstUsedNodes.ScrollAlwaysVisible = ((bool)(resources.GetObject("m_olstUsedNodes.ScrollAlwaysVisible")));
			this.m_olstUsedNodes.Size = ((System.Drawing.Size)(resources.GetObject("m_olstUsedNodes.Size")));
			this.m_olstUsedNodes.TabIndex = ((int)(resources.GetObject("m_olstUsedNodes.TabIndex")));
			this.m_olstUsedNodes.Visible = ((bool)(resources.GetObject("m_olstUsedNodes.Visible")));
			this.m_olstUsedNodes.SelectedIndexChanged += new System.EventHandler(this.m_olstUsedNodes_SelectedIndexChanged);
			// 
			// m_obtnGotoImportedNode
			// 
			this.m_obtnGotoImportedNode.AccessibleDescription = resources.GetString("m_obtnGotoImportedNode.AccessibleDescription");
			this.m_obtnGotoImportedNode.AccessibleName = resources.GetString("m_obtnGotoImportedNode.AccessibleName");
			this.m_obtnGotoImportedNode.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_obtnGotoImportedNode.Anchor")));
			this.m_obtnGotoImportedNode.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_obtnGotoImportedNode.BackgroundImage")));
			this.m_obtnGotoImportedNode.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_obtnGotoImportedNode.Dock")));
			this.m_obtnGotoImportedNode.Enabled = ((bool)(resources.GetObject("m_obtnGotoImportedNode.Enabled")));
			this.m_obtnGotoImportedNode.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("m_obtnGotoImportedNode.FlatStyle")));
			this.m_obtnGotoImportedNode.Font = ((System.Drawing.Font)(resources.GetObject("m_obtnGotoImportedNode.Font")));
			this.m_obtnGotoImportedNode.Image = ((System.Drawing.Image)(resources.GetObject("m_obtnGotoImportedNode.Image")));
			this.m_obtnGotoImportedNode.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_obtnGotoImportedNode.ImageAlign")));
			this.m_obtnGotoImportedNode.ImageIndex = ((int)(resources.GetObject("m_obtnGotoImportedNode.ImageIndex")));
			this.m_obtnGotoImportedNode.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_obtnGotoImportedNode.ImeMode")));
			this.m_obtnGotoImportedNode.Location = ((System.Drawing.Point)(resources.GetObject("m_obtnGotoImportedNode.Location")));
			this.m_obtnGotoImportedNode.Name = "m_obtnGotoImportedNode";
			this.m_obtnGotoImportedNode.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_obtnGotoImportedNode.RightToLeft")));
			this.m_obtnGotoImportedNode.Size = ((System.Drawing.Size)(resources.GetObject("m_obtnGotoImportedNode.Size")));
			this.m_obtnGotoImportedNode.TabIndex = ((int)(resources.GetObject("m_obtnGotoImportedNode.TabIndex")));
			this.m_obtnGotoImportedNode.Text = resources.GetString("m_obtnGotoImportedNode.Text");
			this.m_obtnGotoImportedNode.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_obtnGotoImportedNode.TextAlign")));
			this.m_obtnGotoImportedNode.Visible = ((bool)(resources.GetObject("m_obtnGotoImportedNode.Visible")));
			this.m_obtnGotoImportedNode.Click += new System.EventHandler(this.m_obtnGotoImportedNode_Click);
			// 
			// CUsedCountersListDialog
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScaleBaseSize")));
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.CancelButton = this.m_obtnClose;
			this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
			this.Controls.Add(this.m_obtnGotoImportedNode);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.m_obtnRemove);
			this.Controls.Add(this.m_obtnClose);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.MaximumSize = ((System.Drawing.Size)(resources.GetObject("$this.MaximumSize")));
			this.MinimumSize = ((System.Drawing.Size)(resources.GetObject("$this.MinimumSize")));
			this.Name = "CUsedCountersListDialog";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
			this.Text = resources.GetString("$this.Text");
			this.Load += new System.EventHandler(this.CUsedCountersListDialog_Load);
			this.groupBox1.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

		private void CUsedCountersListDialog_Load(object sender, System.EventArgs e)
		{
			// The map is recreated before either branch fills it. If the node's name matches none
			// of the five names checked below, both branches are skipped and the dialog stays open
			// with an empty list.
			m_oNodesList = new SortedList() ;			
			
			// Replicated SIs and printers use the SI path, and bUsedSI switches every handler to
			// it.
			if ((m_oEnv.m_oCurrentTreeNode.GetNodeName() == "REPLICATED_SI") || (m_oEnv.m_oCurrentTreeNode.GetNodeName() == "PRINTER"))	
			{
				bUsedSI = true;
				UpdateImportsList();
			}
			else if ((m_oEnv.m_oCurrentTreeNode.GetNodeName() == "COUNTER") ||
				(m_oEnv.m_oCurrentTreeNode.GetNodeName() == "DEVCOUNTER") ||
				(m_oEnv.m_oCurrentTreeNode.GetNodeName() == "REPLICATED_COUNTER") )
			{
				bUsedSI = false;

				BRATEZA.PanelConfig.MagicPanelDataObjects.CTreeNodeExportedCounter oExportedCounter = null;
				// Plain counters list uses only in networked mode, through their linked exported
				// counter. Otherwise Load returns with the list empty.
				if ((m_oEnv.m_oCurrentTreeNode.GetNodeName() == "COUNTER" || m_oEnv.m_oCurrentTreeNode.GetNodeName() == "DEVCOUNTER") && m_oEnv.NetworkedMode)
					oExportedCounter = (BRATEZA.PanelConfig.MagicPanelDataObjects.CTreeNodeExportedCounter)((BRATEZA.PanelConfig.MagicPanelDataObjects.CTreeNodeCounter)m_oEnv.m_oCurrentTreeNode).LinkedNode;
				
				else if (m_oEnv.m_oCurrentTreeNode.GetNodeName() == "REPLICATED_COUNTER")
					oExportedCounter = (BRATEZA.PanelConfig.MagicPanelDataObjects.CTreeNodeExportedCounter)m_oEnv.m_oCurrentTreeNode;

				else
					return;


				// A null or empty ExportedTo takes the else branch, which shows the "no uses"
				// message and closes the dialog from inside Load.
				if (oExportedCounter.ExportedTo != null && oExportedCounter.ExportedTo.Count > 0)
				{
					// strWriteable is a resource string used as a property name. The linked node's
					// value for that property is appended to each entry's text.
					string strTmpText ="", strWriteable = m_oEnv.GetResource(20005);
					int ExportedCount = oExportedCounter.ExportedTo.Count;
					for(int i = 0; i < ExportedCount; i++)
					{
						CTreeNodeCounter oTreeNodeCounter = (CTreeNodeCounter)oExportedCounter.ExportedTo[i];
						
						// Each entry's text starts with the display name that SetSelectedTreeNode
						// returns for the "NETWORK" branch.
						strTmpText = CExtendedHelperClass.SetSelectedTreeNode(oTreeNodeCounter, "NETWORK" , true).m_sDisplayName ;
						// With a linked node the text becomes "network name - default name value".
						// For example, "Panel 2", "Counter" and "True" give "Panel 2 - Counter
						// True". Without a linked node, the counter's own ToString follows the
						// dash.
						if (oTreeNodeCounter.LinkedNode != null) 
                        {
                            strTmpText = strTmpText + " - " + ((CTreeNode)oTreeNodeCounter.LinkedNode).m_oDefaultNode.m_sDefaultDisplayName + " "
                                + ((CTreeNode)oTreeNodeCounter.LinkedNode).GetPropertyValue(strWriteable);
                        }
						else
							strTmpText = strTmpText + " - " + oTreeNodeCounter.ToString ();

						m_olstUsedNodes.Items.Add(strTmpText);
						// List text doubles as the SortedList key, so the list box and the map
						// stay in step. Two uses with identical text make Add throw.
						m_oNodesList.Add(strTmpText, oExportedCounter.ExportedTo[i]);

					}

					// The window title becomes the current node's display name, but only when at
					// least one use was listed.
					this.Text = m_oEnv.m_oCurrentTreeNode.m_sDisplayName; 
				}
				else
				{
					CMessageBox.Show(m_oEnv.GetResource(93850), m_oEnv.m_sGeneralCaption);
					Close();
				}
			}
		}

		private void m_obtnClose_Click(object sender, System.EventArgs e)
		{
			// This button is also the form's CancelButton with DialogResult.Cancel, so Escape
			// closes the dialog the same way.
			Close(); 
		}

		private void m_obtnRemove_Click(object sender, System.EventArgs e)
		{
			// With nothing selected the click does nothing.
			if (m_olstUsedNodes.SelectedItem != null)
			{
				DialogResult oDlgResult;
				// The confirmation text depends on the mode: resource 93995 for SI uses, 93855 for
				// counter uses. Only a Yes answer continues.
				if (bUsedSI)
					oDlgResult = CMessageBox.Show(m_oEnv.GetResource(93995), m_oEnv.m_sGeneralCaption, MessageBoxButtons.YesNo);
				else 
					oDlgResult = CMessageBox.Show(m_oEnv.GetResource(93855), m_oEnv.m_sGeneralCaption, MessageBoxButtons.YesNo);
				

				if (oDlgResult == DialogResult.Yes)
				{

					// The selected text is the map key, so the node is looked up before the item
					// leaves the list. Order: delete the node, drop the key, then drop the list
					// item.
					IConfigurationNode oConfigNode = (IConfigurationNode)m_oNodesList[m_olstUsedNodes.SelectedItem.ToString()];
					((CGenericNodeControl)m_oEnv.GetObject(CEnvironmentClassKeys.NodeControl)).DeleteNode(oConfigNode);
					m_oNodesList.Remove(m_olstUsedNodes.SelectedItem.ToString());

					// Redraw is suspended while an SI list is cleared and refilled.
					m_olstUsedNodes.BeginUpdate();
					// Removing the selected item clears the selection, which is why the key was
					// removed from the map on the line before.
					m_olstUsedNodes.Items.Remove(m_olstUsedNodes.SelectedItem);

					// In SI mode the list is rebuilt from the exported SI after the delete. If no
					// uses remain, UpdateImportsList shows its own message and closes.
					if(bUsedSI)
						UpdateImportsList();

					m_olstUsedNodes.EndUpdate();					

					// An empty list closes the dialog. Close is called before the message box, so
					// the message appears as the dialog goes away.
					if (m_olstUsedNodes.Items.Count == 0)
					{
						Close();
						// Counters get the "no uses" message here. The SI path already showed one
						// in UpdateImportsList.
						if (!bUsedSI)
							CMessageBox.Show(m_oEnv.GetResource(93850), m_oEnv.m_sGeneralCaption);
					}
				}
			}
		}

		private void m_obtnGotoImportedNode_Click(object sender, System.EventArgs e)
		{
            // The tree view's DoNotExpandCollapse value is saved here so it can be restored after
            // EnsureVisible.
            TreeNode oImportNode = null;
            bool bDoNotExpandCollapse = false;
			
			// Without a selection, a prompt is shown instead: resource 93853 in counter mode,
			// 93994 in SI mode.
			if (m_olstUsedNodes.SelectedItem != null)
			{
				// The dialog closes before navigating, whichever branch runs.
				Close();
				// Counter mode looks up the CTreeNodeCounter by the selected text and navigates to
				// its linked node's tree node.
				if(!bUsedSI)
				{
					CTreeNodeCounter oTreeNodeCounter = (CTreeNodeCounter)m_oNodesList[m_olstUsedNodes.SelectedItem.ToString()];
					// Counter mode assumes LinkedNode is set, because Goto is disabled when it is
					// null. If the linked node has no tree node, the counter's own tree node is
					// used.
					oImportNode = ((IConfigurationNode)(oTreeNodeCounter.LinkedNode)).LinkedTreeNode;

					if (oImportNode == null)
					{
						oImportNode = oTreeNodeCounter.LinkedTreeNode;
					}
				}
				else
				{
					// SI mode looks up the CImportedSi by the selected text and starts from that
					// SI's own tree node.
					BRATEZA.PanelConfig.MagicPanelDataObjects.CImportedSi oImportedSi = (BRATEZA.PanelConfig.MagicPanelDataObjects.CImportedSi)m_oNodesList[m_olstUsedNodes.SelectedItem.ToString()];
					
					oImportNode = oImportedSi.LinkedTreeNode;

					// A printer navigates to its linked printer's tree node when there is one.
					// Otherwise it uses the imported SI's tree node.
					if (oImportedSi.GetPropertyValue(m_oEnv.GetResource(20010)) == "MP_SI_PRINTER")
					{
						CTreeNodePrinter linkedPrinter = (CTreeNodePrinter)((CExportableSi)oImportedSi).LinkedNode;

						if (linkedPrinter.LinkedTreeNode != null)
                        {
                            oImportNode = linkedPrinter.LinkedTreeNode;
                        }
					}
				}

				// If no tree node was found, the dialog has already closed and the tree selection
				// stays unchanged.
				if (oImportNode != null)
				{
					// Setting SelectedNode selects the target in its own tree view before it is
					// scrolled into view.
					oImportNode.TreeView.SelectedNode = oImportNode;

                    // EnsureVisible can expand collapsed ancestors. The flag is cleared only for
                    // that call and then restored to its earlier value.
                    bDoNotExpandCollapse = ((CCustomTreeViewClass)oImportNode.TreeView).DoNotExpandCollapse;
                    ((CCustomTreeViewClass)oImportNode.TreeView).DoNotExpandCollapse = false;
					oImportNode.EnsureVisible();
					((CCustomTreeViewClass)oImportNode.TreeView).DoNotExpandCollapse = bDoNotExpandCollapse;
				
				}
			}
			else
			{
				if (!bUsedSI)
					CMessageBox.Show(m_oEnv.GetResource(93853), m_oEnv.m_sGeneralCaption);
				else
                {
                    CMessageBox.Show(m_oEnv.GetResource(93994), m_oEnv.m_sGeneralCaption);
                }
            }
		}

		/// <summary>
		/// SI mode sets Remove from deletability, and sets Goto only for printer items. Other SI
		/// items keep the previous Goto state. In counter mode a null selection leaves both buttons
		/// unchanged.
		/// </summary>
		private void m_olstUsedNodes_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			//Enable or disable the Goto Button
			if (bUsedSI == true) 
			{
				string sSelectedString = "";
				if(m_olstUsedNodes.SelectedItem != null)
					sSelectedString = m_olstUsedNodes.SelectedItem.ToString();

				// A new helper is built on each selection change to decide whether the selected
				// import may be deleted.
				CFBFCityTieHelper oFBFCityTieHelper = new CFBFCityTieHelper(m_oEnv);
				CImportedSi oImportedSi = null;
		
				// An empty string means nothing is selected.
				if (sSelectedString != "" && m_oNodesList.ContainsKey(sSelectedString))
				{
					oImportedSi = m_oNodesList[sSelectedString] as CImportedSi;
				}

				if (oImportedSi != null)
				{
					// Remove follows the helper's verdict for every SI item, printer or not.
					if ((oFBFCityTieHelper.IsImportExportDeletable(oImportedSi)) == false)
					{
						m_obtnRemove.Enabled = false;
					}
					else  //FR_#100442: Remove export enabled even if the Printer is in use
					{
						m_obtnRemove.Enabled = true;
					}	

					// The SI type is read here through CommonResources.SiType, while the Goto
					// handler reads it through resource 20010.
					if (oImportedSi.GetPropertyValue(CommonResources.SiType) == "MP_SI_PRINTER")
					{
						if(((CExportableSi)oImportedSi).LinkedNode == null)
						{
							m_obtnGotoImportedNode.Enabled = false;
						}
						else
						{
							m_obtnGotoImportedNode.Enabled = true;
						}
					}
				}
			}
			else
			{
				if(m_olstUsedNodes.SelectedItem != null)
				{
					CTreeNodeCounter oTreeNodeCounter = (CTreeNodeCounter)m_oNodesList[m_olstUsedNodes.SelectedItem.ToString ()];
					// A key that maps to nothing enables Goto, as does a counter with a linked
					// node.
					if ((oTreeNodeCounter != null) && (oTreeNodeCounter.LinkedNode == null))
						m_obtnGotoImportedNode.Enabled =false;
					else
						m_obtnGotoImportedNode.Enabled =true;
				}
			}
				
		}

		private void UpdateImportsList()
		{
			CExportedSi oExportedSi;

			// For a printer, the exported SI is the printer's linked node, taken with "as". For a
			// replicated SI, the current node itself is cast.
			if( m_oEnv.m_oCurrentTreeNode.GetNodeName() == "PRINTER")
				oExportedSi = ((CExportableSi)m_oEnv.m_oCurrentTreeNode).LinkedNode as CExportedSi;
			else
				oExportedSi = (CExportedSi)m_oEnv.m_oCurrentTreeNode;

			// Zero imports shows resource 93993 and closes. Because this method also runs after a
			// removal, the dialog can close from inside the Remove handler.
			if (oExportedSi.ExportedToCount  > 0)
			{
				string strTmpText ="";

				string strWriteable = m_oEnv.GetResource(20005);//Writable
				
				int iExportedCount = oExportedSi.ExportedToCount; 
				// Both collections are cleared before refilling, because this runs again after
				// every removal.
				m_olstUsedNodes.Items.Clear();
				m_oNodesList.Clear ();
				
				for(int i = 0; i < iExportedCount; i++)
				{
					// Each import's text is the display name that SetSelectedTreeNode returns for
					// the "NETWORK" branch, then " - " and the imported SI's display name.
					CImportedSi oTreeNodeCounter = oExportedSi.GetExportedTo(i); 

					strTmpText = CExtendedHelperClass.SetSelectedTreeNode(oTreeNodeCounter, "NETWORK" ,true).m_sDisplayName;
					strTmpText = strTmpText + " - " + oTreeNodeCounter.m_sDisplayName;

					m_olstUsedNodes.Items.Add(strTmpText);
					// As in the counter path, the text is the map key, so two imports with the
					// same text make Add throw.
					m_oNodesList.Add(strTmpText, oTreeNodeCounter);
				}

				// The title is reset to the current node's display name on each refill.
				this.Text = m_oEnv.m_oCurrentTreeNode.m_sDisplayName; 
			}
			else
			{
				CMessageBox.Show( m_oEnv.GetResource(93993), m_oEnv.m_sGeneralCaption);
				Close();
			}
		}		
	}
	
}
