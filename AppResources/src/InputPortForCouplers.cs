/*
 * Builds a Windows Forms dialog from four buttons, a group of two check boxes, a group of two
 * labelled text boxes, a group with a combo box and a group with one text box. InitializeComponent
 * creates each control and applies its text, size and position from the form's resources, keyed by
 * the control's name ("$this" for the form). It then nests the children in their group boxes and
 * adds the groups and buttons to the form. No event handlers or dialog results are set in this
 * code.
 */
#region Using Directives

using System.Windows.Forms;
using System.Resources;


#endregion

namespace AppResources
{
	/// <summary>
    /// This is the user defined COUPLER IMPUT port resource. Base on VA.42 COUPLER IMPUT port V2.3c.
	///</summary>
	public class InputPortForCouplers : System.Windows.Forms.Form
	{
        #region Window Component Variables

        /// <summary>
        /// The buttons are added straight to the form, not to a group box, so their resource
        /// positions are relative to the form's client area.
        /// </summary>
        private System.Windows.Forms.Button m_obtn_security;
        private System.Windows.Forms.Button m_obtn_cancel;
        private System.Windows.Forms.Button m_obtn_ok;
        private System.Windows.Forms.Button m_obtn_help;
        private System.Windows.Forms.GroupBox m_ogrp_allowed_administration;
        private System.Windows.Forms.CheckBox m_ochk_rr20079;
        private System.Windows.Forms.CheckBox m_ochk_rr20077;
        private System.Windows.Forms.GroupBox m_ogrp_Address;
        private System.Windows.Forms.TextBox m_otxti_rr20012;
        private System.Windows.Forms.Label m_olbl_rr20012;
        private System.Windows.Forms.TextBox m_otxti_rr20005;
        private System.Windows.Forms.Label m_olbl_rr20005;
        private System.Windows.Forms.GroupBox m_ogrp_rr20059;
        private System.Windows.Forms.ComboBox m_ocmb_rr20059;
        private System.Windows.Forms.GroupBox m_ogrp_rr20003;
        private System.Windows.Forms.TextBox m_otxt_rr20003;
        /// <summary>
        /// Nothing assigns this container in InitializeComponent, so it remains null for the life
        /// of the form.
        /// </summary>
        private System.ComponentModel.Container components;

        #endregion
		
		public InputPortForCouplers()
		{
			// Controls are null until this call; it builds them and applies their text and layout
			// from the form's resources.
			InitializeComponent();
		}

		#region " Window Form Designer generated code "
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			// Runs whether or not disposing is true, so the base form always releases its own
			// window resources.
			base.Dispose( disposing );
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() 
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InputPortForCouplers));
			this.m_obtn_security = new System.Windows.Forms.Button();
			this.m_obtn_cancel = new System.Windows.Forms.Button();
			this.m_obtn_ok = new System.Windows.Forms.Button();
			this.m_obtn_help = new System.Windows.Forms.Button();
			this.m_ogrp_allowed_administration = new System.Windows.Forms.GroupBox();
			this.m_ochk_rr20079 = new System.Windows.Forms.CheckBox();
			this.m_ochk_rr20077 = new System.Windows.Forms.CheckBox();
			this.m_ogrp_Address = new System.Windows.Forms.GroupBox();
			this.m_otxti_rr20012 = new System.Windows.Forms.TextBox();
			this.m_olbl_rr20012 = new System.Windows.Forms.Label();
			this.m_otxti_rr20005 = new System.Windows.Forms.TextBox();
			this.m_olbl_rr20005 = new System.Windows.Forms.Label();
			this.m_ogrp_rr20059 = new System.Windows.Forms.GroupBox();
			this.m_ocmb_rr20059 = new System.Windows.Forms.ComboBox();
			this.m_ogrp_rr20003 = new System.Windows.Forms.GroupBox();
			this.m_otxt_rr20003 = new System.Windows.Forms.TextBox();
			this.m_ogrp_allowed_administration.SuspendLayout();
			this.m_ogrp_Address.SuspendLayout();
			this.m_ogrp_rr20059.SuspendLayout();
			this.m_ogrp_rr20003.SuspendLayout();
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
			// m_ogrp_allowed_administration
			// 
			resources.ApplyResources(this.m_ogrp_allowed_administration, "m_ogrp_allowed_administration");
			this.m_ogrp_allowed_administration.Controls.Add(this.m_ochk_rr20079);
			this.m_ogrp_allowed_administration.Controls.Add(this.m_ochk_rr20077);
			this.m_ogrp_allowed_administration.Name = "m_ogrp_allowed_administration";
			this.m_ogrp_allowed_administration.TabStop = false;
			// 
			// m_ochk_rr20079
			// 
			resources.ApplyResources(this.m_ochk_rr20079, "m_ochk_rr20079");
			this.m_ochk_rr20079.Name = "m_ochk_rr20079";
			// 
			// m_ochk_rr20077
			// 
			resources.ApplyResources(this.m_ochk_rr20077, "m_ochk_rr20077");
			this.m_ochk_rr20077.Name = "m_ochk_rr20077";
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
			// m_ogrp_rr20059
			// 
			this.m_ogrp_rr20059.Controls.Add(this.m_ocmb_rr20059);
			resources.ApplyResources(this.m_ogrp_rr20059, "m_ogrp_rr20059");
			this.m_ogrp_rr20059.Name = "m_ogrp_rr20059";
			this.m_ogrp_rr20059.TabStop = false;
			// 
			// m_ocmb_rr20059
			// 
			resources.ApplyResources(this.m_ocmb_rr20059, "m_ocmb_rr20059");
			this.m_ocmb_rr20059.Name = "m_ocmb_rr20059";
			// 
			// m_ogrp_rr20003
			// 
			resources.ApplyResources(this.m_ogrp_rr20003, "m_ogrp_rr20003");
			this.m_ogrp_rr20003.Controls.Add(this.m_otxt_rr20003);
			this.m_ogrp_rr20003.Name = "m_ogrp_rr20003";
			this.m_ogrp_rr20003.TabStop = false;
			// 
			// m_otxt_rr20003
			// 
			resources.ApplyResources(this.m_otxt_rr20003, "m_otxt_rr20003");
			this.m_otxt_rr20003.Name = "m_otxt_rr20003";
			// 
			// InputPortForCouplers
			// 
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this.m_ogrp_rr20003);
			this.Controls.Add(this.m_ogrp_rr20059);
			this.Controls.Add(this.m_obtn_security);
			this.Controls.Add(this.m_obtn_cancel);
			this.Controls.Add(this.m_obtn_ok);
			this.Controls.Add(this.m_obtn_help);
			this.Controls.Add(this.m_ogrp_allowed_administration);
			this.Controls.Add(this.m_ogrp_Address);
			this.Name = "InputPortForCouplers";
			this.m_ogrp_allowed_administration.ResumeLayout(false);
			this.m_ogrp_Address.ResumeLayout(false);
			this.m_ogrp_Address.PerformLayout();
			this.m_ogrp_rr20059.ResumeLayout(false);
			this.m_ogrp_rr20003.ResumeLayout(false);
			this.m_ogrp_rr20003.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
