/*
 * Builds a fixed-border dialog that is kept out of the taskbar and has no minimize or maximize
 * box. It places four buttons beside a main group box. That box nests four group boxes, which hold
 * a text box, a combo box, two labeled text boxes and two check boxes. Text, sizes and positions
 * come from the form's resources, looked up by each control's name and by "$this" for the form,
 * and no event handlers are attached.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace AppResources
{
    public class Unlockapp : System.Windows.Forms.Form
    {
        #region Fields (18)

        private System.Windows.Forms.Button m_obtn_cancel;
        private System.Windows.Forms.Button m_obtn_ok;
        private System.Windows.Forms.Button m_obtn_help;
        private System.Windows.Forms.Button m_obtn_security;
        private System.Windows.Forms.TextBox m_otxt_rr20003;
        private System.Windows.Forms.GroupBox m_ogrp_rr20059;
        private System.Windows.Forms.GroupBox m_ogrp_Address;
        private System.Windows.Forms.TextBox m_otxti_rr20005;
        private System.Windows.Forms.TextBox m_otxti_rr20012;
        private System.Windows.Forms.Label m_olbl_rr20005;
        private System.Windows.Forms.Label m_olbl_rr20012;
        private System.Windows.Forms.GroupBox m_ogrp_Administrations;
        private System.Windows.Forms.CheckBox m_ochk_rr20077;
        private System.Windows.Forms.CheckBox m_ochk_rr20079;
        private System.Windows.Forms.GroupBox m_ogrp_MainGroupBox;
        private System.Windows.Forms.ComboBox m_ocmb_rr20059;
        private System.Windows.Forms.GroupBox m_ogrp_rr20003;
        /// <summary>
        /// InitializeComponent never assigns this, so the null check in Dispose keeps disposal from
        /// throwing.
        /// </summary>
        private System.ComponentModel.Container components;

        #endregion Fields

        #region Constructors (1)

        public Unlockapp()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        #endregion Constructors

        #region Methods (2)

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Every control is created before layout is suspended, then configured and parented, and
        /// layout resumes from the inner group boxes outward once all children are in place.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Unlockapp));
            this.m_obtn_cancel = new System.Windows.Forms.Button();
            this.m_obtn_ok = new System.Windows.Forms.Button();
            this.m_obtn_help = new System.Windows.Forms.Button();
            this.m_obtn_security = new System.Windows.Forms.Button();
            this.m_ogrp_rr20003 = new System.Windows.Forms.GroupBox();
            this.m_otxt_rr20003 = new System.Windows.Forms.TextBox();
            this.m_ogrp_rr20059 = new System.Windows.Forms.GroupBox();
            this.m_ocmb_rr20059 = new System.Windows.Forms.ComboBox();
            this.m_ogrp_Address = new System.Windows.Forms.GroupBox();
            this.m_otxti_rr20005 = new System.Windows.Forms.TextBox();
            this.m_otxti_rr20012 = new System.Windows.Forms.TextBox();
            this.m_olbl_rr20005 = new System.Windows.Forms.Label();
            this.m_olbl_rr20012 = new System.Windows.Forms.Label();
            this.m_ogrp_Administrations = new System.Windows.Forms.GroupBox();
            this.m_ochk_rr20079 = new System.Windows.Forms.CheckBox();
            this.m_ochk_rr20077 = new System.Windows.Forms.CheckBox();
            this.m_ogrp_MainGroupBox = new System.Windows.Forms.GroupBox();
            this.m_ogrp_rr20003.SuspendLayout();
            this.m_ogrp_rr20059.SuspendLayout();
            this.m_ogrp_Address.SuspendLayout();
            this.m_ogrp_Administrations.SuspendLayout();
            this.m_ogrp_MainGroupBox.SuspendLayout();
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
            // m_ogrp_rr20059
            // 
            resources.ApplyResources(this.m_ogrp_rr20059, "m_ogrp_rr20059");
            this.m_ogrp_rr20059.Controls.Add(this.m_ocmb_rr20059);
            this.m_ogrp_rr20059.Name = "m_ogrp_rr20059";
            this.m_ogrp_rr20059.TabStop = false;
            // 
            // m_ocmb_rr20059
            // 
            resources.ApplyResources(this.m_ocmb_rr20059, "m_ocmb_rr20059");
            this.m_ocmb_rr20059.Name = "m_ocmb_rr20059";
            // 
            // m_ogrp_Address
            // 
            this.m_ogrp_Address.Controls.Add(this.m_otxti_rr20005);
            this.m_ogrp_Address.Controls.Add(this.m_otxti_rr20012);
            this.m_ogrp_Address.Controls.Add(this.m_olbl_rr20005);
            this.m_ogrp_Address.Controls.Add(this.m_olbl_rr20012);
            resources.ApplyResources(this.m_ogrp_Address, "m_ogrp_Address");
            this.m_ogrp_Address.Name = "m_ogrp_Address";
            this.m_ogrp_Address.TabStop = false;
            // 
            // m_otxti_rr20005
            // 
            resources.ApplyResources(this.m_otxti_rr20005, "m_otxti_rr20005");
            this.m_otxti_rr20005.Name = "m_otxti_rr20005";
            // 
            // m_otxti_rr20012
            // 
            resources.ApplyResources(this.m_otxti_rr20012, "m_otxti_rr20012");
            this.m_otxti_rr20012.Name = "m_otxti_rr20012";
            // 
            // m_olbl_rr20005
            // 
            resources.ApplyResources(this.m_olbl_rr20005, "m_olbl_rr20005");
            this.m_olbl_rr20005.Name = "m_olbl_rr20005";
            // 
            // m_olbl_rr20012
            // 
            resources.ApplyResources(this.m_olbl_rr20012, "m_olbl_rr20012");
            this.m_olbl_rr20012.Name = "m_olbl_rr20012";
            // 
            // m_ogrp_Administrations
            // 
            this.m_ogrp_Administrations.Controls.Add(this.m_ochk_rr20079);
            this.m_ogrp_Administrations.Controls.Add(this.m_ochk_rr20077);
            resources.ApplyResources(this.m_ogrp_Administrations, "m_ogrp_Administrations");
            this.m_ogrp_Administrations.Name = "m_ogrp_Administrations";
            this.m_ogrp_Administrations.TabStop = false;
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
            // m_ogrp_MainGroupBox
            // 
            resources.ApplyResources(this.m_ogrp_MainGroupBox, "m_ogrp_MainGroupBox");
            this.m_ogrp_MainGroupBox.Controls.Add(this.m_ogrp_Address);
            this.m_ogrp_MainGroupBox.Controls.Add(this.m_ogrp_rr20059);
            this.m_ogrp_MainGroupBox.Controls.Add(this.m_ogrp_rr20003);
            this.m_ogrp_MainGroupBox.Controls.Add(this.m_ogrp_Administrations);
            this.m_ogrp_MainGroupBox.Name = "m_ogrp_MainGroupBox";
            this.m_ogrp_MainGroupBox.TabStop = false;
            // 
            // Unlockapp
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.m_ogrp_MainGroupBox);
            this.Controls.Add(this.m_obtn_security);
            this.Controls.Add(this.m_obtn_ok);
            this.Controls.Add(this.m_obtn_help);
            this.Controls.Add(this.m_obtn_cancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Unlockapp";
            this.ShowInTaskbar = false;
            this.m_ogrp_rr20003.ResumeLayout(false);
            this.m_ogrp_rr20003.PerformLayout();
            this.m_ogrp_rr20059.ResumeLayout(false);
            this.m_ogrp_Address.ResumeLayout(false);
            this.m_ogrp_Address.PerformLayout();
            this.m_ogrp_Administrations.ResumeLayout(false);
            this.m_ogrp_MainGroupBox.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion Methods
    }
}
