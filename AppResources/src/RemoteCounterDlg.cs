/*
 * Builds a fixed dialog form from controls created in code, whose text, sizes and positions come
 * from the form's embedded resources through ComponentResourceManager. One group box holds two
 * label and text box pairs, a second holds a combo box, and four buttons sit directly on the form.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace AppResources
{
  public class RemoteCounterDlg : System.Windows.Forms.Form
  {
    private System.Windows.Forms.GroupBox m_ogrp_MainGroupBox;
    private System.Windows.Forms.Label m_olbl_rr20003;
    private System.Windows.Forms.TextBox m_otxti_rr20005;
    private System.Windows.Forms.Label m_olbl_rr20005;
    private System.Windows.Forms.Button m_obtn_security;
    private System.Windows.Forms.Button m_obtn_cancel;
    private System.Windows.Forms.Button m_obtn_ok;
    private System.Windows.Forms.Button m_obtn_help;
    private System.Windows.Forms.GroupBox m_ogrp_Counters;
    private System.Windows.Forms.ComboBox m_ocmb_ReplicatedCounter;
    private System.Windows.Forms.TextBox m_otxtr_rr20003;
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.Container components = null;

    public RemoteCounterDlg()
    {
      //
      // Required for Windows Form Designer support
      //
      InitializeComponent();
    }

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      // Managed components are released only on an explicit Dispose call, not when the finalizer
      // passes false.
      if (disposing)
      {
        if (components != null)
        {
          components.Dispose();
        }
      }
      // Runs in both cases so the form's base cleanup, including its child controls, still
      // happens.
      base.Dispose(disposing);
    }
    #region Windows Form Designer generated code
    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RemoteCounterDlg));
      m_ogrp_MainGroupBox = new System.Windows.Forms.GroupBox();
      m_otxtr_rr20003 = new System.Windows.Forms.TextBox();
      m_olbl_rr20003 = new System.Windows.Forms.Label();
      m_otxti_rr20005 = new System.Windows.Forms.TextBox();
      m_olbl_rr20005 = new System.Windows.Forms.Label();
      m_obtn_security = new System.Windows.Forms.Button();
      m_obtn_cancel = new System.Windows.Forms.Button();
      m_obtn_ok = new System.Windows.Forms.Button();
      m_obtn_help = new System.Windows.Forms.Button();
      m_ogrp_Counters = new System.Windows.Forms.GroupBox();
      m_ocmb_ReplicatedCounter = new System.Windows.Forms.ComboBox();
      m_ogrp_MainGroupBox.SuspendLayout();
      m_ogrp_Counters.SuspendLayout();
      this.SuspendLayout();
      // 
      // m_ogrp_MainGroupBox
      // 
      resources.ApplyResources(m_ogrp_MainGroupBox, "m_ogrp_MainGroupBox");
      m_ogrp_MainGroupBox.Controls.Add(m_otxtr_rr20003);
      m_ogrp_MainGroupBox.Controls.Add(m_olbl_rr20003);
      m_ogrp_MainGroupBox.Controls.Add(m_otxti_rr20005);
      m_ogrp_MainGroupBox.Controls.Add(m_olbl_rr20005);
      m_ogrp_MainGroupBox.Name = "m_ogrp_MainGroupBox";
      m_ogrp_MainGroupBox.TabStop = false;
      // 
      // m_otxtr_rr20003
      // 
      resources.ApplyResources(m_otxtr_rr20003, "m_otxtr_rr20003");
      m_otxtr_rr20003.Name = "m_otxtr_rr20003";
      // 
      // m_olbl_rr20003
      // 
      resources.ApplyResources(m_olbl_rr20003, "m_olbl_rr20003");
      m_olbl_rr20003.Name = "m_olbl_rr20003";
      // 
      // m_otxti_rr20005
      // 
      resources.ApplyResources(m_otxti_rr20005, "m_otxti_rr20005");
      m_otxti_rr20005.Name = "m_otxti_rr20005";
      // 
      // m_olbl_rr20005
      // 
      resources.ApplyResources(m_olbl_rr20005, "m_olbl_rr20005");
      m_olbl_rr20005.Name = "m_olbl_rr20005";
      m_olbl_rr20005.Tag = "";
      // 
      // m_obtn_security
      // 
      resources.ApplyResources(m_obtn_security, "m_obtn_security");
      m_obtn_security.Name = "m_obtn_security";
      // 
      // m_obtn_cancel
      // 
      resources.ApplyResources(m_obtn_cancel, "m_obtn_cancel");
      m_obtn_cancel.Name = "m_obtn_cancel";
      // 
      // m_obtn_ok
      // 
      resources.ApplyResources(m_obtn_ok, "m_obtn_ok");
      m_obtn_ok.Name = "m_obtn_ok";
      // 
      // m_obtn_help
      // 
      resources.ApplyResources(m_obtn_help, "m_obtn_help");
      m_obtn_help.Name = "m_obtn_help";
      // 
      // m_ogrp_Counters
      // 
      resources.ApplyResources(m_ogrp_Counters, "m_ogrp_Counters");
      m_ogrp_Counters.Controls.Add(m_ocmb_ReplicatedCounter);
      m_ogrp_Counters.Name = "m_ogrp_Counters";
      m_ogrp_Counters.TabStop = false;
      // 
      // m_ocmb_ReplicatedCounter
      // 
      resources.ApplyResources(m_ocmb_ReplicatedCounter, "m_ocmb_ReplicatedCounter");
      m_ocmb_ReplicatedCounter.Name = "m_ocmb_ReplicatedCounter";
      // 
      // RemoteCounterDlg
      // 
      resources.ApplyResources(this, "$this");
      this.Controls.Add(m_ogrp_Counters);
      this.Controls.Add(m_obtn_security);
      this.Controls.Add(m_obtn_cancel);
      this.Controls.Add(m_obtn_ok);
      this.Controls.Add(m_obtn_help);
      this.Controls.Add(m_ogrp_MainGroupBox);
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "RemoteCounterDlg";
      this.ShowInTaskbar = false;
      m_ogrp_MainGroupBox.ResumeLayout(false);
      m_ogrp_MainGroupBox.PerformLayout();
      m_ogrp_Counters.ResumeLayout(false);
      this.ResumeLayout(false);
    }
    #endregion

  }
}
