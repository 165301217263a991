/*
 * Builds a second resource-driven dialog in the same way. InitializeComponent puts one combo box
 * in each of two small groups and seven controls in the configuration group, then applies
 * resources by control name.
 */
namespace AppResources
{
	public class FAT : System.Windows.Forms.Form
	{
		private System.Windows.Forms.GroupBox m_ogrp_rr20065;
		private System.Windows.Forms.ComboBox m_ocmb_ConnectedWith;
		private System.Windows.Forms.Button m_obtn_security;
		private System.Windows.Forms.Button m_obtn_cancel;
		private System.Windows.Forms.Button m_obtn_ok;
		private System.Windows.Forms.Button m_obtn_help;
		private System.Windows.Forms.GroupBox m_ogrp_FATConfiguration;
		private System.Windows.Forms.TextBox m_otxt_rr20003;
		private System.Windows.Forms.Label m_olbl_rr20003;
		private System.Windows.Forms.TextBox m_otxti_rr20005;
		private System.Windows.Forms.Label m_olbl_rr20005;
		private System.Windows.Forms.Button m_obtn_addressAdmin;
		private System.Windows.Forms.Label m_olbl_rr61803;
		private System.Windows.Forms.GroupBox m_ogrp_RedundantConn;
		private System.Windows.Forms.ComboBox m_ocmb_RedundantConn;
		private System.Windows.Forms.ComboBox m_ocmb_rr61803;
		private System.ComponentModel.Container components = null;

		public FAT()
		{
			InitializeComponent();
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Controls are added one at a time, and the order of adding sets their z-order, which
		/// decides which control is in front when resources make them dock or overlap.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FAT));
			this.m_ogrp_RedundantConn = new System.Windows.Forms.GroupBox();
			this.m_ocmb_RedundantConn = new System.Windows.Forms.ComboBox();
			this.m_ogrp_rr20065 = new System.Windows.Forms.GroupBox();
			this.m_ocmb_ConnectedWith = new System.Windows.Forms.ComboBox();
			this.m_obtn_security = new System.Windows.Forms.Button();
			this.m_obtn_cancel = new System.Windows.Forms.Button();
			this.m_obtn_ok = new System.Windows.Forms.Button();
			this.m_obtn_help = new System.Windows.Forms.Button();
			this.m_ogrp_FATConfiguration = new System.Windows.Forms.GroupBox();
			this.m_ocmb_rr61803 = new System.Windows.Forms.ComboBox();
			this.m_olbl_rr61803 = new System.Windows.Forms.Label();
			this.m_otxt_rr20003 = new System.Windows.Forms.TextBox();
			this.m_olbl_rr20003 = new System.Windows.Forms.Label();
			this.m_otxti_rr20005 = new System.Windows.Forms.TextBox();
			this.m_olbl_rr20005 = new System.Windows.Forms.Label();
			this.m_obtn_addressAdmin = new System.Windows.Forms.Button();
			this.m_ogrp_RedundantConn.SuspendLayout();
			this.m_ogrp_rr20065.SuspendLayout();
			this.m_ogrp_FATConfiguration.SuspendLayout();
			this.SuspendLayout();
			// 
			// m_ogrp_RedundantConn
			// 
			resources.ApplyResources(this.m_ogrp_RedundantConn, "m_ogrp_RedundantConn");
			this.m_ogrp_RedundantConn.Controls.Add(this.m_ocmb_RedundantConn);
			this.m_ogrp_RedundantConn.Name = "m_ogrp_RedundantConn";
			this.m_ogrp_RedundantConn.TabStop = false;
			// 
			// m_ocmb_RedundantConn
			// 
			resources.ApplyResources(this.m_ocmb_RedundantConn, "m_ocmb_RedundantConn");
			this.m_ocmb_RedundantConn.Name = "m_ocmb_RedundantConn";
			// 
			// m_ogrp_rr20065
			// 
			resources.ApplyResources(this.m_ogrp_rr20065, "m_ogrp_rr20065");
			this.m_ogrp_rr20065.Controls.Add(this.m_ocmb_ConnectedWith);
			this.m_ogrp_rr20065.Name = "m_ogrp_rr20065";
			this.m_ogrp_rr20065.TabStop = false;
			// 
			// m_ocmb_ConnectedWith
			// 
			resources.ApplyResources(this.m_ocmb_ConnectedWith, "m_ocmb_ConnectedWith");
			this.m_ocmb_ConnectedWith.Name = "m_ocmb_ConnectedWith";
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
			// m_ogrp_FATConfiguration
			// 
			resources.ApplyResources(this.m_ogrp_FATConfiguration, "m_ogrp_FATConfiguration");
			this.m_ogrp_FATConfiguration.Controls.Add(this.m_ocmb_rr61803);
			this.m_ogrp_FATConfiguration.Controls.Add(this.m_olbl_rr61803);
			this.m_ogrp_FATConfiguration.Controls.Add(this.m_otxt_rr20003);
			this.m_ogrp_FATConfiguration.Controls.Add(this.m_olbl_rr20003);
			this.m_ogrp_FATConfiguration.Controls.Add(this.m_otxti_rr20005);
			this.m_ogrp_FATConfiguration.Controls.Add(this.m_olbl_rr20005);
			this.m_ogrp_FATConfiguration.Controls.Add(this.m_obtn_addressAdmin);
			this.m_ogrp_FATConfiguration.Name = "m_ogrp_FATConfiguration";
			this.m_ogrp_FATConfiguration.TabStop = false;
			// 
			// m_ocmb_rr61803
			// 
			resources.ApplyResources(this.m_ocmb_rr61803, "m_ocmb_rr61803");
			this.m_ocmb_rr61803.Name = "m_ocmb_rr61803";
			// 
			// m_olbl_rr61803
			// 
			resources.ApplyResources(this.m_olbl_rr61803, "m_olbl_rr61803");
			this.m_olbl_rr61803.Name = "m_olbl_rr61803";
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
			// m_obtn_addressAdmin
			// 
			resources.ApplyResources(this.m_obtn_addressAdmin, "m_obtn_addressAdmin");
			this.m_obtn_addressAdmin.Name = "m_obtn_addressAdmin";
			this.m_obtn_addressAdmin.Tag = "";
			// 
			// $this
			// 
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this.m_obtn_security);
			this.Controls.Add(this.m_obtn_cancel);
			this.Controls.Add(this.m_obtn_ok);
			this.Controls.Add(this.m_obtn_help);
			this.Controls.Add(this.m_ogrp_FATConfiguration);
			this.Controls.Add(this.m_ogrp_RedundantConn);
			this.Controls.Add(this.m_ogrp_rr20065);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FAT";
			this.m_ogrp_RedundantConn.ResumeLayout(false);
			this.m_ogrp_rr20065.ResumeLayout(false);
			this.m_ogrp_FATConfiguration.ResumeLayout(false);
			this.m_ogrp_FATConfiguration.PerformLayout();
			this.ResumeLayout(false);
		}
		#endregion
	}
}
