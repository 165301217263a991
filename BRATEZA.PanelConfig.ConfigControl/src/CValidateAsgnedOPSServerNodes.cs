/*
 * Lists every sibling under the parent of the first node in the supplied error list, paints red
 * the ones that are in that list, and titles the column by the kind of server found among the
 * siblings. The OK button is also the form's Cancel button, so Escape triggers it too; it
 * force-deletes every listed node and empties the list, while Accept only closes.
 */
using System;
using System.Windows.Forms;
using BRATEZA.PanelConfig.Common;
using Ixdalin.BT.RPS.Domain.Panel;

namespace BRATEZA.PanelConfig.ConfigControl
{
	/// <summary>
	/// Lists the server nodes assigned to a parent and highlights the faulty ones.
	/// </summary>
	public class CValidateAsgnedOPSServerNodes:CGeneralForm
	{
		private System.Windows.Forms.GroupBox m_ogrp_AvailableExportedCounters;
		private System.ComponentModel.Container components = null;
		private ColumnHeader Assigned_OPCs;
		/// <summary>
		/// Holds the caller's list by reference, so the deletions made by OK also empty the
		/// caller's list.
		/// </summary>
		private System.Collections.ArrayList m_oErrorNodesList;
		private System.Windows.Forms.ListView m_olst_ErrorNodes;
		private System.Windows.Forms.Label m_olbl_Label;
		private System.Windows.Forms.Button m_obtn_OK;
		private System.Windows.Forms.Button m_obtn_Accept;

