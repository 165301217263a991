/*
 * Builds a fixed set of dialog controls and has no logic beyond construction and disposal. The
 * constructor calls InitializeComponent, which creates every control and suspends layout on the
 * form and each group box. It then applies each control's text, size and position from the
 * resource entry named after it. Children go into their group boxes and the groups go onto the
 * form, and layout resumes only at the end. Dispose frees the unused components container when it
 * is set and leaves disposal of the controls to the base form.
 */
using System.ComponentModel;
using System.Windows.Forms;
namespace AppResources
{
	/// <summary>
	/// Summary description of SensorNewMagicDlg.
	/// </summary>
	public class SensorNewMagicDlg : System.Windows.Forms.Form
	{
		/// <summary>
		/// Each control takes its text and layout from the resource entry named by the string
		/// passed to ApplyResources. That string matches the field name, so keep both in step when
		/// renaming.
		/// </summary>
		private System.Windows.Forms.GroupBox m_ogrp_resetaction;
		/// <summary>
		/// Sits in m_ogrp_resetaction with m_obtn_clear, m_olbl_Unit and the two label and text box
		/// pairs, so it moves and hides with that group.
		/// </summary>
		private System.Windows.Forms.Button m_obtn_pickone;
		private System.Windows.Forms.TextBox m_otxti_rr62471;
		private System.Windows.Forms.Label m_olbl_rr62471;
		private System.Windows.Forms.TextBox m_otxtr_rr62466;
		private System.Windows.Forms.Label m_olbl_rr62466;
		/// <summary>
		/// This button, OK, Cancel and Help are added straight to the form rather than to a group
		/// box.
		/// </summary>
		private System.Windows.Forms.Button m_obtn_security;
		private System.Windows.Forms.Button m_obtn_cancel;
		private System.Windows.Forms.Button m_obtn_ok;
		private System.Windows.Forms.Button m_obtn_help;
		/// <summary>
		/// Every group box is set with TabStop false, so tabbing passes to its child controls
		/// instead of stopping on the frame.
		/// </summary>
		private System.Windows.Forms.GroupBox m_ogrp_rr20031;
		private System.Windows.Forms.ComboBox m_ocmb_rr20031;
		private System.Windows.Forms.GroupBox m_ogrp_rr20076;
		private System.Windows.Forms.ComboBox m_ocmb_rr20076;
		private System.Windows.Forms.GroupBox m_ogrp_rr20003;
		private System.Windows.Forms.TextBox m_otxt_rr20003;
		private System.Windows.Forms.GroupBox m_ogrp_allowed_administration;
		/// <summary>
		/// Both boxes are children of m_ogrp_allowed_administration, so they move, hide and disable
		/// with that group.
		/// </summary>
		private System.Windows.Forms.CheckBox m_ochk_rr62555;
		private System.Windows.Forms.CheckBox m_ochk_rr62554;
		/// <summary>
		/// Holds m_olbl_seconds, m_otxti_rr62461, m_olbl_rr62461 and m_ochk_rr62460, so all four
		/// share this group's position and enabled state.
		/// </summary>
		private System.Windows.Forms.GroupBox m_ogrp_Alarm_verification;
		private System.Windows.Forms.TextBox m_otxti_rr62461;
		private System.Windows.Forms.Label m_olbl_rr62461;
		private System.Windows.Forms.CheckBox m_ochk_rr62460;
		private System.Windows.Forms.GroupBox m_ogrp_rr20009;
		private System.Windows.Forms.TextBox m_otxti_rr20009;
		private System.Windows.Forms.GroupBox m_ogrp_rr20011;
		private System.Windows.Forms.TextBox m_otxti_rr20011;
		/// <summary>
		/// Holds two text boxes, each paired with a label, inside one frame.
		/// </summary>
		private System.Windows.Forms.GroupBox m_ogrp_Address;
		private System.Windows.Forms.TextBox m_otxti_rr20012;
		private System.Windows.Forms.Label m_olbl_rr20012;
		private System.Windows.Forms.TextBox m_otxti_rr20005;
		private System.Windows.Forms.Label m_olbl_rr20005;
		private System.Windows.Forms.GroupBox m_ogrp_rr20075;
		private System.Windows.Forms.ComboBox m_ocmb_rr20075;
		private System.Windows.Forms.Button m_obtn_clear;
		/// <summary>
		/// Unlike most inputs, this check box sits directly on the form and is not inside any group
		/// box.
		/// </summary>
		private System.Windows.Forms.CheckBox m_ochk_rr20090;
		private System.Windows.Forms.Label m_olbl_seconds;
		private System.Windows.Forms.Label m_olbl_Unit;
		/// <summary>
		/// Holds m_ochk_rr20094, m_ochk_ANDZONING, m_ochk_rr62458 and m_otxti_rr62459 together.
		/// </summary>
		private System.Windows.Forms.GroupBox m_ogrp_and;
		private System.Windows.Forms.CheckBox m_ochk_ANDZONING;
		private System.Windows.Forms.CheckBox m_ochk_rr62458;
		private System.Windows.Forms.TextBox m_otxti_rr62459;
		private System.Windows.Forms.CheckBox m_ochk_rr20094;
		private System.Windows.Forms.GroupBox m_ogrp_rr20059;
		private System.Windows.Forms.ComboBox m_ocmb_rr20059;
		/// <summary>
		/// Both serial labels are placed directly on the form.
		/// </summary>
		private System.Windows.Forms.Label m_olbl_Serial;
		private System.Windows.Forms.Label m_olbl_SerialNumber;
		/// <summary>
		/// Never assigned in this class, so it stays null and Dispose skips it.
		/// </summary>
		private System.ComponentModel.Container components;

