/*
 * A modal dialog that asks for a configuration number and, after a successful OK, returns it
 * through SelectedConfig as a byte. Typing is limited to digits and backspace, and OK is enabled
 * only while the box holds text. The OK handler parses the text and, if the value is not a valid
 * byte, keeps the dialog open by resetting DialogResult.
 */
using System;
using System.Windows.Forms;
using BRATEZA.PanelConfig.MagicPanelCommunication;
using Microsoft.Win32;
using BRATEZA.PanelConfig.Common;

namespace BRATEZA.PanelConfig.MagicPanelToolbar
{
	/// <summary>
	/// Summary description for CSelectPanelConfig.
	/// </summary>

	public class CSelectPanelConfig : BRATEZA.PanelConfig.Common.CGeneralForm
    {
        #region Class Variables
        private System.Windows.Forms.Button m_obtnCancel;
		private System.Windows.Forms.Button m_obtnOK;
		private System.Windows.Forms.GroupBox m_ogrp_ConfigNumber;
		private System.Windows.Forms.TextBox m_otxt_ConfigNumber;
		public System.Windows.Forms.Label m_olbl_ConfigName;

		/// <summary>
		/// Keeps its default of 0 until an OK click parses the text successfully.
		/// </summary>
		private byte m_bySelectedConfig;
		#endregion

		#region Properties
		public byte SelectedConfig
		{
			get {return m_bySelectedConfig;}
		}
		#endregion

		public CSelectPanelConfig(BRATEZA.PanelConfig.Common.IEnvironment oEnv):base(oEnv)
		{
			InitializeComponent();
		}

        #region Class Methods

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CSelectPanelConfig));
			this.m_obtnCancel = new System.Windows.Forms.Button();
			this.m_obtnOK = new System.Windows.Forms.Button();
			this.m_ogrp_ConfigNumber = new System.Windows.Forms.GroupBox();
			this.m_otxt_ConfigNumber = new System.Windows.Forms.TextBox();
			this.m_olbl_ConfigName = new System.Windows.Forms.Label();
			this.m_ogrp_ConfigNumber.SuspendLayout();
			this.SuspendLayout();
			// 
			// m_obtnCancel
			// 
			this.m_obtnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			resources.ApplyResources(this.m_obtnCancel, "m_obtnCancel");
			this.m_obtnCancel.Name = "m_obtnCancel";
			// 
			// m_obtnOK
			// 
			this.m_obtnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			resources.ApplyResources(this.m_obtnOK, "m_obtnOK");
			this.m_obtnOK.Name = "m_obtnOK";
			this.m_obtnOK.Click += new System.EventHandler(this.m_obtnOK_Click);
			// 
			// m_ogrp_ConfigNumber
			// 
			this.m_ogrp_ConfigNumber.Controls.Add(this.m_otxt_ConfigNumber);
			this.m_ogrp_ConfigNumber.Controls.Add(this.m_olbl_ConfigName);
			resources.ApplyResources(this.m_ogrp_ConfigNumber, "m_ogrp_ConfigNumber");
			this.m_ogrp_ConfigNumber.Name = "m_ogrp_ConfigNumber";
			this.m_ogrp_ConfigNumber.TabStop = false;
			// 
			// m_otxt_ConfigNumber
			// 
			resources.ApplyResources(this.m_otxt_ConfigNumber, "m_otxt_ConfigNumber");
			this.m_otxt_ConfigNumber.Name = "m_otxt_ConfigNumber";
			this.m_otxt_ConfigNumber.TextChanged += new System.EventHandler(this.m_otxt_ConfigNumber_TextChanged);
			this.m_otxt_ConfigNumber.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_otxt_ConfigNumber_KeyPress);
			// 
			// m_olbl_ConfigName
			// 
			resources.ApplyResources(this.m_olbl_ConfigName, "m_olbl_ConfigName");
			this.m_olbl_ConfigName.Name = "m_olbl_ConfigName";
			// 
			// CSelectPanelConfig
			// 
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this.m_ogrp_ConfigNumber);
			this.Controls.Add(this.m_obtnCancel);
			this.Controls.Add(this.m_obtnOK);
			this.Name = "CSelectPanelConfig";
			this.m_ogrp_ConfigNumber.ResumeLayout(false);
			this.m_ogrp_ConfigNumber.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion
		#endregion

		#region Event Handler
		// Key Pressed Event Handler
		private void m_otxt_ConfigNumber_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// Character code 8 is backspace and is let through so the user can still delete. Every
			// other non-digit is swallowed, so "12a" can only be entered by pasting.
			if (char.IsDigit(e.KeyChar)||e.KeyChar==(char)8)
				e.Handled=false;
			else
				e.Handled=true;
		}

		private void m_obtnOK_Click(object sender, System.EventArgs e)
		{
			// Text that is not a number from 0 to 255, e.g. "300" or pasted letters, keeps the
			// dialog open.
			if(m_otxt_ConfigNumber.Text.Length > 0)
			{
				byte byValue;
				// When the box is empty this block is skipped, so the button's OK result closes
				// the dialog and SelectedConfig keeps its previous value.
				if(Byte.TryParse(m_otxt_ConfigNumber.Text.ToString(), out byValue))
					m_bySelectedConfig=byValue;
				else
					this.DialogResult=DialogResult.None;
			}
		}
		#endregion

		/// <summary>
		/// This runs on every change, pasted text included, so OK becomes disabled as soon as the
		/// box is cleared.
		/// </summary>
		private void m_otxt_ConfigNumber_TextChanged(object sender, System.EventArgs e)
		{
			if (m_otxt_ConfigNumber.Text.Length > 0)
				m_obtnOK.Enabled=true;
			else
				m_obtnOK.Enabled=false;
		}
	}
}
