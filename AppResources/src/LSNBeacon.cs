/*
 * Builds a fixed-size dialog of buttons, a combo box, check boxes, text boxes and labels, some
 * placed inside group boxes. InitializeComponent creates each control and loads its text, size and
 * position from the form's resources.
 */
using AppResources;
using System.ComponentModel;
using System.Windows.Forms;

namespace AppResources
{
    public class LSNBeacon : Form
    {
        private Button m_obtn_security;

        private Button m_obtn_cancel;

        private Button m_obtn_ok;

        private Button m_obtn_help;

        private GroupBox m_ogrp_rr20075;

        private ComboBox m_ocmb_rr20075;

        private GroupBox m_ogrp_AllowedAdmin;

        private CheckBox m_ochk_rr62556;

        private CheckBox m_ochk_rr62557;

        private CheckBox m_ochk_rr62555;

        private CheckBox m_ochk_rr62554;

        private TextBox m_otxt_rr20003;

        private Label m_olbl_rr20003;

        private GroupBox m_ogrp_rr20011;

        private TextBox m_otxti_rr20011;

        private GroupBox m_ogrp_address;

        private TextBox m_otxti_rr20012;

        private Label m_olbl_rr20012;

        private TextBox m_otxti_rr20005;

        private Label m_olbl_rr20005;

        private Label m_olbl_Serial;

        private Label m_olbl_SerialNumber;

        /// <summary>
        /// InitializeComponent never assigns this, so it stays null and the check in Dispose skips
        /// it.
        /// </summary>
        private Container components = null;

