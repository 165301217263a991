#region Usings
using System;
using System.Windows.Forms;
using System.ComponentModel;
#endregion

namespace AppResources
{
    public class NodeInfoDialog : System.Windows.Forms.Form
    {
        #region Member Variables

        private System.Windows.Forms.Button m_obtn_cancel;
        private System.Windows.Forms.Button m_obtn_ok;
        private System.Windows.Forms.Button m_obtn_help;
        private System.Windows.Forms.GroupBox m_ogrp_rr70051;
        private System.Windows.Forms.GroupBox m_ogrp_rr70052;
        private System.Windows.Forms.GroupBox m_ogrp_rr70055;
        private System.Windows.Forms.ComboBox m_ocmb_rr70055;
        private System.Windows.Forms.TextBox m_otxti_rr70051;
        private System.Windows.Forms.TextBox m_otxti_rr70052;
        private System.Windows.Forms.GroupBox m_ogrp_RKData;
        private System.Windows.Forms.GroupBox m_ogrp_Node;
        private System.Windows.Forms.GroupBox m_ogrp_Group;
        private System.Windows.Forms.GroupBox m_ogrp_rr20003;
        private System.Windows.Forms.TextBox m_otxt_rr20003;
        private System.Windows.Forms.TextBox m_otxti_rr70067;
        private System.Windows.Forms.TextBox m_otxti_rr70066;
        private System.Windows.Forms.GroupBox m_ogrp_rrRotarySwitch;
        private System.Windows.Forms.ComboBox m_ocmb_RotarySwitch3;
        private System.Windows.Forms.ComboBox m_ocmb_RotarySwitch2;
        private System.Windows.Forms.ComboBox m_ocmb_RotarySwitch1;
        private System.Windows.Forms.TextBox m_otxt_rr70053;
        private System.Windows.Forms.CheckBox m_ochk_rr70030;
        private System.Windows.Forms.Button m_obtn_AdvProp;
        private System.Windows.Forms.CheckBox m_ochk_rr70070;
        private System.Windows.Forms.GroupBox m_ogrp_AutomaticConnection;
        private System.Windows.Forms.ComboBox m_ocmb_AutomaticConnection;

        
        #endregion

        #region ctor
        public NodeInfoDialog()          
        {
            InitializeComponent();
        } 
        #endregion

        #region Private Helperfunctions

        #region "cleanup"

