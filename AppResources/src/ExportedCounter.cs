/*
 * Builds a fixed dialog whose controls take their text, size and position from the form's resource
 * file instead of from code. The constructor runs InitializeComponent, which creates each control,
 * nests the Operation group inside the Details group, and applies resources. Layout stays
 * suspended while controls are set up and is resumed at the end, so the form lays itself out once.
 */
using System.Collections.Generic;

namespace AppResources
{
	public class ExportedCounter : System.Windows.Forms.Form
	{
		private System.Windows.Forms.GroupBox m_ogrp_Operation;
		private System.Windows.Forms.TextBox m_otxtr_countCond;
		private System.Windows.Forms.TextBox m_otxtr_looksat;
		private System.Windows.Forms.Label m_olbl_Cond;
		private System.Windows.Forms.Label m_olbl_looksAt;
		private System.Windows.Forms.GroupBox m_ogrp_localLink;
		private System.Windows.Forms.ComboBox m_ocmb_Counters;
		private System.Windows.Forms.Label m_olbl_localCounter;
		private System.Windows.Forms.Button m_obtn_help;
		private System.Windows.Forms.Button m_obtn_security;
		private System.Windows.Forms.Button m_obtn_ok;
		private System.Windows.Forms.Button m_obtn_cancel;
		private System.Windows.Forms.GroupBox m_ogrp_Details;
		private System.Windows.Forms.Label m_olbl_rr20003;
		private System.Windows.Forms.TextBox m_otxtr_rr20003;
		private System.Windows.Forms.TextBox m_otxtr_SiNumber;
		private System.Windows.Forms.Label m_olbl_SiNumber;
		private System.Windows.Forms.GroupBox m_ogrp_Scope;
		/// <summary>
		/// Both radio buttons sit in m_ogrp_Scope, so WinForms treats them as one exclusive choice.
		/// </summary>
		private System.Windows.Forms.RadioButton m_orad_Group;
		private System.Windows.Forms.RadioButton m_orad_Network;
		private System.ComponentModel.Container components = null;

