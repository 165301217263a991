/*
 * Builds a fixed-size settings dialog whose controls are all created in InitializeComponent,
 * nested into group boxes and then given their text, size and position from the form's embedded
 * resources. Layout is suspended on the form and each group box while controls are added and
 * configured, then resumed at the end, so positions are computed once. The dialog has no minimize
 * or maximize box and does not show in the taskbar.
 */
using System.ComponentModel;
using System.Data.Odbc;
using System.Windows.Forms;

namespace AppResources
{
	/// <summary>
	/// FNM420V class - this dialog class displays the administrations selections.
  /// </summary>
  public class FNM420V : Form
  {
		/// <summary>
		/// Required designer variable.
		/// </summary>
    private System.ComponentModel.IContainer components;
    /// <summary>
    /// Each control takes its text, size and position from resource keys named after its field, so
    /// renaming a field also means renaming those keys.
    /// </summary>
    private CheckBox m_ochk_rr61153;
    private CheckBox m_ochk_rr61151;
    private CheckBox m_ochk_rr61152;
    private Button m_obtn_EditMappings;
    private TextBox m_otxti_rr20011;
    private CheckBox m_ochk_rr20077;
    private TextBox m_otxt_rr20003;
    private TextBox m_otxti_rr20012;
    /// <summary>
    /// This check box is added straight to the form, not to a group box.
    /// </summary>
    private CheckBox m_ochk_rr91403;
    /// <summary>
    /// Holds a label and the two combo boxes ending 61157 and 61156.
    /// </summary>
    private GroupBox m_ogrp_ManualActivation;
    private Label m_olbl_rr61157;
    private ComboBox m_ocmb_rr61157;
    private ComboBox m_ocmb_rr61156;
    private TextBox m_otxti_rr20005;
    private Label m_olbl_rr20012;
    private Label m_olbl_rr20005;
    private Button m_obtn_ok;
    /// <summary>
    /// Holds a label and the two combo boxes ending 61155 and 61154.
    /// </summary>
    private GroupBox m_ogrp_DrillActivation;
    private Label m_olbl_rr61155;
    private ComboBox m_ocmb_rr61155;
    private ComboBox m_ocmb_rr61154;
    /// <summary>
    /// Holds the text boxes ending 20012 and 20005 with their labels.
    /// </summary>
    private GroupBox m_ogrp_Address;
    /// <summary>
    /// Wraps only the text box ending 20003; the group ending 20011 likewise wraps one text box.
    /// </summary>
    private GroupBox m_ogrp_rr20003;
    private Button m_obtn_cancel;
    private Button m_obtn_help;
    /// <summary>
    /// Holds four check boxes: those ending 61153, 61152, 61151 and 20077.
    /// </summary>
    private GroupBox m_ogrp_Administrations;
    private GroupBox m_ogrp_rr20011;
    private Label m_olbl_Serial;
    private Label m_olbl_SerialNumber;



    /// <summary>
    /// Constructor
    /// </summary>
    public FNM420V()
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
      // Managed components are released only when disposing is true, not when called from a
      // finalizer.
      if( disposing )
      {
        // components is never assigned in InitializeComponent, so it stays null and this check
        // keeps Dispose from throwing.
        if (components != null)
        {
          components.Dispose();
        }
      }
      // Runs on both paths so the base form releases its handle and disposes its child controls.
      base.Dispose( disposing );
    }

