/*
 * Builds a dialog with no maximize or minimize box that stays out of the taskbar. One outer group
 * box holds labelled text boxes and a nested group with two more labelled text boxes, and four
 * buttons sit beside it. InitializeComponent creates every control, nests them, applies properties
 * from the form's resources by control name and resumes layout from the outer group inward.
 */
using System;
using System.Windows.Forms;

namespace AppResources
{
    /// <summary>
    /// Summary description for PanelAdvConfigInfo.
    /// </summary>
    public class PanelAdvConfigInfo : System.Windows.Forms.Form
    {
        private System.Windows.Forms.GroupBox m_ogrp_ConfogInfoGroupBox;
        private System.Windows.Forms.GroupBox m_ogrp_Flash;
        /// <summary>
        /// All text boxes except m_otxtr_rr67139 have TabStop set to false, so tabbing with the
        /// keyboard skips them.
        /// </summary>
        private System.Windows.Forms.TextBox m_otxtr_rr67131;
        private System.Windows.Forms.Label m_olbl_rr67131;
        private System.Windows.Forms.TextBox m_otxtr_rr67139;
        private System.Windows.Forms.Label m_olbl_rr67139;
        private System.Windows.Forms.TextBox m_otxtr_rr67138;
        private System.Windows.Forms.TextBox m_otxtr_rr67137;
        private System.Windows.Forms.TextBox m_otxtr_rr67136;
        private System.Windows.Forms.TextBox m_otxtr_rr67135;
        private System.Windows.Forms.TextBox m_otxtr_rr67134;
        private System.Windows.Forms.TextBox m_otxtr_rr67133;
        private System.Windows.Forms.TextBox m_otxtr_rr67132;
        private System.Windows.Forms.Label m_olbl_rr67138;
        private System.Windows.Forms.Label m_olbl_rr67137;
        private System.Windows.Forms.Label m_olbl_rr67136;
        private System.Windows.Forms.Label m_olbl_rr67135;
        private System.Windows.Forms.Label m_olbl_rr67134;
        /// <summary>
        /// This label's resource key is m_olbl_67133, matching the field name, so renaming the
        /// field needs the resource entry renamed too.
        /// </summary>
        private System.Windows.Forms.Label m_olbl_67133;
        private System.Windows.Forms.Label m_olbl_rr67132;
        private System.Windows.Forms.Button m_obtn_security;
        private System.Windows.Forms.Button m_obtn_cancel;
        private System.Windows.Forms.Button m_obtn_ok;
        private System.Windows.Forms.Button m_obtn_help;
        /// <summary>
        /// Never assigned here, so it stays null and Dispose skips it.
        /// </summary>
        private System.ComponentModel.Container components = null;

