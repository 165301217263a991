/*
 * A modal dialog that asks for a number of ports to add, with one text box in a group box and OK,
 * Cancel and Help buttons. All text, sizes and positions come from the form's resource file
 * through ApplyResources. OK and Cancel end the dialog through their DialogResult values, and
 * Enter presses OK.
 */
using System.ComponentModel;
using System.Windows.Forms;
using System.Resources;

namespace BRATEZA.PanelConfig.ConfigControl
{
	public class AddPorts : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.GroupBox m_ogrp_NmbOfPortsToAdd;
		private System.Windows.Forms.TextBox m_otxti_NmbOfPortsToAdd;
		private System.Windows.Forms.Button m_obtn_Help;
		private System.Windows.Forms.Button m_obtn_cancel;
		private System.Windows.Forms.Button m_obtn_ok;

		public AddPorts()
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
			// Only the designer container is disposed here; the child controls are released by the
			// base Form disposal.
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
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AddPorts));
			this.m_ogrp_NmbOfPortsToAdd = new System.Windows.Forms.GroupBox();
			this.m_otxti_NmbOfPortsToAdd = new System.Windows.Forms.TextBox();
			this.m_obtn_Help = new System.Windows.Forms.Button();
			this.m_obtn_cancel = new System.Windows.Forms.Button();
			this.m_obtn_ok = new System.Windows.Forms.Button();
			this.m_ogrp_NmbOfPortsToAdd.SuspendLayout();
			this.SuspendLayout();
			// 
			// m_ogrp_NmbOfPortsToAdd
			// 
			this.m_ogrp_NmbOfPortsToAdd.Controls.Add(this.m_otxti_NmbOfPortsToAdd);
			resources.ApplyResources(this.m_ogrp_NmbOfPortsToAdd, "m_ogrp_NmbOfPortsToAdd");
			this.m_ogrp_NmbOfPortsToAdd.Name = "m_ogrp_NmbOfPortsToAdd";
			this.m_ogrp_NmbOfPortsToAdd.TabStop = false;
			// 
			// m_otxti_NmbOfPortsToAdd
			// 
			resources.ApplyResources(this.m_otxti_NmbOfPortsToAdd, "m_otxti_NmbOfPortsToAdd");
			this.m_otxti_NmbOfPortsToAdd.Name = "m_otxti_NmbOfPortsToAdd";
			// 
			// m_obtn_Help
			// 
			resources.ApplyResources(this.m_obtn_Help, "m_obtn_Help");
			this.m_obtn_Help.Name = "m_obtn_Help";
			// 
			// m_obtn_cancel
			// 
			resources.ApplyResources(this.m_obtn_cancel, "m_obtn_cancel");
			this.m_obtn_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.m_obtn_cancel.Name = "m_obtn_cancel";
			// 
			// m_obtn_ok
			// 
			resources.ApplyResources(this.m_obtn_ok, "m_obtn_ok");
			this.m_obtn_ok.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.m_obtn_ok.Name = "m_obtn_ok";
			// 
			// AddPorts
			// 
			this.AcceptButton = this.m_obtn_ok;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this.m_obtn_Help);
			this.Controls.Add(this.m_obtn_cancel);
			this.Controls.Add(this.m_obtn_ok);
			this.Controls.Add(this.m_ogrp_NmbOfPortsToAdd);
			this.Name = "AddPorts";
			this.m_ogrp_NmbOfPortsToAdd.ResumeLayout(false);
			this.m_ogrp_NmbOfPortsToAdd.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
