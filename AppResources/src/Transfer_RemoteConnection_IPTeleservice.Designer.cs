namespace AppResources
{
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;

    partial class Transfer_RemoteConnection_IPTeleservice
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private Container components = null;
        public Transfer_RemoteConnection_IPTeleservice()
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Transfer_RemoteConnection_IPTeleservice));
            this.m_obtn_cancel = new Button();
            this.m_obtn_security = new Button();
            this.m_obtn_help = new Button();
            this.m_obtn_ok = new Button();
            this.m_ogrp_rr20003 = new GroupBox();
            this.m_otxt_rr20003 = new TextBox();
            this.m_ogrp_rr20012 = new GroupBox();
            this.m_otxti_rr20012 = new TextBox();
            this.m_ogrp_Teleservice = new GroupBox();
            this.m_ogrp_CallbackNumbers = new GroupBox();
            this.m_otxt_rr67069 = new TextBox();
            this.m_otxt_rr67068 = new TextBox();
            this.m_otxt_rr67067 = new TextBox();
            this.m_olbl_rr67069 = new Label();
            this.m_olbl_rr67068 = new Label();
            this.m_olbl_rr67067 = new Label();
            this.m_ochk_rr67054 = new CheckBox();
            this.m_ochk_rr67052 = new CheckBox();
            this.m_ochk_rr67053 = new CheckBox();
            this.m_ochk_rr67055 = new CheckBox();
            this.m_obtn_Modem = new Button();
            this.m_obtn_Advanced = new Button();
            this.m_ogrp_TeleserviceIP = new GroupBox();
            this.m_otxt_Port = new TextBox();
            this.m_olbl_Port = new Label();
            this.m_orad_Telephoneline = new RadioButton();
            this.m_orad_rr91453 = new RadioButton();
            this.m_ogrp_rr20003.SuspendLayout();
            this.m_ogrp_rr20012.SuspendLayout();
            this.m_ogrp_Teleservice.SuspendLayout();
            this.m_ogrp_CallbackNumbers.SuspendLayout();
            this.m_ogrp_TeleserviceIP.SuspendLayout();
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
            // m_ogrp_rr20003
            // 
            this.m_ogrp_rr20003.Controls.Add(this.m_otxt_rr20003);
            resources.ApplyResources(this.m_ogrp_rr20003, "m_ogrp_rr20003");
            this.m_ogrp_rr20003.Name = "m_ogrp_rr20003";
            this.m_ogrp_rr20003.TabStop = false;
            // 
            // m_otxt_rr20003
            // 
            resources.ApplyResources(this.m_otxt_rr20003, "m_otxt_rr20003");
            this.m_otxt_rr20003.Name = "m_otxt_rr20003";
            // 
            // m_ogrp_rr20012
            // 
            this.m_ogrp_rr20012.Controls.Add(this.m_otxti_rr20012);
            resources.ApplyResources(this.m_ogrp_rr20012, "m_ogrp_rr20012");
            this.m_ogrp_rr20012.Name = "m_ogrp_rr20012";
            this.m_ogrp_rr20012.TabStop = false;
            // 
            // m_otxti_rr20012
            // 
            resources.ApplyResources(this.m_otxti_rr20012, "m_otxti_rr20012");
            this.m_otxti_rr20012.Name = "m_otxti_rr20012";
            // 
            // m_ogrp_Teleservice
            // 
            this.m_ogrp_Teleservice.Controls.Add(this.m_ogrp_CallbackNumbers);
            this.m_ogrp_Teleservice.Controls.Add(this.m_ochk_rr67054);
            this.m_ogrp_Teleservice.Controls.Add(this.m_ochk_rr67052);
            this.m_ogrp_Teleservice.Controls.Add(this.m_ochk_rr67053);
            this.m_ogrp_Teleservice.Controls.Add(this.m_ochk_rr67055);
            this.m_ogrp_Teleservice.Controls.Add(this.m_obtn_Modem);
            this.m_ogrp_Teleservice.Controls.Add(this.m_obtn_Advanced);
            resources.ApplyResources(this.m_ogrp_Teleservice, "m_ogrp_Teleservice");
            this.m_ogrp_Teleservice.Name = "m_ogrp_Teleservice";
            this.m_ogrp_Teleservice.TabStop = false;
            // 
            // m_ogrp_CallbackNumbers
            // 
            this.m_ogrp_CallbackNumbers.Controls.Add(this.m_otxt_rr67069);
            this.m_ogrp_CallbackNumbers.Controls.Add(this.m_otxt_rr67068);
            this.m_ogrp_CallbackNumbers.Controls.Add(this.m_otxt_rr67067);
            this.m_ogrp_CallbackNumbers.Controls.Add(this.m_olbl_rr67069);
            this.m_ogrp_CallbackNumbers.Controls.Add(this.m_olbl_rr67068);
            this.m_ogrp_CallbackNumbers.Controls.Add(this.m_olbl_rr67067);
            resources.ApplyResources(this.m_ogrp_CallbackNumbers, "m_ogrp_CallbackNumbers");
            this.m_ogrp_CallbackNumbers.Name = "m_ogrp_CallbackNumbers";
            this.m_ogrp_CallbackNumbers.TabStop = false;
            // 
            // m_otxt_rr67069
            // 
            resources.ApplyResources(this.m_otxt_rr67069, "m_otxt_rr67069");
            this.m_otxt_rr67069.Name = "m_otxt_rr67069";
            // 
            // m_otxt_rr67068
            // 
            resources.ApplyResources(this.m_otxt_rr67068, "m_otxt_rr67068");
            this.m_otxt_rr67068.Name = "m_otxt_rr67068";
            // 
            // m_otxt_rr67067
            // 
            resources.ApplyResources(this.m_otxt_rr67067, "m_otxt_rr67067");
            this.m_otxt_rr67067.Name = "m_otxt_rr67067";
            // 
            // m_olbl_rr67069
            // 
            resources.ApplyResources(this.m_olbl_rr67069, "m_olbl_rr67069");
            this.m_olbl_rr67069.Name = "m_olbl_rr67069";
            // 
            // m_olbl_rr67068
            // 
            resources.ApplyResources(this.m_olbl_rr67068, "m_olbl_rr67068");
            this.m_olbl_rr67068.Name = "m_olbl_rr67068";
            // 
            // m_olbl_rr67067
            // 
            resources.ApplyResources(this.m_olbl_rr67067, "m_olbl_rr67067");
            this.m_olbl_rr67067.Name = "m_olbl_rr67067";
            // 
            // m_ochk_rr67054
            // 
            resources.ApplyResources(this.m_ochk_rr67054, "m_ochk_rr67054");
            this.m_ochk_rr67054.Name = "m_ochk_rr67054";
            // 
            // m_ochk_rr67052
            // 
            resources.ApplyResources(this.m_ochk_rr67052, "m_ochk_rr67052");
            this.m_ochk_rr67052.Name = "m_ochk_rr67052";
            // 
            // m_ochk_rr67053
            // 
            resources.ApplyResources(this.m_ochk_rr67053, "m_ochk_rr67053");
            this.m_ochk_rr67053.Name = "m_ochk_rr67053";
            // 
            // m_ochk_rr67055
            // 
            resources.ApplyResources(this.m_ochk_rr67055, "m_ochk_rr67055");
            this.m_ochk_rr67055.Name = "m_ochk_rr67055";
            // 
            // m_obtn_Modem
            // 
            resources.ApplyResources(this.m_obtn_Modem, "m_obtn_Modem");
            this.m_obtn_Modem.Name = "m_obtn_Modem";
            // 
            // m_obtn_Advanced
            // 
            resources.ApplyResources(this.m_obtn_Advanced, "m_obtn_Advanced");
            this.m_obtn_Advanced.Name = "m_obtn_Advanced";
            // 
            // m_ogrp_TeleserviceIP
            // 
            this.m_ogrp_TeleserviceIP.Controls.Add(this.m_otxt_Port);
            this.m_ogrp_TeleserviceIP.Controls.Add(this.m_olbl_Port);
            this.m_ogrp_TeleserviceIP.Controls.Add(this.m_orad_Telephoneline);
            this.m_ogrp_TeleserviceIP.Controls.Add(this.m_orad_rr91453);
            resources.ApplyResources(this.m_ogrp_TeleserviceIP, "m_ogrp_TeleserviceIP");
            this.m_ogrp_TeleserviceIP.Name = "m_ogrp_TeleserviceIP";
            this.m_ogrp_TeleserviceIP.TabStop = false;
            // 
            // m_otxt_Port
            // 
            resources.ApplyResources(this.m_otxt_Port, "m_otxt_Port");
            this.m_otxt_Port.Name = "m_otxt_Port";
            // 
            // m_olbl_Port
            // 
            resources.ApplyResources(this.m_olbl_Port, "m_olbl_Port");
            this.m_olbl_Port.Name = "m_olbl_Port";
            // 
            // m_orad_Telephoneline
            // 
            resources.ApplyResources(this.m_orad_Telephoneline, "m_orad_Telephoneline");
            this.m_orad_Telephoneline.Name = "m_orad_Telephoneline";
            this.m_orad_Telephoneline.TabStop = true;
            this.m_orad_Telephoneline.UseVisualStyleBackColor = true;
            // 
            // m_orad_rr91453
            // 
            resources.ApplyResources(this.m_orad_rr91453, "m_orad_rr91453");
            this.m_orad_rr91453.Name = "m_orad_rr91453";
            this.m_orad_rr91453.TabStop = true;
            this.m_orad_rr91453.UseVisualStyleBackColor = true;
            // 
            // Transfer_RemoteConnection_IPTeleservice
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.m_ogrp_TeleserviceIP);
            this.Controls.Add(this.m_ogrp_Teleservice);
            this.Controls.Add(this.m_ogrp_rr20003);
            this.Controls.Add(this.m_ogrp_rr20012);
            this.Controls.Add(this.m_obtn_cancel);
            this.Controls.Add(this.m_obtn_help);
            this.Controls.Add(this.m_obtn_ok);
            this.Controls.Add(this.m_obtn_security);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Transfer_RemoteConnection_IPTeleservice";
            this.Load += new EventHandler(this.Transfer_RemoteConnection_IPTeleservice_Load);
            this.m_ogrp_rr20003.ResumeLayout(false);
            this.m_ogrp_rr20003.PerformLayout();
            this.m_ogrp_rr20012.ResumeLayout(false);
            this.m_ogrp_rr20012.PerformLayout();
            this.m_ogrp_Teleservice.ResumeLayout(false);
            this.m_ogrp_CallbackNumbers.ResumeLayout(false);
            this.m_ogrp_CallbackNumbers.PerformLayout();
            this.m_ogrp_TeleserviceIP.ResumeLayout(false);
            this.m_ogrp_TeleserviceIP.PerformLayout();
            this.ResumeLayout(false);

        }

        void Transfer_RemoteConnection_IPTeleservice_Load(object sender, EventArgs e)
        {
        }

        #endregion

        private Button m_obtn_cancel;

        private Button m_obtn_security;

        private Button m_obtn_help;

        private Button m_obtn_ok;

        private GroupBox m_ogrp_rr20003;

        private TextBox m_otxt_rr20003;

        private GroupBox m_ogrp_rr20012;

        private TextBox m_otxti_rr20012;

        private GroupBox m_ogrp_Teleservice;

        private CheckBox m_ochk_rr67053;

        private CheckBox m_ochk_rr67052;

        private CheckBox m_ochk_rr67054;

        private Button m_obtn_Advanced;

        private Label m_olbl_rr67067;

        private GroupBox m_ogrp_CallbackNumbers;

        private TextBox m_otxt_rr67067;

        private Label m_olbl_rr67068;

        private Label m_olbl_rr67069;

        private TextBox m_otxt_rr67068;

        private TextBox m_otxt_rr67069;

        private Button m_obtn_Modem;

        private CheckBox m_ochk_rr67055;

        private GroupBox m_ogrp_TeleserviceIP;

        private TextBox m_otxt_Port;

        private Label m_olbl_Port;

        private RadioButton m_orad_Telephoneline;

        private RadioButton m_orad_rr91453;
    }
}
