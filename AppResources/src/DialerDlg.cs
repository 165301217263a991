
/*
 * Defines a Windows Forms dialog whose controls are all built in InitializeComponent, which the
 * constructor calls. That method creates every control and suspends layout on the form and its
 * group boxes. It then applies each control's resources under a key matching its field name and
 * places the children in their groups. The groups and four buttons go directly on the form, and
 * layout resumes. The code reads or writes no data, and the only event wired is an Enter handler
 * for one group.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace AppResources
{
    /// <summary>
    /// All positions, sizes and texts come from the resource file through ApplyResources, so layout
    /// changes belong there, not in code.
    /// </summary>
    public class DialerDlg : System.Windows.Forms.Form
    {
        /// <summary>
        /// Holds only m_ocmb_ConnectedWith.
        /// </summary>
        private System.Windows.Forms.GroupBox m_ogrp_rr20065;
        private System.Windows.Forms.ComboBox m_ocmb_ConnectedWith;
        private System.Windows.Forms.GroupBox m_ogrp_rr20005;
        private System.Windows.Forms.GroupBox m_ogrp_rr20003;
        private System.Windows.Forms.TextBox m_otxt_rr20003;

        /// <summary>
        /// Each group owns its labels, combos and text boxes, so disposing the form also disposes
        /// them.
        /// </summary>
        private System.Windows.Forms.GroupBox m_ogrp_Line1, m_ogrp_Line2;
        private System.Windows.Forms.GroupBox m_ogrp_Destination1, m_ogrp_Destination2;
        /// <summary>
        /// m_ocmb_rr69860 sits in m_ogrp_Line1 and m_ocmb_rr69864 in m_ogrp_Line2, each beside the
        /// label with the same suffix.
        /// </summary>
        private System.Windows.Forms.ComboBox m_ocmb_rr69860, m_ocmb_rr69864;
        /// <summary>
        /// m_ocmb_rr69859 goes in m_ogrp_Destination1 and m_ocmb_rr69863 in m_ogrp_Destination2.
        /// </summary>
        private System.Windows.Forms.ComboBox m_ocmb_rr69859, m_ocmb_rr69863;
        private System.Windows.Forms.Label m_olbl_rr69859, m_olbl_rr69857;
        private System.Windows.Forms.Label m_olbl_rr69858, m_olbl_rr69862;
        private System.Windows.Forms.Label m_olbl_rr69861, m_olbl_rr69863;

        private System.Windows.Forms.Button m_obtn_help;
        /// <summary>
        /// All four buttons are children of the form itself, and no Click handler is attached to
        /// any of them here.
        /// </summary>
        private System.Windows.Forms.Button m_obtn_security, m_obtn_ok, m_obtn_cancel;
        
        private System.Windows.Forms.Label m_olbl_rr69860, m_olbl_rr69864;
        /// <summary>
        /// m_otxti_rr69858 and m_otxti_rr69862 sit in the two destination groups, and
        /// m_otxti_rr20005 is the only child of m_ogrp_rr20005.
        /// </summary>
        private System.Windows.Forms.TextBox m_otxti_rr69858, m_otxti_rr69862, m_otxti_rr20005;

        private System.Windows.Forms.Label m_olbl_AllowedChar1, m_olbl_AllowedChar2;
        private System.Windows.Forms.TextBox m_otxt_rr69857, m_otxt_rr69861;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Constuctor for dialer dlg
        /// </summary>
        public DialerDlg()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // Other managed objects are released only on an explicit Dispose, never from the
            // finalizer.
            if( disposing )
            {
                // InitializeComponent never assigns components, so this stays null unless other
                // code sets it.
                if(components != null)
                {
                    components.Dispose();
                }
            }
            // Runs on both paths so the form's handle is always released.
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DialerDlg));
            this.m_ogrp_rr20065 = new System.Windows.Forms.GroupBox();
            this.m_ocmb_ConnectedWith = new System.Windows.Forms.ComboBox();
            this.m_ogrp_rr20005 = new System.Windows.Forms.GroupBox();
            this.m_otxti_rr20005 = new System.Windows.Forms.TextBox();
            this.m_ogrp_rr20003 = new System.Windows.Forms.GroupBox();
            this.m_otxt_rr20003 = new System.Windows.Forms.TextBox();
            this.m_ogrp_Line1 = new System.Windows.Forms.GroupBox();
            this.m_olbl_rr69860 = new System.Windows.Forms.Label();
            this.m_ocmb_rr69860 = new System.Windows.Forms.ComboBox();
            this.m_ogrp_Line2 = new System.Windows.Forms.GroupBox();
            this.m_olbl_rr69864 = new System.Windows.Forms.Label();
            this.m_ocmb_rr69864 = new System.Windows.Forms.ComboBox();
            this.m_ogrp_Destination1 = new System.Windows.Forms.GroupBox();
            this.m_olbl_AllowedChar1 = new System.Windows.Forms.Label();
            this.m_otxti_rr69858 = new System.Windows.Forms.TextBox();
            this.m_olbl_rr69858 = new System.Windows.Forms.Label();
            this.m_otxt_rr69857 = new System.Windows.Forms.TextBox();
            this.m_olbl_rr69857 = new System.Windows.Forms.Label();
            this.m_olbl_rr69859 = new System.Windows.Forms.Label();
            this.m_ocmb_rr69859 = new System.Windows.Forms.ComboBox();
            this.m_ogrp_Destination2 = new System.Windows.Forms.GroupBox();
            this.m_olbl_AllowedChar2 = new System.Windows.Forms.Label();
            this.m_otxti_rr69862 = new System.Windows.Forms.TextBox();
            this.m_olbl_rr69862 = new System.Windows.Forms.Label();
            this.m_otxt_rr69861 = new System.Windows.Forms.TextBox();
            this.m_olbl_rr69861 = new System.Windows.Forms.Label();
            this.m_olbl_rr69863 = new System.Windows.Forms.Label();
            this.m_ocmb_rr69863 = new System.Windows.Forms.ComboBox();
            this.m_obtn_help = new System.Windows.Forms.Button();
            this.m_obtn_security = new System.Windows.Forms.Button();
            this.m_obtn_ok = new System.Windows.Forms.Button();
            this.m_obtn_cancel = new System.Windows.Forms.Button();
            this.m_ogrp_rr20065.SuspendLayout();
            this.m_ogrp_rr20005.SuspendLayout();
            this.m_ogrp_rr20003.SuspendLayout();
            this.m_ogrp_Line1.SuspendLayout();
            this.m_ogrp_Line2.SuspendLayout();
            this.m_ogrp_Destination1.SuspendLayout();
            this.m_ogrp_Destination2.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_ogrp_rr20065
            // 
            resources.ApplyResources(this.m_ogrp_rr20065, "m_ogrp_rr20065");
            this.m_ogrp_rr20065.Controls.Add(this.m_ocmb_ConnectedWith);
            this.m_ogrp_rr20065.Name = "m_ogrp_rr20065";
            this.m_ogrp_rr20065.TabStop = false;
            // 
            // m_ocmb_ConnectedWith
            // 
            resources.ApplyResources(this.m_ocmb_ConnectedWith, "m_ocmb_ConnectedWith");
            this.m_ocmb_ConnectedWith.Name = "m_ocmb_ConnectedWith";
            // 
            // m_ogrp_rr20005
            // 
            this.m_ogrp_rr20005.Controls.Add(this.m_otxti_rr20005);
            resources.ApplyResources(this.m_ogrp_rr20005, "m_ogrp_rr20005");
            this.m_ogrp_rr20005.Name = "m_ogrp_rr20005";
            this.m_ogrp_rr20005.TabStop = false;
            // 
            // m_otxti_rr20005
            // 
            resources.ApplyResources(this.m_otxti_rr20005, "m_otxti_rr20005");
            this.m_otxti_rr20005.Name = "m_otxti_rr20005";
            // 
            // m_ogrp_rr20003
            // 
            resources.ApplyResources(this.m_ogrp_rr20003, "m_ogrp_rr20003");
            this.m_ogrp_rr20003.Controls.Add(this.m_otxt_rr20003);
            this.m_ogrp_rr20003.Name = "m_ogrp_rr20003";
            this.m_ogrp_rr20003.TabStop = false;
            this.m_ogrp_rr20003.Enter += new System.EventHandler(this.m_ogrp_rr20003_Enter);
            // 
            // m_otxt_rr20003
            // 
            resources.ApplyResources(this.m_otxt_rr20003, "m_otxt_rr20003");
            this.m_otxt_rr20003.Name = "m_otxt_rr20003";
            // 
            // m_ogrp_Line1
            // 
            this.m_ogrp_Line1.Controls.Add(this.m_olbl_rr69860);
            this.m_ogrp_Line1.Controls.Add(this.m_ocmb_rr69860);
            resources.ApplyResources(this.m_ogrp_Line1, "m_ogrp_Line1");
            this.m_ogrp_Line1.Name = "m_ogrp_Line1";
            this.m_ogrp_Line1.TabStop = false;
            // 
            // m_olbl_rr69860
            // 
            resources.ApplyResources(this.m_olbl_rr69860, "m_olbl_rr69860");
            this.m_olbl_rr69860.Name = "m_olbl_rr69860";
            this.m_olbl_rr69860.Tag = "";
            // 
            // m_ocmb_rr69860
            // 
            resources.ApplyResources(this.m_ocmb_rr69860, "m_ocmb_rr69860");
            this.m_ocmb_rr69860.Name = "m_ocmb_rr69860";
            this.m_ocmb_rr69860.Tag = "";
            // 
            // m_ogrp_Line2
            // 
            resources.ApplyResources(this.m_ogrp_Line2, "m_ogrp_Line2");
            this.m_ogrp_Line2.Controls.Add(this.m_olbl_rr69864);
            this.m_ogrp_Line2.Controls.Add(this.m_ocmb_rr69864);
            this.m_ogrp_Line2.Name = "m_ogrp_Line2";
            this.m_ogrp_Line2.TabStop = false;
            // 
            // m_olbl_rr69864
            // 
            resources.ApplyResources(this.m_olbl_rr69864, "m_olbl_rr69864");
            this.m_olbl_rr69864.Name = "m_olbl_rr69864";
            // 
            // m_ocmb_rr69864
            // 
            resources.ApplyResources(this.m_ocmb_rr69864, "m_ocmb_rr69864");
            this.m_ocmb_rr69864.Name = "m_ocmb_rr69864";
            // 
            // m_ogrp_Destination1
            // 
            resources.ApplyResources(this.m_ogrp_Destination1, "m_ogrp_Destination1");
            this.m_ogrp_Destination1.Controls.Add(this.m_olbl_AllowedChar1);
            this.m_ogrp_Destination1.Controls.Add(this.m_otxti_rr69858);
            this.m_ogrp_Destination1.Controls.Add(this.m_olbl_rr69858);
            this.m_ogrp_Destination1.Controls.Add(this.m_otxt_rr69857);
            this.m_ogrp_Destination1.Controls.Add(this.m_olbl_rr69857);
            this.m_ogrp_Destination1.Controls.Add(this.m_olbl_rr69859);
            this.m_ogrp_Destination1.Controls.Add(this.m_ocmb_rr69859);
            this.m_ogrp_Destination1.Name = "m_ogrp_Destination1";
            this.m_ogrp_Destination1.TabStop = false;
            // 
            // m_olbl_AllowedChar1
            // 
            resources.ApplyResources(this.m_olbl_AllowedChar1, "m_olbl_AllowedChar1");
            this.m_olbl_AllowedChar1.Name = "m_olbl_AllowedChar1";
            // 
            // m_otxti_rr69858
            // 
            resources.ApplyResources(this.m_otxti_rr69858, "m_otxti_rr69858");
            this.m_otxti_rr69858.Name = "m_otxti_rr69858";
            // 
            // m_olbl_rr69858
            // 
            resources.ApplyResources(this.m_olbl_rr69858, "m_olbl_rr69858");
            this.m_olbl_rr69858.Name = "m_olbl_rr69858";
            // 
            // m_otxt_rr69857
            // 
            resources.ApplyResources(this.m_otxt_rr69857, "m_otxt_rr69857");
            this.m_otxt_rr69857.Name = "m_otxt_rr69857";
            // 
            // m_olbl_rr69857
            // 
            resources.ApplyResources(this.m_olbl_rr69857, "m_olbl_rr69857");
            this.m_olbl_rr69857.Name = "m_olbl_rr69857";
            // 
            // m_olbl_rr69859
            // 
            resources.ApplyResources(this.m_olbl_rr69859, "m_olbl_rr69859");
            this.m_olbl_rr69859.Name = "m_olbl_rr69859";
            // 
            // m_ocmb_rr69859
            // 
            resources.ApplyResources(this.m_ocmb_rr69859, "m_ocmb_rr69859");
            this.m_ocmb_rr69859.Name = "m_ocmb_rr69859";
            // 
            // m_ogrp_Destination2
            // 
            resources.ApplyResources(this.m_ogrp_Destination2, "m_ogrp_Destination2");
            this.m_ogrp_Destination2.Controls.Add(this.m_olbl_AllowedChar2);
            this.m_ogrp_Destination2.Controls.Add(this.m_otxti_rr69862);
            this.m_ogrp_Destination2.Controls.Add(this.m_olbl_rr69862);
            this.m_ogrp_Destination2.Controls.Add(this.m_otxt_rr69861);
            this.m_ogrp_Destination2.Controls.Add(this.m_olbl_rr69861);
            this.m_ogrp_Destination2.Controls.Add(this.m_olbl_rr69863);
            this.m_ogrp_Destination2.Controls.Add(this.m_ocmb_rr69863);
            this.m_ogrp_Destination2.Name = "m_ogrp_Destination2";
            this.m_ogrp_Destination2.TabStop = false;
            // 
            // m_olbl_AllowedChar2
            // 
            resources.ApplyResources(this.m_olbl_AllowedChar2, "m_olbl_AllowedChar2");
            this.m_olbl_AllowedChar2.Name = "m_olbl_AllowedChar2";
            // 
            // m_otxti_rr69862
            // 
            resources.ApplyResources(this.m_otxti_rr69862, "m_otxti_rr69862");
            this.m_otxti_rr69862.Name = "m_otxti_rr69862";
            // 
            // m_olbl_rr69862
            // 
            resources.ApplyResources(this.m_olbl_rr69862, "m_olbl_rr69862");
            this.m_olbl_rr69862.Name = "m_olbl_rr69862";
            // 
            // m_otxt_rr69861
            // 
            resources.ApplyResources(this.m_otxt_rr69861, "m_otxt_rr69861");
            this.m_otxt_rr69861.Name = "m_otxt_rr69861";
            // 
            // m_olbl_rr69861
            // 
            resources.ApplyResources(this.m_olbl_rr69861, "m_olbl_rr69861");
            this.m_olbl_rr69861.Name = "m_olbl_rr69861";
            // 
            // m_olbl_rr69863
            // 
            resources.ApplyResources(this.m_olbl_rr69863, "m_olbl_rr69863");
            this.m_olbl_rr69863.Name = "m_olbl_rr69863";
            // 
            // m_ocmb_rr69863
            // 
            resources.ApplyResources(this.m_ocmb_rr69863, "m_ocmb_rr69863");
            this.m_ocmb_rr69863.Name = "m_ocmb_rr69863";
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
            // DialerDlg
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.m_obtn_help);
            this.Controls.Add(this.m_obtn_security);
            this.Controls.Add(this.m_obtn_ok);
            this.Controls.Add(this.m_obtn_cancel);
            this.Controls.Add(this.m_ogrp_Destination2);
            this.Controls.Add(this.m_ogrp_Destination1);
            this.Controls.Add(this.m_ogrp_Line2);
            this.Controls.Add(this.m_ogrp_Line1);
            this.Controls.Add(this.m_ogrp_rr20003);
            this.Controls.Add(this.m_ogrp_rr20005);
            this.Controls.Add(this.m_ogrp_rr20065);
            this.Name = "DialerDlg";
            this.m_ogrp_rr20065.ResumeLayout(false);
            this.m_ogrp_rr20005.ResumeLayout(false);
            this.m_ogrp_rr20005.PerformLayout();
            this.m_ogrp_rr20003.ResumeLayout(false);
            this.m_ogrp_rr20003.PerformLayout();
            this.m_ogrp_Line1.ResumeLayout(false);
            this.m_ogrp_Line2.ResumeLayout(false);
            this.m_ogrp_Destination1.ResumeLayout(false);
            this.m_ogrp_Destination1.PerformLayout();
            this.m_ogrp_Destination2.ResumeLayout(false);
            this.m_ogrp_Destination2.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

       

        /// <summary>
        /// Runs when focus enters m_ogrp_rr20003, as wired in InitializeComponent; it takes no
        /// action, so focus moves on as usual.
        /// </summary>
        private void m_ogrp_rr20003_Enter(object sender, System.EventArgs e)
        {
		
        }
        
        
    }

}
