/*
 * Builds the same kind of fixed dialog as the sensor form, with every control's resource entry
 * applied by ComponentResourceManager using the control's name. The nesting is two levels deep:
 * m_ogrp_rr62850 is the only group on the form. It holds m_ogrp_setting, with six combo boxes and
 * their labels, and m_ogrp_address, with two text boxes and their labels. It also holds the
 * m_ocmb_rr20010 pair. The four buttons sit on the form itself.
 */
using System.ComponentModel;
using System.Windows.Forms;
using System.Resources;

namespace AppResources
{
	public class SerialPortDlg : System.Windows.Forms.Form
	{
		#region Data Members
		private System.Windows.Forms.GroupBox m_ogrp_address;
		private System.Windows.Forms.GroupBox m_ogrp_setting;
		private System.Windows.Forms.Button m_obtn_cancel;
		private System.Windows.Forms.Button m_obtn_ok;
		private System.Windows.Forms.Button m_obtn_help;
		private System.Windows.Forms.Label m_olbl_rr20028;
		private System.Windows.Forms.TextBox m_otxti_rr20005;
		private System.Windows.Forms.Label m_olbl_rr20005;
		private System.Windows.Forms.ComboBox m_ocmb_rr20010;
		private System.Windows.Forms.Label m_olbl_rr20010;
		private System.Windows.Forms.ComboBox m_ocmb_rr20037;
		private System.Windows.Forms.Label m_olbl_rr20037;
		private System.Windows.Forms.ComboBox m_ocmb_rr20036;
		private System.Windows.Forms.Label m_olbl_rr20036;
		private System.Windows.Forms.ComboBox m_ocmb_rr20035;
		private System.Windows.Forms.Label m_olbl_rr20035;
		private System.Windows.Forms.ComboBox m_ocmb_rr20034;
		private System.Windows.Forms.Label m_olbl_rr20034;
		private System.Windows.Forms.ComboBox m_ocmb_rr20033;
		private System.Windows.Forms.Label m_olbl_rr20033;
		private System.Windows.Forms.ComboBox m_ocmb_rr20032;
		private System.Windows.Forms.Label m_olbl_rr20032;
		private System.Windows.Forms.Button m_obtn_security;
		/// <summary>
		/// Outer group that contains both other groups.
		/// </summary>
		private System.Windows.Forms.GroupBox m_ogrp_rr62850;
		private System.Windows.Forms.TextBox m_otxti_rr20028;

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		#endregion  Data Members

