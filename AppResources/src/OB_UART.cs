/*
 * Builds a fixed-size dialog whose buttons, labels and combo boxes take their text and layout from
 * the form's resources; no event handlers are wired.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace AppResources
{
	public class OB_UART : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button m_obtn_cancel;
		private System.Windows.Forms.Button m_obtn_security;
		private System.Windows.Forms.Button m_obtn_help;
		private System.Windows.Forms.Button m_obtn_ok;
		/// <summary>
		/// Stays null, since nothing is added to it; Dispose checks for that.
		/// </summary>
		private System.ComponentModel.Container components = null;


		#region	Constructor and Destructor

		public OB_UART()
		{
			// Creates every control, so it must run before any control field is used.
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OB_UART));
			this.m_obtn_cancel = new System.Windows.Forms.Button();
			this.m_obtn_security = new System.Windows.Forms.Button();
			this.m_obtn_help = new System.Windows.Forms.Button();
			this.m_obtn_ok = new System.Windows.Forms.Button();
			this.m_ogrp_PortProperties = new System.Windows.Forms.GroupBox();
			this.m_ocmb_rr20074 = new System.Windows.Forms.ComboBox();
			this.m_olbl_rr20074 = new System.Windows.Forms.Label();
			this.m_ocmb_rr20073 = new System.Windows.Forms.ComboBox();
			this.m_olbl_rr20073 = new System.Windows.Forms.Label();
			this.m_ogrp_PortProperties.SuspendLayout();
			this.SuspendLayout();
			// 
			// m_obtn_cancel
			// 
			resources.ApplyResources(this.m_obtn_cancel, "m_obtn_cancel");
			this.m_obtn_cancel.Name = "m_obtn_cancel";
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
			// m_ogrp_PortProperties
			// 
			this.m_ogrp_PortProperties.Controls.Add(this.m_ocmb_rr20074);
			this.m_ogrp_PortProperties.Controls.Add(this.m_olbl_rr20074);
			this.m_ogrp_PortProperties.Controls.Add(this.m_ocmb_rr20073);
			this.m_ogrp_PortProperties.Controls.Add(this.m_olbl_rr20073);
			resources.ApplyResources(this.m_ogrp_PortProperties, "m_ogrp_PortProperties");
			this.m_ogrp_PortProperties.Name = "m_ogrp_PortProperties";
			this.m_ogrp_PortProperties.TabStop = false;
			// 
			// m_ocmb_rr20074
			// 
			resources.ApplyResources(this.m_ocmb_rr20074, "m_ocmb_rr20074");
			this.m_ocmb_rr20074.Name = "m_ocmb_rr20074";
			// 
			// m_olbl_rr20074
			// 
			resources.ApplyResources(this.m_olbl_rr20074, "m_olbl_rr20074");
			this.m_olbl_rr20074.Name = "m_olbl_rr20074";
			// 
			// m_ocmb_rr20073
			// 
			resources.ApplyResources(this.m_ocmb_rr20073, "m_ocmb_rr20073");
			this.m_ocmb_rr20073.Name = "m_ocmb_rr20073";
			// 
			// m_olbl_rr20073
			// 
			resources.ApplyResources(this.m_olbl_rr20073, "m_olbl_rr20073");
			this.m_olbl_rr20073.Name = "m_olbl_rr20073";
			// 
			// OB_UART
			// 
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this.m_obtn_ok);
			this.Controls.Add(this.m_ogrp_PortProperties);
			this.Controls.Add(this.m_obtn_cancel);
			this.Controls.Add(this.m_obtn_security);
			this.Controls.Add(this.m_obtn_help);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "OB_UART";
			this.m_ogrp_PortProperties.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// Assigned in InitializeComponent; holds both label and combo box pairs.
		/// </summary>
		private System.Windows.Forms.GroupBox m_ogrp_PortProperties;
		private System.Windows.Forms.Label m_olbl_rr20073;
		private System.Windows.Forms.ComboBox m_ocmb_rr20073;
		private System.Windows.Forms.Label m_olbl_rr20074;
		private System.Windows.Forms.ComboBox m_ocmb_rr20074;
		
	}
}
