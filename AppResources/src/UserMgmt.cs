/*
 * Builds a fixed dialog of four buttons and a group box holding two check boxes, a text box and
 * two labels, loading each control's text, size and position from resources keyed by its name. No
 * control value is read or kept, and only the group box's Enter event is wired, to an empty
 * handler.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace AppResources
{
    /// <summary>
    /// Sets user-management rules with two check boxes and one text box and its labels, all inside
    /// m_ogrp_MainBox.
    /// </summary>
    public class UserMgmt : System.Windows.Forms.Form
    {
        #region Fields (11)

        private System.Windows.Forms.Button m_obtn_security;
        private System.Windows.Forms.Button m_obtn_ok;
        private System.Windows.Forms.Button m_obtn_help;
        private System.Windows.Forms.Button m_obtn_cancel;
        private System.Windows.Forms.GroupBox m_ogrp_MainBox;
        private System.Windows.Forms.CheckBox m_ochk_rr69402;
        private System.Windows.Forms.CheckBox m_ochk_rr69405;
        private System.Windows.Forms.Label m_olbl_Min;
        /// <summary>
        /// Nothing in this class reads or validates this text box's contents.
        /// </summary>
        private System.Windows.Forms.TextBox m_otxti_rr69407;
        private System.Windows.Forms.Label m_olbl_rr69407;

		/// <summary>
		/// Never assigned in InitializeComponent, so it stays null and Dispose skips it.
		/// </summary>
		private System.ComponentModel.Container components;

        #endregion

        #region Constructors (1)

        public UserMgmt()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        #endregion

        #region Methods (3)

        protected override void Dispose(bool disposing)
        {
            // Only an explicit Dispose call passes true; finalization skips the container.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            // Runs in both cases so the base form frees its handle and child controls.
            base.Dispose(disposing);
        }

        /// <summary>
        /// OK is added first, so it sits at the front of the form's z-order, ahead of the group box
        /// and the other buttons.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserMgmt));
            this.m_obtn_security = new System.Windows.Forms.Button();
            this.m_obtn_ok = new System.Windows.Forms.Button();
            this.m_obtn_help = new System.Windows.Forms.Button();
            this.m_obtn_cancel = new System.Windows.Forms.Button();
            this.m_ogrp_MainBox = new System.Windows.Forms.GroupBox();
            this.m_olbl_Min = new System.Windows.Forms.Label();
            this.m_otxti_rr69407 = new System.Windows.Forms.TextBox();
            this.m_olbl_rr69407 = new System.Windows.Forms.Label();
            this.m_ochk_rr69405 = new System.Windows.Forms.CheckBox();
            this.m_ochk_rr69402 = new System.Windows.Forms.CheckBox();
            this.m_ogrp_MainBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_obtn_security
            // 
            resources.ApplyResources(this.m_obtn_security, "m_obtn_security");
            this.m_obtn_security.Name = "m_obtn_security";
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
            // m_ogrp_MainBox
            // 
            resources.ApplyResources(this.m_ogrp_MainBox, "m_ogrp_MainBox");
            this.m_ogrp_MainBox.Controls.Add(this.m_olbl_Min);
            this.m_ogrp_MainBox.Controls.Add(this.m_otxti_rr69407);
            this.m_ogrp_MainBox.Controls.Add(this.m_olbl_rr69407);
            this.m_ogrp_MainBox.Controls.Add(this.m_ochk_rr69405);
            this.m_ogrp_MainBox.Controls.Add(this.m_ochk_rr69402);
            this.m_ogrp_MainBox.Name = "m_ogrp_MainBox";
            this.m_ogrp_MainBox.TabStop = false;
            this.m_ogrp_MainBox.Enter += new System.EventHandler(this.m_ogrp_MainBox_Enter);
            // 
            // m_olbl_Min
            // 
            resources.ApplyResources(this.m_olbl_Min, "m_olbl_Min");
            this.m_olbl_Min.Name = "m_olbl_Min";
            // 
            // m_otxti_rr69407
            // 
            resources.ApplyResources(this.m_otxti_rr69407, "m_otxti_rr69407");
            this.m_otxti_rr69407.Name = "m_otxti_rr69407";
            // 
            // m_olbl_rr69407
            // 
            resources.ApplyResources(this.m_olbl_rr69407, "m_olbl_rr69407");
            this.m_olbl_rr69407.Name = "m_olbl_rr69407";
            // 
            // m_ochk_rr69405
            // 
            resources.ApplyResources(this.m_ochk_rr69405, "m_ochk_rr69405");
            this.m_ochk_rr69405.Name = "m_ochk_rr69405";
            // 
            // m_ochk_rr69402
            // 
            resources.ApplyResources(this.m_ochk_rr69402, "m_ochk_rr69402");
            this.m_ochk_rr69402.Name = "m_ochk_rr69402";
            // 
            // UserMgmt
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.m_obtn_ok);
            this.Controls.Add(this.m_ogrp_MainBox);
            this.Controls.Add(this.m_obtn_security);
            this.Controls.Add(this.m_obtn_help);
            this.Controls.Add(this.m_obtn_cancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "UserMgmt";
            this.m_ogrp_MainBox.ResumeLayout(false);
            this.m_ogrp_MainBox.PerformLayout();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Runs when focus moves into any control within m_ogrp_MainBox.
        /// </summary>
        private void m_ogrp_MainBox_Enter(object sender, System.EventArgs e)
        {

        }
        #endregion

    }
}