		public ExportedCounter()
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
		/// Each ApplyResources key must match the name string given here, or that control keeps its
		/// default properties.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ExportedCounter));
			this.m_ogrp_Details = new System.Windows.Forms.GroupBox();
			this.m_otxtr_rr20003 = new System.Windows.Forms.TextBox();
			this.m_otxtr_SiNumber = new System.Windows.Forms.TextBox();
			this.m_olbl_rr20003 = new System.Windows.Forms.Label();
			this.m_olbl_SiNumber = new System.Windows.Forms.Label();
			this.m_ogrp_Operation = new System.Windows.Forms.GroupBox();
			this.m_otxtr_countCond = new System.Windows.Forms.TextBox();
			this.m_otxtr_looksat = new System.Windows.Forms.TextBox();
			this.m_olbl_Cond = new System.Windows.Forms.Label();
			this.m_olbl_looksAt = new System.Windows.Forms.Label();
			this.m_ogrp_localLink = new System.Windows.Forms.GroupBox();
			this.m_ocmb_Counters = new System.Windows.Forms.ComboBox();
			this.m_olbl_localCounter = new System.Windows.Forms.Label();
			this.m_obtn_help = new System.Windows.Forms.Button();
			this.m_obtn_security = new System.Windows.Forms.Button();
			this.m_obtn_ok = new System.Windows.Forms.Button();
			this.m_obtn_cancel = new System.Windows.Forms.Button();
			this.m_ogrp_Scope = new System.Windows.Forms.GroupBox();
			this.m_orad_Group = new System.Windows.Forms.RadioButton();
			this.m_orad_Network = new System.Windows.Forms.RadioButton();
			this.m_ogrp_Details.SuspendLayout();
			this.m_ogrp_Operation.SuspendLayout();
			this.m_ogrp_localLink.SuspendLayout();
			this.m_ogrp_Scope.SuspendLayout();
			this.SuspendLayout();
			// 
			// m_ogrp_Details
			// 
			resources.ApplyResources(this.m_ogrp_Details, "m_ogrp_Details");
			this.m_ogrp_Details.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.m_otxtr_rr20003,
            this.m_otxtr_SiNumber,
            this.m_olbl_rr20003,
            this.m_olbl_SiNumber,
            this.m_ogrp_Operation});
			this.m_ogrp_Details.Name = "m_ogrp_Details";
			this.m_ogrp_Details.TabStop = false;
			// 
			// m_otxtr_rr20003
			// 
			resources.ApplyResources(this.m_otxtr_rr20003, "m_otxtr_rr20003");
			this.m_otxtr_rr20003.Name = "m_otxtr_rr20003";
			// 
			// m_otxtr_SiNumber
			// 
			resources.ApplyResources(this.m_otxtr_SiNumber, "m_otxtr_SiNumber");
			this.m_otxtr_SiNumber.Name = "m_otxtr_SiNumber";
			// 
			// m_olbl_rr20003
			// 
			resources.ApplyResources(this.m_olbl_rr20003, "m_olbl_rr20003");
			this.m_olbl_rr20003.Name = "m_olbl_rr20003";
			// 
			// m_olbl_SiNumber
			// 
			resources.ApplyResources(this.m_olbl_SiNumber, "m_olbl_SiNumber");
			this.m_olbl_SiNumber.Name = "m_olbl_SiNumber";
			// 
			// m_ogrp_Operation
			// 
			resources.ApplyResources(this.m_ogrp_Operation, "m_ogrp_Operation");
			this.m_ogrp_Operation.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.m_otxtr_countCond,
            this.m_otxtr_looksat,
            this.m_olbl_Cond,
            this.m_olbl_looksAt});
			this.m_ogrp_Operation.Name = "m_ogrp_Operation";
			this.m_ogrp_Operation.TabStop = false;
			// 
			// m_otxtr_countCond
			// 
			resources.ApplyResources(this.m_otxtr_countCond, "m_otxtr_countCond");
			this.m_otxtr_countCond.Name = "m_otxtr_countCond";
			// 
			// m_otxtr_looksat
			// 
			resources.ApplyResources(this.m_otxtr_looksat, "m_otxtr_looksat");
			this.m_otxtr_looksat.Name = "m_otxtr_looksat";
			// 
			// m_olbl_Cond
			// 
			resources.ApplyResources(this.m_olbl_Cond, "m_olbl_Cond");
			this.m_olbl_Cond.Name = "m_olbl_Cond";
			// 
			// m_olbl_looksAt
			// 
			resources.ApplyResources(this.m_olbl_looksAt, "m_olbl_looksAt");
			this.m_olbl_looksAt.Name = "m_olbl_looksAt";
			// 
			// m_ogrp_localLink
			// 
			resources.ApplyResources(this.m_ogrp_localLink, "m_ogrp_localLink");
			this.m_ogrp_localLink.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.m_ocmb_Counters,
            this.m_olbl_localCounter});
			this.m_ogrp_localLink.Name = "m_ogrp_localLink";
			this.m_ogrp_localLink.TabStop = false;
			// 
			// m_ocmb_Counters
			// 
			resources.ApplyResources(this.m_ocmb_Counters, "m_ocmb_Counters");
			this.m_ocmb_Counters.Name = "m_ocmb_Counters";
			// 
			// m_olbl_localCounter
			// 
			resources.ApplyResources(this.m_olbl_localCounter, "m_olbl_localCounter");
			this.m_olbl_localCounter.Name = "m_olbl_localCounter";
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
			// m_ogrp_Scope
			// 
			resources.ApplyResources(this.m_ogrp_Scope, "m_ogrp_Scope");
			this.m_ogrp_Scope.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.m_orad_Group,
            this.m_orad_Network});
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
			// $this
			// 
			resources.ApplyResources(this, "$this");
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.m_obtn_help,
            this.m_obtn_security,
            this.m_obtn_ok,
            this.m_obtn_cancel,
            this.m_ogrp_localLink,
            this.m_ogrp_Details,
            this.m_ogrp_Scope});
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ExportedCounter";
			this.ShowInTaskbar = false;
			this.m_ogrp_Details.ResumeLayout(false);
			this.m_ogrp_Details.PerformLayout();
			this.m_ogrp_Operation.ResumeLayout(false);
			this.m_ogrp_Operation.PerformLayout();
			this.m_ogrp_localLink.ResumeLayout(false);
			this.m_ogrp_Scope.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