		#region Constructors and Destructors
		/// <summary>
		/// InitializeComponent must finish before any control field is read; until then all are
		/// null.
		/// </summary>
		public SerialPortDlg()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

		}
		#endregion

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// With disposing true, the component container is freed; Form's own Dispose then
			// disposes the child controls.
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
			System.ComponentModel.ComponentResourceManager resources = 
							new System.ComponentModel.ComponentResourceManager(typeof(SerialPortDlg));
			this.m_ogrp_rr62850 = new System.Windows.Forms.GroupBox();
			this.m_ogrp_setting = new System.Windows.Forms.GroupBox();
			this.m_ocmb_rr20037 = new System.Windows.Forms.ComboBox();
			this.m_olbl_rr20037 = new System.Windows.Forms.Label();
			this.m_ocmb_rr20036 = new System.Windows.Forms.ComboBox();
			this.m_olbl_rr20036 = new System.Windows.Forms.Label();
			this.m_ocmb_rr20035 = new System.Windows.Forms.ComboBox();
			this.m_olbl_rr20035 = new System.Windows.Forms.Label();
			this.m_ocmb_rr20034 = new System.Windows.Forms.ComboBox();
			this.m_olbl_rr20034 = new System.Windows.Forms.Label();
			this.m_ocmb_rr20033 = new System.Windows.Forms.ComboBox();
			this.m_olbl_rr20033 = new System.Windows.Forms.Label();
			this.m_ocmb_rr20032 = new System.Windows.Forms.ComboBox();
			this.m_olbl_rr20032 = new System.Windows.Forms.Label();
			this.m_ogrp_address = new System.Windows.Forms.GroupBox();
			this.m_otxti_rr20028 = new System.Windows.Forms.TextBox();
			this.m_otxti_rr20005 = new System.Windows.Forms.TextBox();
			this.m_olbl_rr20005 = new System.Windows.Forms.Label();
			this.m_olbl_rr20028 = new System.Windows.Forms.Label();
			this.m_ocmb_rr20010 = new System.Windows.Forms.ComboBox();
			this.m_olbl_rr20010 = new System.Windows.Forms.Label();
			this.m_obtn_cancel = new System.Windows.Forms.Button();
			this.m_obtn_ok = new System.Windows.Forms.Button();
			this.m_obtn_help = new System.Windows.Forms.Button();
			this.m_obtn_security = new System.Windows.Forms.Button();
			this.m_ogrp_rr62850.SuspendLayout();
			this.m_ogrp_setting.SuspendLayout();
			this.m_ogrp_address.SuspendLayout();
			this.SuspendLayout();
			resources.ApplyResources(this.m_ogrp_rr62850, "m_ogrp_rr62850");
			this.m_ogrp_rr62850.Controls.Add(this.m_ogrp_setting);
			this.m_ogrp_rr62850.Controls.Add(this.m_ogrp_address);
			this.m_ogrp_rr62850.Controls.Add(this.m_ocmb_rr20010);
			this.m_ogrp_rr62850.Controls.Add(this.m_olbl_rr20010);
			this.m_ogrp_rr62850.Name = "m_ogrp_rr62850";
			this.m_ogrp_rr62850.TabStop = false;
			this.m_ogrp_setting.Controls.Add(this.m_ocmb_rr20037);
			this.m_ogrp_setting.Controls.Add(this.m_olbl_rr20037);
			this.m_ogrp_setting.Controls.Add(this.m_ocmb_rr20036);
			this.m_ogrp_setting.Controls.Add(this.m_olbl_rr20036);
			this.m_ogrp_setting.Controls.Add(this.m_ocmb_rr20035);
			this.m_ogrp_setting.Controls.Add(this.m_olbl_rr20035);
			this.m_ogrp_setting.Controls.Add(this.m_ocmb_rr20034);
			this.m_ogrp_setting.Controls.Add(this.m_olbl_rr20034);
			this.m_ogrp_setting.Controls.Add(this.m_ocmb_rr20033);
			this.m_ogrp_setting.Controls.Add(this.m_olbl_rr20033);
			this.m_ogrp_setting.Controls.Add(this.m_ocmb_rr20032);
			this.m_ogrp_setting.Controls.Add(this.m_olbl_rr20032);
			resources.ApplyResources(this.m_ogrp_setting, "m_ogrp_setting");
			this.m_ogrp_setting.Name = "m_ogrp_setting";
			this.m_ogrp_setting.TabStop = false;
			resources.ApplyResources(this.m_ocmb_rr20037, "m_ocmb_rr20037");
			this.m_ocmb_rr20037.Name = "m_ocmb_rr20037";
			resources.ApplyResources(this.m_olbl_rr20037, "m_olbl_rr20037");
			this.m_olbl_rr20037.Name = "m_olbl_rr20037";
			resources.ApplyResources(this.m_ocmb_rr20036, "m_ocmb_rr20036");
			this.m_ocmb_rr20036.Name = "m_ocmb_rr20036";
			resources.ApplyResources(this.m_olbl_rr20036, "m_olbl_rr20036");
			this.m_olbl_rr20036.Name = "m_olbl_rr20036";
			resources.ApplyResources(this.m_ocmb_rr20035, "m_ocmb_rr20035");
			this.m_ocmb_rr20035.Name = "m_ocmb_rr20035";
			resources.ApplyResources(this.m_olbl_rr20035, "m_olbl_rr20035");
			this.m_olbl_rr20035.Name = "m_olbl_rr20035";
			resources.ApplyResources(this.m_ocmb_rr20034, "m_ocmb_rr20034");
			this.m_ocmb_rr20034.Name = "m_ocmb_rr20034";
			resources.ApplyResources(this.m_olbl_rr20034, "m_olbl_rr20034");
			this.m_olbl_rr20034.Name = "m_olbl_rr20034";
			resources.ApplyResources(this.m_ocmb_rr20033, "m_ocmb_rr20033");
			this.m_ocmb_rr20033.Name = "m_ocmb_rr20033";
			resources.ApplyResources(this.m_olbl_rr20033, "m_olbl_rr20033");
			this.m_olbl_rr20033.Name = "m_olbl_rr20033";
			resources.ApplyResources(this.m_ocmb_rr20032, "m_ocmb_rr20032");
			this.m_ocmb_rr20032.Name = "m_ocmb_rr20032";
			resources.ApplyResources(this.m_olbl_rr20032, "m_olbl_rr20032");
			this.m_olbl_rr20032.Name = "m_olbl_rr20032";
			this.m_ogrp_address.Controls.Add(this.m_otxti_rr20028);
			this.m_ogrp_address.Controls.Add(this.m_otxti_rr20005);
			this.m_ogrp_address.Controls.Add(this.m_olbl_rr20005);
			this.m_ogrp_address.Controls.Add(this.m_olbl_rr20028);
			resources.ApplyResources(this.m_ogrp_address, "m_ogrp_address");
			this.m_ogrp_address.Name = "m_ogrp_address";
			this.m_ogrp_address.TabStop = false;
			resources.ApplyResources(this.m_otxti_rr20028, "m_otxti_rr20028");
			this.m_otxti_rr20028.Name = "m_otxti_rr20028";
			resources.ApplyResources(this.m_otxti_rr20005, "m_otxti_rr20005");
			this.m_otxti_rr20005.Name = "m_otxti_rr20005";
			resources.ApplyResources(this.m_olbl_rr20005, "m_olbl_rr20005");
			this.m_olbl_rr20005.Name = "m_olbl_rr20005";
			resources.ApplyResources(this.m_olbl_rr20028, "m_olbl_rr20028");
			this.m_olbl_rr20028.Name = "m_olbl_rr20028";
			resources.ApplyResources(this.m_ocmb_rr20010, "m_ocmb_rr20010");
			this.m_ocmb_rr20010.Name = "m_ocmb_rr20010";
			resources.ApplyResources(this.m_olbl_rr20010, "m_olbl_rr20010");
			this.m_olbl_rr20010.Name = "m_olbl_rr20010";
			resources.ApplyResources(this.m_obtn_cancel, "m_obtn_cancel");
			this.m_obtn_cancel.Name = "m_obtn_cancel";
			resources.ApplyResources(this.m_obtn_ok, "m_obtn_ok");
			this.m_obtn_ok.Name = "m_obtn_ok";
			resources.ApplyResources(this.m_obtn_help, "m_obtn_help");
			this.m_obtn_help.Name = "m_obtn_help";
			resources.ApplyResources(this.m_obtn_security, "m_obtn_security");
			this.m_obtn_security.Name = "m_obtn_security";
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this.m_obtn_security);
			this.Controls.Add(this.m_obtn_cancel);
			this.Controls.Add(this.m_obtn_ok);
			this.Controls.Add(this.m_obtn_help);
			this.Controls.Add(this.m_ogrp_rr62850);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "SerialPortDlg";
			this.ShowInTaskbar = false;
			this.m_ogrp_rr62850.ResumeLayout(false);
			this.m_ogrp_setting.ResumeLayout(false);
			this.m_ogrp_address.ResumeLayout(false);
			this.m_ogrp_address.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