        public LSNBeacon()
        {
            this.InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// ApplyResources finds each control's values by the key passed with it, which matches its
        /// field name. Renaming a control without renaming its resource entries leaves it without
        /// its stored text, size and position.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(LSNBeacon));
            this.m_obtn_security = new Button();
            this.m_obtn_cancel = new Button();
            this.m_obtn_ok = new Button();
            this.m_obtn_help = new Button();
            this.m_ogrp_rr20075 = new GroupBox();
            this.m_ocmb_rr20075 = new ComboBox();
            this.m_ogrp_AllowedAdmin = new GroupBox();
            this.m_ochk_rr62556 = new CheckBox();
            this.m_ochk_rr62557 = new CheckBox();
            this.m_ochk_rr62555 = new CheckBox();
            this.m_ochk_rr62554 = new CheckBox();
            this.m_otxt_rr20003 = new TextBox();
            this.m_olbl_rr20003 = new Label();
            this.m_ogrp_rr20011 = new GroupBox();
            this.m_otxti_rr20011 = new TextBox();
            this.m_ogrp_address = new GroupBox();
            this.m_otxti_rr20012 = new TextBox();
            this.m_olbl_rr20012 = new Label();
            this.m_otxti_rr20005 = new TextBox();
            this.m_olbl_rr20005 = new Label();
            this.m_olbl_Serial = new Label();
            this.m_olbl_SerialNumber = new Label();
            this.m_ogrp_rr20075.SuspendLayout();
            this.m_ogrp_AllowedAdmin.SuspendLayout();
            this.m_ogrp_rr20011.SuspendLayout();
            this.m_ogrp_address.SuspendLayout();
            base.SuspendLayout();
            resources.ApplyResources(this.m_obtn_security, "m_obtn_security");
            this.m_obtn_security.Name = "m_obtn_security";
            resources.ApplyResources(this.m_obtn_cancel, "m_obtn_cancel");
            this.m_obtn_cancel.Name = "m_obtn_cancel";
            resources.ApplyResources(this.m_obtn_ok, "m_obtn_ok");
            this.m_obtn_ok.Name = "m_obtn_ok";
            resources.ApplyResources(this.m_obtn_help, "m_obtn_help");
            this.m_obtn_help.Name = "m_obtn_help";
            resources.ApplyResources(this.m_ogrp_rr20075, "m_ogrp_rr20075");
            this.m_ogrp_rr20075.Controls.Add(this.m_ocmb_rr20075);
            this.m_ogrp_rr20075.Name = "m_ogrp_rr20075";
            this.m_ogrp_rr20075.TabStop = false;
            resources.ApplyResources(this.m_ocmb_rr20075, "m_ocmb_rr20075");
            this.m_ocmb_rr20075.Name = "m_ocmb_rr20075";
            resources.ApplyResources(this.m_ogrp_AllowedAdmin, "m_ogrp_AllowedAdmin");
            this.m_ogrp_AllowedAdmin.Controls.Add(this.m_ochk_rr62556);
            this.m_ogrp_AllowedAdmin.Controls.Add(this.m_ochk_rr62557);
            this.m_ogrp_AllowedAdmin.Controls.Add(this.m_ochk_rr62555);
            this.m_ogrp_AllowedAdmin.Controls.Add(this.m_ochk_rr62554);
            this.m_ogrp_AllowedAdmin.Name = "m_ogrp_AllowedAdmin";
            this.m_ogrp_AllowedAdmin.TabStop = false;
            resources.ApplyResources(this.m_ochk_rr62556, "m_ochk_rr62556");
            this.m_ochk_rr62556.Name = "m_ochk_rr62556";
            resources.ApplyResources(this.m_ochk_rr62557, "m_ochk_rr62557");
            this.m_ochk_rr62557.Name = "m_ochk_rr62557";
            resources.ApplyResources(this.m_ochk_rr62555, "m_ochk_rr62555");
            this.m_ochk_rr62555.Name = "m_ochk_rr62555";
            resources.ApplyResources(this.m_ochk_rr62554, "m_ochk_rr62554");
            this.m_ochk_rr62554.Name = "m_ochk_rr62554";
            resources.ApplyResources(this.m_otxt_rr20003, "m_otxt_rr20003");
            this.m_otxt_rr20003.Name = "m_otxt_rr20003";
            resources.ApplyResources(this.m_olbl_rr20003, "m_olbl_rr20003");
            this.m_olbl_rr20003.Name = "m_olbl_rr20003";
            this.m_olbl_rr20003.Tag = "";
            resources.ApplyResources(this.m_ogrp_rr20011, "m_ogrp_rr20011");
            this.m_ogrp_rr20011.Controls.Add(this.m_otxti_rr20011);
            this.m_ogrp_rr20011.Name = "m_ogrp_rr20011";
            this.m_ogrp_rr20011.TabStop = false;
            resources.ApplyResources(this.m_otxti_rr20011, "m_otxti_rr20011");
            this.m_otxti_rr20011.Name = "m_otxti_rr20011";
            this.m_otxti_rr20011.TabStop = false;
            this.m_ogrp_address.Controls.Add(this.m_otxti_rr20012);
            this.m_ogrp_address.Controls.Add(this.m_olbl_rr20012);
            this.m_ogrp_address.Controls.Add(this.m_otxti_rr20005);
            this.m_ogrp_address.Controls.Add(this.m_olbl_rr20005);
            resources.ApplyResources(this.m_ogrp_address, "m_ogrp_address");
            this.m_ogrp_address.Name = "m_ogrp_address";
            this.m_ogrp_address.TabStop = false;
            resources.ApplyResources(this.m_otxti_rr20012, "m_otxti_rr20012");
            this.m_otxti_rr20012.Name = "m_otxti_rr20012";
            resources.ApplyResources(this.m_olbl_rr20012, "m_olbl_rr20012");
            this.m_olbl_rr20012.Name = "m_olbl_rr20012";
            resources.ApplyResources(this.m_otxti_rr20005, "m_otxti_rr20005");
            this.m_otxti_rr20005.Name = "m_otxti_rr20005";
            resources.ApplyResources(this.m_olbl_rr20005, "m_olbl_rr20005");
            this.m_olbl_rr20005.Name = "m_olbl_rr20005";
            resources.ApplyResources(this.m_olbl_Serial, "m_olbl_Serial");
            this.m_olbl_Serial.Name = "m_olbl_Serial";
            resources.ApplyResources(this.m_olbl_SerialNumber, "m_olbl_SerialNumber");
            this.m_olbl_SerialNumber.Name = "m_olbl_SerialNumber";
            resources.ApplyResources(this, "$this");
            base.Controls.Add(this.m_olbl_SerialNumber);
            base.Controls.Add(this.m_olbl_Serial);
            base.Controls.Add(this.m_ogrp_rr20075);
            base.Controls.Add(this.m_ogrp_AllowedAdmin);
            base.Controls.Add(this.m_otxt_rr20003);
            base.Controls.Add(this.m_olbl_rr20003);
            base.Controls.Add(this.m_ogrp_rr20011);
            base.Controls.Add(this.m_ogrp_address);
            base.Controls.Add(this.m_obtn_security);
            base.Controls.Add(this.m_obtn_cancel);
            base.Controls.Add(this.m_obtn_ok);
            base.Controls.Add(this.m_obtn_help);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            base.Name = "LSNBeacon";
            this.m_ogrp_rr20075.ResumeLayout(false);
            this.m_ogrp_AllowedAdmin.ResumeLayout(false);
            this.m_ogrp_rr20011.ResumeLayout(false);
            this.m_ogrp_rr20011.PerformLayout();
            this.m_ogrp_address.ResumeLayout(false);
            this.m_ogrp_address.PerformLayout();
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
