/*
 * A fixed-size dialog (no maximize or minimize box) whose controls are created, nested in group
 * boxes and added to the form in InitializeComponent. Text, position, size and other layout values
 * are not set in code: ComponentResourceManager applies them from the form's resources, keyed by
 * each control's name, and "$this" is the key for the form itself. No event handlers are attached
 * in this class.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace AppResources
{
  public class Relay_RLHVI_2_1 : System.Windows.Forms.Form
  {
    private System.Windows.Forms.GroupBox m_ogrp_rr20003;
    private System.Windows.Forms.TextBox m_otxt_rr20003;
    private System.Windows.Forms.GroupBox m_ogrp_rr20015;
    private System.Windows.Forms.ComboBox m_ocmb_rr20015;
    private System.Windows.Forms.GroupBox m_ogrp_rr20010;
    private System.Windows.Forms.Button m_obtn_ok;
    private System.Windows.Forms.GroupBox m_ogrp_rr62551;
    private System.Windows.Forms.ComboBox m_ocmb_rr62551;
    private System.Windows.Forms.Button m_obtn_security;
    private System.Windows.Forms.Button m_obtn_cancel;
    private System.Windows.Forms.Button m_obtn_help;
    /// <summary>
    /// Holds the check box, both radio buttons and two nested group boxes, so the two radio buttons
    /// share one parent and checking one clears the other.
    /// </summary>
    private System.Windows.Forms.GroupBox m_ogrp_Feedback;
    private System.Windows.Forms.GroupBox m_ogrp_rr69512;
    private System.Windows.Forms.ComboBox m_ocmb_rr69512;
    private System.Windows.Forms.GroupBox m_ogrp_rr20066;
    private System.Windows.Forms.TextBox m_otxti_rr20066;
    private System.Windows.Forms.Label m_olbl_Seconds;
    private System.Windows.Forms.GroupBox m_ogrp_Address;
    private System.Windows.Forms.TextBox m_otxti_rr20012;
    private System.Windows.Forms.Label m_olbl_rr20012;
    private System.Windows.Forms.TextBox m_otxti_rr20005;
    private System.Windows.Forms.Label m_olbl_rr20005;
    private System.Windows.Forms.GroupBox m_ogrp_AllowedAdmin;
    private System.Windows.Forms.CheckBox m_ochk_rr20086;
    private System.Windows.Forms.CheckBox m_ochk_rr20087;
    private System.Windows.Forms.CheckBox m_ochk_rr20079;
    private System.Windows.Forms.CheckBox m_ochk_rr20077;
    private System.Windows.Forms.CheckBox m_ochk_rr20006;
    private System.Windows.Forms.RadioButton m_orad_rr69501;
    /// <summary>
    /// Sits inside m_ogrp_rr20010.
    /// </summary>
    private System.Windows.Forms.ComboBox m_ocmb_Type;
    private System.Windows.Forms.RadioButton m_orad_rr69513;
    /// <summary>
    ///  Required designer variable.
    /// </summary>
    private System.ComponentModel.Container components = null;

    /// <summary>
    /// InitializeComponent must run first, since until then every control field is null.
    /// </summary>
    public Relay_RLHVI_2_1()
    {
      //
      // Required for Windows Form Designer support
      //
      InitializeComponent();
    }

    #region Windows Form Designer generated code
    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      // False when called from a finalizer, where managed components must not be touched.
      if (disposing)
      {
        // Nothing in this class assigns components, so this branch finds it null.
        if (components != null)
        {
          components.Dispose();
        }
      }
      // The base Form disposes the child controls added to its Controls collection.
      base.Dispose(disposing);
    }

    /// <summary>
    /// This method is required for Windows Form Designer support.
    /// Do not change the method contents inside the source code editor. The Forms designer might
    /// not be able to load this method if it was changed manually.
    /// </summary>
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Relay_RLHVI_2_1));
      this.m_ogrp_rr20003 = new System.Windows.Forms.GroupBox();
      this.m_otxt_rr20003 = new System.Windows.Forms.TextBox();
      this.m_ogrp_rr20015 = new System.Windows.Forms.GroupBox();
      this.m_ocmb_rr20015 = new System.Windows.Forms.ComboBox();
      this.m_ogrp_rr20010 = new System.Windows.Forms.GroupBox();
      this.m_ocmb_Type = new System.Windows.Forms.ComboBox();
      this.m_obtn_ok = new System.Windows.Forms.Button();
      this.m_ogrp_rr62551 = new System.Windows.Forms.GroupBox();
      this.m_ocmb_rr62551 = new System.Windows.Forms.ComboBox();
      this.m_obtn_security = new System.Windows.Forms.Button();
      this.m_obtn_cancel = new System.Windows.Forms.Button();
      this.m_obtn_help = new System.Windows.Forms.Button();
      this.m_ogrp_Feedback = new System.Windows.Forms.GroupBox();
      this.m_ochk_rr20006 = new System.Windows.Forms.CheckBox();
      this.m_orad_rr69513 = new System.Windows.Forms.RadioButton();
      this.m_orad_rr69501 = new System.Windows.Forms.RadioButton();
      this.m_ogrp_rr69512 = new System.Windows.Forms.GroupBox();
      this.m_ocmb_rr69512 = new System.Windows.Forms.ComboBox();
      this.m_ogrp_rr20066 = new System.Windows.Forms.GroupBox();
      this.m_otxti_rr20066 = new System.Windows.Forms.TextBox();
      this.m_olbl_Seconds = new System.Windows.Forms.Label();
      this.m_ogrp_Address = new System.Windows.Forms.GroupBox();
      this.m_otxti_rr20012 = new System.Windows.Forms.TextBox();
      this.m_olbl_rr20012 = new System.Windows.Forms.Label();
      this.m_otxti_rr20005 = new System.Windows.Forms.TextBox();
      this.m_olbl_rr20005 = new System.Windows.Forms.Label();
      this.m_ogrp_AllowedAdmin = new System.Windows.Forms.GroupBox();
      this.m_ochk_rr20086 = new System.Windows.Forms.CheckBox();
      this.m_ochk_rr20087 = new System.Windows.Forms.CheckBox();
      this.m_ochk_rr20079 = new System.Windows.Forms.CheckBox();
      this.m_ochk_rr20077 = new System.Windows.Forms.CheckBox();
      this.m_ogrp_rr20003.SuspendLayout();
      this.m_ogrp_rr20015.SuspendLayout();
      this.m_ogrp_rr20010.SuspendLayout();
      this.m_ogrp_rr62551.SuspendLayout();
      this.m_ogrp_Feedback.SuspendLayout();
      this.m_ogrp_rr69512.SuspendLayout();
      this.m_ogrp_rr20066.SuspendLayout();
      this.m_ogrp_Address.SuspendLayout();
      this.m_ogrp_AllowedAdmin.SuspendLayout();
      this.SuspendLayout();
      // 
      // m_ogrp_rr20003
      // 
      resources.ApplyResources(this.m_ogrp_rr20003, "m_ogrp_rr20003");
      this.m_ogrp_rr20003.Controls.Add(this.m_otxt_rr20003);
      this.m_ogrp_rr20003.Name = "m_ogrp_rr20003";
      this.m_ogrp_rr20003.TabStop = false;
      // 
      // m_otxt_rr20003
      // 
      resources.ApplyResources(this.m_otxt_rr20003, "m_otxt_rr20003");
      this.m_otxt_rr20003.Name = "m_otxt_rr20003";
      // 
      // m_ogrp_rr20015
      // 
      resources.ApplyResources(this.m_ogrp_rr20015, "m_ogrp_rr20015");
      this.m_ogrp_rr20015.Controls.Add(this.m_ocmb_rr20015);
      this.m_ogrp_rr20015.Name = "m_ogrp_rr20015";
      this.m_ogrp_rr20015.TabStop = false;
      // 
      // m_ocmb_rr20015
      // 
      resources.ApplyResources(this.m_ocmb_rr20015, "m_ocmb_rr20015");
      this.m_ocmb_rr20015.Name = "m_ocmb_rr20015";
      this.m_ocmb_rr20015.Tag = "AlwaysSaveThisProperty";
      // 
      // m_ogrp_rr20010
      // 
      this.m_ogrp_rr20010.Controls.Add(this.m_ocmb_Type);
      resources.ApplyResources(this.m_ogrp_rr20010, "m_ogrp_rr20010");
      this.m_ogrp_rr20010.Name = "m_ogrp_rr20010";
      this.m_ogrp_rr20010.TabStop = false;
      // 
      // m_ocmb_Type
      // 
      resources.ApplyResources(this.m_ocmb_Type, "m_ocmb_Type");
      this.m_ocmb_Type.Name = "m_ocmb_Type";
      // 
      // m_obtn_ok
      // 
      resources.ApplyResources(this.m_obtn_ok, "m_obtn_ok");
      this.m_obtn_ok.Name = "m_obtn_ok";
      // 
      // m_ogrp_rr62551
      // 
      resources.ApplyResources(this.m_ogrp_rr62551, "m_ogrp_rr62551");
      this.m_ogrp_rr62551.Controls.Add(this.m_ocmb_rr62551);
      this.m_ogrp_rr62551.Name = "m_ogrp_rr62551";
      this.m_ogrp_rr62551.TabStop = false;
      // 
      // m_ocmb_rr62551
      // 
      resources.ApplyResources(this.m_ocmb_rr62551, "m_ocmb_rr62551");
      this.m_ocmb_rr62551.Name = "m_ocmb_rr62551";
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
      // m_obtn_help
      // 
      resources.ApplyResources(this.m_obtn_help, "m_obtn_help");
      this.m_obtn_help.Name = "m_obtn_help";
      // 
      // m_ogrp_Feedback
      // 
      resources.ApplyResources(this.m_ogrp_Feedback, "m_ogrp_Feedback");
      this.m_ogrp_Feedback.Controls.Add(this.m_ochk_rr20006);
      this.m_ogrp_Feedback.Controls.Add(this.m_orad_rr69513);
      this.m_ogrp_Feedback.Controls.Add(this.m_orad_rr69501);
      this.m_ogrp_Feedback.Controls.Add(this.m_ogrp_rr69512);
      this.m_ogrp_Feedback.Controls.Add(this.m_ogrp_rr20066);
      this.m_ogrp_Feedback.Name = "m_ogrp_Feedback";
      this.m_ogrp_Feedback.TabStop = false;
      // 
      // m_ochk_rr20006
      // 
      resources.ApplyResources(this.m_ochk_rr20006, "m_ochk_rr20006");
      this.m_ochk_rr20006.Name = "m_ochk_rr20006";
      // 
      // m_orad_rr69513
      // 
      resources.ApplyResources(this.m_orad_rr69513, "m_orad_rr69513");
      this.m_orad_rr69513.Name = "m_orad_rr69513";
      // 
      // m_orad_rr69501
      // 
      resources.ApplyResources(this.m_orad_rr69501, "m_orad_rr69501");
      this.m_orad_rr69501.Name = "m_orad_rr69501";
      // 
      // m_ogrp_rr69512
      // 
      this.m_ogrp_rr69512.Controls.Add(this.m_ocmb_rr69512);
      resources.ApplyResources(this.m_ogrp_rr69512, "m_ogrp_rr69512");
      this.m_ogrp_rr69512.Name = "m_ogrp_rr69512";
      this.m_ogrp_rr69512.TabStop = false;
      // 
      // m_ocmb_rr69512
      // 
      resources.ApplyResources(this.m_ocmb_rr69512, "m_ocmb_rr69512");
      this.m_ocmb_rr69512.Name = "m_ocmb_rr69512";
      this.m_ocmb_rr69512.Tag = "AlwaysSaveThisProperty";
      // 
      // m_ogrp_rr20066
      //
      resources.ApplyResources(this.m_ogrp_rr20066, "m_ogrp_rr20066");
      this.m_ogrp_rr20066.Controls.Add(this.m_otxti_rr20066);
      this.m_ogrp_rr20066.Controls.Add(this.m_olbl_Seconds);
      this.m_ogrp_rr20066.Name = "m_ogrp_rr20066";
      this.m_ogrp_rr20066.TabStop = false;
      // 
      // m_otxti_rr20066
      // 
      resources.ApplyResources(this.m_otxti_rr20066, "m_otxti_rr20066");
      this.m_otxti_rr20066.Name = "m_otxti_rr20066";
      // 
      // m_olbl_Seconds
      // 
      resources.ApplyResources(this.m_olbl_Seconds, "m_olbl_Seconds");
      this.m_olbl_Seconds.Name = "m_olbl_Seconds";
      // 
      // m_ogrp_Address
      // 
      this.m_ogrp_Address.Controls.Add(this.m_otxti_rr20012);
      this.m_ogrp_Address.Controls.Add(this.m_olbl_rr20012);
      this.m_ogrp_Address.Controls.Add(this.m_otxti_rr20005);
      this.m_ogrp_Address.Controls.Add(this.m_olbl_rr20005);
      resources.ApplyResources(this.m_ogrp_Address, "m_ogrp_Address");
      this.m_ogrp_Address.Name = "m_ogrp_Address";
      this.m_ogrp_Address.TabStop = false;
      // 
      // m_otxti_rr20012
      // 
      resources.ApplyResources(this.m_otxti_rr20012, "m_otxti_rr20012");
      this.m_otxti_rr20012.Name = "m_otxti_rr20012";
      // 
      // m_olbl_rr20012
      // 
      resources.ApplyResources(this.m_olbl_rr20012, "m_olbl_rr20012");
      this.m_olbl_rr20012.Name = "m_olbl_rr20012";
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
      // m_ogrp_AllowedAdmin
      // 
      resources.ApplyResources(this.m_ogrp_AllowedAdmin, "m_ogrp_AllowedAdmin");
      this.m_ogrp_AllowedAdmin.Controls.Add(this.m_ochk_rr20086);
      this.m_ogrp_AllowedAdmin.Controls.Add(this.m_ochk_rr20087);
      this.m_ogrp_AllowedAdmin.Controls.Add(this.m_ochk_rr20079);
      this.m_ogrp_AllowedAdmin.Controls.Add(this.m_ochk_rr20077);
      this.m_ogrp_AllowedAdmin.Name = "m_ogrp_AllowedAdmin";
      this.m_ogrp_AllowedAdmin.TabStop = false;
      // 
      // m_ochk_rr20086
      // 
      resources.ApplyResources(this.m_ochk_rr20086, "m_ochk_rr20086");
      this.m_ochk_rr20086.Name = "m_ochk_rr20086";
      // 
      // m_ochk_rr20087
      // 
      resources.ApplyResources(this.m_ochk_rr20087, "m_ochk_rr20087");
      this.m_ochk_rr20087.Name = "m_ochk_rr20087";
      // 
      // m_ochk_rr20079
      // 
      resources.ApplyResources(this.m_ochk_rr20079, "m_ochk_rr20079");
      this.m_ochk_rr20079.Name = "m_ochk_rr20079";
      // 
      // m_ochk_rr20077
      // 
      resources.ApplyResources(this.m_ochk_rr20077, "m_ochk_rr20077");
      this.m_ochk_rr20077.Name = "m_ochk_rr20077";
      // 
      // Relay_RLHVI_2_1
      // 
      resources.ApplyResources(this, "$this");
      this.Controls.Add(this.m_ogrp_rr20003);
      this.Controls.Add(this.m_ogrp_rr20015);
      this.Controls.Add(this.m_ogrp_rr20010);
      this.Controls.Add(this.m_obtn_ok);
      this.Controls.Add(this.m_ogrp_rr62551);
      this.Controls.Add(this.m_obtn_security);
      this.Controls.Add(this.m_obtn_cancel);
      this.Controls.Add(this.m_obtn_help);
      this.Controls.Add(this.m_ogrp_Feedback);
      this.Controls.Add(this.m_ogrp_Address);
      this.Controls.Add(this.m_ogrp_AllowedAdmin);
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "Relay_RLHVI_2_1";
      this.m_ogrp_rr20003.ResumeLayout(false);
      this.m_ogrp_rr20003.PerformLayout();
      this.m_ogrp_rr20015.ResumeLayout(false);
      this.m_ogrp_rr20010.ResumeLayout(false);
      this.m_ogrp_rr62551.ResumeLayout(false);
      this.m_ogrp_Feedback.ResumeLayout(false);
      this.m_ogrp_rr69512.ResumeLayout(false);
      this.m_ogrp_rr20066.ResumeLayout(false);
      this.m_ogrp_rr20066.PerformLayout();
      this.m_ogrp_Address.ResumeLayout(false);
      this.m_ogrp_Address.PerformLayout();
      this.m_ogrp_AllowedAdmin.ResumeLayout(false);
      this.ResumeLayout(false);

    }
    #endregion
  }
}
