/*
 * Lets the user pick one activating element for a given configuration node and then adds
 * activating conditions to it. The Load handler starts with an empty read-only text box and OK
 * disabled. The pick-one button opens CPickOne, stores the chosen node and shows its text. Filling
 * the text box enables OK through TextChanged. OK calls AddActivatingConditions and closes the
 * dialog while the shared tree view's redraw is suspended.
 */
namespace BRATEZA.PanelConfig.ConfigControl
{
	#region Using Directives
	using System;
	using System.Drawing;
	using System.Windows.Forms;
	using System.ComponentModel;
	using BRATEZA.PanelConfig.Common;
	using BRATEZA.PanelConfig.MagicPanelGUI;
	using BRATEZA.PanelConfig.MagicPanelDependency;
	#endregion

	/// <summary>
	/// Represents the Form to create activating conditions entity. 
	/// </summary>
	public partial class CActivatingConditionDialog : CGeneralForm
	{
		private System.Windows.Forms.GroupBox m_oMainGroupBox;
		private System.Windows.Forms.Label m_olbl_Warning;
		private System.Windows.Forms.GroupBox m_ogrp_Selection;
		private System.Windows.Forms.Label m_olbl_ActivatingElement;
		private System.Windows.Forms.TextBox m_otxt_ActivatingElement;
		private System.Windows.Forms.Button m_obtn_PickOne;
		private System.Windows.Forms.Button m_oOk;
		private System.Windows.Forms.Button m_oCancel;
		private System.Windows.Forms.ToolTip m_oToolTip;
		private System.ComponentModel.IContainer components;

		// -----------------------
		#region Private Properties
		/// <summary>
		/// Current selected node  
		/// </summary>
		private IConfigurationNode m_oActivatingConditionsFor;

		/// <summary>
		/// Selected Node.
		/// </summary>
		private IConfigurationNode m_oSelectedNode;

		/// <summary>
		/// Last values returned from the pick-one dialog, overwritten only when that dialog ends
		/// with OK.
		/// </summary>
		private string m_sNet;
		private string m_sPanel;
		private string m_sSiNumber;
		private string m_sSubNumber;

		#endregion
		// -----------------------

