/*
 * Builds a fixed-size dialog of two group boxes and four buttons, with each control's text, size
 * and position taken from the class's resource file. InitializeComponent creates the controls,
 * suspends layout, applies the resources keyed by each field name, nests controls into their
 * groups and the form, then resumes layout; renaming a field without its resource keys loses those
 * settings.
 */
namespace AppResources {
	using System.Resources;

	/// <summary>	
	///	Summary description for Protocol4A.
	/// </summary>
	public class Protocol4A : System.Windows.Forms.Form {
		/// <summary>
		/// Group holding the two combo box and label pairs numbered 20074 and 20073.
		/// </summary>
		private System.Windows.Forms.GroupBox   m_ogrp_PortProperties;
        private System.Windows.Forms.ComboBox m_ocmb_rr20074;
        private System.Windows.Forms.Label m_olbl_rr20074;
        private System.Windows.Forms.ComboBox m_ocmb_rr20073;
        private System.Windows.Forms.Label m_olbl_rr20073;
        private System.Windows.Forms.Button m_obtn_cancel;
		private System.Windows.Forms.Button m_obtn_security;
		private System.Windows.Forms.Button m_obtn_help;
		private System.Windows.Forms.Button m_obtn_ok;
        /// <summary>
        /// Group holding the seven text boxes, the check box and the seven labels declared below;
        /// the four buttons above sit on the form itself.
        /// </summary>
        private System.Windows.Forms.GroupBox m_ogrp_rr89059;
        private System.Windows.Forms.Label m_olbl_rr89061;
        private System.Windows.Forms.Label m_olbl_rr89062;
        private System.Windows.Forms.Label m_olbl_rr89063;
        private System.Windows.Forms.Label m_olbl_rr89064;
        private System.Windows.Forms.Label m_olbl_rr89065;
        private System.Windows.Forms.Label m_olbl_rr89066;
        private System.Windows.Forms.Label m_olbl_rr89067;
        private System.Windows.Forms.TextBox m_otxti_rr60862;
        private System.Windows.Forms.TextBox m_otxti_rr60861;
        private System.Windows.Forms.TextBox m_otxti_rr60860;
        private System.Windows.Forms.TextBox m_otxti_rr60859;
        private System.Windows.Forms.TextBox m_otxti_rr60858;
        private System.Windows.Forms.TextBox m_otxti_rr60857;
        private System.Windows.Forms.TextBox m_otxti_rr60856;
        private System.Windows.Forms.CheckBox m_ochk_rr60863;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Constructor
		/// </summary>
		public Protocol4A() {
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing ) {
			// Only the container is released here; base.Dispose disposes every child control,
			// including the grouped ones, so the fields need no separate cleanup.
			if( disposing ) {
				if(components != null) {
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
			System.ComponentModel.ComponentResourceManager  resources = new System.ComponentModel.ComponentResourceManager (typeof (Protocol4A));

			this.m_ogrp_PortProperties = new System.Windows.Forms.GroupBox();
            this.m_ocmb_rr20074 = new System.Windows.Forms.ComboBox();
            this.m_olbl_rr20074 = new System.Windows.Forms.Label();
            this.m_ocmb_rr20073 = new System.Windows.Forms.ComboBox();
            this.m_olbl_rr20073 = new System.Windows.Forms.Label();
            this.m_obtn_cancel = new System.Windows.Forms.Button();
            this.m_obtn_security = new System.Windows.Forms.Button();
            this.m_obtn_help = new System.Windows.Forms.Button();
            this.m_obtn_ok = new System.Windows.Forms.Button();
            this.m_ogrp_rr89059 = new System.Windows.Forms.GroupBox();
            this.m_otxti_rr60862 = new System.Windows.Forms.TextBox();
            this.m_otxti_rr60861 = new System.Windows.Forms.TextBox();
            this.m_otxti_rr60860 = new System.Windows.Forms.TextBox();
            this.m_otxti_rr60859 = new System.Windows.Forms.TextBox();
            this.m_otxti_rr60858 = new System.Windows.Forms.TextBox();
            this.m_otxti_rr60857 = new System.Windows.Forms.TextBox();
            this.m_otxti_rr60856 = new System.Windows.Forms.TextBox();
            this.m_ochk_rr60863 = new System.Windows.Forms.CheckBox();
            this.m_olbl_rr89067 = new System.Windows.Forms.Label();
            this.m_olbl_rr89066 = new System.Windows.Forms.Label();
            this.m_olbl_rr89065 = new System.Windows.Forms.Label();
            this.m_olbl_rr89064 = new System.Windows.Forms.Label();
            this.m_olbl_rr89063 = new System.Windows.Forms.Label();
            this.m_olbl_rr89062 = new System.Windows.Forms.Label();
            this.m_olbl_rr89061 = new System.Windows.Forms.Label();
            this.m_ogrp_PortProperties.SuspendLayout();
            this.m_ogrp_rr89059.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_ogrp_PortProperties
            // 
            resources.ApplyResources(this.m_ogrp_PortProperties, "m_ogrp_PortProperties");
            this.m_ogrp_PortProperties.Controls.Add(this.m_ocmb_rr20074);
            this.m_ogrp_PortProperties.Controls.Add(this.m_olbl_rr20074);
            this.m_ogrp_PortProperties.Controls.Add(this.m_ocmb_rr20073);
            this.m_ogrp_PortProperties.Controls.Add(this.m_olbl_rr20073);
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
            // m_ogrp_rr89059
            // 
            resources.ApplyResources(this.m_ogrp_rr89059, "m_ogrp_rr89059");
            this.m_ogrp_rr89059.Controls.Add(this.m_otxti_rr60862);
            this.m_ogrp_rr89059.Controls.Add(this.m_otxti_rr60861);
            this.m_ogrp_rr89059.Controls.Add(this.m_otxti_rr60860);
            this.m_ogrp_rr89059.Controls.Add(this.m_otxti_rr60859);
            this.m_ogrp_rr89059.Controls.Add(this.m_otxti_rr60858);
            this.m_ogrp_rr89059.Controls.Add(this.m_otxti_rr60857);
            this.m_ogrp_rr89059.Controls.Add(this.m_otxti_rr60856);
            this.m_ogrp_rr89059.Controls.Add(this.m_ochk_rr60863);
            this.m_ogrp_rr89059.Controls.Add(this.m_olbl_rr89067);
            this.m_ogrp_rr89059.Controls.Add(this.m_olbl_rr89066);
            this.m_ogrp_rr89059.Controls.Add(this.m_olbl_rr89065);
            this.m_ogrp_rr89059.Controls.Add(this.m_olbl_rr89064);
            this.m_ogrp_rr89059.Controls.Add(this.m_olbl_rr89063);
            this.m_ogrp_rr89059.Controls.Add(this.m_olbl_rr89062);
            this.m_ogrp_rr89059.Controls.Add(this.m_olbl_rr89061);
            this.m_ogrp_rr89059.Name = "m_ogrp_rr89059";
            this.m_ogrp_rr89059.TabStop = false;
            // 
            // m_otxti_rr60862
            // 
            resources.ApplyResources(this.m_otxti_rr60862, "m_otxti_rr60862");
            this.m_otxti_rr60862.Name = "m_otxti_rr60862";
            // 
            // m_otxti_rr60861
            // 
            resources.ApplyResources(this.m_otxti_rr60861, "m_otxti_rr60861");
            this.m_otxti_rr60861.Name = "m_otxti_rr60861";
            // 
            // m_otxti_rr60860
            // 
            resources.ApplyResources(this.m_otxti_rr60860, "m_otxti_rr60860");
            this.m_otxti_rr60860.Name = "m_otxti_rr60860";
            // 
            // m_otxti_rr60859
            // 
            resources.ApplyResources(this.m_otxti_rr60859, "m_otxti_rr60859");
            this.m_otxti_rr60859.Name = "m_otxti_rr60859";
            // 
            // m_otxti_rr60858
            // 
            resources.ApplyResources(this.m_otxti_rr60858, "m_otxti_rr60858");
            this.m_otxti_rr60858.Name = "m_otxti_rr60858";
            // 
            // m_otxti_rr60857
            // 
            resources.ApplyResources(this.m_otxti_rr60857, "m_otxti_rr60857");
            this.m_otxti_rr60857.Name = "m_otxti_rr60857";
            // 
            // m_otxti_rr60856
            // 
            resources.ApplyResources(this.m_otxti_rr60856, "m_otxti_rr60856");
            this.m_otxti_rr60856.Name = "m_otxti_rr60856";
            // 
            // m_ochk_rr60863
            // 
            resources.ApplyResources(this.m_ochk_rr60863, "m_ochk_rr60863");
            this.m_ochk_rr60863.Name = "m_ochk_rr60863";
            // 
            // m_olbl_rr89067
            // 
            resources.ApplyResources(this.m_olbl_rr89067, "m_olbl_rr89067");
            this.m_olbl_rr89067.Name = "m_olbl_rr89067";
            // 
            // m_olbl_rr89066
            // 
            resources.ApplyResources(this.m_olbl_rr89066, "m_olbl_rr89066");
            this.m_olbl_rr89066.Name = "m_olbl_rr89066";
            // 
            // m_olbl_rr89065
            // 
            resources.ApplyResources(this.m_olbl_rr89065, "m_olbl_rr89065");
            this.m_olbl_rr89065.Name = "m_olbl_rr89065";
            // 
            // m_olbl_rr89064
            // 
            resources.ApplyResources(this.m_olbl_rr89064, "m_olbl_rr89064");
            this.m_olbl_rr89064.Name = "m_olbl_rr89064";
            // 
            // m_olbl_rr89063
            // 
            resources.ApplyResources(this.m_olbl_rr89063, "m_olbl_rr89063");
            this.m_olbl_rr89063.Name = "m_olbl_rr89063";
            // 
            // m_olbl_rr89062
            // 
            resources.ApplyResources(this.m_olbl_rr89062, "m_olbl_rr89062");
            this.m_olbl_rr89062.Name = "m_olbl_rr89062";
            // 
            // m_olbl_rr89061
            // 
            resources.ApplyResources(this.m_olbl_rr89061, "m_olbl_rr89061");
            this.m_olbl_rr89061.Name = "m_olbl_rr89061";
            // 
            // Protocol4A
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.m_ogrp_rr89059);
            this.Controls.Add(this.m_ogrp_PortProperties);
            this.Controls.Add(this.m_obtn_cancel);
            this.Controls.Add(this.m_obtn_security);
            this.Controls.Add(this.m_obtn_help);
            this.Controls.Add(this.m_obtn_ok);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Protocol4A";
            this.m_ogrp_PortProperties.ResumeLayout(false);
            this.m_ogrp_rr89059.ResumeLayout(false);
            this.m_ogrp_rr89059.PerformLayout();
            this.ResumeLayout(false);

		}
		#endregion
	}
}
