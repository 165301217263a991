/*
 * Builds a fixed-size dialog with two labelled text boxes in a group box and four buttons, all set
 * up once by InitializeComponent from the constructor. No event handlers are attached here, so the
 * buttons have no behaviour in this class.
 */
namespace AppResources
{
	/// <summary>
	/// Dialogbox
	/// </summary>
	public class Printer_Network : System.Windows.Forms.Form
	{
		private System.Windows.Forms.GroupBox m_ogrp_PrinterConfiguration;
		private System.Windows.Forms.TextBox m_otxt_rr20003;
		private System.Windows.Forms.Label m_olbl_rr20003;
		private System.Windows.Forms.TextBox m_otxti_rr20005;
		private System.Windows.Forms.Label m_olbl_rr20005;
		private System.Windows.Forms.Button m_obtn_security;
		private System.Windows.Forms.Button m_obtn_cancel;
		private System.Windows.Forms.Button m_obtn_ok;
		private System.Windows.Forms.Button m_obtn_help;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components;

		public Printer_Network()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		protected override void Dispose ( bool i_bDisposing )
		{
			// Only an explicit Dispose passes true and releases the designer container; a
			// finalizer call passes false and skips it.
			if ( i_bDisposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( i_bDisposing );
		}

		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AppResources.Printer_Network));
			this.m_ogrp_PrinterConfiguration = new System.Windows.Forms.GroupBox();
			this.m_otxt_rr20003 = new System.Windows.Forms.TextBox();
			this.m_olbl_rr20003 = new System.Windows.Forms.Label();
			this.m_otxti_rr20005 = new System.Windows.Forms.TextBox();
			this.m_olbl_rr20005 = new System.Windows.Forms.Label();
			this.m_obtn_security = new System.Windows.Forms.Button();
			this.m_obtn_cancel = new System.Windows.Forms.Button();
			this.m_obtn_ok = new System.Windows.Forms.Button();
			this.m_obtn_help = new System.Windows.Forms.Button();
			this.m_ogrp_PrinterConfiguration.SuspendLayout();
			this.SuspendLayout();
			// 
			// m_ogrp_PrinterConfiguration
			// 
			this.m_ogrp_PrinterConfiguration.Controls.AddRange(new System.Windows.Forms.Control[] {
																									  this.m_otxt_rr20003,
																									  this.m_olbl_rr20003,
																									  this.m_otxti_rr20005,
																									  this.m_olbl_rr20005});
            resources.ApplyResources(this.m_ogrp_PrinterConfiguration, "m_ogrp_PrinterConfiguration");
			this.m_ogrp_PrinterConfiguration.Name = "m_ogrp_PrinterConfiguration";
			this.m_ogrp_PrinterConfiguration.TabStop = false;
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
			// Printer_Network
			// 
            resources.ApplyResources(this, "$this");
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.m_obtn_security,
																		  this.m_obtn_cancel,
																		  this.m_obtn_ok,
																		  this.m_obtn_help,
																		  this.m_ogrp_PrinterConfiguration});
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Printer_Network";
			this.m_ogrp_PrinterConfiguration.ResumeLayout(false);
			this.m_ogrp_PrinterConfiguration.PerformLayout();
			this.ResumeLayout(false);
		}
	}
}
