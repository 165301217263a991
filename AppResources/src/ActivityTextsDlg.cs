/* ----------------------------------------------------------------------(10)
 * Software   : RPS 2.0              File Name : ActivityTextsDlg.cs
 * ---------------------------------------------------------------------- */

using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace AppResources
{
  /// <summary>
  /// This class will display & modify individual ActivityText elements.
  /// </summary>
  public class ActivityTextsDlg : System.Windows.Forms.Form
  {
    /// <summary>
    /// Every control's text, size and position come from the form's resources through
    /// ApplyResources, keyed by the control name, so renaming a control also means renaming its
    /// resource entries.
    /// </summary>
    private System.Windows.Forms.Button m_obtn_ok;
    private System.Windows.Forms.Button m_obtn_security;
    private System.Windows.Forms.Button m_obtn_cancel;
    /// <summary>
    /// InitializeComponent attaches no Click handler to the OK, security or help buttons in this
    /// class.
    /// </summary>
    private System.Windows.Forms.Button m_obtn_help;
    /// <summary>
    /// The three line boxes sit inside m_ogrp_rrActivityText, not directly on the form.
    /// </summary>
    private System.Windows.Forms.TextBox m_otxt_Line1;
    private System.Windows.Forms.TextBox m_otxt_Line2;
    private System.Windows.Forms.TextBox m_otxt_Line3;
    private System.Windows.Forms.GroupBox m_ogrp_rrActivityText;

    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.Container components = null;

    /// <summary>
    /// Constructor
    /// </summary>
    public ActivityTextsDlg()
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
        // components is never assigned in this class, so it stays null and this check avoids a
        // NullReferenceException.
        if (components != null) 
        {
          components.Dispose();
        }
      }
      // Runs for both the disposing and finalizer paths; the base form disposes the controls added
      // to Controls.
      base.Dispose( disposing );
    }

    #region Windows Form Designer generated code
    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ActivityTextsDlg));
      this.m_ogrp_rrActivityText = new System.Windows.Forms.GroupBox();
      this.m_otxt_Line3 = new System.Windows.Forms.TextBox();
      this.m_otxt_Line2 = new System.Windows.Forms.TextBox();
      this.m_otxt_Line1 = new System.Windows.Forms.TextBox();
      this.m_obtn_ok = new System.Windows.Forms.Button();
      this.m_obtn_security = new System.Windows.Forms.Button();
      this.m_obtn_cancel = new System.Windows.Forms.Button();
      this.m_obtn_help = new System.Windows.Forms.Button();
      this.m_ogrp_rrActivityText.SuspendLayout();
      this.SuspendLayout();
      // 
      // m_ogrp_rrActivityText
      // 
      resources.ApplyResources(this.m_ogrp_rrActivityText, "m_ogrp_rrActivityText");
      this.m_ogrp_rrActivityText.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                                        this.m_otxt_Line3,
                                                                                        this.m_otxt_Line2,
                                                                                        this.m_otxt_Line1});
      this.m_ogrp_rrActivityText.Name = "m_ogrp_rrActivityText";
      this.m_ogrp_rrActivityText.TabStop = false;
      // 
      // m_otxt_Line3
      // 
      resources.ApplyResources(this.m_otxt_Line3, "m_otxt_Line3");
      this.m_otxt_Line3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.m_otxt_Line3.Name = "m_otxt_Line3";
      // 
      // m_otxt_Line2
      // 
      resources.ApplyResources(this.m_otxt_Line2, "m_otxt_Line2");
      this.m_otxt_Line2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.m_otxt_Line2.Name = "m_otxt_Line2";
      // 
      // m_otxt_Line1
      // 
      resources.ApplyResources(this.m_otxt_Line1, "m_otxt_Line1");
      this.m_otxt_Line1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.m_otxt_Line1.Name = "m_otxt_Line1";
      // 
      // m_obtn_ok
      // 
      resources.ApplyResources(this.m_obtn_ok, "m_obtn_ok");
      this.m_obtn_ok.Name = "m_obtn_ok";
      // 
      // m_obtn_security
      // 
      resources.ApplyResources(this.m_obtn_security, "m_obtn_security");
      this.m_obtn_security.Name = "m_obtn_security";
      // 
      // m_obtn_cancel
      // 
      this.m_obtn_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      resources.ApplyResources(this.m_obtn_cancel, "m_obtn_cancel");
      this.m_obtn_cancel.Name = "m_obtn_cancel";
      // 
      // m_obtn_help
      // 
      resources.ApplyResources(this.m_obtn_help, "m_obtn_help");
      this.m_obtn_help.Name = "m_obtn_help";
      // 
      // ActivityTextsDlg
      // 
      resources.ApplyResources(this, "$this");
      this.CancelButton = this.m_obtn_cancel;
      this.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                  this.m_obtn_ok,
                                                                  this.m_obtn_security,
                                                                  this.m_obtn_cancel,
                                                                  this.m_obtn_help,
                                                                  this.m_ogrp_rrActivityText});
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "ActivityTextsDlg";
      this.Load += new System.EventHandler(this.ActivityTextsDlg_Load);
      this.m_ogrp_rrActivityText.ResumeLayout(false);
      this.m_ogrp_rrActivityText.PerformLayout();
      this.ResumeLayout(false);

    }
    #endregion

    /// <summary>
    /// Attached to Load in InitializeComponent, so it runs once before the dialog is first shown.
    /// </summary>
    private void ActivityTextsDlg_Load(object sender, System.EventArgs e)
    {
    
    }
  }
}
