namespace AppResources
{
    /// <summary>
    /// Form designer class for the dialog with all properties of the input interface.
    /// </summary>
    public class InputInterfaceDialog : System.Windows.Forms.Form
    {
        #region Private Objects
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox m_ogrp_Alarm_verification;
        private System.Windows.Forms.Label m_olbl_seconds;
        private System.Windows.Forms.TextBox m_otxti_rr62461;
        private System.Windows.Forms.Label m_olbl_rr62461;
        private System.Windows.Forms.CheckBox m_ochk_rr62460;
        private System.Windows.Forms.GroupBox m_ogrp_resetaction;
        private System.Windows.Forms.TextBox m_otxti_rr62471;
        private System.Windows.Forms.Label m_olbl_rr62471;
        private System.Windows.Forms.Button m_obtn_PickOne;
        private System.Windows.Forms.Label m_olbl_rr62466;
        private System.Windows.Forms.TextBox m_otxtr_rr62466;
        private System.Windows.Forms.Button m_obtn_Clear;
        private System.Windows.Forms.GroupBox m_ogrp_dependencies;
        private System.Windows.Forms.TextBox m_otxti_rr62459;
        private System.Windows.Forms.CheckBox m_ochk_AndZoning;
        private System.Windows.Forms.CheckBox m_ochk_rr62458;
        private System.Windows.Forms.CheckBox m_ochk_rr20094;
        private System.Windows.Forms.GroupBox m_ogrp_input;
        private System.Windows.Forms.ComboBox m_ocmb_rr30166;
        private System.Windows.Forms.ComboBox m_ocmb_rr30167;
        private System.Windows.Forms.CheckBox m_ochk_rr30170;
        private System.Windows.Forms.GroupBox m_ogrp_rr20003;
        private System.Windows.Forms.TextBox m_otxt_rr20003;
        private System.Windows.Forms.GroupBox m_ogrp_rr20059;
        private System.Windows.Forms.ComboBox m_ocmb_rr20059;
        private System.Windows.Forms.Button m_obtn_cancel;
        private System.Windows.Forms.Button m_obtn_ok;
        private System.Windows.Forms.Button m_obtn_help;
        private System.Windows.Forms.GroupBox m_ogrp_Address;
        private System.Windows.Forms.TextBox m_otxti_rr20012;
        private System.Windows.Forms.Label m_olbl_rr20012;
        private System.Windows.Forms.TextBox m_otxti_rr20005;
        private System.Windows.Forms.Label m_olbl_rr20005;
        private System.Windows.Forms.GroupBox m_ogrp_allowed_administration;
        private System.Windows.Forms.CheckBox m_ochk_rr20079;
        private System.Windows.Forms.CheckBox m_ochk_rr20077;
        private System.Windows.Forms.Label m_olbl_ConnectionDiagram;
        private System.Windows.Forms.Label m_olbl_rr30167;
        private System.Windows.Forms.Label m_olbl_rr30166;
        private System.Windows.Forms.PictureBox m_oPictureBox_ConnectionDiagram;
        private System.Windows.Forms.Label m_olbl_reset_time_seconds;
        #endregion
        
        /// <summary>
        /// Public constructor, initializes the form components
        /// </summary>
        public InputInterfaceDialog()
        {
            InitializeComponent();            
        }

