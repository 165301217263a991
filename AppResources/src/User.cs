/*
 * Builds a fixed-border dialog with four buttons and a main group box. The group box holds three
 * labeled inputs (two text boxes and a combo box), plus a further label and a button. Text and
 * layout come from the form's resources, keyed by each control's name and by "$this" for the form,
 * and the security button's Click is the one event the form subscribes to.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace AppResources
{
    public class User : System.Windows.Forms.Form
    {
        #region Fields (14)

        private System.Windows.Forms.Button m_obtn_security;
        private System.Windows.Forms.Button m_obtn_ok;
        private System.Windows.Forms.Button m_obtn_help;
        private System.Windows.Forms.Button m_obtn_cancel;
        private System.Windows.Forms.GroupBox m_ogrp_MainGroupBox;
        private System.Windows.Forms.Label m_olbl_rr69403;
        private System.Windows.Forms.TextBox m_otxti_rr69403;
        private System.Windows.Forms.Label m_olbl_rr69404;
        private System.Windows.Forms.ComboBox m_ocmb_rr69404;
        private System.Windows.Forms.Label m_olbl_rr20003;
        private System.Windows.Forms.TextBox m_otxt_rr20003;
        private System.Windows.Forms.Label m_olbl_PasswordLength;
        private System.Windows.Forms.Button m_obtn_ChangePassword;
        private System.ComponentModel.Container components;

        #endregion Fields

        #region Constructors (1)

        public User()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        #endregion Constructors

        #region Methods (3)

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
        /// The main group box gets PerformLayout after ResumeLayout(false) because its eight
        /// children were added while its layout was suspended.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(User));
            this.m_obtn_security = new System.Windows.Forms.Button();
            this.m_obtn_ok = new System.Windows.Forms.Button();
            this.m_obtn_help = new System.Windows.Forms.Button();
            this.m_obtn_cancel = new System.Windows.Forms.Button();
            this.m_ogrp_MainGroupBox = new System.Windows.Forms.GroupBox();
            this.m_obtn_ChangePassword = new System.Windows.Forms.Button();
            this.m_olbl_PasswordLength = new System.Windows.Forms.Label();
            this.m_otxt_rr20003 = new System.Windows.Forms.TextBox();
            this.m_olbl_rr20003 = new System.Windows.Forms.Label();
            this.m_ocmb_rr69404 = new System.Windows.Forms.ComboBox();
            this.m_olbl_rr69404 = new System.Windows.Forms.Label();
            this.m_otxti_rr69403 = new System.Windows.Forms.TextBox();
            this.m_olbl_rr69403 = new System.Windows.Forms.Label();
            this.m_ogrp_MainGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_obtn_security
            // 
            resources.ApplyResources(this.m_obtn_security, "m_obtn_security");
            this.m_obtn_security.Name = "m_obtn_security";
            this.m_obtn_security.Click += new System.EventHandler(this.m_obtn_security_Click);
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
            // m_obtn_cancel
            // 
            resources.ApplyResources(this.m_obtn_cancel, "m_obtn_cancel");
            this.m_obtn_cancel.Name = "m_obtn_cancel";
            // 
            // m_ogrp_MainGroupBox
            // 
            resources.ApplyResources(this.m_ogrp_MainGroupBox, "m_ogrp_MainGroupBox");
            this.m_ogrp_MainGroupBox.Controls.Add(this.m_obtn_ChangePassword);
            this.m_ogrp_MainGroupBox.Controls.Add(this.m_olbl_PasswordLength);
            this.m_ogrp_MainGroupBox.Controls.Add(this.m_otxt_rr20003);
            this.m_ogrp_MainGroupBox.Controls.Add(this.m_olbl_rr20003);
            this.m_ogrp_MainGroupBox.Controls.Add(this.m_ocmb_rr69404);
            this.m_ogrp_MainGroupBox.Controls.Add(this.m_olbl_rr69404);
            this.m_ogrp_MainGroupBox.Controls.Add(this.m_otxti_rr69403);
            this.m_ogrp_MainGroupBox.Controls.Add(this.m_olbl_rr69403);
            this.m_ogrp_MainGroupBox.Name = "m_ogrp_MainGroupBox";
            this.m_ogrp_MainGroupBox.TabStop = false;
            // 
            // m_obtn_ChangePassword
            // 
            resources.ApplyResources(this.m_obtn_ChangePassword, "m_obtn_ChangePassword");
            this.m_obtn_ChangePassword.Name = "m_obtn_ChangePassword";
            // 
            // m_olbl_PasswordLength
            // 
            resources.ApplyResources(this.m_olbl_PasswordLength, "m_olbl_PasswordLength");
            this.m_olbl_PasswordLength.Name = "m_olbl_PasswordLength";
            // 
            // m_otxt_rr20003
            // 
            resources.ApplyResources(this.m_otxt_rr20003, "m_otxt_rr20003");
            this.m_otxt_rr20003.Name = "m_otxt_rr20003";
            // 
            // m_olbl_rr20003
            // 
            resources.ApplyResources(this.m_olbl_rr20003, "m_olbl_rr20003");
            this.m_olbl_rr20003.Name = "m_olbl_rr20003";
            // 
            // m_ocmb_rr69404
            // 
            resources.ApplyResources(this.m_ocmb_rr69404, "m_ocmb_rr69404");
            this.m_ocmb_rr69404.Name = "m_ocmb_rr69404";
            // 
            // m_olbl_rr69404
            // 
            resources.ApplyResources(this.m_olbl_rr69404, "m_olbl_rr69404");
            this.m_olbl_rr69404.Name = "m_olbl_rr69404";
            this.m_olbl_rr69404.Tag = "";
            // 
            // m_otxti_rr69403
            // 
            resources.ApplyResources(this.m_otxti_rr69403, "m_otxti_rr69403");
            this.m_otxti_rr69403.Name = "m_otxti_rr69403";
            // 
            // m_olbl_rr69403
            // 
            resources.ApplyResources(this.m_olbl_rr69403, "m_olbl_rr69403");
            this.m_olbl_rr69403.Name = "m_olbl_rr69403";
            // 
            // User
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
            this.Name = "User";
            this.m_ogrp_MainGroupBox.ResumeLayout(false);
            this.m_ogrp_MainGroupBox.PerformLayout();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Subscribed to m_obtn_security.Click in InitializeComponent, so sender is that button.
        /// </summary>
        private void m_obtn_security_Click(object sender, System.EventArgs e)
        {

        }

        #endregion Methods
    }
}
