namespace AppResources
{
    using System.Windows.Forms;
    using System.ComponentModel;
    using BRATEZA.PanelConfig.Common.UI.Dialog.Control;
    using BRATEZA.UTIL;

    partial class VoiceAlarmSystemIpSettings
    {
        private System.ComponentModel.IContainer components;
        private GroupBox m_ogrp_IpSettings;
        private Label m_olbl_PortNumber;
        private Label m_olbl_SubnetMask;
        private Label m_olbl_IPAddress;
        private CIPAddressTextBox m_oIPtxt_IPAddress;
        private IntegerTextBox m_otxti_PortNumber;
        private TextBox m_otxt_SubnetMask;
        private Button m_obtn_help;
        private Button m_obtn_ok;
        private Button m_obtn_cancel;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this.components != null)
                {
                    this.components.Dispose();
                }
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VoiceAlarmSystemIpSettings));
            this.m_ogrp_IpSettings = new System.Windows.Forms.GroupBox();
            this.m_otxt_SubnetMask = new System.Windows.Forms.TextBox();
            this.m_otxti_PortNumber = new BRATEZA.PanelConfig.Common.UI.Dialog.Control.IntegerTextBox();
            this.m_oIPtxt_IPAddress = new BRATEZA.UTIL.CIPAddressTextBox();
            this.m_olbl_PortNumber = new System.Windows.Forms.Label();
            this.m_olbl_SubnetMask = new System.Windows.Forms.Label();
            this.m_olbl_IPAddress = new System.Windows.Forms.Label();
            this.m_obtn_cancel = new System.Windows.Forms.Button();
            this.m_obtn_help = new System.Windows.Forms.Button();
            this.m_obtn_ok = new System.Windows.Forms.Button();
            this.m_ogrp_IpSettings.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_ogrp_IpSettings
            // 
            this.m_ogrp_IpSettings.Controls.Add(this.m_otxt_SubnetMask);
            this.m_ogrp_IpSettings.Controls.Add(this.m_otxti_PortNumber);
            this.m_ogrp_IpSettings.Controls.Add(this.m_oIPtxt_IPAddress);
            this.m_ogrp_IpSettings.Controls.Add(this.m_olbl_PortNumber);
            this.m_ogrp_IpSettings.Controls.Add(this.m_olbl_SubnetMask);
            this.m_ogrp_IpSettings.Controls.Add(this.m_olbl_IPAddress);

            resources.ApplyResources(this.m_ogrp_IpSettings, "m_ogrp_IpSettings");
            this.m_ogrp_IpSettings.Name = "m_ogrp_IpSettings";
            this.m_ogrp_IpSettings.TabStop = false;
            // 
            // m_otxt_SubnetMask
            // 
            resources.ApplyResources(this.m_otxt_SubnetMask, "m_otxt_SubnetMask");
            this.m_otxt_SubnetMask.Name = "m_otxt_SubnetMask";
            this.m_otxt_SubnetMask.ReadOnly = true;
            // 
            // m_otxti_PortNumber
            // 
            resources.ApplyResources(this.m_otxti_PortNumber, "m_otxti_PortNumber");
            this.m_otxti_PortNumber.Name = "m_otxti_PortNumber";
            // 
            // m_oIPtxt_IPAddress
            // 
            this.m_oIPtxt_IPAddress.BackColor = System.Drawing.Color.White;
            this.m_oIPtxt_IPAddress.IPAddressTextChanged = null;
            resources.ApplyResources(this.m_oIPtxt_IPAddress, "m_oIPtxt_IPAddress");
            this.m_oIPtxt_IPAddress.m_sIPAddress = "...";
            this.m_oIPtxt_IPAddress.m_sIPAddressForGridView = "...";
            this.m_oIPtxt_IPAddress.Name = "m_oIPtxt_IPAddress";
            // 
            // m_olbl_PortNumber
            // 
            resources.ApplyResources(this.m_olbl_PortNumber, "m_olbl_PortNumber");
            this.m_olbl_PortNumber.Name = "m_olbl_PortNumber";
            // 
            // m_olbl_SubnetMask
            // 
            resources.ApplyResources(this.m_olbl_SubnetMask, "m_olbl_SubnetMask");
            this.m_olbl_SubnetMask.Name = "m_olbl_SubnetMask";
            // 
            // m_olbl_IPAddress
            // 
            resources.ApplyResources(this.m_olbl_IPAddress, "m_olbl_IPAddress");
            this.m_olbl_IPAddress.Name = "m_olbl_IPAddress";
            // 
            // m_obtn_cancel
            // 
            resources.ApplyResources(this.m_obtn_cancel, "m_obtn_cancel");
            this.m_obtn_cancel.Name = "m_obtn_cancel";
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
            // VoiceAlarmSystemIpSettings
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.m_obtn_cancel);
            this.Controls.Add(this.m_obtn_help);
            this.Controls.Add(this.m_obtn_ok);
            this.Controls.Add(this.m_ogrp_IpSettings);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "VoiceAlarmSystemIpSettings";
            this.m_ogrp_IpSettings.ResumeLayout(false);
            this.m_ogrp_IpSettings.PerformLayout();
            this.ResumeLayout(false);
        }    //InitializeComponent

        #endregion
    }
}
