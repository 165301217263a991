/*
 * Builds a fixed-border dialog that holds a set of check boxes and label-and-text-box pairs inside
 * one group box, with OK, Cancel, Help and security buttons beside it. The constructor calls
 * InitializeComponent. That method creates every control and adds the group's children while
 * layout is suspended. It then takes each control's text, position and size from the class's
 * resource set. Layout resumes only after all children are in place, so the form is laid out once.
 */
#region using directives
using System.Windows.Forms;
#endregion

namespace AppResources
{
	/// <summary>
	/// NetworkPriority dialog class.
	/// </summary>
	public class NetworkPriorityTableDlg_2_5 : Form
	{
		/// <summary>
		/// Each control takes its text and layout from resources keyed by its field name, so
		/// renaming a field without renaming its resource entries leaves that control with default
		/// text and layout.
		/// </summary>
		private Button m_obtn_security;
		/// <summary>
		/// This is the form's AcceptButton, so Enter clicks it. It sets no DialogResult, so a click
		/// does not by itself close the dialog.
		/// </summary>
		private Button m_obtn_ok;
		/// <summary>
		/// Every check box, label and text box is a child of this group. Its TabStop is off, so
		/// tabbing moves straight to its children.
		/// </summary>
		private GroupBox m_ogrp_Priority;
		private CheckBox m_ochk_Warning;
		/// <summary>
		/// Each m_otxtr_ text box pairs with the m_olbl_ label that has the same suffix. Only the
		/// names and resource layout link them; no code does.
		/// </summary>
		private TextBox m_otxtr_rr69804;
		private Label m_olbl_rr69804;
		private CheckBox m_ochk_missingItem;
		private CheckBox m_ochk_WatchDog;
		private TextBox m_otxtr_rr69813;
		private Label m_olbl_rr69813;
		private TextBox m_otxtr_rr69808;
		private Label m_olbl_rr69808;
		/// <summary>
		/// This box and the seven check boxes declared after it start checked, so a dialog shown
		/// without loading values reports those eight as on.
		/// </summary>
		private CheckBox m_ochk_FireIntern;
		private TextBox m_otxtr_rr69769;
		private Label m_olbl_rr69769;
		private CheckBox m_ochk_FirePrealarm;
		private CheckBox m_ochk_Tamper;
		private CheckBox m_ochk_ActFailed;
		private CheckBox m_ochk_Water;
		private CheckBox m_ochk_Smoke;
		private CheckBox m_ochk_Heat;
		private CheckBox m_ochk_Fire;
		/// <summary>
		/// This box and every other check box outside the eight noted above start unchecked.
		/// </summary>
		private CheckBox m_ochk_Supervisory;
		private CheckBox m_ochk_TroubleIndication;
		private TextBox m_otxtr_rr69807;
		private Label m_olbl_rr69807;
		/// <summary>
		/// No text box shares this label's suffix.
		/// </summary>
		private Label m_olbl_rr89769;
		private CheckBox m_ochk_Pollution;
		private CheckBox m_ochk_Powerfail;
		private CheckBox m_ochk_Trouble;
		private CheckBox m_ochk_CoverOpen;
		private CheckBox m_ochk_PaperOut;
		private Label m_olbl_rr69765;
		private TextBox m_otxtr_rr69765;
		private TextBox m_otxtr_rr69764;
		private Label m_olbl_rr69764;
		private TextBox m_otxtr_rr69766;
		private Label m_olbl_rr69766;
		private TextBox m_otxtr_rr69763;
		private Label m_olbl_rr69763;
		private TextBox m_otxtr_rr69758;
		private Label m_olbl_rr69758;
		private TextBox m_otxtr_rr69768;
		private Label m_olbl_rr69768;
		private TextBox m_otxtr_rr69756;
		private Label m_olbl_rr69756;
		private TextBox m_otxtr_rr69761;
		private Label m_olbl_rr69761;
		private TextBox m_otxtr_rr69760;
		private Label m_olbl_rr69760;
		private TextBox m_otxtr_rr69759;
		private Label m_olbl_rr69759;
		private TextBox m_otxtr_rr69757;
		private Label m_olbl_rr69757;
		private TextBox m_otxtr_rr69755;
		private Label m_olbl_rr69755;
		private TextBox m_otxtr_rr69762;
		private Label m_olbl_rr69762;
		private TextBox m_otxtr_rr69754;
		private Label m_olbl_rr69754;
		private TextBox m_otxtr_rr69753;
		private Label m_olbl_rr69753;
		private TextBox m_otxtr_rr69752;
		private Label m_olbl_rr69752;
		private TextBox m_otxtr_rr69751;
		private Label m_olbl_rr69751;
		/// <summary>
		/// Clicking this button or pressing Esc closes the dialog with DialogResult.Cancel and
		/// needs no handler.
		/// </summary>
		private Button m_obtn_cancel;
		/// <summary>
		/// It has no DialogResult, so clicking it leaves the dialog open.
		/// </summary>
		private Button m_obtn_help;
		private Label m_olbl_rr69816;
		private Label m_olbl_rr69817;
		private TextBox m_otxtr_rr69817;
		private TextBox m_otxtr_rr69816;
		private CheckBox m_ochk_WarningHeat;
		private CheckBox m_ochk_WarningSmoke;
		private CheckBox m_ochk_InfoAlarm;
		private TextBox m_otxtr_rr66701;
		private Label m_olbl_rr66701;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components;

