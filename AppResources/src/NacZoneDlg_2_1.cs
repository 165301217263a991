/*
 * Builds a fixed-border dialog of grouped text boxes, combo boxes and check boxes, plus three
 * buttons, taking every caption, position and size from the form's resource file by key. The
 * constructor creates the whole control tree at once, and the controls start with no items or
 * values.
 */
using System.ComponentModel;
using System.Windows.Forms;
namespace AppResources
{
    /// <summary>
    /// NAC Zone Configuration Dialog
    /// </summary>
    public class NacZoneDlg_2_1 : Form
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private Container components;
        /// <summary>
        /// Holds the rr20012 and rr20005 text boxes with their labels. Each resource key equals its
        /// field name, so renaming a field without its resource entry loses that control's layout.
        /// </summary>
        private GroupBox m_ogrp_address;
        private TextBox m_otxti_rr20012;
        private Label m_olbl_rr20012;
        private TextBox m_otxti_rr20005;
        private Label m_olbl_rr20005;
        /// <summary>
        /// Each combo box sits alone in its own group box, which supplies its caption.
        /// </summary>
        private GroupBox m_ogrp_rr62505;
        private ComboBox m_ocmb_rr62505;
        private GroupBox m_ogrp_rr62551;
        private ComboBox m_ocmb_rr62551;
        /// <summary>
        /// Group box for the four check boxes rr62554 through rr62557.
        /// </summary>
        private GroupBox m_ogrp_AllowedAdmin;
        private CheckBox m_ochk_rr62556;
        private CheckBox m_ochk_rr62557;
        private CheckBox m_ochk_rr62555;
        private CheckBox m_ochk_rr62554;
        /// <summary>
        /// The three buttons are added straight to the form, not to a group.
        /// </summary>
        private Button m_obtn_ok;
        private Button m_obtn_help;
        private Button m_obtn_cancel;
        private GroupBox m_ogrp_DrillActivation;
        private ComboBox m_ocmb_rr61154;
        private GroupBox m_ogrp_TestActivation;
        private ComboBox m_ocmb_rr61156;
        /// <summary>
        /// Group box wrapping the single rr20003 text box.
        /// </summary>
        private GroupBox m_ogrp_rr20003;
        private TextBox m_otxt_rr20003;

