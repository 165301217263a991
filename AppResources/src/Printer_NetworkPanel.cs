/*
 * Builds a fixed-size dialog that repeats the text boxes and buttons of Printer_Network and adds
 * three combo boxes, each in its own group box. Two of these groups sit inside the configuration
 * group, and the third sits inside a second outer group. Text, positions and sizes come from the
 * form's resource file, looked up by each control's name, so renaming a control means renaming its
 * resource entries too.
 */
namespace AppResources
{
    /// <summary>
    /// LAN dialog representative (panel type)
    /// </summary>
    public class Printer_NetworkPanel : System.Windows.Forms.Form
    {
        private System.Windows.Forms.GroupBox m_ogrp_PrinterConfiguration;
        private System.Windows.Forms.GroupBox m_ogrp_rr68100;
        private System.Windows.Forms.ComboBox m_ocmb_rr68100;
        private System.Windows.Forms.TextBox m_otxt_rr20003;
        private System.Windows.Forms.Label m_olbl_rr20003;
        private System.Windows.Forms.TextBox m_otxti_rr20005;
        private System.Windows.Forms.Label m_olbl_rr20005;
        private System.Windows.Forms.GroupBox m_ogrp_Uart;
        private System.Windows.Forms.GroupBox m_ogrp_rr20065;
        private System.Windows.Forms.ComboBox m_ocmb_ConnectedWith;
        private System.Windows.Forms.Button m_obtn_security;
        private System.Windows.Forms.Button m_obtn_cancel;
        private System.Windows.Forms.Button m_obtn_ok;
        private System.Windows.Forms.Button m_obtn_help;
        private System.Windows.Forms.GroupBox m_ogrp_Scope;
        private System.Windows.Forms.ComboBox m_ocmb_Scope;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components;

        public Printer_NetworkPanel()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }
        #region DisposeDrawing

