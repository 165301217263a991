/*
 * Builds a Windows Forms dialog whose controls are nested group boxes holding combo boxes, check
 * boxes, radio buttons, text boxes and labels, plus four buttons placed directly on the form. The
 * constructor creates the whole control tree at once, and each control takes its properties from
 * the form's resources by key.
 */
namespace AppResources
{
    using System.ComponentModel;
    using System.Resources;
    using System.Windows.Forms;

    /// <summary>
    /// Dialog for one relay module. All texts, sizes and positions come from the localized
    /// resources, not from code.
    /// </summary>
    public class Relay_RLE : Form
    {
        // Fields
        private ComboBox m_ocmb_rr20015;
        private ComboBox m_ocmb_rr62551;
        /// <summary>
        /// Like m_ocmb_rr20015, this box and the next one are tagged "AlwaysSaveThisProperty" in
        /// InitializeComponent, while m_ocmb_rr62551 and m_ocmb_Type get no tag.
        /// </summary>
        private ComboBox m_ocmb_rr69170;
        private ComboBox m_ocmb_rr69174;
        private ComboBox m_ocmb_Type;
        private CheckBox m_ochk_rr20077;
        private CheckBox m_ochk_rr20079;
        private CheckBox m_ochk_rr20086;
        private CheckBox m_ochk_rr20087;
        private Button m_obtn_cancel;
        private Button m_obtn_help;
        private Button m_obtn_ok;
        private Button m_obtn_security;
        private GroupBox m_ogrp_Address;
        private GroupBox m_ogrp_AllowedAdmin;
        private GroupBox m_ogrp_Feedback;
        private GroupBox m_ogrp_FeedbackLine2;
        private GroupBox m_ogrp_rr20003;
        private GroupBox m_ogrp_rr20010;
        private GroupBox m_ogrp_rr20015;
        private GroupBox m_ogrp_rr62551;
        private GroupBox m_ogrp_rr69170;
        private GroupBox m_ogrp_rr69171;
        private GroupBox m_ogrp_rr69174;
        private GroupBox m_ogrp_rr69175;
        private Label m_olbl_rr20005;
        private Label m_olbl_rr20012;
        private Label m_olbl_Seconds;
        private Label m_olbl_Seconds2;
        /// <summary>
        /// Radio buttons are mutually exclusive per parent, so rr69178 and rr69172 (in
        /// m_ogrp_Feedback) form one choice, and rr69179 and rr69173 (in m_ogrp_FeedbackLine2) form
        /// a separate one.
        /// </summary>
        private RadioButton m_orad_rr69172;
        private RadioButton m_orad_rr69173;
        private RadioButton m_orad_rr69178;
        private RadioButton m_orad_rr69179;
        private TextBox m_otxt_rr20003;
        private TextBox m_otxti_FeedbackDelay2;
        private TextBox m_otxti_rr20005;
        private TextBox m_otxti_rr20012;
        private TextBox m_otxti_rr20066;
        private IContainer components;

