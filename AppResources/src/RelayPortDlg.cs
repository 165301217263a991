/*
 * Builds a fixed-size dialog with no taskbar entry, made of four buttons and six group boxes that
 * hold a text box, three combo boxes, two labelled text boxes and four check boxes. The text, size
 * and position of every control come from the form's resource file, looked up by the control's
 * name string. Renaming a control therefore also means renaming its resource keys.
 */
using System.ComponentModel;
using System.Windows.Forms;


// ==============================================================================
namespace AppResources
{
    public class RelayPortDlg : Form
    {
        private Button         m_obtn_cancel;
        private Button         m_obtn_ok;
        private Button         m_obtn_help;
        private Button         m_obtn_security;
        private GroupBox       m_ogrp_rr20003;
        private TextBox        m_otxt_rr20003;
        private GroupBox       m_ogrp_rr20015;
        private ComboBox       m_ocmb_rr20015;
        private GroupBox       m_ogrp_address;
        private TextBox        m_otxti_rr20012;
        private Label          m_olbl_rr20012;
        private TextBox        m_otxti_rr20005;
        private Label          m_olbl_rr20005;
        private GroupBox       m_ogrp_AllowedAdmin;
        private CheckBox       m_ochk_rr20086;
        private CheckBox       m_ochk_rr20087;
        private CheckBox       m_ochk_rr20079;
        private CheckBox       m_ochk_rr20077;
        private GroupBox       m_ogrp_rr62551;
        private ComboBox       m_ocmb_rr62551;
        private GroupBox       m_ogrp_rr20010;
        private ComboBox       m_ocmb_rr20010;

        /// <summary>
        /// Never assigned by InitializeComponent, so it stays null and Dispose skips it.
        /// </summary>
        private Container components = null;


        // ----------------------------------------------------------------------
        public RelayPortDlg()
        {
            // Every control field is null until this call creates and nests the controls.
            InitializeComponent();
        }