    #region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
    private void InitializeComponent()
    {
      ComponentResourceManager resources = new ComponentResourceManager(typeof(FNM420V));
      this.m_ochk_rr61153 = new CheckBox();
      this.m_ochk_rr61151 = new CheckBox();
      this.m_ochk_rr61152 = new CheckBox();
      this.m_obtn_EditMappings = new Button();
      this.m_otxti_rr20011 = new TextBox();
      this.m_ochk_rr20077 = new CheckBox();
      this.m_otxt_rr20003 = new TextBox();
      this.m_otxti_rr20012 = new TextBox();
      this.m_ochk_rr91403 = new CheckBox();
      this.m_ogrp_ManualActivation = new GroupBox();
      this.m_olbl_rr61157 = new Label();
      this.m_ocmb_rr61157 = new ComboBox();
      this.m_ocmb_rr61156 = new ComboBox();
      this.m_otxti_rr20005 = new TextBox();
      this.m_olbl_rr20012 = new Label();
      this.m_olbl_rr20005 = new Label();
      this.m_obtn_ok = new Button();
      this.m_ogrp_DrillActivation = new GroupBox();
      this.m_olbl_rr61155 = new Label();
      this.m_ocmb_rr61155 = new ComboBox();
      this.m_ocmb_rr61154 = new ComboBox();
      this.m_ogrp_Address = new GroupBox();
      this.m_ogrp_rr20003 = new GroupBox();
      this.m_obtn_cancel = new Button();
      this.m_obtn_help = new Button();
      this.m_ogrp_Administrations = new GroupBox();
      this.m_ogrp_rr20011 = new GroupBox();
      this.m_olbl_Serial = new Label();
      this.m_olbl_SerialNumber = new Label();
      this.m_ogrp_ManualActivation.SuspendLayout();
      this.m_ogrp_DrillActivation.SuspendLayout();
      this.m_ogrp_Address.SuspendLayout();
      this.m_ogrp_rr20003.SuspendLayout();
      this.m_ogrp_Administrations.SuspendLayout();
      this.m_ogrp_rr20011.SuspendLayout();
      this.SuspendLayout();
      // 
      // m_ochk_rr61153
      // 
      resources.ApplyResources(this.m_ochk_rr61153, "m_ochk_rr61153");
      this.m_ochk_rr61153.Name = "m_ochk_rr61153";
      // 
      // m_ochk_rr61151
      // 
      resources.ApplyResources(this.m_ochk_rr61151, "m_ochk_rr61151");
      this.m_ochk_rr61151.Name = "m_ochk_rr61151";
      // 
      // m_ochk_rr61152
      // 
      resources.ApplyResources(this.m_ochk_rr61152, "m_ochk_rr61152");
      this.m_ochk_rr61152.Name = "m_ochk_rr61152";
      // 
      // m_obtn_EditMappings
      // 
      resources.ApplyResources(this.m_obtn_EditMappings, "m_obtn_EditMappings");
      this.m_obtn_EditMappings.Name = "m_obtn_EditMappings";
      this.m_obtn_EditMappings.UseVisualStyleBackColor = true;
      // 
      // m_otxti_rr20011
      // 
      resources.ApplyResources(this.m_otxti_rr20011, "m_otxti_rr20011");
      this.m_otxti_rr20011.Name = "m_otxti_rr20011";
      // 
      // m_ochk_rr20077
      // 
      resources.ApplyResources(this.m_ochk_rr20077, "m_ochk_rr20077");
      this.m_ochk_rr20077.Name = "m_ochk_rr20077";
      // 
      // m_otxt_rr20003
      // 
      resources.ApplyResources(this.m_otxt_rr20003, "m_otxt_rr20003");
      this.m_otxt_rr20003.Name = "m_otxt_rr20003";
      // 
      // m_otxti_rr20012
      // 
      resources.ApplyResources(this.m_otxti_rr20012, "m_otxti_rr20012");
      this.m_otxti_rr20012.Name = "m_otxti_rr20012";
      // 
      // m_ochk_rr91403
      // 
      resources.ApplyResources(this.m_ochk_rr91403, "m_ochk_rr91403");
      this.m_ochk_rr91403.Name = "m_ochk_rr91403";
      this.m_ochk_rr91403.UseVisualStyleBackColor = true;
      // 
      // m_ogrp_ManualActivation
      // 
      resources.ApplyResources(this.m_ogrp_ManualActivation, "m_ogrp_ManualActivation");
      this.m_ogrp_ManualActivation.Controls.Add(this.m_olbl_rr61157);
      this.m_ogrp_ManualActivation.Controls.Add(this.m_ocmb_rr61157);
      this.m_ogrp_ManualActivation.Controls.Add(this.m_ocmb_rr61156);
      this.m_ogrp_ManualActivation.Name = "m_ogrp_ManualActivation";
      this.m_ogrp_ManualActivation.TabStop = false;
      // 
      // m_olbl_rr61157
      // 
      resources.ApplyResources(this.m_olbl_rr61157, "m_olbl_rr61157");
      this.m_olbl_rr61157.Name = "m_olbl_rr61157";
      // 
      // m_ocmb_rr61157
      // 
      resources.ApplyResources(this.m_ocmb_rr61157, "m_ocmb_rr61157");
      this.m_ocmb_rr61157.Name = "m_ocmb_rr61157";
      // 
      // m_ocmb_rr61156
      // 
      resources.ApplyResources(this.m_ocmb_rr61156, "m_ocmb_rr61156");
      this.m_ocmb_rr61156.Name = "m_ocmb_rr61156";
      // 
      // m_otxti_rr20005
      // 
      resources.ApplyResources(this.m_otxti_rr20005, "m_otxti_rr20005");
      this.m_otxti_rr20005.Name = "m_otxti_rr20005";
      // 
      // m_olbl_rr20012
      // 
      resources.ApplyResources(this.m_olbl_rr20012, "m_olbl_rr20012");
      this.m_olbl_rr20012.Name = "m_olbl_rr20012";
      // 
      // m_olbl_rr20005
      // 
      resources.ApplyResources(this.m_olbl_rr20005, "m_olbl_rr20005");
      this.m_olbl_rr20005.Name = "m_olbl_rr20005";
      // 
      // m_obtn_ok
      // 
      resources.ApplyResources(this.m_obtn_ok, "m_obtn_ok");
      this.m_obtn_ok.Name = "m_obtn_ok";
      // 
      // m_ogrp_DrillActivation
      // 
      resources.ApplyResources(this.m_ogrp_DrillActivation, "m_ogrp_DrillActivation");
      this.m_ogrp_DrillActivation.Controls.Add(this.m_olbl_rr61155);
      this.m_ogrp_DrillActivation.Controls.Add(this.m_ocmb_rr61155);
      this.m_ogrp_DrillActivation.Controls.Add(this.m_ocmb_rr61154);
      this.m_ogrp_DrillActivation.Name = "m_ogrp_DrillActivation";
      this.m_ogrp_DrillActivation.TabStop = false;
      // 
      // m_olbl_rr61155
      // 
      resources.ApplyResources(this.m_olbl_rr61155, "m_olbl_rr61155");
      this.m_olbl_rr61155.Name = "m_olbl_rr61155";
      // 
      // m_ocmb_rr61155
      // 
      resources.ApplyResources(this.m_ocmb_rr61155, "m_ocmb_rr61155");
      this.m_ocmb_rr61155.Name = "m_ocmb_rr61155";
      // 
      // m_ocmb_rr61154
      // 
      resources.ApplyResources(this.m_ocmb_rr61154, "m_ocmb_rr61154");
      this.m_ocmb_rr61154.Name = "m_ocmb_rr61154";
      // 
      // m_ogrp_Address
      // 
      this.m_ogrp_Address.Controls.Add(this.m_otxti_rr20012);
      this.m_ogrp_Address.Controls.Add(this.m_otxti_rr20005);
      this.m_ogrp_Address.Controls.Add(this.m_olbl_rr20012);
      this.m_ogrp_Address.Controls.Add(this.m_olbl_rr20005);
      resources.ApplyResources(this.m_ogrp_Address, "m_ogrp_Address");
      this.m_ogrp_Address.Name = "m_ogrp_Address";
      this.m_ogrp_Address.TabStop = false;
      // 
      // m_ogrp_rr20003
      // 
      resources.ApplyResources(this.m_ogrp_rr20003, "m_ogrp_rr20003");
      this.m_ogrp_rr20003.Controls.Add(this.m_otxt_rr20003);
      this.m_ogrp_rr20003.Name = "m_ogrp_rr20003";
      this.m_ogrp_rr20003.TabStop = false;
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
      // m_ogrp_Administrations
      // 
      resources.ApplyResources(this.m_ogrp_Administrations, "m_ogrp_Administrations");
      this.m_ogrp_Administrations.Controls.Add(this.m_ochk_rr61153);
      this.m_ogrp_Administrations.Controls.Add(this.m_ochk_rr61152);
      this.m_ogrp_Administrations.Controls.Add(this.m_ochk_rr61151);
      this.m_ogrp_Administrations.Controls.Add(this.m_ochk_rr20077);
      this.m_ogrp_Administrations.Name = "m_ogrp_Administrations";
      this.m_ogrp_Administrations.TabStop = false;
      // 
      // m_ogrp_rr20011
      // 
      resources.ApplyResources(this.m_ogrp_rr20011, "m_ogrp_rr20011");
      this.m_ogrp_rr20011.Controls.Add(this.m_otxti_rr20011);
      this.m_ogrp_rr20011.Name = "m_ogrp_rr20011";
      this.m_ogrp_rr20011.TabStop = false;
      // 
      // m_olbl_Serial
      // 
      resources.ApplyResources(this.m_olbl_Serial, "m_olbl_Serial");
      this.m_olbl_Serial.Name = "m_olbl_Serial";
      // 
      // m_olbl_SerialNumber
      // 
      resources.ApplyResources(this.m_olbl_SerialNumber, "m_olbl_SerialNumber");
      this.m_olbl_SerialNumber.Name = "m_olbl_SerialNumber";
      // 
      // FNM420V
      // 
      this.AutoScaleMode = AutoScaleMode.None;
      resources.ApplyResources(this, "$this");
      this.Controls.Add(this.m_olbl_SerialNumber);
      this.Controls.Add(this.m_olbl_Serial);
      this.Controls.Add(this.m_obtn_EditMappings);
      this.Controls.Add(this.m_ochk_rr91403);
      this.Controls.Add(this.m_ogrp_ManualActivation);
      this.Controls.Add(this.m_obtn_ok);
      this.Controls.Add(this.m_ogrp_DrillActivation);
      this.Controls.Add(this.m_ogrp_Address);
      this.Controls.Add(this.m_ogrp_rr20003);
      this.Controls.Add(this.m_obtn_cancel);
      this.Controls.Add(this.m_obtn_help);
      this.Controls.Add(this.m_ogrp_Administrations);
      this.Controls.Add(this.m_ogrp_rr20011);
      this.FormBorderStyle = FormBorderStyle.FixedDialog;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "FNM420V";
      this.ShowInTaskbar = false;
      this.m_ogrp_ManualActivation.ResumeLayout(false);
      this.m_ogrp_DrillActivation.ResumeLayout(false);
      this.m_ogrp_Address.ResumeLayout(false);
      this.m_ogrp_Address.PerformLayout();
      this.m_ogrp_rr20003.ResumeLayout(false);
      this.m_ogrp_rr20003.PerformLayout();
      this.m_ogrp_Administrations.ResumeLayout(false);
      this.m_ogrp_rr20011.ResumeLayout(false);
      this.m_ogrp_rr20011.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();
    }
    #endregion
  }
}