        /// <summary>
        /// Class Constructor
        /// </summary>
        public NacZoneDlg_2_1()
        {
            // Builds every control and applies its text and layout from the form's resources. No
            // zone values are set here, so callers must fill the controls after construction.
            InitializeComponent();
        }
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Owned components are released only on an explicit Dispose, not from the finalizer.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            // Runs last so the form and its child controls are released after the owned
            // components.
            base.Dispose(disposing);
        }
        /// <summary>
        /// Initialize Dialog
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NacZoneDlg_2_1));
			this.m_ogrp_address = new System.Windows.Forms.GroupBox();
			this.m_otxti_rr20012 = new System.Windows.Forms.TextBox();
			this.m_olbl_rr20012 = new System.Windows.Forms.Label();
			this.m_otxti_rr20005 = new System.Windows.Forms.TextBox();
			this.m_olbl_rr20005 = new System.Windows.Forms.Label();
			this.m_ogrp_rr62505 = new System.Windows.Forms.GroupBox();
			this.m_ocmb_rr62505 = new System.Windows.Forms.ComboBox();
			this.m_ogrp_rr62551 = new System.Windows.Forms.GroupBox();
			this.m_ocmb_rr62551 = new System.Windows.Forms.ComboBox();
			this.m_ogrp_AllowedAdmin = new System.Windows.Forms.GroupBox();
			this.m_ochk_rr62556 = new System.Windows.Forms.CheckBox();
			this.m_ochk_rr62557 = new System.Windows.Forms.CheckBox();
			this.m_ochk_rr62555 = new System.Windows.Forms.CheckBox();
			this.m_ochk_rr62554 = new System.Windows.Forms.CheckBox();
			this.m_ogrp_rr20003 = new System.Windows.Forms.GroupBox();
			this.m_otxt_rr20003 = new System.Windows.Forms.TextBox();
			this.m_obtn_ok = new System.Windows.Forms.Button();
			this.m_obtn_help = new System.Windows.Forms.Button();
			this.m_obtn_cancel = new System.Windows.Forms.Button();
			this.m_ogrp_DrillActivation = new System.Windows.Forms.GroupBox();
			this.m_ocmb_rr61154 = new System.Windows.Forms.ComboBox();
			this.m_ogrp_TestActivation = new System.Windows.Forms.GroupBox();
			this.m_ocmb_rr61156 = new System.Windows.Forms.ComboBox();
			this.m_ogrp_address.SuspendLayout();
			this.m_ogrp_rr62505.SuspendLayout();
			this.m_ogrp_rr62551.SuspendLayout();
			this.m_ogrp_AllowedAdmin.SuspendLayout();
			this.m_ogrp_rr20003.SuspendLayout();
			this.m_ogrp_DrillActivation.SuspendLayout();
			this.m_ogrp_TestActivation.SuspendLayout();
			this.SuspendLayout();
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
			// m_ogrp_rr62505
			// 
			resources.ApplyResources(this.m_ogrp_rr62505, "m_ogrp_rr62505");
			this.m_ogrp_rr62505.Controls.Add(this.m_ocmb_rr62505);
			this.m_ogrp_rr62505.Name = "m_ogrp_rr62505";
			this.m_ogrp_rr62505.TabStop = false;
			// 
			// m_ocmb_rr62505
			// 
			resources.ApplyResources(this.m_ocmb_rr62505, "m_ocmb_rr62505");
			this.m_ocmb_rr62505.Name = "m_ocmb_rr62505";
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
			// m_ogrp_AllowedAdmin
			// 
			resources.ApplyResources(this.m_ogrp_AllowedAdmin, "m_ogrp_AllowedAdmin");
			this.m_ogrp_AllowedAdmin.Controls.Add(this.m_ochk_rr62556);
			this.m_ogrp_AllowedAdmin.Controls.Add(this.m_ochk_rr62557);
			this.m_ogrp_AllowedAdmin.Controls.Add(this.m_ochk_rr62555);
			this.m_ogrp_AllowedAdmin.Controls.Add(this.m_ochk_rr62554);
			this.m_ogrp_AllowedAdmin.Name = "m_ogrp_AllowedAdmin";
			this.m_ogrp_AllowedAdmin.TabStop = false;
			// 
			// m_ochk_rr62556
			// 
			resources.ApplyResources(this.m_ochk_rr62556, "m_ochk_rr62556");
			this.m_ochk_rr62556.Name = "m_ochk_rr62556";
			// 
			// m_ochk_rr62557
			// 
			resources.ApplyResources(this.m_ochk_rr62557, "m_ochk_rr62557");
			this.m_ochk_rr62557.Name = "m_ochk_rr62557";
			// 
			// m_ochk_rr62555
			// 
			resources.ApplyResources(this.m_ochk_rr62555, "m_ochk_rr62555");
			this.m_ochk_rr62555.Name = "m_ochk_rr62555";
			// 
			// m_ochk_rr62554
			// 
			resources.ApplyResources(this.m_ochk_rr62554, "m_ochk_rr62554");
			this.m_ochk_rr62554.Name = "m_ochk_rr62554";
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
			// m_ogrp_DrillActivation
			// 
			resources.ApplyResources(this.m_ogrp_DrillActivation, "m_ogrp_DrillActivation");
			this.m_ogrp_DrillActivation.Controls.Add(this.m_ocmb_rr61154);
			this.m_ogrp_DrillActivation.Name = "m_ogrp_DrillActivation";
			this.m_ogrp_DrillActivation.TabStop = false;
			// 
			// m_ocmb_rr61154
			// 
			resources.ApplyResources(this.m_ocmb_rr61154, "m_ocmb_rr61154");
			this.m_ocmb_rr61154.Name = "m_ocmb_rr61154";
			// 
			// m_ogrp_TestActivation
			// 
			resources.ApplyResources(this.m_ogrp_TestActivation, "m_ogrp_TestActivation");
			this.m_ogrp_TestActivation.Controls.Add(this.m_ocmb_rr61156);
            this.m_ogrp_TestActivation.Name = "m_ogrp_TestActivation";
			this.m_ogrp_TestActivation.TabStop = false;
			// 
			// m_ocmb_rr61156
			// 
			resources.ApplyResources(this.m_ocmb_rr61156, "m_ocmb_rr61156");
			this.m_ocmb_rr61156.Name = "m_ocmb_rr61156";
			// 
			// $this
			// 
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this.m_ogrp_DrillActivation);
            this.Controls.Add(this.m_ogrp_TestActivation);
			this.Controls.Add(this.m_obtn_ok);
			this.Controls.Add(this.m_obtn_help);
			this.Controls.Add(this.m_obtn_cancel);
			this.Controls.Add(this.m_ogrp_AllowedAdmin);
			this.Controls.Add(this.m_ogrp_rr62505);
			this.Controls.Add(this.m_ogrp_rr62551);
			this.Controls.Add(this.m_ogrp_address);
			this.Controls.Add(this.m_ogrp_rr20003);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "NacZoneDlg_2_1";
			this.ShowInTaskbar = false;
			this.m_ogrp_address.ResumeLayout(false);
			this.m_ogrp_address.PerformLayout();
			this.m_ogrp_rr62505.ResumeLayout(false);
			this.m_ogrp_rr62551.ResumeLayout(false);
			this.m_ogrp_AllowedAdmin.ResumeLayout(false);
			this.m_ogrp_rr20003.ResumeLayout(false);
			this.m_ogrp_rr20003.PerformLayout();
			this.m_ogrp_DrillActivation.ResumeLayout(false);
			this.m_ogrp_TestActivation.ResumeLayout(false);
			this.ResumeLayout(false);

        }
    }
}