        // Methods
        public Relay_RLE()
        {
            // Every control field stays null until this call, so nothing may touch the controls
            // before it.
            this.InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            // Managed members are disposed only when disposing is true, because on the finalizer
            // path (false) they may already be finalized.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            // Runs even when not disposing, so the base form always releases its own handles.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Each ApplyResources key equals the control's field name, so renaming a control also
        /// needs its resource entries renamed. Otherwise it loses its text and layout. Layout stays
        /// suspended until every resource is applied, so the form lays out only once at the end.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(Relay_RLE));
            this.m_ogrp_rr20015 = new GroupBox();
            this.m_ocmb_rr20015 = new ComboBox();
            this.m_ogrp_Address = new GroupBox();
            this.m_otxti_rr20012 = new TextBox();
            this.m_olbl_rr20012 = new Label();
            this.m_otxti_rr20005 = new TextBox();
            this.m_olbl_rr20005 = new Label();
            this.m_ogrp_AllowedAdmin = new GroupBox();
            this.m_ochk_rr20086 = new CheckBox();
            this.m_ochk_rr20087 = new CheckBox();
            this.m_ochk_rr20079 = new CheckBox();
            this.m_ochk_rr20077 = new CheckBox();
            this.m_ogrp_rr20003 = new GroupBox();
            this.m_otxt_rr20003 = new TextBox();
            this.m_ogrp_rr62551 = new GroupBox();
            this.m_ocmb_rr62551 = new ComboBox();
            this.m_ogrp_rr20010 = new GroupBox();
            this.m_ocmb_Type = new ComboBox();
            this.m_obtn_ok = new Button();
            this.m_obtn_security = new Button();
            this.m_obtn_cancel = new Button();
            this.m_obtn_help = new Button();
            this.m_ogrp_Feedback = new GroupBox();
            this.m_orad_rr69178 = new RadioButton();
            this.m_orad_rr69172 = new RadioButton();
            this.m_ogrp_rr69170 = new GroupBox();
            this.m_ocmb_rr69170 = new ComboBox();
            this.m_ogrp_rr69171 = new GroupBox();
            this.m_otxti_rr20066 = new TextBox();
            this.m_olbl_Seconds = new Label();
            this.m_ogrp_FeedbackLine2 = new GroupBox();
            this.m_orad_rr69179 = new RadioButton();
            this.m_orad_rr69173 = new RadioButton();
            this.m_ogrp_rr69174 = new GroupBox();
            this.m_ocmb_rr69174 = new ComboBox();
            this.m_ogrp_rr69175 = new GroupBox();
            this.m_otxti_FeedbackDelay2 = new TextBox();
            this.m_olbl_Seconds2 = new Label();
            this.m_ogrp_rr20015.SuspendLayout();
            this.m_ogrp_Address.SuspendLayout();
            this.m_ogrp_AllowedAdmin.SuspendLayout();
            this.m_ogrp_rr20003.SuspendLayout();
            this.m_ogrp_rr62551.SuspendLayout();
            this.m_ogrp_rr20010.SuspendLayout();
            this.m_ogrp_Feedback.SuspendLayout();
            this.m_ogrp_rr69170.SuspendLayout();
            this.m_ogrp_rr69171.SuspendLayout();
            this.m_ogrp_FeedbackLine2.SuspendLayout();
            this.m_ogrp_rr69174.SuspendLayout();
            this.m_ogrp_rr69175.SuspendLayout();
            base.SuspendLayout();
            resources.ApplyResources(this.m_ogrp_rr20015, "m_ogrp_rr20015");
            this.m_ogrp_rr20015.Controls.Add(this.m_ocmb_rr20015);
            this.m_ogrp_rr20015.Name = "m_ogrp_rr20015";
            this.m_ogrp_rr20015.TabStop = false;
            resources.ApplyResources(this.m_ocmb_rr20015, "m_ocmb_rr20015");
            this.m_ocmb_rr20015.Name = "m_ocmb_rr20015";
            this.m_ocmb_rr20015.Tag = "AlwaysSaveThisProperty";
            this.m_ogrp_Address.Controls.Add(this.m_otxti_rr20012);
            this.m_ogrp_Address.Controls.Add(this.m_olbl_rr20012);
            this.m_ogrp_Address.Controls.Add(this.m_otxti_rr20005);
            this.m_ogrp_Address.Controls.Add(this.m_olbl_rr20005);
            resources.ApplyResources(this.m_ogrp_Address, "m_ogrp_Address");
            this.m_ogrp_Address.Name = "m_ogrp_Address";
            this.m_ogrp_Address.TabStop = false;
            resources.ApplyResources(this.m_otxti_rr20012, "m_otxti_rr20012");
            this.m_otxti_rr20012.Name = "m_otxti_rr20012";
            resources.ApplyResources(this.m_olbl_rr20012, "m_olbl_rr20012");
            this.m_olbl_rr20012.Name = "m_olbl_rr20012";
            resources.ApplyResources(this.m_otxti_rr20005, "m_otxti_rr20005");
            this.m_otxti_rr20005.Name = "m_otxti_rr20005";
            resources.ApplyResources(this.m_olbl_rr20005, "m_olbl_rr20005");
            this.m_olbl_rr20005.Name = "m_olbl_rr20005";
            resources.ApplyResources(this.m_ogrp_AllowedAdmin, "m_ogrp_AllowedAdmin");
            this.m_ogrp_AllowedAdmin.Controls.Add(this.m_ochk_rr20086);
            this.m_ogrp_AllowedAdmin.Controls.Add(this.m_ochk_rr20087);
            this.m_ogrp_AllowedAdmin.Controls.Add(this.m_ochk_rr20079);
            this.m_ogrp_AllowedAdmin.Controls.Add(this.m_ochk_rr20077);
            this.m_ogrp_AllowedAdmin.Name = "m_ogrp_AllowedAdmin";
            this.m_ogrp_AllowedAdmin.TabStop = false;
            resources.ApplyResources(this.m_ochk_rr20086, "m_ochk_rr20086");
            this.m_ochk_rr20086.Name = "m_ochk_rr20086";
            resources.ApplyResources(this.m_ochk_rr20087, "m_ochk_rr20087");
            this.m_ochk_rr20087.Name = "m_ochk_rr20087";
            resources.ApplyResources(this.m_ochk_rr20079, "m_ochk_rr20079");
            this.m_ochk_rr20079.Name = "m_ochk_rr20079";
            resources.ApplyResources(this.m_ochk_rr20077, "m_ochk_rr20077");
            this.m_ochk_rr20077.Name = "m_ochk_rr20077";
            resources.ApplyResources(this.m_ogrp_rr20003, "m_ogrp_rr20003");
            this.m_ogrp_rr20003.Controls.Add(this.m_otxt_rr20003);
            this.m_ogrp_rr20003.Name = "m_ogrp_rr20003";
            this.m_ogrp_rr20003.TabStop = false;
            resources.ApplyResources(this.m_otxt_rr20003, "m_otxt_rr20003");
            this.m_otxt_rr20003.Name = "m_otxt_rr20003";
            resources.ApplyResources(this.m_ogrp_rr62551, "m_ogrp_rr62551");
            this.m_ogrp_rr62551.Controls.Add(this.m_ocmb_rr62551);
            this.m_ogrp_rr62551.Name = "m_ogrp_rr62551";
            this.m_ogrp_rr62551.TabStop = false;
            resources.ApplyResources(this.m_ocmb_rr62551, "m_ocmb_rr62551");
            this.m_ocmb_rr62551.Name = "m_ocmb_rr62551";
            this.m_ogrp_rr20010.Controls.Add(this.m_ocmb_Type);
            resources.ApplyResources(this.m_ogrp_rr20010, "m_ogrp_rr20010");
            this.m_ogrp_rr20010.Name = "m_ogrp_rr20010";
            this.m_ogrp_rr20010.TabStop = false;
            resources.ApplyResources(this.m_ocmb_Type, "m_ocmb_Type");
            this.m_ocmb_Type.Name = "m_ocmb_Type";
            resources.ApplyResources(this.m_obtn_ok, "m_obtn_ok");
            this.m_obtn_ok.Name = "m_obtn_ok";
            resources.ApplyResources(this.m_obtn_security, "m_obtn_security");
            this.m_obtn_security.Name = "m_obtn_security";
            resources.ApplyResources(this.m_obtn_cancel, "m_obtn_cancel");
            this.m_obtn_cancel.Name = "m_obtn_cancel";
            resources.ApplyResources(this.m_obtn_help, "m_obtn_help");
            this.m_obtn_help.Name = "m_obtn_help";
            this.m_ogrp_Feedback.Controls.Add(this.m_orad_rr69178);
            this.m_ogrp_Feedback.Controls.Add(this.m_orad_rr69172);
            this.m_ogrp_Feedback.Controls.Add(this.m_ogrp_rr69170);
            this.m_ogrp_Feedback.Controls.Add(this.m_ogrp_rr69171);
            resources.ApplyResources(this.m_ogrp_Feedback, "m_ogrp_Feedback");
            this.m_ogrp_Feedback.Name = "m_ogrp_Feedback";
            this.m_ogrp_Feedback.TabStop = false;
            resources.ApplyResources(this.m_orad_rr69178, "m_orad_rr69178");
            this.m_orad_rr69178.Name = "m_orad_rr69178";
            resources.ApplyResources(this.m_orad_rr69172, "m_orad_rr69172");
            this.m_orad_rr69172.Name = "m_orad_rr69172";
            this.m_ogrp_rr69170.Controls.Add(this.m_ocmb_rr69170);
            resources.ApplyResources(this.m_ogrp_rr69170, "m_ogrp_rr69170");
            this.m_ogrp_rr69170.Name = "m_ogrp_rr69170";
            this.m_ogrp_rr69170.TabStop = false;
            resources.ApplyResources(this.m_ocmb_rr69170, "m_ocmb_rr69170");
            this.m_ocmb_rr69170.Name = "m_ocmb_rr69170";
            this.m_ocmb_rr69170.Tag = "AlwaysSaveThisProperty";
            this.m_ogrp_rr69171.Controls.Add(this.m_otxti_rr20066);
            this.m_ogrp_rr69171.Controls.Add(this.m_olbl_Seconds);
            resources.ApplyResources(this.m_ogrp_rr69171, "m_ogrp_rr69171");
            this.m_ogrp_rr69171.Name = "m_ogrp_rr69171";
            this.m_ogrp_rr69171.TabStop = false;
            resources.ApplyResources(this.m_otxti_rr20066, "m_otxti_rr20066");
            this.m_otxti_rr20066.Name = "m_otxti_rr20066";
            resources.ApplyResources(this.m_olbl_Seconds, "m_olbl_Seconds");
            this.m_olbl_Seconds.Name = "m_olbl_Seconds";
            resources.ApplyResources(this.m_ogrp_FeedbackLine2, "m_ogrp_FeedbackLine2");
            this.m_ogrp_FeedbackLine2.Controls.Add(this.m_orad_rr69179);
            this.m_ogrp_FeedbackLine2.Controls.Add(this.m_orad_rr69173);
            this.m_ogrp_FeedbackLine2.Controls.Add(this.m_ogrp_rr69174);
            this.m_ogrp_FeedbackLine2.Controls.Add(this.m_ogrp_rr69175);
            this.m_ogrp_FeedbackLine2.Name = "m_ogrp_FeedbackLine2";
            this.m_ogrp_FeedbackLine2.TabStop = false;
            resources.ApplyResources(this.m_orad_rr69179, "m_orad_rr69179");
            this.m_orad_rr69179.Name = "m_orad_rr69179";
            resources.ApplyResources(this.m_orad_rr69173, "m_orad_rr69173");
            this.m_orad_rr69173.Name = "m_orad_rr69173";
            resources.ApplyResources(this.m_ogrp_rr69174, "m_ogrp_rr69174");
            this.m_ogrp_rr69174.Controls.Add(this.m_ocmb_rr69174);
            this.m_ogrp_rr69174.Name = "m_ogrp_rr69174";
            this.m_ogrp_rr69174.TabStop = false;
            resources.ApplyResources(this.m_ocmb_rr69174, "m_ocmb_rr69174");
            this.m_ocmb_rr69174.Name = "m_ocmb_rr69174";
            this.m_ocmb_rr69174.Tag = "AlwaysSaveThisProperty";
            this.m_ogrp_rr69175.Controls.Add(this.m_otxti_FeedbackDelay2);
            this.m_ogrp_rr69175.Controls.Add(this.m_olbl_Seconds2);
            resources.ApplyResources(this.m_ogrp_rr69175, "m_ogrp_rr69175");
            this.m_ogrp_rr69175.Name = "m_ogrp_rr69175";
            this.m_ogrp_rr69175.TabStop = false;
            resources.ApplyResources(this.m_otxti_FeedbackDelay2, "m_otxti_FeedbackDelay2");
            this.m_otxti_FeedbackDelay2.Name = "m_otxti_FeedbackDelay2";
            resources.ApplyResources(this.m_olbl_Seconds2, "m_olbl_Seconds2");
            this.m_olbl_Seconds2.Name = "m_olbl_Seconds2";
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.m_ogrp_FeedbackLine2);
            this.Controls.Add(this.m_ogrp_rr20015);
            this.Controls.Add(this.m_ogrp_Address);
            this.Controls.Add(this.m_ogrp_AllowedAdmin);
            this.Controls.Add(this.m_ogrp_rr20003);
            this.Controls.Add(this.m_ogrp_rr62551);
            this.Controls.Add(this.m_ogrp_rr20010);
            this.Controls.Add(this.m_obtn_ok);
            this.Controls.Add(this.m_obtn_security);
            this.Controls.Add(this.m_obtn_cancel);
            this.Controls.Add(this.m_obtn_help);
            this.Controls.Add(this.m_ogrp_Feedback);
            this.Name = "Relay_RLE";
            this.m_ogrp_rr20015.ResumeLayout(false);
            this.m_ogrp_Address.ResumeLayout(false);
            this.m_ogrp_Address.PerformLayout();
            this.m_ogrp_AllowedAdmin.ResumeLayout(false);
            this.m_ogrp_rr20003.ResumeLayout(false);
            this.m_ogrp_rr20003.PerformLayout();
            this.m_ogrp_rr62551.ResumeLayout(false);
            this.m_ogrp_rr20010.ResumeLayout(false);
            this.m_ogrp_Feedback.ResumeLayout(false);
            this.m_ogrp_rr69170.ResumeLayout(false);
            this.m_ogrp_rr69171.ResumeLayout(false);
            this.m_ogrp_rr69171.PerformLayout();
            this.m_ogrp_FeedbackLine2.ResumeLayout(false);
            this.m_ogrp_rr69174.ResumeLayout(false);
            this.m_ogrp_rr69175.ResumeLayout(false);
            this.m_ogrp_rr69175.PerformLayout();
            base.ResumeLayout(false);
        }
    }
}