        /// <summary>
        /// Closes the form and disposes all of the initialized components.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        
        /// <summary>
        /// Initializes the components of the form
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InputInterfaceDialog));
            this.m_ogrp_resetaction = new System.Windows.Forms.GroupBox();
            this.m_olbl_reset_time_seconds = new System.Windows.Forms.Label();
            this.m_otxti_rr62471 = new System.Windows.Forms.TextBox();
            this.m_olbl_rr62471 = new System.Windows.Forms.Label();
            this.m_obtn_PickOne = new System.Windows.Forms.Button();
            this.m_olbl_rr62466 = new System.Windows.Forms.Label();
            this.m_otxtr_rr62466 = new System.Windows.Forms.TextBox();
            this.m_obtn_Clear = new System.Windows.Forms.Button();
            this.m_ogrp_dependencies = new System.Windows.Forms.GroupBox();
            this.m_otxti_rr62459 = new System.Windows.Forms.TextBox();
            this.m_ochk_AndZoning = new System.Windows.Forms.CheckBox();
            this.m_ochk_rr62458 = new System.Windows.Forms.CheckBox();
            this.m_ochk_rr20094 = new System.Windows.Forms.CheckBox();
            this.m_ogrp_input = new System.Windows.Forms.GroupBox();
            this.m_olbl_ConnectionDiagram = new System.Windows.Forms.Label();
            this.m_olbl_rr30167 = new System.Windows.Forms.Label();
            this.m_olbl_rr30166 = new System.Windows.Forms.Label();
            this.m_ocmb_rr30166 = new System.Windows.Forms.ComboBox();
            this.m_ocmb_rr30167 = new System.Windows.Forms.ComboBox();
            this.m_oPictureBox_ConnectionDiagram = new System.Windows.Forms.PictureBox();
            this.m_ochk_rr30170 = new System.Windows.Forms.CheckBox();
            this.m_ogrp_rr20003 = new System.Windows.Forms.GroupBox();
            this.m_otxt_rr20003 = new System.Windows.Forms.TextBox();
            this.m_ogrp_rr20059 = new System.Windows.Forms.GroupBox();
            this.m_ocmb_rr20059 = new System.Windows.Forms.ComboBox();
            this.m_obtn_cancel = new System.Windows.Forms.Button();
            this.m_obtn_ok = new System.Windows.Forms.Button();
            this.m_obtn_help = new System.Windows.Forms.Button();
            this.m_ogrp_Address = new System.Windows.Forms.GroupBox();
            this.m_otxti_rr20012 = new System.Windows.Forms.TextBox();
            this.m_olbl_rr20012 = new System.Windows.Forms.Label();
            this.m_otxti_rr20005 = new System.Windows.Forms.TextBox();
            this.m_olbl_rr20005 = new System.Windows.Forms.Label();
            this.m_ogrp_allowed_administration = new System.Windows.Forms.GroupBox();
            this.m_ochk_rr20079 = new System.Windows.Forms.CheckBox();
            this.m_ochk_rr20077 = new System.Windows.Forms.CheckBox();
            this.m_ogrp_Alarm_verification = new System.Windows.Forms.GroupBox();
            this.m_olbl_seconds = new System.Windows.Forms.Label();
            this.m_otxti_rr62461 = new System.Windows.Forms.TextBox();
            this.m_olbl_rr62461 = new System.Windows.Forms.Label();
            this.m_ochk_rr62460 = new System.Windows.Forms.CheckBox();
            this.m_ogrp_resetaction.SuspendLayout();
            this.m_ogrp_dependencies.SuspendLayout();
            this.m_ogrp_input.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_oPictureBox_ConnectionDiagram)).BeginInit();
            this.m_ogrp_rr20003.SuspendLayout();
            this.m_ogrp_rr20059.SuspendLayout();
            this.m_ogrp_Address.SuspendLayout();
            this.m_ogrp_allowed_administration.SuspendLayout();
            this.m_ogrp_Alarm_verification.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_ogrp_resetaction
            // 
            resources.ApplyResources(this.m_ogrp_resetaction, "m_ogrp_resetaction");
            this.m_ogrp_resetaction.Controls.Add(this.m_olbl_reset_time_seconds);
            this.m_ogrp_resetaction.Controls.Add(this.m_otxti_rr62471);
            this.m_ogrp_resetaction.Controls.Add(this.m_olbl_rr62471);
            this.m_ogrp_resetaction.Controls.Add(this.m_obtn_PickOne);
            this.m_ogrp_resetaction.Controls.Add(this.m_olbl_rr62466);
            this.m_ogrp_resetaction.Controls.Add(this.m_otxtr_rr62466);
            this.m_ogrp_resetaction.Controls.Add(this.m_obtn_Clear);
            this.m_ogrp_resetaction.Name = "m_ogrp_resetaction";
            this.m_ogrp_resetaction.TabStop = false;
            // 
            // m_olbl_reset_time_seconds
            // 
            resources.ApplyResources(this.m_olbl_reset_time_seconds, "m_olbl_reset_time_seconds");
            this.m_olbl_reset_time_seconds.Name = "m_olbl_reset_time_seconds";
            // 
            // m_otxti_rr62471
            // 
            resources.ApplyResources(this.m_otxti_rr62471, "m_otxti_rr62471");
            this.m_otxti_rr62471.Name = "m_otxti_rr62471";
            // 
            // m_olbl_rr62471
            // 
            resources.ApplyResources(this.m_olbl_rr62471, "m_olbl_rr62471");
            this.m_olbl_rr62471.Name = "m_olbl_rr62471";
            // 
            // m_obtn_PickOne
            // 
            resources.ApplyResources(this.m_obtn_PickOne, "m_obtn_PickOne");
            this.m_obtn_PickOne.Name = "m_obtn_PickOne";
            // 
            // m_olbl_rr62466
            // 
            resources.ApplyResources(this.m_olbl_rr62466, "m_olbl_rr62466");
            this.m_olbl_rr62466.Name = "m_olbl_rr62466";
            // 
            // m_otxtr_rr62466
            // 
            resources.ApplyResources(this.m_otxtr_rr62466, "m_otxtr_rr62466");
            this.m_otxtr_rr62466.Name = "m_otxtr_rr62466";
            this.m_otxtr_rr62466.TabStop = false;
            // 
            // m_obtn_Clear
            // 
            resources.ApplyResources(this.m_obtn_Clear, "m_obtn_Clear");
            this.m_obtn_Clear.Name = "m_obtn_Clear";
            // 
            // m_ogrp_dependencies
            // 
            resources.ApplyResources(this.m_ogrp_dependencies, "m_ogrp_dependencies");
            this.m_ogrp_dependencies.Controls.Add(this.m_otxti_rr62459);
            this.m_ogrp_dependencies.Controls.Add(this.m_ochk_AndZoning);
            this.m_ogrp_dependencies.Controls.Add(this.m_ochk_rr62458);
            this.m_ogrp_dependencies.Controls.Add(this.m_ochk_rr20094);
            this.m_ogrp_dependencies.Name = "m_ogrp_dependencies";
            this.m_ogrp_dependencies.TabStop = false;
            // 
            // m_otxti_rr62459
            // 
            resources.ApplyResources(this.m_otxti_rr62459, "m_otxti_rr62459");
            this.m_otxti_rr62459.Name = "m_otxti_rr62459";
            // 
            // m_ochk_AndZoning
            // 
            resources.ApplyResources(this.m_ochk_AndZoning, "m_ochk_AndZoning");
            this.m_ochk_AndZoning.Name = "m_ochk_AndZoning";
            // 
            // m_ochk_rr62458
            // 
            resources.ApplyResources(this.m_ochk_rr62458, "m_ochk_rr62458");
            this.m_ochk_rr62458.Name = "m_ochk_rr62458";
            // 
            // m_ochk_rr20094
            // 
            resources.ApplyResources(this.m_ochk_rr20094, "m_ochk_rr20094");
            this.m_ochk_rr20094.Name = "m_ochk_rr20094";
            // 
            // m_ogrp_input
            // 
            resources.ApplyResources(this.m_ogrp_input, "m_ogrp_input");
            this.m_ogrp_input.Controls.Add(this.m_olbl_ConnectionDiagram);
            this.m_ogrp_input.Controls.Add(this.m_olbl_rr30167);
            this.m_ogrp_input.Controls.Add(this.m_olbl_rr30166);
            this.m_ogrp_input.Controls.Add(this.m_ocmb_rr30166);
            this.m_ogrp_input.Controls.Add(this.m_ocmb_rr30167);
            this.m_ogrp_input.Controls.Add(this.m_oPictureBox_ConnectionDiagram);
            this.m_ogrp_input.Controls.Add(this.m_ochk_rr30170);
            this.m_ogrp_input.Name = "m_ogrp_input";
            this.m_ogrp_input.TabStop = false;
            // 
            // m_olbl_ConnectionDiagram
            // 
            resources.ApplyResources(this.m_olbl_ConnectionDiagram, "m_olbl_ConnectionDiagram");
            this.m_olbl_ConnectionDiagram.Name = "m_olbl_ConnectionDiagram";
            // 
            // m_olbl_rr30167
            // 
            resources.ApplyResources(this.m_olbl_rr30167, "m_olbl_rr30167");
            this.m_olbl_rr30167.Name = "m_olbl_rr30167";
            // 
            // m_olbl_rr30166
            // 
            resources.ApplyResources(this.m_olbl_rr30166, "m_olbl_rr30166");
            this.m_olbl_rr30166.Name = "m_olbl_rr30166";
            // 
            // m_ocmb_rr30166
            // 
            resources.ApplyResources(this.m_ocmb_rr30166, "m_ocmb_rr30166");
            this.m_ocmb_rr30166.Name = "m_ocmb_rr30166";
            // 
            // m_ocmb_rr30167
            // 
            resources.ApplyResources(this.m_ocmb_rr30167, "m_ocmb_rr30167");
            this.m_ocmb_rr30167.Name = "m_ocmb_rr30167";
            // 
            // m_oPictureBox_ConnectionDiagram
            // 
            resources.ApplyResources(this.m_oPictureBox_ConnectionDiagram, "m_oPictureBox_ConnectionDiagram");
            this.m_oPictureBox_ConnectionDiagram.Name = "m_oPictureBox_ConnectionDiagram";
            this.m_oPictureBox_ConnectionDiagram.TabStop = false;
            // 
            // m_ochk_rr30170
            // 
            resources.ApplyResources(this.m_ochk_rr30170, "m_ochk_rr30170");
            this.m_ochk_rr30170.Name = "m_ochk_rr30170";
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
            // m_ogrp_allowed_administration
            // 
            this.m_ogrp_allowed_administration.Controls.Add(this.m_ochk_rr20079);
            this.m_ogrp_allowed_administration.Controls.Add(this.m_ochk_rr20077);
            resources.ApplyResources(this.m_ogrp_allowed_administration, "m_ogrp_allowed_administration");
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
            // m_ogrp_Alarm_verification
            // 
            this.m_ogrp_Alarm_verification.Controls.Add(this.m_olbl_seconds);
            this.m_ogrp_Alarm_verification.Controls.Add(this.m_otxti_rr62461);
            this.m_ogrp_Alarm_verification.Controls.Add(this.m_olbl_rr62461);
            this.m_ogrp_Alarm_verification.Controls.Add(this.m_ochk_rr62460);
            resources.ApplyResources(this.m_ogrp_Alarm_verification, "m_ogrp_Alarm_verification");
            this.m_ogrp_Alarm_verification.Name = "m_ogrp_Alarm_verification";
            this.m_ogrp_Alarm_verification.TabStop = false;
            // 
            // m_olbl_seconds
            // 
            resources.ApplyResources(this.m_olbl_seconds, "m_olbl_seconds");
            this.m_olbl_seconds.Name = "m_olbl_seconds";
            // 
            // m_otxti_rr62461
            // 
            resources.ApplyResources(this.m_otxti_rr62461, "m_otxti_rr62461");
            this.m_otxti_rr62461.Name = "m_otxti_rr62461";
            // 
            // m_olbl_rr62461
            // 
            resources.ApplyResources(this.m_olbl_rr62461, "m_olbl_rr62461");
            this.m_olbl_rr62461.Name = "m_olbl_rr62461";
            this.m_olbl_rr62461.Tag = "";
            // 
            // m_ochk_rr62460
            // 
            resources.ApplyResources(this.m_ochk_rr62460, "m_ochk_rr62460");
            this.m_ochk_rr62460.Name = "m_ochk_rr62460";
            // 
            // InputInterfaceDialog
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.m_ogrp_Alarm_verification);
            this.Controls.Add(this.m_ogrp_resetaction);
            this.Controls.Add(this.m_ogrp_dependencies);
            this.Controls.Add(this.m_ogrp_input);
            this.Controls.Add(this.m_ogrp_rr20003);
            this.Controls.Add(this.m_ogrp_rr20059);
            this.Controls.Add(this.m_obtn_cancel);
            this.Controls.Add(this.m_obtn_ok);
            this.Controls.Add(this.m_obtn_help);
            this.Controls.Add(this.m_ogrp_Address);
            this.Controls.Add(this.m_ogrp_allowed_administration);
            this.Name = "InputInterfaceDialog";
            this.m_ogrp_resetaction.ResumeLayout(false);
            this.m_ogrp_resetaction.PerformLayout();
            this.m_ogrp_dependencies.ResumeLayout(false);
            this.m_ogrp_dependencies.PerformLayout();
            this.m_ogrp_input.ResumeLayout(false);
            this.m_ogrp_input.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_oPictureBox_ConnectionDiagram)).EndInit();
            this.m_ogrp_rr20003.ResumeLayout(false);
            this.m_ogrp_rr20003.PerformLayout();
            this.m_ogrp_rr20059.ResumeLayout(false);
            this.m_ogrp_Address.ResumeLayout(false);
            this.m_ogrp_Address.PerformLayout();
            this.m_ogrp_allowed_administration.ResumeLayout(false);
            this.m_ogrp_Alarm_verification.ResumeLayout(false);
            this.m_ogrp_Alarm_verification.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