		/// <summary>
		/// Initializes a new instance of the NetworkPriorityTableDlg_2_5 class.
		/// </summary>
		public NetworkPriorityTableDlg_2_5()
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
			// When disposing is false, the call comes from the finalizer, and other managed
			// objects must not be touched.
			if( disposing )
			{
				// InitializeComponent never assigns components, so the field can be null here.
				// This check keeps Dispose from throwing in that case.
				if (components != null) 
				{
					components.Dispose();
				}
			}
			// This must run on both paths, because the base form disposes its child controls and
			// window handle.
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NetworkPriorityTableDlg_2_5));
			this.m_obtn_security = new System.Windows.Forms.Button();
			this.m_obtn_ok = new System.Windows.Forms.Button();
			this.m_ogrp_Priority = new System.Windows.Forms.GroupBox();
			this.m_ochk_InfoAlarm = new System.Windows.Forms.CheckBox();
			this.m_otxtr_rr66701 = new System.Windows.Forms.TextBox();
			this.m_olbl_rr66701 = new System.Windows.Forms.Label();
			this.m_ochk_WarningHeat = new System.Windows.Forms.CheckBox();
			this.m_ochk_WarningSmoke = new System.Windows.Forms.CheckBox();
			this.m_otxtr_rr69817 = new System.Windows.Forms.TextBox();
			this.m_otxtr_rr69816 = new System.Windows.Forms.TextBox();
			this.m_olbl_rr69817 = new System.Windows.Forms.Label();
			this.m_olbl_rr69816 = new System.Windows.Forms.Label();
			this.m_ochk_Warning = new System.Windows.Forms.CheckBox();
			this.m_otxtr_rr69804 = new System.Windows.Forms.TextBox();
			this.m_olbl_rr69804 = new System.Windows.Forms.Label();
			this.m_ochk_missingItem = new System.Windows.Forms.CheckBox();
			this.m_ochk_WatchDog = new System.Windows.Forms.CheckBox();
			this.m_otxtr_rr69813 = new System.Windows.Forms.TextBox();
			this.m_olbl_rr69813 = new System.Windows.Forms.Label();
			this.m_otxtr_rr69808 = new System.Windows.Forms.TextBox();
			this.m_olbl_rr69808 = new System.Windows.Forms.Label();
			this.m_ochk_FireIntern = new System.Windows.Forms.CheckBox();
			this.m_otxtr_rr69769 = new System.Windows.Forms.TextBox();
			this.m_olbl_rr69769 = new System.Windows.Forms.Label();
			this.m_ochk_FirePrealarm = new System.Windows.Forms.CheckBox();
			this.m_ochk_Tamper = new System.Windows.Forms.CheckBox();
			this.m_ochk_ActFailed = new System.Windows.Forms.CheckBox();
			this.m_ochk_Water = new System.Windows.Forms.CheckBox();
			this.m_ochk_Smoke = new System.Windows.Forms.CheckBox();
			this.m_ochk_Heat = new System.Windows.Forms.CheckBox();
			this.m_ochk_Fire = new System.Windows.Forms.CheckBox();
			this.m_ochk_Supervisory = new System.Windows.Forms.CheckBox();
			this.m_ochk_TroubleIndication = new System.Windows.Forms.CheckBox();
			this.m_otxtr_rr69807 = new System.Windows.Forms.TextBox();
			this.m_olbl_rr69807 = new System.Windows.Forms.Label();
			this.m_olbl_rr89769 = new System.Windows.Forms.Label();
			this.m_ochk_Pollution = new System.Windows.Forms.CheckBox();
			this.m_ochk_Powerfail = new System.Windows.Forms.CheckBox();
			this.m_ochk_Trouble = new System.Windows.Forms.CheckBox();
			this.m_ochk_CoverOpen = new System.Windows.Forms.CheckBox();
			this.m_ochk_PaperOut = new System.Windows.Forms.CheckBox();
			this.m_olbl_rr69765 = new System.Windows.Forms.Label();
			this.m_otxtr_rr69765 = new System.Windows.Forms.TextBox();
			this.m_otxtr_rr69764 = new System.Windows.Forms.TextBox();
			this.m_olbl_rr69764 = new System.Windows.Forms.Label();
			this.m_otxtr_rr69766 = new System.Windows.Forms.TextBox();
			this.m_olbl_rr69766 = new System.Windows.Forms.Label();
			this.m_otxtr_rr69763 = new System.Windows.Forms.TextBox();
			this.m_olbl_rr69763 = new System.Windows.Forms.Label();
			this.m_otxtr_rr69758 = new System.Windows.Forms.TextBox();
			this.m_olbl_rr69758 = new System.Windows.Forms.Label();
			this.m_otxtr_rr69768 = new System.Windows.Forms.TextBox();
			this.m_olbl_rr69768 = new System.Windows.Forms.Label();
			this.m_otxtr_rr69756 = new System.Windows.Forms.TextBox();
			this.m_olbl_rr69756 = new System.Windows.Forms.Label();
			this.m_otxtr_rr69761 = new System.Windows.Forms.TextBox();
			this.m_olbl_rr69761 = new System.Windows.Forms.Label();
			this.m_otxtr_rr69760 = new System.Windows.Forms.TextBox();
			this.m_olbl_rr69760 = new System.Windows.Forms.Label();
			this.m_otxtr_rr69759 = new System.Windows.Forms.TextBox();
			this.m_olbl_rr69759 = new System.Windows.Forms.Label();
			this.m_otxtr_rr69757 = new System.Windows.Forms.TextBox();
			this.m_olbl_rr69757 = new System.Windows.Forms.Label();
			this.m_otxtr_rr69755 = new System.Windows.Forms.TextBox();
			this.m_olbl_rr69755 = new System.Windows.Forms.Label();
			this.m_otxtr_rr69762 = new System.Windows.Forms.TextBox();
			this.m_olbl_rr69762 = new System.Windows.Forms.Label();
			this.m_otxtr_rr69754 = new System.Windows.Forms.TextBox();
			this.m_olbl_rr69754 = new System.Windows.Forms.Label();
			this.m_otxtr_rr69753 = new System.Windows.Forms.TextBox();
			this.m_olbl_rr69753 = new System.Windows.Forms.Label();
			this.m_otxtr_rr69752 = new System.Windows.Forms.TextBox();
			this.m_olbl_rr69752 = new System.Windows.Forms.Label();
			this.m_otxtr_rr69751 = new System.Windows.Forms.TextBox();
			this.m_olbl_rr69751 = new System.Windows.Forms.Label();
			this.m_obtn_cancel = new System.Windows.Forms.Button();
			this.m_obtn_help = new System.Windows.Forms.Button();
			this.m_ogrp_Priority.SuspendLayout();
			this.SuspendLayout();
			// 
			// m_obtn_security
			// 
			resources.ApplyResources(this.m_obtn_security, "m_obtn_security");
			this.m_obtn_security.Name = "m_obtn_security";
			// 
			// m_obtn_ok
			// 
			resources.ApplyResources(this.m_obtn_ok, "m_obtn_ok");
			this.m_obtn_ok.Name = "m_obtn_ok";
			// 
			// m_ogrp_Priority
			// 
			this.m_ogrp_Priority.Controls.Add(this.m_ochk_InfoAlarm);
			this.m_ogrp_Priority.Controls.Add(this.m_otxtr_rr66701);
			this.m_ogrp_Priority.Controls.Add(this.m_olbl_rr66701);
			this.m_ogrp_Priority.Controls.Add(this.m_ochk_WarningHeat);
			this.m_ogrp_Priority.Controls.Add(this.m_ochk_WarningSmoke);
			this.m_ogrp_Priority.Controls.Add(this.m_otxtr_rr69817);
			this.m_ogrp_Priority.Controls.Add(this.m_otxtr_rr69816);
			this.m_ogrp_Priority.Controls.Add(this.m_olbl_rr69817);
			this.m_ogrp_Priority.Controls.Add(this.m_olbl_rr69816);
			this.m_ogrp_Priority.Controls.Add(this.m_ochk_Warning);
			this.m_ogrp_Priority.Controls.Add(this.m_otxtr_rr69804);
			this.m_ogrp_Priority.Controls.Add(this.m_olbl_rr69804);
			this.m_ogrp_Priority.Controls.Add(this.m_ochk_missingItem);
			this.m_ogrp_Priority.Controls.Add(this.m_ochk_WatchDog);
			this.m_ogrp_Priority.Controls.Add(this.m_otxtr_rr69813);
			this.m_ogrp_Priority.Controls.Add(this.m_olbl_rr69813);
			this.m_ogrp_Priority.Controls.Add(this.m_otxtr_rr69808);
			this.m_ogrp_Priority.Controls.Add(this.m_olbl_rr69808);
			this.m_ogrp_Priority.Controls.Add(this.m_ochk_FireIntern);
			this.m_ogrp_Priority.Controls.Add(this.m_otxtr_rr69769);
			this.m_ogrp_Priority.Controls.Add(this.m_olbl_rr69769);
			this.m_ogrp_Priority.Controls.Add(this.m_ochk_FirePrealarm);
			this.m_ogrp_Priority.Controls.Add(this.m_ochk_Tamper);
			this.m_ogrp_Priority.Controls.Add(this.m_ochk_ActFailed);
			this.m_ogrp_Priority.Controls.Add(this.m_ochk_Water);
			this.m_ogrp_Priority.Controls.Add(this.m_ochk_Smoke);
			this.m_ogrp_Priority.Controls.Add(this.m_ochk_Heat);
			this.m_ogrp_Priority.Controls.Add(this.m_ochk_Fire);
			this.m_ogrp_Priority.Controls.Add(this.m_ochk_Supervisory);
			this.m_ogrp_Priority.Controls.Add(this.m_ochk_TroubleIndication);
			this.m_ogrp_Priority.Controls.Add(this.m_otxtr_rr69807);
			this.m_ogrp_Priority.Controls.Add(this.m_olbl_rr69807);
			this.m_ogrp_Priority.Controls.Add(this.m_olbl_rr89769);
			this.m_ogrp_Priority.Controls.Add(this.m_ochk_Pollution);
			this.m_ogrp_Priority.Controls.Add(this.m_ochk_Powerfail);
			this.m_ogrp_Priority.Controls.Add(this.m_ochk_Trouble);
			this.m_ogrp_Priority.Controls.Add(this.m_ochk_CoverOpen);
			this.m_ogrp_Priority.Controls.Add(this.m_ochk_PaperOut);
			this.m_ogrp_Priority.Controls.Add(this.m_olbl_rr69765);
			this.m_ogrp_Priority.Controls.Add(this.m_otxtr_rr69765);
			this.m_ogrp_Priority.Controls.Add(this.m_otxtr_rr69764);
			this.m_ogrp_Priority.Controls.Add(this.m_olbl_rr69764);
			this.m_ogrp_Priority.Controls.Add(this.m_otxtr_rr69766);
			this.m_ogrp_Priority.Controls.Add(this.m_olbl_rr69766);
			this.m_ogrp_Priority.Controls.Add(this.m_otxtr_rr69763);
			this.m_ogrp_Priority.Controls.Add(this.m_olbl_rr69763);
			this.m_ogrp_Priority.Controls.Add(this.m_otxtr_rr69758);
			this.m_ogrp_Priority.Controls.Add(this.m_olbl_rr69758);
			this.m_ogrp_Priority.Controls.Add(this.m_otxtr_rr69768);
			this.m_ogrp_Priority.Controls.Add(this.m_olbl_rr69768);
			this.m_ogrp_Priority.Controls.Add(this.m_otxtr_rr69756);
			this.m_ogrp_Priority.Controls.Add(this.m_olbl_rr69756);
			this.m_ogrp_Priority.Controls.Add(this.m_otxtr_rr69761);
			this.m_ogrp_Priority.Controls.Add(this.m_olbl_rr69761);
			this.m_ogrp_Priority.Controls.Add(this.m_otxtr_rr69760);
			this.m_ogrp_Priority.Controls.Add(this.m_olbl_rr69760);
			this.m_ogrp_Priority.Controls.Add(this.m_otxtr_rr69759);
			this.m_ogrp_Priority.Controls.Add(this.m_olbl_rr69759);
			this.m_ogrp_Priority.Controls.Add(this.m_otxtr_rr69757);
			this.m_ogrp_Priority.Controls.Add(this.m_olbl_rr69757);
			this.m_ogrp_Priority.Controls.Add(this.m_otxtr_rr69755);
			this.m_ogrp_Priority.Controls.Add(this.m_olbl_rr69755);
			this.m_ogrp_Priority.Controls.Add(this.m_otxtr_rr69762);
			this.m_ogrp_Priority.Controls.Add(this.m_olbl_rr69762);
			this.m_ogrp_Priority.Controls.Add(this.m_otxtr_rr69754);
			this.m_ogrp_Priority.Controls.Add(this.m_olbl_rr69754);
			this.m_ogrp_Priority.Controls.Add(this.m_otxtr_rr69753);
			this.m_ogrp_Priority.Controls.Add(this.m_olbl_rr69753);
			this.m_ogrp_Priority.Controls.Add(this.m_otxtr_rr69752);
			this.m_ogrp_Priority.Controls.Add(this.m_olbl_rr69752);
			this.m_ogrp_Priority.Controls.Add(this.m_otxtr_rr69751);
			this.m_ogrp_Priority.Controls.Add(this.m_olbl_rr69751);
			resources.ApplyResources(this.m_ogrp_Priority, "m_ogrp_Priority");
			this.m_ogrp_Priority.Name = "m_ogrp_Priority";
			this.m_ogrp_Priority.TabStop = false;
			// 
			// m_ochk_InfoAlarm
			// 
			resources.ApplyResources(this.m_ochk_InfoAlarm, "m_ochk_InfoAlarm");
			this.m_ochk_InfoAlarm.Name = "m_ochk_InfoAlarm";
			// 
			// m_otxtr_rr66701
			// 
			resources.ApplyResources(this.m_otxtr_rr66701, "m_otxtr_rr66701");
			this.m_otxtr_rr66701.Name = "m_otxtr_rr66701";
			// 
			// m_olbl_rr66701
			// 
			resources.ApplyResources(this.m_olbl_rr66701, "m_olbl_rr66701");
			this.m_olbl_rr66701.Name = "m_olbl_rr66701";
			// 
			// m_ochk_WarningHeat
			// 
			resources.ApplyResources(this.m_ochk_WarningHeat, "m_ochk_WarningHeat");
			this.m_ochk_WarningHeat.Name = "m_ochk_WarningHeat";
			// 
			// m_ochk_WarningSmoke
			// 
			resources.ApplyResources(this.m_ochk_WarningSmoke, "m_ochk_WarningSmoke");
			this.m_ochk_WarningSmoke.Name = "m_ochk_WarningSmoke";
			// 
			// m_otxtr_rr69817
			// 
			resources.ApplyResources(this.m_otxtr_rr69817, "m_otxtr_rr69817");
			this.m_otxtr_rr69817.Name = "m_otxtr_rr69817";
			// 
			// m_otxtr_rr69816
			// 
			resources.ApplyResources(this.m_otxtr_rr69816, "m_otxtr_rr69816");
			this.m_otxtr_rr69816.Name = "m_otxtr_rr69816";
			// 
			// m_olbl_rr69817
			// 
			resources.ApplyResources(this.m_olbl_rr69817, "m_olbl_rr69817");
			this.m_olbl_rr69817.Name = "m_olbl_rr69817";
			// 
			// m_olbl_rr69816
			// 
			resources.ApplyResources(this.m_olbl_rr69816, "m_olbl_rr69816");
			this.m_olbl_rr69816.Name = "m_olbl_rr69816";
			// 
			// m_ochk_Warning
			// 
			resources.ApplyResources(this.m_ochk_Warning, "m_ochk_Warning");
			this.m_ochk_Warning.Name = "m_ochk_Warning";
			// 
			// m_otxtr_rr69804
			// 
			resources.ApplyResources(this.m_otxtr_rr69804, "m_otxtr_rr69804");
			this.m_otxtr_rr69804.Name = "m_otxtr_rr69804";
			// 
			// m_olbl_rr69804
			// 
			resources.ApplyResources(this.m_olbl_rr69804, "m_olbl_rr69804");
			this.m_olbl_rr69804.Name = "m_olbl_rr69804";
			// 
			// m_ochk_missingItem
			// 
			resources.ApplyResources(this.m_ochk_missingItem, "m_ochk_missingItem");
			this.m_ochk_missingItem.Name = "m_ochk_missingItem";
			// 
			// m_ochk_WatchDog
			// 
			resources.ApplyResources(this.m_ochk_WatchDog, "m_ochk_WatchDog");
			this.m_ochk_WatchDog.Name = "m_ochk_WatchDog";
			// 
			// m_otxtr_rr69813
			// 
			resources.ApplyResources(this.m_otxtr_rr69813, "m_otxtr_rr69813");
			this.m_otxtr_rr69813.Name = "m_otxtr_rr69813";
			// 
			// m_olbl_rr69813
			// 
			resources.ApplyResources(this.m_olbl_rr69813, "m_olbl_rr69813");
			this.m_olbl_rr69813.Name = "m_olbl_rr69813";
			// 
			// m_otxtr_rr69808
			// 
			resources.ApplyResources(this.m_otxtr_rr69808, "m_otxtr_rr69808");
			this.m_otxtr_rr69808.Name = "m_otxtr_rr69808";
			// 
			// m_olbl_rr69808
			// 
			resources.ApplyResources(this.m_olbl_rr69808, "m_olbl_rr69808");
			this.m_olbl_rr69808.Name = "m_olbl_rr69808";
			// 
			// m_ochk_FireIntern
			// 
			this.m_ochk_FireIntern.Checked = true;
			this.m_ochk_FireIntern.CheckState = System.Windows.Forms.CheckState.Checked;
			resources.ApplyResources(this.m_ochk_FireIntern, "m_ochk_FireIntern");
			this.m_ochk_FireIntern.Name = "m_ochk_FireIntern";
			// 
			// m_otxtr_rr69769
			// 
			resources.ApplyResources(this.m_otxtr_rr69769, "m_otxtr_rr69769");
			this.m_otxtr_rr69769.Name = "m_otxtr_rr69769";
			// 
			// m_olbl_rr69769
			// 
			resources.ApplyResources(this.m_olbl_rr69769, "m_olbl_rr69769");
			this.m_olbl_rr69769.Name = "m_olbl_rr69769";
			// 
			// m_ochk_FirePrealarm
			// 
			this.m_ochk_FirePrealarm.Checked = true;
			this.m_ochk_FirePrealarm.CheckState = System.Windows.Forms.CheckState.Checked;
			resources.ApplyResources(this.m_ochk_FirePrealarm, "m_ochk_FirePrealarm");
			this.m_ochk_FirePrealarm.Name = "m_ochk_FirePrealarm";
			// 
			// m_ochk_Tamper
			// 
			this.m_ochk_Tamper.Checked = true;
			this.m_ochk_Tamper.CheckState = System.Windows.Forms.CheckState.Checked;
			resources.ApplyResources(this.m_ochk_Tamper, "m_ochk_Tamper");
			this.m_ochk_Tamper.Name = "m_ochk_Tamper";
			// 
			// m_ochk_ActFailed
			// 
			this.m_ochk_ActFailed.Checked = true;
			this.m_ochk_ActFailed.CheckState = System.Windows.Forms.CheckState.Checked;
			resources.ApplyResources(this.m_ochk_ActFailed, "m_ochk_ActFailed");
			this.m_ochk_ActFailed.Name = "m_ochk_ActFailed";
			// 
			// m_ochk_Water
			// 
			this.m_ochk_Water.Checked = true;
			this.m_ochk_Water.CheckState = System.Windows.Forms.CheckState.Checked;
			resources.ApplyResources(this.m_ochk_Water, "m_ochk_Water");
			this.m_ochk_Water.Name = "m_ochk_Water";
			// 
			// m_ochk_Smoke
			// 
			this.m_ochk_Smoke.Checked = true;
			this.m_ochk_Smoke.CheckState = System.Windows.Forms.CheckState.Checked;
			resources.ApplyResources(this.m_ochk_Smoke, "m_ochk_Smoke");
			this.m_ochk_Smoke.Name = "m_ochk_Smoke";
			// 
			// m_ochk_Heat
			// 
			this.m_ochk_Heat.Checked = true;
			this.m_ochk_Heat.CheckState = System.Windows.Forms.CheckState.Checked;
			resources.ApplyResources(this.m_ochk_Heat, "m_ochk_Heat");
			this.m_ochk_Heat.Name = "m_ochk_Heat";
			// 
			// m_ochk_Fire
			// 
			this.m_ochk_Fire.Checked = true;
			this.m_ochk_Fire.CheckState = System.Windows.Forms.CheckState.Checked;
			resources.ApplyResources(this.m_ochk_Fire, "m_ochk_Fire");
			this.m_ochk_Fire.Name = "m_ochk_Fire";
			// 
			// m_ochk_Supervisory
			// 
			resources.ApplyResources(this.m_ochk_Supervisory, "m_ochk_Supervisory");
			this.m_ochk_Supervisory.Name = "m_ochk_Supervisory";
			// 
			// m_ochk_TroubleIndication
			// 
			resources.ApplyResources(this.m_ochk_TroubleIndication, "m_ochk_TroubleIndication");
			this.m_ochk_TroubleIndication.Name = "m_ochk_TroubleIndication";
			// 
			// m_otxtr_rr69807
			// 
			resources.ApplyResources(this.m_otxtr_rr69807, "m_otxtr_rr69807");
			this.m_otxtr_rr69807.Name = "m_otxtr_rr69807";
			// 
			// m_olbl_rr69807
			// 
			resources.ApplyResources(this.m_olbl_rr69807, "m_olbl_rr69807");
			this.m_olbl_rr69807.Name = "m_olbl_rr69807";
			// 
			// m_olbl_rr89769
			// 
			resources.ApplyResources(this.m_olbl_rr89769, "m_olbl_rr89769");
			this.m_olbl_rr89769.Name = "m_olbl_rr89769";
			// 
			// m_ochk_Pollution
			// 
			resources.ApplyResources(this.m_ochk_Pollution, "m_ochk_Pollution");
			this.m_ochk_Pollution.Name = "m_ochk_Pollution";
			// 
			// m_ochk_Powerfail
			// 
			resources.ApplyResources(this.m_ochk_Powerfail, "m_ochk_Powerfail");
			this.m_ochk_Powerfail.Name = "m_ochk_Powerfail";
			// 
			// m_ochk_Trouble
			// 
			resources.ApplyResources(this.m_ochk_Trouble, "m_ochk_Trouble");
			this.m_ochk_Trouble.Name = "m_ochk_Trouble";
			// 
			// m_ochk_CoverOpen
			// 
			resources.ApplyResources(this.m_ochk_CoverOpen, "m_ochk_CoverOpen");
			this.m_ochk_CoverOpen.Name = "m_ochk_CoverOpen";
			// 
			// m_ochk_PaperOut
			// 
			resources.ApplyResources(this.m_ochk_PaperOut, "m_ochk_PaperOut");
			this.m_ochk_PaperOut.Name = "m_ochk_PaperOut";
			// 
			// m_olbl_rr69765
			// 
			resources.ApplyResources(this.m_olbl_rr69765, "m_olbl_rr69765");
			this.m_olbl_rr69765.Name = "m_olbl_rr69765";
			// 
			// m_otxtr_rr69765
			// 
			resources.ApplyResources(this.m_otxtr_rr69765, "m_otxtr_rr69765");
			this.m_otxtr_rr69765.Name = "m_otxtr_rr69765";
			// 
			// m_otxtr_rr69764
			// 
			resources.ApplyResources(this.m_otxtr_rr69764, "m_otxtr_rr69764");
			this.m_otxtr_rr69764.Name = "m_otxtr_rr69764";
			// 
			// m_olbl_rr69764
			// 
			resources.ApplyResources(this.m_olbl_rr69764, "m_olbl_rr69764");
			this.m_olbl_rr69764.Name = "m_olbl_rr69764";
			// 
			// m_otxtr_rr69766
			// 
			resources.ApplyResources(this.m_otxtr_rr69766, "m_otxtr_rr69766");
			this.m_otxtr_rr69766.Name = "m_otxtr_rr69766";
			// 
			// m_olbl_rr69766
			// 
			resources.ApplyResources(this.m_olbl_rr69766, "m_olbl_rr69766");
			this.m_olbl_rr69766.Name = "m_olbl_rr69766";
			// 
			// m_otxtr_rr69763
			// 
			resources.ApplyResources(this.m_otxtr_rr69763, "m_otxtr_rr69763");
			this.m_otxtr_rr69763.Name = "m_otxtr_rr69763";
			// 
			// m_olbl_rr69763
			// 
			resources.ApplyResources(this.m_olbl_rr69763, "m_olbl_rr69763");
			this.m_olbl_rr69763.Name = "m_olbl_rr69763";
			// 
			// m_otxtr_rr69758
			// 
			resources.ApplyResources(this.m_otxtr_rr69758, "m_otxtr_rr69758");
			this.m_otxtr_rr69758.Name = "m_otxtr_rr69758";
			// 
			// m_olbl_rr69758
			// 
			resources.ApplyResources(this.m_olbl_rr69758, "m_olbl_rr69758");
			this.m_olbl_rr69758.Name = "m_olbl_rr69758";
			// 
			// m_otxtr_rr69768
			// 
			resources.ApplyResources(this.m_otxtr_rr69768, "m_otxtr_rr69768");
			this.m_otxtr_rr69768.Name = "m_otxtr_rr69768";
			// 
			// m_olbl_rr69768
			// 
			resources.ApplyResources(this.m_olbl_rr69768, "m_olbl_rr69768");
			this.m_olbl_rr69768.Name = "m_olbl_rr69768";
			// 
			// m_otxtr_rr69756
			// 
			resources.ApplyResources(this.m_otxtr_rr69756, "m_otxtr_rr69756");
			this.m_otxtr_rr69756.Name = "m_otxtr_rr69756";
			// 
			// m_olbl_rr69756
			// 
			resources.ApplyResources(this.m_olbl_rr69756, "m_olbl_rr69756");
			this.m_olbl_rr69756.Name = "m_olbl_rr69756";
			// 
			// m_otxtr_rr69761
			// 
			resources.ApplyResources(this.m_otxtr_rr69761, "m_otxtr_rr69761");
			this.m_otxtr_rr69761.Name = "m_otxtr_rr69761";
			// 
			// m_olbl_rr69761
			// 
			resources.ApplyResources(this.m_olbl_rr69761, "m_olbl_rr69761");
			this.m_olbl_rr69761.Name = "m_olbl_rr69761";
			// 
			// m_otxtr_rr69760
			// 
			resources.ApplyResources(this.m_otxtr_rr69760, "m_otxtr_rr69760");
			this.m_otxtr_rr69760.Name = "m_otxtr_rr69760";
			// 
			// m_olbl_rr69760
			// 
			resources.ApplyResources(this.m_olbl_rr69760, "m_olbl_rr69760");
			this.m_olbl_rr69760.Name = "m_olbl_rr69760";
			// 
			// m_otxtr_rr69759
			// 
			resources.ApplyResources(this.m_otxtr_rr69759, "m_otxtr_rr69759");
			this.m_otxtr_rr69759.Name = "m_otxtr_rr69759";
			// 
			// m_olbl_rr69759
			// 
			resources.ApplyResources(this.m_olbl_rr69759, "m_olbl_rr69759");
			this.m_olbl_rr69759.Name = "m_olbl_rr69759";
			// 
			// m_otxtr_rr69757
			// 
			resources.ApplyResources(this.m_otxtr_rr69757, "m_otxtr_rr69757");
			this.m_otxtr_rr69757.Name = "m_otxtr_rr69757";
			// 
			// m_olbl_rr69757
			// 
			resources.ApplyResources(this.m_olbl_rr69757, "m_olbl_rr69757");
			this.m_olbl_rr69757.Name = "m_olbl_rr69757";
			// 
			// m_otxtr_rr69755
			// 
			resources.ApplyResources(this.m_otxtr_rr69755, "m_otxtr_rr69755");
			this.m_otxtr_rr69755.Name = "m_otxtr_rr69755";
			// 
			// m_olbl_rr69755
			// 
			resources.ApplyResources(this.m_olbl_rr69755, "m_olbl_rr69755");
			this.m_olbl_rr69755.Name = "m_olbl_rr69755";
			// 
			// m_otxtr_rr69762
			// 
			resources.ApplyResources(this.m_otxtr_rr69762, "m_otxtr_rr69762");
			this.m_otxtr_rr69762.Name = "m_otxtr_rr69762";
			// 
			// m_olbl_rr69762
			// 
			resources.ApplyResources(this.m_olbl_rr69762, "m_olbl_rr69762");
			this.m_olbl_rr69762.Name = "m_olbl_rr69762";
			// 
			// m_otxtr_rr69754
			// 
			resources.ApplyResources(this.m_otxtr_rr69754, "m_otxtr_rr69754");
			this.m_otxtr_rr69754.Name = "m_otxtr_rr69754";
			// 
			// m_olbl_rr69754
			// 
			resources.ApplyResources(this.m_olbl_rr69754, "m_olbl_rr69754");
			this.m_olbl_rr69754.Name = "m_olbl_rr69754";
			// 
			// m_otxtr_rr69753
			// 
			resources.ApplyResources(this.m_otxtr_rr69753, "m_otxtr_rr69753");
			this.m_otxtr_rr69753.Name = "m_otxtr_rr69753";
			// 
			// m_olbl_rr69753
			// 
			resources.ApplyResources(this.m_olbl_rr69753, "m_olbl_rr69753");
			this.m_olbl_rr69753.Name = "m_olbl_rr69753";
			// 
			// m_otxtr_rr69752
			// 
			resources.ApplyResources(this.m_otxtr_rr69752, "m_otxtr_rr69752");
			this.m_otxtr_rr69752.Name = "m_otxtr_rr69752";
			// 
			// m_olbl_rr69752
			// 
			resources.ApplyResources(this.m_olbl_rr69752, "m_olbl_rr69752");
			this.m_olbl_rr69752.Name = "m_olbl_rr69752";
			// 
			// m_otxtr_rr69751
			// 
			resources.ApplyResources(this.m_otxtr_rr69751, "m_otxtr_rr69751");
			this.m_otxtr_rr69751.Name = "m_otxtr_rr69751";
			// 
			// m_olbl_rr69751
			// 
			resources.ApplyResources(this.m_olbl_rr69751, "m_olbl_rr69751");
			this.m_olbl_rr69751.Name = "m_olbl_rr69751";
			// 
			// m_obtn_cancel
			// 
			this.m_obtn_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			resources.ApplyResources(this.m_obtn_cancel, "m_obtn_cancel");
			this.m_obtn_cancel.Name = "m_obtn_cancel";
			// 
			// m_obtn_help
			// 
			resources.ApplyResources(this.m_obtn_help, "m_obtn_help");
			this.m_obtn_help.Name = "m_obtn_help";
			// 
			// NetworkPriorityTableDlg_2_5
			// 
			this.AcceptButton = this.m_obtn_ok;
			resources.ApplyResources(this, "$this");
			this.CancelButton = this.m_obtn_cancel;
			this.Controls.Add(this.m_ogrp_Priority);
			this.Controls.Add(this.m_obtn_cancel);
			this.Controls.Add(this.m_obtn_help);
			this.Controls.Add(this.m_obtn_ok);
			this.Controls.Add(this.m_obtn_security);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "NetworkPriorityTableDlg_2_5";
			this.m_ogrp_Priority.ResumeLayout(false);
			this.m_ogrp_Priority.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