		/// <summary>
		/// Text, sizes and positions are all applied from resources inside InitializeComponent.
		/// </summary>
		public SensorNewMagicDlg()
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
			// False when called from the finalizer, when other managed objects must not be
			// touched.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			// Must run on both paths because it disposes the group boxes and child controls added
			// in InitializeComponent.
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(SensorNewMagicDlg));
			m_ogrp_resetaction = new GroupBox();
			m_obtn_clear = new Button();
			m_olbl_Unit = new Label();
			m_obtn_pickone = new Button();
			m_otxti_rr62471 = new TextBox();
			m_olbl_rr62471 = new Label();
			m_otxtr_rr62466 = new TextBox();
			m_olbl_rr62466 = new Label();
			m_obtn_security = new Button();
			m_obtn_cancel = new Button();
			m_obtn_ok = new Button();
			m_obtn_help = new Button();
			m_ogrp_rr20031 = new GroupBox();
			m_ocmb_rr20031 = new ComboBox();
			m_ogrp_rr20076 = new GroupBox();
			m_ocmb_rr20076 = new ComboBox();
			m_ogrp_rr20003 = new GroupBox();
			m_otxt_rr20003 = new TextBox();
			m_ogrp_allowed_administration = new GroupBox();
			m_ochk_rr62555 = new CheckBox();
			m_ochk_rr62554 = new CheckBox();
			m_ogrp_Alarm_verification = new GroupBox();
			m_olbl_seconds = new Label();
			m_otxti_rr62461 = new TextBox();
			m_olbl_rr62461 = new Label();
			m_ochk_rr62460 = new CheckBox();
			m_ogrp_rr20009 = new GroupBox();
			m_otxti_rr20009 = new TextBox();
			m_ogrp_rr20011 = new GroupBox();
			m_otxti_rr20011 = new TextBox();
			m_ogrp_Address = new GroupBox();
			m_otxti_rr20012 = new TextBox();
			m_olbl_rr20012 = new Label();
			m_otxti_rr20005 = new TextBox();
			m_olbl_rr20005 = new Label();
			m_ogrp_rr20075 = new GroupBox();
			m_ocmb_rr20075 = new ComboBox();
			m_ochk_rr20090 = new CheckBox();
			m_ogrp_and = new GroupBox();
			m_ochk_rr20094 = new CheckBox();
			m_ochk_ANDZONING = new CheckBox();
			m_ochk_rr62458 = new CheckBox();
			m_otxti_rr62459 = new TextBox();
			m_ogrp_rr20059 = new GroupBox();
			m_ocmb_rr20059 = new ComboBox();
			m_olbl_Serial = new Label();
			m_olbl_SerialNumber = new Label();
			m_ogrp_resetaction.SuspendLayout();
			m_ogrp_rr20031.SuspendLayout();
			m_ogrp_rr20076.SuspendLayout();
			m_ogrp_rr20003.SuspendLayout();
			m_ogrp_allowed_administration.SuspendLayout();
			m_ogrp_Alarm_verification.SuspendLayout();
			m_ogrp_rr20009.SuspendLayout();
			m_ogrp_rr20011.SuspendLayout();
			m_ogrp_Address.SuspendLayout();
			m_ogrp_rr20075.SuspendLayout();
			m_ogrp_and.SuspendLayout();
			m_ogrp_rr20059.SuspendLayout();
			SuspendLayout();
			// 
			// m_ogrp_resetaction
			// 
			resources.ApplyResources(m_ogrp_resetaction, "m_ogrp_resetaction");
			m_ogrp_resetaction.Controls.Add(m_obtn_clear);
			m_ogrp_resetaction.Controls.Add(m_olbl_Unit);
			m_ogrp_resetaction.Controls.Add(m_obtn_pickone);
			m_ogrp_resetaction.Controls.Add(m_otxti_rr62471);
			m_ogrp_resetaction.Controls.Add(m_olbl_rr62471);
			m_ogrp_resetaction.Controls.Add(m_otxtr_rr62466);
			m_ogrp_resetaction.Controls.Add(m_olbl_rr62466);
			m_ogrp_resetaction.Name = "m_ogrp_resetaction";
			m_ogrp_resetaction.TabStop = false;
			// 
			// m_obtn_clear
			// 
			resources.ApplyResources(m_obtn_clear, "m_obtn_clear");
			m_obtn_clear.Name = "m_obtn_clear";
			// 
			// m_olbl_Unit
			// 
			resources.ApplyResources(m_olbl_Unit, "m_olbl_Unit");
			m_olbl_Unit.Name = "m_olbl_Unit";
			// 
			// m_obtn_pickone
			// 
			resources.ApplyResources(m_obtn_pickone, "m_obtn_pickone");
			m_obtn_pickone.Name = "m_obtn_pickone";
			// 
			// m_otxti_rr62471
			// 
			resources.ApplyResources(m_otxti_rr62471, "m_otxti_rr62471");
			m_otxti_rr62471.Name = "m_otxti_rr62471";
			// 
			// m_olbl_rr62471
			// 
			resources.ApplyResources(m_olbl_rr62471, "m_olbl_rr62471");
			m_olbl_rr62471.Name = "m_olbl_rr62471";
			// 
			// m_otxtr_rr62466
			// 
			resources.ApplyResources(m_otxtr_rr62466, "m_otxtr_rr62466");
			m_otxtr_rr62466.Name = "m_otxtr_rr62466";
			// 
			// m_olbl_rr62466
			// 
			resources.ApplyResources(m_olbl_rr62466, "m_olbl_rr62466");
			m_olbl_rr62466.Name = "m_olbl_rr62466";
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
			// m_ogrp_rr20031
			// 
			resources.ApplyResources(m_ogrp_rr20031, "m_ogrp_rr20031");
			m_ogrp_rr20031.Controls.Add(m_ocmb_rr20031);
			m_ogrp_rr20031.Name = "m_ogrp_rr20031";
			m_ogrp_rr20031.TabStop = false;
			// 
			// m_ocmb_rr20031
			// 
			resources.ApplyResources(m_ocmb_rr20031, "m_ocmb_rr20031");
			m_ocmb_rr20031.Name = "m_ocmb_rr20031";
			// 
			// m_ogrp_rr20076
			// 
			resources.ApplyResources(m_ogrp_rr20076, "m_ogrp_rr20076");
			m_ogrp_rr20076.Controls.Add(m_ocmb_rr20076);
			m_ogrp_rr20076.Name = "m_ogrp_rr20076";
			m_ogrp_rr20076.TabStop = false;
			// 
			// m_ocmb_rr20076
			// 
			resources.ApplyResources(m_ocmb_rr20076, "m_ocmb_rr20076");
			m_ocmb_rr20076.Name = "m_ocmb_rr20076";
			// 
			// m_ogrp_rr20003
			// 
			resources.ApplyResources(m_ogrp_rr20003, "m_ogrp_rr20003");
			m_ogrp_rr20003.Controls.Add(m_otxt_rr20003);
			m_ogrp_rr20003.Name = "m_ogrp_rr20003";
			m_ogrp_rr20003.TabStop = false;
			// 
			// m_otxt_rr20003
			// 
			resources.ApplyResources(m_otxt_rr20003, "m_otxt_rr20003");
			m_otxt_rr20003.Name = "m_otxt_rr20003";
			// 
			// m_ogrp_allowed_administration
			// 
			m_ogrp_allowed_administration.Controls.Add(m_ochk_rr62555);
			m_ogrp_allowed_administration.Controls.Add(m_ochk_rr62554);
			resources.ApplyResources(m_ogrp_allowed_administration, "m_ogrp_allowed_administration");
			m_ogrp_allowed_administration.Name = "m_ogrp_allowed_administration";
			m_ogrp_allowed_administration.TabStop = false;
			// 
			// m_ochk_rr62555
			// 
			resources.ApplyResources(m_ochk_rr62555, "m_ochk_rr62555");
			m_ochk_rr62555.Name = "m_ochk_rr62555";
			// 
			// m_ochk_rr62554
			// 
			resources.ApplyResources(m_ochk_rr62554, "m_ochk_rr62554");
			m_ochk_rr62554.Name = "m_ochk_rr62554";
			// 
			// m_ogrp_Alarm_verification
			// 
			m_ogrp_Alarm_verification.Controls.Add(m_olbl_seconds);
			m_ogrp_Alarm_verification.Controls.Add(m_otxti_rr62461);
			m_ogrp_Alarm_verification.Controls.Add(m_olbl_rr62461);
			m_ogrp_Alarm_verification.Controls.Add(m_ochk_rr62460);
			resources.ApplyResources(m_ogrp_Alarm_verification, "m_ogrp_Alarm_verification");
			m_ogrp_Alarm_verification.Name = "m_ogrp_Alarm_verification";
			m_ogrp_Alarm_verification.TabStop = false;
			// 
			// m_olbl_seconds
			// 
			resources.ApplyResources(m_olbl_seconds, "m_olbl_seconds");
			m_olbl_seconds.Name = "m_olbl_seconds";
			// 
			// m_otxti_rr62461
			// 
			resources.ApplyResources(m_otxti_rr62461, "m_otxti_rr62461");
			m_otxti_rr62461.Name = "m_otxti_rr62461";
			// 
			// m_olbl_rr62461
			// 
			resources.ApplyResources(m_olbl_rr62461, "m_olbl_rr62461");
			m_olbl_rr62461.Name = "m_olbl_rr62461";
			m_olbl_rr62461.Tag = "";
			// 
			// m_ochk_rr62460
			// 
			resources.ApplyResources(m_ochk_rr62460, "m_ochk_rr62460");
			m_ochk_rr62460.Name = "m_ochk_rr62460";
			// 
			// m_ogrp_rr20009
			// 
			resources.ApplyResources(m_ogrp_rr20009, "m_ogrp_rr20009");
			m_ogrp_rr20009.Controls.Add(m_otxti_rr20009);
			m_ogrp_rr20009.Name = "m_ogrp_rr20009";
			m_ogrp_rr20009.TabStop = false;
			// 
			// m_otxti_rr20009
			// 
			resources.ApplyResources(m_otxti_rr20009, "m_otxti_rr20009");
			m_otxti_rr20009.Name = "m_otxti_rr20009";
			// 
			// m_ogrp_rr20011
			// 
			resources.ApplyResources(m_ogrp_rr20011, "m_ogrp_rr20011");
			m_ogrp_rr20011.Controls.Add(m_otxti_rr20011);
			m_ogrp_rr20011.Name = "m_ogrp_rr20011";
			m_ogrp_rr20011.TabStop = false;
			// 
			// m_otxti_rr20011
			// 
			resources.ApplyResources(m_otxti_rr20011, "m_otxti_rr20011");
			m_otxti_rr20011.Name = "m_otxti_rr20011";
			// 
			// m_ogrp_Address
			// 
			m_ogrp_Address.Controls.Add(m_otxti_rr20012);
			m_ogrp_Address.Controls.Add(m_olbl_rr20012);
			m_ogrp_Address.Controls.Add(m_otxti_rr20005);
			m_ogrp_Address.Controls.Add(m_olbl_rr20005);
			resources.ApplyResources(m_ogrp_Address, "m_ogrp_Address");
			m_ogrp_Address.Name = "m_ogrp_Address";
			m_ogrp_Address.TabStop = false;
			// 
			// m_otxti_rr20012
			// 
			resources.ApplyResources(m_otxti_rr20012, "m_otxti_rr20012");
			m_otxti_rr20012.Name = "m_otxti_rr20012";
			// 
			// m_olbl_rr20012
			// 
			resources.ApplyResources(m_olbl_rr20012, "m_olbl_rr20012");
			m_olbl_rr20012.Name = "m_olbl_rr20012";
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
			// 
			// m_ogrp_rr20075
			// 
			resources.ApplyResources(m_ogrp_rr20075, "m_ogrp_rr20075");
			m_ogrp_rr20075.Controls.Add(m_ocmb_rr20075);
			m_ogrp_rr20075.Name = "m_ogrp_rr20075";
			m_ogrp_rr20075.TabStop = false;
			// 
			// m_ocmb_rr20075
			// 
			resources.ApplyResources(m_ocmb_rr20075, "m_ocmb_rr20075");
			m_ocmb_rr20075.Name = "m_ocmb_rr20075";
			// 
			// m_ochk_rr20090
			// 
			resources.ApplyResources(m_ochk_rr20090, "m_ochk_rr20090");
			m_ochk_rr20090.Name = "m_ochk_rr20090";
			// 
			// m_ogrp_and
			// 
			m_ogrp_and.Controls.Add(m_ochk_rr20094);
			m_ogrp_and.Controls.Add(m_ochk_ANDZONING);
			m_ogrp_and.Controls.Add(m_ochk_rr62458);
			m_ogrp_and.Controls.Add(m_otxti_rr62459);
			resources.ApplyResources(m_ogrp_and, "m_ogrp_and");
			m_ogrp_and.Name = "m_ogrp_and";
			m_ogrp_and.TabStop = false;
			// 
			// m_ochk_rr20094
			// 
			resources.ApplyResources(m_ochk_rr20094, "m_ochk_rr20094");
			m_ochk_rr20094.Name = "m_ochk_rr20094";
			// 
			// m_ochk_ANDZONING
			// 
			resources.ApplyResources(m_ochk_ANDZONING, "m_ochk_ANDZONING");
			m_ochk_ANDZONING.Name = "m_ochk_ANDZONING";
			// 
			// m_ochk_rr62458
			// 
			resources.ApplyResources(m_ochk_rr62458, "m_ochk_rr62458");
			m_ochk_rr62458.Name = "m_ochk_rr62458";
			m_ochk_rr62458.Tag = "";
			// 
			// m_otxti_rr62459
			// 
			resources.ApplyResources(m_otxti_rr62459, "m_otxti_rr62459");
			m_otxti_rr62459.Name = "m_otxti_rr62459";
			// 
			// m_ogrp_rr20059
			// 
			m_ogrp_rr20059.Controls.Add(m_ocmb_rr20059);
			resources.ApplyResources(m_ogrp_rr20059, "m_ogrp_rr20059");
			m_ogrp_rr20059.Name = "m_ogrp_rr20059";
			m_ogrp_rr20059.TabStop = false;
			// 
			// m_ocmb_rr20059
			// 
			resources.ApplyResources(m_ocmb_rr20059, "m_ocmb_rr20059");
			m_ocmb_rr20059.Name = "m_ocmb_rr20059";
			// 
			// m_olbl_Serial
			// 
			resources.ApplyResources(m_olbl_Serial, "m_olbl_Serial");
			m_olbl_Serial.Name = "m_olbl_Serial";
			// 
			// m_olbl_SerialNumber
			// 
			resources.ApplyResources(m_olbl_SerialNumber, "m_olbl_SerialNumber");
			m_olbl_SerialNumber.Name = "m_olbl_SerialNumber";
			// 
			// SensorNewMagicDlg
			// 
			resources.ApplyResources(this, "$this");
			Controls.Add(m_olbl_SerialNumber);
			Controls.Add(m_olbl_Serial);
			Controls.Add(m_ogrp_rr20059);
			Controls.Add(m_ogrp_and);
			Controls.Add(m_ochk_rr20090);
			Controls.Add(m_ogrp_rr20075);
			Controls.Add(m_ogrp_resetaction);
			Controls.Add(m_obtn_security);
			Controls.Add(m_obtn_cancel);
			Controls.Add(m_obtn_ok);
			Controls.Add(m_obtn_help);
			Controls.Add(m_ogrp_rr20031);
			Controls.Add(m_ogrp_rr20076);
			Controls.Add(m_ogrp_rr20003);
			Controls.Add(m_ogrp_allowed_administration);
			Controls.Add(m_ogrp_Alarm_verification);
			Controls.Add(m_ogrp_rr20009);
			Controls.Add(m_ogrp_rr20011);
			Controls.Add(m_ogrp_Address);
			Cursor = Cursors.Default;
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "SensorNewMagicDlg";
			m_ogrp_resetaction.ResumeLayout(false);
			m_ogrp_resetaction.PerformLayout();
			m_ogrp_rr20031.ResumeLayout(false);
			m_ogrp_rr20076.ResumeLayout(false);
			m_ogrp_rr20003.ResumeLayout(false);
			m_ogrp_rr20003.PerformLayout();
			m_ogrp_allowed_administration.ResumeLayout(false);
			m_ogrp_Alarm_verification.ResumeLayout(false);
			m_ogrp_Alarm_verification.PerformLayout();
			m_ogrp_rr20009.ResumeLayout(false);
			m_ogrp_rr20009.PerformLayout();
			m_ogrp_rr20011.ResumeLayout(false);
			m_ogrp_rr20011.PerformLayout();
			m_ogrp_Address.ResumeLayout(false);
			m_ogrp_Address.PerformLayout();
			m_ogrp_rr20075.ResumeLayout(false);
			m_ogrp_and.ResumeLayout(false);
			m_ogrp_and.PerformLayout();
			m_ogrp_rr20059.ResumeLayout(false);
			ResumeLayout(false);
			PerformLayout();

		}
		#endregion
	}
}
