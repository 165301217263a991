/*
 * Builds a dialog whose controls are all created, nested and placed by InitializeComponent, which
 * the constructor calls. The form holds a configuration group, a main group and four buttons, and
 * the configuration group in turn holds two inner groups that carry most of the combo boxes,
 * labels and text boxes. Layout is suspended on each container before resources are applied and
 * resumed only after all children are added, so sizes and positions from resources take effect in
 * one pass. Within this class only the security button has a Click handler attached.
 */
namespace AppResources
{
	using System;
	using System.Windows.Forms;

	/// <summary>
	/// Fixed-size dialog. All its texts and layout come from resources. Each ApplyResources key
	/// must match an entry in the resource file, so renaming a control means renaming its entries
	/// too.
	/// </summary>
	public class Counter_Network : System.Windows.Forms.Form
	{
		/// <summary>
		/// Parent of the compound-state and subject-definition groups; only this group, not its
		/// children, is added to the form's Controls.
		/// </summary>
		private System.Windows.Forms.GroupBox m_ogrp_CounterConfiguration;
		/// <summary>
		/// Holds three combo boxes and three labels.
		/// </summary>
		private System.Windows.Forms.GroupBox m_ogrp_CompoundState;
		private System.Windows.Forms.ComboBox m_ocmb_rr67753;
		private System.Windows.Forms.Label m_olbl_rr67753;
		private System.Windows.Forms.ComboBox m_ocmb_NewLogical;
		private System.Windows.Forms.ComboBox m_ocmb_NewAmin;
		private System.Windows.Forms.Label m_olbl_Logical;
		private System.Windows.Forms.Label m_olbl_AdministrativeState;
		/// <summary>
		/// Holds twenty controls, among them both sorted combo boxes, the five read-only text boxes
		/// and two buttons.
		/// </summary>
		private System.Windows.Forms.GroupBox m_ogrp_subjectDefinition;
		private System.Windows.Forms.Button m_obtn_PickOne;
		private System.Windows.Forms.Button m_obtn_Validate;
		private System.Windows.Forms.TextBox m_otxti_rr67758;
		private System.Windows.Forms.TextBox m_otxti_rr67757;
		private System.Windows.Forms.Label m_olbl_rr67758;
		private System.Windows.Forms.Label m_olbl_rr67757;
		private System.Windows.Forms.TextBox m_otxtr_rr67756;
		private System.Windows.Forms.TextBox m_otxtr_rr67755;
		private System.Windows.Forms.Label m_olbl_rr67756;
		private System.Windows.Forms.Label m_olbl_rr67755;
		private System.Windows.Forms.ComboBox m_ocmb_rr67754;
		private System.Windows.Forms.Button m_obtn_security;
		private System.Windows.Forms.Button m_obtn_cancel;
		private System.Windows.Forms.Button m_obtn_ok;
		private System.Windows.Forms.Button m_obtn_help;
		/// <summary>
		/// Added straight to the form next to the configuration group, and holds two text boxes and
		/// two labels.
		/// </summary>
		private System.Windows.Forms.GroupBox m_ogrp_MainGroupBox;
		private System.Windows.Forms.TextBox m_otxt_rr20003;
		private System.Windows.Forms.Label m_olbl_rr20003;
		private System.Windows.Forms.TextBox m_otxti_rr20005;
		private System.Windows.Forms.Label m_olbl_rr20005;
		private System.Windows.Forms.CheckBox m_ochk_rr60451;
		/// <summary>
		/// Display only: this text box and the next four are set ReadOnly.
		/// </summary>
		private System.Windows.Forms.TextBox m_otxtr_NetNode;
		private System.Windows.Forms.TextBox m_otxtr_Group;
		private System.Windows.Forms.TextBox m_otxtr_SiType;
		private System.Windows.Forms.TextBox m_otxtr_SubAddress;
		private System.Windows.Forms.TextBox m_otxtr_Address;
		/// <summary>
		/// Sorted too, with the same effect on item indexes as the address list.
		/// </summary>
		private System.Windows.Forms.ComboBox m_ocmb_SpecialOperator;
		private System.Windows.Forms.CheckBox m_ochk_SpecialOperator;
		/// <summary>
		/// Sorted, so item indexes follow alphabetical order, not the order items were added.
		/// </summary>
		private System.Windows.Forms.ComboBox m_ocmb_Possibleaddress;

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Every control field stays null until InitializeComponent returns.
		/// </summary>
		public Counter_Network()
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
			// Only the disposing path touches components, because the finalizer path must not
			// reach other managed objects. components stays null unless a component is added to
			// it.
			if(disposing)
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			// Called on both paths so the base form can release its own resources.
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Counter_Network));
			this.m_ogrp_CounterConfiguration = new System.Windows.Forms.GroupBox();
			this.m_ogrp_CompoundState = new System.Windows.Forms.GroupBox();
			this.m_ocmb_rr67753 = new System.Windows.Forms.ComboBox();
			this.m_olbl_rr67753 = new System.Windows.Forms.Label();
			this.m_ocmb_NewLogical = new System.Windows.Forms.ComboBox();
			this.m_ocmb_NewAmin = new System.Windows.Forms.ComboBox();
			this.m_olbl_Logical = new System.Windows.Forms.Label();
			this.m_olbl_AdministrativeState = new System.Windows.Forms.Label();
			this.m_ogrp_subjectDefinition = new System.Windows.Forms.GroupBox();
			this.m_ocmb_Possibleaddress = new System.Windows.Forms.ComboBox();
			this.m_ochk_SpecialOperator = new System.Windows.Forms.CheckBox();
			this.m_ocmb_SpecialOperator = new System.Windows.Forms.ComboBox();
			this.m_otxtr_SubAddress = new System.Windows.Forms.TextBox();
			this.m_otxtr_Address = new System.Windows.Forms.TextBox();
			this.m_otxtr_SiType = new System.Windows.Forms.TextBox();
			this.m_otxtr_NetNode = new System.Windows.Forms.TextBox();
			this.m_otxtr_Group = new System.Windows.Forms.TextBox();
			this.m_ochk_rr60451 = new System.Windows.Forms.CheckBox();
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
			this.m_obtn_security = new System.Windows.Forms.Button();
			this.m_obtn_cancel = new System.Windows.Forms.Button();
			this.m_obtn_ok = new System.Windows.Forms.Button();
			this.m_obtn_help = new System.Windows.Forms.Button();
			this.m_ogrp_MainGroupBox = new System.Windows.Forms.GroupBox();
			this.m_otxt_rr20003 = new System.Windows.Forms.TextBox();
			this.m_olbl_rr20003 = new System.Windows.Forms.Label();
			this.m_otxti_rr20005 = new System.Windows.Forms.TextBox();
			this.m_olbl_rr20005 = new System.Windows.Forms.Label();
			this.m_ogrp_CounterConfiguration.SuspendLayout();
			this.m_ogrp_CompoundState.SuspendLayout();
			this.m_ogrp_subjectDefinition.SuspendLayout();
			this.m_ogrp_MainGroupBox.SuspendLayout();
			this.SuspendLayout();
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
			this.m_ogrp_subjectDefinition.Controls.Add(this.m_ocmb_Possibleaddress);
			this.m_ogrp_subjectDefinition.Controls.Add(this.m_ochk_SpecialOperator);
			this.m_ogrp_subjectDefinition.Controls.Add(this.m_ocmb_SpecialOperator);
			this.m_ogrp_subjectDefinition.Controls.Add(this.m_otxtr_SubAddress);
			this.m_ogrp_subjectDefinition.Controls.Add(this.m_otxtr_Address);
			this.m_ogrp_subjectDefinition.Controls.Add(this.m_otxtr_SiType);
			this.m_ogrp_subjectDefinition.Controls.Add(this.m_otxtr_NetNode);
			this.m_ogrp_subjectDefinition.Controls.Add(this.m_otxtr_Group);
			this.m_ogrp_subjectDefinition.Controls.Add(this.m_ochk_rr60451);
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
			// m_ocmb_Possibleaddress
			// 
			resources.ApplyResources(this.m_ocmb_Possibleaddress, "m_ocmb_Possibleaddress");
			this.m_ocmb_Possibleaddress.Name = "m_ocmb_Possibleaddress";
			this.m_ocmb_Possibleaddress.Sorted = true;
			// 
			// m_ochk_SpecialOperator
			// 
			resources.ApplyResources(this.m_ochk_SpecialOperator, "m_ochk_SpecialOperator");
			this.m_ochk_SpecialOperator.Name = "m_ochk_SpecialOperator";
			// 
			// m_ocmb_SpecialOperator
			// 
			resources.ApplyResources(this.m_ocmb_SpecialOperator, "m_ocmb_SpecialOperator");
			this.m_ocmb_SpecialOperator.Name = "m_ocmb_SpecialOperator";
			this.m_ocmb_SpecialOperator.Sorted = true;
			// 
			// m_otxtr_SubAddress
			// 
			resources.ApplyResources(this.m_otxtr_SubAddress, "m_otxtr_SubAddress");
			this.m_otxtr_SubAddress.Name = "m_otxtr_SubAddress";
			this.m_otxtr_SubAddress.ReadOnly = true;
			// 
			// m_otxtr_Address
			// 
			resources.ApplyResources(this.m_otxtr_Address, "m_otxtr_Address");
			this.m_otxtr_Address.Name = "m_otxtr_Address";
			this.m_otxtr_Address.ReadOnly = true;
			// 
			// m_otxtr_SiType
			// 
			resources.ApplyResources(this.m_otxtr_SiType, "m_otxtr_SiType");
			this.m_otxtr_SiType.Name = "m_otxtr_SiType";
			this.m_otxtr_SiType.ReadOnly = true;
			// 
			// m_otxtr_NetNode
			// 
			resources.ApplyResources(this.m_otxtr_NetNode, "m_otxtr_NetNode");
			this.m_otxtr_NetNode.Name = "m_otxtr_NetNode";
			this.m_otxtr_NetNode.ReadOnly = true;
			// 
			// m_otxtr_Group
			// 
			resources.ApplyResources(this.m_otxtr_Group, "m_otxtr_Group");
			this.m_otxtr_Group.Name = "m_otxtr_Group";
			this.m_otxtr_Group.ReadOnly = true;
			// 
			// m_ochk_rr60451
			// 
			resources.ApplyResources(this.m_ochk_rr60451, "m_ochk_rr60451");
			this.m_ochk_rr60451.Name = "m_ochk_rr60451";
			this.m_ochk_rr60451.Tag = "";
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
			// m_obtn_security
			// 
			resources.ApplyResources(this.m_obtn_security, "m_obtn_security");
			this.m_obtn_security.Name = "m_obtn_security";
			this.m_obtn_security.Click += new System.EventHandler(this.m_obtn_security_Click);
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
			// Counter_Network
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
			this.Name = "Counter_Network";
			this.m_ogrp_CounterConfiguration.ResumeLayout(false);
			this.m_ogrp_CompoundState.ResumeLayout(false);
			this.m_ogrp_subjectDefinition.ResumeLayout(false);
			this.m_ogrp_subjectDefinition.PerformLayout();
			this.m_ogrp_MainGroupBox.ResumeLayout(false);
			this.m_ogrp_MainGroupBox.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Wired to the security button's Click event in InitializeComponent. Removing this method
		/// breaks that wiring.
		/// </summary>
		private void m_obtn_security_Click(object sender, System.EventArgs e)
		{
		
		}
	}
}
