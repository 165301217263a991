namespace BRATEZA.PanelConfig.MagicPanelToolbar
{
	partial class CTransformerToolEXE
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		///// <summary>
		///// Clean up any resources being used.
		///// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
					components.Dispose();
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CTransformerToolEXE));
			this.m_ogrp_Executable = new System.Windows.Forms.GroupBox();
			this.m_otxt_Executable = new System.Windows.Forms.TextBox();
			this.m_ogrp_CommandLineParameters = new System.Windows.Forms.GroupBox();
			this.m_otxt_CommandLineParameters = new System.Windows.Forms.TextBox();
			this.m_ogrp_FileToBeTransformed = new System.Windows.Forms.GroupBox();
			this.m_obtn_Browse = new System.Windows.Forms.Button();
			this.m_otxt_FileToBeTransformed = new System.Windows.Forms.TextBox();
			this.m_obtn_ok = new System.Windows.Forms.Button();
			this.m_obtn_Cancel = new System.Windows.Forms.Button();
			this.m_oResultsGroupBox = new System.Windows.Forms.GroupBox();
			this.m_olbl_Instruction = new System.Windows.Forms.Label();
			this.m_oResults = new System.Windows.Forms.ListBox();
			this.m_ogrp_TransformerToolSetting = new System.Windows.Forms.GroupBox();
			this.m_ocmb_VersionSetting = new System.Windows.Forms.ComboBox();
			this.m_olbl_VersionSetting = new System.Windows.Forms.Label();
			this.m_oPanelNode = new System.Windows.Forms.GroupBox();
			this.m_oPanelList = new System.Windows.Forms.ComboBox();
			this.m_ogrp_Executable.SuspendLayout();
			this.m_ogrp_CommandLineParameters.SuspendLayout();
			this.m_ogrp_FileToBeTransformed.SuspendLayout();
			this.m_oResultsGroupBox.SuspendLayout();
			this.m_ogrp_TransformerToolSetting.SuspendLayout();
			this.m_oPanelNode.SuspendLayout();
			this.SuspendLayout();
			// 
			// m_ogrp_Executable
			// 
			this.m_ogrp_Executable.Controls.Add( this.m_otxt_Executable );
			resources.ApplyResources(this.m_ogrp_Executable, "m_ogrp_Executable");
			this.m_ogrp_Executable.Name = "m_ogrp_Executable";
			this.m_ogrp_Executable.TabStop = false;
			// 
			// m_otxt_Executable
			// 
			resources.ApplyResources(this.m_otxt_Executable, "m_otxt_Executable");
			this.m_otxt_Executable.Name = "m_otxt_Executable";
			this.m_otxt_Executable.ReadOnly = true;
			// 
			// m_ogrp_CommandLineParameters
			// 
			this.m_ogrp_CommandLineParameters.Controls.Add( this.m_otxt_CommandLineParameters );
			resources.ApplyResources(this.m_ogrp_CommandLineParameters, "m_ogrp_CommandLineParameters");
			this.m_ogrp_CommandLineParameters.Name = "m_ogrp_CommandLineParameters";
			this.m_ogrp_CommandLineParameters.TabStop = false;
			// 
			// m_otxt_CommandLineParameters
			// 
			resources.ApplyResources(this.m_otxt_CommandLineParameters, "m_otxt_CommandLineParameters");
			this.m_otxt_CommandLineParameters.Name = "m_otxt_CommandLineParameters";
			// 
			// m_ogrp_FileToBeTransformed
			// 
			this.m_ogrp_FileToBeTransformed.Controls.Add( this.m_obtn_Browse );
			this.m_ogrp_FileToBeTransformed.Controls.Add( this.m_otxt_FileToBeTransformed );
			resources.ApplyResources(this.m_ogrp_FileToBeTransformed, "m_ogrp_FileToBeTransformed");
			this.m_ogrp_FileToBeTransformed.Name = "m_ogrp_FileToBeTransformed";
			this.m_ogrp_FileToBeTransformed.TabStop = false;
			// 
			// m_obtn_Browse
			// 
			resources.ApplyResources(this.m_obtn_Browse, "m_obtn_Browse");
			this.m_obtn_Browse.Name = "m_obtn_Browse";
			this.m_obtn_Browse.Click += new System.EventHandler(this.m_obtn_Browse_Click);
			// 
			// m_otxt_FileToBeTransformed
			// 
			resources.ApplyResources(this.m_otxt_FileToBeTransformed, "m_otxt_FileToBeTransformed");
			this.m_otxt_FileToBeTransformed.Name = "m_otxt_FileToBeTransformed";
			this.m_otxt_FileToBeTransformed.ReadOnly = true;
			// 
			// m_obtn_ok
			// 
			resources.ApplyResources(this.m_obtn_ok, "m_obtn_ok");
			this.m_obtn_ok.Name = "m_obtn_ok";
			this.m_obtn_ok.Click += new System.EventHandler(this.m_obtn_ok_Click);
			// 
			// m_obtn_Cancel
			// 
			this.m_obtn_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			resources.ApplyResources(this.m_obtn_Cancel, "m_obtn_Cancel");
			this.m_obtn_Cancel.Name = "m_obtn_Cancel";
			this.m_obtn_Cancel.Click += new System.EventHandler(this.m_obtn_Cancel_Click);
			// 
			// m_oResultsGroupBox
			// 
			this.m_oResultsGroupBox.Controls.Add( this.m_olbl_Instruction );
			this.m_oResultsGroupBox.Controls.Add( this.m_oResults );
			resources.ApplyResources(this.m_oResultsGroupBox, "m_oResultsGroupBox");
			this.m_oResultsGroupBox.Name = "m_oResultsGroupBox";
			this.m_oResultsGroupBox.TabStop = false;
			// 
			// m_olbl_Instruction
			// 
			resources.ApplyResources(this.m_olbl_Instruction, "m_olbl_Instruction");
			this.m_olbl_Instruction.Name = "m_olbl_Instruction";
			// 
			// m_oResults
			// 
			resources.ApplyResources(this.m_oResults, "m_oResults");
			this.m_oResults.Name = "m_oResults";
			this.m_oResults.DoubleClick += new System.EventHandler(this.m_oResults_DoubleClick);
			// 
			// m_ogrp_TransformerToolSetting
			// 
			this.m_ogrp_TransformerToolSetting.Controls.Add( this.m_ocmb_VersionSetting );
			this.m_ogrp_TransformerToolSetting.Controls.Add( this.m_olbl_VersionSetting );
			resources.ApplyResources(this.m_ogrp_TransformerToolSetting, "m_ogrp_TransformerToolSetting");
			this.m_ogrp_TransformerToolSetting.Name = "m_ogrp_TransformerToolSetting";
			this.m_ogrp_TransformerToolSetting.TabStop = false;
			// 
			// m_ocmb_VersionSetting
			// 
			this.m_ocmb_VersionSetting.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			resources.ApplyResources(this.m_ocmb_VersionSetting, "m_ocmb_VersionSetting");
			this.m_ocmb_VersionSetting.Name = "m_ocmb_VersionSetting";
			this.m_ocmb_VersionSetting.SelectedIndexChanged += new System.EventHandler(this.m_ocmb_VersionSetting_SelectedIndexChanged);
			// 
			// m_olbl_VersionSetting
			// 
			resources.ApplyResources(this.m_olbl_VersionSetting, "m_olbl_VersionSetting");
			this.m_olbl_VersionSetting.Name = "m_olbl_VersionSetting";
			// 
			// m_oPanelNode
			// 
			this.m_oPanelNode.Controls.Add( this.m_oPanelList );
			resources.ApplyResources(this.m_oPanelNode, "m_oPanelNode");
			this.m_oPanelNode.Name = "m_oPanelNode";
			this.m_oPanelNode.TabStop = false;
			// 
			// m_oPanelList
			// 
			this.m_oPanelList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			resources.ApplyResources(this.m_oPanelList, "m_oPanelList");
			this.m_oPanelList.Name = "m_oPanelList";
			// 
			// CTransformerToolEXE
			// 
			this.AcceptButton = this.m_obtn_ok;
			resources.ApplyResources(this, "$this");
			this.CancelButton = this.m_obtn_Cancel;
			this.Controls.Add( this.m_oPanelNode );
			this.Controls.Add( this.m_ogrp_TransformerToolSetting );
			this.Controls.Add( this.m_oResultsGroupBox );
			this.Controls.Add( this.m_obtn_Cancel );
			this.Controls.Add( this.m_obtn_ok );
			this.Controls.Add( this.m_ogrp_FileToBeTransformed );
			this.Controls.Add( this.m_ogrp_CommandLineParameters );
			this.Controls.Add( this.m_ogrp_Executable );
			this.Name = "CTransformerToolEXE";
			this.Load += new System.EventHandler(this.CTransformerToolEXE_Load);
			this.Closing += new System.ComponentModel.CancelEventHandler(this.CTransformerToolEXE_Closing);
			this.m_ogrp_Executable.ResumeLayout(false);
			this.m_ogrp_Executable.PerformLayout();
			this.m_ogrp_CommandLineParameters.ResumeLayout(false);
			this.m_ogrp_CommandLineParameters.PerformLayout();
			this.m_ogrp_FileToBeTransformed.ResumeLayout(false);
			this.m_ogrp_FileToBeTransformed.PerformLayout();
			this.m_oResultsGroupBox.ResumeLayout(false);
			this.m_ogrp_TransformerToolSetting.ResumeLayout(false);
			this.m_oPanelNode.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

		private System.Windows.Forms.GroupBox m_ogrp_Executable;
		private System.Windows.Forms.TextBox m_otxt_Executable;
		private System.Windows.Forms.GroupBox m_ogrp_CommandLineParameters;
		private System.Windows.Forms.TextBox m_otxt_CommandLineParameters;
		private System.Windows.Forms.GroupBox m_ogrp_FileToBeTransformed;
		private System.Windows.Forms.TextBox m_otxt_FileToBeTransformed;
		private System.Windows.Forms.Button m_obtn_Browse;
		private System.Windows.Forms.Button m_obtn_ok;
		private System.Windows.Forms.Button m_obtn_Cancel;
		private System.Windows.Forms.GroupBox m_oResultsGroupBox;
		private System.Windows.Forms.ListBox m_oResults;
		private System.Windows.Forms.GroupBox m_ogrp_TransformerToolSetting;
		private System.Windows.Forms.ComboBox m_ocmb_VersionSetting;
		private System.Windows.Forms.Label m_olbl_VersionSetting;
		private System.Windows.Forms.Label m_olbl_Instruction;
		private System.Windows.Forms.GroupBox m_oPanelNode;
		private System.Windows.Forms.ComboBox m_oPanelList;
	}
}