        protected override void Dispose(bool i_bDisposing)
        {
            if (i_bDisposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(i_bDisposing);
        }
        #endregion
        /// <summary>
        /// Every container is suspended before its children are added and resumed at the end, so
        /// layout runs once rather than after each property change.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AppResources.Printer_NetworkPanel));
            this.m_ogrp_PrinterConfiguration = new System.Windows.Forms.GroupBox();
            this.m_ogrp_Scope = new System.Windows.Forms.GroupBox();
            this.m_ocmb_Scope = new System.Windows.Forms.ComboBox();
            this.m_ogrp_rr68100 = new System.Windows.Forms.GroupBox();
            this.m_ocmb_rr68100 = new System.Windows.Forms.ComboBox();
            this.m_otxt_rr20003 = new System.Windows.Forms.TextBox();
            this.m_olbl_rr20003 = new System.Windows.Forms.Label();
            this.m_otxti_rr20005 = new System.Windows.Forms.TextBox();
            this.m_olbl_rr20005 = new System.Windows.Forms.Label();
            this.m_ogrp_Uart = new System.Windows.Forms.GroupBox();
            this.m_ogrp_rr20065 = new System.Windows.Forms.GroupBox();
            this.m_ocmb_ConnectedWith = new System.Windows.Forms.ComboBox();
            this.m_obtn_security = new System.Windows.Forms.Button();
            this.m_obtn_cancel = new System.Windows.Forms.Button();
            this.m_obtn_ok = new System.Windows.Forms.Button();
            this.m_obtn_help = new System.Windows.Forms.Button();
            this.m_ogrp_PrinterConfiguration.SuspendLayout();
            this.m_ogrp_Scope.SuspendLayout();
            this.m_ogrp_rr68100.SuspendLayout();
            this.m_ogrp_Uart.SuspendLayout();
            this.m_ogrp_rr20065.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_ogrp_PrinterConfiguration
            // 
            this.m_ogrp_PrinterConfiguration.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                                                      this.m_ogrp_Scope,
                                                                                                      this.m_ogrp_rr68100,
                                                                                                      this.m_otxt_rr20003,
                                                                                                      this.m_olbl_rr20003,
                                                                                                      this.m_otxti_rr20005,
                                                                                                      this.m_olbl_rr20005});
            resources.ApplyResources(this.m_ogrp_PrinterConfiguration, "m_ogrp_PrinterConfiguration");
            this.m_ogrp_PrinterConfiguration.Name = "m_ogrp_PrinterConfiguration";
            this.m_ogrp_PrinterConfiguration.TabStop = false;
            // 
            // m_ogrp_Scope
            // 
            this.m_ogrp_Scope.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                                       this.m_ocmb_Scope});
            resources.ApplyResources(this.m_ogrp_Scope, "m_ogrp_Scope");
            this.m_ogrp_Scope.Name = "m_ogrp_Scope";
            this.m_ogrp_Scope.TabStop = false;
            // 
            // m_ocmb_Scope
            // 
            resources.ApplyResources(this.m_ocmb_Scope, "m_ocmb_Scope");
            this.m_ocmb_Scope.Name = "m_ocmb_Scope";
            // 
            // m_ogrp_rr68100
            // 
            this.m_ogrp_rr68100.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                                         this.m_ocmb_rr68100});
            resources.ApplyResources(this.m_ogrp_rr68100, "m_ogrp_rr68100");
            this.m_ogrp_rr68100.Name = "m_ogrp_rr68100";
            this.m_ogrp_rr68100.TabStop = false;
            // 
            // m_ocmb_rr68100
            // 
            resources.ApplyResources(this.m_ocmb_rr68100, "m_ocmb_rr68100");
            this.m_ocmb_rr68100.Name = "m_ocmb_rr68100";
            // 
            // m_otxt_rr20003
            // 
            resources.ApplyResources(this.m_otxt_rr20003, "m_otxt_rr20003");
            this.m_otxt_rr20003.Name = "m_otxt_rr20003";
            // 
            // m_olbl_rr20003
            // 
            resources.ApplyResources(this.m_olbl_rr20003, "m_olbl_rr20003");
            this.m_olbl_rr20003.Name = "m_olbl_rr20003";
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
            // m_ogrp_Uart
            // 
            this.m_ogrp_Uart.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                                      this.m_ogrp_rr20065});
            resources.ApplyResources(this.m_ogrp_Uart, "m_ogrp_Uart");
            this.m_ogrp_Uart.Name = "m_ogrp_Uart";
            this.m_ogrp_Uart.TabStop = false;
            // 
            // m_ogrp_rr20065
            // 
            this.m_ogrp_rr20065.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                                         this.m_ocmb_ConnectedWith});
            resources.ApplyResources(this.m_ogrp_rr20065, "m_ogrp_rr20065");
            this.m_ogrp_rr20065.Name = "m_ogrp_rr20065";
            this.m_ogrp_rr20065.TabStop = false;
            // 
            // m_ocmb_ConnectedWith
            // 
            resources.ApplyResources(this.m_ocmb_ConnectedWith, "m_ocmb_ConnectedWith");
            this.m_ocmb_ConnectedWith.Name = "m_ocmb_ConnectedWith";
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
            // Printer_NetworkPanel
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                          this.m_obtn_security,
                                                                          this.m_obtn_cancel,
                                                                          this.m_obtn_ok,
                                                                          this.m_obtn_help,
                                                                          this.m_ogrp_Uart,
                                                                          this.m_ogrp_PrinterConfiguration});
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Printer_NetworkPanel";
            this.m_ogrp_PrinterConfiguration.ResumeLayout(false);
            this.m_ogrp_PrinterConfiguration.PerformLayout();
            this.m_ogrp_Scope.ResumeLayout(false);
            this.m_ogrp_rr68100.ResumeLayout(false);
            this.m_ogrp_Uart.ResumeLayout(false);
            this.m_ogrp_rr20065.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
