namespace BRATEZA.PanelConfig.ConfigControl
{
	#region Using Directives
	using System;
	using System.Collections;
	using System.Collections.Generic;
	using System.Windows.Forms;
	using System.ComponentModel;
	
	using BRATEZA.PanelConfig.Common;
	using BRATEZA.PanelConfig.MagicPanelDependency;
	using BRATEZA.PanelConfig.MagicPanelConstants;
	#endregion

	/// <summary>
	/// Represents the form to add days to holiday/weekday.
	/// </summary>
	public class CAddDays : CGeneralForm
	{
		private Button m_obtn_OK;
		private Button m_obtn_cancel;
		private Label m_olbl_Msg;
		private CheckedListBox m_ochklst_Days;
		private string m_sNodeName;
		private string m_sEnumToUse;
		private string m_sEnumForTranslation;
		private IConfigurationNode m_oDays;
		private CMagicPanelSpecificHelperClass m_oMPHelper;
		/// <summary>
		/// This maps a node's saved type value to the existing node, so OK can tell which entries
		/// already exist.
		/// </summary>
		private SortedList m_oAddedNodes = new SortedList(); 
		private Button m_obtn_CheckAll;
		private Button m_obtn_ClearAll;
		private System.ComponentModel.Container components;

		/// <summary>
		/// Initializes a new instance of the CAddDays class.
		/// </summary>
		/// Pre:
		/// Args:
		/// <param name="oEnv">The environment to use.</param>
		/// <param name="sNodeName">The node type to add.</param>
		/// <param name="oDays">The node to which the days are to be added.</param>
		public CAddDays(IEnvironment oEnv, string sNodeName, IConfigurationNode oDays) : base(oEnv)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			m_sNodeName				 = sNodeName;

			IDefaultConfigurationNode oDefaultNode = m_oEnv.m_oDefaultNodesTable[m_sNodeName];

			this.Text				 = oDefaultNode.m_sDefaultDisplayName;

			CPropertyModifiers oModifiers = oDefaultNode.GetDefaultPropertyModifier(m_oEnv.GetResource(69704));//Type

			m_ochklst_Days.Sorted	 = true;

			// The enum comes from the type modifier when one is specified. Otherwise WEEKDAY and
			// HOLIDAY fall back to a resource, and any other name leaves it null.
			if(oModifiers.EnumSpecified == true)
			{
				m_sEnumToUse		 = oModifiers.Enum;
			}
			else
			{
				if(m_sNodeName == "WEEKDAY")
				{
					m_sEnumToUse	 = m_oEnv.GetResource(91096);
				}
				else if(m_sNodeName == "HOLIDAY")
				{
					m_sEnumToUse	 = m_oEnv.GetResource(91095);
				}
			}

			m_oDays					 = oDays;

			m_oMPHelper				 = CMagicPanelSpecificHelperClass.Instance;

