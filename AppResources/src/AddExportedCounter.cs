/* ----------------------------------------------------------------------(10)
 * Software   : RPS 2.0              File Name : AddExportedCounter.cs
 * ---------------------------------------------------------------------- */

using System.ComponentModel;
using System.Windows.Forms;

namespace AppResources
{
  /// <summary>
  /// This class displays the details of a selected exported counter.
  /// </summary>
  public class AddExportedCounter : System.Windows.Forms.Form
  {
    /// <summary>
    /// All controls are created and placed in InitializeComponent, with text and layout read from
    /// resources under each control's name.
    /// </summary>
    private System.Windows.Forms.TextBox m_otxtr_rr70062;
    private System.Windows.Forms.Label m_olbl_rr70062;
    private System.Windows.Forms.GroupBox m_ogrp_AddlInfo;
    /// <summary>
    /// Lives inside m_ogrp_AddlInfo, which is itself nested in m_ogrp_Details.
    /// </summary>
    private System.Windows.Forms.ListBox m_olst_AddInfo;
    private System.Windows.Forms.GroupBox m_ogrp_Operation;
    /// <summary>
    /// This box, m_otxtr_looksat and their two labels are grouped in m_ogrp_Operation inside
    /// m_ogrp_Details.
    /// </summary>
    private System.Windows.Forms.TextBox m_otxtr_countCond;
    private System.Windows.Forms.TextBox m_otxtr_looksat;
    private System.Windows.Forms.Label m_olbl_Cond;
    private System.Windows.Forms.Label m_olbl_looksAt;
    private System.Windows.Forms.Button m_obtn_help;
    private System.Windows.Forms.Button m_obtn_security;
    private System.Windows.Forms.Button m_obtn_ok;
    /// <summary>
    /// Sets no DialogResult, and the form sets no CancelButton, so pressing Escape is not tied to
    /// this button.
    /// </summary>
    private System.Windows.Forms.Button m_obtn_cancel;
    private System.Windows.Forms.GroupBox m_ogrp_Details;
    private System.Windows.Forms.TextBox m_otxtr_rr70026;
    private System.Windows.Forms.Label m_olbl_70026;

    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.Container components = null;

