/*
 * Builds a Windows Forms dialog whose controls are created in code, given their localizable
 * properties from the class's resource file by their name strings, nested in group boxes and added
 * to the form.
 */
namespace AppResources
	{
	  using System;
    using System.Windows.Forms;
    using Microsoft.Win32;

    public class Input_RelayDialog : Form
	{
		#region Windows_Controls
	  private TextBox m_otxti_rr20012;
	  private GroupBox m_ogrp_rr20059;
	  private Label m_olbl_rr20005;
	  private Label m_olbl_rr20012;
	  private CheckBox m_ochk_rr20077;
	  private CheckBox m_ochk_rr20079;
	  private GroupBox m_ogrp_rr20003;
	  private TextBox m_otxt_rr20003;
	  private GroupBox m_ogrp_dependencies;
	  private GroupBox m_ogrp_resetaction;
	  private TextBox m_otxti_rr62459;
	  private CheckBox m_ochk_AndZoning;
	  private CheckBox m_ochk_rr62458;
	  private CheckBox m_ochk_rr20094;
	  private Label m_olbl_Unit;
	  private Button m_obtn_Clear;
	  private Button m_obtn_PickOne;
	  private Label m_olbl_rr62466;
	  private Label m_olbl_rr62471;
	  private TextBox m_otxti_rr62471;
	  /// <summary>
	  /// The only text box left out of Tab navigation.
	  /// </summary>
	  private TextBox m_otxtr_rr62466;
	  private GroupBox m_ogrp_AllowedAdministration;
	  private GroupBox m_ogrp_Address;
	  private Button m_obtn_ok;
	  private TextBox m_otxti_rr20005;
	  private ComboBox m_ocmb_rr20059;
    private Button m_obtn_security;
	  private Button m_obtn_cancel;
    private Button m_obtn_help;

		private System.ComponentModel.Container components = null;
		#endregion

        #region Initialization
        public Input_RelayDialog( )
			{
			InitializeComponent( );

			}

		/// <summary>
		/// Frees the container only on explicit disposal, then lets the base Form dispose its
		/// controls.
		/// </summary>
		protected override void Dispose( bool disposing )
			{
      if (disposing)
        {
			  if (components != null)
    			{
				  components.Dispose( );
    			}
        }

      base.Dispose( disposing );
			}
		#endregion

    #region Windows_Form_Designer_generated_code
    /// <summary>
    /// Layout stays suspended while resources are applied, so sizes and positions are laid out
    /// once. Renaming a control means renaming its resource key too.
    /// </summary>
    private void InitializeComponent()
      {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Input_RelayDialog));
      this.m_ogrp_rr20059 = new System.Windows.Forms.GroupBox();
      this.m_ocmb_rr20059 = new System.Windows.Forms.ComboBox();
      this.m_ogrp_Address = new System.Windows.Forms.GroupBox();
      this.m_otxti_rr20012 = new System.Windows.Forms.TextBox();
      this.m_otxti_rr20005 = new System.Windows.Forms.TextBox();
      this.m_olbl_rr20012 = new System.Windows.Forms.Label();
      this.m_olbl_rr20005 = new System.Windows.Forms.Label();
      this.m_ogrp_AllowedAdministration = new System.Windows.Forms.GroupBox();
      this.m_ochk_rr20079 = new System.Windows.Forms.CheckBox();
      this.m_ochk_rr20077 = new System.Windows.Forms.CheckBox();
      this.m_ogrp_rr20003 = new System.Windows.Forms.GroupBox();
      this.m_otxt_rr20003 = new System.Windows.Forms.TextBox();
      this.m_obtn_cancel = new System.Windows.Forms.Button();
      this.m_obtn_help = new System.Windows.Forms.Button();
      this.m_obtn_ok = new System.Windows.Forms.Button();
      this.m_ogrp_dependencies = new System.Windows.Forms.GroupBox();
      this.m_otxti_rr62459 = new System.Windows.Forms.TextBox();
      this.m_ochk_rr20094 = new System.Windows.Forms.CheckBox();
      this.m_ochk_AndZoning = new System.Windows.Forms.CheckBox();
      this.m_ochk_rr62458 = new System.Windows.Forms.CheckBox();
      this.m_ogrp_resetaction = new System.Windows.Forms.GroupBox();
      this.m_olbl_Unit = new System.Windows.Forms.Label();
      this.m_otxti_rr62471 = new System.Windows.Forms.TextBox();
      this.m_olbl_rr62466 = new System.Windows.Forms.Label();
      this.m_obtn_Clear = new System.Windows.Forms.Button();
      this.m_obtn_PickOne = new System.Windows.Forms.Button();
      this.m_olbl_rr62471 = new System.Windows.Forms.Label();
      this.m_otxtr_rr62466 = new System.Windows.Forms.TextBox();
      this.m_obtn_security = new System.Windows.Forms.Button();
      this.m_ogrp_rr20059.SuspendLayout();
      this.m_ogrp_Address.SuspendLayout();
      this.m_ogrp_AllowedAdministration.SuspendLayout();
      this.m_ogrp_rr20003.SuspendLayout();
      this.m_ogrp_dependencies.SuspendLayout();
      this.m_ogrp_resetaction.SuspendLayout();
      this.SuspendLayout();
      // 
      // m_ogrp_rr20059
      // 
      this.m_ogrp_rr20059.Controls.Add(this.m_ocmb_rr20059);
      resources.ApplyResources(this.m_ogrp_rr20059, "m_ogrp_rr20059");
      this.m_ogrp_rr20059.Name = "m_ogrp_rr20059";
      this.m_ogrp_rr20059.TabStop = false;
      // 
      // m_ocmb_rr20059
      // 
      resources.ApplyResources(this.m_ocmb_rr20059, "m_ocmb_rr20059");
      this.m_ocmb_rr20059.Name = "m_ocmb_rr20059";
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
      // m_otxti_rr20012
      // 
      resources.ApplyResources(this.m_otxti_rr20012, "m_otxti_rr20012");
      this.m_otxti_rr20012.Name = "m_otxti_rr20012";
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
      // m_ogrp_AllowedAdministration
      // 
      this.m_ogrp_AllowedAdministration.Controls.Add(this.m_ochk_rr20079);
      this.m_ogrp_AllowedAdministration.Controls.Add(this.m_ochk_rr20077);
      resources.ApplyResources(this.m_ogrp_AllowedAdministration, "m_ogrp_AllowedAdministration");
      this.m_ogrp_AllowedAdministration.Name = "m_ogrp_AllowedAdministration";
      this.m_ogrp_AllowedAdministration.TabStop = false;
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
      // m_ogrp_dependencies
      // 
      this.m_ogrp_dependencies.Controls.Add(this.m_otxti_rr62459);
      this.m_ogrp_dependencies.Controls.Add(this.m_ochk_rr20094);
      this.m_ogrp_dependencies.Controls.Add(this.m_ochk_AndZoning);
      this.m_ogrp_dependencies.Controls.Add(this.m_ochk_rr62458);
      resources.ApplyResources(this.m_ogrp_dependencies, "m_ogrp_dependencies");
      this.m_ogrp_dependencies.Name = "m_ogrp_dependencies";
      this.m_ogrp_dependencies.TabStop = false;
      // 
      // m_otxti_rr62459
      // 
      resources.ApplyResources(this.m_otxti_rr62459, "m_otxti_rr62459");
      this.m_otxti_rr62459.Name = "m_otxti_rr62459";
      // 
      // m_ochk_rr20094
      // 
      resources.ApplyResources(this.m_ochk_rr20094, "m_ochk_rr20094");
      this.m_ochk_rr20094.Name = "m_ochk_rr20094";
      // 
      // m_ochk_AndZoning
      // 
      resources.ApplyResources(this.m_ochk_AndZoning, "m_ochk_AndZoning");
      this.m_ochk_AndZoning.Name = "m_ochk_AndZoning";
      // 
      // m_ochk_rr62458
      // 
      resources.ApplyResources(this.m_ochk_rr62458, "m_ochk_rr62458");
      this.m_ochk_rr62458.Name = "m_ochk_rr62458";
      // 
      // m_ogrp_resetaction
      // 
      this.m_ogrp_resetaction.Controls.Add(this.m_olbl_Unit);
      this.m_ogrp_resetaction.Controls.Add(this.m_otxti_rr62471);
      this.m_ogrp_resetaction.Controls.Add(this.m_olbl_rr62466);
      this.m_ogrp_resetaction.Controls.Add(this.m_obtn_Clear);
      this.m_ogrp_resetaction.Controls.Add(this.m_obtn_PickOne);
      this.m_ogrp_resetaction.Controls.Add(this.m_olbl_rr62471);
      this.m_ogrp_resetaction.Controls.Add(this.m_otxtr_rr62466);
      resources.ApplyResources(this.m_ogrp_resetaction, "m_ogrp_resetaction");
      this.m_ogrp_resetaction.Name = "m_ogrp_resetaction";
      this.m_ogrp_resetaction.TabStop = false;
      // 
      // m_olbl_Unit
      // 
      resources.ApplyResources(this.m_olbl_Unit, "m_olbl_Unit");
      this.m_olbl_Unit.Name = "m_olbl_Unit";
      // 
      // m_otxti_rr62471
      // 
      resources.ApplyResources(this.m_otxti_rr62471, "m_otxti_rr62471");
      this.m_otxti_rr62471.Name = "m_otxti_rr62471";
      // 
      // m_olbl_rr62466
      // 
      resources.ApplyResources(this.m_olbl_rr62466, "m_olbl_rr62466");
      this.m_olbl_rr62466.Name = "m_olbl_rr62466";
      // 
      // m_obtn_Clear
      // 
      resources.ApplyResources(this.m_obtn_Clear, "m_obtn_Clear");
      this.m_obtn_Clear.Name = "m_obtn_Clear";
      // 
      // m_obtn_PickOne
      // 
      resources.ApplyResources(this.m_obtn_PickOne, "m_obtn_PickOne");
      this.m_obtn_PickOne.Name = "m_obtn_PickOne";
      // 
      // m_olbl_rr62471
      // 
      resources.ApplyResources(this.m_olbl_rr62471, "m_olbl_rr62471");
      this.m_olbl_rr62471.Name = "m_olbl_rr62471";
      // 
      // m_otxtr_rr62466
      // 
      resources.ApplyResources(this.m_otxtr_rr62466, "m_otxtr_rr62466");
      this.m_otxtr_rr62466.Name = "m_otxtr_rr62466";
      this.m_otxtr_rr62466.TabStop = false;
      // 
      // m_obtn_security
      // 
      resources.ApplyResources(this.m_obtn_security, "m_obtn_security");
      this.m_obtn_security.Name = "m_obtn_security";
      // 
      // Input_RelayDialog
      // 
      resources.ApplyResources(this, "$this");
      this.Controls.Add(this.m_obtn_security);
      this.Controls.Add(this.m_ogrp_resetaction);
      this.Controls.Add(this.m_ogrp_dependencies);
      this.Controls.Add(this.m_obtn_ok);
      this.Controls.Add(this.m_obtn_cancel);
      this.Controls.Add(this.m_ogrp_AllowedAdministration);
      this.Controls.Add(this.m_ogrp_Address);
      this.Controls.Add(this.m_ogrp_rr20059);
      this.Controls.Add(this.m_ogrp_rr20003);
      this.Controls.Add(this.m_obtn_help);
      this.Name = "Input_RelayDialog";
      this.Load += new System.EventHandler(this.Input_RelayDialog_Load);
      this.m_ogrp_rr20059.ResumeLayout(false);
      this.m_ogrp_Address.ResumeLayout(false);
      this.m_ogrp_Address.PerformLayout();
      this.m_ogrp_AllowedAdministration.ResumeLayout(false);
      this.m_ogrp_rr20003.ResumeLayout(false);
      this.m_ogrp_rr20003.PerformLayout();
      this.m_ogrp_dependencies.ResumeLayout(false);
      this.m_ogrp_dependencies.PerformLayout();
      this.m_ogrp_resetaction.ResumeLayout(false);
      this.m_ogrp_resetaction.PerformLayout();
      this.ResumeLayout(false);
      }
    #endregion

    /// <summary>
    /// Attached to Load, which runs once before the dialog is first shown.
    /// </summary>
    private void Input_RelayDialog_Load(object sender, EventArgs e)
      {

      }
  }//end public class Input_RelayDialog : Form
}//end namespace AppResources
