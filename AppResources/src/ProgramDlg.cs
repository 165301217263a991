/*
 * Lays out a dialog with a text box inside m_ogrp_rr69652 and a second group holding on-time and
 * off-time labels and two multi-column list boxes. It also has Add and Delete buttons and
 * security, cancel, OK and help buttons. InitializeComponent builds every control, takes text and
 * geometry from the class's resources by control name, and adds children while layout is
 * suspended. The form has no minimize or maximize box and does not appear in the taskbar. Only the
 * on-time list's selection change is wired to a handler.
 */
namespace AppResources
{
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;

    /// <summary>
    /// Summary description for ProgramDlg.
    /// </summary>
    public class ProgramDlg : Form
    {
        #region Member variables
        private Button m_obtn_security;
        private Button m_obtn_cancel;
        private Button m_obtn_ok;
        private Button m_obtn_help;
        private GroupBox m_ogrp_rr69652;
        private TextBox m_otxti_rr69652;
        private GroupBox m_ogrp_rr69653;
        /// <summary>
        /// Added to the form itself, not to m_ogrp_rr69653 beside the two lists, so its position is
        /// relative to the form.
        /// </summary>
        private Button m_obtn_Add;
        private Button m_obtn_Delete;
        private ListBox m_olst_OnTime;
        private ListBox m_olst_OffTime;
        private Label m_olbl_OffTime;
        private Label m_olbl_OnTime;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private Container components = null;
        #endregion //Member variables

        #region Construction
        /// <summary>
        /// Constructor for class
        /// </summary>
        public ProgramDlg()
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
            if( disposing )
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }
        #endregion //Construction

        #region Private methods
        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProgramDlg));
            this.m_ogrp_rr69652 = new System.Windows.Forms.GroupBox();
            this.m_otxti_rr69652 = new System.Windows.Forms.TextBox();
            this.m_ogrp_rr69653 = new System.Windows.Forms.GroupBox();
            this.m_olbl_OffTime = new System.Windows.Forms.Label();
            this.m_olbl_OnTime = new System.Windows.Forms.Label();
            this.m_olst_OffTime = new System.Windows.Forms.ListBox();
            this.m_olst_OnTime = new System.Windows.Forms.ListBox();
            this.m_obtn_security = new System.Windows.Forms.Button();
            this.m_obtn_cancel = new System.Windows.Forms.Button();
            this.m_obtn_ok = new System.Windows.Forms.Button();
            this.m_obtn_help = new System.Windows.Forms.Button();
            this.m_obtn_Add = new System.Windows.Forms.Button();
            this.m_obtn_Delete = new System.Windows.Forms.Button();
            this.m_ogrp_rr69652.SuspendLayout();
            this.m_ogrp_rr69653.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_ogrp_rr69652
            // 
            resources.ApplyResources(this.m_ogrp_rr69652, "m_ogrp_rr69652");
            this.m_ogrp_rr69652.Controls.Add(this.m_otxti_rr69652);
            this.m_ogrp_rr69652.Name = "m_ogrp_rr69652";
            this.m_ogrp_rr69652.TabStop = false;
            // 
            // m_otxti_rr69652
            // 
            resources.ApplyResources(this.m_otxti_rr69652, "m_otxti_rr69652");
            this.m_otxti_rr69652.Name = "m_otxti_rr69652";
            // 
            // m_ogrp_rr69653
            // 
            this.m_ogrp_rr69653.Controls.Add(this.m_olbl_OffTime);
            this.m_ogrp_rr69653.Controls.Add(this.m_olbl_OnTime);
            this.m_ogrp_rr69653.Controls.Add(this.m_olst_OffTime);
            this.m_ogrp_rr69653.Controls.Add(this.m_olst_OnTime);
            resources.ApplyResources(this.m_ogrp_rr69653, "m_ogrp_rr69653");
            this.m_ogrp_rr69653.Name = "m_ogrp_rr69653";
            this.m_ogrp_rr69653.TabStop = false;
            // 
            // m_olbl_OffTime
            // 
            resources.ApplyResources(this.m_olbl_OffTime, "m_olbl_OffTime");
            this.m_olbl_OffTime.Name = "m_olbl_OffTime";
            // 
            // m_olbl_OnTime
            // 
            resources.ApplyResources(this.m_olbl_OnTime, "m_olbl_OnTime");
            this.m_olbl_OnTime.Name = "m_olbl_OnTime";
            // 
            // m_olst_OffTime
            // 
            resources.ApplyResources(this.m_olst_OffTime, "m_olst_OffTime");
            this.m_olst_OffTime.MultiColumn = true;
            this.m_olst_OffTime.Name = "m_olst_OffTime";
            // 
            // m_olst_OnTime
            // 
            resources.ApplyResources(this.m_olst_OnTime, "m_olst_OnTime");
            this.m_olst_OnTime.MultiColumn = true;
            this.m_olst_OnTime.Name = "m_olst_OnTime";
            this.m_olst_OnTime.SelectedIndexChanged += new System.EventHandler(this.listBox1_SelectedIndexChanged);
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
            // m_obtn_Add
            // 
            resources.ApplyResources(this.m_obtn_Add, "m_obtn_Add");
            this.m_obtn_Add.Name = "m_obtn_Add";
            // 
            // m_obtn_Delete
            // 
            resources.ApplyResources(this.m_obtn_Delete, "m_obtn_Delete");
            this.m_obtn_Delete.Name = "m_obtn_Delete";
            // 
            // ProgramDlg
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.m_obtn_Delete);
            this.Controls.Add(this.m_obtn_Add);
            this.Controls.Add(this.m_obtn_security);
            this.Controls.Add(this.m_obtn_cancel);
            this.Controls.Add(this.m_obtn_ok);
            this.Controls.Add(this.m_obtn_help);
            this.Controls.Add(this.m_ogrp_rr69653);
            this.Controls.Add(this.m_ogrp_rr69652);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ProgramDlg";
            this.ShowInTaskbar = false;
            this.m_ogrp_rr69652.ResumeLayout(false);
            this.m_ogrp_rr69652.PerformLayout();
            this.m_ogrp_rr69653.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        #region Program Event Handlers

        /// <summary>
        /// Invoked each time the selected item in m_olst_OnTime changes, as subscribed in
        /// InitializeComponent.
        /// </summary>
        private void listBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
        }
        #endregion

        #endregion //Private methods


    }
}