        // ----------------------------------------------------------------------
        protected override void Dispose(bool disposing)
        {
            // Components are released only on an explicit Dispose (disposing true), never from the
            // finalizer path.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        // ----------------------------------------------------------------------
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RelayPortDlg));
            this.m_obtn_cancel = new System.Windows.Forms.Button();
            this.m_obtn_ok = new System.Windows.Forms.Button();
            this.m_obtn_help = new System.Windows.Forms.Button();
            this.m_obtn_security = new System.Windows.Forms.Button();
            this.m_ogrp_rr20003 = new System.Windows.Forms.GroupBox();
            this.m_otxt_rr20003 = new System.Windows.Forms.TextBox();
            this.m_ogrp_rr20015 = new System.Windows.Forms.GroupBox();
            this.m_ocmb_rr20015 = new System.Windows.Forms.ComboBox();
            this.m_ogrp_address = new System.Windows.Forms.GroupBox();
            this.m_otxti_rr20012 = new System.Windows.Forms.TextBox();
            this.m_olbl_rr20012 = new System.Windows.Forms.Label();
            this.m_otxti_rr20005 = new System.Windows.Forms.TextBox();
            this.m_olbl_rr20005 = new System.Windows.Forms.Label();
            this.m_ogrp_AllowedAdmin = new System.Windows.Forms.GroupBox();
            this.m_ochk_rr20086 = new System.Windows.Forms.CheckBox();
            this.m_ochk_rr20087 = new System.Windows.Forms.CheckBox();
            this.m_ochk_rr20079 = new System.Windows.Forms.CheckBox();
            this.m_ochk_rr20077 = new System.Windows.Forms.CheckBox();
            this.m_ogrp_rr62551 = new System.Windows.Forms.GroupBox();
            this.m_ocmb_rr62551 = new System.Windows.Forms.ComboBox();
            this.m_ogrp_rr20010 = new System.Windows.Forms.GroupBox();
            this.m_ocmb_rr20010 = new System.Windows.Forms.ComboBox();
            this.m_ogrp_rr20003.SuspendLayout();
            this.m_ogrp_rr20015.SuspendLayout();
            this.m_ogrp_address.SuspendLayout();
            this.m_ogrp_AllowedAdmin.SuspendLayout();
            this.m_ogrp_rr62551.SuspendLayout();
            this.m_ogrp_rr20010.SuspendLayout();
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
            // m_ogrp_rr20015
            // 
            resources.ApplyResources(this.m_ogrp_rr20015, "m_ogrp_rr20015");
            this.m_ogrp_rr20015.Controls.Add(this.m_ocmb_rr20015);
            this.m_ogrp_rr20015.Name = "m_ogrp_rr20015";
            this.m_ogrp_rr20015.TabStop = false;
            // 
            // m_ocmb_rr20015
            // 
            resources.ApplyResources(this.m_ocmb_rr20015, "m_ocmb_rr20015");
            this.m_ocmb_rr20015.Name = "m_ocmb_rr20015";
            // 
            // m_ogrp_address
            // 
            this.m_ogrp_address.Controls.Add(this.m_otxti_rr20012);
            this.m_ogrp_address.Controls.Add(this.m_olbl_rr20012);
            this.m_ogrp_address.Controls.Add(this.m_otxti_rr20005);
            this.m_ogrp_address.Controls.Add(this.m_olbl_rr20005);
            resources.ApplyResources(this.m_ogrp_address, "m_ogrp_address");
            this.m_ogrp_address.Name = "m_ogrp_address";
            this.m_ogrp_address.TabStop = false;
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
            // m_ogrp_AllowedAdmin
            // 
            resources.ApplyResources(this.m_ogrp_AllowedAdmin, "m_ogrp_AllowedAdmin");
            this.m_ogrp_AllowedAdmin.Controls.Add(this.m_ochk_rr20086);
            this.m_ogrp_AllowedAdmin.Controls.Add(this.m_ochk_rr20087);
            this.m_ogrp_AllowedAdmin.Controls.Add(this.m_ochk_rr20079);
            this.m_ogrp_AllowedAdmin.Controls.Add(this.m_ochk_rr20077);
            this.m_ogrp_AllowedAdmin.Name = "m_ogrp_AllowedAdmin";
            this.m_ogrp_AllowedAdmin.TabStop = false;
            // 
            // m_ochk_rr20086
            // 
            resources.ApplyResources(this.m_ochk_rr20086, "m_ochk_rr20086");
            this.m_ochk_rr20086.Name = "m_ochk_rr20086";
            // 
            // m_ochk_rr20087
            // 
            resources.ApplyResources(this.m_ochk_rr20087, "m_ochk_rr20087");
            this.m_ochk_rr20087.Name = "m_ochk_rr20087";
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
            // m_ogrp_rr62551
            // 
            resources.ApplyResources(this.m_ogrp_rr62551, "m_ogrp_rr62551");
            this.m_ogrp_rr62551.Controls.Add(this.m_ocmb_rr62551);
            this.m_ogrp_rr62551.Name = "m_ogrp_rr62551";
            this.m_ogrp_rr62551.TabStop = false;
            // 
            // m_ocmb_rr62551
            // 
            resources.ApplyResources(this.m_ocmb_rr62551, "m_ocmb_rr62551");
            this.m_ocmb_rr62551.Name = "m_ocmb_rr62551";
            // 
            // m_ogrp_rr20010
            // 
            this.m_ogrp_rr20010.Controls.Add(this.m_ocmb_rr20010);
            resources.ApplyResources(this.m_ogrp_rr20010, "m_ogrp_rr20010");
            this.m_ogrp_rr20010.Name = "m_ogrp_rr20010";
            this.m_ogrp_rr20010.TabStop = false;
            // 
            // m_ocmb_rr20010
            // 
            resources.ApplyResources(this.m_ocmb_rr20010, "m_ocmb_rr20010");
            this.m_ocmb_rr20010.Name = "m_ocmb_rr20010";
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.m_ogrp_AllowedAdmin);
            this.Controls.Add(this.m_ogrp_rr62551);
            this.Controls.Add(this.m_ogrp_rr20010);
            this.Controls.Add(this.m_ogrp_rr20015);
            this.Controls.Add(this.m_ogrp_address);
            this.Controls.Add(this.m_ogrp_rr20003);
            this.Controls.Add(this.m_obtn_security);
            this.Controls.Add(this.m_obtn_cancel);
            this.Controls.Add(this.m_obtn_ok);
            this.Controls.Add(this.m_obtn_help);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "RelayPortDlg";
            this.ShowInTaskbar = false;
            this.m_ogrp_rr20003.ResumeLayout(false);
            this.m_ogrp_rr20003.PerformLayout();
            this.m_ogrp_rr20015.ResumeLayout(false);
            this.m_ogrp_address.ResumeLayout(false);
            this.m_ogrp_address.PerformLayout();
            this.m_ogrp_AllowedAdmin.ResumeLayout(false);
            this.m_ogrp_rr62551.ResumeLayout(false);
            this.m_ogrp_rr20010.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