        /// <summary>
        /// frees all resources with "Dispose()" method
        /// </summary>
        private System.ComponentModel.Container components = null;
        protected override void Dispose( bool disposing )
        {
            if( disposing && components != null )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #endregion

        #region "Windows form"

        #region InitializeComponent
        private void InitializeComponent()
        {
            //-----------------------------------------------------+
            // Type      Variable name                             |
            //-----------------------------------------------------+
            // Label     = m_otl_xxxxxxxx                          |
            // GroupBox  = m_ogrp_xxxxxxxx                         |
            // TextBox   = m_otxt_xxxxxxxx   (multiline/readonly)  |
            // TextBox   = m_otxtf_xxxxxxxx  (floatdigits)         |
            // TextBox   = m_otxtn_xxxxxxxx  (numeric)             |
            // CheckBox  = m_ochk_xxxxxxxx                         |
            // ListBox   = m_olst_xxxxxxxx                         |
            // ComboBox  = m_ocmb_xxxxxxxx                         |
            // PictureBox= m_opt_xxxxxxxx                          |
            // Button    = m_btn_xxxxxxxx                          |
            // Font      = m_ofnt_xxxxxxxx                         |
            // Color     = m_ocolor_xxxxxxxx                       |
            // ColorDialog = m_odlog_xxxxxxxx                      |
            // FontDialog = m_odlog_xxxxxxxx                       |
            //-----------------------------------------------------+


            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NodeInfoDialog));
            m_ogrp_rr70051 = new System.Windows.Forms.GroupBox();
            m_otxti_rr70051 = new System.Windows.Forms.TextBox();
            m_ogrp_rr70052 = new System.Windows.Forms.GroupBox();
            m_otxti_rr70052 = new System.Windows.Forms.TextBox();
            m_ogrp_rr70055 = new System.Windows.Forms.GroupBox();
            m_ocmb_rr70055 = new System.Windows.Forms.ComboBox();
            this.m_obtn_cancel = new System.Windows.Forms.Button();
            this.m_obtn_ok = new System.Windows.Forms.Button();
            this.m_obtn_help = new System.Windows.Forms.Button();
            this.m_ogrp_RKData = new System.Windows.Forms.GroupBox();
            this.m_ogrp_AutomaticConnection = new System.Windows.Forms.GroupBox();
            this.m_ocmb_AutomaticConnection = new System.Windows.Forms.ComboBox();
            this.m_ochk_rr70070 = new System.Windows.Forms.CheckBox();
            this.m_ogrp_Node = new System.Windows.Forms.GroupBox();
            this.m_otxti_rr70067 = new System.Windows.Forms.TextBox();
            this.m_ogrp_Group = new System.Windows.Forms.GroupBox();
            this.m_otxti_rr70066 = new System.Windows.Forms.TextBox();
            this.m_ogrp_rr20003 = new System.Windows.Forms.GroupBox();
            this.m_otxt_rr20003 = new System.Windows.Forms.TextBox();
            this.m_ogrp_rrRotarySwitch = new System.Windows.Forms.GroupBox();
            this.m_otxt_rr70053 = new System.Windows.Forms.TextBox();
            this.m_ocmb_RotarySwitch3 = new System.Windows.Forms.ComboBox();
            this.m_ocmb_RotarySwitch2 = new System.Windows.Forms.ComboBox();
            this.m_ocmb_RotarySwitch1 = new System.Windows.Forms.ComboBox();
            this.m_ochk_rr70030 = new System.Windows.Forms.CheckBox();
            this.m_obtn_AdvProp = new System.Windows.Forms.Button();
            this.m_ogrp_rr70051.SuspendLayout();
            this.m_ogrp_rr70052.SuspendLayout();
            this.m_ogrp_rr70055.SuspendLayout();
            this.m_ogrp_RKData.SuspendLayout();
            this.m_ogrp_AutomaticConnection.SuspendLayout();
            this.m_ogrp_Node.SuspendLayout();
            this.m_ogrp_Group.SuspendLayout();
            this.m_ogrp_rr20003.SuspendLayout();
            this.m_ogrp_rrRotarySwitch.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_ogrp_rr70051
            // 
            this.m_ogrp_rr70051.Controls.Add(this.m_otxti_rr70051);
            resources.ApplyResources(this.m_ogrp_rr70051, "m_ogrp_rr70051");
            this.m_ogrp_rr70051.Name = "m_ogrp_rr70051";
            this.m_ogrp_rr70051.TabStop = false;
            // 
            // m_otxti_rr70051
            // 
            resources.ApplyResources(this.m_otxti_rr70051, "m_otxti_rr70051");
            this.m_otxti_rr70051.Name = "m_otxti_rr70051";
            // 
            // m_ogrp_rr70052
            // 
            resources.ApplyResources(this.m_ogrp_rr70052, "m_ogrp_rr70052");
            this.m_ogrp_rr70052.Controls.Add(this.m_otxti_rr70052);
            this.m_ogrp_rr70052.Name = "m_ogrp_rr70052";
            this.m_ogrp_rr70052.TabStop = false;
            // 
            // m_otxti_rr70052
            // 
            resources.ApplyResources(this.m_otxti_rr70052, "m_otxti_rr70052");
            this.m_otxti_rr70052.Name = "m_otxti_rr70052";
            // 
            // m_ogrp_rr70055
            // 
            resources.ApplyResources(this.m_ogrp_rr70055, "m_ogrp_rr70055");
            this.m_ogrp_rr70055.Controls.Add(this.m_ocmb_rr70055);
            this.m_ogrp_rr70055.Name = "m_ogrp_rr70055";
            this.m_ogrp_rr70055.TabStop = false;
            // 
            // m_ocmb_rr70055
            // 
            resources.ApplyResources(this.m_ocmb_rr70055, "m_ocmb_rr70055");
            this.m_ocmb_rr70055.Name = "m_ocmb_rr70055";
            this.m_ocmb_rr70055.SelectedIndexChanged += new System.EventHandler(this.m_ocmb_rr70055_SelectedIndexChanged);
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
            // m_ogrp_RKData
            // 
            resources.ApplyResources(this.m_ogrp_RKData, "m_ogrp_RKData");
            this.m_ogrp_RKData.Controls.Add(this.m_ogrp_AutomaticConnection);
            this.m_ogrp_RKData.Controls.Add(this.m_ochk_rr70070);
            this.m_ogrp_RKData.Controls.Add(this.m_ogrp_Node);
            this.m_ogrp_RKData.Controls.Add(this.m_ogrp_Group);
            this.m_ogrp_RKData.Name = "m_ogrp_RKData";
            this.m_ogrp_RKData.TabStop = false;
            // 
            // m_ogrp_AutomaticConnection
            // 
            resources.ApplyResources(this.m_ogrp_AutomaticConnection, "m_ogrp_AutomaticConnection");
            this.m_ogrp_AutomaticConnection.Controls.Add(this.m_ocmb_AutomaticConnection);
            this.m_ogrp_AutomaticConnection.Name = "m_ogrp_AutomaticConnection";
            this.m_ogrp_AutomaticConnection.TabStop = false;
            // 
            // m_ocmb_AutomaticConnection
            // 
            resources.ApplyResources(this.m_ocmb_AutomaticConnection, "m_ocmb_AutomaticConnection");
            this.m_ocmb_AutomaticConnection.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ocmb_AutomaticConnection.Name = "m_ocmb_AutomaticConnection";
            // 
            // m_ochk_rr70070
            // 
            resources.ApplyResources(this.m_ochk_rr70070, "m_ochk_rr70070");
            this.m_ochk_rr70070.Name = "m_ochk_rr70070";
            // 
            // m_ogrp_Node
            // 
            this.m_ogrp_Node.Controls.Add(this.m_otxti_rr70067);
            resources.ApplyResources(this.m_ogrp_Node, "m_ogrp_Node");
            this.m_ogrp_Node.Name = "m_ogrp_Node";
            this.m_ogrp_Node.TabStop = false;
            // 
            // m_otxti_rr70067
            // 
            resources.ApplyResources(this.m_otxti_rr70067, "m_otxti_rr70067");
            this.m_otxti_rr70067.Name = "m_otxti_rr70067";
            // 
            // m_ogrp_Group
            // 
            this.m_ogrp_Group.Controls.Add(this.m_otxti_rr70066);
            resources.ApplyResources(this.m_ogrp_Group, "m_ogrp_Group");
            this.m_ogrp_Group.Name = "m_ogrp_Group";
            this.m_ogrp_Group.TabStop = false;
            // 
            // m_otxti_rr70066
            // 
            resources.ApplyResources(this.m_otxti_rr70066, "m_otxti_rr70066");
            this.m_otxti_rr70066.Name = "m_otxti_rr70066";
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
            // m_ogrp_rrRotarySwitch
            // 
            this.m_ogrp_rrRotarySwitch.Controls.Add(this.m_otxt_rr70053);
            this.m_ogrp_rrRotarySwitch.Controls.Add(this.m_ocmb_RotarySwitch3);
            this.m_ogrp_rrRotarySwitch.Controls.Add(this.m_ocmb_RotarySwitch2);
            this.m_ogrp_rrRotarySwitch.Controls.Add(this.m_ocmb_RotarySwitch1);
            resources.ApplyResources(this.m_ogrp_rrRotarySwitch, "m_ogrp_rrRotarySwitch");
            this.m_ogrp_rrRotarySwitch.Name = "m_ogrp_rrRotarySwitch";
            this.m_ogrp_rrRotarySwitch.TabStop = false;
            // 
            // m_otxt_rr70053
            // 
            resources.ApplyResources(this.m_otxt_rr70053, "m_otxt_rr70053");
            this.m_otxt_rr70053.Name = "m_otxt_rr70053";
            // 
            // m_ocmb_RotarySwitch3
            // 
            resources.ApplyResources(this.m_ocmb_RotarySwitch3, "m_ocmb_RotarySwitch3");
            this.m_ocmb_RotarySwitch3.Name = "m_ocmb_RotarySwitch3";
            // 
            // m_ocmb_RotarySwitch2
            // 
            resources.ApplyResources(this.m_ocmb_RotarySwitch2, "m_ocmb_RotarySwitch2");
            this.m_ocmb_RotarySwitch2.Name = "m_ocmb_RotarySwitch2";
            // 
            // m_ocmb_RotarySwitch1
            // 
            resources.ApplyResources(this.m_ocmb_RotarySwitch1, "m_ocmb_RotarySwitch1");
            this.m_ocmb_RotarySwitch1.Name = "m_ocmb_RotarySwitch1";
            // 
            // m_ochk_rr70030
            // 
            resources.ApplyResources(this.m_ochk_rr70030, "m_ochk_rr70030");
            this.m_ochk_rr70030.Name = "m_ochk_rr70030";
            // 
            // m_obtn_AdvProp
            // 
            resources.ApplyResources(this.m_obtn_AdvProp, "m_obtn_AdvProp");
            this.m_obtn_AdvProp.Name = "m_obtn_AdvProp";
            // 
            // NodeInfoDialog
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.m_obtn_cancel);
            this.Controls.Add(this.m_obtn_ok);
            this.Controls.Add(this.m_obtn_help);
            this.Controls.Add(this.m_obtn_AdvProp);
            this.Controls.Add(this.m_ochk_rr70030);
            this.Controls.Add(this.m_ogrp_rrRotarySwitch);
            this.Controls.Add(this.m_ogrp_rr20003);
            this.Controls.Add(this.m_ogrp_rr70055);
            this.Controls.Add(this.m_ogrp_rr70052);
            this.Controls.Add(this.m_ogrp_rr70051);
            this.Controls.Add(this.m_ogrp_RKData);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "NodeInfoDialog";
            this.Load += new System.EventHandler(this.NodeInfoDialog_Load);
            this.m_ogrp_rr70051.ResumeLayout(false);
            this.m_ogrp_rr70051.PerformLayout();
            this.m_ogrp_rr70052.ResumeLayout(false);
            this.m_ogrp_rr70052.PerformLayout();
            this.m_ogrp_rr70055.ResumeLayout(false);
            this.m_ogrp_RKData.ResumeLayout(false);
            this.m_ogrp_AutomaticConnection.ResumeLayout(false);
            this.m_ogrp_Node.ResumeLayout(false);
            this.m_ogrp_Node.PerformLayout();
            this.m_ogrp_Group.ResumeLayout(false);
            this.m_ogrp_Group.PerformLayout();
            this.m_ogrp_rr20003.ResumeLayout(false);
            this.m_ogrp_rr20003.PerformLayout();
            this.m_ogrp_rrRotarySwitch.ResumeLayout(false);
            this.m_ogrp_rrRotarySwitch.PerformLayout();
            this.ResumeLayout(false);

        } 
        #endregion
        #endregion
        
        #endregion

        private void NodeInfoDialog_Load(object sender, EventArgs e)
        {
                       
        }
        
        private void m_ocmb_rr70055_SelectedIndexChanged(object sender, EventArgs e)
        {
                    
        }
    }// end class
}
