/*
 * Builds a fixed-border dialog with no minimize box, maximize box or taskbar entry, and takes each
 * control's text, size and position from the resource file by the control's name. The constructor
 * runs InitializeComponent, which places a combo box in one group, two labelled text boxes in an
 * address group, a text box in a third group, and four buttons on the form.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace AppResources
{
	/// <summary>
	/// Implements Relay property dialog box for NAC.
	/// </summary>
	public class NacRelayDlg : System.Windows.Forms.Form
	{
		#region Constructor
		/// <summary>
		/// Constructor
		/// </summary>
		public NacRelayDlg()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}
		#endregion
		#region Private Member Variables
		private System.Windows.Forms.GroupBox m_ogrp_rr20010;
		private System.Windows.Forms.ComboBox m_ocmb_rr20010;
		private System.Windows.Forms.GroupBox m_ogrp_address;
		/// <summary>
		/// This text box sits with its label in the address group, and so do the text box and label
		/// below it.
		/// </summary>
		private System.Windows.Forms.TextBox m_otxti_rr20012;
		private System.Windows.Forms.Label m_olbl_rr20012;
		private System.Windows.Forms.TextBox m_otxti_rr20005;
		private System.Windows.Forms.Label m_olbl_rr20005;
		private System.Windows.Forms.GroupBox m_ogrp_rr20003;
		private System.Windows.Forms.TextBox m_otxt_rr20003;
		private System.Windows.Forms.Button m_obtn_security;
		private System.Windows.Forms.Button m_obtn_cancel;
		private System.Windows.Forms.Button m_obtn_ok;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		private System.Windows.Forms.Button m_obtn_help;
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NacRelayDlg));
			this.m_ogrp_rr20010 = new System.Windows.Forms.GroupBox();
			this.m_ocmb_rr20010 = new System.Windows.Forms.ComboBox();
			this.m_ogrp_address = new System.Windows.Forms.GroupBox();
			this.m_otxti_rr20012 = new System.Windows.Forms.TextBox();
			this.m_olbl_rr20012 = new System.Windows.Forms.Label();
			this.m_otxti_rr20005 = new System.Windows.Forms.TextBox();
			this.m_olbl_rr20005 = new System.Windows.Forms.Label();
			this.m_ogrp_rr20003 = new System.Windows.Forms.GroupBox();
			this.m_otxt_rr20003 = new System.Windows.Forms.TextBox();
			this.m_obtn_security = new System.Windows.Forms.Button();
			this.m_obtn_cancel = new System.Windows.Forms.Button();
			this.m_obtn_ok = new System.Windows.Forms.Button();
			this.m_obtn_help = new System.Windows.Forms.Button();
			this.m_ogrp_rr20010.SuspendLayout();
			this.m_ogrp_address.SuspendLayout();
			this.m_ogrp_rr20003.SuspendLayout();
			this.SuspendLayout();
			// 
			// m_ogrp_rr20010
			// 
			resources.ApplyResources(this.m_ogrp_rr20010, "m_ogrp_rr20010");
			this.m_ogrp_rr20010.Controls.Add(this.m_ocmb_rr20010);
			this.m_ogrp_rr20010.Name = "m_ogrp_rr20010";
			this.m_ogrp_rr20010.TabStop = false;
			// 
			// m_ocmb_rr20010
			// 
			resources.ApplyResources(this.m_ocmb_rr20010, "m_ocmb_rr20010");
			this.m_ocmb_rr20010.Name = "m_ocmb_rr20010";
			// 
			// m_ogrp_address
			// 
			resources.ApplyResources(this.m_ogrp_address, "m_ogrp_address");
			this.m_ogrp_address.Controls.Add(this.m_otxti_rr20012);
			this.m_ogrp_address.Controls.Add(this.m_olbl_rr20012);
			this.m_ogrp_address.Controls.Add(this.m_otxti_rr20005);
			this.m_ogrp_address.Controls.Add(this.m_olbl_rr20005);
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
			// m_ogrp_rr20003
			// 
			resources.ApplyResources(this.m_ogrp_rr20003, "m_ogrp_rr20003");
			this.m_ogrp_rr20003.Controls.Add(this.m_otxt_rr20003);
			this.m_ogrp_rr20003.Name = "m_ogrp_rr20003";
			this.m_ogrp_rr20003.TabStop = false;
			// 
			// m_otxt_rr20003
			// 
			resources.ApplyResources(this.m_otxt_rr20003, "m_otxt_rr20003");
			this.m_otxt_rr20003.Name = "m_otxt_rr20003";
			// 
			// m_obtn_security
			// 
			resources.ApplyResources(this.m_obtn_security, "m_obtn_security");
			this.m_obtn_security.Name = "m_obtn_security";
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
			// NacRelayDlg
			// 
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this.m_ogrp_rr20010);
			this.Controls.Add(this.m_ogrp_address);
			this.Controls.Add(this.m_ogrp_rr20003);
			this.Controls.Add(this.m_obtn_security);
			this.Controls.Add(this.m_obtn_cancel);
			this.Controls.Add(this.m_obtn_ok);
			this.Controls.Add(this.m_obtn_help);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "NacRelayDlg";
			this.ShowInTaskbar = false;
			this.m_ogrp_rr20010.ResumeLayout(false);
			this.m_ogrp_address.ResumeLayout(false);
			this.m_ogrp_address.PerformLayout();
			this.m_ogrp_rr20003.ResumeLayout(false);
			this.m_ogrp_rr20003.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion

		#endregion
	}
}
