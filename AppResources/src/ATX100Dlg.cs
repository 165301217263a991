/*
 * Builds a fixed-size dialog whose text boxes and check box each sit in their own group box, with
 * two labels and four buttons placed directly on the form. Captions, positions and sizes all come
 * from the form's resources. The constructor calls InitializeComponent, which creates every
 * control, applies its resources by name, nests it in its group and adds it to the form. It then
 * wires the Load event and the security button's Click. The dialog cannot be resized, minimized or
 * maximized, and it does not show in the taskbar.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
namespace AppResources
{
	/// <summary>
	/// Summary description for ATX100Dlg.
	/// </summary>
	public class ATX100Dlg : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button m_obtn_help;
		private System.Windows.Forms.Button m_obtn_ok;
		private System.Windows.Forms.Button m_obtn_cancel;
		/// <summary>
		/// This box is added to m_ogrp_rr20005 before that group's resources are applied, while the
		/// other groups get their resources first.
		/// </summary>
		private System.Windows.Forms.TextBox m_otxti_rr20005;
		private System.Windows.Forms.Button m_obtn_security;
		private System.Windows.Forms.TextBox m_otxt_rr20003;
				/// <summary>
				/// This is the only control inside m_ogrp_groupBoxActivation.
				/// </summary>
				private System.Windows.Forms.CheckBox m_ochk_rr20014;
				private System.Windows.Forms.TextBox m_otxt_rr20009;
				/// <summary>
				/// This value is for display only: the box is read-only and is skipped by the Tab
				/// key.
				/// </summary>
				private System.Windows.Forms.TextBox m_otxtr_rr20011;
				private System.Windows.Forms.GroupBox m_ogrp_rr20005;
		private System.Windows.Forms.GroupBox m_ogrp_rr20009;
		private System.Windows.Forms.GroupBox m_ogrp_rr20011;
				private System.Windows.Forms.GroupBox m_ogrp_groupBoxActivation;
				private System.Windows.Forms.GroupBox m_ogrp_rr20003;
		/// <summary>
		/// Both labels sit directly on the form, not inside a group box.
		/// </summary>
		private System.Windows.Forms.Label m_olbl_Serial;
		private System.Windows.Forms.Label m_olbl_SerialNumber;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		#region Constructor And Destructor
		/// <summary>
		/// Every control field stays null until InitializeComponent has run.
		/// </summary>
		public ATX100Dlg()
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
				// Nothing in InitializeComponent registers with components, so it stays null and
				// this check is needed.
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion

		#region Windows Form Designer generated code
		/// <summary>
		/// Captions, positions and sizes come from the form's resources, keyed by each control's
		/// name string. Renaming a control also means renaming its resource keys. Each group box is
		/// resumed and laid out before the form itself.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ATX100Dlg));
			this.m_otxti_rr20005 = new System.Windows.Forms.TextBox();
			this.m_obtn_help = new System.Windows.Forms.Button();
			this.m_obtn_ok = new System.Windows.Forms.Button();
			this.m_obtn_cancel = new System.Windows.Forms.Button();
			this.m_obtn_security = new System.Windows.Forms.Button();
			this.m_ogrp_rr20005 = new System.Windows.Forms.GroupBox();
			this.m_otxt_rr20003 = new System.Windows.Forms.TextBox();
			this.m_ogrp_groupBoxActivation = new System.Windows.Forms.GroupBox();
			this.m_ochk_rr20014 = new System.Windows.Forms.CheckBox();
			this.m_ogrp_rr20003 = new System.Windows.Forms.GroupBox();
			this.m_otxt_rr20009 = new System.Windows.Forms.TextBox();
			this.m_otxtr_rr20011 = new System.Windows.Forms.TextBox();
			this.m_ogrp_rr20009 = new System.Windows.Forms.GroupBox();
			this.m_ogrp_rr20011 = new System.Windows.Forms.GroupBox();
			this.m_olbl_Serial = new System.Windows.Forms.Label();
			this.m_olbl_SerialNumber = new System.Windows.Forms.Label();
			this.m_ogrp_rr20005.SuspendLayout();
			this.m_ogrp_groupBoxActivation.SuspendLayout();
			this.m_ogrp_rr20003.SuspendLayout();
			this.m_ogrp_rr20009.SuspendLayout();
			this.m_ogrp_rr20011.SuspendLayout();
			this.SuspendLayout();
			// 
			// m_otxti_rr20005
			// 
			resources.ApplyResources(this.m_otxti_rr20005, "m_otxti_rr20005");
			this.m_otxti_rr20005.Name = "m_otxti_rr20005";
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
			// m_obtn_security
			// 
			resources.ApplyResources(this.m_obtn_security, "m_obtn_security");
			this.m_obtn_security.Name = "m_obtn_security";
			this.m_obtn_security.Click += new System.EventHandler(this.m_obtn_security_Click);
			// 
			// m_ogrp_rr20005
			// 
			this.m_ogrp_rr20005.Controls.Add(this.m_otxti_rr20005);
			resources.ApplyResources(this.m_ogrp_rr20005, "m_ogrp_rr20005");
			this.m_ogrp_rr20005.Name = "m_ogrp_rr20005";
			this.m_ogrp_rr20005.TabStop = false;
			// 
			// m_otxt_rr20003
			// 
			resources.ApplyResources(this.m_otxt_rr20003, "m_otxt_rr20003");
			this.m_otxt_rr20003.Name = "m_otxt_rr20003";
			// 
			// m_ogrp_groupBoxActivation
			// 
			resources.ApplyResources(this.m_ogrp_groupBoxActivation, "m_ogrp_groupBoxActivation");
			this.m_ogrp_groupBoxActivation.Controls.Add(this.m_ochk_rr20014);
			this.m_ogrp_groupBoxActivation.Name = "m_ogrp_groupBoxActivation";
			this.m_ogrp_groupBoxActivation.TabStop = false;
			// 
			// m_ochk_rr20014
			// 
			resources.ApplyResources(this.m_ochk_rr20014, "m_ochk_rr20014");
			this.m_ochk_rr20014.Name = "m_ochk_rr20014";
			// 
			// m_ogrp_rr20003
			// 
			resources.ApplyResources(this.m_ogrp_rr20003, "m_ogrp_rr20003");
			this.m_ogrp_rr20003.Controls.Add(this.m_otxt_rr20003);
			this.m_ogrp_rr20003.Name = "m_ogrp_rr20003";
			this.m_ogrp_rr20003.TabStop = false;
			// 
			// m_otxt_rr20009
			// 
			resources.ApplyResources(this.m_otxt_rr20009, "m_otxt_rr20009");
			this.m_otxt_rr20009.Name = "m_otxt_rr20009";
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
			resources.ApplyResources(this.m_ogrp_rr20009, "m_ogrp_rr20009");
			this.m_ogrp_rr20009.Controls.Add(this.m_otxt_rr20009);
			this.m_ogrp_rr20009.Name = "m_ogrp_rr20009";
			this.m_ogrp_rr20009.TabStop = false;
			// 
			// m_ogrp_rr20011
			// 
			resources.ApplyResources(this.m_ogrp_rr20011, "m_ogrp_rr20011");
			this.m_ogrp_rr20011.Controls.Add(this.m_otxtr_rr20011);
			this.m_ogrp_rr20011.Name = "m_ogrp_rr20011";
			this.m_ogrp_rr20011.TabStop = false;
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
			// $this
			// 
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this.m_olbl_SerialNumber);
			this.Controls.Add(this.m_olbl_Serial);
			this.Controls.Add(this.m_obtn_ok);
			this.Controls.Add(this.m_ogrp_rr20011);
			this.Controls.Add(this.m_ogrp_rr20003);
			this.Controls.Add(this.m_ogrp_groupBoxActivation);
			this.Controls.Add(this.m_ogrp_rr20005);
			this.Controls.Add(this.m_obtn_cancel);
			this.Controls.Add(this.m_obtn_help);
			this.Controls.Add(this.m_ogrp_rr20009);
			this.Controls.Add(this.m_obtn_security);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ATX100Dlg";
			this.ShowInTaskbar = false;
			this.Load += new System.EventHandler(this.ATX100Dlg_Load);
			this.m_ogrp_rr20005.ResumeLayout(false);
			this.m_ogrp_rr20005.PerformLayout();
			this.m_ogrp_groupBoxActivation.ResumeLayout(false);
			this.m_ogrp_rr20003.ResumeLayout(false);
			this.m_ogrp_rr20003.PerformLayout();
			this.m_ogrp_rr20009.ResumeLayout(false);
			this.m_ogrp_rr20009.PerformLayout();
			this.m_ogrp_rr20011.ResumeLayout(false);
			this.m_ogrp_rr20011.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion
		#region SecurityServer - Event Handler - private routines		
		/// <summary>
		/// Runs when m_obtn_security is clicked, the only button here with a handler.
		/// </summary>
		private void m_obtn_security_Click(object sender, System.EventArgs e)
		{
		}
		#endregion

		/// <summary>
		/// Runs once, when the form is first loaded, after the constructor has built every control.
		/// </summary>
		private void ATX100Dlg_Load(object sender, System.EventArgs e)
		{
		
		}

	}
}
