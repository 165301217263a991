namespace AppResources
{
    using System.ComponentModel;
    using System.Windows.Forms;

    partial class Transfer_RemoteConnection_IPManaged
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private Container components = null;
        public Transfer_RemoteConnection_IPManaged()
            : base()
        {
            InitializeComponent();
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (!(components == null))
                {
                    components.Dispose();
                }
            }

            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Transfer_RemoteConnection_IPManaged));
            this.m_obtn_cancel = new Button();
            this.m_obtn_security = new Button();
            this.m_obtn_help = new Button();
            this.m_obtn_ok = new Button();
            this.m_ogrp_ConfigAndMaintenance = new GroupBox();
            this.m_ochk_rr67053 = new CheckBox();
            this.m_ochk_rr91471 = new CheckBox();
            this.m_ogrp_RemoteMonitoring = new GroupBox();
            this.m_ochk_rr91473 = new CheckBox();
            this.m_ogrp_ConfigAndMaintenance.SuspendLayout();
            this.m_ogrp_RemoteMonitoring.SuspendLayout();
            this.SuspendLayout();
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
            // m_ogrp_ConfigAndMaintenance
            // 
            resources.ApplyResources(this.m_ogrp_ConfigAndMaintenance, "m_ogrp_ConfigAndMaintenance");
            this.m_ogrp_ConfigAndMaintenance.Controls.Add(this.m_ochk_rr67053);
            this.m_ogrp_ConfigAndMaintenance.Controls.Add(this.m_ochk_rr91471);
            this.m_ogrp_ConfigAndMaintenance.Name = "m_ogrp_ConfigAndMaintenance";
            this.m_ogrp_ConfigAndMaintenance.TabStop = false;
            // 
            // m_ochk_rr67053
            // 
            resources.ApplyResources(this.m_ochk_rr67053, "m_ochk_rr67053");
            this.m_ochk_rr67053.Name = "m_ochk_rr67053";
            // 
            // m_ochk_rr91471
            // 
            resources.ApplyResources(this.m_ochk_rr91471, "m_ochk_rr91471");
            this.m_ochk_rr91471.Name = "m_ochk_rr91471";
            // 
            // m_ogrp_RemoteMonitoring
            // 
            resources.ApplyResources(this.m_ogrp_RemoteMonitoring, "m_ogrp_RemoteMonitoring");
            this.m_ogrp_RemoteMonitoring.Controls.Add(this.m_ochk_rr91473);
            this.m_ogrp_RemoteMonitoring.Name = "m_ogrp_RemoteMonitoring";
            this.m_ogrp_RemoteMonitoring.TabStop = false;
            // 
            // m_ochk_rr91473
            // 
            resources.ApplyResources(this.m_ochk_rr91473, "m_ochk_rr91473");
            this.m_ochk_rr91473.Name = "m_ochk_rr91473";
            // 
            // Transfer_RemoteConnection_IPManaged
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.m_ogrp_RemoteMonitoring);
            this.Controls.Add(this.m_ogrp_ConfigAndMaintenance);
            this.Controls.Add(this.m_obtn_cancel);
            this.Controls.Add(this.m_obtn_help);
            this.Controls.Add(this.m_obtn_ok);
            this.Controls.Add(this.m_obtn_security);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Transfer_RemoteConnection_IPManaged";
            this.m_ogrp_ConfigAndMaintenance.ResumeLayout(false);
            this.m_ogrp_RemoteMonitoring.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private Button m_obtn_cancel;

        private Button m_obtn_security;

        private Button m_obtn_help;

        private Button m_obtn_ok;

        private GroupBox m_ogrp_ConfigAndMaintenance;

        private CheckBox m_ochk_rr91471;

        private CheckBox m_ochk_rr67053;

        private GroupBox m_ogrp_RemoteMonitoring;

        private CheckBox m_ochk_rr91473;
    }
}
