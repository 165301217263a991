using System.ComponentModel;
using System.Windows.Forms;
namespace AppResources
{
	/// <summary>
	/// Summary description of RulesDialog.
	/// </summary>
	public class RulesDialog : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button m_obtn_cancel;
		private System.Windows.Forms.Button m_obtn_ok;
		private System.Windows.Forms.GroupBox m_ogrp_Notes;
		private System.Windows.Forms.TextBox m_otxt_rr20097;
		/// <summary>
		/// Never assigned in this class, so it stays null and Dispose skips it.
		/// </summary>
		private System.ComponentModel.Container components;

		public RulesDialog()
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
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			// Runs on both paths, so the form's window handle and the controls in Controls are
			// still released.
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(RulesDialog));
			m_obtn_cancel = new Button();
			m_obtn_ok = new Button();
			m_ogrp_Notes = new GroupBox();
			m_otxt_rr20097 = new TextBox();
			m_ogrp_Notes.SuspendLayout();
			SuspendLayout();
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
			// m_ogrp_Notes
			// 
			resources.ApplyResources(m_ogrp_Notes, "m_ogrp_Notes");
			m_ogrp_Notes.Controls.Add(m_otxt_rr20097);
			m_ogrp_Notes.Name = "m_ogrp_Notes";
			m_ogrp_Notes.TabStop = false;
			// 
			// m_otxt_rr20097
			// 
			resources.ApplyResources(m_otxt_rr20097, "m_otxt_rr20097");
			m_otxt_rr20097.Name = "m_otxt_rr20097";
			// 
			// RulesDialog
			// 
			resources.ApplyResources(this, "$this");
			Controls.Add(m_ogrp_Notes);
			Controls.Add(m_obtn_cancel);
			Controls.Add(m_obtn_ok);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "RulesDialog";
			m_ogrp_Notes.ResumeLayout(false);
			m_ogrp_Notes.PerformLayout();
			ResumeLayout(false);

		}
		#endregion
	}
}
