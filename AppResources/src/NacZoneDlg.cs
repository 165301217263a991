/*
 * Builds a fixed-border dialog with no minimize box, maximize box or taskbar entry, and takes each
 * control's text, size and position from the resource file by the control's name. The constructor
 * runs InitializeComponent, which places a combo box in each of two groups, four check boxes in a
 * third group, two labelled text boxes in an address group, a labelled text box on the form and
 * four buttons. It also hooks the form's Load event to NacZoneDlg_Load.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace AppResources
{
	/// <summary>
	/// Implements Zone properties(ANNUNCIATOR CONTROLLER) dialog box for NAC.
	/// </summary>
	public class NacZoneDlg : System.Windows.Forms.Form
	{
		#region Constructor
		#region Methods
		/// <summary>
		/// Constructor
		/// </summary>
		public NacZoneDlg()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		#endregion
		#endregion
		#region Private Member Variables
		private System.Windows.Forms.Button m_obtn_cancel;
		private System.Windows.Forms.Button m_obtn_ok;
		private System.Windows.Forms.Button m_obtn_help;
		private System.Windows.Forms.Button m_obtn_security;
		private System.Windows.Forms.GroupBox m_ogrp_rr62505;
		private System.Windows.Forms.ComboBox m_ocmb_rr62505;
		/// <summary>
		/// Group that holds the four check boxes declared next.
		/// </summary>
		private System.Windows.Forms.GroupBox m_ogrp_AllowedAdmin;
		private System.Windows.Forms.CheckBox m_ochk_rr62556;
		private System.Windows.Forms.CheckBox m_ochk_rr62557;
		private System.Windows.Forms.CheckBox m_ochk_rr62555;
		private System.Windows.Forms.CheckBox m_ochk_rr62554;
		/// <summary>
		/// Unlike the other inputs, this text box and its label sit on the form itself rather than
		/// in a group.
		/// </summary>
		private System.Windows.Forms.TextBox m_otxt_rr20003;
		private System.Windows.Forms.Label m_olbl_rr20003;
		private System.Windows.Forms.GroupBox m_ogrp_rr62551;
		private System.Windows.Forms.ComboBox m_ocmb_rr62551;
		private System.Windows.Forms.GroupBox m_ogrp_address;
		private System.Windows.Forms.TextBox m_otxti_rr20012;
		private System.Windows.Forms.Label m_olbl_rr20012;
		private System.Windows.Forms.TextBox m_otxti_rr20005;
		private System.Windows.Forms.Label m_olbl_rr20005;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		#endregion

		#region Methods

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">True if disposing</param>
		protected override void Dispose( bool disposing )
		{
			// This is true only on an explicit Dispose call; then the container is released before
			// the base disposes the form.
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NacZoneDlg));
			this.m_obtn_cancel = new System.Windows.Forms.Button();
			this.m_obtn_ok = new System.Windows.Forms.Button();
			this.m_obtn_help = new System.Windows.Forms.Button();
			this.m_obtn_security = new System.Windows.Forms.Button();
			this.m_ogrp_rr62505 = new System.Windows.Forms.GroupBox();
			this.m_ocmb_rr62505 = new System.Windows.Forms.ComboBox();
			this.m_ogrp_AllowedAdmin = new System.Windows.Forms.GroupBox();
			this.m_ochk_rr62556 = new System.Windows.Forms.CheckBox();
			this.m_ochk_rr62557 = new System.Windows.Forms.CheckBox();
			this.m_ochk_rr62555 = new System.Windows.Forms.CheckBox();
			this.m_ochk_rr62554 = new System.Windows.Forms.CheckBox();
			this.m_otxt_rr20003 = new System.Windows.Forms.TextBox();
			this.m_olbl_rr20003 = new System.Windows.Forms.Label();
			this.m_ogrp_rr62551 = new System.Windows.Forms.GroupBox();
			this.m_ocmb_rr62551 = new System.Windows.Forms.ComboBox();
			this.m_ogrp_address = new System.Windows.Forms.GroupBox();
			this.m_otxti_rr20012 = new System.Windows.Forms.TextBox();
			this.m_olbl_rr20012 = new System.Windows.Forms.Label();
			this.m_otxti_rr20005 = new System.Windows.Forms.TextBox();
			this.m_olbl_rr20005 = new System.Windows.Forms.Label();
			this.m_ogrp_rr62505.SuspendLayout();
			this.m_ogrp_AllowedAdmin.SuspendLayout();
			this.m_ogrp_rr62551.SuspendLayout();
			this.m_ogrp_address.SuspendLayout();
			this.SuspendLayout();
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
			// m_ogrp_rr62505
			// 
			resources.ApplyResources(this.m_ogrp_rr62505, "m_ogrp_rr62505");
			this.m_ogrp_rr62505.Controls.Add(this.m_ocmb_rr62505);
			this.m_ogrp_rr62505.Name = "m_ogrp_rr62505";
			this.m_ogrp_rr62505.TabStop = false;
			// 
			// m_ocmb_rr62505
			// 
			resources.ApplyResources(this.m_ocmb_rr62505, "m_ocmb_rr62505");
			this.m_ocmb_rr62505.Name = "m_ocmb_rr62505";
			// 
			// m_ogrp_AllowedAdmin
			// 
			resources.ApplyResources(this.m_ogrp_AllowedAdmin, "m_ogrp_AllowedAdmin");
			this.m_ogrp_AllowedAdmin.Controls.Add(this.m_ochk_rr62556);
			this.m_ogrp_AllowedAdmin.Controls.Add(this.m_ochk_rr62557);
			this.m_ogrp_AllowedAdmin.Controls.Add(this.m_ochk_rr62555);
			this.m_ogrp_AllowedAdmin.Controls.Add(this.m_ochk_rr62554);
			this.m_ogrp_AllowedAdmin.Name = "m_ogrp_AllowedAdmin";
			this.m_ogrp_AllowedAdmin.TabStop = false;
			// 
			// m_ochk_rr62556
			// 
			resources.ApplyResources(this.m_ochk_rr62556, "m_ochk_rr62556");
			this.m_ochk_rr62556.Name = "m_ochk_rr62556";
			// 
			// m_ochk_rr62557
			// 
			resources.ApplyResources(this.m_ochk_rr62557, "m_ochk_rr62557");
			this.m_ochk_rr62557.Name = "m_ochk_rr62557";
			// 
			// m_ochk_rr62555
			// 
			resources.ApplyResources(this.m_ochk_rr62555, "m_ochk_rr62555");
			this.m_ochk_rr62555.Name = "m_ochk_rr62555";
			// 
			// m_ochk_rr62554
			// 
			resources.ApplyResources(this.m_ochk_rr62554, "m_ochk_rr62554");
			this.m_ochk_rr62554.Name = "m_ochk_rr62554";
			// 
			// m_otxt_rr20003
			// 
			resources.ApplyResources(this.m_otxt_rr20003, "m_otxt_rr20003");
			this.m_otxt_rr20003.Name = "m_otxt_rr20003";
			// 
			// m_olbl_rr20003
			// 
			resources.ApplyResources(this.m_olbl_rr20003, "m_olbl_rr20003");
			this.m_olbl_rr20003.Name = "m_olbl_rr20003";
			this.m_olbl_rr20003.Tag = "";
			// 
			// m_ogrp_rr62551
			// 
			resources.ApplyResources(this.m_ogrp_rr62551, "m_ogrp_rr62551");
			this.m_ogrp_rr62551.Controls.Add(this.m_ocmb_rr62551);
			this.m_ogrp_rr62551.Name = "m_ogrp_rr62551";
			this.m_ogrp_rr62551.TabStop = false;
			// 
			// m_ocmb_rr62551
			// 
			resources.ApplyResources(this.m_ocmb_rr62551, "m_ocmb_rr62551");
			this.m_ocmb_rr62551.Name = "m_ocmb_rr62551";
			// 
			// m_ogrp_address
			// 
			this.m_ogrp_address.Controls.Add(this.m_otxti_rr20012);
			this.m_ogrp_address.Controls.Add(this.m_olbl_rr20012);
			this.m_ogrp_address.Controls.Add(this.m_otxti_rr20005);
			this.m_ogrp_address.Controls.Add(this.m_olbl_rr20005);
			resources.ApplyResources(this.m_ogrp_address, "m_ogrp_address");
			this.m_ogrp_address.Name = "m_ogrp_address";
			this.m_ogrp_address.TabStop = false;
			// 
			// m_otxti_rr20012
			// 
			resources.ApplyResources(this.m_otxti_rr20012, "m_otxti_rr20012");
			this.m_otxti_rr20012.Name = "m_otxti_rr20012";
			// 
			// m_olbl_rr20012
			// 
			resources.ApplyResources(this.m_olbl_rr20012, "m_olbl_rr20012");
			this.m_olbl_rr20012.Name = "m_olbl_rr20012";
			// 
			// m_otxti_rr20005
			// 
			resources.ApplyResources(this.m_otxti_rr20005, "m_otxti_rr20005");
			this.m_otxti_rr20005.Name = "m_otxti_rr20005";
			// 
			// m_olbl_rr20005
			// 
			resources.ApplyResources(this.m_olbl_rr20005, "m_olbl_rr20005");
			this.m_olbl_rr20005.Name = "m_olbl_rr20005";
			// 
			// NacZoneDlg
			// 
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this.m_ogrp_rr62505);
			this.Controls.Add(this.m_ogrp_AllowedAdmin);
			this.Controls.Add(this.m_otxt_rr20003);
			this.Controls.Add(this.m_olbl_rr20003);
			this.Controls.Add(this.m_ogrp_rr62551);
			this.Controls.Add(this.m_ogrp_address);
			this.Controls.Add(this.m_obtn_security);
			this.Controls.Add(this.m_obtn_cancel);
			this.Controls.Add(this.m_obtn_ok);
			this.Controls.Add(this.m_obtn_help);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "NacZoneDlg";
			this.ShowInTaskbar = false;
			this.Load += new System.EventHandler(this.NacZoneDlg_Load);
			this.m_ogrp_rr62505.ResumeLayout(false);
			this.m_ogrp_AllowedAdmin.ResumeLayout(false);
			this.m_ogrp_rr62551.ResumeLayout(false);
			this.m_ogrp_address.ResumeLayout(false);
			this.m_ogrp_address.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		#endregion

		/// <summary>
		/// Runs on the Load event, after InitializeComponent has built every control.
		/// </summary>
		private void NacZoneDlg_Load(object sender, System.EventArgs e)
		{
		
		}
	}
}
