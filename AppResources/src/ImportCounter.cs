/*
 * Defines a Windows Forms dialog of labels, read-style text boxes, one combo box and four buttons,
 * all built in InitializeComponent from the constructor. Texts and layout are applied from
 * resources by keys matching each control's name. The form disables its maximize and minimize
 * boxes, and no event handlers are attached.
 */
using System.Windows.Forms;

namespace AppResources
{
	public class ImportCounter : System.Windows.Forms.Form
	{

		private System.Windows.Forms.Button m_obtn_help;
		private System.Windows.Forms.Button m_obtn_ok;
		private System.Windows.Forms.Button m_obtn_cancel;
		private System.Windows.Forms.Button m_obtn_security;
		private System.Windows.Forms.Label m_olbl_70027;
		private System.Windows.Forms.GroupBox m_ogrp_Operation;
		/// <summary>
		/// InitializeComponent never creates this container, which is why Dispose checks it for
		/// null.
		/// </summary>
		private System.ComponentModel.Container components;
		private System.Windows.Forms.Label m_olbl_looksAt;
		private System.Windows.Forms.Label m_olbl_Cond;
		private System.Windows.Forms.Label m_olbl_rr70062;
		private System.Windows.Forms.TextBox m_otxtr_rr70027;
		private System.Windows.Forms.TextBox m_otxtr_looksat;
		private System.Windows.Forms.TextBox m_otxtr_countCond;
		/// <summary>
		/// Outer group box containing the Description, ImpoFrom and Operation group boxes plus
		/// loose labels and text boxes, so moving it moves them all.
		/// </summary>
		private System.Windows.Forms.GroupBox m_ogrp_Details;
		private System.Windows.Forms.ComboBox m_ocmb_ImportedCounter;
		private System.Windows.Forms.GroupBox m_ogrp_ImpoFrom;
		private System.Windows.Forms.TextBox m_otxtr_rr70026;
		private System.Windows.Forms.Label m_olbl_70026;
		private System.Windows.Forms.TextBox m_otxtr_rr20003;
		private System.Windows.Forms.GroupBox m_ogrp_Description;
		/// <summary>
		/// All control fields remain null until InitializeComponent has run.
		/// </summary>
		public ImportCounter()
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
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(ImportCounter));
            this.m_ogrp_Details = new System.Windows.Forms.GroupBox();
			this.m_ogrp_Description = new System.Windows.Forms.GroupBox();
			this.m_otxtr_rr20003 = new System.Windows.Forms.TextBox();
			this.m_olbl_rr70062 = new System.Windows.Forms.Label();
			this.m_otxtr_rr70026 = new System.Windows.Forms.TextBox();
			this.m_olbl_70026 = new System.Windows.Forms.Label();
			this.m_otxtr_rr70027 = new System.Windows.Forms.TextBox();
			this.m_ogrp_ImpoFrom = new System.Windows.Forms.GroupBox();
			this.m_ocmb_ImportedCounter = new System.Windows.Forms.ComboBox();
			this.m_olbl_70027 = new System.Windows.Forms.Label();
			this.m_ogrp_Operation = new System.Windows.Forms.GroupBox();
			this.m_otxtr_countCond = new System.Windows.Forms.TextBox();
			this.m_otxtr_looksat = new System.Windows.Forms.TextBox();
			this.m_olbl_Cond = new System.Windows.Forms.Label();
			this.m_olbl_looksAt = new System.Windows.Forms.Label();
			this.m_obtn_help = new System.Windows.Forms.Button();
			this.m_obtn_ok = new System.Windows.Forms.Button();
			this.m_obtn_cancel = new System.Windows.Forms.Button();
			this.m_obtn_security = new System.Windows.Forms.Button();
			this.m_ogrp_Details.SuspendLayout();
			this.m_ogrp_Description.SuspendLayout();
			this.m_ogrp_ImpoFrom.SuspendLayout();
			this.m_ogrp_Operation.SuspendLayout();
			this.SuspendLayout();
			// 
			// m_ogrp_Details
			// 
            resources.ApplyResources(this.m_ogrp_Details, "m_ogrp_Details");
			this.m_ogrp_Details.Controls.Add(this.m_ogrp_Description);
			this.m_ogrp_Details.Controls.Add(this.m_otxtr_rr70026);
			this.m_ogrp_Details.Controls.Add(this.m_olbl_70026);
			this.m_ogrp_Details.Controls.Add(this.m_otxtr_rr70027);
			this.m_ogrp_Details.Controls.Add(this.m_ogrp_ImpoFrom);
			this.m_ogrp_Details.Controls.Add(this.m_olbl_70027);
			this.m_ogrp_Details.Controls.Add(this.m_ogrp_Operation);
            this.m_ogrp_Details.Name = "m_ogrp_Details";
			this.m_ogrp_Details.TabStop = false;
			// 
			// m_ogrp_Description
			// 
			resources.ApplyResources(this.m_ogrp_Description, "m_ogrp_Description");
			this.m_ogrp_Description.Controls.Add(this.m_otxtr_rr20003);
			this.m_ogrp_Description.Controls.Add(this.m_olbl_rr70062);
			this.m_ogrp_Description.Name = "m_ogrp_Description";
			this.m_ogrp_Description.TabStop = false;
			// 
			// m_otxtr_rr20003
			// 
			resources.ApplyResources(this.m_otxtr_rr20003, "m_otxtr_rr20003");
			this.m_otxtr_rr20003.Name = "m_otxtr_rr20003";
			// 
			// m_olbl_rr70062
			// 
			resources.ApplyResources(this.m_olbl_rr70062, "m_olbl_rr70062");
			this.m_olbl_rr70062.Name = "m_olbl_rr70062";
			// 
			// m_otxtr_rr70026
			// 
			resources.ApplyResources(this.m_otxtr_rr70026, "m_otxtr_rr70026");
			this.m_otxtr_rr70026.Name = "m_otxtr_rr70026";
			// 
			// m_olbl_70026
			// 
			resources.ApplyResources(this.m_olbl_70026, "m_olbl_70026");
			this.m_olbl_70026.Name = "m_olbl_70026";
			// 
			// m_otxtr_rr70027
			// 
			resources.ApplyResources(this.m_otxtr_rr70027, "m_otxtr_rr70027");
			this.m_otxtr_rr70027.Name = "m_otxtr_rr70027";
			// 
			// m_ogrp_ImpoFrom
			// 
			resources.ApplyResources(this.m_ogrp_ImpoFrom, "m_ogrp_ImpoFrom");
			this.m_ogrp_ImpoFrom.Controls.Add(this.m_ocmb_ImportedCounter);
			this.m_ogrp_ImpoFrom.Name = "m_ogrp_ImpoFrom";
			this.m_ogrp_ImpoFrom.TabStop = false;
			// 
			// m_ocmb_ImportedCounter
			// 
			resources.ApplyResources(this.m_ocmb_ImportedCounter, "m_ocmb_ImportedCounter");
			this.m_ocmb_ImportedCounter.Name = "m_ocmb_ImportedCounter";
			// 
			// m_olbl_70027
			// 
			resources.ApplyResources(this.m_olbl_70027, "m_olbl_70027");
			this.m_olbl_70027.Name = "m_olbl_70027";
			// 
			// m_ogrp_Operation
			// 
			resources.ApplyResources(this.m_ogrp_Operation, "m_ogrp_Operation");
			this.m_ogrp_Operation.Controls.Add(this.m_otxtr_countCond);
			this.m_ogrp_Operation.Controls.Add(this.m_otxtr_looksat);
			this.m_ogrp_Operation.Controls.Add(this.m_olbl_Cond);
			this.m_ogrp_Operation.Controls.Add(this.m_olbl_looksAt);
			this.m_ogrp_Operation.Name = "m_ogrp_Operation";
			this.m_ogrp_Operation.TabStop = false;
			// 
			// m_otxtr_countCond
			// 
			resources.ApplyResources(this.m_otxtr_countCond, "m_otxtr_countCond");
			this.m_otxtr_countCond.Name = "m_otxtr_countCond";
			// 
			// m_otxtr_looksat
			// 
			resources.ApplyResources(this.m_otxtr_looksat, "m_otxtr_looksat");
			this.m_otxtr_looksat.Name = "m_otxtr_looksat";
			// 
			// m_olbl_Cond
			// 
			resources.ApplyResources(this.m_olbl_Cond, "m_olbl_Cond");
			this.m_olbl_Cond.Name = "m_olbl_Cond";
			// 
			// m_olbl_looksAt
			// 
			resources.ApplyResources(this.m_olbl_looksAt, "m_olbl_looksAt");
			this.m_olbl_looksAt.Name = "m_olbl_looksAt";
			// 
			// m_obtn_help
			// 
			resources.ApplyResources(this.m_obtn_help, "m_obtn_help");
			this.m_obtn_help.Name = "m_obtn_help";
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
			// m_obtn_security
			// 
			resources.ApplyResources(this.m_obtn_security, "m_obtn_security");
			this.m_obtn_security.Name = "m_obtn_security";
			// 
			// ImportCounter
			// 
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this.m_obtn_security);
			this.Controls.Add(this.m_obtn_help);
			this.Controls.Add(this.m_obtn_ok);
			this.Controls.Add(this.m_obtn_cancel);
			this.Controls.Add(this.m_ogrp_Details);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ImportCounter";
			this.m_ogrp_Details.ResumeLayout(false);
			this.m_ogrp_Details.PerformLayout();
			this.m_ogrp_Description.ResumeLayout(false);
			this.m_ogrp_Description.PerformLayout();
			this.m_ogrp_ImpoFrom.ResumeLayout(false);
			this.m_ogrp_Operation.ResumeLayout(false);
			this.m_ogrp_Operation.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion
	}

}
