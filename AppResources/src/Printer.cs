/*
 * Builds a fixed-size printer dialog with two top-level group boxes and four buttons.
 * m_ogrp_PrinterConfiguration holds two labelled text boxes plus the nested m_ogrp_rr68100 box
 * with its combo box. m_ogrp_Uart holds only the nested m_ogrp_rr20065 box with
 * m_ocmb_ConnectedWith. Text and layout come from resources, looked up by control name.
 * ShowInTaskbar is not set, so the dialog keeps the Form default of appearing in the taskbar.
 */
using System.Windows.Forms;
using System.ComponentModel;
using System.Media;

namespace AppResources
{
  /// <summary>
  /// Summary description for Printer.
  /// </summary>
  public class Printer : Form
  {
    #region Private members

    /// <summary>
    /// Required designer variable.
    /// </summary>
    private Container components = null;
    private GroupBox m_ogrp_PrinterConfiguration;
    private Button m_obtn_security;
    private Button m_obtn_cancel;
    private Button m_obtn_ok;
    private Button m_obtn_help;
    /// <summary>
    /// Outer box whose only child is m_ogrp_rr20065, so m_ocmb_ConnectedWith sits two containers
    /// deep.
    /// </summary>
    private GroupBox m_ogrp_Uart;
    private GroupBox m_ogrp_rr68100;
    private ComboBox m_ocmb_rr68100;
    private Label m_olbl_rr20005;
    private TextBox m_otxti_rr20005;
    private Label m_olbl_rr20003;
    private TextBox m_otxt_rr20003;
    private GroupBox m_ogrp_rr20065;
    private ComboBox m_ocmb_ConnectedWith;
    #endregion Private members

    #region Public methods

    /// <summary>
    /// Default constructor.
    /// </summary>
    public Printer()
    {
      //
      // Required for Windows Form Designer support.
      //
      InitializeComponent();
    }

    #endregion Public methods

    #region Protected methods

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">Determine whether to dispose the resources.</param>
    protected override void Dispose(bool disposing)
    {
      if (disposing)
      {
        // InitializeComponent creates no container, so components can still be null here.
        if (components != null)
        {
          components.Dispose();
        }
      }
      // Called on both paths, so the base Form releases its own resources even when disposing is
      // false.
      base.Dispose(disposing);
    }

    #endregion Protected methods

    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Printer));
      this.m_ogrp_PrinterConfiguration = new System.Windows.Forms.GroupBox();
      this.m_ogrp_rr68100 = new System.Windows.Forms.GroupBox();
      this.m_ocmb_rr68100 = new System.Windows.Forms.ComboBox();
      this.m_otxt_rr20003 = new System.Windows.Forms.TextBox();
      this.m_olbl_rr20003 = new System.Windows.Forms.Label();
      this.m_otxti_rr20005 = new System.Windows.Forms.TextBox();
      this.m_olbl_rr20005 = new System.Windows.Forms.Label();
      this.m_obtn_security = new System.Windows.Forms.Button();
      this.m_obtn_cancel = new System.Windows.Forms.Button();
      this.m_obtn_ok = new System.Windows.Forms.Button();
      this.m_obtn_help = new System.Windows.Forms.Button();
      this.m_ogrp_Uart = new System.Windows.Forms.GroupBox();
      this.m_ogrp_rr20065 = new System.Windows.Forms.GroupBox();
      this.m_ocmb_ConnectedWith = new System.Windows.Forms.ComboBox();
      this.m_ogrp_PrinterConfiguration.SuspendLayout();
      this.m_ogrp_rr68100.SuspendLayout();
      this.m_ogrp_Uart.SuspendLayout();
      this.m_ogrp_rr20065.SuspendLayout();
      this.SuspendLayout();
      // 
      // m_ogrp_PrinterConfiguration
      // 
      resources.ApplyResources(this.m_ogrp_PrinterConfiguration, "m_ogrp_PrinterConfiguration");
      this.m_ogrp_PrinterConfiguration.Controls.Add(this.m_ogrp_rr68100);
      this.m_ogrp_PrinterConfiguration.Controls.Add(this.m_otxt_rr20003);
      this.m_ogrp_PrinterConfiguration.Controls.Add(this.m_olbl_rr20003);
      this.m_ogrp_PrinterConfiguration.Controls.Add(this.m_otxti_rr20005);
      this.m_ogrp_PrinterConfiguration.Controls.Add(this.m_olbl_rr20005);
      this.m_ogrp_PrinterConfiguration.Name = "m_ogrp_PrinterConfiguration";
      this.m_ogrp_PrinterConfiguration.TabStop = false;
      // 
      // m_ogrp_rr68100
      // 
      resources.ApplyResources(this.m_ogrp_rr68100, "m_ogrp_rr68100");
      this.m_ogrp_rr68100.Controls.Add(this.m_ocmb_rr68100);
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
      // m_ogrp_Uart
      // 
      resources.ApplyResources(this.m_ogrp_Uart, "m_ogrp_Uart");
      this.m_ogrp_Uart.Controls.Add(this.m_ogrp_rr20065);
      this.m_ogrp_Uart.Name = "m_ogrp_Uart";
      this.m_ogrp_Uart.TabStop = false;
      // 
      // m_ogrp_rr20065
      // 
      this.m_ogrp_rr20065.Controls.Add(this.m_ocmb_ConnectedWith);
      resources.ApplyResources(this.m_ogrp_rr20065, "m_ogrp_rr20065");
      this.m_ogrp_rr20065.Name = "m_ogrp_rr20065";
      this.m_ogrp_rr20065.TabStop = false;
      // 
      // m_ocmb_ConnectedWith
      // 
      resources.ApplyResources(this.m_ocmb_ConnectedWith, "m_ocmb_ConnectedWith");
      this.m_ocmb_ConnectedWith.Name = "m_ocmb_ConnectedWith";
      // 
      // Printer
      // 
      resources.ApplyResources(this, "$this");
      this.Controls.Add(this.m_ogrp_Uart);
      this.Controls.Add(this.m_obtn_security);
      this.Controls.Add(this.m_obtn_cancel);
      this.Controls.Add(this.m_obtn_ok);
      this.Controls.Add(this.m_obtn_help);
      this.Controls.Add(this.m_ogrp_PrinterConfiguration);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "Printer";
      this.m_ogrp_PrinterConfiguration.ResumeLayout(false);
      this.m_ogrp_PrinterConfiguration.PerformLayout();
      this.m_ogrp_rr68100.ResumeLayout(false);
      this.m_ogrp_Uart.ResumeLayout(false);
      this.m_ogrp_rr20065.ResumeLayout(false);
      this.ResumeLayout(false);

    }
    #endregion Windows Form Designer generated code

  }
}
