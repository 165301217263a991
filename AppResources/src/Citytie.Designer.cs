using System.ComponentModel;
using System.Windows.Forms;


namespace AppResources
{
    /// <summary>
    /// Class Citytie represents a Form derived from class System.Windows.Forms.Form.
    /// </summary>

    public class Citytie : System.Windows.Forms.Form
    {
        private Button m_obtn_security;
        private Button m_obtn_cancel;
        private Button m_obtn_ok;
        private Button m_obtn_help;
        private GroupBox m_ogrp_rr66852;
        private GroupBox m_ogrp_rr20003;
        private TextBox m_otxt_rr20003;
        private GroupBox m_ogrp_rr20005;
        private TextBox m_otxti_rr20005;
        private ComboBox m_ocmb_rr66852;
        private Label m_olbl_Unit;
        private CheckBox m_ochk_Steady;
        private TextBox m_otxti_rr66853;
        private GroupBox m_ogrp_Activation;
        private GroupBox m_ogrp_rr66853;
        private CheckBox m_ochk_rr66854;
        private Label m_olbl_Range;
        private System.ComponentModel.Container components;

        #region Constructor

        public Citytie()
        {
            //
            // Required by the Windows Form Designer
            //
            InitializeComponent();
        }
        #endregion

        #region Dispose Method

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
        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new
            System.ComponentModel.ComponentResourceManager(typeof(Citytie));
            this.m_obtn_security = new System.Windows.Forms.Button();
            this.m_obtn_cancel = new System.Windows.Forms.Button();
            this.m_obtn_ok = new System.Windows.Forms.Button();
            this.m_obtn_help = new System.Windows.Forms.Button();
            this.m_ogrp_rr20005 = new System.Windows.Forms.GroupBox();
            this.m_otxti_rr20005 = new System.Windows.Forms.TextBox();
            this.m_ogrp_rr66852 = new System.Windows.Forms.GroupBox();
            this.m_ocmb_rr66852 = new System.Windows.Forms.ComboBox();
            this.m_ogrp_Activation = new System.Windows.Forms.GroupBox();
            this.m_ogrp_rr66853 = new System.Windows.Forms.GroupBox();
            this.m_olbl_Range = new System.Windows.Forms.Label();
            this.m_olbl_Unit = new System.Windows.Forms.Label();
            this.m_ochk_Steady = new System.Windows.Forms.CheckBox();
            this.m_otxti_rr66853 = new System.Windows.Forms.TextBox();
            this.m_ochk_rr66854 = new System.Windows.Forms.CheckBox();
            this.m_ogrp_rr20003 = new System.Windows.Forms.GroupBox();
            this.m_otxt_rr20003 = new System.Windows.Forms.TextBox();
            this.m_ogrp_rr20005.SuspendLayout();
            this.m_ogrp_rr66852.SuspendLayout();
            this.m_ogrp_Activation.SuspendLayout();
            this.m_ogrp_rr66853.SuspendLayout();
            this.m_ogrp_rr20003.SuspendLayout();
            this.SuspendLayout();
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
            // m_ogrp_rr20005
            // 
            this.m_ogrp_rr20005.Controls.Add(this.m_otxti_rr20005);
            resources.ApplyResources(this.m_ogrp_rr20005, "m_ogrp_rr20005");
            this.m_ogrp_rr20005.Name = "m_ogrp_rr20005";
            this.m_ogrp_rr20005.TabStop = false;
            this.m_ogrp_rr20005.Tag = "";
            // 
            // m_otxti_rr20005
            // 
            resources.ApplyResources(this.m_otxti_rr20005, "m_otxti_rr20005");
            this.m_otxti_rr20005.Name = "m_otxti_rr20005";
            // 
            // m_ogrp_rr66852
            // 
            resources.ApplyResources(this.m_ogrp_rr66852, "m_ogrp_rr66852");
            this.m_ogrp_rr66852.Controls.Add(this.m_ocmb_rr66852);
            this.m_ogrp_rr66852.Name = "m_ogrp_rr66852";
            this.m_ogrp_rr66852.TabStop = false;
            // 
            // m_ocmb_rr66852
            // 
            resources.ApplyResources(this.m_ocmb_rr66852, "m_ocmb_rr66852");
            this.m_ocmb_rr66852.Name = "m_ocmb_rr66852";
            // 
            // m_ogrp_Activation
            // 
            resources.ApplyResources(this.m_ogrp_Activation, "m_ogrp_Activation");
            this.m_ogrp_Activation.Controls.Add(this.m_ogrp_rr66853);
            this.m_ogrp_Activation.Controls.Add(this.m_ochk_rr66854);
            this.m_ogrp_Activation.Name = "m_ogrp_Activation";
            this.m_ogrp_Activation.TabStop = false;
            // 
            // m_ogrp_rr66853
            // 
            this.m_ogrp_rr66853.Controls.Add(this.m_olbl_Range);
            this.m_ogrp_rr66853.Controls.Add(this.m_olbl_Unit);
            this.m_ogrp_rr66853.Controls.Add(this.m_ochk_Steady);
            this.m_ogrp_rr66853.Controls.Add(this.m_otxti_rr66853);
            resources.ApplyResources(this.m_ogrp_rr66853, "m_ogrp_rr66853");
            this.m_ogrp_rr66853.Name = "m_ogrp_rr66853";
            this.m_ogrp_rr66853.TabStop = false;
            // 
            // m_olbl_Range
            // 
            resources.ApplyResources(this.m_olbl_Range, "m_olbl_Range");
            this.m_olbl_Range.Name = "m_olbl_Range";
            // 
            // m_olbl_Unit
            // 
            resources.ApplyResources(this.m_olbl_Unit, "m_olbl_Unit");
            this.m_olbl_Unit.Name = "m_olbl_Unit";
            // 
            // m_ochk_Steady
            // 
            resources.ApplyResources(this.m_ochk_Steady, "m_ochk_Steady");
            this.m_ochk_Steady.Name = "m_ochk_Steady";
            // 
            // m_otxti_rr66853
            // 
            resources.ApplyResources(this.m_otxti_rr66853, "m_otxti_rr66853");
            this.m_otxti_rr66853.Name = "m_otxti_rr66853";
            // 
            // m_ochk_rr66854
            // 
            resources.ApplyResources(this.m_ochk_rr66854, "m_ochk_rr66854");
            this.m_ochk_rr66854.Name = "m_ochk_rr66854";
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
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.m_ogrp_rr20003);
            this.Controls.Add(this.m_ogrp_Activation);
            this.Controls.Add(this.m_ogrp_rr66852);
            this.Controls.Add(this.m_ogrp_rr20005);
            this.Controls.Add(this.m_obtn_help);
            this.Controls.Add(this.m_obtn_ok);
            this.Controls.Add(this.m_obtn_cancel);
            this.Controls.Add(this.m_obtn_security);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Citytie";
            this.m_ogrp_rr20005.ResumeLayout(false);
            this.m_ogrp_rr20005.PerformLayout();
            this.m_ogrp_rr66852.ResumeLayout(false);
            this.m_ogrp_Activation.ResumeLayout(false);
            this.m_ogrp_rr66853.ResumeLayout(false);
            this.m_ogrp_rr66853.PerformLayout();
            this.m_ogrp_rr20003.ResumeLayout(false);
            this.m_ogrp_rr20003.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

    } // end of class Citytie

} // end of namespace AppResources