		/// <summary>
		/// Initializes a new instance of CActivatingConditionDialog class. 
		/// Args:
		/// </summary>
		public CActivatingConditionDialog() : base()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Initializes a new instance of CActivatingConditionDialog class.
		/// </summary>
		/// <param name="oEnv">Provides an interface to a set of common members(methods and/or properties) and resources for the entire library.</param>
		/// <param name="oActivatingConditionsFor">the node for which the activating condition is to be added</param>
		public CActivatingConditionDialog(IEnvironment oEnv, IConfigurationNode oActivatingConditionsFor) : base(oEnv)
		{
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// The node the condition is being added for; it is also passed to CPickOne so the
			// picker works relative to it.
			m_oActivatingConditionsFor = oActivatingConditionsFor;
			// Stays null until a pick-one dialog ends with OK.
			m_oSelectedNode			   = null;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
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
		private void  InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CActivatingConditionDialog));
			this.m_oMainGroupBox = new System.Windows.Forms.GroupBox();
			this.m_olbl_Warning = new System.Windows.Forms.Label();
			this.m_ogrp_Selection = new System.Windows.Forms.GroupBox();
			this.m_obtn_PickOne = new System.Windows.Forms.Button();
			this.m_otxt_ActivatingElement = new System.Windows.Forms.TextBox();
			this.m_olbl_ActivatingElement = new System.Windows.Forms.Label();
			this.m_oOk = new System.Windows.Forms.Button();
			this.m_oCancel = new System.Windows.Forms.Button();
			this.m_oToolTip = new System.Windows.Forms.ToolTip(this.components);
			this.m_oMainGroupBox.SuspendLayout();
			this.m_ogrp_Selection.SuspendLayout();
			this.SuspendLayout();
			// 
			// m_oMainGroupBox
			// 
			this.m_oMainGroupBox.AccessibleDescription = null;
			this.m_oMainGroupBox.AccessibleName = null;
			resources.ApplyResources(this.m_oMainGroupBox, "m_oMainGroupBox");
			this.m_oMainGroupBox.BackgroundImage = null;
			this.m_oMainGroupBox.Controls.Add(this.m_olbl_Warning);
			this.m_oMainGroupBox.Font = null;
			this.m_oMainGroupBox.Name = "m_oMainGroupBox";
			this.m_oMainGroupBox.TabStop = false;
			this.m_oToolTip.SetToolTip(this.m_oMainGroupBox, resources.GetString("m_oMainGroupBox.ToolTip"));
			// 
			// m_olbl_Warning
			// 
			this.m_olbl_Warning.AccessibleDescription = null;
			this.m_olbl_Warning.AccessibleName = null;
			resources.ApplyResources(this.m_olbl_Warning, "m_olbl_Warning");
			this.m_olbl_Warning.Name = "m_olbl_Warning";
			this.m_olbl_Warning.Tag = "";
			this.m_oToolTip.SetToolTip(this.m_olbl_Warning, resources.GetString("m_olbl_Warning.ToolTip"));
			// 
			// m_ogrp_Selection
			// 
			this.m_ogrp_Selection.AccessibleDescription = null;
			this.m_ogrp_Selection.AccessibleName = null;
			resources.ApplyResources(this.m_ogrp_Selection, "m_ogrp_Selection");
			this.m_ogrp_Selection.BackgroundImage = null;
			this.m_ogrp_Selection.Controls.Add(this.m_obtn_PickOne);
			this.m_ogrp_Selection.Controls.Add(this.m_otxt_ActivatingElement);
			this.m_ogrp_Selection.Controls.Add(this.m_olbl_ActivatingElement);
			this.m_ogrp_Selection.Font = null;
			this.m_ogrp_Selection.Name = "m_ogrp_Selection";
			this.m_ogrp_Selection.TabStop = false;
			this.m_oToolTip.SetToolTip(this.m_ogrp_Selection, resources.GetString("m_ogrp_Selection.ToolTip"));
			// 
			// m_obtn_PickOne
			// 
			this.m_obtn_PickOne.AccessibleDescription = null;
			this.m_obtn_PickOne.AccessibleName = null;
			resources.ApplyResources(this.m_obtn_PickOne, "m_obtn_PickOne");
			this.m_obtn_PickOne.BackgroundImage = null;
			this.m_obtn_PickOne.Font = null;
			this.m_obtn_PickOne.Name = "m_obtn_PickOne";
			this.m_obtn_PickOne.Tag = "";
			this.m_oToolTip.SetToolTip(this.m_obtn_PickOne, resources.GetString("m_obtn_PickOne.ToolTip"));
			this.m_obtn_PickOne.Click += new System.EventHandler(this.m_obtn_PickOne_Click);
			// 
			// m_otxt_ActivatingElement
			// 
			this.m_otxt_ActivatingElement.AccessibleDescription = null;
			this.m_otxt_ActivatingElement.AccessibleName = null;
			resources.ApplyResources(this.m_otxt_ActivatingElement, "m_otxt_ActivatingElement");
			this.m_otxt_ActivatingElement.BackgroundImage = null;
			this.m_otxt_ActivatingElement.Font = null;
			this.m_otxt_ActivatingElement.Name = "m_otxt_ActivatingElement";
			this.m_otxt_ActivatingElement.ReadOnly = true;
			this.m_oToolTip.SetToolTip(this.m_otxt_ActivatingElement, resources.GetString("m_otxt_ActivatingElement.ToolTip"));
			this.m_otxt_ActivatingElement.TextChanged += new System.EventHandler(this.m_otxt_ActivatingElement_TextChanged);
			// 
			// m_olbl_ActivatingElement
			// 
			this.m_olbl_ActivatingElement.AccessibleDescription = null;
			this.m_olbl_ActivatingElement.AccessibleName = null;
			resources.ApplyResources(this.m_olbl_ActivatingElement, "m_olbl_ActivatingElement");
			this.m_olbl_ActivatingElement.Font = null;
			this.m_olbl_ActivatingElement.Name = "m_olbl_ActivatingElement";
			this.m_olbl_ActivatingElement.Tag = "";
			this.m_oToolTip.SetToolTip(this.m_olbl_ActivatingElement, resources.GetString("m_olbl_ActivatingElement.ToolTip"));
			// 
			// m_oOk
			// 
			this.m_oOk.AccessibleDescription = null;
			this.m_oOk.AccessibleName = null;
			resources.ApplyResources(this.m_oOk, "m_oOk");
			this.m_oOk.BackgroundImage = null;
			this.m_oOk.Font = null;
			this.m_oOk.Name = "m_oOk";
			this.m_oOk.Tag = "";
			this.m_oToolTip.SetToolTip(this.m_oOk, resources.GetString("m_oOk.ToolTip"));
			this.m_oOk.Click += new System.EventHandler(this.m_oOk_Click);
			// 
			// m_oCancel
			// 
			this.m_oCancel.AccessibleDescription = null;
			this.m_oCancel.AccessibleName = null;
			resources.ApplyResources(this.m_oCancel, "m_oCancel");
			this.m_oCancel.BackgroundImage = null;
			this.m_oCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.m_oCancel.Font = null;
			this.m_oCancel.Name = "m_oCancel";
			this.m_oToolTip.SetToolTip(this.m_oCancel, resources.GetString("m_oCancel.ToolTip"));
			this.m_oCancel.Click += new System.EventHandler(this.m_oCancel_Click);
			// 
			// m_oToolTip
			// 
			this.m_oToolTip.AutoPopDelay = 5000;
			this.m_oToolTip.InitialDelay = 100;
			this.m_oToolTip.ReshowDelay = 100;
			// 
			// CActivatingConditionDialog
			// 
			this.AcceptButton = this.m_oOk;
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			resources.ApplyResources(this, "$this");
			this.BackgroundImage = null;
			this.CancelButton = this.m_oCancel;
			this.Controls.Add(this.m_oCancel);
			this.Controls.Add(this.m_oOk);
			this.Controls.Add(this.m_ogrp_Selection);
			this.Controls.Add(this.m_oMainGroupBox);
			this.Font = null;
			this.Icon = null;
			this.Name = "CActivatingConditionDialog";
			this.m_oToolTip.SetToolTip(this, resources.GetString("$this.ToolTip"));
			this.Load += new System.EventHandler(this.ActivatingConditionDialog_Load);
			this.Closing += new System.ComponentModel.CancelEventHandler(this.CActivatingConditionDialog_Closing);
			this.m_oMainGroupBox.ResumeLayout(false);
			this.m_ogrp_Selection.ResumeLayout(false);
			this.m_ogrp_Selection.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion

