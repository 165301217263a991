/*
 * Builds a fixed-size dialog of group boxes, text boxes, combo boxes, check boxes and buttons when
 * the constructor calls InitializeComponent. Each control's placement and text come from the
 * form's resources, while code sets names, nesting, tab stops and window style. Layout is
 * suspended until every control is configured and added, then resumed. The class defines no event
 * handlers.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace AppResources
{
    /// <summary>
    /// Formular mit ECTie Funktionalität
    /// </summary>
	public class ECTie : Form
	{
        /// <summary>
        /// ApplyResources sets each control's position, size and text from resource entries keyed
        /// by its Name string, so renaming a control needs matching keys.
        /// </summary>
        private Button m_obtn_ok;
        /// <summary>
        /// None of the four buttons gets a Click handler or a DialogResult set in this class.
        /// </summary>
        private Button m_obtn_cancel;
        private Button m_obtn_help;
        private Button m_obtn_security;
        /// <summary>
        /// Each GroupBox has TabStop set to false, so tabbing moves between the controls inside the
        /// groups.
        /// </summary>
        private GroupBox m_ogrp_rr20005;
        private TextBox m_otxti_rr20005;
        private GroupBox m_ogrp_label;
        private TextBox m_otxt_rr20003;
        /// <summary>
        /// AutoCheck is off, so a click never toggles this box; only code changes Checked.
        /// </summary>
        private CheckBox m_ochk_rr20029;
        /// <summary>
        /// Contains the m_ogrp_rr64653 group and two check boxes, so their resource positions are
        /// relative to this group and they move with it.
        /// </summary>
        private GroupBox m_ogrp_activation;
        private GroupBox m_ogrp_rr64653;
        private TextBox m_otxti_rr64653;
        private Label m_olbl_Seconds;
        private CheckBox m_ochk_Steady;
        private GroupBox m_ogrp_rr66857;
        private ComboBox m_ocmb_rr66857;
        private GroupBox m_ogrp_rr66856;
        private ComboBox m_ocmb_rr66856;
        private CheckBox m_ochk_rr66854;
        private GroupBox m_ogrp_rr66858;
        private TextBox m_otxti_rr66858;
        private Label m_olbl_Ohm;
        /// <summary>
        /// Holds the Feedback group, a label, a text box and m_ochk_rr20029, so their resource
        /// positions are relative to this group.
        /// </summary>
        private GroupBox m_ogrp_rr20030;
        private ComboBox m_ocmb_TimeValue;
        private GroupBox m_ogrp_Feedback;
        private Label m_olbl_Second2;
        private TextBox m_otxti_rr20030;
        /// <summary>
        /// InitializeComponent never assigns this, so it stays null and Dispose must check it.
        /// </summary>
        private System.ComponentModel.Container components = null;

		

        /// <summary>
        /// Konstruktor-Methode für das ECtie-Formular
        /// </summary>
		public ECTie()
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
		protected override void Dispose( bool disposing )
		{
			// disposing is false on the finalizer path, where other managed objects must not be
			// touched.
			if( disposing )
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			// Runs on both paths so the base Form can release its own resources.
			base.Dispose( disposing );
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ECTie));
            this.m_obtn_ok = new System.Windows.Forms.Button();
            this.m_obtn_cancel = new System.Windows.Forms.Button();
            this.m_obtn_help = new System.Windows.Forms.Button();
            this.m_obtn_security = new System.Windows.Forms.Button();
            this.m_ogrp_rr66857 = new System.Windows.Forms.GroupBox();
            this.m_ocmb_rr66857 = new System.Windows.Forms.ComboBox();
            this.m_ogrp_rr66856 = new System.Windows.Forms.GroupBox();
            this.m_ocmb_rr66856 = new System.Windows.Forms.ComboBox();
            this.m_ogrp_rr20005 = new System.Windows.Forms.GroupBox();
            this.m_otxti_rr20005 = new System.Windows.Forms.TextBox();
            this.m_ogrp_label = new System.Windows.Forms.GroupBox();
            this.m_otxt_rr20003 = new System.Windows.Forms.TextBox();
            this.m_ogrp_rr20030 = new System.Windows.Forms.GroupBox();
            this.m_ogrp_Feedback = new System.Windows.Forms.GroupBox();
            this.m_ocmb_TimeValue = new System.Windows.Forms.ComboBox();
            this.m_olbl_Second2 = new System.Windows.Forms.Label();
            this.m_otxti_rr20030 = new System.Windows.Forms.TextBox();
            this.m_ochk_rr20029 = new System.Windows.Forms.CheckBox();
            this.m_ogrp_activation = new System.Windows.Forms.GroupBox();
            this.m_ogrp_rr64653 = new System.Windows.Forms.GroupBox();
            this.m_otxti_rr64653 = new System.Windows.Forms.TextBox();
            this.m_olbl_Seconds = new System.Windows.Forms.Label();
            this.m_ochk_rr66854 = new System.Windows.Forms.CheckBox();
            this.m_ochk_Steady = new System.Windows.Forms.CheckBox();
            this.m_ogrp_rr66858 = new System.Windows.Forms.GroupBox();
            this.m_olbl_Ohm = new System.Windows.Forms.Label();
            this.m_otxti_rr66858 = new System.Windows.Forms.TextBox();
            this.m_ogrp_rr66857.SuspendLayout();
            this.m_ogrp_rr66856.SuspendLayout();
            this.m_ogrp_rr20005.SuspendLayout();
            this.m_ogrp_label.SuspendLayout();
            this.m_ogrp_rr20030.SuspendLayout();
            this.m_ogrp_Feedback.SuspendLayout();
            this.m_ogrp_activation.SuspendLayout();
            this.m_ogrp_rr64653.SuspendLayout();
            this.m_ogrp_rr66858.SuspendLayout();
            this.SuspendLayout();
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
            // m_ogrp_rr66857
            // 
            resources.ApplyResources(this.m_ogrp_rr66857, "m_ogrp_rr66857");
            this.m_ogrp_rr66857.Controls.Add(this.m_ocmb_rr66857);
            this.m_ogrp_rr66857.Name = "m_ogrp_rr66857";
            this.m_ogrp_rr66857.TabStop = false;
            // 
            // m_ocmb_rr66857
            // 
            resources.ApplyResources(this.m_ocmb_rr66857, "m_ocmb_rr66857");
            this.m_ocmb_rr66857.Name = "m_ocmb_rr66857";
            // 
            // m_ogrp_rr66856
            // 
            this.m_ogrp_rr66856.Controls.Add(this.m_ocmb_rr66856);
            resources.ApplyResources(this.m_ogrp_rr66856, "m_ogrp_rr66856");
            this.m_ogrp_rr66856.Name = "m_ogrp_rr66856";
            this.m_ogrp_rr66856.TabStop = false;
            // 
            // m_ocmb_rr66856
            // 
            resources.ApplyResources(this.m_ocmb_rr66856, "m_ocmb_rr66856");
            this.m_ocmb_rr66856.Name = "m_ocmb_rr66856";
            // 
            // m_ogrp_rr20005
            // 
            this.m_ogrp_rr20005.Controls.Add(this.m_otxti_rr20005);
            resources.ApplyResources(this.m_ogrp_rr20005, "m_ogrp_rr20005");
            this.m_ogrp_rr20005.Name = "m_ogrp_rr20005";
            this.m_ogrp_rr20005.TabStop = false;
            this.m_ogrp_rr20005.Tag = "";
            // 
            // m_otxti_rr20005
            // 
            resources.ApplyResources(this.m_otxti_rr20005, "m_otxti_rr20005");
            this.m_otxti_rr20005.Name = "m_otxti_rr20005";
            // 
            // m_ogrp_label
            // 
            resources.ApplyResources(this.m_ogrp_label, "m_ogrp_label");
            this.m_ogrp_label.Controls.Add(this.m_otxt_rr20003);
            this.m_ogrp_label.Name = "m_ogrp_label";
            this.m_ogrp_label.TabStop = false;
            // 
            // m_otxt_rr20003
            // 
            resources.ApplyResources(this.m_otxt_rr20003, "m_otxt_rr20003");
            this.m_otxt_rr20003.Name = "m_otxt_rr20003";
            // 
            // m_ogrp_rr20030
            // 
            this.m_ogrp_rr20030.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            resources.ApplyResources(this.m_ogrp_rr20030, "m_ogrp_rr20030");
            this.m_ogrp_rr20030.Controls.Add(this.m_ogrp_Feedback);
            this.m_ogrp_rr20030.Controls.Add(this.m_olbl_Second2);
            this.m_ogrp_rr20030.Controls.Add(this.m_otxti_rr20030);
            this.m_ogrp_rr20030.Controls.Add(this.m_ochk_rr20029);
            this.m_ogrp_rr20030.Name = "m_ogrp_rr20030";
            this.m_ogrp_rr20030.TabStop = false;
            // 
            // m_ogrp_Feedback
            // 
            this.m_ogrp_Feedback.Controls.Add(this.m_ocmb_TimeValue);
            resources.ApplyResources(this.m_ogrp_Feedback, "m_ogrp_Feedback");
            this.m_ogrp_Feedback.Name = "m_ogrp_Feedback";
            this.m_ogrp_Feedback.TabStop = false;
            // 
            // m_ocmb_TimeValue
            // 
            resources.ApplyResources(this.m_ocmb_TimeValue, "m_ocmb_TimeValue");
            this.m_ocmb_TimeValue.Name = "m_ocmb_TimeValue";
            // 
            // m_olbl_Second2
            // 
            resources.ApplyResources(this.m_olbl_Second2, "m_olbl_Second2");
            this.m_olbl_Second2.Name = "m_olbl_Second2";
            // 
            // m_otxti_rr20030
            // 
            resources.ApplyResources(this.m_otxti_rr20030, "m_otxti_rr20030");
            this.m_otxti_rr20030.Name = "m_otxti_rr20030";
            // 
            // m_ochk_rr20029
            // 
            this.m_ochk_rr20029.AutoCheck = false;
            resources.ApplyResources(this.m_ochk_rr20029, "m_ochk_rr20029");
            this.m_ochk_rr20029.Name = "m_ochk_rr20029";
            // 
            // m_ogrp_activation
            // 
            this.m_ogrp_activation.Controls.Add(this.m_ogrp_rr64653);
            this.m_ogrp_activation.Controls.Add(this.m_ochk_rr66854);
            this.m_ogrp_activation.Controls.Add(this.m_ochk_Steady);
            resources.ApplyResources(this.m_ogrp_activation, "m_ogrp_activation");
            this.m_ogrp_activation.Name = "m_ogrp_activation";
            this.m_ogrp_activation.TabStop = false;
            // 
            // m_ogrp_rr64653
            // 
            this.m_ogrp_rr64653.Controls.Add(this.m_otxti_rr64653);
            this.m_ogrp_rr64653.Controls.Add(this.m_olbl_Seconds);
            resources.ApplyResources(this.m_ogrp_rr64653, "m_ogrp_rr64653");
            this.m_ogrp_rr64653.Name = "m_ogrp_rr64653";
            this.m_ogrp_rr64653.TabStop = false;
            // 
            // m_otxti_rr64653
            // 
            resources.ApplyResources(this.m_otxti_rr64653, "m_otxti_rr64653");
            this.m_otxti_rr64653.Name = "m_otxti_rr64653";
            // 
            // m_olbl_Seconds
            // 
            resources.ApplyResources(this.m_olbl_Seconds, "m_olbl_Seconds");
            this.m_olbl_Seconds.Name = "m_olbl_Seconds";
            // 
            // m_ochk_rr66854
            // 
            resources.ApplyResources(this.m_ochk_rr66854, "m_ochk_rr66854");
            this.m_ochk_rr66854.Name = "m_ochk_rr66854";
            // 
            // m_ochk_Steady
            // 
            resources.ApplyResources(this.m_ochk_Steady, "m_ochk_Steady");
            this.m_ochk_Steady.Name = "m_ochk_Steady";
            // 
            // m_ogrp_rr66858
            // 
            resources.ApplyResources(this.m_ogrp_rr66858, "m_ogrp_rr66858");
            this.m_ogrp_rr66858.Controls.Add(this.m_olbl_Ohm);
            this.m_ogrp_rr66858.Controls.Add(this.m_otxti_rr66858);
            this.m_ogrp_rr66858.Name = "m_ogrp_rr66858";
            this.m_ogrp_rr66858.TabStop = false;
            // 
            // m_olbl_Ohm
            // 
            resources.ApplyResources(this.m_olbl_Ohm, "m_olbl_Ohm");
            this.m_olbl_Ohm.Name = "m_olbl_Ohm";
            // 
            // m_otxti_rr66858
            // 
            resources.ApplyResources(this.m_otxti_rr66858, "m_otxti_rr66858");
            this.m_otxti_rr66858.Name = "m_otxti_rr66858";
            // 
            // ECTie
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.m_ogrp_rr66858);
            this.Controls.Add(this.m_ogrp_label);
            this.Controls.Add(this.m_ogrp_rr20030);
            this.Controls.Add(this.m_ogrp_activation);
            this.Controls.Add(this.m_ogrp_rr66857);
            this.Controls.Add(this.m_ogrp_rr66856);
            this.Controls.Add(this.m_ogrp_rr20005);
            this.Controls.Add(this.m_obtn_security);
            this.Controls.Add(this.m_obtn_ok);
            this.Controls.Add(this.m_obtn_cancel);
            this.Controls.Add(this.m_obtn_help);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ECTie";
            this.ShowInTaskbar = false;
            this.m_ogrp_rr66857.ResumeLayout(false);
            this.m_ogrp_rr66856.ResumeLayout(false);
            this.m_ogrp_rr20005.ResumeLayout(false);
            this.m_ogrp_rr20005.PerformLayout();
            this.m_ogrp_label.ResumeLayout(false);
            this.m_ogrp_label.PerformLayout();
            this.m_ogrp_rr20030.ResumeLayout(false);
            this.m_ogrp_rr20030.PerformLayout();
            this.m_ogrp_Feedback.ResumeLayout(false);
            this.m_ogrp_activation.ResumeLayout(false);
            this.m_ogrp_rr64653.ResumeLayout(false);
            this.m_ogrp_rr64653.PerformLayout();
            this.m_ogrp_rr66858.ResumeLayout(false);
            this.m_ogrp_rr66858.PerformLayout();
            this.ResumeLayout(false);

        }
		#endregion
	}
}
