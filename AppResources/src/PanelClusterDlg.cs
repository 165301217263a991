/*
 * Builds a fixed-border dialog, kept out of the taskbar, that shows a file name, a last-modified
 * date and a revision number in read-only text boxes inside one group, beside four buttons.
 * InitializeComponent creates and nests the controls and applies their properties from the form's
 * resources.
 */
using System.Windows.Forms;

namespace AppResources
{
	/// <summary>
	/// Summary description for PanelClusterDlg.
	/// </summary>
	public class PanelClusterDlg : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button m_obtn_cancel;
		private System.Windows.Forms.Button m_obtn_ok;
		private System.Windows.Forms.Button m_obtn_help;
		private System.Windows.Forms.GroupBox m_ogrp_rr60200;
		private System.Windows.Forms.Label m_olbl_rr20000;
		private System.Windows.Forms.Label m_olbl_rr20002;
		private System.Windows.Forms.Button m_obtn_security;
		/// <summary>
		/// ReadOnly is set on all three text boxes, so users cannot edit them, though code can
		/// still set their Text.
		/// </summary>
		private System.Windows.Forms.TextBox m_otxtr_FileLastModifiedDate;
		private System.Windows.Forms.TextBox m_otxtr_FileName;
		private System.Windows.Forms.Label m_olbl_RevisionNumber;
		private System.Windows.Forms.TextBox m_otxtr_RevisionNumber;
		private System.ComponentModel.Container components = null;

		public PanelClusterDlg()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PanelClusterDlg));
			this.m_ogrp_rr60200 = new System.Windows.Forms.GroupBox();
			this.m_otxtr_RevisionNumber = new System.Windows.Forms.TextBox();
			this.m_otxtr_FileLastModifiedDate = new System.Windows.Forms.TextBox();
			this.m_otxtr_FileName = new System.Windows.Forms.TextBox();
			this.m_olbl_RevisionNumber = new System.Windows.Forms.Label();
			this.m_olbl_rr20002 = new System.Windows.Forms.Label();
			this.m_olbl_rr20000 = new System.Windows.Forms.Label();
			this.m_obtn_cancel = new System.Windows.Forms.Button();
			this.m_obtn_ok = new System.Windows.Forms.Button();
			this.m_obtn_help = new System.Windows.Forms.Button();
			this.m_obtn_security = new System.Windows.Forms.Button();
			this.m_ogrp_rr60200.SuspendLayout();
			this.SuspendLayout();
			// 
			// m_ogrp_rr60200
			// 
			resources.ApplyResources(this.m_ogrp_rr60200, "m_ogrp_rr60200");
			this.m_ogrp_rr60200.Controls.Add(this.m_otxtr_RevisionNumber);
			this.m_ogrp_rr60200.Controls.Add(this.m_otxtr_FileLastModifiedDate);
			this.m_ogrp_rr60200.Controls.Add(this.m_otxtr_FileName);
			this.m_ogrp_rr60200.Controls.Add(this.m_olbl_RevisionNumber);
			this.m_ogrp_rr60200.Controls.Add(this.m_olbl_rr20002);
			this.m_ogrp_rr60200.Controls.Add(this.m_olbl_rr20000);
			this.m_ogrp_rr60200.Name = "m_ogrp_rr60200";
			this.m_ogrp_rr60200.TabStop = false;
			// 
			// m_otxtr_RevisionNumber
			// 
			resources.ApplyResources(this.m_otxtr_RevisionNumber, "m_otxtr_RevisionNumber");
			this.m_otxtr_RevisionNumber.Name = "m_otxtr_RevisionNumber";
			this.m_otxtr_RevisionNumber.ReadOnly = true;
			// 
			// m_otxtr_FileLastModifiedDate
			// 
			resources.ApplyResources(this.m_otxtr_FileLastModifiedDate, "m_otxtr_FileLastModifiedDate");
			this.m_otxtr_FileLastModifiedDate.Name = "m_otxtr_FileLastModifiedDate";
			this.m_otxtr_FileLastModifiedDate.ReadOnly = true;
			// 
			// m_otxtr_FileName
			// 
			resources.ApplyResources(this.m_otxtr_FileName, "m_otxtr_FileName");
			this.m_otxtr_FileName.Name = "m_otxtr_FileName";
			this.m_otxtr_FileName.ReadOnly = true;
			// 
			// m_olbl_RevisionNumber
			// 
			resources.ApplyResources(this.m_olbl_RevisionNumber, "m_olbl_RevisionNumber");
			this.m_olbl_RevisionNumber.Name = "m_olbl_RevisionNumber";
			// 
			// m_olbl_rr20002
			// 
			resources.ApplyResources(this.m_olbl_rr20002, "m_olbl_rr20002");
			this.m_olbl_rr20002.Name = "m_olbl_rr20002";
			// 
			// m_olbl_rr20000
			// 
			resources.ApplyResources(this.m_olbl_rr20000, "m_olbl_rr20000");
			this.m_olbl_rr20000.Name = "m_olbl_rr20000";
			// 
			// m_obtn_cancel
			// 
			resources.ApplyResources(this.m_obtn_cancel, "m_obtn_cancel");
			this.m_obtn_cancel.Name = "m_obtn_cancel";
			// 
			// m_obtn_ok
			// 
			resources.ApplyResources(this.m_obtn_ok, "m_obtn_ok");
			this.m_obtn_ok.Name = "m_obtn_ok";
			// 
			// m_obtn_help
			// 
			resources.ApplyResources(this.m_obtn_help, "m_obtn_help");
			this.m_obtn_help.Name = "m_obtn_help";
			// 
			// m_obtn_security
			// 
			resources.ApplyResources(this.m_obtn_security, "m_obtn_security");
			this.m_obtn_security.Name = "m_obtn_security";
			// 
			// PanelClusterDlg
			// 
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this.m_obtn_security);
			this.Controls.Add(this.m_obtn_cancel);
			this.Controls.Add(this.m_obtn_ok);
			this.Controls.Add(this.m_obtn_help);
			this.Controls.Add(this.m_ogrp_rr60200);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "PanelClusterDlg";
			this.ShowInTaskbar = false;
			this.m_ogrp_rr60200.ResumeLayout(false);
			this.m_ogrp_rr60200.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion
	
	}
}
