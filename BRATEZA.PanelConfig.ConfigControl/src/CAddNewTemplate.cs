/*
 * A dialog that saves rule nodes from the configuration tree as a named template. On Load it
 * clones the selected rule, or each rule directly under the selected node, into its own tree view,
 * and records the node type that a node-specific template is tied to. OK collects those clones,
 * asks before overwriting a template with the same file name, and passes everything to the XML
 * reader/writer. MainTreeNode must be set before the form is shown, or Load reports failure and
 * closes. The template name is limited by key filtering to digits, letters, underscore and space.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using BRATEZA.PanelConfig.Common;
using BRATEZA.UTIL;
using BRATEZA.PanelConfig.MagicPanelDependency;


using ConfigurationTemplates = BRATEZA.PanelConfig.Common.ConfigurationTemplates;
namespace BRATEZA.PanelConfig.ConfigControl
{
	#region	CAddNewTemplate
	public class CAddNewTemplate : BRATEZA.PanelConfig.Common.CGeneralForm	
	{
		/// <summary>
		/// Set by the caller through MainTreeNode before showing, and cleared again in the Closing
		/// handler.
		/// </summary>
		private IConfigurationNode	m_oMainCTreeNode = null;
		private System.Windows.Forms.GroupBox m_ogrp_ConfigurationToBeSaved;
		private System.Windows.Forms.TreeView m_otrv_ConfigToBeSaved;
		private System.Windows.Forms.GroupBox m_oTemplateGroupBox;
		private System.Windows.Forms.RichTextBox m_otxt_TemplateDescription;
		private System.Windows.Forms.Label m_olbl_TemplateDescription;
		private System.Windows.Forms.TextBox m_otxt_TemplateName;
		private System.Windows.Forms.Label m_olbl_TemplateName;
		private System.Windows.Forms.Button m_oOk;
		private System.Windows.Forms.Button m_oCancel;
		private System.Windows.Forms.GroupBox m_ogrp_ApplicableFor;
		private System.Windows.Forms.TextBox m_otxt_NodeName;
		private System.Windows.Forms.RadioButton m_orad_WhereEverPossible;
		private System.Windows.Forms.RadioButton m_orad_NodeName;
		private System.ComponentModel.IContainer components = null;
		protected CCommonlyUsedResources m_oCommonlyUsedResources = null;
		/// <summary>
		/// Only the IEnvironment constructor fills this list, and TestForKeyPress depends on it.
		/// </summary>
		private System.Collections.ArrayList m_oValidChars = null;
		
		public IConfigurationNode MainTreeNode
		{
			get
			{
				return this.m_oMainCTreeNode;
			}
			set
			{
				this.m_oMainCTreeNode = value;
			}
		}

		protected CCommonlyUsedResources CommonlyUsedResources
		{
			get
			{
				// Fetched from the environment on first use and reused afterwards.
				if(this.m_oCommonlyUsedResources == null)
				{
					this.m_oCommonlyUsedResources = CCommonlyUsedResources.GetInstance(base.m_oEnv);
				}
				return this.m_oCommonlyUsedResources;
			}
		}

		public CAddNewTemplate()
		{
			InitializeComponent();
		}
		
		public CAddNewTemplate( IEnvironment oEnv )
			: base( oEnv )
		{
			InitializeComponent();
			// Holds 38 one-character strings: "0" to "9", "A" to "Z", "_" and a space; lower-case
			// letters pass in TestForKeyPress through its upper-casing check.
			this.m_oValidChars = new ArrayList();
			for( int i = 0; i <= 9; i++ )
			{
				this.m_oValidChars.Add(i.ToString());
			}
			for( int i = (int)'A'; i <= (int)'Z'; i++ )
			{
				this.m_oValidChars.Add(((char)i).ToString());
			}
			this.m_oValidChars.Add("_");
			this.m_oValidChars.Add(" ");
		}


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
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CAddNewTemplate));
			this.m_ogrp_ConfigurationToBeSaved = new System.Windows.Forms.GroupBox();
			this.m_otrv_ConfigToBeSaved = new System.Windows.Forms.TreeView();
			this.m_oTemplateGroupBox = new System.Windows.Forms.GroupBox();
			this.m_otxt_TemplateDescription = new System.Windows.Forms.RichTextBox();
			this.m_olbl_TemplateDescription = new System.Windows.Forms.Label();
			this.m_otxt_TemplateName = new System.Windows.Forms.TextBox();
			this.m_olbl_TemplateName = new System.Windows.Forms.Label();
			this.m_oOk = new System.Windows.Forms.Button();
			this.m_oCancel = new System.Windows.Forms.Button();
			this.m_ogrp_ApplicableFor = new System.Windows.Forms.GroupBox();
			this.m_otxt_NodeName = new System.Windows.Forms.TextBox();
			this.m_orad_WhereEverPossible = new System.Windows.Forms.RadioButton();
			this.m_orad_NodeName = new System.Windows.Forms.RadioButton();
			this.m_ogrp_ConfigurationToBeSaved.SuspendLayout();
			this.m_oTemplateGroupBox.SuspendLayout();
			this.m_ogrp_ApplicableFor.SuspendLayout();
			this.SuspendLayout();
			// 
			// m_ogrp_ConfigurationToBeSaved
			// 
			this.m_ogrp_ConfigurationToBeSaved.Controls.Add(this.m_otrv_ConfigToBeSaved);
			resources.ApplyResources(this.m_ogrp_ConfigurationToBeSaved, "m_ogrp_ConfigurationToBeSaved");
			this.m_ogrp_ConfigurationToBeSaved.Name = "m_ogrp_ConfigurationToBeSaved";
			this.m_ogrp_ConfigurationToBeSaved.TabStop = false;
			// 
			// m_otrv_ConfigToBeSaved
			// 
			resources.ApplyResources(this.m_otrv_ConfigToBeSaved, "m_otrv_ConfigToBeSaved");
			this.m_otrv_ConfigToBeSaved.ItemHeight = 16;
			this.m_otrv_ConfigToBeSaved.Name = "m_otrv_ConfigToBeSaved";
			// 
			// m_oTemplateGroupBox
			// 
			this.m_oTemplateGroupBox.Controls.Add(this.m_otxt_TemplateDescription);
			this.m_oTemplateGroupBox.Controls.Add(this.m_olbl_TemplateDescription);
			this.m_oTemplateGroupBox.Controls.Add(this.m_otxt_TemplateName);
			this.m_oTemplateGroupBox.Controls.Add(this.m_olbl_TemplateName);
			resources.ApplyResources(this.m_oTemplateGroupBox, "m_oTemplateGroupBox");
			this.m_oTemplateGroupBox.Name = "m_oTemplateGroupBox";
			this.m_oTemplateGroupBox.TabStop = false;
			// 
			// m_otxt_TemplateDescription
			// 
			resources.ApplyResources(this.m_otxt_TemplateDescription, "m_otxt_TemplateDescription");
			this.m_otxt_TemplateDescription.Name = "m_otxt_TemplateDescription";
			// 
			// m_olbl_TemplateDescription
			// 
			resources.ApplyResources(this.m_olbl_TemplateDescription, "m_olbl_TemplateDescription");
			this.m_olbl_TemplateDescription.Name = "m_olbl_TemplateDescription";
			// 
			// m_otxt_TemplateName
			// 
			resources.ApplyResources(this.m_otxt_TemplateName, "m_otxt_TemplateName");
			this.m_otxt_TemplateName.Name = "m_otxt_TemplateName";
			this.m_otxt_TemplateName.TextChanged += new System.EventHandler(this.m_otxt_TemplateName_TextChanged);
			this.m_otxt_TemplateName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TestForKeyPress);
			// 
			// m_olbl_TemplateName
			// 
			resources.ApplyResources(this.m_olbl_TemplateName, "m_olbl_TemplateName");
			this.m_olbl_TemplateName.Name = "m_olbl_TemplateName";
			// 
			// m_oOk
			// 
			resources.ApplyResources(this.m_oOk, "m_oOk");
			this.m_oOk.Name = "m_oOk";
			this.m_oOk.Click += new System.EventHandler(this.m_oOk_Click);
			// 
			// m_oCancel
			// 
			this.m_oCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			resources.ApplyResources(this.m_oCancel, "m_oCancel");
			this.m_oCancel.Name = "m_oCancel";
			this.m_oCancel.Click += new System.EventHandler(this.m_oCancel_Click);
			// 
			// m_ogrp_ApplicableFor
			// 
			this.m_ogrp_ApplicableFor.Controls.Add(this.m_otxt_NodeName);
			this.m_ogrp_ApplicableFor.Controls.Add(this.m_orad_WhereEverPossible);
			this.m_ogrp_ApplicableFor.Controls.Add(this.m_orad_NodeName);
			resources.ApplyResources(this.m_ogrp_ApplicableFor, "m_ogrp_ApplicableFor");
			this.m_ogrp_ApplicableFor.Name = "m_ogrp_ApplicableFor";
			this.m_ogrp_ApplicableFor.TabStop = false;
			// 
			// m_otxt_NodeName
			// 
			resources.ApplyResources(this.m_otxt_NodeName, "m_otxt_NodeName");
			this.m_otxt_NodeName.Name = "m_otxt_NodeName";
			this.m_otxt_NodeName.ReadOnly = true;
			// 
			// m_orad_WhereEverPossible
			// 
			resources.ApplyResources(this.m_orad_WhereEverPossible, "m_orad_WhereEverPossible");
			this.m_orad_WhereEverPossible.Name = "m_orad_WhereEverPossible";
			// 
			// m_orad_NodeName
			// 
			resources.ApplyResources(this.m_orad_NodeName, "m_orad_NodeName");
			this.m_orad_NodeName.Checked = true;
			this.m_orad_NodeName.Name = "m_orad_NodeName";
			this.m_orad_NodeName.TabStop = true;
			this.m_orad_NodeName.Tag = "";
			// 
			// CAddNewTemplate
			// 
			this.AcceptButton = this.m_oOk;
			resources.ApplyResources(this, "$this");
			this.CancelButton = this.m_oCancel;
			this.Controls.Add(this.m_oOk);
			this.Controls.Add(this.m_oCancel);
			this.Controls.Add(this.m_ogrp_ApplicableFor);
			this.Controls.Add(this.m_oTemplateGroupBox);
			this.Controls.Add(this.m_ogrp_ConfigurationToBeSaved);
			this.Name = "CAddNewTemplate";
			this.ShowInTaskbar = false;
			this.Load += new System.EventHandler(this.CAddNewTemplate_Load);
			this.Closing += new System.ComponentModel.CancelEventHandler(this.CAddNewTemplate_Closing);
			this.m_ogrp_ConfigurationToBeSaved.ResumeLayout(false);
			this.m_oTemplateGroupBox.ResumeLayout(false);
			this.m_oTemplateGroupBox.PerformLayout();
			this.m_ogrp_ApplicableFor.ResumeLayout(false);
			this.m_ogrp_ApplicableFor.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion


		private void m_oCancel_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		private void m_oOk_Click(object sender, System.EventArgs e)
		{
			int iCount=0;

			CXMLReadWrite oCXMLReadWrite = (CXMLReadWrite)m_oEnv.GetObject(CEnvironmentClassKeys.XMLReadWrite);
			SortedList oAllTemplates=null;

			string Temp_TemplateName = CBasicHelperClass.SafeTrim(this.m_otxt_TemplateName.Text);
			
			string Temp_TemplateDescription=CBasicHelperClass.SafeTrim(this.m_otxt_TemplateDescription.Text);

			bool bSave=true;
			
			IConfigurationNode [] oNodesToSave = null;
			
			CConfigTemplateInfo oConfigInfo = null;

			// A node-specific template stores the node type name that Load left in
			// m_otxt_NodeName.Tag, while a wherever-possible template stores an empty node name.
			if(m_orad_NodeName.Checked)
			{
				oConfigInfo = new CConfigTemplateInfo(Temp_TemplateName,ConfigurationTemplates.ApplicableFor.SPECIFIC_NODE,
					this.m_otxt_NodeName.Tag.ToString(),"",Temp_TemplateDescription,false);
			}
			else
			{
				oConfigInfo = new CConfigTemplateInfo(Temp_TemplateName,ConfigurationTemplates.ApplicableFor.WHEREEVER_POSSIBLE,
					"","",Temp_TemplateDescription,false);
			}
			oCXMLReadWrite.GetAllTemplates(ref oAllTemplates);


			// The lookup uses the upper-cased relative file name, so a hit means the template
			// exists and the user must confirm the overwrite.
			if( (CConfigTemplateInfo)oAllTemplates[oConfigInfo.RelativeFileName.ToUpper()] != null )
			{
				bSave = (CMessageBox.Show(m_oEnv.GetResource(93583),m_oEnv.m_sGeneralCaption,MessageBoxButtons.YesNo,MessageBoxIcon.Question)==DialogResult.Yes);
			}
			if(bSave)
			{
				oAllTemplates.Clear();

				// Each top-level node of the dialog's tree holds its cloned configuration node in
				// Tag, set by AddToTempTree, so the clones are saved and not the live nodes.
				oNodesToSave = new CTreeNode[this.m_otrv_ConfigToBeSaved.Nodes.Count];
				for(iCount=0; iCount<this.m_otrv_ConfigToBeSaved.Nodes.Count; iCount++)
				{
					oNodesToSave[iCount] = (IConfigurationNode)this.m_otrv_ConfigToBeSaved.Nodes[iCount].Tag;
				}

				if(m_oEnv.NetworkedMode)
				{
					ModifyActionNodeForStateRule(oNodesToSave);
				}

				oCXMLReadWrite.AddNewTemplate(oConfigInfo.RelativeFileName,
					oConfigInfo.ApplicableFor,
					oConfigInfo.NodeNameOrNodeType,
					oConfigInfo.Modifier,
					oConfigInfo.Description,
					this.MainTreeNode,
					oNodesToSave,
					oAllTemplates);
			}
			// The dialog result ends the modal dialog: Mono ignores Close() on it while the editor is the active form.
			this.DialogResult = DialogResult.OK;



		}

		/// <summary>
		/// For each RULE_STATE_BLOCK, the last visible sub-node is treated as the action block, and
		/// in every other state the hidden CONDITIONS node moves to visible position 1 and
		/// ACTIVATION_TYPE moves to the end. For example, [timer, X] becomes [timer, CONDITIONS, X,
		/// ACTIVATION_TYPE]. If a type occurs more than once among the hidden nodes, the last one
		/// found is moved. The clones are changed in place.
		/// </summary>
		private void ModifyActionNodeForStateRule(IConfigurationNode[] oNodesToSave)
		{
			foreach(IConfigurationNode oRule in oNodesToSave)
			{
				if(oRule.GetNodeName()=="RULE_STATE_BLOCK")
				{
					IConfigurationNode oActionBlock = oRule.m_oSubNodes[oRule.m_oSubNodes.Count-1];
					foreach(IConfigurationNode oState in oRule.m_oSubNodes)
					{
						if(oState!=oActionBlock)
						{
							IConfigurationNode oConditionNode=null;
							IConfigurationNode oActivationTypeNode=null;
							IConfigurationNode oTimerNode = oState.m_oSubNodes[0];
							foreach(IConfigurationNode oInvisible in oState.m_oNonVisibleSubNodes)
							{
								if(oInvisible.IsType("ACTIVATION_TYPE"))
								{
									oActivationTypeNode=oInvisible;
								}
								else if(oInvisible.IsType("CONDITIONS"))
								{
									oConditionNode = oInvisible;
								}
							}
							if(oConditionNode!=null)
							{
								oState.m_oNonVisibleSubNodes.Remove(oConditionNode);
								oState.m_oSubNodes.Insert(1,oConditionNode);
							}
							if(oActivationTypeNode!=null)
							{
								oState.m_oNonVisibleSubNodes.Remove(oActivationTypeNode);
								oState.m_oSubNodes.Add(oActivationTypeNode);
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// A root node is added straight to the tree view and linked both ways, through
		/// LinkedTreeNode and Tag. Child nodes are appended after the existing children of oBelow
		/// by the helper, and the recursion stops below any node for which the helper returns null.
		/// </summary>
		void AddToTempTree(IConfigurationNode oNewNode, TreeNode oBelow)
		{
			TreeNode	oNewTreeNode=null;
			
			if(oBelow==null)
			{
				oNewTreeNode = new TreeNode(oNewNode.m_sDisplayName);
				this.m_otrv_ConfigToBeSaved.Nodes.Add(oNewTreeNode);
				oNewNode.LinkedTreeNode = oNewTreeNode;
				oNewTreeNode.Tag = oNewNode; 
			}
			else
			{
				oNewTreeNode = CExtendedHelperClass.AddToTree(oBelow, oNewNode, oBelow.Nodes.Count);
			}
			if(oNewNode.m_iNoOfSubNodes>0 && oNewTreeNode!=null)
			{
				for(int iCount = 0; iCount<oNewNode.m_iNoOfSubNodes; iCount++)
				{
					AddToTempTree(oNewNode.GetNode(iCount), oNewTreeNode);
				}
			}
		}


		private void CAddNewTemplate_Load(object sender, System.EventArgs e)
		{
			this.Text = m_oEnv.m_sGeneralCaption;
			if(this.m_oMainCTreeNode==null)
			{
				CMessageBox.Show("Dialog Init Failed");
				this.Close();
				return;
			}
			bool boRuleFound = false;
			// A selected rule is cloned on its own, and its parent's default node gives the
			// applicable node type. Otherwise the selected node's default node gives the type, and
			// each direct child that is a rule is cloned.
			if(this.MainTreeNode.GetNodeName()=="RULE_EVENT" ||
				this.MainTreeNode.GetNodeName()=="RULE_STATE" ||
				this.MainTreeNode.GetNodeName()=="RULE_STATE_BLOCK"
				)
			{
				IConfigurationNode oClonedNode = m_oEnv.NodeCreator.CreateNode(this.MainTreeNode,true,true);
				AddToTempTree(oClonedNode,null);
				boRuleFound = true;
				this.m_otxt_NodeName.Text = this.MainTreeNode.m_oParent.m_oDefaultNode.m_sDefaultDisplayName;
				this.m_otxt_NodeName.Tag = this.MainTreeNode.m_oParent.m_oDefaultNode.m_sNodeName;
			}
			else
			{

				this.m_otxt_NodeName.Text = this.MainTreeNode.m_oDefaultNode.m_sDefaultDisplayName;
				this.m_otxt_NodeName.Tag = this.MainTreeNode.m_oDefaultNode.m_sNodeName;
				for(int iCount = 0; iCount<MainTreeNode.m_iNoOfSubNodes; iCount++)
				{
					IConfigurationNode oRuleNode = MainTreeNode.GetNode(iCount);
					if(oRuleNode.GetNodeName()=="RULE_EVENT" ||
						oRuleNode.GetNodeName()=="RULE_STATE" ||
						oRuleNode.GetNodeName()=="RULE_STATE_BLOCK")
					{
						IConfigurationNode oClonedNode = m_oEnv.NodeCreator.CreateNode(oRuleNode,true,true);
						AddToTempTree(oClonedNode,null);
						boRuleFound = true;
					}
				}
			}
			// Close is only requested here, so the Area check below still runs afterwards.
			if(!boRuleFound)
			{
				CMessageBox.Show(m_oEnv.GetResource(10449),m_oEnv.m_sGeneralCaption,MessageBoxButtons.OK,MessageBoxIcon.Hand);
				this.Close();
			}
			// For an Area whose SiNumber property is "32", a child trigger counter with FIRE_SCOPE
			// or OPERATOR9_SCOPE disables the wherever-possible option, which leaves only the
			// node-specific choice.
			if( this.m_oMainCTreeNode != null && this.m_oMainCTreeNode.GetNodeName() == "Area" && this.m_oMainCTreeNode.GetPropertyValue(CommonlyUsedResources.SiNumber) =="32" )
			{
				foreach( IConfigurationNode oChildNode in this.m_oMainCTreeNode.m_oSubNodes )
				{
					IConfigurationNode oTriggerCounter = oChildNode.GetNode( "TRIGGER_COUNTER" );
					if( oTriggerCounter != null )
					{
						string sSITrigger = oTriggerCounter.GetPropertyValue( this.CommonlyUsedResources.TriggerSiNumber );
						if( sSITrigger == "FIRE_SCOPE" || sSITrigger == "OPERATOR9_SCOPE" )
						{
							this.m_orad_WhereEverPossible.Enabled = false;
							break;
						}
					}
				}
			}
			
		}

		/// <summary>
		/// Backspace is always accepted. Any other character passes if it or its upper-case form is
		/// in m_oValidChars, so 'a' passes as "A" and '-' is rejected. Setting Handled to true
		/// drops the keystroke.
		/// </summary>
		protected virtual void TestForKeyPress( object sender, KeyPressEventArgs e )
		{
			bool isValid = false;
			isValid = (e.KeyChar == (char)Keys.Back);
			if(!isValid)
			{
				isValid = this.m_oValidChars.Contains(e.KeyChar.ToString());
				if(!isValid)
				{
					isValid = this.m_oValidChars.Contains(e.KeyChar.ToString().ToUpper());
				}
			}
			if(isValid)
				e.Handled = false;
			else
				e.Handled = true;
		}

		private void CAddNewTemplate_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			this.m_oMainCTreeNode = null;
		}

		private void m_otxt_TemplateName_TextChanged(object sender, System.EventArgs e)
		{
			// OK is enabled only while the trimmed name is non-empty, so a name made only of
			// spaces cannot be saved.
			if(CBasicHelperClass.SafeTrim(this.m_otxt_TemplateName.Text)!="")
				this.m_oOk.Enabled = true;
			else
				this.m_oOk.Enabled = false;
		}
	}
	#endregion

}
