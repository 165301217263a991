/*
 * Two Windows Forms dialogs that build their control trees. In each InitializeComponent, controls
 * are created, nested in group boxes, and given their position, size and text from the form's
 * resources, keyed by each control's name. Layout is suspended while controls are added and
 * resumed at the end, so positioning runs once. LEDModule_DataGrid hosts a data grid that has no
 * data source set here. LED_ATG420 is a fixed-border dialog without maximize or minimize boxes.
 */
using System;
using System.Drawing;


namespace AppResources
{
	#region LEDModule_DataGrid
	
	/// <summary>
	/// Layout and texts of every control come from this form's resource file through
	/// ApplyResources, so a culture-specific resource set can change them without code edits.
	/// </summary>
	public class LEDModule_DataGrid : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button m_obtn_security;
		private System.Windows.Forms.Button m_obtn_cancel;
		private System.Windows.Forms.Button m_obtn_ok;
		private System.Windows.Forms.Button m_obtn_help;
		/// <summary>
		/// Parent of the rr20003 and rr20008 text boxes and their labels, so moving this group
		/// moves all four.
		/// </summary>
		private System.Windows.Forms.GroupBox m_ogrp_GroupBox1;
		private System.Windows.Forms.TextBox m_otxt_rr20003;
		private System.Windows.Forms.TextBox m_otxti_rr20008;
		/// <summary>
		/// Holds the StartFrom label, the auto-numbering button and the start-value combo.
		/// </summary>
		private System.Windows.Forms.GroupBox m_ogrp_AutoNumbering;
		private System.Windows.Forms.Label m_olbl_StartFrom;
		private System.Windows.Forms.Button m_obtn_AutoNumbering;
		/// <summary>
		/// DropDownList style blocks typing, so the start value is either one of the listed entries
		/// or no selection at all.
		/// </summary>
		private System.Windows.Forms.ComboBox m_ocmb_StartFrom;
		/// <summary>
		/// Contains only the grid, which gets its bounds from the resources.
		/// </summary>
		private System.Windows.Forms.GroupBox m_ogrp_LEDs;
		/// <summary>
		/// Sorting is off, so grid rows keep the order of the bound data.
		/// </summary>
		private System.Windows.Forms.DataGrid m_odg_LEDDataGrid;
		private System.Windows.Forms.Label m_olbl_rr20003;
		private System.Windows.Forms.Label m_olbl_rr20008;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Every control field stays null until InitializeComponent runs, so nothing may touch the
		/// controls before this call.
		/// </summary>
		public LEDModule_DataGrid()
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
			// The container is released only on an explicit dispose, while the base form is
			// disposed in both cases.
			if( disposing )
			{
				// In the code here nothing assigns components, so it stays null and this branch is
				// skipped.
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LEDModule_DataGrid));
            this.m_obtn_security = new System.Windows.Forms.Button();
            this.m_obtn_cancel = new System.Windows.Forms.Button();
            this.m_obtn_ok = new System.Windows.Forms.Button();
            this.m_obtn_help = new System.Windows.Forms.Button();
            this.m_ogrp_GroupBox1 = new System.Windows.Forms.GroupBox();
            this.m_otxt_rr20003 = new System.Windows.Forms.TextBox();
            this.m_olbl_rr20003 = new System.Windows.Forms.Label();
            this.m_olbl_rr20008 = new System.Windows.Forms.Label();
            this.m_otxti_rr20008 = new System.Windows.Forms.TextBox();
            this.m_ogrp_AutoNumbering = new System.Windows.Forms.GroupBox();
            this.m_olbl_StartFrom = new System.Windows.Forms.Label();
            this.m_obtn_AutoNumbering = new System.Windows.Forms.Button();
            this.m_ocmb_StartFrom = new System.Windows.Forms.ComboBox();
            this.m_ogrp_LEDs = new System.Windows.Forms.GroupBox();
            this.m_odg_LEDDataGrid = new System.Windows.Forms.DataGrid();
            this.m_ogrp_GroupBox1.SuspendLayout();
            this.m_ogrp_AutoNumbering.SuspendLayout();
            this.m_ogrp_LEDs.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_odg_LEDDataGrid)).BeginInit();
            this.SuspendLayout();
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
            // m_ogrp_GroupBox1
            // 
            this.m_ogrp_GroupBox1.Controls.Add(this.m_otxt_rr20003);
            this.m_ogrp_GroupBox1.Controls.Add(this.m_olbl_rr20003);
            this.m_ogrp_GroupBox1.Controls.Add(this.m_olbl_rr20008);
            this.m_ogrp_GroupBox1.Controls.Add(this.m_otxti_rr20008);
            resources.ApplyResources(this.m_ogrp_GroupBox1, "m_ogrp_GroupBox1");
            this.m_ogrp_GroupBox1.Name = "m_ogrp_GroupBox1";
            this.m_ogrp_GroupBox1.TabStop = false;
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
            // m_olbl_rr20008
            // 
            resources.ApplyResources(this.m_olbl_rr20008, "m_olbl_rr20008");
            this.m_olbl_rr20008.Name = "m_olbl_rr20008";
            // 
            // m_otxti_rr20008
            // 
            resources.ApplyResources(this.m_otxti_rr20008, "m_otxti_rr20008");
            this.m_otxti_rr20008.Name = "m_otxti_rr20008";
            // 
            // m_ogrp_AutoNumbering
            // 
            resources.ApplyResources(this.m_ogrp_AutoNumbering, "m_ogrp_AutoNumbering");
            this.m_ogrp_AutoNumbering.Controls.Add(this.m_olbl_StartFrom);
            this.m_ogrp_AutoNumbering.Controls.Add(this.m_obtn_AutoNumbering);
            this.m_ogrp_AutoNumbering.Controls.Add(this.m_ocmb_StartFrom);
            this.m_ogrp_AutoNumbering.Name = "m_ogrp_AutoNumbering";
            this.m_ogrp_AutoNumbering.TabStop = false;
            // 
            // m_olbl_StartFrom
            // 
            resources.ApplyResources(this.m_olbl_StartFrom, "m_olbl_StartFrom");
            this.m_olbl_StartFrom.Name = "m_olbl_StartFrom";
            // 
            // m_obtn_AutoNumbering
            // 
            resources.ApplyResources(this.m_obtn_AutoNumbering, "m_obtn_AutoNumbering");
            this.m_obtn_AutoNumbering.Name = "m_obtn_AutoNumbering";
            // 
            // m_ocmb_StartFrom
            // 
            this.m_ocmb_StartFrom.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.m_ocmb_StartFrom, "m_ocmb_StartFrom");
            this.m_ocmb_StartFrom.Name = "m_ocmb_StartFrom";
            // 
            // m_ogrp_LEDs
            // 
            resources.ApplyResources(this.m_ogrp_LEDs, "m_ogrp_LEDs");
            this.m_ogrp_LEDs.Controls.Add(this.m_odg_LEDDataGrid);
            this.m_ogrp_LEDs.Name = "m_ogrp_LEDs";
            this.m_ogrp_LEDs.TabStop = false;
            // 
            // m_odg_LEDDataGrid
            // 
            this.m_odg_LEDDataGrid.AllowSorting = false;
            this.m_odg_LEDDataGrid.BackColor = System.Drawing.SystemColors.Control;
            this.m_odg_LEDDataGrid.BackgroundColor = System.Drawing.SystemColors.Window;
            this.m_odg_LEDDataGrid.CaptionVisible = false;
            this.m_odg_LEDDataGrid.DataMember = "";
            resources.ApplyResources(this.m_odg_LEDDataGrid, "m_odg_LEDDataGrid");
            this.m_odg_LEDDataGrid.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.m_odg_LEDDataGrid.Name = "m_odg_LEDDataGrid";
            this.m_odg_LEDDataGrid.SelectionBackColor = System.Drawing.SystemColors.Window;
            // 
            // LEDModule_DataGrid
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.m_ogrp_LEDs);
            this.Controls.Add(this.m_ogrp_AutoNumbering);
            this.Controls.Add(this.m_ogrp_GroupBox1);
            this.Controls.Add(this.m_obtn_security);
            this.Controls.Add(this.m_obtn_cancel);
            this.Controls.Add(this.m_obtn_ok);
            this.Controls.Add(this.m_obtn_help);
            this.Name = "LEDModule_DataGrid";
            this.m_ogrp_GroupBox1.ResumeLayout(false);
            this.m_ogrp_GroupBox1.PerformLayout();
            this.m_ogrp_AutoNumbering.ResumeLayout(false);
            this.m_ogrp_LEDs.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_odg_LEDDataGrid)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion
	}
	
	#endregion
	
	#region LED_ATG420
		
	internal partial class LED_ATG420 : System.Windows.Forms.Form
	{
		/// <summary>
		/// Groups the rr20012 and rr20005 text boxes with their labels.
		/// </summary>
		private System.Windows.Forms.GroupBox m_ogrp_Address;
		private System.Windows.Forms.TextBox m_otxti_rr20012;
		private System.Windows.Forms.TextBox m_otxti_rr20005;
		private System.Windows.Forms.Label m_olbl_rr20012;
		private System.Windows.Forms.Label m_olbl_rr20005;
		/// <summary>
		/// Holds only the rr20015 combo, whose DropDownStyle is not set in code, unlike
		/// m_ocmb_StartFrom.
		/// </summary>
		private System.Windows.Forms.GroupBox m_ogrp_rr20015;
		private System.Windows.Forms.ComboBox m_ocmb_rr20015;
		/// <summary>
		/// Added straight to the form, not to any group box.
		/// </summary>
		private System.Windows.Forms.Button m_obtn_AutoNumbering;
		private System.Windows.Forms.GroupBox m_ogrp_rr20003;
		private System.Windows.Forms.TextBox m_otxt_rr20003;
		private System.Windows.Forms.Button m_obtn_ok;
		private System.Windows.Forms.Button m_obtn_cancel;
		private System.Windows.Forms.Button m_obtn_help;
		private System.Windows.Forms.GroupBox m_ogrp_rr91456;
		private System.Windows.Forms.ComboBox m_oImgCmb_rr91456;
				
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// The controls exist only after InitializeComponent returns.
		/// </summary>
		public LED_ATG420()
		{
            // The Load handler subscribed here runs later, when the form is first shown, not
            // during construction.
            InitializeComponent();
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LED_ATG420));
            this.m_ogrp_Address = new System.Windows.Forms.GroupBox();
            this.m_otxti_rr20012 = new System.Windows.Forms.TextBox();
            this.m_otxti_rr20005 = new System.Windows.Forms.TextBox();
            this.m_olbl_rr20012 = new System.Windows.Forms.Label();
            this.m_olbl_rr20005 = new System.Windows.Forms.Label();
            this.m_ogrp_rr20015 = new System.Windows.Forms.GroupBox();
            this.m_ocmb_rr20015 = new System.Windows.Forms.ComboBox();
            this.m_obtn_AutoNumbering = new System.Windows.Forms.Button();
            this.m_ogrp_rr20003 = new System.Windows.Forms.GroupBox();
            this.m_otxt_rr20003 = new System.Windows.Forms.TextBox();
            this.m_obtn_ok = new System.Windows.Forms.Button();
            this.m_obtn_cancel = new System.Windows.Forms.Button();
            this.m_obtn_help = new System.Windows.Forms.Button();
            this.m_ogrp_rr91456 = new System.Windows.Forms.GroupBox();
            this.m_oImgCmb_rr91456 = new System.Windows.Forms.ComboBox();
            this.m_ogrp_Address.SuspendLayout();
            this.m_ogrp_rr20015.SuspendLayout();
            this.m_ogrp_rr20003.SuspendLayout();
            this.m_ogrp_rr91456.SuspendLayout();
            this.SuspendLayout();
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
            // m_ogrp_rr20015
            // 
            this.m_ogrp_rr20015.Controls.Add(this.m_ocmb_rr20015);
            resources.ApplyResources(this.m_ogrp_rr20015, "m_ogrp_rr20015");
            this.m_ogrp_rr20015.Name = "m_ogrp_rr20015";
            this.m_ogrp_rr20015.TabStop = false;
            // 
            // m_ocmb_rr20015
            // 
            resources.ApplyResources(this.m_ocmb_rr20015, "m_ocmb_rr20015");
            this.m_ocmb_rr20015.Name = "m_ocmb_rr20015";
            // 
            // m_obtn_AutoNumbering
            // 
            resources.ApplyResources(this.m_obtn_AutoNumbering, "m_obtn_AutoNumbering");
            this.m_obtn_AutoNumbering.Name = "m_obtn_AutoNumbering";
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
            // m_ogrp_rr91456
            // 
            resources.ApplyResources(this.m_ogrp_rr91456, "m_ogrp_rr91456");
            this.m_ogrp_rr91456.Controls.Add(this.m_oImgCmb_rr91456);
            this.m_ogrp_rr91456.Name = "m_ogrp_rr91456";
            this.m_ogrp_rr91456.TabStop = false;
            // 
            // m_oImgCmb_rr91456
            // 
            resources.ApplyResources(this.m_oImgCmb_rr91456, "m_oImgCmb_rr91456");
            this.m_oImgCmb_rr91456.Name = "m_oImgCmb_rr91456";
            // 
            // LED_ATG420
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.m_ogrp_rr91456);
            this.Controls.Add(this.m_obtn_help);
            this.Controls.Add(this.m_obtn_ok);
            this.Controls.Add(this.m_obtn_cancel);
            this.Controls.Add(this.m_ogrp_rr20003);
            this.Controls.Add(this.m_obtn_AutoNumbering);
            this.Controls.Add(this.m_ogrp_rr20015);
            this.Controls.Add(this.m_ogrp_Address);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LED_ATG420";
            this.Load += new System.EventHandler(this.LED_ATG420_Load);
            this.m_ogrp_Address.ResumeLayout(false);
            this.m_ogrp_Address.PerformLayout();
            this.m_ogrp_rr20015.ResumeLayout(false);
            this.m_ogrp_rr20003.ResumeLayout(false);
            this.m_ogrp_rr20003.PerformLayout();
            this.m_ogrp_rr91456.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion

		// Load handler wired in InitializeComponent; the layout form does nothing on load.
		private void LED_ATG420_Load(object sender, System.EventArgs e)
		{

		}
    }

	#endregion
}
