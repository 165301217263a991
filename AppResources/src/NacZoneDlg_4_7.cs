/*
 * Builds a fixed-border Windows Forms dialog with no minimize or maximize box, made of text boxes,
 * combo boxes and check boxes grouped in group boxes, plus OK, Help and Cancel buttons. The
 * constructor calls InitializeComponent, which creates each control, nests it in its group and
 * then loads its captions, sizes and positions from the form's resources, keyed by field name.
 * Layout stays suspended until every control is added.
 */
using System.Windows.Forms;
 
namespace AppResources
{
  /// <summary>
  /// Dialog for editing NAC zone properties
  /// </summary>
  public class NacZoneDlg_4_7 : System.Windows.Forms.Form
  {
    /// <summary>
    /// Holds two labelled text boxes.
    /// </summary>
    private System.Windows.Forms.GroupBox m_ogrp_address;
    private System.Windows.Forms.TextBox m_otxti_rr20012;
    private System.Windows.Forms.Label m_olbl_rr20012;
    private System.Windows.Forms.TextBox m_otxti_rr20005;
    private System.Windows.Forms.Label m_olbl_rr20005;
    private System.Windows.Forms.GroupBox m_ogrp_rr62505;
    private System.Windows.Forms.ComboBox m_ocmb_rr62505;
    private System.Windows.Forms.GroupBox m_ogrp_rr62551;
    private System.Windows.Forms.ComboBox m_ocmb_rr62551;
    /// <summary>
    /// Holds four check boxes.
    /// </summary>
    private System.Windows.Forms.GroupBox m_ogrp_AllowedAdmin;
    private System.Windows.Forms.CheckBox m_ochk_rr62556;
    private System.Windows.Forms.CheckBox m_ochk_rr62557;
    private System.Windows.Forms.CheckBox m_ochk_rr62555;
    private System.Windows.Forms.CheckBox m_ochk_rr62554;
    private System.Windows.Forms.Button m_obtn_ok;
    private System.Windows.Forms.Button m_obtn_help;
    private System.Windows.Forms.Button m_obtn_cancel;
    private System.Windows.Forms.GroupBox m_ogrp_DrillActivation;
    private System.Windows.Forms.ComboBox m_ocmb_rr61154;
    private System.Windows.Forms.GroupBox m_ogrp_TestActivation;
    private System.Windows.Forms.ComboBox m_ocmb_rr61156;
    private System.Windows.Forms.GroupBox m_ogrp_rr20003;
    private System.Windows.Forms.TextBox m_otxt_rr20003;   
    private System.Windows.Forms.GroupBox m_ogrp_rr91551;
    private System.Windows.Forms.TextBox m_otxt_rr91551;
    private System.Windows.Forms.GroupBox m_ogrp_rr62464;
    private System.Windows.Forms.TextBox m_otxti_rr62464;
    /// <summary>
    /// Holds one text box beside a label.
    /// </summary>
    private System.Windows.Forms.GroupBox m_ogrp_alarmCurrent;
    private System.Windows.Forms.Label m_olbl_miliAmp;
    private System.Windows.Forms.TextBox m_otxti_rr91604;

    /// <summary>
    /// InitializeComponent never assigns this, so it stays null and Dispose skips it.
    /// </summary>
    private System.ComponentModel.Container components = null;

    /// <summary>
    /// Dialog's default constructor
    /// </summary>
    public NacZoneDlg_4_7()
    {
      //
      // Required for Windows Form Designer support
      //
      InitializeComponent();

    }

    /// <summary>
    /// Cleans up any resources being used.
    /// </summary>
    protected override void Dispose( bool disposing )
    {
      // Managed parts are released only on an explicit Dispose, not from the finalizer.
      if( disposing )
      {
        if (components != null) 
        {
          components.Dispose();
        }
      }
      // The base Form releases the window and its child controls.
      base.Dispose( disposing );
    }
    