		public CValidateAsgnedOPSServerNodes(IEnvironment oEnv, System.Collections.ArrayList oErrorNodesList):base(oEnv)
		{
			m_oErrorNodesList = oErrorNodesList;

			// Required for Windows Form Designer support
			InitializeComponent();

			// Set the Text property of the control to the value retrieved
			// from the resource file.
			Text = m_oEnv.m_sGeneralCaption;

			// With a null or empty list nothing is added, and the column keeps its text from the
			// resources.
			if(m_oErrorNodesList != null && m_oErrorNodesList.Count > 0)
			{
				bool bIsOpcServerPresent = false;
				bool bIsMCPServerPresent = false;
				bool bIsFSIServerPresent = false;
				bool bIsBACnetServerPresent = false;
				bool bIsMTSNodeServerPresent = false;
				// Only the first node's parent is read, so error nodes under any other parent are
				// neither listed nor highlighted.
				IConfigurationNode oServerNode = (IConfigurationNode) m_oErrorNodesList[0];
				IConfigurationNode oSubNode;
				ListViewItem oItem;
				for(int i = 0; i < oServerNode.m_oParent.m_oSubNodes.Count; i++)
				{
					oSubNode = oServerNode.m_oParent.m_oSubNodes[i];
					oItem = new ListViewItem(oSubNode.m_sDisplayName);
					// A sibling turns red only when the list's own equality check finds that node
					// in the error list.
					if(m_oErrorNodesList.Contains(oSubNode))
						oItem.BackColor = System.Drawing.Color.Red;
					m_olst_ErrorNodes.Items.Add(oItem);
					if(!bIsOpcServerPresent && oSubNode.GetNodeName() == "OPCSERVER")
						bIsOpcServerPresent = true;
					if(!bIsMCPServerPresent && oSubNode.GetNodeName() == "MCPSERVER")
						bIsMCPServerPresent = true;
					if(!bIsFSIServerPresent && oSubNode.GetNodeName() == "FSISERVER")
						bIsFSIServerPresent = true;
					if(!bIsBACnetServerPresent && 
						oSubNode.GetNodeName() == PanelNodeType.ServerBacnet.Name)
						bIsBACnetServerPresent = true;
					if(!bIsMTSNodeServerPresent && oSubNode.GetNodeName() == "MTS_NODE")
						bIsMTSNodeServerPresent = true;
				}
				// The first match in this order wins: when the siblings include both an OPCSERVER
				// and a BACnet server, the header comes from resource 94161. When none match,
				// 94162 is used.
				if(bIsOpcServerPresent)
					m_olst_ErrorNodes.Columns[0].Text = m_oEnv.GetResource(94161);
				else if(bIsMCPServerPresent)
					m_olst_ErrorNodes.Columns[0].Text = m_oEnv.GetResource(94409);
				else if(bIsFSIServerPresent)
					m_olst_ErrorNodes.Columns[0].Text = m_oEnv.GetResource(94410);
				else if(bIsBACnetServerPresent)
					m_olst_ErrorNodes.Columns[0].Text = Localization.Message.AllAssignedBacnetServerNodes;
				else if(bIsMTSNodeServerPresent)
					m_olst_ErrorNodes.Columns[0].Text = m_oEnv.GetResource(94241);
				else
					m_olst_ErrorNodes.Columns[0].Text = m_oEnv.GetResource(94162);
			}		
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CValidateAsgnedOPSServerNodes));
			this.m_obtn_OK = new System.Windows.Forms.Button();
			this.m_ogrp_AvailableExportedCounters = new System.Windows.Forms.GroupBox();
			this.m_olst_ErrorNodes = new System.Windows.Forms.ListView();
			this.Assigned_OPCs = new System.Windows.Forms.ColumnHeader();
			this.m_obtn_Accept = new System.Windows.Forms.Button();
			this.m_olbl_Label = new System.Windows.Forms.Label();
			this.m_ogrp_AvailableExportedCounters.SuspendLayout();
			this.SuspendLayout();
			// 
			// m_obtn_OK
			// 
			resources.ApplyResources(this.m_obtn_OK, "m_obtn_OK");
			this.m_obtn_OK.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.m_obtn_OK.Name = "m_obtn_OK";
			this.m_obtn_OK.Click += new System.EventHandler(this.m_obtn_Close_Click);
			// 
			// m_ogrp_AvailableExportedCounters
			// 
			resources.ApplyResources(this.m_ogrp_AvailableExportedCounters, "m_ogrp_AvailableExportedCounters");
			this.m_ogrp_AvailableExportedCounters.Controls.Add(this.m_olst_ErrorNodes);
			this.m_ogrp_AvailableExportedCounters.Name = "m_ogrp_AvailableExportedCounters";
			this.m_ogrp_AvailableExportedCounters.TabStop = false;
			// 
			// m_olst_ErrorNodes
			// 
			this.m_olst_ErrorNodes.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.Assigned_OPCs});
			resources.ApplyResources(this.m_olst_ErrorNodes, "m_olst_ErrorNodes");
			this.m_olst_ErrorNodes.FullRowSelect = true;
			this.m_olst_ErrorNodes.MultiSelect = false;
			this.m_olst_ErrorNodes.Name = "m_olst_ErrorNodes";
			this.m_olst_ErrorNodes.UseCompatibleStateImageBehavior = false;
			this.m_olst_ErrorNodes.View = System.Windows.Forms.View.Details;
			// 
			// Assigned_OPCs
			// 
			resources.ApplyResources(this.Assigned_OPCs, "Assigned_OPCs");
			// 
			// m_obtn_Accept
			// 
			resources.ApplyResources(this.m_obtn_Accept, "m_obtn_Accept");
			this.m_obtn_Accept.Name = "m_obtn_Accept";
			this.m_obtn_Accept.Click += new System.EventHandler(this.m_obtn_Accept_Click);
			// 
			// m_olbl_Label
			// 
			resources.ApplyResources(this.m_olbl_Label, "m_olbl_Label");
			this.m_olbl_Label.Name = "m_olbl_Label";
			// 
			// CValidateAsgnedOPSServerNodes
			// 
			resources.ApplyResources(this, "$this");
			this.CancelButton = this.m_obtn_OK;
			this.Controls.Add(this.m_olbl_Label);
			this.Controls.Add(this.m_obtn_Accept);
			this.Controls.Add(this.m_ogrp_AvailableExportedCounters);
			this.Controls.Add(this.m_obtn_OK);
			this.Name = "CValidateAsgnedOPSServerNodes";
			this.ShowInTaskbar = false;
			this.m_ogrp_AvailableExportedCounters.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Handles the Click event for the m_obtn_OK button.
		/// </summary>
		/// <param name="sender">A reference to the object sending the message.</param>
		/// <param name="e">The arguments.</param>

		private void m_obtn_Close_Click(object sender, System.EventArgs e)
		{
			// Each pass takes the head of the list and removes it before deleting it, so the list
			// shrinks every time and the loop ends once all nodes are gone.
			while(m_oErrorNodesList.Count > 0)
			{
				CDeletion oDeletion = (CDeletion) m_oEnv.GetObject(CEnvironmentClassKeys.DeletionObject);
				IConfigurationNode oConfigNode = (IConfigurationNode) m_oErrorNodesList[0];
				m_oErrorNodesList.Remove(oConfigNode);
				oDeletion.ForcedDeleteNode(oConfigNode, oConfigNode.LinkedTreeNode);				
			}
			Close();
		}

		/// <summary>
		/// Closes without deleting anything, leaving the error nodes and the caller's list
		/// unchanged.
		/// </summary>
		private void m_obtn_Accept_Click(object sender, System.EventArgs e)
		{
			Close();
		}
	}

}
