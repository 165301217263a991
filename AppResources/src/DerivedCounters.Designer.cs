
namespace AppResources
{
	public class DerivedCounters : System.Windows.Forms.Form
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public DerivedCounters()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DerivedCounters));
			this.m_obtn_security = new System.Windows.Forms.Button();
			this.m_obtn_cancel = new System.Windows.Forms.Button();
			this.m_obtn_ok = new System.Windows.Forms.Button();
			this.m_obtn_help = new System.Windows.Forms.Button();
			this.m_ogrp_CounterInformation = new System.Windows.Forms.GroupBox();
			this.m_ochk_rr67802 = new System.Windows.Forms.CheckBox();
			this.m_otxt_rr20003 = new System.Windows.Forms.TextBox();
			this.m_olbl_rr20003 = new System.Windows.Forms.Label();
			this.m_otxti_rr20005 = new System.Windows.Forms.TextBox();
			this.m_olbl_rr20005 = new System.Windows.Forms.Label();
			this.m_olst_AvailableCounters = new System.Windows.Forms.ListBox();
			this.m_olst_AssignedCounters = new System.Windows.Forms.ListBox();
			this.m_ogrp_CounterAssignments = new System.Windows.Forms.GroupBox();
			this.m_obtn_Add = new System.Windows.Forms.Button();
			this.m_obtn_Remove = new System.Windows.Forms.Button();
			this.m_ogrp_CounterInformation.SuspendLayout();
			this.m_ogrp_CounterAssignments.SuspendLayout();
			this.SuspendLayout();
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
			// m_ogrp_CounterInformation
			// 
			resources.ApplyResources(this.m_ogrp_CounterInformation, "m_ogrp_CounterInformation");
			this.m_ogrp_CounterInformation.Controls.Add(this.m_ochk_rr67802);
			this.m_ogrp_CounterInformation.Controls.Add(this.m_otxt_rr20003);
			this.m_ogrp_CounterInformation.Controls.Add(this.m_olbl_rr20003);
			this.m_ogrp_CounterInformation.Controls.Add(this.m_otxti_rr20005);
			this.m_ogrp_CounterInformation.Controls.Add(this.m_olbl_rr20005);
			this.m_ogrp_CounterInformation.Name = "m_ogrp_CounterInformation";
			this.m_ogrp_CounterInformation.TabStop = false;
			// 
			// m_ochk_rr67802
			// 
			resources.ApplyResources(this.m_ochk_rr67802, "m_ochk_rr67802");
			this.m_ochk_rr67802.Name = "m_ochk_rr67802";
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
			// m_olst_AvailableCounters
			// 
			resources.ApplyResources(this.m_olst_AvailableCounters, "m_olst_AvailableCounters");
			this.m_olst_AvailableCounters.Name = "m_olst_AvailableCounters";
			this.m_olst_AvailableCounters.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
			// 
			// m_olst_AssignedCounters
			// 
			resources.ApplyResources(this.m_olst_AssignedCounters, "m_olst_AssignedCounters");
			this.m_olst_AssignedCounters.Name = "m_olst_AssignedCounters";
			this.m_olst_AssignedCounters.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
			// 
			// m_ogrp_CounterAssignments
			// 
			resources.ApplyResources(this.m_ogrp_CounterAssignments, "m_ogrp_CounterAssignments");
			this.m_ogrp_CounterAssignments.Controls.Add(this.m_olst_AvailableCounters);
			this.m_ogrp_CounterAssignments.Controls.Add(this.m_olst_AssignedCounters);
			this.m_ogrp_CounterAssignments.Controls.Add(this.m_obtn_Add);
			this.m_ogrp_CounterAssignments.Controls.Add(this.m_obtn_Remove);
			this.m_ogrp_CounterAssignments.Name = "m_ogrp_CounterAssignments";
			this.m_ogrp_CounterAssignments.TabStop = false;
			// 
			// m_obtn_Add
			// 
			resources.ApplyResources(this.m_obtn_Add, "m_obtn_Add");
			this.m_obtn_Add.Name = "m_obtn_Add";
			// 
			// m_obtn_Remove
			// 
			resources.ApplyResources(this.m_obtn_Remove, "m_obtn_Remove");
			this.m_obtn_Remove.Name = "m_obtn_Remove";
			// 
			// DerivedCounters
			// 
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this.m_ogrp_CounterAssignments);
			this.Controls.Add(this.m_ogrp_CounterInformation);
			this.Controls.Add(this.m_obtn_security);
			this.Controls.Add(this.m_obtn_cancel);
			this.Controls.Add(this.m_obtn_ok);
			this.Controls.Add(this.m_obtn_help);
			this.MinimizeBox = false;
			this.Name = "DerivedCounters";
			this.m_ogrp_CounterInformation.ResumeLayout(false);
			this.m_ogrp_CounterInformation.PerformLayout();
			this.m_ogrp_CounterAssignments.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

		private System.Windows.Forms.Button m_obtn_security;
		private System.Windows.Forms.Button m_obtn_cancel;
		private System.Windows.Forms.Button m_obtn_ok;
		private System.Windows.Forms.Button m_obtn_help;
        private System.Windows.Forms.GroupBox m_ogrp_CounterInformation;
		private System.Windows.Forms.Label m_olbl_rr20005;
		private System.Windows.Forms.TextBox m_otxti_rr20005;
		private System.Windows.Forms.Label m_olbl_rr20003;
		private System.Windows.Forms.TextBox m_otxt_rr20003;
		private System.Windows.Forms.CheckBox m_ochk_rr67802;
		private System.Windows.Forms.ListBox m_olst_AvailableCounters;
		private System.Windows.Forms.ListBox m_olst_AssignedCounters;
		private System.Windows.Forms.GroupBox m_ogrp_CounterAssignments;
		private System.Windows.Forms.Button m_obtn_Remove;
		private System.Windows.Forms.Button m_obtn_Add;
	}
}