    #region Windows Form Designer generated code
    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NacZoneDlg_4_7));
        this.m_ogrp_address = new System.Windows.Forms.GroupBox();
        this.m_otxti_rr20012 = new System.Windows.Forms.TextBox();
        this.m_olbl_rr20012 = new System.Windows.Forms.Label();
        this.m_otxti_rr20005 = new System.Windows.Forms.TextBox();
        this.m_olbl_rr20005 = new System.Windows.Forms.Label();
        this.m_ogrp_rr62505 = new System.Windows.Forms.GroupBox();
        this.m_ocmb_rr62505 = new System.Windows.Forms.ComboBox();
        this.m_ogrp_rr62551 = new System.Windows.Forms.GroupBox();
        this.m_ocmb_rr62551 = new System.Windows.Forms.ComboBox();
        this.m_ogrp_AllowedAdmin = new System.Windows.Forms.GroupBox();
        this.m_ochk_rr62556 = new System.Windows.Forms.CheckBox();
        this.m_ochk_rr62557 = new System.Windows.Forms.CheckBox();
        this.m_ochk_rr62555 = new System.Windows.Forms.CheckBox();
        this.m_ochk_rr62554 = new System.Windows.Forms.CheckBox();
        this.m_ogrp_rr20003 = new System.Windows.Forms.GroupBox();
        this.m_otxt_rr20003 = new System.Windows.Forms.TextBox();
        this.m_obtn_ok = new System.Windows.Forms.Button();
        this.m_obtn_help = new System.Windows.Forms.Button();
        this.m_obtn_cancel = new System.Windows.Forms.Button();
        this.m_ogrp_DrillActivation = new System.Windows.Forms.GroupBox();
        this.m_ocmb_rr61154 = new System.Windows.Forms.ComboBox();
        this.m_ogrp_TestActivation = new System.Windows.Forms.GroupBox();
        this.m_ocmb_rr61156 = new System.Windows.Forms.ComboBox();
        this.m_ogrp_rr91551 = new System.Windows.Forms.GroupBox();
        this.m_otxt_rr91551 = new System.Windows.Forms.TextBox();
        this.m_ogrp_rr62464 = new System.Windows.Forms.GroupBox();
        this.m_otxti_rr62464 = new System.Windows.Forms.TextBox();
        this.m_ogrp_alarmCurrent = new System.Windows.Forms.GroupBox();
        this.m_olbl_miliAmp = new System.Windows.Forms.Label();
        this.m_otxti_rr91604 = new System.Windows.Forms.TextBox();
        this.m_ogrp_address.SuspendLayout();
        this.m_ogrp_rr62505.SuspendLayout();
        this.m_ogrp_rr62551.SuspendLayout();
        this.m_ogrp_AllowedAdmin.SuspendLayout();
        this.m_ogrp_rr20003.SuspendLayout();
        this.m_ogrp_DrillActivation.SuspendLayout();
        this.m_ogrp_TestActivation.SuspendLayout();
        this.m_ogrp_rr91551.SuspendLayout();
        this.m_ogrp_rr62464.SuspendLayout();
        this.m_ogrp_alarmCurrent.SuspendLayout();
        this.SuspendLayout();
        this.m_ogrp_address.Controls.Add(this.m_otxti_rr20012);
        this.m_ogrp_address.Controls.Add(this.m_olbl_rr20012);
        this.m_ogrp_address.Controls.Add(this.m_otxti_rr20005);
        this.m_ogrp_address.Controls.Add(this.m_olbl_rr20005);
        resources.ApplyResources(this.m_ogrp_address, "m_ogrp_address");
        this.m_ogrp_address.Name = "m_ogrp_address";
        this.m_ogrp_address.TabStop = false;
        resources.ApplyResources(this.m_otxti_rr20012, "m_otxti_rr20012");
        this.m_otxti_rr20012.Name = "m_otxti_rr20012";
        resources.ApplyResources(this.m_olbl_rr20012, "m_olbl_rr20012");
        this.m_olbl_rr20012.Name = "m_olbl_rr20012";
        resources.ApplyResources(this.m_otxti_rr20005, "m_otxti_rr20005");
        this.m_otxti_rr20005.Name = "m_otxti_rr20005";
        resources.ApplyResources(this.m_olbl_rr20005, "m_olbl_rr20005");
        this.m_olbl_rr20005.Name = "m_olbl_rr20005";
        resources.ApplyResources(this.m_ogrp_rr62505, "m_ogrp_rr62505");
        this.m_ogrp_rr62505.Controls.Add(this.m_ocmb_rr62505);
        this.m_ogrp_rr62505.Name = "m_ogrp_rr62505";
        this.m_ogrp_rr62505.TabStop = false;
        resources.ApplyResources(this.m_ocmb_rr62505, "m_ocmb_rr62505");
        this.m_ocmb_rr62505.Name = "m_ocmb_rr62505";
        resources.ApplyResources(this.m_ogrp_rr62551, "m_ogrp_rr62551");
        this.m_ogrp_rr62551.Controls.Add(this.m_ocmb_rr62551);
        this.m_ogrp_rr62551.Name = "m_ogrp_rr62551";
        this.m_ogrp_rr62551.TabStop = false;
        resources.ApplyResources(this.m_ocmb_rr62551, "m_ocmb_rr62551");
        this.m_ocmb_rr62551.Name = "m_ocmb_rr62551";
        resources.ApplyResources(this.m_ogrp_AllowedAdmin, "m_ogrp_AllowedAdmin");
        this.m_ogrp_AllowedAdmin.Controls.Add(this.m_ochk_rr62556);
        this.m_ogrp_AllowedAdmin.Controls.Add(this.m_ochk_rr62557);
        this.m_ogrp_AllowedAdmin.Controls.Add(this.m_ochk_rr62555);
        this.m_ogrp_AllowedAdmin.Controls.Add(this.m_ochk_rr62554);
        this.m_ogrp_AllowedAdmin.Name = "m_ogrp_AllowedAdmin";
        this.m_ogrp_AllowedAdmin.TabStop = false;
        resources.ApplyResources(this.m_ochk_rr62556, "m_ochk_rr62556");
        this.m_ochk_rr62556.Name = "m_ochk_rr62556";
        resources.ApplyResources(this.m_ochk_rr62557, "m_ochk_rr62557");
        this.m_ochk_rr62557.Name = "m_ochk_rr62557";
        resources.ApplyResources(this.m_ochk_rr62555, "m_ochk_rr62555");
        this.m_ochk_rr62555.Name = "m_ochk_rr62555";
        resources.ApplyResources(this.m_ochk_rr62554, "m_ochk_rr62554");
        this.m_ochk_rr62554.Name = "m_ochk_rr62554";
        resources.ApplyResources(this.m_ogrp_rr20003, "m_ogrp_rr20003");
        this.m_ogrp_rr20003.Controls.Add(this.m_otxt_rr20003);
        this.m_ogrp_rr20003.Name = "m_ogrp_rr20003";
        this.m_ogrp_rr20003.TabStop = false;
        resources.ApplyResources(this.m_otxt_rr20003, "m_otxt_rr20003");
        this.m_otxt_rr20003.Name = "m_otxt_rr20003";        
        resources.ApplyResources(this.m_obtn_ok, "m_obtn_ok");
        this.m_obtn_ok.Name = "m_obtn_ok";
        resources.ApplyResources(this.m_obtn_help, "m_obtn_help");
        this.m_obtn_help.Name = "m_obtn_help";
        resources.ApplyResources(this.m_obtn_cancel, "m_obtn_cancel");
        this.m_obtn_cancel.Name = "m_obtn_cancel";
        resources.ApplyResources(this.m_ogrp_DrillActivation, "m_ogrp_DrillActivation");
        this.m_ogrp_DrillActivation.Controls.Add(this.m_ocmb_rr61154);
        this.m_ogrp_DrillActivation.Name = "m_ogrp_DrillActivation";
        this.m_ogrp_DrillActivation.TabStop = false;
        resources.ApplyResources(this.m_ocmb_rr61154, "m_ocmb_rr61154");
        this.m_ocmb_rr61154.Name = "m_ocmb_rr61154";        
        resources.ApplyResources(this.m_ogrp_TestActivation, "m_ogrp_TestActivation");
        this.m_ogrp_TestActivation.Controls.Add(this.m_ocmb_rr61156);
        this.m_ogrp_TestActivation.Name = "m_ogrp_TestActivation";
        this.m_ogrp_TestActivation.TabStop = false;
        resources.ApplyResources(this.m_ocmb_rr61156, "m_ocmb_rr61156");
        this.m_ocmb_rr61156.Name = "m_ocmb_rr61156";
        resources.ApplyResources(this.m_ogrp_rr91551, "m_ogrp_rr91551");
        this.m_ogrp_rr91551.Controls.Add(this.m_otxt_rr91551);
        this.m_ogrp_rr91551.Name = "m_ogrp_rr91551";
        this.m_ogrp_rr91551.TabStop = false;
        resources.ApplyResources(this.m_otxt_rr91551, "m_otxt_rr91551");
        this.m_otxt_rr91551.Name = "m_otxt_rr91551";
        this.m_ogrp_rr62464.Controls.Add(this.m_otxti_rr62464);
        resources.ApplyResources(this.m_ogrp_rr62464, "m_ogrp_rr62464");
        this.m_ogrp_rr62464.Name = "m_ogrp_rr62464";
        this.m_ogrp_rr62464.TabStop = false;
        resources.ApplyResources(this.m_otxti_rr62464, "m_otxti_rr62464");
        this.m_otxti_rr62464.Name = "m_otxti_rr62464";
        this.m_ogrp_alarmCurrent.Controls.Add(this.m_olbl_miliAmp);
        this.m_ogrp_alarmCurrent.Controls.Add(this.m_otxti_rr91604);
        resources.ApplyResources(this.m_ogrp_alarmCurrent, "m_ogrp_alarmCurrent");
        this.m_ogrp_alarmCurrent.Name = "m_ogrp_alarmCurrent";
        this.m_ogrp_alarmCurrent.TabStop = false;
        resources.ApplyResources(this.m_olbl_miliAmp, "m_olbl_miliAmp");
        this.m_olbl_miliAmp.Name = "m_olbl_miliAmp";
        resources.ApplyResources(this.m_otxti_rr91604, "m_otxti_rr91604");
        this.m_otxti_rr91604.Name = "m_otxti_rr91604";
        resources.ApplyResources(this, "$this");
        this.Controls.Add(this.m_ogrp_alarmCurrent);
        this.Controls.Add(this.m_ogrp_rr62464);
        this.Controls.Add(this.m_ogrp_rr91551);
        this.Controls.Add(this.m_ogrp_DrillActivation);
        this.Controls.Add(this.m_ogrp_TestActivation);
        this.Controls.Add(this.m_obtn_ok);
        this.Controls.Add(this.m_obtn_help);
        this.Controls.Add(this.m_obtn_cancel);
        this.Controls.Add(this.m_ogrp_AllowedAdmin);
        this.Controls.Add(this.m_ogrp_rr62505);
        this.Controls.Add(this.m_ogrp_rr62551);
        this.Controls.Add(this.m_ogrp_address);
        this.Controls.Add(this.m_ogrp_rr20003);        
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "NacZoneDlg_3_1";
        this.ShowInTaskbar = false;
        this.m_ogrp_address.ResumeLayout(false);
        this.m_ogrp_address.PerformLayout();
        this.m_ogrp_rr62505.ResumeLayout(false);
        this.m_ogrp_rr62551.ResumeLayout(false);
        this.m_ogrp_AllowedAdmin.ResumeLayout(false);
        this.m_ogrp_rr20003.ResumeLayout(false);
        this.m_ogrp_rr20003.PerformLayout();
        this.m_ogrp_DrillActivation.ResumeLayout(false);
        this.m_ogrp_TestActivation.ResumeLayout(false);
        this.m_ogrp_rr91551.ResumeLayout(false);
        this.m_ogrp_rr91551.PerformLayout();
        this.m_ogrp_rr62464.ResumeLayout(false);
        this.m_ogrp_rr62464.PerformLayout();
        this.m_ogrp_alarmCurrent.ResumeLayout(false);
        this.m_ogrp_alarmCurrent.PerformLayout();
        this.ResumeLayout(false);
    }
    #endregion
  }
}