			// Holidays are shown sorted; other lists keep the enum's order.
			if(m_sNodeName == "HOLIDAY")
			{
				m_ochklst_Days.Sorted= true;
			}
			else
			{
				m_ochklst_Days.Sorted= false;
			}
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

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CAddDays));
			this.m_obtn_OK = new System.Windows.Forms.Button();
			this.m_obtn_cancel = new System.Windows.Forms.Button();
			this.m_olbl_Msg = new System.Windows.Forms.Label();
			this.m_ochklst_Days = new System.Windows.Forms.CheckedListBox();
			this.m_obtn_CheckAll = new System.Windows.Forms.Button();
			this.m_obtn_ClearAll = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// m_obtn_OK
			// 
			resources.ApplyResources(this.m_obtn_OK, "m_obtn_OK");
			this.m_obtn_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.m_obtn_OK.Name = "m_obtn_OK";
			this.m_obtn_OK.Click += new System.EventHandler(this.m_obtn_OK_Click);
			// 
			// m_obtn_cancel
			// 
			resources.ApplyResources(this.m_obtn_cancel, "m_obtn_cancel");
			this.m_obtn_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.m_obtn_cancel.Name = "m_obtn_cancel";
			// 
			// m_olbl_Msg
			// 
			resources.ApplyResources(this.m_olbl_Msg, "m_olbl_Msg");
			this.m_olbl_Msg.Name = "m_olbl_Msg";
			this.m_olbl_Msg.Tag = "";
			// 
			// m_ochklst_Days
			// 
			resources.ApplyResources(this.m_ochklst_Days, "m_ochklst_Days");
			this.m_ochklst_Days.CheckOnClick = true;
			this.m_ochklst_Days.Name = "m_ochklst_Days";
			// 
			// m_obtn_CheckAll
			// 
			resources.ApplyResources(this.m_obtn_CheckAll, "m_obtn_CheckAll");
			this.m_obtn_CheckAll.Name = "m_obtn_CheckAll";
			this.m_obtn_CheckAll.Tag = "";
			this.m_obtn_CheckAll.Click += new System.EventHandler(this.m_obtn_CheckAll_Click);
			// 
			// m_obtn_ClearAll
			// 
			resources.ApplyResources(this.m_obtn_ClearAll, "m_obtn_ClearAll");
			this.m_obtn_ClearAll.Name = "m_obtn_ClearAll";
			this.m_obtn_ClearAll.Tag = "";
			this.m_obtn_ClearAll.Click += new System.EventHandler(this.m_obtn_ClearAll_Click);
			// 
			// CAddDays
			// 
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this.m_obtn_ClearAll);
			this.Controls.Add(this.m_obtn_CheckAll);
			this.Controls.Add(this.m_ochklst_Days);
			this.Controls.Add(this.m_olbl_Msg);
			this.Controls.Add(this.m_obtn_cancel);
			this.Controls.Add(this.m_obtn_OK);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
			this.Name = "CAddDays";
			this.ShowInTaskbar = false;
			this.Load += new System.EventHandler(this.AddDays_Load);
			this.ResumeLayout(false);

		}

		/// <summary>
		/// Method to handles the Load event of the AddDays form.
		/// </summary>
		/// Args:
		/// <param name="sender">The sender of the event.</param>
		/// <param name="e">Contains information for any routed events.</param>
		private void AddDays_Load(object sender, System.EventArgs e)
		{
			try
			{
				IConfigurationNode oTemp = CExtendedHelperClass.SetSelectedTreeNode(m_oDays, "PANEL", true);

				string sProperty	  	  = m_oEnv.GetResource(69704);//Type

				string sCurrentHolidayCountry = m_oMPHelper.GetSaveValue(m_oEnv.GetResource(20004), oTemp);//HolidayCountry

				// The enum read here is kept for translating entries in OK, because for holidays
				// it is replaced by the list for the panel's holiday country.
				m_sEnumForTranslation	  = m_sEnumToUse;
				if(m_sNodeName == "HOLIDAY")
				{
					m_sEnumToUse = m_oEnv.GetResource(CCountryBasedConstants.GetHoildayListResourceNumber(sCurrentHolidayCountry));
				} 

				// The values follow the first ';' and are separated by commas, so "X;A,B" gives A
				// and B. Without a ';' this throws and the catch ends loading.
				string[] sHolidayTypes  = m_sEnumToUse.Split(';')[1].Split(',');

				List<IConfigurationNode> oAddedNodes = new List<IConfigurationNode>();
 
				m_oMPHelper.GetAllOfSpecificName(oAddedNodes, m_oDays, m_sNodeName, false);

				CEnumsTranslater oEnumsTranslater = new CEnumsTranslater(m_oEnv);

				for(int i = 0; i < sHolidayTypes.Length; i++)
				{
					// Each entry's untranslated value is matched against saved types. A match is
					// shown checked and its node moves into m_oAddedNodes.
					string sEnglishHolidayType = oEnumsTranslater.TranslateEnums(sHolidayTypes[i],m_sEnumToUse,false);
					m_ochklst_Days.Items.Add(sHolidayTypes[i], CheckAndUpdate(oAddedNodes, sEnglishHolidayType));
				}
                
				// Nodes left over have types outside the current list. Turning sorting off appends
				// them after the sorted entries.
				if(oAddedNodes.Count > 0)
				{
					m_ochklst_Days.Sorted = false;
				}

				foreach(IConfigurationNode oAdded in oAddedNodes)
				{
					string sDispValue = m_oMPHelper.GetDispValue(sProperty,oAdded, oAdded.GetPropertyValue(sProperty));
					string sSaveValue = m_oMPHelper.GetSaveValue(sProperty,oAdded);
					// Leftovers appear checked, so unchecking one deletes its node. SortedList.Add
					// throws on a repeated save value, and the catch then ends loading.
					m_ochklst_Days.Items.Add(sDispValue,true);
					m_oAddedNodes.Add(sSaveValue,oAdded);
				}
			}
			catch(Exception ex)
			{
				MessageBox.Show(this, ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// This method checks if the day is already added.
		/// </summary>
		/// Pre:
		/// Args:
		/// <param name="oAddedNodes"></param>
		/// <param name="sNodeType"></param>
		/// Post:
		/// <returns></returns>
		private bool CheckAndUpdate(List<IConfigurationNode> oAddedNodes, string sNodeType)
		{
			CEnumsTranslater oEnumsTranslater = new CEnumsTranslater(m_oEnv);

			for(int i = 0; i < oAddedNodes.Count; i++)
			{
				if(m_oMPHelper.GetSaveValue(m_oEnv.GetResource(69704),oAddedNodes[i]) == sNodeType)
				{
					// Only the first node of a type is taken, and the return right after removal
					// keeps indexes from shifting mid-scan.
					m_oAddedNodes.Add(sNodeType,oAddedNodes[i]);
					oAddedNodes.RemoveAt(i);
					return true;
				}
			}

			return false;
		}

		/// <summary>
		/// This method adds the selected days.
		/// </summary>
		/// Args:
		/// <param name="sender">The sender of the event.</param>
		/// <param name="e">Contains information for any routed events.</param>
		private void m_obtn_OK_Click(object sender, System.EventArgs e)
		{
			CAddition		    oAddition			= new CAddition(m_oEnv);
			CDeletion			oDeletion			= new CDeletion(m_oEnv);
			CEnumsTranslater	oEnumsTranslater	= new CEnumsTranslater(m_oEnv);

			for(int i = 0; i < m_ochklst_Days.Items.Count; i++)
			{
				// Shown text is translated back with the original enum to find an existing node.
				// The SortedList indexer gives null for an unknown key.
				string sChecked = oEnumsTranslater.TranslateEnums(m_ochklst_Days.Items[i].ToString(),m_sEnumForTranslation,false);
 
				object oAdded = m_oAddedNodes[sChecked];

				// Checked and absent adds a node, unchecked and present deletes it, and the other
				// two cases change nothing.
				if(oAdded == null)
				{
					if(m_ochklst_Days.CheckedIndices.Contains(i))
					{
						IDefaultConfigurationNode oNodeToAdd = m_oEnv.m_oDefaultNodesTable[m_sNodeName];

						oAddition.AddNodes(m_oDays,m_oDays.LinkedTreeNode, oNodeToAdd, 1, true, i, true);
						// The new node's type is the list text as shown, and its display name is
						// refreshed afterwards.
						oAddition.LastAddedCtreeNode.SetPropertyValue(m_oEnv.GetResource(69704)/*PROPRETY_TYPE*/,m_ochklst_Days.Items[i].ToString());
						oAddition.DependencyManager.UpdateDisplayNameOfNode(oAddition.LastAddedCtreeNode,oAddition.LastAddedCtreeNode.LinkedTreeNode);
					}
				}
				else
				{
					if(!m_ochklst_Days.CheckedIndices.Contains(i))
					{
						oDeletion.DeleteNode((IConfigurationNode)oAdded, ((IConfigurationNode)oAdded).LinkedTreeNode);
					}
				}
			}
		}

		/// <summary>
		/// Method to check all the days.
		/// </summary>
		/// Args:
		/// <param name="sender">The sender of the event.</param>
		/// <param name="e">Contains information for any routed events.</param>
		private void m_obtn_CheckAll_Click(object sender, System.EventArgs e)
		{
			for(int i = 0; i < m_ochklst_Days.Items.Count; i++)
			{
				m_ochklst_Days.SetItemChecked(i, true);
			}
		}

		/// <summary>
		/// Method to uncheck all the days.
		/// </summary>
		/// Args:
		/// <param name="sender">The sender of the event.</param>
		/// <param name="e">Contains information for any routed events.</param>
		private void m_obtn_ClearAll_Click(object sender, System.EventArgs e)
		{
			for(int i = 0; i < m_ochklst_Days.Items.Count; i++)
			{
				m_ochklst_Days.SetItemChecked(i, false);
			}
		}
	}
}
