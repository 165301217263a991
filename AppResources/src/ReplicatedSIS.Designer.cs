namespace AppResources 
{
	using System.Windows.Forms; 

	public class ReplicatedSIS : System.Windows.Forms.Form
	{
		private System.Windows.Forms.GroupBox m_ogrp_Details;
		private System.Windows.Forms.TextBox m_otxtr_rr70027;
		private System.Windows.Forms.Label m_olbl_70027;
		private System.Windows.Forms.GroupBox m_ogrp_Scope;
		private System.Windows.Forms.RadioButton m_orad_Group;
		private System.Windows.Forms.RadioButton m_orad_Network;
		private System.Windows.Forms.Button m_obtn_security;
		private System.Windows.Forms.Button m_obtn_help;
		private System.Windows.Forms.Button m_obtn_ok;
		private System.Windows.Forms.Button m_obtn_cancel;
		private System.Windows.Forms.Label m_olbl_40001;
		private System.Windows.Forms.TextBox m_otxtr_rr20003;
		private System.Windows.Forms.Label m_olbl_20005;
		private System.Windows.Forms.Label m_olbl_20012;
		private System.Windows.Forms.Label m_olbl_20010;
		private System.Windows.Forms.TextBox m_otxtr_rr20005;
		private System.Windows.Forms.TextBox m_otxtr_rr20012;
		private System.Windows.Forms.TextBox m_otxtr_rr20010;
		private System.Windows.Forms.GroupBox m_ogrp_LocalSI;
		private System.Windows.Forms.ComboBox m_ocmb_LocalSI;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		
		public ReplicatedSIS()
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReplicatedSIS));
			this.m_ogrp_Details = new System.Windows.Forms.GroupBox();
			this.m_olbl_20010 = new System.Windows.Forms.Label();
			this.m_olbl_20012 = new System.Windows.Forms.Label();
			this.m_olbl_20005 = new System.Windows.Forms.Label();
			this.m_otxtr_rr20010 = new System.Windows.Forms.TextBox();
			this.m_otxtr_rr20012 = new System.Windows.Forms.TextBox();
			this.m_otxtr_rr20005 = new System.Windows.Forms.TextBox();
			this.m_otxtr_rr20003 = new System.Windows.Forms.TextBox();
			this.m_olbl_40001 = new System.Windows.Forms.Label();
			this.m_otxtr_rr70027 = new System.Windows.Forms.TextBox();
			this.m_ogrp_LocalSI = new System.Windows.Forms.GroupBox();
			this.m_ocmb_LocalSI = new System.Windows.Forms.ComboBox();
			this.m_olbl_70027 = new System.Windows.Forms.Label();
			this.m_ogrp_Scope = new System.Windows.Forms.GroupBox();
			this.m_orad_Group = new System.Windows.Forms.RadioButton();
			this.m_orad_Network = new System.Windows.Forms.RadioButton();
			this.m_obtn_security = new System.Windows.Forms.Button();
			this.m_obtn_help = new System.Windows.Forms.Button();
			this.m_obtn_ok = new System.Windows.Forms.Button();
			this.m_obtn_cancel = new System.Windows.Forms.Button();
			this.m_ogrp_Details.SuspendLayout();
			this.m_ogrp_LocalSI.SuspendLayout();
			this.m_ogrp_Scope.SuspendLayout();
			this.SuspendLayout();
			// 
			// m_ogrp_Details
			// 
			resources.ApplyResources(this.m_ogrp_Details, "m_ogrp_Details");
			this.m_ogrp_Details.Controls.Add(this.m_olbl_20010);
			this.m_ogrp_Details.Controls.Add(this.m_olbl_20012);
			this.m_ogrp_Details.Controls.Add(this.m_olbl_20005);
			this.m_ogrp_Details.Controls.Add(this.m_otxtr_rr20010);
			this.m_ogrp_Details.Controls.Add(this.m_otxtr_rr20012);
			this.m_ogrp_Details.Controls.Add(this.m_otxtr_rr20005);
			this.m_ogrp_Details.Controls.Add(this.m_otxtr_rr20003);
			this.m_ogrp_Details.Controls.Add(this.m_olbl_40001);
			this.m_ogrp_Details.Controls.Add(this.m_otxtr_rr70027);
			this.m_ogrp_Details.Controls.Add(this.m_ogrp_LocalSI);
			this.m_ogrp_Details.Controls.Add(this.m_olbl_70027);
			this.m_ogrp_Details.Controls.Add(this.m_ogrp_Scope);
			this.m_ogrp_Details.Name = "m_ogrp_Details";
			this.m_ogrp_Details.TabStop = false;
			// 
			// m_olbl_20010
			// 
			resources.ApplyResources(this.m_olbl_20010, "m_olbl_20010");
			this.m_olbl_20010.Name = "m_olbl_20010";
			// 
			// m_olbl_20012
			// 
			resources.ApplyResources(this.m_olbl_20012, "m_olbl_20012");
			this.m_olbl_20012.Name = "m_olbl_20012";
			// 
			// m_olbl_20005
			// 
			resources.ApplyResources(this.m_olbl_20005, "m_olbl_20005");
			this.m_olbl_20005.Name = "m_olbl_20005";
			// 
			// m_otxtr_rr20010
			// 
			resources.ApplyResources(this.m_otxtr_rr20010, "m_otxtr_rr20010");
			this.m_otxtr_rr20010.Name = "m_otxtr_rr20010";
			// 
			// m_otxtr_rr20012
			// 
			resources.ApplyResources(this.m_otxtr_rr20012, "m_otxtr_rr20012");
			this.m_otxtr_rr20012.Name = "m_otxtr_rr20012";
			// 
			// m_otxtr_rr20005
			// 
			resources.ApplyResources(this.m_otxtr_rr20005, "m_otxtr_rr20005");
			this.m_otxtr_rr20005.Name = "m_otxtr_rr20005";
			// 
			// m_otxtr_rr20003
			// 
			resources.ApplyResources(this.m_otxtr_rr20003, "m_otxtr_rr20003");
			this.m_otxtr_rr20003.Name = "m_otxtr_rr20003";
			// 
			// m_olbl_40001
			// 
			resources.ApplyResources(this.m_olbl_40001, "m_olbl_40001");
			this.m_olbl_40001.Name = "m_olbl_40001";
			// 
			// m_otxtr_rr70027
			// 
			resources.ApplyResources(this.m_otxtr_rr70027, "m_otxtr_rr70027");
			this.m_otxtr_rr70027.Name = "m_otxtr_rr70027";
			// 
			// m_ogrp_LocalSI
			// 
			resources.ApplyResources(this.m_ogrp_LocalSI, "m_ogrp_LocalSI");
			this.m_ogrp_LocalSI.Controls.Add(this.m_ocmb_LocalSI);
			this.m_ogrp_LocalSI.Name = "m_ogrp_LocalSI";
			this.m_ogrp_LocalSI.TabStop = false;
			// 
			// m_ocmb_LocalSI
			// 
			resources.ApplyResources(this.m_ocmb_LocalSI, "m_ocmb_LocalSI");
			this.m_ocmb_LocalSI.Name = "m_ocmb_LocalSI";
			// 
			// m_olbl_70027
			// 
			resources.ApplyResources(this.m_olbl_70027, "m_olbl_70027");
			this.m_olbl_70027.Name = "m_olbl_70027";
			// 
			// m_ogrp_Scope
			// 
			resources.ApplyResources(this.m_ogrp_Scope, "m_ogrp_Scope");
			this.m_ogrp_Scope.Controls.Add(this.m_orad_Group);
			this.m_ogrp_Scope.Controls.Add(this.m_orad_Network);
			this.m_ogrp_Scope.Name = "m_ogrp_Scope";
			this.m_ogrp_Scope.TabStop = false;
			// 
			// m_orad_Group
			// 
			resources.ApplyResources(this.m_orad_Group, "m_orad_Group");
			this.m_orad_Group.Name = "m_orad_Group";
			// 
			// m_orad_Network
			// 
			resources.ApplyResources(this.m_orad_Network, "m_orad_Network");
			this.m_orad_Network.Name = "m_orad_Network";
			// 
			// m_obtn_security
			// 
			resources.ApplyResources(this.m_obtn_security, "m_obtn_security");
			this.m_obtn_security.Name = "m_obtn_security";
			// 
			// m_obtn_help
			// 
			resources.ApplyResources(this.m_obtn_help, "m_obtn_help");
			this.m_obtn_help.Name = "m_obtn_help";
			// 
			// m_obtn_ok
			// 
			resources.ApplyResources(this.m_obtn_ok, "m_obtn_ok");
			this.m_obtn_ok.Name = "m_obtn_ok";
			// 
			// m_obtn_cancel
			// 
			resources.ApplyResources(this.m_obtn_cancel, "m_obtn_cancel");
			this.m_obtn_cancel.Name = "m_obtn_cancel";
			// 
			// ReplicatedSIS
			// 
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this.m_obtn_security);
			this.Controls.Add(this.m_obtn_help);
			this.Controls.Add(this.m_obtn_ok);
			this.Controls.Add(this.m_obtn_cancel);
			this.Controls.Add(this.m_ogrp_Details);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ReplicatedSIS";
			this.ShowInTaskbar = false;
			this.m_ogrp_Details.ResumeLayout(false);
			this.m_ogrp_Details.PerformLayout();
			this.m_ogrp_LocalSI.ResumeLayout(false);
			this.m_ogrp_Scope.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
