/*
 * Builds the same fixed-size dialog layout as PowerSupplyDlg, but its group box also holds a
 * capacity label, a capacity legend label and the m_otxti_rr20102 text box. InitializeComponent
 * loads all text and geometry from resources, looked up by each control's Name. No button here has
 * an event handler attached.
 */
using System.Windows.Forms;
using System.ComponentModel;
using System.Media;

namespace AppResources
{
  /// <summary>
  /// Summary description for PowerSupplyDlg_4_7.
  /// </summary>
  public class PowerSupplyDlg_4_7 : Form
  {
    #region Private members

    /// <summary>
    /// Required designer variable.
    /// </summary>
    private Container components = null;
    private Label m_olbl_rr20005;
    /// <summary>
    /// No Click handler is attached to this button, unlike the one in PowerSupplyDlg.
    /// </summary>
    private Button m_obtn_security;
    private Button m_obtn_cancel;
    private Button m_obtn_ok;
    private Button m_obtn_help;
    private TextBox m_otxt_rr20003;
    private Label m_olbl_rr20003;
    private TextBox m_otxti_rr20005;
    /// <summary>
    /// Parent of all seven labels and text boxes. The form itself holds only this box and the four
    /// buttons.
    /// </summary>
    private GroupBox m_ogrp_rr63500;
    private Label m_olbl_capacityLegend;
    private TextBox m_otxti_rr20102;
    private Label m_olbl_capacity;
    #endregion Private members

    #region Public methods

    /// <summary>
    /// Default constructor.
    /// </summary>
    public PowerSupplyDlg_4_7()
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
        if (components != null)
        {
          // Only runs when components is not null, which InitializeComponent leaves it as.
          components.Dispose();
        }
      }
      // Called whether or not disposing is true, so the base Form gets its own cleanup on both
      // paths.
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
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PowerSupplyDlg_4_7));
      this.m_ogrp_rr63500 = new System.Windows.Forms.GroupBox();
      this.m_olbl_capacityLegend = new System.Windows.Forms.Label();
      this.m_otxti_rr20102 = new System.Windows.Forms.TextBox();
      this.m_olbl_capacity = new System.Windows.Forms.Label();
      this.m_otxt_rr20003 = new System.Windows.Forms.TextBox();
      this.m_otxti_rr20005 = new System.Windows.Forms.TextBox();
      this.m_olbl_rr20003 = new System.Windows.Forms.Label();
      this.m_olbl_rr20005 = new System.Windows.Forms.Label();
      this.m_obtn_security = new System.Windows.Forms.Button();
      this.m_obtn_cancel = new System.Windows.Forms.Button();
      this.m_obtn_ok = new System.Windows.Forms.Button();
      this.m_obtn_help = new System.Windows.Forms.Button();
      this.m_ogrp_rr63500.SuspendLayout();
      this.SuspendLayout();
      // 
      // m_ogrp_rr63500
      // 
      resources.ApplyResources(this.m_ogrp_rr63500, "m_ogrp_rr63500");
      this.m_ogrp_rr63500.Controls.Add(this.m_olbl_capacityLegend);
      this.m_ogrp_rr63500.Controls.Add(this.m_otxti_rr20102);
      this.m_ogrp_rr63500.Controls.Add(this.m_olbl_capacity);
      this.m_ogrp_rr63500.Controls.Add(this.m_otxt_rr20003);
      this.m_ogrp_rr63500.Controls.Add(this.m_otxti_rr20005);
      this.m_ogrp_rr63500.Controls.Add(this.m_olbl_rr20003);
      this.m_ogrp_rr63500.Controls.Add(this.m_olbl_rr20005);
      this.m_ogrp_rr63500.Name = "m_ogrp_rr63500";
      this.m_ogrp_rr63500.TabStop = false;
      // 
      // m_olbl_capacityLegend
      // 
      resources.ApplyResources(this.m_olbl_capacityLegend, "m_olbl_capacityLegend");
      this.m_olbl_capacityLegend.Name = "m_olbl_capacityLegend";
      this.m_olbl_capacityLegend.Tag = "";
      // 
      // m_otxti_rr20102
      // 
      resources.ApplyResources(this.m_otxti_rr20102, "m_otxti_rr20102");
      this.m_otxti_rr20102.Name = "m_otxti_rr20102";
      // 
      // m_olbl_capacity
      // 
      resources.ApplyResources(this.m_olbl_capacity, "m_olbl_capacity");
      this.m_olbl_capacity.Name = "m_olbl_capacity";
      this.m_olbl_capacity.Tag = "";
      // 
      // m_otxt_rr20003
      // 
      resources.ApplyResources(this.m_otxt_rr20003, "m_otxt_rr20003");
      this.m_otxt_rr20003.Name = "m_otxt_rr20003";
      // 
      // m_otxti_rr20005
      // 
      resources.ApplyResources(this.m_otxti_rr20005, "m_otxti_rr20005");
      this.m_otxti_rr20005.Name = "m_otxti_rr20005";
      // 
      // m_olbl_rr20003
      // 
      resources.ApplyResources(this.m_olbl_rr20003, "m_olbl_rr20003");
      this.m_olbl_rr20003.Name = "m_olbl_rr20003";
      this.m_olbl_rr20003.Tag = "";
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
      // PowerSupplyDlg_4_7
      // 
      resources.ApplyResources(this, "$this");
      this.Controls.Add(this.m_obtn_ok);
      this.Controls.Add(this.m_obtn_cancel);
      this.Controls.Add(this.m_obtn_security);
      this.Controls.Add(this.m_obtn_help);
      this.Controls.Add(this.m_ogrp_rr63500);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "PowerSupplyDlg_4_7";
      this.ShowInTaskbar = false;
      this.m_ogrp_rr63500.ResumeLayout(false);
      this.m_ogrp_rr63500.PerformLayout();
      this.ResumeLayout(false);

    }
    #endregion Windows Form Designer generated code

  }
}