        public PanelAdvConfigInfo()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PanelAdvConfigInfo));
            this.m_ogrp_ConfogInfoGroupBox = new System.Windows.Forms.GroupBox();
            this.m_olbl_rr67139 = new System.Windows.Forms.Label();
            this.m_olbl_rr67132 = new System.Windows.Forms.Label();
            this.m_ogrp_Flash = new System.Windows.Forms.GroupBox();
            this.m_otxtr_rr67138 = new System.Windows.Forms.TextBox();
            this.m_otxtr_rr67137 = new System.Windows.Forms.TextBox();
            this.m_olbl_rr67138 = new System.Windows.Forms.Label();
            this.m_olbl_rr67137 = new System.Windows.Forms.Label();
            this.m_otxtr_rr67139 = new System.Windows.Forms.TextBox();
            this.m_otxtr_rr67136 = new System.Windows.Forms.TextBox();
            this.m_otxtr_rr67135 = new System.Windows.Forms.TextBox();
            this.m_otxtr_rr67134 = new System.Windows.Forms.TextBox();
            this.m_otxtr_rr67133 = new System.Windows.Forms.TextBox();
            this.m_otxtr_rr67132 = new System.Windows.Forms.TextBox();
            this.m_otxtr_rr67131 = new System.Windows.Forms.TextBox();
            this.m_olbl_rr67136 = new System.Windows.Forms.Label();
            this.m_olbl_rr67135 = new System.Windows.Forms.Label();
            this.m_olbl_rr67134 = new System.Windows.Forms.Label();
            this.m_olbl_67133 = new System.Windows.Forms.Label();
            this.m_olbl_rr67131 = new System.Windows.Forms.Label();
            this.m_obtn_security = new System.Windows.Forms.Button();
            this.m_obtn_cancel = new System.Windows.Forms.Button();
            this.m_obtn_ok = new System.Windows.Forms.Button();
            this.m_obtn_help = new System.Windows.Forms.Button();
            this.m_ogrp_ConfogInfoGroupBox.SuspendLayout();
            this.m_ogrp_Flash.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_ogrp_ConfogInfoGroupBox
            // 
            this.m_ogrp_ConfogInfoGroupBox.Controls.Add(this.m_olbl_rr67139);
            this.m_ogrp_ConfogInfoGroupBox.Controls.Add(this.m_olbl_rr67132);
            this.m_ogrp_ConfogInfoGroupBox.Controls.Add(this.m_ogrp_Flash);
            this.m_ogrp_ConfogInfoGroupBox.Controls.Add(this.m_otxtr_rr67139);
            this.m_ogrp_ConfogInfoGroupBox.Controls.Add(this.m_otxtr_rr67136);
            this.m_ogrp_ConfogInfoGroupBox.Controls.Add(this.m_otxtr_rr67135);
            this.m_ogrp_ConfogInfoGroupBox.Controls.Add(this.m_otxtr_rr67134);
            this.m_ogrp_ConfogInfoGroupBox.Controls.Add(this.m_otxtr_rr67133);
            this.m_ogrp_ConfogInfoGroupBox.Controls.Add(this.m_otxtr_rr67132);
            this.m_ogrp_ConfogInfoGroupBox.Controls.Add(this.m_otxtr_rr67131);
            this.m_ogrp_ConfogInfoGroupBox.Controls.Add(this.m_olbl_rr67136);
            this.m_ogrp_ConfogInfoGroupBox.Controls.Add(this.m_olbl_rr67135);
            this.m_ogrp_ConfogInfoGroupBox.Controls.Add(this.m_olbl_rr67134);
            this.m_ogrp_ConfogInfoGroupBox.Controls.Add(this.m_olbl_67133);
            this.m_ogrp_ConfogInfoGroupBox.Controls.Add(this.m_olbl_rr67131);
            resources.ApplyResources(this.m_ogrp_ConfogInfoGroupBox, "m_ogrp_ConfogInfoGroupBox");
            this.m_ogrp_ConfogInfoGroupBox.Name = "m_ogrp_ConfogInfoGroupBox";
            this.m_ogrp_ConfogInfoGroupBox.TabStop = false;
            // 
            // m_olbl_rr67139
            // 
            resources.ApplyResources(this.m_olbl_rr67139, "m_olbl_rr67139");
            this.m_olbl_rr67139.Name = "m_olbl_rr67139";
            // 
            // m_olbl_rr67132
            // 
            resources.ApplyResources(this.m_olbl_rr67132, "m_olbl_rr67132");
            this.m_olbl_rr67132.Name = "m_olbl_rr67132";
            this.m_olbl_rr67132.Tag = "";
            // 
            // m_ogrp_Flash
            // 
            this.m_ogrp_Flash.Controls.Add(this.m_otxtr_rr67138);
            this.m_ogrp_Flash.Controls.Add(this.m_otxtr_rr67137);
            this.m_ogrp_Flash.Controls.Add(this.m_olbl_rr67138);
            this.m_ogrp_Flash.Controls.Add(this.m_olbl_rr67137);
            resources.ApplyResources(this.m_ogrp_Flash, "m_ogrp_Flash");
            this.m_ogrp_Flash.Name = "m_ogrp_Flash";
            this.m_ogrp_Flash.TabStop = false;
            this.m_ogrp_Flash.Enter += new System.EventHandler(this.m_ogrp_Flash_Enter);
            // 
            // m_otxtr_rr67138
            // 
            resources.ApplyResources(this.m_otxtr_rr67138, "m_otxtr_rr67138");
            this.m_otxtr_rr67138.Name = "m_otxtr_rr67138";
            this.m_otxtr_rr67138.TabStop = false;
            // 
            // m_otxtr_rr67137
            // 
            resources.ApplyResources(this.m_otxtr_rr67137, "m_otxtr_rr67137");
            this.m_otxtr_rr67137.Name = "m_otxtr_rr67137";
            this.m_otxtr_rr67137.TabStop = false;
            // 
            // m_olbl_rr67138
            // 
            resources.ApplyResources(this.m_olbl_rr67138, "m_olbl_rr67138");
            this.m_olbl_rr67138.Name = "m_olbl_rr67138";
            // 
            // m_olbl_rr67137
            // 
            resources.ApplyResources(this.m_olbl_rr67137, "m_olbl_rr67137");
            this.m_olbl_rr67137.Name = "m_olbl_rr67137";
            // 
            // m_otxtr_rr67139
            // 
            resources.ApplyResources(this.m_otxtr_rr67139, "m_otxtr_rr67139");
            this.m_otxtr_rr67139.Name = "m_otxtr_rr67139";
            // 
            // m_otxtr_rr67136
            // 
            resources.ApplyResources(this.m_otxtr_rr67136, "m_otxtr_rr67136");
            this.m_otxtr_rr67136.Name = "m_otxtr_rr67136";
            this.m_otxtr_rr67136.TabStop = false;
            // 
            // m_otxtr_rr67135
            // 
            resources.ApplyResources(this.m_otxtr_rr67135, "m_otxtr_rr67135");
            this.m_otxtr_rr67135.Name = "m_otxtr_rr67135";
            this.m_otxtr_rr67135.TabStop = false;
            // 
            // m_otxtr_rr67134
            // 
            resources.ApplyResources(this.m_otxtr_rr67134, "m_otxtr_rr67134");
            this.m_otxtr_rr67134.Name = "m_otxtr_rr67134";
            this.m_otxtr_rr67134.TabStop = false;
            // 
            // m_otxtr_rr67133
            // 
            resources.ApplyResources(this.m_otxtr_rr67133, "m_otxtr_rr67133");
            this.m_otxtr_rr67133.Name = "m_otxtr_rr67133";
            this.m_otxtr_rr67133.TabStop = false;
            // 
            // m_otxtr_rr67132
            // 
            resources.ApplyResources(this.m_otxtr_rr67132, "m_otxtr_rr67132");
            this.m_otxtr_rr67132.Name = "m_otxtr_rr67132";
            this.m_otxtr_rr67132.TabStop = false;
            // 
            // m_otxtr_rr67131
            // 
            resources.ApplyResources(this.m_otxtr_rr67131, "m_otxtr_rr67131");
            this.m_otxtr_rr67131.Name = "m_otxtr_rr67131";
            this.m_otxtr_rr67131.TabStop = false;
            // 
            // m_olbl_rr67136
            // 
            resources.ApplyResources(this.m_olbl_rr67136, "m_olbl_rr67136");
            this.m_olbl_rr67136.Name = "m_olbl_rr67136";
            // 
            // m_olbl_rr67135
            // 
            resources.ApplyResources(this.m_olbl_rr67135, "m_olbl_rr67135");
            this.m_olbl_rr67135.Name = "m_olbl_rr67135";
            // 
            // m_olbl_rr67134
            // 
            resources.ApplyResources(this.m_olbl_rr67134, "m_olbl_rr67134");
            this.m_olbl_rr67134.Name = "m_olbl_rr67134";
            // 
            // m_olbl_67133
            // 
            resources.ApplyResources(this.m_olbl_67133, "m_olbl_67133");
            this.m_olbl_67133.Name = "m_olbl_67133";
            // 
            // m_olbl_rr67131
            // 
            resources.ApplyResources(this.m_olbl_rr67131, "m_olbl_rr67131");
            this.m_olbl_rr67131.Name = "m_olbl_rr67131";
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
            // PanelAdvConfigInfo
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.m_obtn_security);
            this.Controls.Add(this.m_obtn_cancel);
            this.Controls.Add(this.m_obtn_ok);
            this.Controls.Add(this.m_obtn_help);
            this.Controls.Add(this.m_ogrp_ConfogInfoGroupBox);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PanelAdvConfigInfo";
            this.ShowInTaskbar = false;
            this.m_ogrp_ConfogInfoGroupBox.ResumeLayout(false);
            this.m_ogrp_ConfogInfoGroupBox.PerformLayout();
            this.m_ogrp_Flash.ResumeLayout(false);
            this.m_ogrp_Flash.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion

        /// <summary>
        /// Subscribed to m_ogrp_Flash.Enter in InitializeComponent, so deleting this method needs
        /// that subscription removed as well.
        /// </summary>
        private void m_ogrp_Flash_Enter(object sender, System.EventArgs e)
        {

        }
    }
}
