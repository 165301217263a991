/*
 * Shows, in a dialog, which configuration nodes a synchronization touched. The caller hands over
 * the node list through UpdateData, and the form's Load handler fills the list box from it. When
 * the list is empty, an environment resource string is shown in its place.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using BRATEZA.PanelConfig.Common;

namespace BRATEZA.PanelConfig.ConfigControl
{
	/// <summary>
	/// Summary description for CSyncResults.
	/// </summary>
	public class CSyncResults : CGeneralForm
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
	
		private System.Windows.Forms.Button m_obtn_ok;
		private System.Windows.Forms.ListBox m_olistPanels;
		private System.Windows.Forms.Label m_olbl_Display;
		/// <summary>
		/// Holds IConfigurationNode items. It stays null until UpdateData is called, so UpdateData
		/// must run before the form loads.
		/// </summary>
		private ArrayList m_oSyncronizedNodes = null;
		public CSyncResults()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}
		/// <summary>
		/// Keeps the environment in m_oEnv because the Load handler reads the empty-list message
		/// from it.
		/// </summary>
		public CSyncResults(IEnvironment oEnv):base(oEnv)
		{
			//
			// Required for Windows Form Designer support
			//
			m_oEnv = oEnv;
			InitializeComponent();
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

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CSyncResults));
			this.m_olistPanels = new System.Windows.Forms.ListBox();
			this.m_olbl_Display = new System.Windows.Forms.Label();
			this.m_obtn_ok = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// m_olistPanels
			// 
			resources.ApplyResources(this.m_olistPanels, "m_olistPanels");
			this.m_olistPanels.Items.AddRange(new object[] {
															   resources.GetString("m_olistPanels.Items")});
			this.m_olistPanels.Name = "m_olistPanels";
			// 
			// m_olbl_Display
			// 
			resources.ApplyResources(this.m_olbl_Display, "m_olbl_Display");
			this.m_olbl_Display.Name = "m_olbl_Display";
			// 
			// m_obtn_ok
			// 
			resources.ApplyResources(this.m_obtn_ok, "m_obtn_ok");
			this.m_obtn_ok.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.m_obtn_ok.Name = "m_obtn_ok";
			// 
			// CSyncResults
			// 
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this.m_obtn_ok);
			this.Controls.Add(this.m_olbl_Display);
			this.Controls.Add(this.m_olistPanels);
			this.Name = "CSyncResults";
			this.Load += new System.EventHandler(this.CSyncResults_Load);
			this.ResumeLayout(false);

		}
		#endregion

		public void UpdateData(ArrayList oNodesList)
		{
			// Stores the caller's list itself, not a copy, and the list is read only once, when
			// the form loads.
			m_oSyncronizedNodes = oNodesList;
		}

		private void CSyncResults_Load(object sender, System.EventArgs e)
		{
			// Items are appended after the entry that InitializeComponent placed from resources,
			// and the list box is not cleared first.
			if (m_oSyncronizedNodes.Count==0)
				m_olistPanels.Items.Add(m_oEnv.GetResource(94193));
			else
				foreach(IConfigurationNode oNode in m_oSyncronizedNodes)
				{
					// Each element must be an IConfigurationNode, because the foreach casts every
					// item to that type.
					m_olistPanels.Items.Add(oNode.m_sDisplayName);
				}
		}
	}//class

}//namespace
