/*
 * Declares a Windows Forms dialog whose fields hold its controls: labels, text boxes, combo boxes,
 * buttons, group boxes and a panel. None of these fields has an initializer, so each holds null
 * until something assigns it. The constructor's InitializeComponent call is the single point
 * through which the form is set up. Dispose works with the components container: it releases the
 * container only for an explicit dispose, then always hands the call to the base Form. The
 * numbered labels, combo boxes and text boxes come in matching counts of 32, with twice as many
 * text boxes in the first prefix group.
 */
using System.Windows.Forms;

namespace AppResources
{
	/// <summary>
	/// Summary description for LEDModuleDlg_New.
	/// </summary>
	public partial class LEDModuleDlg_New : System.Windows.Forms.Form
	{
		/// <summary>
		/// The rr-numbered label and text box fields are used as named. Like every control field in
		/// this class, each starts as null.
		/// </summary>
		private System.Windows.Forms.TextBox m_otxt_rr20003;
		private System.Windows.Forms.Label m_olbl_rr20003;
		private System.Windows.Forms.Label m_olbl_rr40049;
		private System.Windows.Forms.GroupBox m_ogrp_GroupBox1;
		private System.Windows.Forms.TextBox m_otxti_rr20008;
		private System.Windows.Forms.Button m_obtn_help;
		private System.Windows.Forms.Button m_obtn_cancel;
		private System.Windows.Forms.Button m_obtn_ok;
		private System.Windows.Forms.Button m_obtn_security;
		private System.Windows.Forms.Label m_olbl_rr40157;
		private System.Windows.Forms.Label m_olbl_rr40010;
		private System.Windows.Forms.Label m_olbl_rr40011;
		private System.Windows.Forms.Label m_olbl_rr40001;
		private System.Windows.Forms.Label m_olbl_rr40017;
		/// <summary>
		/// Label1 through Label32 are each declared exactly once, but not in numeric order (10 is
		/// followed by 20 down to 11, then 23, 21, 25). Find a label by its name, not by its
		/// position in this list.
		/// </summary>
		private System.Windows.Forms.Label m_olbl_Label1;
		private System.Windows.Forms.Label m_olbl_Label2;
		private System.Windows.Forms.Label m_olbl_Label3;
		private System.Windows.Forms.Label m_olbl_Label4;
		private System.Windows.Forms.Label m_olbl_Label5;
		private System.Windows.Forms.Label m_olbl_Label6;
		private System.Windows.Forms.Label m_olbl_Label7;
		private System.Windows.Forms.Label m_olbl_Label8;
		private System.Windows.Forms.Label m_olbl_Label9;
		private System.Windows.Forms.Label m_olbl_Label10;
		private System.Windows.Forms.Label m_olbl_Label20;
		private System.Windows.Forms.Label m_olbl_Label19;
		private System.Windows.Forms.Label m_olbl_Label18;
		private System.Windows.Forms.Label m_olbl_Label17;
		private System.Windows.Forms.Label m_olbl_Label16;
		private System.Windows.Forms.Label m_olbl_Label15;
		private System.Windows.Forms.Label m_olbl_Label14;
		private System.Windows.Forms.Label m_olbl_Label13;
		private System.Windows.Forms.Label m_olbl_Label12;
		private System.Windows.Forms.Label m_olbl_Label11;
		private System.Windows.Forms.Label m_olbl_Label23;
		private System.Windows.Forms.Label m_olbl_Label21;
		private System.Windows.Forms.Label m_olbl_Label25;
		private System.Windows.Forms.Label m_olbl_Label24;
		private System.Windows.Forms.Label m_olbl_Label22;
		private System.Windows.Forms.Label m_olbl_Label30;
		private System.Windows.Forms.Label m_olbl_Label29;
		private System.Windows.Forms.Label m_olbl_Label28;
		private System.Windows.Forms.Label m_olbl_Label26;
		private System.Windows.Forms.Label m_olbl_Label32;
		private System.Windows.Forms.Label m_olbl_Label27;
		private System.Windows.Forms.Label m_olbl_Label31;
		/// <summary>
		/// comboBox1 through comboBox32 also appear exactly once each, again out of numeric order
		/// (20 down to 11, then 23 down to 21, 30 down to 24, 32, 31). That gives 32 combo boxes,
		/// the same count as the numbered labels.
		/// </summary>
		private System.Windows.Forms.ComboBox m_ocmb_comboBox1;
		private System.Windows.Forms.ComboBox m_ocmb_comboBox2;
		private System.Windows.Forms.ComboBox m_ocmb_comboBox3;
		private System.Windows.Forms.ComboBox m_ocmb_comboBox4;
		private System.Windows.Forms.ComboBox m_ocmb_comboBox5;
		private System.Windows.Forms.ComboBox m_ocmb_comboBox6;
		private System.Windows.Forms.ComboBox m_ocmb_comboBox7;
		private System.Windows.Forms.ComboBox m_ocmb_comboBox8;
		private System.Windows.Forms.ComboBox m_ocmb_comboBox9;
		private System.Windows.Forms.ComboBox m_ocmb_comboBox10;
		private System.Windows.Forms.ComboBox m_ocmb_comboBox20;
		private System.Windows.Forms.ComboBox m_ocmb_comboBox19;
		private System.Windows.Forms.ComboBox m_ocmb_comboBox18;
		private System.Windows.Forms.ComboBox m_ocmb_comboBox17;
		private System.Windows.Forms.ComboBox m_ocmb_comboBox16;
		private System.Windows.Forms.ComboBox m_ocmb_comboBox15;
		private System.Windows.Forms.ComboBox m_ocmb_comboBox14;
		private System.Windows.Forms.ComboBox m_ocmb_comboBox13;
		private System.Windows.Forms.ComboBox m_ocmb_comboBox12;
		private System.Windows.Forms.ComboBox m_ocmb_comboBox11;
		private System.Windows.Forms.ComboBox m_ocmb_comboBox23;
		private System.Windows.Forms.ComboBox m_ocmb_comboBox22;
		private System.Windows.Forms.ComboBox m_ocmb_comboBox21;
		private System.Windows.Forms.ComboBox m_ocmb_comboBox30;
		private System.Windows.Forms.ComboBox m_ocmb_comboBox29;
		private System.Windows.Forms.ComboBox m_ocmb_comboBox28;
		private System.Windows.Forms.ComboBox m_ocmb_comboBox27;
		private System.Windows.Forms.ComboBox m_ocmb_comboBox26;
		private System.Windows.Forms.ComboBox m_ocmb_comboBox25;
		private System.Windows.Forms.ComboBox m_ocmb_comboBox24;
		private System.Windows.Forms.ComboBox m_ocmb_comboBox32;
		private System.Windows.Forms.ComboBox m_ocmb_comboBox31;
		/// <summary>
		/// The fields with the m_otxti_ prefix cover textBox1 through textBox64, each declared
		/// once, 64 in all. m_opnl_Panel sits in the middle of this run, just before textBox64, 63
		/// and 62.
		/// </summary>
		private System.Windows.Forms.TextBox m_otxti_textBox1;
		private System.Windows.Forms.TextBox m_otxti_textBox2;
		private System.Windows.Forms.TextBox m_otxti_textBox3;
		private System.Windows.Forms.TextBox m_otxti_textBox4;
		private System.Windows.Forms.TextBox m_otxti_textBox5;
		private System.Windows.Forms.TextBox m_otxti_textBox6;
		private System.Windows.Forms.TextBox m_otxti_textBox7;
		private System.Windows.Forms.TextBox m_otxti_textBox8;
		private System.Windows.Forms.TextBox m_otxti_textBox9;
		private System.Windows.Forms.TextBox m_otxti_textBox10;
		private System.Windows.Forms.TextBox m_otxti_textBox18;
		private System.Windows.Forms.TextBox m_otxti_textBox17;
		private System.Windows.Forms.TextBox m_otxti_textBox16;
		private System.Windows.Forms.TextBox m_otxti_textBox15;
		private System.Windows.Forms.TextBox m_otxti_textBox14;
		private System.Windows.Forms.TextBox m_otxti_textBox13;
		private System.Windows.Forms.TextBox m_otxti_textBox12;
		private System.Windows.Forms.TextBox m_otxti_textBox11;
		private System.Windows.Forms.TextBox m_otxti_textBox20;
		private System.Windows.Forms.TextBox m_otxti_textBox19;
		private System.Windows.Forms.TextBox m_otxti_textBox30;
		private System.Windows.Forms.TextBox m_otxti_textBox29;
		private System.Windows.Forms.TextBox m_otxti_textBox28;
		private System.Windows.Forms.TextBox m_otxti_textBox27;
		private System.Windows.Forms.TextBox m_otxti_textBox26;
		private System.Windows.Forms.TextBox m_otxti_textBox25;
		private System.Windows.Forms.TextBox m_otxti_textBox24;
		private System.Windows.Forms.TextBox m_otxti_textBox23;
		private System.Windows.Forms.TextBox m_otxti_textBox22;
		private System.Windows.Forms.TextBox m_otxti_textBox21;
		private System.Windows.Forms.TextBox m_otxti_textBox32;
		private System.Windows.Forms.TextBox m_otxti_textBox31;
		private System.Windows.Forms.TextBox m_otxti_textBox61;
		private System.Windows.Forms.TextBox m_otxti_textBox60;
		private System.Windows.Forms.TextBox m_otxti_textBox59;
		private System.Windows.Forms.TextBox m_otxti_textBox58;
		private System.Windows.Forms.TextBox m_otxti_textBox57;
		private System.Windows.Forms.TextBox m_otxti_textBox56;
		private System.Windows.Forms.TextBox m_otxti_textBox55;
		private System.Windows.Forms.TextBox m_otxti_textBox54;
		private System.Windows.Forms.TextBox m_otxti_textBox53;
		private System.Windows.Forms.TextBox m_otxti_textBox52;
		private System.Windows.Forms.TextBox m_otxti_textBox51;
		private System.Windows.Forms.TextBox m_otxti_textBox50;
		private System.Windows.Forms.TextBox m_otxti_textBox49;
		private System.Windows.Forms.TextBox m_otxti_textBox48;
		private System.Windows.Forms.TextBox m_otxti_textBox47;
		private System.Windows.Forms.TextBox m_otxti_textBox46;
		private System.Windows.Forms.TextBox m_otxti_textBox45;
		private System.Windows.Forms.TextBox m_otxti_textBox44;
		private System.Windows.Forms.TextBox m_otxti_textBox43;
		private System.Windows.Forms.TextBox m_otxti_textBox42;
		private System.Windows.Forms.TextBox m_otxti_textBox41;
		private System.Windows.Forms.TextBox m_otxti_textBox40;
		private System.Windows.Forms.TextBox m_otxti_textBox39;
		private System.Windows.Forms.TextBox m_otxti_textBox38;
		private System.Windows.Forms.TextBox m_otxti_textBox37;
		private System.Windows.Forms.TextBox m_otxti_textBox36;
		private System.Windows.Forms.TextBox m_otxti_textBox35;
		private System.Windows.Forms.TextBox m_otxti_textBox34;
		private System.Windows.Forms.TextBox m_otxti_textBox33;
		private System.Windows.Forms.Panel m_opnl_Panel;
		private System.Windows.Forms.TextBox m_otxti_textBox64;
		private System.Windows.Forms.TextBox m_otxti_textBox63;
		private System.Windows.Forms.TextBox m_otxti_textBox62;
		/// <summary>
		/// From textBox65 to textBox96 the prefix changes to m_otxt_. These 32 fields are declared
		/// in descending order, so the numbered text boxes form one unbroken range from 1 to 96
		/// split across two prefixes. Keep the prefix in mind when searching for a given number.
		/// </summary>
		private System.Windows.Forms.TextBox m_otxt_textBox96;
		private System.Windows.Forms.TextBox m_otxt_textBox95;
		private System.Windows.Forms.TextBox m_otxt_textBox94;
		private System.Windows.Forms.TextBox m_otxt_textBox93;
		private System.Windows.Forms.TextBox m_otxt_textBox92;
		private System.Windows.Forms.TextBox m_otxt_textBox91;
		private System.Windows.Forms.TextBox m_otxt_textBox90;
		private System.Windows.Forms.TextBox m_otxt_textBox89;
		private System.Windows.Forms.TextBox m_otxt_textBox88;
		private System.Windows.Forms.TextBox m_otxt_textBox87;
		private System.Windows.Forms.TextBox m_otxt_textBox86;
		private System.Windows.Forms.TextBox m_otxt_textBox85;
		private System.Windows.Forms.TextBox m_otxt_textBox84;
		private System.Windows.Forms.TextBox m_otxt_textBox83;
		private System.Windows.Forms.TextBox m_otxt_textBox82;
		private System.Windows.Forms.TextBox m_otxt_textBox81;
		private System.Windows.Forms.TextBox m_otxt_textBox80;
		private System.Windows.Forms.TextBox m_otxt_textBox79;
		private System.Windows.Forms.TextBox m_otxt_textBox78;
		private System.Windows.Forms.TextBox m_otxt_textBox77;
		private System.Windows.Forms.TextBox m_otxt_textBox76;
		private System.Windows.Forms.TextBox m_otxt_textBox75;
		private System.Windows.Forms.TextBox m_otxt_textBox74;
		private System.Windows.Forms.TextBox m_otxt_textBox73;
		private System.Windows.Forms.TextBox m_otxt_textBox72;
		private System.Windows.Forms.TextBox m_otxt_textBox71;
		private System.Windows.Forms.TextBox m_otxt_textBox70;
		private System.Windows.Forms.TextBox m_otxt_textBox69;
		private System.Windows.Forms.TextBox m_otxt_textBox68;
		private System.Windows.Forms.TextBox m_otxt_textBox67;
		private System.Windows.Forms.TextBox m_otxt_textBox66;
		private System.Windows.Forms.TextBox m_otxt_textBox65;
		/// <summary>
		/// Two more group boxes, a start-from combo box, a button and a label finish the field
		/// list. Like the rest, they are only declared here.
		/// </summary>
		private System.Windows.Forms.GroupBox m_ogrp_AutoNumbering;
		private System.Windows.Forms.GroupBox m_ogrp_MainContainer;
		private System.Windows.Forms.ComboBox m_ocmb_StartFrom;
		private System.Windows.Forms.Button m_obtn_AutoNumbering;
		private System.Windows.Forms.Label m_olbl_StartFrom;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Takes no arguments. Whatever the dialog shows comes from InitializeComponent or from
		/// members set on the instance after construction.
		/// </summary>
		public LEDModuleDlg_New()
		{
            // Keep this as the first statement. Code added after it can rely on the control
            // fields. Code placed before it would find them null and throw on first member access.
            InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// disposing is true for an explicit Dispose call and false when called from a
			// finalizer. Managed objects such as the container may only be touched in the first
			// case, because during finalization they may already have been finalized.
			if( disposing )
			{
				// components is initialised to null, so this check skips disposal when nothing
				// ever assigned a container to it. Without it, an explicit Dispose would throw a
				// NullReferenceException.
				if (components != null) 
				{
					// Disposing the container in turn disposes each component that was added to
					// it, so those components need no separate cleanup here.
					components.Dispose();
				}
			}
			// Runs for both values of disposing, and only after the container has been released.
			// This way the Form base class always gets its own cleanup. Skipping this call or
			// returning early above would leave the base class's resources unreleased.
			base.Dispose( disposing );
		}
	}
}
