/*
 * Builds a fixed-layout Windows Forms dialog with a scope group (combo box, label, two radio
 * buttons), a details group (text box, label, nested group with a list box) and four buttons. All
 * sizes, positions and text come from localized resources, and no event handlers are attached
 * here.
 */
namespace AppResources
{
    using System.ComponentModel;
    using System.Windows.Forms;

    public class ImportCounterManually : Form
    {
        private ComboBox m_ocmb_panels;
        private Label m_olbl_PanelSel;
        private GroupBox m_oGrp_Details;
        private TextBox m_otxtr_rr70027;
        private GroupBox m_ogrp_AddlInfo;
        private ListBox m_olst_AddInfo;
        private Label m_olbl_70027;
        private Button m_obtn_help;
        private Button m_obtn_ok;
        private Button m_obtn_cancel;
        private Button m_obtn_security;
        private GroupBox m_ogrp_Scope;
        /// <summary>
        /// Both radio buttons share the scope group as parent, so checking one unchecks the other.
        /// </summary>
        private RadioButton m_orad_Group;
        private RadioButton m_orad_Network;
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Every control field stays null until InitializeComponent runs.
        /// </summary>
        public ImportCounterManually()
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
            if (disposing)
            {
                // Nothing here ever assigns components, so it stays null and this check keeps
                // Dispose from throwing.
                if (components != null)
                {
                    components.Dispose();
                }
            }
            // Runs whether disposing is true or false, so the base Form still releases its window
            // handle.
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Each ApplyResources key must match an entry in the localized resources; renaming a
        /// control without renaming its key leaves it with default size, position and text.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ImportCounterManually));
            m_ogrp_Scope = new System.Windows.Forms.GroupBox();
            m_ocmb_panels = new System.Windows.Forms.ComboBox();
            m_olbl_PanelSel = new System.Windows.Forms.Label();
            m_orad_Group = new System.Windows.Forms.RadioButton();
            m_orad_Network = new System.Windows.Forms.RadioButton();
            m_oGrp_Details = new System.Windows.Forms.GroupBox();
            m_otxtr_rr70027 = new System.Windows.Forms.TextBox();
            m_ogrp_AddlInfo = new System.Windows.Forms.GroupBox();
            m_olst_AddInfo = new System.Windows.Forms.ListBox();
            m_olbl_70027 = new System.Windows.Forms.Label();
            m_obtn_help = new System.Windows.Forms.Button();
            m_obtn_ok = new System.Windows.Forms.Button();
            m_obtn_cancel = new System.Windows.Forms.Button();
            m_obtn_security = new System.Windows.Forms.Button();
            this.m_ogrp_Scope.SuspendLayout();
            this.m_oGrp_Details.SuspendLayout();
            this.m_ogrp_AddlInfo.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_ogrp_Scope
            // 
            this.m_ogrp_Scope.Controls.Add(this.m_ocmb_panels);
            this.m_ogrp_Scope.Controls.Add(this.m_olbl_PanelSel);
            this.m_ogrp_Scope.Controls.Add(this.m_orad_Group);
            this.m_ogrp_Scope.Controls.Add(this.m_orad_Network);
            resources.ApplyResources(this.m_ogrp_Scope, "m_ogrp_Scope");
            this.m_ogrp_Scope.Name = "m_ogrp_Scope";
            this.m_ogrp_Scope.TabStop = false;
            // 
            // m_ocmb_panels
            // 
            resources.ApplyResources(this.m_ocmb_panels, "m_ocmb_panels");
            this.m_ocmb_panels.Name = "m_ocmb_panels";
            // 
            // m_olbl_PanelSel
            // 
            resources.ApplyResources(this.m_olbl_PanelSel, "m_olbl_PanelSel");
            this.m_olbl_PanelSel.Name = "m_olbl_PanelSel";
            // 
            // m_orad_Group
            // 
            resources.ApplyResources(this.m_orad_Group, "m_orad_Group");
            this.m_orad_Group.Name = "m_orad_Group";
            // 
            // m_orad_Network
            // 
            resources.ApplyResources(this.m_orad_Network, "m_orad_Network");
            this.m_orad_Network.Name = "m_orad_Network";
            // 
            // m_oGrp_Details
            // 
            this.m_oGrp_Details.Controls.Add(this.m_otxtr_rr70027);
            this.m_oGrp_Details.Controls.Add(this.m_ogrp_AddlInfo);
            this.m_oGrp_Details.Controls.Add(this.m_olbl_70027);
            resources.ApplyResources(this.m_oGrp_Details, "m_oGrp_Details");
            this.m_oGrp_Details.Name = "m_oGrp_Details";
            this.m_oGrp_Details.TabStop = false;
            // 
            // m_otxtr_rr70027
            // 
            resources.ApplyResources(this.m_otxtr_rr70027, "m_otxtr_rr70027");
            this.m_otxtr_rr70027.Name = "m_otxtr_rr70027";
            // 
            // m_ogrp_AddlInfo
            // 
            this.m_ogrp_AddlInfo.Controls.Add(this.m_olst_AddInfo);
            resources.ApplyResources(this.m_ogrp_AddlInfo, "m_ogrp_AddlInfo");
            this.m_ogrp_AddlInfo.Name = "m_ogrp_AddlInfo";
            this.m_ogrp_AddlInfo.TabStop = false;
            // 
            // m_olst_AddInfo
            // 
            resources.ApplyResources(this.m_olst_AddInfo, "m_olst_AddInfo");
            this.m_olst_AddInfo.Name = "m_olst_AddInfo";
            // 
            // m_olbl_70027
            // 
            resources.ApplyResources(this.m_olbl_70027, "m_olbl_70027");
            this.m_olbl_70027.Name = "m_olbl_70027";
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
            // ImportCounterManually
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.m_obtn_security);
            this.Controls.Add(this.m_obtn_help);
            this.Controls.Add(this.m_obtn_ok);
            this.Controls.Add(this.m_obtn_cancel);
            this.Controls.Add(this.m_oGrp_Details);
            this.Controls.Add(this.m_ogrp_Scope);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ImportCounterManually";
            this.ShowInTaskbar = false;
            this.m_ogrp_Scope.ResumeLayout(false);
            this.m_oGrp_Details.ResumeLayout(false);
            this.m_oGrp_Details.PerformLayout();
            this.m_ogrp_AddlInfo.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

    }
}
