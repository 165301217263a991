/*
 * Builds a fixed-border dialog entirely in designer code. A GLT port group box holds a reset group
 * with one check box and five value groups; each value group has a text box, and four of them also
 * have a unit label. Four buttons sit below. Text, positions and sizes come from the form's
 * resource file through ComponentResourceManager.ApplyResources, keyed by each control's name, so
 * renaming a control means renaming its resource entries too. No event handlers or DialogResult
 * values are set here, so other code must read the controls and give the buttons their behaviour.
 */
namespace AppResources
{
  using System.ComponentModel;
  using System.Windows.Forms;


  /// <summary>
  /// Summary description for GltPortAdvDlg.
  /// </summary>
  public class GltPortAdvDlg : System.Windows.Forms.Form
  {
    #region Private Variables

    /// <summary>
    /// Group box of the GLT port.
    /// </summary>
    private System.Windows.Forms.GroupBox m_ogrp_GLTPort;

    /// <summary>
    /// Group box for RR62465.
    /// </summary>
    private System.Windows.Forms.GroupBox m_ogrp_rr62465;

    /// <summary>
    /// Group box for RR62470.
    /// </summary>
    private System.Windows.Forms.GroupBox m_ogrp_rr62470;

    /// <summary>
    /// Label displaying the ohms.
    /// </summary>
    private System.Windows.Forms.Label m_olbl_ohm3;

    /// <summary>
    /// Text box for RR62470.
    /// </summary>
    private System.Windows.Forms.TextBox m_otxti_rr62470;

    /// <summary>
    /// Group box for RR62469.
    /// </summary>
    private System.Windows.Forms.GroupBox m_ogrp_rr62469;

    /// <summary>
    /// Label displaying ohms.
    /// </summary>
    private System.Windows.Forms.Label m_olbl_Ohm2;

    /// <summary>
    /// Group box for RR62468.
    /// </summary>
    private System.Windows.Forms.GroupBox m_ogrp_rr62468;

    /// <summary>
    /// Label displaying microamps.
    /// </summary>
    private System.Windows.Forms.Label m_olbl_microAmps;

    /// <summary>
    /// Group box for RR62467.
    /// </summary>
    private System.Windows.Forms.GroupBox m_ogrp_rr62467;

    /// <summary>
    /// Label displaying ohms.
    /// </summary>
    private System.Windows.Forms.Label m_olbl_Ohm;

    /// <summary>
    /// Button to show the security dialog.
    /// </summary>
    private System.Windows.Forms.Button m_obtn_security;

    /// <summary>
    /// Button to cancel the scrren.
    /// </summary>
    private System.Windows.Forms.Button m_obtn_cancel;

    /// <summary>
    /// Button to Ok the screen.
    /// </summary>
    private System.Windows.Forms.Button m_obtn_ok;

    /// <summary>
    /// Button to show help.
    /// </summary>
    private System.Windows.Forms.Button m_obtn_help;

    /// <summary>
    /// Text box for RR62465.
    /// </summary>
    private System.Windows.Forms.TextBox m_otxtr_rr62465;

    /// <summary>
    /// Text box for RR62469.
    /// </summary>
    private System.Windows.Forms.TextBox m_otxti_rr62469;

    /// <summary>
    /// Text box for RR62468.
    /// </summary>
    private System.Windows.Forms.TextBox m_otxti_rr62468;

    /// <summary>
    /// Text box for RR62467.
    /// </summary>
    private System.Windows.Forms.TextBox m_otxti_rr62467;
        /// <summary>
        /// The dialog's only check box, nested inside m_ogrp_ResetGroupBox; its caption and
        /// placement come from the resource key "m_ochk_rr62472".
        /// </summary>
        private CheckBox m_ochk_rr62472;
        /// <summary>
        /// Holds only m_ochk_rr62472 and is itself added to m_ogrp_GLTPort, so moving this group
        /// moves the check box with it.
        /// </summary>
        private GroupBox m_ogrp_ResetGroupBox;

    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.Container components = null;

        #endregion Private Variables

        #region Constructor

        /// <summary>
        /// Constructor: Advanced GLT/Port dialog.
        /// </summary>
        public GltPortAdvDlg()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }
        #endregion Constructor

