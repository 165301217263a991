/*
 * Builds a fixed-size relay settings dialog from group boxes holding text boxes, combo boxes and
 * check boxes. The constructor runs InitializeComponent, which creates every control and suspends
 * layout. It then applies resources to each control, nests the children in their group boxes, adds
 * the groups and four buttons to the form, and resumes layout. Only OK and Cancel have Click
 * handlers attached. The form cannot be minimized or maximized and does not appear in the taskbar.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace AppResources
{
	/// <summary>
	/// Relay module settings dialog. The text, size and position of every control come from the
	/// resources found through this type, so renaming the class breaks that lookup.
	/// </summary>
	public class NSB100RelayDlg : System.Windows.Forms.Form
	{
		/// <summary>
		/// The help and security buttons get no Click handler in this class.
		/// </summary>
		private System.Windows.Forms.Button m_obtn_cancel;
		private System.Windows.Forms.Button m_obtn_ok;
		private System.Windows.Forms.Button m_obtn_help;
		private System.Windows.Forms.Button m_obtn_security;
		/// <summary>
		/// Nothing in this class assigns components, so Dispose's null check skips it and only
		/// base.Dispose does work.
		/// </summary>
		private System.ComponentModel.Container components = null;


		#region	Constructor and Destructor

		/// <summary>
		/// InitializeComponent must run first, because every control field stays null until it
		/// does.
		/// </summary>
		public NSB100RelayDlg()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// When disposing is false, the call comes from the finalizer, so managed objects such
			// as components are left alone.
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NSB100RelayDlg));
			this.m_obtn_cancel = new System.Windows.Forms.Button();
			this.m_obtn_ok = new System.Windows.Forms.Button();
			this.m_obtn_help = new System.Windows.Forms.Button();
			this.m_obtn_security = new System.Windows.Forms.Button();
			this.m_ogrp_rr20003 = new System.Windows.Forms.GroupBox();
			this.m_otxt_rr20003 = new System.Windows.Forms.TextBox();
			this.m_ogrp_Type = new System.Windows.Forms.GroupBox();
			this.m_ocmb_Type = new System.Windows.Forms.ComboBox();
			this.m_ogrp_Feedback = new System.Windows.Forms.GroupBox();
			this.m_otxti_rr20066 = new System.Windows.Forms.TextBox();
			this.m_olbl_rr20066 = new System.Windows.Forms.Label();
			this.m_ochk_rr20089 = new System.Windows.Forms.CheckBox();
			this.m_ochk_rr61802 = new System.Windows.Forms.CheckBox();
			this.m_ogrp_rr20015 = new System.Windows.Forms.GroupBox();
			this.m_ocmb_rr20015 = new System.Windows.Forms.ComboBox();
			this.m_ogrp_Address = new System.Windows.Forms.GroupBox();
			this.m_otxti_rr20012 = new System.Windows.Forms.TextBox();
			this.m_olbl_rr20012 = new System.Windows.Forms.Label();
			this.m_otxti_rr20005 = new System.Windows.Forms.TextBox();
			this.m_olbl_rr20005 = new System.Windows.Forms.Label();
			this.m_ogrp_Administrations = new System.Windows.Forms.GroupBox();
			this.m_ochk_rr61153 = new System.Windows.Forms.CheckBox();
			this.m_ochk_rr61152 = new System.Windows.Forms.CheckBox();
			this.m_ochk_rr61151 = new System.Windows.Forms.CheckBox();
			this.m_ochk_rr20077 = new System.Windows.Forms.CheckBox();
			this.m_ogrp_rr62551 = new System.Windows.Forms.GroupBox();
			this.m_ocmb_rr62551 = new System.Windows.Forms.ComboBox();
			this.m_ogrp_SupervisedGroupBox = new System.Windows.Forms.GroupBox();
			this.m_ogrp_rr20003.SuspendLayout();
			this.m_ogrp_Type.SuspendLayout();
			this.m_ogrp_Feedback.SuspendLayout();
			this.m_ogrp_rr20015.SuspendLayout();
			this.m_ogrp_Address.SuspendLayout();
			this.m_ogrp_Administrations.SuspendLayout();
			this.m_ogrp_rr62551.SuspendLayout();
			this.m_ogrp_SupervisedGroupBox.SuspendLayout();
			this.SuspendLayout();
			// 
			// m_obtn_cancel
			// 
			resources.ApplyResources(this.m_obtn_cancel, "m_obtn_cancel");
			this.m_obtn_cancel.Name = "m_obtn_cancel";
			this.m_obtn_cancel.Click += new System.EventHandler(this.m_obtn_cancel_Click);
			// 
			// m_obtn_ok
			// 
			resources.ApplyResources(this.m_obtn_ok, "m_obtn_ok");
			this.m_obtn_ok.Name = "m_obtn_ok";
			this.m_obtn_ok.Click += new System.EventHandler(this.m_obtn_ok_Click);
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
			// m_ogrp_Type
			// 
			this.m_ogrp_Type.Controls.Add(this.m_ocmb_Type);
			resources.ApplyResources(this.m_ogrp_Type, "m_ogrp_Type");
			this.m_ogrp_Type.Name = "m_ogrp_Type";
			this.m_ogrp_Type.TabStop = false;
			// 
			// m_ocmb_Type
			// 
			resources.ApplyResources(this.m_ocmb_Type, "m_ocmb_Type");
			this.m_ocmb_Type.Name = "m_ocmb_Type";
			// 
			// m_ogrp_Feedback
			// 
			this.m_ogrp_Feedback.Controls.Add(this.m_otxti_rr20066);
			this.m_ogrp_Feedback.Controls.Add(this.m_olbl_rr20066);
			this.m_ogrp_Feedback.Controls.Add(this.m_ochk_rr20089);
			resources.ApplyResources(this.m_ogrp_Feedback, "m_ogrp_Feedback");
			this.m_ogrp_Feedback.Name = "m_ogrp_Feedback";
			this.m_ogrp_Feedback.TabStop = false;
			// 
			// m_otxti_rr20066
			// 
			resources.ApplyResources(this.m_otxti_rr20066, "m_otxti_rr20066");
			this.m_otxti_rr20066.Name = "m_otxti_rr20066";
			// 
			// m_olbl_rr20066
			// 
			resources.ApplyResources(this.m_olbl_rr20066, "m_olbl_rr20066");
			this.m_olbl_rr20066.Name = "m_olbl_rr20066";
			// 
			// m_ochk_rr20089
			// 
			resources.ApplyResources(this.m_ochk_rr20089, "m_ochk_rr20089");
			this.m_ochk_rr20089.Name = "m_ochk_rr20089";
			// 
			// m_ochk_rr61802
			// 
			resources.ApplyResources(this.m_ochk_rr61802, "m_ochk_rr61802");
			this.m_ochk_rr61802.Name = "m_ochk_rr61802";

			// 
			// m_ogrp_rr20015
			// 
			this.m_ogrp_rr20015.Controls.Add(this.m_ocmb_rr20015);
			resources.ApplyResources(this.m_ogrp_rr20015, "m_ogrp_rr20015");
			this.m_ogrp_rr20015.Name = "m_ogrp_rr20015";
			this.m_ogrp_rr20015.TabStop = false;
			// 
			// m_ocmb_rr20015
			// 
			resources.ApplyResources(this.m_ocmb_rr20015, "m_ocmb_rr20015");
			this.m_ocmb_rr20015.Name = "m_ocmb_rr20015";
			this.m_ocmb_rr20015.Tag = "AlwaysSaveThisProperty";
			// 
			// m_ogrp_Address
			// 
			this.m_ogrp_Address.Controls.Add(this.m_otxti_rr20012);
			this.m_ogrp_Address.Controls.Add(this.m_olbl_rr20012);
			this.m_ogrp_Address.Controls.Add(this.m_otxti_rr20005);
			this.m_ogrp_Address.Controls.Add(this.m_olbl_rr20005);
			resources.ApplyResources(this.m_ogrp_Address, "m_ogrp_Address");
			this.m_ogrp_Address.Name = "m_ogrp_Address";
			this.m_ogrp_Address.TabStop = false;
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
			// m_ogrp_Administrations
			// 
			this.m_ogrp_Administrations.Controls.Add(this.m_ochk_rr61153);
			this.m_ogrp_Administrations.Controls.Add(this.m_ochk_rr61152);
			this.m_ogrp_Administrations.Controls.Add(this.m_ochk_rr61151);
			this.m_ogrp_Administrations.Controls.Add(this.m_ochk_rr20077);
			resources.ApplyResources(this.m_ogrp_Administrations, "m_ogrp_Administrations");
			this.m_ogrp_Administrations.Name = "m_ogrp_Administrations";
			this.m_ogrp_Administrations.TabStop = false;
			// 
			// m_ochk_rr61153
			// 
			resources.ApplyResources(this.m_ochk_rr61153, "m_ochk_rr61153");
			this.m_ochk_rr61153.Name = "m_ochk_rr61153";
			// 
			// m_ochk_rr61152
			// 
			resources.ApplyResources(this.m_ochk_rr61152, "m_ochk_rr61152");
			this.m_ochk_rr61152.Name = "m_ochk_rr61152";
			// 
			// m_ochk_rr61151
			// 
			resources.ApplyResources(this.m_ochk_rr61151, "m_ochk_rr61151");
			this.m_ochk_rr61151.Name = "m_ochk_rr61151";
			// 
			// m_ochk_rr20077
			// 
			resources.ApplyResources(this.m_ochk_rr20077, "m_ochk_rr20077");
			this.m_ochk_rr20077.Name = "m_ochk_rr20077";
			// 
			// m_ogrp_rr62551
			// 
			this.m_ogrp_rr62551.Controls.Add(this.m_ocmb_rr62551);
			resources.ApplyResources(this.m_ogrp_rr62551, "m_ogrp_rr62551");
			this.m_ogrp_rr62551.Name = "m_ogrp_rr62551";
			this.m_ogrp_rr62551.TabStop = false;
			// 
			// m_ocmb_rr62551
			// 
			resources.ApplyResources(this.m_ocmb_rr62551, "m_ocmb_rr62551");
			this.m_ocmb_rr62551.Name = "m_ocmb_rr62551";
			// 
			// m_ogrp_SupervisedGroupBox
			// 
			this.m_ogrp_SupervisedGroupBox.Controls.Add(this.m_ochk_rr61802);
			resources.ApplyResources(this.m_ogrp_SupervisedGroupBox, "m_ogrp_SupervisedGroupBox");
			this.m_ogrp_SupervisedGroupBox.Name = "m_ogrp_SupervisedGroupBox";
			this.m_ogrp_SupervisedGroupBox.TabStop = false;
			// 
			// NSB100RelayDlg
			// 
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this.m_ogrp_SupervisedGroupBox);
			this.Controls.Add(this.m_ogrp_rr62551);
			this.Controls.Add(this.m_ogrp_Administrations);
			this.Controls.Add(this.m_ogrp_rr20003);
			this.Controls.Add(this.m_ogrp_Type);
			this.Controls.Add(this.m_ogrp_Feedback);
			this.Controls.Add(this.m_ogrp_rr20015);
			this.Controls.Add(this.m_ogrp_Address);
			this.Controls.Add(this.m_obtn_security);
			this.Controls.Add(this.m_obtn_cancel);
			this.Controls.Add(this.m_obtn_ok);
			this.Controls.Add(this.m_obtn_help);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "NSB100RelayDlg";
			this.ShowInTaskbar = false;
			this.m_ogrp_rr20003.ResumeLayout(false);
			this.m_ogrp_rr20003.PerformLayout();
			this.m_ogrp_Type.ResumeLayout(false);
			this.m_ogrp_Feedback.ResumeLayout(false);
			this.m_ogrp_Feedback.PerformLayout();
			this.m_ogrp_rr20015.ResumeLayout(false);
			this.m_ogrp_Address.ResumeLayout(false);
			this.m_ogrp_Address.PerformLayout();
			this.m_ogrp_Administrations.ResumeLayout(false);
			this.m_ogrp_rr62551.ResumeLayout(false);
			this.m_ogrp_SupervisedGroupBox.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

        /// <summary>
        /// Each field name is also its resource key, so renaming a control means renaming its
        /// resource entries as well.
        /// </summary>
        private System.Windows.Forms.GroupBox m_ogrp_rr20003;
		private System.Windows.Forms.TextBox m_otxt_rr20003;
		private System.Windows.Forms.GroupBox m_ogrp_Feedback;
		private System.Windows.Forms.GroupBox m_ogrp_rr20015;
		private System.Windows.Forms.GroupBox m_ogrp_Address;
		private System.Windows.Forms.TextBox m_otxti_rr20005;
		private System.Windows.Forms.Label m_olbl_rr20005;
		private System.Windows.Forms.CheckBox m_ochk_rr20089;
		private System.Windows.Forms.Label m_olbl_rr20066;
		private System.Windows.Forms.GroupBox m_ogrp_Administrations;
		private System.Windows.Forms.CheckBox m_ochk_rr61153;
		private System.Windows.Forms.CheckBox m_ochk_rr61152;
		private System.Windows.Forms.CheckBox m_ochk_rr61151;
		private System.Windows.Forms.CheckBox m_ochk_rr20077;
		private System.Windows.Forms.GroupBox m_ogrp_rr62551;
		private System.Windows.Forms.ComboBox m_ocmb_rr62551;
		/// <summary>
		/// This text box shares the feedback group box with its label and the m_ochk_rr20089 check
		/// box.
		/// </summary>
		private System.Windows.Forms.TextBox m_otxti_rr20066;
		private System.Windows.Forms.GroupBox m_ogrp_Type;
		private System.Windows.Forms.ComboBox m_ocmb_Type;
		/// <summary>
		/// This check box sits in the supervised group box, not in the feedback group.
		/// </summary>
		private System.Windows.Forms.CheckBox m_ochk_rr61802;
		/// <summary>
		/// This text box and its label share the address group box with m_otxti_rr20005 and its
		/// label.
		/// </summary>
		private System.Windows.Forms.TextBox m_otxti_rr20012;
		private System.Windows.Forms.Label m_olbl_rr20012;
		private System.Windows.Forms.GroupBox m_ogrp_SupervisedGroupBox;
		/// <summary>
		/// This is the only control here that is given a Tag, which is set to the string
		/// AlwaysSaveThisProperty.
		/// </summary>
		private System.Windows.Forms.ComboBox m_ocmb_rr20015;
		
		/// <summary>
		/// InitializeComponent attaches this method to the OK button's Click event.
		/// </summary>
		private void m_obtn_ok_Click(object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// InitializeComponent attaches this method to the Cancel button's Click event.
		/// </summary>
		private void m_obtn_cancel_Click(object sender, System.EventArgs e)
		{
		}
		
	}
}