    /// <summary>
    /// InitializeComponent must run first, because every control field is null until it does.
    /// </summary>
    public AddExportedCounter()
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
        // components stays null because InitializeComponent never assigns it, so this guard skips
        // the call.
        if (components != null) 
        {
          components.Dispose();
        }
      }
      // The base form disposes the child controls, including the nested group boxes, whether or
      // not disposing is true.
      base.Dispose( disposing );
    }
    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AddExportedCounter));
      this.m_ogrp_Details = new System.Windows.Forms.GroupBox();
      this.m_otxtr_rr70062 = new System.Windows.Forms.TextBox();
      this.m_otxtr_rr70026 = new System.Windows.Forms.TextBox();
      this.m_olbl_rr70062 = new System.Windows.Forms.Label();
      this.m_ogrp_AddlInfo = new System.Windows.Forms.GroupBox();
      this.m_olst_AddInfo = new System.Windows.Forms.ListBox();
      this.m_olbl_70026 = new System.Windows.Forms.Label();
      this.m_ogrp_Operation = new System.Windows.Forms.GroupBox();
      this.m_otxtr_countCond = new System.Windows.Forms.TextBox();
      this.m_otxtr_looksat = new System.Windows.Forms.TextBox();
      this.m_olbl_Cond = new System.Windows.Forms.Label();
      this.m_olbl_looksAt = new System.Windows.Forms.Label();
      this.m_obtn_help = new System.Windows.Forms.Button();
      this.m_obtn_security = new System.Windows.Forms.Button();
      this.m_obtn_ok = new System.Windows.Forms.Button();
      this.m_obtn_cancel = new System.Windows.Forms.Button();
      this.m_ogrp_Details.SuspendLayout();
      this.m_ogrp_AddlInfo.SuspendLayout();
      this.m_ogrp_Operation.SuspendLayout();
      this.SuspendLayout();
      // 
      // m_ogrp_Details
      // 
      resources.ApplyResources(this.m_ogrp_Details, "m_ogrp_Details");
      this.m_ogrp_Details.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                                 this.m_otxtr_rr70062,
                                                                                 this.m_otxtr_rr70026,
                                                                                 this.m_olbl_rr70062,
                                                                                 this.m_ogrp_AddlInfo,
                                                                                 this.m_olbl_70026,
                                                                                 this.m_ogrp_Operation});
      this.m_ogrp_Details.Name = "m_ogrp_Details";
      this.m_ogrp_Details.TabStop = false;
      // 
      // m_otxtr_rr70062
      // 
      resources.ApplyResources(this.m_otxtr_rr70062, "m_otxtr_rr70062");
      this.m_otxtr_rr70062.Name = "m_otxtr_rr70062";
      // 
      // m_otxtr_rr70026
      // 
      resources.ApplyResources(this.m_otxtr_rr70026, "m_otxtr_rr70026");
      this.m_otxtr_rr70026.Name = "m_otxtr_rr70026";
      // 
      // m_olbl_rr70062
      // 
      resources.ApplyResources(this.m_olbl_rr70062, "m_olbl_rr70062");
      this.m_olbl_rr70062.Name = "m_olbl_rr70062";
      // 
      // m_ogrp_AddlInfo
      // 
      this.m_ogrp_AddlInfo.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                                  this.m_olst_AddInfo});
      resources.ApplyResources(this.m_ogrp_AddlInfo, "m_ogrp_AddlInfo");
      this.m_ogrp_AddlInfo.Name = "m_ogrp_AddlInfo";
      this.m_ogrp_AddlInfo.TabStop = false;
      // 
      // m_olst_AddInfo
      // 
      resources.ApplyResources(this.m_olst_AddInfo, "m_olst_AddInfo");
      this.m_olst_AddInfo.Name = "m_olst_AddInfo";
      // 
      // m_olbl_70026
      // 
      resources.ApplyResources(this.m_olbl_70026, "m_olbl_70026");
      this.m_olbl_70026.Name = "m_olbl_70026";
      // 
      // m_ogrp_Operation
      // 
      this.m_ogrp_Operation.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                                   this.m_otxtr_countCond,
                                                                                   this.m_otxtr_looksat,
                                                                                   this.m_olbl_Cond,
                                                                                   this.m_olbl_looksAt});
      resources.ApplyResources(this.m_ogrp_Operation, "m_ogrp_Operation");
      this.m_ogrp_Operation.Name = "m_ogrp_Operation";
      this.m_ogrp_Operation.TabStop = false;
      // 
      // m_otxtr_countCond
      // 
      resources.ApplyResources(this.m_otxtr_countCond, "m_otxtr_countCond");
      this.m_otxtr_countCond.Name = "m_otxtr_countCond";
      // 
      // m_otxtr_looksat
      // 
      resources.ApplyResources(this.m_otxtr_looksat, "m_otxtr_looksat");
      this.m_otxtr_looksat.Name = "m_otxtr_looksat";
      // 
      // m_olbl_Cond
      // 
      resources.ApplyResources(this.m_olbl_Cond, "m_olbl_Cond");
      this.m_olbl_Cond.Name = "m_olbl_Cond";
      // 
      // m_olbl_looksAt
      // 
      resources.ApplyResources(this.m_olbl_looksAt, "m_olbl_looksAt");
      this.m_olbl_looksAt.Name = "m_olbl_looksAt";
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
      // AddExportedCounter
      // 
      resources.ApplyResources(this, "$this");
      this.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                  this.m_obtn_help,
                                                                  this.m_obtn_security,
                                                                  this.m_obtn_ok,
                                                                  this.m_obtn_cancel,
                                                                  this.m_ogrp_Details});
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "AddExportedCounter";
      this.ShowInTaskbar = false;
      this.m_ogrp_Details.ResumeLayout(false);
      this.m_ogrp_Details.PerformLayout();
      this.m_ogrp_AddlInfo.ResumeLayout(false);
      this.m_ogrp_Operation.ResumeLayout(false);
      this.m_ogrp_Operation.PerformLayout();
      this.ResumeLayout(false);

    }
    #endregion
  }
}