        #region Private Methods

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="p_bDispose"></param>
        protected override void Dispose( bool p_bDispose )
    {
      // Managed components are released only on an explicit Dispose call, not on the finalizer
      // path where they may already be gone.
      if( p_bDispose )
      {
        // InitializeComponent never assigns this container, so the null check is what keeps this
        // call from throwing.
        if (components != null)
        {
          components.Dispose();
        }
      }

      // Always runs so the base Form still frees its window handle and the child controls added in
      // InitializeComponent.
      base.Dispose( p_bDispose );
    }

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
        {
            var resources = new ComponentResourceManager(typeof(GltPortAdvDlg));
            this.m_ogrp_GLTPort = new GroupBox();
            this.m_ogrp_ResetGroupBox = new GroupBox();
            this.m_ochk_rr62472 = new CheckBox();
            this.m_ogrp_rr62465 = new GroupBox();
            this.m_otxtr_rr62465 = new TextBox();
            this.m_ogrp_rr62470 = new GroupBox();
            this.m_olbl_ohm3 = new Label();
            this.m_otxti_rr62470 = new TextBox();
            this.m_ogrp_rr62469 = new GroupBox();
            this.m_olbl_Ohm2 = new Label();
            this.m_otxti_rr62469 = new TextBox();
            this.m_ogrp_rr62468 = new GroupBox();
            this.m_olbl_microAmps = new Label();
            this.m_otxti_rr62468 = new TextBox();
            this.m_ogrp_rr62467 = new GroupBox();
            this.m_olbl_Ohm = new Label();
            this.m_otxti_rr62467 = new TextBox();
            this.m_obtn_security = new Button();
            this.m_obtn_cancel = new Button();
            this.m_obtn_ok = new Button();
            this.m_obtn_help = new Button();
            this.m_ogrp_GLTPort.SuspendLayout();
            this.m_ogrp_ResetGroupBox.SuspendLayout();
            this.m_ogrp_rr62465.SuspendLayout();
            this.m_ogrp_rr62470.SuspendLayout();
            this.m_ogrp_rr62469.SuspendLayout();
            this.m_ogrp_rr62468.SuspendLayout();
            this.m_ogrp_rr62467.SuspendLayout();
            this.SuspendLayout();
            //
            // m_ogrp_GLTPort
            //
            this.m_ogrp_GLTPort.Controls.Add(this.m_ogrp_ResetGroupBox);
            this.m_ogrp_GLTPort.Controls.Add(this.m_ogrp_rr62465);
            this.m_ogrp_GLTPort.Controls.Add(this.m_ogrp_rr62470);
            this.m_ogrp_GLTPort.Controls.Add(this.m_ogrp_rr62469);
            this.m_ogrp_GLTPort.Controls.Add(this.m_ogrp_rr62468);
            this.m_ogrp_GLTPort.Controls.Add(this.m_ogrp_rr62467);
            resources.ApplyResources(this.m_ogrp_GLTPort, "m_ogrp_GLTPort");
            this.m_ogrp_GLTPort.Name = "m_ogrp_GLTPort";
            this.m_ogrp_GLTPort.TabStop = false;
            //
            // m_ogrp_ResetGroupBox
            //
            this.m_ogrp_ResetGroupBox.Controls.Add(this.m_ochk_rr62472);
            resources.ApplyResources(this.m_ogrp_ResetGroupBox, "m_ogrp_ResetGroupBox");
            this.m_ogrp_ResetGroupBox.Name = "m_ogrp_ResetGroupBox";
            this.m_ogrp_ResetGroupBox.TabStop = false;
            //
            // m_ochk_rr62472
            //
            resources.ApplyResources(this.m_ochk_rr62472, "m_ochk_rr62472");
            this.m_ochk_rr62472.Name = "m_ochk_rr62472";
            //
            // m_ogrp_rr62465
            //
            this.m_ogrp_rr62465.Controls.Add(this.m_otxtr_rr62465);
            resources.ApplyResources(this.m_ogrp_rr62465, "m_ogrp_rr62465");
            this.m_ogrp_rr62465.Name = "m_ogrp_rr62465";
            this.m_ogrp_rr62465.TabStop = false;
            //
            // m_otxtr_rr62465
            //
            resources.ApplyResources(this.m_otxtr_rr62465, "m_otxtr_rr62465");
            this.m_otxtr_rr62465.Name = "m_otxtr_rr62465";
            //
            // m_ogrp_rr62470
            //
            this.m_ogrp_rr62470.Controls.Add(this.m_olbl_ohm3);
            this.m_ogrp_rr62470.Controls.Add(this.m_otxti_rr62470);
            resources.ApplyResources(this.m_ogrp_rr62470, "m_ogrp_rr62470");
            this.m_ogrp_rr62470.Name = "m_ogrp_rr62470";
            this.m_ogrp_rr62470.TabStop = false;
            //
            // m_olbl_ohm3
            //
            resources.ApplyResources(this.m_olbl_ohm3, "m_olbl_ohm3");
            this.m_olbl_ohm3.Name = "m_olbl_ohm3";
            //
            // m_otxti_rr62470
            //
            resources.ApplyResources(this.m_otxti_rr62470, "m_otxti_rr62470");
            this.m_otxti_rr62470.Name = "m_otxti_rr62470";
            //
            // m_ogrp_rr62469
            //
            this.m_ogrp_rr62469.Controls.Add(this.m_olbl_Ohm2);
            this.m_ogrp_rr62469.Controls.Add(this.m_otxti_rr62469);
            resources.ApplyResources(this.m_ogrp_rr62469, "m_ogrp_rr62469");
            this.m_ogrp_rr62469.Name = "m_ogrp_rr62469";
            this.m_ogrp_rr62469.TabStop = false;
            //
            // m_olbl_Ohm2
            //
            resources.ApplyResources(this.m_olbl_Ohm2, "m_olbl_Ohm2");
            this.m_olbl_Ohm2.Name = "m_olbl_Ohm2";
            //
            // m_otxti_rr62469
            //
            this.m_otxti_rr62469.AcceptsReturn = true;
            resources.ApplyResources(this.m_otxti_rr62469, "m_otxti_rr62469");
            this.m_otxti_rr62469.Name = "m_otxti_rr62469";
            //
            // m_ogrp_rr62468
            //
            this.m_ogrp_rr62468.Controls.Add(this.m_olbl_microAmps);
            this.m_ogrp_rr62468.Controls.Add(this.m_otxti_rr62468);
            resources.ApplyResources(this.m_ogrp_rr62468, "m_ogrp_rr62468");
            this.m_ogrp_rr62468.Name = "m_ogrp_rr62468";
            this.m_ogrp_rr62468.TabStop = false;
            //
            // m_olbl_microAmps
            //
            resources.ApplyResources(this.m_olbl_microAmps, "m_olbl_microAmps");
            this.m_olbl_microAmps.Name = "m_olbl_microAmps";
            //
            // m_otxti_rr62468
            //
            resources.ApplyResources(this.m_otxti_rr62468, "m_otxti_rr62468");
            this.m_otxti_rr62468.Name = "m_otxti_rr62468";
            //
            // m_ogrp_rr62467
            //
            this.m_ogrp_rr62467.Controls.Add(this.m_olbl_Ohm);
            this.m_ogrp_rr62467.Controls.Add(this.m_otxti_rr62467);
            resources.ApplyResources(this.m_ogrp_rr62467, "m_ogrp_rr62467");
            this.m_ogrp_rr62467.Name = "m_ogrp_rr62467";
            this.m_ogrp_rr62467.TabStop = false;
            //
            // m_olbl_Ohm
            //
            resources.ApplyResources(this.m_olbl_Ohm, "m_olbl_Ohm");
            this.m_olbl_Ohm.Name = "m_olbl_Ohm";
            //
            // m_otxti_rr62467
            //
            resources.ApplyResources(this.m_otxti_rr62467, "m_otxti_rr62467");
            this.m_otxti_rr62467.Name = "m_otxti_rr62467";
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
            // GltPortAdvDlg
            //
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.m_obtn_security);
            this.Controls.Add(this.m_obtn_cancel);
            this.Controls.Add(this.m_obtn_ok);
            this.Controls.Add(this.m_obtn_help);
            this.Controls.Add(this.m_ogrp_GLTPort);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Name = "GltPortAdvDlg";
            this.m_ogrp_GLTPort.ResumeLayout(false);
            this.m_ogrp_ResetGroupBox.ResumeLayout(false);
            this.m_ogrp_rr62465.ResumeLayout(false);
            this.m_ogrp_rr62465.PerformLayout();
            this.m_ogrp_rr62470.ResumeLayout(false);
            this.m_ogrp_rr62470.PerformLayout();
            this.m_ogrp_rr62469.ResumeLayout(false);
            this.m_ogrp_rr62469.PerformLayout();
            this.m_ogrp_rr62468.ResumeLayout(false);
            this.m_ogrp_rr62468.PerformLayout();
            this.m_ogrp_rr62467.ResumeLayout(false);
            this.m_ogrp_rr62467.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion Private Methods
    }
}
