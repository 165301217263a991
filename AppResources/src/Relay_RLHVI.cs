/*
 * A fixed-border dialog whose group boxes, text boxes, combo boxes, check boxes, labels and four
 * buttons are built in InitializeComponent, with their display settings loaded from the form's
 * resources by ApplyResources. Two combo boxes are tagged "AlwaysSaveThisProperty", and only the
 * cancel button has a Click handler.
 */
using System.Windows.Forms;

namespace AppResources
{
	/// <summary>
	/// Summary description for Relay_RLHVI.
	/// </summary>
	public class Relay_RLHVI : Form
	{
		//Define all dynamic widgets-----------------------------------
		private GroupBox m_ogrp_rr20003;
		private TextBox m_otxt_rr20003;
		private GroupBox m_ogrp_rr20010;
		private ComboBox m_ocmb_rr20010;
		private Button m_obtn_ok;
		private Button m_obtn_security;
		private Button m_obtn_cancel;
		private Button m_obtn_help;
		private GroupBox m_ogrp_Feedback;
		private GroupBox m_ogrp_rr20066;
		/// <summary>
		/// Placed in m_ogrp_rr20066 next to m_olbl_Seconds.
		/// </summary>
		private TextBox m_otxti_rr20066;
		private Label m_olbl_Seconds;
		private GroupBox m_ogrp_rr20015;
		private ComboBox m_ocmb_rr20015;
		private GroupBox m_ogrp_Address;
		private TextBox m_otxti_rr20005;
		private Label m_olbl_rr20005;
		private GroupBox m_ogrp_rr62551;
		private ComboBox m_ocmb_rr62551;
		private GroupBox m_ogrp_AllowedAdmin;
		private CheckBox m_ochk_rr20086;
		private CheckBox m_ochk_rr20087;
		private CheckBox m_ochk_rr20079;
		private CheckBox m_ochk_rr20077;
		private GroupBox m_ogrp_rr69512;
		private ComboBox m_ocmb_rr69512;
		private TextBox m_otxti_rr20012;
		private Label m_olbl_rr20012;
		private CheckBox m_ochk_rr20006;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Initializes a new instance of the Relay_RLHVI class.
		/// </summary>
		public Relay_RLHVI()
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
			// True when called through Dispose() rather than from the finalizer, so managed
			// objects may be released.
			if( disposing )
			{
				// InitializeComponent never assigns components, so it stays null here unless other
				// code sets it.
				if (components != null) 
				{
					components.Dispose();
				}
			}
			// Lets the base form release its window and child controls.
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Relay_RLHVI));
			this.m_ogrp_rr20003 = new System.Windows.Forms.GroupBox();
			this.m_otxt_rr20003 = new System.Windows.Forms.TextBox();
			this.m_ogrp_rr20010 = new System.Windows.Forms.GroupBox();
			this.m_ocmb_rr20010 = new System.Windows.Forms.ComboBox();
			this.m_obtn_ok = new System.Windows.Forms.Button();
			this.m_obtn_security = new System.Windows.Forms.Button();
			this.m_obtn_cancel = new System.Windows.Forms.Button();
			this.m_obtn_help = new System.Windows.Forms.Button();
			this.m_ogrp_Feedback = new System.Windows.Forms.GroupBox();
			this.m_ogrp_rr69512 = new System.Windows.Forms.GroupBox();
			this.m_ocmb_rr69512 = new System.Windows.Forms.ComboBox();
			this.m_ogrp_rr20066 = new System.Windows.Forms.GroupBox();
			this.m_otxti_rr20066 = new System.Windows.Forms.TextBox();
			this.m_olbl_Seconds = new System.Windows.Forms.Label();
			this.m_ochk_rr20006 = new System.Windows.Forms.CheckBox();
			this.m_ogrp_rr20015 = new System.Windows.Forms.GroupBox();
			this.m_ocmb_rr20015 = new System.Windows.Forms.ComboBox();
			this.m_ogrp_Address = new System.Windows.Forms.GroupBox();
			this.m_otxti_rr20012 = new System.Windows.Forms.TextBox();
			this.m_olbl_rr20012 = new System.Windows.Forms.Label();
			this.m_otxti_rr20005 = new System.Windows.Forms.TextBox();
			this.m_olbl_rr20005 = new System.Windows.Forms.Label();
			this.m_ogrp_rr62551 = new System.Windows.Forms.GroupBox();
			this.m_ocmb_rr62551 = new System.Windows.Forms.ComboBox();
			this.m_ogrp_AllowedAdmin = new System.Windows.Forms.GroupBox();
			this.m_ochk_rr20086 = new System.Windows.Forms.CheckBox();
			this.m_ochk_rr20087 = new System.Windows.Forms.CheckBox();
			this.m_ochk_rr20079 = new System.Windows.Forms.CheckBox();
			this.m_ochk_rr20077 = new System.Windows.Forms.CheckBox();
			this.m_ogrp_rr20003.SuspendLayout();
			this.m_ogrp_rr20010.SuspendLayout();
			this.m_ogrp_Feedback.SuspendLayout();
			this.m_ogrp_rr69512.SuspendLayout();
			this.m_ogrp_rr20066.SuspendLayout();
			this.m_ogrp_rr20015.SuspendLayout();
			this.m_ogrp_Address.SuspendLayout();
			this.m_ogrp_rr62551.SuspendLayout();
			this.m_ogrp_AllowedAdmin.SuspendLayout();
			this.SuspendLayout();
			// 
			// m_ogrp_rr20003
			// 
			resources.ApplyResources( this.m_ogrp_rr20003, "m_ogrp_rr20003" );
			this.m_ogrp_rr20003.Controls.Add( this.m_otxt_rr20003 );
			this.m_ogrp_rr20003.Name = "m_ogrp_rr20003";
			this.m_ogrp_rr20003.TabStop = false;
			// 
			// m_otxt_rr20003
			// 
			resources.ApplyResources( this.m_otxt_rr20003, "m_otxt_rr20003" );
			this.m_otxt_rr20003.Name = "m_otxt_rr20003";
			// 
			// m_ogrp_rr20010
			// 
			this.m_ogrp_rr20010.Controls.Add( this.m_ocmb_rr20010 );
			resources.ApplyResources( this.m_ogrp_rr20010, "m_ogrp_rr20010" );
			this.m_ogrp_rr20010.Name = "m_ogrp_rr20010";
			this.m_ogrp_rr20010.TabStop = false;
			// 
			// m_ocmb_rr20010
			// 
			resources.ApplyResources( this.m_ocmb_rr20010, "m_ocmb_rr20010" );
			this.m_ocmb_rr20010.Name = "m_ocmb_rr20010";
			// 
			// m_obtn_ok
			// 
			resources.ApplyResources( this.m_obtn_ok, "m_obtn_ok" );
			this.m_obtn_ok.Name = "m_obtn_ok";
			// 
			// m_obtn_security
			// 
			resources.ApplyResources( this.m_obtn_security, "m_obtn_security" );
			this.m_obtn_security.Name = "m_obtn_security";
			// 
			// m_obtn_cancel
			// 
			resources.ApplyResources( this.m_obtn_cancel, "m_obtn_cancel" );
			this.m_obtn_cancel.Name = "m_obtn_cancel";
			this.m_obtn_cancel.Click += new System.EventHandler( this.m_obtn_cancel_Click );
			// 
			// m_obtn_help
			// 
			resources.ApplyResources( this.m_obtn_help, "m_obtn_help" );
			this.m_obtn_help.Name = "m_obtn_help";
			// 
			// m_ogrp_Feedback
			// 
			resources.ApplyResources( this.m_ogrp_Feedback, "m_ogrp_Feedback" );
			this.m_ogrp_Feedback.Controls.Add( this.m_ogrp_rr69512 );
			this.m_ogrp_Feedback.Controls.Add( this.m_ogrp_rr20066 );
			this.m_ogrp_Feedback.Controls.Add( this.m_ochk_rr20006 );
			this.m_ogrp_Feedback.Name = "m_ogrp_Feedback";
			this.m_ogrp_Feedback.TabStop = false;
			// 
			// m_ogrp_rr69512
			// 
			this.m_ogrp_rr69512.Controls.Add( this.m_ocmb_rr69512 );
			resources.ApplyResources( this.m_ogrp_rr69512, "m_ogrp_rr69512" );
			this.m_ogrp_rr69512.Name = "m_ogrp_rr69512";
			this.m_ogrp_rr69512.TabStop = false;
			// 
			// m_ocmb_rr69512
			// 
			resources.ApplyResources( this.m_ocmb_rr69512, "m_ocmb_rr69512" );
			this.m_ocmb_rr69512.Name = "m_ocmb_rr69512";
			this.m_ocmb_rr69512.Tag = "AlwaysSaveThisProperty";
			// 
			// m_ogrp_rr20066
			// 
			resources.ApplyResources( this.m_ogrp_rr20066, "m_ogrp_rr20066" );
			this.m_ogrp_rr20066.Controls.Add( this.m_otxti_rr20066 );
			this.m_ogrp_rr20066.Controls.Add( this.m_olbl_Seconds );
			this.m_ogrp_rr20066.Name = "m_ogrp_rr20066";
			this.m_ogrp_rr20066.TabStop = false;
			// 
			// m_otxti_rr20066
			// 
			resources.ApplyResources( this.m_otxti_rr20066, "m_otxti_rr20066" );
			this.m_otxti_rr20066.Name = "m_otxti_rr20066";
			// 
			// m_olbl_Seconds
			// 
			resources.ApplyResources( this.m_olbl_Seconds, "m_olbl_Seconds" );
			this.m_olbl_Seconds.Name = "m_olbl_Seconds";
			// 
			// m_ochk_rr20006
			// 
			resources.ApplyResources( this.m_ochk_rr20006, "m_ochk_rr20006" );
			this.m_ochk_rr20006.Name = "m_ochk_rr20006";
			// 
			// m_ogrp_rr20015
			// 
			resources.ApplyResources( this.m_ogrp_rr20015, "m_ogrp_rr20015" );
			this.m_ogrp_rr20015.Controls.Add( this.m_ocmb_rr20015 );
			this.m_ogrp_rr20015.Name = "m_ogrp_rr20015";
			this.m_ogrp_rr20015.TabStop = false;
			// 
			// m_ocmb_rr20015
			// 
			resources.ApplyResources( this.m_ocmb_rr20015, "m_ocmb_rr20015" );
			this.m_ocmb_rr20015.Name = "m_ocmb_rr20015";
			this.m_ocmb_rr20015.Tag = "AlwaysSaveThisProperty";
			// 
			// m_ogrp_Address
			// 
			this.m_ogrp_Address.Controls.Add( this.m_otxti_rr20012 );
			this.m_ogrp_Address.Controls.Add( this.m_olbl_rr20012 );
			this.m_ogrp_Address.Controls.Add( this.m_otxti_rr20005 );
			this.m_ogrp_Address.Controls.Add( this.m_olbl_rr20005 );
			resources.ApplyResources( this.m_ogrp_Address, "m_ogrp_Address" );
			this.m_ogrp_Address.Name = "m_ogrp_Address";
			this.m_ogrp_Address.TabStop = false;
			// 
			// m_otxti_rr20012
			// 
			resources.ApplyResources( this.m_otxti_rr20012, "m_otxti_rr20012" );
			this.m_otxti_rr20012.Name = "m_otxti_rr20012";
			// 
			// m_olbl_rr20012
			// 
			resources.ApplyResources( this.m_olbl_rr20012, "m_olbl_rr20012" );
			this.m_olbl_rr20012.Name = "m_olbl_rr20012";
			// 
			// m_otxti_rr20005
			// 
			resources.ApplyResources( this.m_otxti_rr20005, "m_otxti_rr20005" );
			this.m_otxti_rr20005.Name = "m_otxti_rr20005";
			// 
			// m_olbl_rr20005
			// 
			resources.ApplyResources( this.m_olbl_rr20005, "m_olbl_rr20005" );
			this.m_olbl_rr20005.Name = "m_olbl_rr20005";
			// 
			// m_ogrp_rr62551
			// 
			resources.ApplyResources( this.m_ogrp_rr62551, "m_ogrp_rr62551" );
			this.m_ogrp_rr62551.Controls.Add( this.m_ocmb_rr62551 );
			this.m_ogrp_rr62551.Name = "m_ogrp_rr62551";
			this.m_ogrp_rr62551.TabStop = false;
			// 
			// m_ocmb_rr62551
			// 
			resources.ApplyResources( this.m_ocmb_rr62551, "m_ocmb_rr62551" );
			this.m_ocmb_rr62551.Name = "m_ocmb_rr62551";
			// 
			// m_ogrp_AllowedAdmin
			// 
			resources.ApplyResources( this.m_ogrp_AllowedAdmin, "m_ogrp_AllowedAdmin" );
			this.m_ogrp_AllowedAdmin.Controls.Add( this.m_ochk_rr20086 );
			this.m_ogrp_AllowedAdmin.Controls.Add( this.m_ochk_rr20087 );
			this.m_ogrp_AllowedAdmin.Controls.Add( this.m_ochk_rr20079 );
			this.m_ogrp_AllowedAdmin.Controls.Add( this.m_ochk_rr20077 );
			this.m_ogrp_AllowedAdmin.Name = "m_ogrp_AllowedAdmin";
			this.m_ogrp_AllowedAdmin.TabStop = false;
			// 
			// m_ochk_rr20086
			// 
			resources.ApplyResources( this.m_ochk_rr20086, "m_ochk_rr20086" );
			this.m_ochk_rr20086.Name = "m_ochk_rr20086";
			// 
			// m_ochk_rr20087
			// 
			resources.ApplyResources( this.m_ochk_rr20087, "m_ochk_rr20087" );
			this.m_ochk_rr20087.Name = "m_ochk_rr20087";
			// 
			// m_ochk_rr20079
			// 
			resources.ApplyResources( this.m_ochk_rr20079, "m_ochk_rr20079" );
			this.m_ochk_rr20079.Name = "m_ochk_rr20079";
			// 
			// m_ochk_rr20077
			// 
			resources.ApplyResources( this.m_ochk_rr20077, "m_ochk_rr20077" );
			this.m_ochk_rr20077.Name = "m_ochk_rr20077";
			// 
			// $this
			// 
			resources.ApplyResources( this, "$this" );
			this.Controls.Add( this.m_ogrp_AllowedAdmin );
			this.Controls.Add( this.m_ogrp_rr62551 );
			this.Controls.Add( this.m_ogrp_rr20003 );
			this.Controls.Add( this.m_ogrp_rr20010 );
			this.Controls.Add( this.m_obtn_ok );
			this.Controls.Add( this.m_obtn_security );
			this.Controls.Add( this.m_obtn_cancel );
			this.Controls.Add( this.m_obtn_help );
			this.Controls.Add( this.m_ogrp_Feedback );
			this.Controls.Add( this.m_ogrp_rr20015 );
			this.Controls.Add( this.m_ogrp_Address );
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Name = "Relay_RLHVI";
			this.m_ogrp_rr20003.ResumeLayout( false );
			this.m_ogrp_rr20003.PerformLayout();
			this.m_ogrp_rr20010.ResumeLayout( false );
			this.m_ogrp_Feedback.ResumeLayout( false );
			this.m_ogrp_rr69512.ResumeLayout( false );
			this.m_ogrp_rr20066.ResumeLayout( false );
			this.m_ogrp_rr20066.PerformLayout();
			this.m_ogrp_rr20015.ResumeLayout( false );
			this.m_ogrp_Address.ResumeLayout( false );
			this.m_ogrp_Address.PerformLayout();
			this.m_ogrp_rr62551.ResumeLayout( false );
			this.m_ogrp_AllowedAdmin.ResumeLayout( false );
			this.ResumeLayout( false );

		}
		#endregion
		
		/// <summary>
		/// Attached to m_obtn_cancel's Click event in InitializeComponent.
		/// </summary>
		private void m_obtn_cancel_Click(object sender, System.EventArgs e)
		{
		
		}
	}
}
