/*
 * Builds a fixed-size network module dialog in the same way, with InitializeComponent creating,
 * configuring and nesting every control between SuspendLayout and ResumeLayout. Four group boxes
 * hold one text box each, and a fifth holds two check boxes. Two labels and four buttons sit
 * directly on the form. The form cannot be minimized or maximized and does not appear in the
 * taskbar.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace AppResources
{
	/// <summary>
	/// Network module dialog. No Click handlers are attached to its buttons here, and its resources
	/// are found through this type name.
	/// </summary>
	public class NTK100Dlg : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button m_obtn_cancel;
		private System.Windows.Forms.Button m_obtn_ok;
		private System.Windows.Forms.Button m_obtn_help;
		private System.Windows.Forms.Button m_obtn_security;
		/// <summary>
		/// This field is never assigned here, so Dispose only reaches base.Dispose.
		/// </summary>
		private System.ComponentModel.Container components = null;


		#region	Constructor and Destructor

		/// <summary>
		/// Every control field stays null until InitializeComponent runs here.
		/// </summary>
		public NTK100Dlg()
		{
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
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#endregion

		#region	Windows	Form Designer generated	code
		/// <summary>
		/// Required method	for	Designer support - do not modify
		/// the contents of	this method with the code editor.
		/// </summary>
		private void	InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NTK100Dlg));
			this.m_obtn_cancel = new System.Windows.Forms.Button();
			this.m_obtn_ok = new System.Windows.Forms.Button();
			this.m_obtn_help = new System.Windows.Forms.Button();
			this.m_obtn_security = new System.Windows.Forms.Button();
			this.m_ogrp_rr20011 = new System.Windows.Forms.GroupBox();
			this.m_otxtr_rr20011 = new System.Windows.Forms.TextBox();
			this.m_ogrp_rr20009 = new System.Windows.Forms.GroupBox();
			this.m_otxti_rr20009 = new System.Windows.Forms.TextBox();
			this.m_ogrp_rr20003 = new System.Windows.Forms.GroupBox();
			this.m_otxt_rr20003 = new System.Windows.Forms.TextBox();
			this.m_ogrp_rr20005 = new System.Windows.Forms.GroupBox();
			this.m_otxti_rr20005 = new System.Windows.Forms.TextBox();
			this.m_ogrp_groupBox2 = new System.Windows.Forms.GroupBox();
			this.m_ochk_rr20014 = new System.Windows.Forms.CheckBox();
			this.m_ochk_rr61851 = new System.Windows.Forms.CheckBox();
			this.m_olbl_Serial = new System.Windows.Forms.Label();
			this.m_olbl_SerialNumber = new System.Windows.Forms.Label();
			this.m_ogrp_rr20011.SuspendLayout();
			this.m_ogrp_rr20009.SuspendLayout();
			this.m_ogrp_rr20003.SuspendLayout();
			this.m_ogrp_rr20005.SuspendLayout();
			this.m_ogrp_groupBox2.SuspendLayout();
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
			// m_ogrp_rr20011
			// 
			this.m_ogrp_rr20011.Controls.Add(this.m_otxtr_rr20011);
			resources.ApplyResources(this.m_ogrp_rr20011, "m_ogrp_rr20011");
			this.m_ogrp_rr20011.Name = "m_ogrp_rr20011";
			this.m_ogrp_rr20011.TabStop = false;
			// 
			// m_otxtr_rr20011
			// 
			resources.ApplyResources(this.m_otxtr_rr20011, "m_otxtr_rr20011");
			this.m_otxtr_rr20011.Name = "m_otxtr_rr20011";
			this.m_otxtr_rr20011.ReadOnly = true;
			this.m_otxtr_rr20011.TabStop = false;
			// 
			// m_ogrp_rr20009
			// 
			this.m_ogrp_rr20009.Controls.Add(this.m_otxti_rr20009);
			resources.ApplyResources(this.m_ogrp_rr20009, "m_ogrp_rr20009");
			this.m_ogrp_rr20009.Name = "m_ogrp_rr20009";
			this.m_ogrp_rr20009.TabStop = false;
			// 
			// m_otxti_rr20009
			// 
			resources.ApplyResources(this.m_otxti_rr20009, "m_otxti_rr20009");
			this.m_otxti_rr20009.Name = "m_otxti_rr20009";
			// 
			// m_ogrp_rr20003
			// 
			this.m_ogrp_rr20003.Controls.Add(this.m_otxt_rr20003);
			resources.ApplyResources(this.m_ogrp_rr20003, "m_ogrp_rr20003");
			this.m_ogrp_rr20003.Name = "m_ogrp_rr20003";
			this.m_ogrp_rr20003.TabStop = false;
			// 
			// m_otxt_rr20003
			// 
			resources.ApplyResources(this.m_otxt_rr20003, "m_otxt_rr20003");
			this.m_otxt_rr20003.Name = "m_otxt_rr20003";
			// 
			// m_ogrp_rr20005
			// 
			this.m_ogrp_rr20005.Controls.Add(this.m_otxti_rr20005);
			resources.ApplyResources(this.m_ogrp_rr20005, "m_ogrp_rr20005");
			this.m_ogrp_rr20005.Name = "m_ogrp_rr20005";
			this.m_ogrp_rr20005.TabStop = false;
			// 
			// m_otxti_rr20005
			// 
			resources.ApplyResources(this.m_otxti_rr20005, "m_otxti_rr20005");
			this.m_otxti_rr20005.Name = "m_otxti_rr20005";
			// 
			// m_ogrp_groupBox2
			// 
			this.m_ogrp_groupBox2.Controls.Add(this.m_ochk_rr20014);
			this.m_ogrp_groupBox2.Controls.Add(this.m_ochk_rr61851);
			resources.ApplyResources(this.m_ogrp_groupBox2, "m_ogrp_groupBox2");
			this.m_ogrp_groupBox2.Name = "m_ogrp_groupBox2";
			this.m_ogrp_groupBox2.TabStop = false;
			// 
			// m_ochk_rr20014
			// 
			resources.ApplyResources(this.m_ochk_rr20014, "m_ochk_rr20014");
			this.m_ochk_rr20014.Name = "m_ochk_rr20014";
			// 
			// m_ochk_rr61851
			// 
			resources.ApplyResources(this.m_ochk_rr61851, "m_ochk_rr61851");
			this.m_ochk_rr61851.Name = "m_ochk_rr61851";
			// 
			// m_olbl_Serial
			// 
			resources.ApplyResources(this.m_olbl_Serial, "m_olbl_Serial");
			this.m_olbl_Serial.Name = "m_olbl_Serial";
			// 
			// m_olbl_SerialNumber
			// 
			resources.ApplyResources(this.m_olbl_SerialNumber, "m_olbl_SerialNumber");
			this.m_olbl_SerialNumber.Name = "m_olbl_SerialNumber";
			// 
			// NTK100Dlg
			// 
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this.m_olbl_SerialNumber);
			this.Controls.Add(this.m_olbl_Serial);
			this.Controls.Add(this.m_ogrp_rr20009);
			this.Controls.Add(this.m_ogrp_rr20003);
			this.Controls.Add(this.m_ogrp_rr20005);
			this.Controls.Add(this.m_ogrp_groupBox2);
			this.Controls.Add(this.m_obtn_security);
			this.Controls.Add(this.m_obtn_cancel);
			this.Controls.Add(this.m_obtn_ok);
			this.Controls.Add(this.m_obtn_help);
			this.Controls.Add(this.m_ogrp_rr20011);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "NTK100Dlg";
			this.ShowInTaskbar = false;
			this.m_ogrp_rr20011.ResumeLayout(false);
			this.m_ogrp_rr20011.PerformLayout();
			this.m_ogrp_rr20009.ResumeLayout(false);
			this.m_ogrp_rr20009.PerformLayout();
			this.m_ogrp_rr20003.ResumeLayout(false);
			this.m_ogrp_rr20003.PerformLayout();
			this.m_ogrp_rr20005.ResumeLayout(false);
			this.m_ogrp_rr20005.PerformLayout();
			this.m_ogrp_groupBox2.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// This group box contains only the read-only text box below.
		/// </summary>
		private System.Windows.Forms.GroupBox m_ogrp_rr20011;
		/// <summary>
		/// It is read-only and left out of the tab order, so it only displays its value.
		/// </summary>
		private System.Windows.Forms.TextBox m_otxtr_rr20011;
		private System.Windows.Forms.GroupBox m_ogrp_rr20009;
		private System.Windows.Forms.TextBox m_otxti_rr20009;
		private System.Windows.Forms.GroupBox m_ogrp_rr20003;
		private System.Windows.Forms.TextBox m_otxt_rr20003;
		private System.Windows.Forms.GroupBox m_ogrp_rr20005;
		private System.Windows.Forms.TextBox m_otxti_rr20005;
		/// <summary>
		/// This group box contains both check boxes, m_ochk_rr20014 and m_ochk_rr61851.
		/// </summary>
		private System.Windows.Forms.GroupBox m_ogrp_groupBox2;
		private System.Windows.Forms.CheckBox m_ochk_rr20014;
		private System.Windows.Forms.CheckBox m_ochk_rr61851;
        /// <summary>
        /// These two labels sit directly on the form, outside any group box.
        /// </summary>
        private System.Windows.Forms.Label m_olbl_Serial;
        private System.Windows.Forms.Label m_olbl_SerialNumber;
		
	}
}
