/*
 * Builds a fixed-size dialog from grouped labels, text boxes, combo boxes and buttons, with every
 * property loaded by ComponentResourceManager under each control's Name. InitializeComponent
 * creates all controls, suspends layout, applies resources, nests each control in its parent
 * group, and then resumes layout. No event handlers are attached, so the dialog holds entry fields
 * only.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace AppResources
{
    /// <summary>
    /// Dialog for a counter's identity, subject definition and compound state. Every caption and
    /// bound comes from resources keyed by control name. It is a fixed dialog that the user cannot
    /// resize, minimize or maximize.
    /// </summary>
    public class Counter : Form
    {
		/// <summary>
		/// Required designer variable.
		/// </summary>
        private GroupBox					m_ogrp_MainGroupBox;
        /// <summary>
        /// These four buttons are added straight to the form rather than to a group box, so their
        /// resource bounds are form coordinates.
        /// </summary>
        private Button						m_obtn_security;
        private Button						m_obtn_cancel;
        private Button						m_obtn_ok;
        private Button						m_obtn_help;
        /// <summary>
        /// These two label and text box pairs are the only children of m_ogrp_MainGroupBox.
        /// </summary>
        private Label						m_olbl_rr20005;
        private Label						m_olbl_rr20003;
        private TextBox						m_otxt_rr20003;
        /// <summary>
        /// This group holds the compound-state and subject-definition groups, so their positions
        /// are relative to it.
        /// </summary>
        private GroupBox					m_ogrp_CounterConfiguration;
        private GroupBox					m_ogrp_subjectDefinition;
        private ComboBox					m_ocmb_rr67754;
        private TextBox						m_otxti_rr20005;
        private GroupBox					m_ogrp_CompoundState;
        private Label						m_olbl_AdministrativeState;
        private Label						m_olbl_rr67753;
        private ComboBox					m_ocmb_rr67753;
        private Label						m_olbl_Logical;
        private TextBox						m_otxtr_rr67756;
        private TextBox						m_otxtr_rr67755;
        private Label						m_olbl_rr67756;
        private Label						m_olbl_rr67755;
        private TextBox						m_otxti_rr67758;
        private TextBox						m_otxti_rr67757;
        private Label						m_olbl_rr67758;
        private Label						m_olbl_rr67757;
        private Button						m_obtn_PickOne;
        private Button						m_obtn_Validate;
        private ComboBox					m_ocmb_NewLogical;
        private ComboBox					m_ocmb_NewAmin;
        private Container components;

		#region Constructor and Destructor

		/// <summary>
		/// Every control field is null until InitializeComponent returns, so code that reads a
		/// field must come after this call.
		/// </summary>
		public Counter()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		#endregion Constructor and Destructor

		#region Windows Form Designer generated code

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only the designer container is released here; the base Form disposes the child
			// controls.
			if( disposing )
			{
				// components stays null while no designer component needs it, so this check keeps
				// disposal from throwing.
				if (components != null) 
				{
					components.Dispose();
				}
			}
			// The base class is called outside the if, so the Form releases its own resources
			// whether or not disposing is true.
			base.Dispose( disposing );
		}

		#endregion Windows Form Designer generated code

		#region Initialize

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Counter));
			this.m_ogrp_MainGroupBox = new System.Windows.Forms.GroupBox();
			this.m_otxt_rr20003 = new System.Windows.Forms.TextBox();
			this.m_olbl_rr20003 = new System.Windows.Forms.Label();
			this.m_otxti_rr20005 = new System.Windows.Forms.TextBox();
			this.m_olbl_rr20005 = new System.Windows.Forms.Label();
			this.m_obtn_security = new System.Windows.Forms.Button();
			this.m_obtn_cancel = new System.Windows.Forms.Button();
			this.m_obtn_ok = new System.Windows.Forms.Button();
			this.m_obtn_help = new System.Windows.Forms.Button();
			this.m_ogrp_CounterConfiguration = new System.Windows.Forms.GroupBox();
			this.m_ogrp_CompoundState = new System.Windows.Forms.GroupBox();
			this.m_ocmb_rr67753 = new System.Windows.Forms.ComboBox();
			this.m_olbl_rr67753 = new System.Windows.Forms.Label();
			this.m_ocmb_NewLogical = new System.Windows.Forms.ComboBox();
			this.m_ocmb_NewAmin = new System.Windows.Forms.ComboBox();
			this.m_olbl_Logical = new System.Windows.Forms.Label();
			this.m_olbl_AdministrativeState = new System.Windows.Forms.Label();
			this.m_ogrp_subjectDefinition = new System.Windows.Forms.GroupBox();
			this.m_obtn_PickOne = new System.Windows.Forms.Button();
			this.m_obtn_Validate = new System.Windows.Forms.Button();
			this.m_otxti_rr67758 = new System.Windows.Forms.TextBox();
			this.m_otxti_rr67757 = new System.Windows.Forms.TextBox();
			this.m_olbl_rr67758 = new System.Windows.Forms.Label();
			this.m_olbl_rr67757 = new System.Windows.Forms.Label();
			this.m_otxtr_rr67756 = new System.Windows.Forms.TextBox();
			this.m_otxtr_rr67755 = new System.Windows.Forms.TextBox();
			this.m_olbl_rr67756 = new System.Windows.Forms.Label();
			this.m_olbl_rr67755 = new System.Windows.Forms.Label();
			this.m_ocmb_rr67754 = new System.Windows.Forms.ComboBox();
			this.m_ogrp_MainGroupBox.SuspendLayout();
			this.m_ogrp_CounterConfiguration.SuspendLayout();
			this.m_ogrp_CompoundState.SuspendLayout();
			this.m_ogrp_subjectDefinition.SuspendLayout();
			this.SuspendLayout();
			// 
			// m_ogrp_MainGroupBox
			// 
			resources.ApplyResources(this.m_ogrp_MainGroupBox, "m_ogrp_MainGroupBox");
			this.m_ogrp_MainGroupBox.Controls.Add(this.m_otxt_rr20003);
			this.m_ogrp_MainGroupBox.Controls.Add(this.m_olbl_rr20003);
			this.m_ogrp_MainGroupBox.Controls.Add(this.m_otxti_rr20005);
			this.m_ogrp_MainGroupBox.Controls.Add(this.m_olbl_rr20005);
			this.m_ogrp_MainGroupBox.Name = "m_ogrp_MainGroupBox";
			this.m_ogrp_MainGroupBox.TabStop = false;
			// 
			// m_otxt_rr20003
			// 
			resources.ApplyResources(this.m_otxt_rr20003, "m_otxt_rr20003");
			this.m_otxt_rr20003.Name = "m_otxt_rr20003";
			// 
			// m_olbl_rr20003
			// 
			resources.ApplyResources(this.m_olbl_rr20003, "m_olbl_rr20003");
			this.m_olbl_rr20003.Name = "m_olbl_rr20003";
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
			this.m_olbl_rr20005.Tag = "";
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
			// m_ogrp_CounterConfiguration
			// 
			resources.ApplyResources(this.m_ogrp_CounterConfiguration, "m_ogrp_CounterConfiguration");
			this.m_ogrp_CounterConfiguration.Controls.Add(this.m_ogrp_CompoundState);
			this.m_ogrp_CounterConfiguration.Controls.Add(this.m_ogrp_subjectDefinition);
			this.m_ogrp_CounterConfiguration.Name = "m_ogrp_CounterConfiguration";
			this.m_ogrp_CounterConfiguration.TabStop = false;
			// 
			// m_ogrp_CompoundState
			// 
			resources.ApplyResources(this.m_ogrp_CompoundState, "m_ogrp_CompoundState");
			this.m_ogrp_CompoundState.Controls.Add(this.m_ocmb_rr67753);
			this.m_ogrp_CompoundState.Controls.Add(this.m_olbl_rr67753);
			this.m_ogrp_CompoundState.Controls.Add(this.m_ocmb_NewLogical);
			this.m_ogrp_CompoundState.Controls.Add(this.m_ocmb_NewAmin);
			this.m_ogrp_CompoundState.Controls.Add(this.m_olbl_Logical);
			this.m_ogrp_CompoundState.Controls.Add(this.m_olbl_AdministrativeState);
			this.m_ogrp_CompoundState.Name = "m_ogrp_CompoundState";
			this.m_ogrp_CompoundState.TabStop = false;
			// 
			// m_ocmb_rr67753
			// 
			resources.ApplyResources(this.m_ocmb_rr67753, "m_ocmb_rr67753");
			this.m_ocmb_rr67753.Name = "m_ocmb_rr67753";
			// 
			// m_olbl_rr67753
			// 
			resources.ApplyResources(this.m_olbl_rr67753, "m_olbl_rr67753");
			this.m_olbl_rr67753.Name = "m_olbl_rr67753";
			// 
			// m_ocmb_NewLogical
			// 
			resources.ApplyResources(this.m_ocmb_NewLogical, "m_ocmb_NewLogical");
			this.m_ocmb_NewLogical.Name = "m_ocmb_NewLogical";
			// 
			// m_ocmb_NewAmin
			// 
			resources.ApplyResources(this.m_ocmb_NewAmin, "m_ocmb_NewAmin");
			this.m_ocmb_NewAmin.Name = "m_ocmb_NewAmin";
			// 
			// m_olbl_Logical
			// 
			resources.ApplyResources(this.m_olbl_Logical, "m_olbl_Logical");
			this.m_olbl_Logical.Name = "m_olbl_Logical";
			// 
			// m_olbl_AdministrativeState
			// 
			resources.ApplyResources(this.m_olbl_AdministrativeState, "m_olbl_AdministrativeState");
			this.m_olbl_AdministrativeState.Name = "m_olbl_AdministrativeState";
			// 
			// m_ogrp_subjectDefinition
			// 
			resources.ApplyResources(this.m_ogrp_subjectDefinition, "m_ogrp_subjectDefinition");
			this.m_ogrp_subjectDefinition.Controls.Add(this.m_obtn_PickOne);
			this.m_ogrp_subjectDefinition.Controls.Add(this.m_obtn_Validate);
			this.m_ogrp_subjectDefinition.Controls.Add(this.m_otxti_rr67758);
			this.m_ogrp_subjectDefinition.Controls.Add(this.m_otxti_rr67757);
			this.m_ogrp_subjectDefinition.Controls.Add(this.m_olbl_rr67758);
			this.m_ogrp_subjectDefinition.Controls.Add(this.m_olbl_rr67757);
			this.m_ogrp_subjectDefinition.Controls.Add(this.m_otxtr_rr67756);
			this.m_ogrp_subjectDefinition.Controls.Add(this.m_otxtr_rr67755);
			this.m_ogrp_subjectDefinition.Controls.Add(this.m_olbl_rr67756);
			this.m_ogrp_subjectDefinition.Controls.Add(this.m_olbl_rr67755);
			this.m_ogrp_subjectDefinition.Controls.Add(this.m_ocmb_rr67754);
			this.m_ogrp_subjectDefinition.Name = "m_ogrp_subjectDefinition";
			this.m_ogrp_subjectDefinition.TabStop = false;
			// 
			// m_obtn_PickOne
			// 
			resources.ApplyResources(this.m_obtn_PickOne, "m_obtn_PickOne");
			this.m_obtn_PickOne.Name = "m_obtn_PickOne";
			// 
			// m_obtn_Validate
			// 
			resources.ApplyResources(this.m_obtn_Validate, "m_obtn_Validate");
			this.m_obtn_Validate.Name = "m_obtn_Validate";
			// 
			// m_otxti_rr67758
			// 
			resources.ApplyResources(this.m_otxti_rr67758, "m_otxti_rr67758");
			this.m_otxti_rr67758.Name = "m_otxti_rr67758";
			// 
			// m_otxti_rr67757
			// 
			resources.ApplyResources(this.m_otxti_rr67757, "m_otxti_rr67757");
			this.m_otxti_rr67757.Name = "m_otxti_rr67757";
			// 
			// m_olbl_rr67758
			// 
			resources.ApplyResources(this.m_olbl_rr67758, "m_olbl_rr67758");
			this.m_olbl_rr67758.Name = "m_olbl_rr67758";
			// 
			// m_olbl_rr67757
			// 
			resources.ApplyResources(this.m_olbl_rr67757, "m_olbl_rr67757");
			this.m_olbl_rr67757.Name = "m_olbl_rr67757";
			// 
			// m_otxtr_rr67756
			// 
			resources.ApplyResources(this.m_otxtr_rr67756, "m_otxtr_rr67756");
			this.m_otxtr_rr67756.Name = "m_otxtr_rr67756";
			// 
			// m_otxtr_rr67755
			// 
			resources.ApplyResources(this.m_otxtr_rr67755, "m_otxtr_rr67755");
			this.m_otxtr_rr67755.Name = "m_otxtr_rr67755";
			// 
			// m_olbl_rr67756
			// 
			resources.ApplyResources(this.m_olbl_rr67756, "m_olbl_rr67756");
			this.m_olbl_rr67756.Name = "m_olbl_rr67756";
			// 
			// m_olbl_rr67755
			// 
			resources.ApplyResources(this.m_olbl_rr67755, "m_olbl_rr67755");
			this.m_olbl_rr67755.Name = "m_olbl_rr67755";
			// 
			// m_ocmb_rr67754
			// 
			resources.ApplyResources(this.m_ocmb_rr67754, "m_ocmb_rr67754");
			this.m_ocmb_rr67754.Name = "m_ocmb_rr67754";
			// 
			// Counter
			// 
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this.m_ogrp_CounterConfiguration);
			this.Controls.Add(this.m_obtn_security);
			this.Controls.Add(this.m_obtn_cancel);
			this.Controls.Add(this.m_obtn_ok);
			this.Controls.Add(this.m_obtn_help);
			this.Controls.Add(this.m_ogrp_MainGroupBox);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Counter";
			this.m_ogrp_MainGroupBox.ResumeLayout(false);
			this.m_ogrp_MainGroupBox.PerformLayout();
			this.m_ogrp_CounterConfiguration.ResumeLayout(false);
			this.m_ogrp_CompoundState.ResumeLayout(false);
			this.m_ogrp_subjectDefinition.ResumeLayout(false);
			this.m_ogrp_subjectDefinition.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion Initialize
    }
}