		#region Control Event Handlers
		/// <summary>
		/// This method Shows pick one dialog to select the activating element.
		/// </summary>
		/// Args:
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void m_obtn_PickOne_Click(object sender, System.EventArgs e)
		{
			// Seed values for the ref parameters of GetValues; they are replaced by the user's
			// choice only when GetValues returns OK.
			string sEnumToUse = "MP_SI_POINT";
			string sNet = "1";
			string sPanel = "1";
			string sSiNumber = "0";
			string sSubNumber = "0";

			CPickOne oPickOne = new CPickOne(m_oEnv, sEnumToUse, false, null, true, false, m_oActivatingConditionsFor);
			oPickOne.UseEnum = sEnumToUse;

			// A cancelled picker leaves the earlier selection, text and stored values unchanged.
			if(oPickOne.GetValues(ref sNet, ref sPanel, ref sSiNumber, ref sSubNumber) == DialogResult.OK)
			{
				m_oSelectedNode = oPickOne.SelectedTreeNode;
				if(m_oSelectedNode != null)
				{
					m_otxt_ActivatingElement.Text =  m_oSelectedNode.ToString();
				}
				else
				{
					// A null selection empties the text box, and TextChanged then disables OK.
					m_otxt_ActivatingElement.Text = "";
				}
				// Stored only after an OK result, so these fields always hold the values from the
				// most recent accepted pick.
				m_sNet					= sNet;
				m_sPanel				= sPanel;
				m_sSiNumber				= sSiNumber;
				m_sSubNumber			= sSubNumber;
			}
		}

		/// <summary>
		/// This method call AddActivatingConditions for adding an activating condition.
		/// </summary>
		/// Args:
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void m_oOk_Click(object sender, System.EventArgs e)
		{
			// The tree view comes from the shared environment and is cast without a check, so the
			// key must map to a TreeView.
			TreeView oTree = (TreeView)m_oEnv.GetObject(CEnvironmentClassKeys.TreeViewKey);
			// Suspends repainting so the nodes added next are drawn once, at EndUpdate, instead of
			// after each change.
			oTree.BeginUpdate();
			AddActivatingConditions();
			Close();
			oTree.EndUpdate();
		}

		/// <summary>
		/// This method closes the dialog.
		/// </summary>
		/// Args:
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void m_oCancel_Click(object sender, System.EventArgs e)
		{
			// The designer also sets DialogResult.Cancel and CancelButton, so Escape and this
			// button end the dialog the same way.
			Close();
		}

		/// <summary>
		/// This method handles the Loaded event of the ActivatingConditionDialog.
		/// </summary>
		/// Args:
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void ActivatingConditionDialog_Load(object sender, System.EventArgs e)
		{
			Text = m_oEnv.m_sGeneralCaption;
			// OK is disabled directly here rather than left to TextChanged, so the dialog always
			// opens with OK off.
			m_otxt_ActivatingElement.Text = "";
			m_oOk.Enabled = false;
		}

		/// <summary>
		/// This method handled the textchanged event for m_otxt_ActivatingElement  control.
		/// </summary>
		/// Args:
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void m_otxt_ActivatingElement_TextChanged(object sender, System.EventArgs e)
		{
			// OK is enabled only while the text box is non-empty. The box is read-only, so its
			// text changes only from code in Load and in the pick-one handler.
			if(m_otxt_ActivatingElement.Text == "")
				m_oOk.Enabled = false;
			else
				m_oOk.Enabled = true;
		}

		/// <summary>
		/// This method handles the closing event of the dialog
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void CActivatingConditionDialog_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
		}
		#endregion
	}
}
