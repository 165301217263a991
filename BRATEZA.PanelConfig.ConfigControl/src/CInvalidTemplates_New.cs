/*
 * Shows a dialog that lists configuration nodes whose target reference must be re-pointed, and
 * lets the user pick a new target for each one. The constructor fills the grid with each node's
 * current target as "type.number.subnumber" and, on that first load only, saves the original
 * target properties on each node as key values. Clicking a row's Pick button opens a CPickOne
 * selector, writes the chosen target into the node (and any linked sub-nodes), refreshes its
 * display name through the dependency manager, and rebuilds the grid. If the form closes with any
 * result other than OK, FormClosing writes the saved key values back, so every edit is undone.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.MagicPanelGUI;
using BRATEZA.PanelConfig.MagicPanelDependency;
using Ixdalin.BT.RPS.Domain;

namespace BRATEZA.PanelConfig.ConfigControl
{
	public partial class CInvalidTemplates_New : CGeneralForm
	{
		/// <summary>
		/// Nodes shown in the grid, as IConfigurationNode items. Grid row i always matches list
		/// item i, because PopulateDataGrid adds rows in list order and the click handler uses the
		/// row index to index this list.
		/// </summary>
		private ArrayList m_oNodesList;
		/// <summary>
		/// A new selector is created on every Pick click and replaces the previous one.
		/// </summary>
		private CPickOne m_oPickOneDlg;
		private CMagicPanelSpecificHelperClass m_oSpHelperClass;
		private CDependencyManager m_oDependencyMgr;
		/// <summary>
		/// Property names for the target type, number and sub-number, read from environment
		/// resources. Trigger-kind and condition-kind nodes keep their target under different
		/// property names.
		/// </summary>
		private string m_sTrigTargetType;
		private string m_sTrigTargetSiNo;
		private string m_sTrigTargetSubNo;
		private string m_sCondTargetType;
		private string m_sCondTargetSiNo;
		private string m_sCondTargetSubNo;
		protected CCommonlyUsedResources m_oCommonlyUsedResources;
		/// <summary>
		/// Created on first use from the environment and then cached in m_oCommonlyUsedResources.
		/// </summary>
		protected CCommonlyUsedResources CommonlyUsedResources
		{
			get
			{
				if(m_oCommonlyUsedResources == null)
				{
					m_oCommonlyUsedResources = CCommonlyUsedResources.GetInstance(this.m_oEnv);
				}
				return m_oCommonlyUsedResources;
			}
		}
		/// <summary>
		/// The order matters here: InitializeComponent must create the grid, and the six property
		/// names must be read, before PopulateDataGrid(true) runs. That call also records the
		/// original values used later for restore.
		/// </summary>
		public CInvalidTemplates_New(System.Collections.ArrayList oNodesList, IEnvironment oEnv)
			: base(oEnv)
		{
			InitializeComponent();
			m_oNodesList = oNodesList;
			m_oSpHelperClass = CMagicPanelSpecificHelperClass.Instance;
			m_oDependencyMgr = (CDependencyManager)m_oEnv.GetObject(CEnvironmentClassKeys.DependencyManagerKey);
			m_sTrigTargetType = m_oEnv.GetResource(64553);			//T_RS_TS_TYP
			m_sTrigTargetSiNo = m_oEnv.GetResource(64556);      //t_rs_ts_si_no			
			m_sTrigTargetSubNo = m_oEnv.GetResource(64557);		//t_rs_ts_sub_no	
			m_sCondTargetType = m_oEnv.GetResource(64604);		//t_rs_ts_typ
			m_sCondTargetSiNo = m_oEnv.GetResource(64607);		//t_rs_cs_si_no
			m_sCondTargetSubNo = m_oEnv.GetResource(64608);		//t_rs_cs_sub_no
			PopulateDataGrid(true);
			this.Text = m_oEnv.m_sGeneralCaption;
		}
		/// <summary>
		/// Runs after the constructor has already added the rows, so only header and button texts
		/// are set here.
		/// </summary>
		private void CInvalidTemplates_New_Load(object sender, EventArgs e)
		{
			//Language Changes - starts
			ElementType.HeaderText = m_oEnv.GetResource(40169);				//Element Type
			ElementName.HeaderText = m_oEnv.GetResource(40170);				//Element Name
			ActivatingElement.HeaderText = m_oEnv.GetResource(40171);	//Activating Element
			PickNew.HeaderText = m_oEnv.GetResource(40172);						//Pick New
			m_olbl_Msg.Text = m_oEnv.GetResource(40168);                  //Some elements need updating. Please pick the new item they should refer to:
			m_obtn_Cancel.Text = m_oEnv.GetResource(90003);               //Cancel
			m_obtn_Ok.Text = m_oEnv.GetResource(90004);                   //OK
			//Language Changes - Ends
		}
		/// <summary>
		/// Rebuilds every row from m_oNodesList. When the list is null or empty the grid is left as
		/// it is and is not even cleared. bInitialLoad is passed through so the original values are
		/// saved only once.
		/// </summary>
		private void PopulateDataGrid(bool bInitialLoad)
		{
			if(m_oNodesList != null && m_oNodesList.Count != 0)
			{
				m_oDataGrid.Rows.Clear();
				foreach(IConfigurationNode configNd in m_oNodesList)
				{
					DataGridViewRow row = new DataGridViewRow();
					row.CreateCells(m_oDataGrid);
					// Columns in order: the default display name of the node kind, the node's own
					// text, its current target address, and the Pick button caption.
					row.SetValues(configNd.m_oDefaultNode.m_sDefaultDisplayName, configNd.ToString(), 
						GetTargetLogicalAddr(configNd, bInitialLoad), m_oEnv.GetResource(90225)); //Pick
					// Tag holds the node, but the click handler finds the node by row index
					// instead.
					row.Tag = configNd;
					m_oDataGrid.Rows.Add(row);
				}
			}
		}

		/// <summary>
		/// Builds "type.number.subnumber" from the node's target properties. A node kind not
		/// handled below returns ".." because all three parts stay empty. For example, type
		/// COUNTER, number 5 and a sub-number read as NOT_FOUND gives "COUNTER.5.0".
		/// </summary>
		private string GetTargetLogicalAddr(IConfigurationNode oTreeNode, bool bAddKeyValueToTreeNode)
		{
			string sTreeNodeDefName = oTreeNode.GetNodeName();
			string sTargetSiType = "";
			string sTargetSiNo = "";
			string sTargetSubNo = "";
			if(sTreeNodeDefName == "TRIGGER_STATE" || sTreeNodeDefName == "TRIGGER_COUNTER")
			{
				sTargetSiType = oTreeNode.GetPropertyValue(m_sTrigTargetType);
				sTargetSiNo = oTreeNode.GetPropertyValue(m_sTrigTargetSiNo);
				sTargetSubNo = oTreeNode.GetPropertyValue(m_sTrigTargetSubNo);
				if(sTargetSubNo == "NOT_FOUND")
					sTargetSubNo = "0";
			
				// Saves the values just read as key values on the node; FormClosing reads them
				// back with GetValueOfKey. The saved sub-number is "0" when it was NOT_FOUND.
				if(bAddKeyValueToTreeNode)
				{
					oTreeNode.AddNewKeyValue(m_sTrigTargetType, sTargetSiType);
					oTreeNode.AddNewKeyValue(m_sTrigTargetSiNo, sTargetSiNo);
					oTreeNode.AddNewKeyValue(m_sTrigTargetSubNo, sTargetSubNo);
				}
			}
			else if(sTreeNodeDefName == "CONDITION_COUNTER" || sTreeNodeDefName == "CONDITION_STATE")
			{
				sTargetSiType = oTreeNode.GetPropertyValue(m_sCondTargetType);
				sTargetSiNo = oTreeNode.GetPropertyValue(m_sCondTargetSiNo);
				sTargetSubNo = oTreeNode.GetPropertyValue(m_sCondTargetSubNo);
				if(sTargetSubNo == "NOT_FOUND")					
					sTargetSubNo = "0";

				if(bAddKeyValueToTreeNode)
				{
					oTreeNode.AddNewKeyValue(m_sCondTargetType, sTargetSiType);
					oTreeNode.AddNewKeyValue(m_sCondTargetSiNo, sTargetSiNo);
					oTreeNode.AddNewKeyValue(m_sCondTargetSubNo, sTargetSubNo);
				}
			}
			else if (sTreeNodeDefName == "CONDITION_ELAPSE")
			{
				// For this kind, the address comes from the node's first non-visible sub-node.
				IConfigurationNode oTriggerNode = null;
				IConfigurationNode oCondITNode = null;
				ISiTypeTranslator oSiTTranslator = (ISiTypeTranslator)m_oEnv.GetObject(CEnvironmentClassKeys.SiTypes);
				// For TriggerTime.
				oTriggerNode = oTreeNode.m_oNonVisibleSubNodes[0];
				// With the "GT" logic value, a second node from the parent's non-visible sub-nodes
				// is also saved: index 0, or index 1 when index 0 is an ACTIVATION_TYPE node. It
				// only joins the snapshot and does not affect the returned address.
				if(m_oHelperClass.GetSaveValue(m_oEnv.GetResource(64615), oTreeNode) == "GT") //t_rs_ce_logic
				{
					// For 'End' when condition.
					oCondITNode = oTreeNode.m_oParent.m_oNonVisibleSubNodes[0];
					if(oCondITNode.IsType("ACTIVATION_TYPE"))
						oCondITNode = oTreeNode.m_oParent.m_oNonVisibleSubNodes[1];
				}
				// A user trigger has no stored type, so the type is the translator's display value
				// for MP_SI_USER and the sub-number is fixed at "0".
				if(oTriggerNode.GetNodeName() == "TRIGGER_USER")
				{
					//OM_RPS_CONOSL_DEF_019_GROUP CN_USER
					//t_rs_tu_userno
					sTargetSiType = oSiTTranslator.GetDisplayValue("MP_SI_USER");
					sTargetSiNo = oTriggerNode.GetPropertyValue(m_oEnv.GetResource(64564));//t_rs_tu_userno
					sTargetSubNo = "0";
				}
				else if (oTriggerNode.GetNodeName() == "TRIGGER_STATE" ||
					oTriggerNode.GetNodeName() == "TRIGGER_COUNTER")
				{
					sTargetSiType = oTriggerNode.GetPropertyValue(m_sTrigTargetType);
					sTargetSiNo = oTriggerNode.GetPropertyValue(m_sTrigTargetSiNo);
					sTargetSubNo = oTriggerNode.GetPropertyValue(m_sTrigTargetSubNo);
				}
				// Which properties are saved depends on each node's kind, as decided by
				// GetPropertiesToRemember.
				if(bAddKeyValueToTreeNode)
				{
					foreach(string sNewPropertyVal in GetPropertiesToRemember(oTriggerNode))
					{
						oTriggerNode.AddNewKeyValue(sNewPropertyVal, oTriggerNode.GetPropertyValue(sNewPropertyVal));
					}
					if(oCondITNode != null)
					{
						foreach(string sNewPropertyVal in GetPropertiesToRemember(oCondITNode))
						{
							oCondITNode.AddNewKeyValue(sNewPropertyVal, oCondITNode.GetPropertyValue(sNewPropertyVal));
						}
					}
				}
			}
			return (sTargetSiType + "." + sTargetSiNo + "." + sTargetSubNo);
		}

		/// <summary>
		/// Returns the three target property names for counter and state nodes. For any other kind
		/// it returns all of the node's property names, so the whole node is saved and later
		/// restored.
		/// </summary>
		private List<string> GetPropertiesToRemember(IConfigurationNode oNode)
		{
			string sNodeName = oNode.GetNodeName();
			List<string> oPropertiesList = new List<string>();
			if (sNodeName == "CONDITION_COUNTER" || sNodeName == "CONDITION_STATE")
			{
				oPropertiesList.Add(m_sCondTargetType);
				oPropertiesList.Add(m_sCondTargetSiNo);
				oPropertiesList.Add(m_sCondTargetSubNo);
			}
			else if (sNodeName == "TRIGGER_STATE" || sNodeName == "TRIGGER_COUNTER")
			{
				oPropertiesList.Add(m_sTrigTargetType);
				oPropertiesList.Add(m_sTrigTargetSiNo);
				oPropertiesList.Add(m_sTrigTargetSubNo);
			}
			else
			{
				oPropertiesList = oNode.GetPropertyNames();
			}
			return oPropertiesList;
		}

		/// <summary>
		/// Writes a new target into a node. It does nothing when the node is null or of a kind not
		/// handled below.
		/// </summary>
		private void UpdateTargetLogicalAddr(IConfigurationNode oTriggerNode, string sNewTargetSiType, string sNewTargetSiNo, string sNewTargetSubNo, bool bIsRemote)
		{			
			if(oTriggerNode != null)
			{
				string sNodeName = oTriggerNode.GetNodeName();
				// Only STATE kinds receive the remote flag; COUNTER kinds get just the three
				// target values.
				string sRemote;
				if(bIsRemote)
					sRemote = "ST_YES";
				else
					sRemote = "ST_NO";
				if(sNodeName == "TRIGGER_STATE" || sNodeName == "TRIGGER_COUNTER")
				{
					oTriggerNode.SetPropertyValue(m_sTrigTargetType, sNewTargetSiType);
					oTriggerNode.SetPropertyValue(m_sTrigTargetSiNo, sNewTargetSiNo);
					oTriggerNode.SetPropertyValue(m_sTrigTargetSubNo, sNewTargetSubNo);
					if(sNodeName == "TRIGGER_STATE")
						oTriggerNode.SetPropertyValue(CommonlyUsedResources.IsRemote, sRemote);
				}
				else if(sNodeName == "CONDITION_COUNTER" || sNodeName == "CONDITION_STATE")
				{
					oTriggerNode.SetPropertyValue(m_sCondTargetType, sNewTargetSiType);
					oTriggerNode.SetPropertyValue(m_sCondTargetSiNo, sNewTargetSiNo);
					oTriggerNode.SetPropertyValue(m_sCondTargetSubNo, sNewTargetSubNo);
					// To modify t_rs_cs_addtext property.
					oTriggerNode.SetPropertyValue(m_oEnv.GetResource(64612), sNewTargetSiNo);
					if(sNodeName == "CONDITION_STATE")
						oTriggerNode.SetPropertyValue(CommonlyUsedResources.IsRemote, sRemote);
				}
				else if(sNodeName == "CONDITION_ELAPSE")
				{
					// For this kind the node's own properties are untouched; its first non-visible
					// sub-node receives the target.
					IConfigurationNode oTriggerTimeNd = oTriggerNode.m_oNonVisibleSubNodes[0];
					IConfigurationNode oCondITNd = null;
					if (m_oHelperClass.GetSaveValue(m_oEnv.GetResource(64615), oTriggerNode) == "GT") //t_rs_ce_logic
					{
						// Goes through all of the parent's non-visible sub-nodes and keeps the
						// last one that is neither ACTIVATION_TYPE nor ADMINISTRATION_TYPE.
						foreach (IConfigurationNode oNode in oTriggerNode.m_oParent.m_oNonVisibleSubNodes)
						{
							if (!oNode.IsType("ACTIVATION_TYPE") && !oNode.IsType("ADMINISTRATION_TYPE"))
								oCondITNd = oNode;
						}
					}
					sNodeName = oTriggerTimeNd.GetNodeName();
					if (sNodeName == "TRIGGER_STATE" || sNodeName == "TRIGGER_COUNTER")
					{
						oTriggerTimeNd.SetPropertyValue(m_sTrigTargetType, sNewTargetSiType);
						oTriggerTimeNd.SetPropertyValue(m_sTrigTargetSiNo, sNewTargetSiNo);
						oTriggerTimeNd.SetPropertyValue(m_sTrigTargetSubNo, sNewTargetSubNo);
					}
					else if (sNodeName == "CONDITION_COUNTER" || sNodeName == "CONDITION_STATE")
					{
						oTriggerTimeNd.SetPropertyValue(m_sCondTargetType, sNewTargetSiType);
						oTriggerTimeNd.SetPropertyValue(m_sCondTargetSiNo, sNewTargetSiNo);
						oTriggerTimeNd.SetPropertyValue(m_sCondTargetSubNo, sNewTargetSubNo);
					}
					else if (sNodeName == "TRIGGER_USER")
					{
						// A user trigger keeps only a number, so the type and sub-number are not
						// written.
						oTriggerTimeNd.SetPropertyValue(m_oEnv.GetResource(64564), sNewTargetSiNo);
					}
					if(oCondITNd != null)
					{
						sNodeName = oCondITNd.GetNodeName();
						if (sNodeName == "TRIGGER_STATE" || sNodeName == "TRIGGER_COUNTER")
						{
							oCondITNd.SetPropertyValue(m_sTrigTargetType, sNewTargetSiType);
							oCondITNd.SetPropertyValue(m_sTrigTargetSiNo, sNewTargetSiNo);
							oCondITNd.SetPropertyValue(m_sTrigTargetSubNo, sNewTargetSubNo);
							if(sNodeName == "TRIGGER_STATE")
								oCondITNd.SetPropertyValue(CommonlyUsedResources.IsRemote, sRemote);
						}
						else if (sNodeName == "CONDITION_COUNTER" || sNodeName == "CONDITION_STATE")
						{
							oCondITNd.SetPropertyValue(m_sCondTargetType, sNewTargetSiType);
							oCondITNd.SetPropertyValue(m_sCondTargetSiNo, sNewTargetSiNo);
							oCondITNd.SetPropertyValue(m_sCondTargetSubNo, sNewTargetSubNo);
							if(sNodeName == "CONDITION_STATE")
								oCondITNd.SetPropertyValue(CommonlyUsedResources.IsRemote, sRemote);
						}
					}
				}
			}
		}

		/// <summary>
		/// Returns the stored type value, not a display value, for choosing how the selector is
		/// built. It returns "" for unhandled kinds and for elapse nodes whose sub-node kind is not
		/// listed.
		/// </summary>
		private string GetTargetSiType(IConfigurationNode oTreeNode)
		{
			string sTargetSiType = "";
			string sTreeNodeName = oTreeNode.GetNodeName();
			if(sTreeNodeName == "TRIGGER_STATE" || sTreeNodeName == "TRIGGER_COUNTER")
			{
				sTargetSiType = m_oSpHelperClass.GetSaveValue(m_sTrigTargetType, oTreeNode);
			}
			else if(sTreeNodeName == "CONDITION_COUNTER" || sTreeNodeName == "CONDITION_STATE")
			{
				sTargetSiType = m_oSpHelperClass.GetSaveValue(m_sCondTargetType, oTreeNode);
			}
			else if (sTreeNodeName == "CONDITION_ELAPSE")
			{
				//Get the target si type of sub node.
				IConfigurationNode oSubNode = oTreeNode.m_oNonVisibleSubNodes[0];
				sTreeNodeName = oSubNode.GetNodeName();
				if(sTreeNodeName == "TRIGGER_STATE" || sTreeNodeName == "TRIGGER_COUNTER")
				{
					sTargetSiType = m_oSpHelperClass.GetSaveValue(m_sTrigTargetType, oSubNode);
				}
				else if(sTreeNodeName == "CONDITION_COUNTER" || sTreeNodeName == "CONDITION_STATE")
				{
					sTargetSiType = m_oSpHelperClass.GetSaveValue(m_sCondTargetType, oSubNode);
				}
				else if(sTreeNodeName == "TRIGGER_USER")
				{
					//OM_RPS_CONOSL_DEF_019_GROUP CN_USER 
					sTargetSiType = "MP_SI_USER";
				}
			}
			return sTargetSiType;
		}

		private void m_oDataGrid_CellContentClick(object sender, DataGridViewCellEventArgs e)
		{
			// Column index 3 is the PickNew button column.
			if(m_oDataGrid.CurrentCell.ColumnIndex == 3)
			{
				int cRow = m_oDataGrid.CurrentCell.RowIndex;
				// This relies on row and list order matching, which PopulateDataGrid keeps.
				IConfigurationNode tn = (IConfigurationNode)m_oNodesList[cRow];
				string sTargetSiType = null;
				string sPropName = "";
				CPropertyModifiers oPropMod = null;
				string[] sEnum = new string[] { };
				string sTN = tn.GetNodeName();
				bool bIsRemote = false, isCheckd = false;
				string [] sSearchableSiTypes = null;
				string sSiNo = "0";
				string sSubNo = "0";
				string sUserNo = "0";
				string sDefaultValue = "0";
				string sTargetSiType1 = GetTargetSiType(tn);
				// Remote status is true only when the saved IsRemote value is exactly "ST_YES";
				// other kinds stay local.
				if(tn.GetNodeName() == "TRIGGER_STATE" || tn.GetNodeName() == "CONDITION_STATE")
				{
					bIsRemote = (m_oHelperClass.GetSaveValue(CommonlyUsedResources.IsRemote, tn) == "ST_YES");
				}
				else if(tn.GetNodeName() == "CONDITION_ELAPSE")
				{
					IConfigurationNode oCondITNode;
					// With "GT" the flag comes from the parent's sub-node 0, or sub-node 1 when
					// index 0 is not a CONDITIONS node; otherwise it comes from the node's own
					// first sub-node.
					if(m_oHelperClass.GetSaveValue(m_oEnv.GetResource(64615), tn) == "GT") //t_rs_ce_logic
					{
						IConfigurationNode oParentNode = tn.m_oParent;
						oCondITNode = oParentNode.m_oNonVisibleSubNodes[0];
						if(!oCondITNode.IsType("CONDITIONS"))
							oCondITNode = oParentNode.m_oNonVisibleSubNodes[1];
					}
					else
						oCondITNode = tn.m_oNonVisibleSubNodes[0];
					bIsRemote = (m_oHelperClass.GetSaveValue(CommonlyUsedResources.IsRemote, oCondITNode) == "ST_YES");
				}
				// Counter targets limit the selector to the same counter type. In networked mode
				// two tab captions are passed, and the constructor call differs only in one flag
				// depending on remote status.
				if( (sTargetSiType1 == "COUNTER") || (sTargetSiType1 == "DEVCOUNTER") )
				{
					isCheckd  = true;
					if(sTargetSiType1 == "COUNTER")
					{
						sSearchableSiTypes = new string[]{"COUNTER"};
					}
					else if(sTargetSiType1 == "DEVCOUNTER")
					{
						sSearchableSiTypes = new string[]{"DEVCOUNTER"};
					}
					sTargetSiType = sTargetSiType1;
					sEnum = new string[] { sTargetSiType };
					if(m_oEnv.NetworkedMode)
					{
						string[] sTabPgTexts = new string[2];
						sTabPgTexts[0]=m_oEnv.GetResource(94075); 
						sTabPgTexts[1]=m_oEnv.GetResource(94076); 
						if(bIsRemote)
							m_oPickOneDlg = new CPickOne(m_oEnv, sTargetSiType, isCheckd, true, sEnum, m_oEnv.m_oCurrentTreeNode, false, false, sTabPgTexts);
						else
							m_oPickOneDlg = new CPickOne(m_oEnv, sTargetSiType, isCheckd, true, sEnum, m_oEnv.m_oCurrentTreeNode, false, true, sTabPgTexts);
					}
					else
					{
						m_oPickOneDlg = new CPickOne(m_oEnv, sTargetSiType, isCheckd, sSearchableSiTypes, true, false, m_oEnv.m_oCurrentTreeNode);
					}
				}
				else
				{
                    // For other targets the allowed types come from the Enum of the default
                    // modifier on the type property. sPropName stays "" for kinds not named here.
                    if (sTN == "TRIGGER_STATE" || sTN == "CONDITION_ELAPSE")
					{
						sPropName = m_oEnv.GetResource(64553);							//T_RS_TS_TYP
					}
                    else if (sTN == "CONDITION_STATE")
					{
						sPropName = m_oEnv.GetResource(64604);							//t_rs_ts_typ
					}
					if (sTN == "CONDITION_ELAPSE")
						oPropMod = tn.m_oNonVisibleSubNodes[0].m_oDefaultNode.GetDefaultPropertyModifier(sPropName);  
					else
						oPropMod = tn.m_oDefaultNode.GetDefaultPropertyModifier(sPropName);
					string[] values = new string[] { };
					// Only the first ';' segment is used. For example, Enum "A,B;C" gives values
					// ["A,B","C"], sEnum ["A","B"], and UseEnum "A,B".
					if(oPropMod != null && oPropMod.EnumSpecified)
					{
						values = oPropMod.Enum.Split(';');
						if(values.Length != 0)
							sEnum = values[0].Split(',');
					}
					if(bIsRemote)
					{
						// The type list passed to FilterNodesBySITypes depends on whether the
						// target is a user or some other kind.
						ArrayList filterList = new ArrayList();
						m_oPickOneDlg = new CPickOne(m_oEnv, sTargetSiType1, true, false, null, m_oEnv.m_oCurrentTreeNode, false, false, sEnum);
						if(sTargetSiType1 == "MP_SI_USER")
						{
							int iTextID = 91177;
							// Panels at version 2.5 and above use a different resource for the
							// type list. Its first ';' segment is split on ',', and MP_SI_USER is
							// then removed.
							if(m_oEnv.IsPanel_2_5_And_Above)
								iTextID = 91227;
							string[] sFilterTypes = m_oEnv.GetResource(iTextID).Split(';')[0].Split(',');
							foreach(string _type in sFilterTypes)
								filterList.Add(_type);
							filterList.Remove("MP_SI_USER");
						}
						else
						{
							filterList.Add("MP_SI_PANEL");
							filterList.Add("MP_SI_USER");
						}
						m_oPickOneDlg.FilterNodesBySITypes(filterList);
					}
					else
					{
						if(m_oEnv.NetworkedMode)
						{
							m_oPickOneDlg = new CPickOne(m_oEnv, sTargetSiType1, false, null, true, false, m_oEnv.m_oCurrentTreeNode);
						}
						else
						{
							m_oPickOneDlg = new CPickOne(m_oEnv, sTargetSiType1, true, false, m_oEnv.m_oCurrentTreeNode, false, true, sEnum);
						}
					}
					if(values.Length != 0)
						m_oPickOneDlg.UseEnum = values[0];
				}
				// Set on every path, whether the selector was built for counters or for other
				// types.
				m_oPickOneDlg.SearchReplicatedItemsOnly = bIsRemote;
				// The selector fills the number fields by reference; each starts at "0". The
				// selected type is read even when the user cancels, but it is only used after OK.
				DialogResult drDiagRes = m_oPickOneDlg.GetValues(ref sDefaultValue, ref sUserNo,
					ref sSiNo, ref sSubNo);
				sTargetSiType = m_oPickOneDlg.SelectedSiType;
				if(drDiagRes == DialogResult.OK)
				{
					if(bIsRemote)
					{
						// For remote picks, the type, number and sub-number are read from the
						// selected tree node's saved values, replacing what GetValues returned.
						sTargetSiType = m_oHelperClass.GetSaveValue(CommonlyUsedResources.SiType, m_oPickOneDlg.SelectedTreeNode); 
						sSiNo = m_oHelperClass.GetSaveValue(CommonlyUsedResources.SiNumber, m_oPickOneDlg.SelectedTreeNode);
						sSubNo = m_oHelperClass.GetSaveValue(CommonlyUsedResources.SubNumber, m_oPickOneDlg.SelectedTreeNode);
					}
					// The order matters: update the properties, refresh the display name, then
					// rebuild the grid. Passing false keeps the original snapshot from being
					// overwritten by the edited values.
					UpdateTargetLogicalAddr(tn, sTargetSiType, sSiNo, sSubNo, bIsRemote);
					m_oDependencyMgr.UpdateDisplayNameOfNode(tn, tn.LinkedTreeNode);
					PopulateDataGrid(false);
					// The rebuild replaced every row, so the current cell is set again before the
					// styling. The row text turns black instead of the grid's default red, and the
					// Pick cell is centred.
					m_oDataGrid.CurrentCell = m_oDataGrid[3, cRow];
					DataGridViewCellStyle boldStyle = new DataGridViewCellStyle(m_oDataGrid.DefaultCellStyle);
					boldStyle.ForeColor = System.Drawing.Color.Black;
					m_oDataGrid.CurrentRow.DefaultCellStyle = boldStyle;
					DataGridViewCellStyle cellStyle = new DataGridViewCellStyle(boldStyle);
					cellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
					m_oDataGrid.CurrentCell.Style = cellStyle;
				}
			}
		}

		private void m_obtn_Cancel_Click(object sender, EventArgs e)
		{
			// Closing with Cancel leads to the restore in FormClosing.
			this.DialogResult = DialogResult.Cancel;
			this.Close();
		}

		private void CInvalidTemplates_New_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Any close without OK, including Cancel or the window's close box, writes the saved
			// originals back. The OK button closes with OK and skips this, so the edits stay.
			if(this.DialogResult != DialogResult.OK)
			{
				string sTreeNodeDefName;
				foreach(IConfigurationNode oNode in m_oNodesList)
				{
					sTreeNodeDefName = oNode.GetNodeName();
					if(sTreeNodeDefName == "TRIGGER_STATE" || sTreeNodeDefName == "TRIGGER_COUNTER")
					{
						oNode.SetPropertyValue(m_sTrigTargetType, (string)oNode.GetValueOfKey(m_sTrigTargetType));
						oNode.SetPropertyValue(m_sTrigTargetSiNo, (string)oNode.GetValueOfKey(m_sTrigTargetSiNo));
						oNode.SetPropertyValue(m_sTrigTargetSubNo, (string)oNode.GetValueOfKey(m_sTrigTargetSubNo));
					}
					else if(sTreeNodeDefName == "CONDITION_STATE" || sTreeNodeDefName == "CONDITION_COUNTER")
					{
						oNode.SetPropertyValue(m_sCondTargetType, (string)oNode.GetValueOfKey(m_sCondTargetType));
						oNode.SetPropertyValue(m_sCondTargetSiNo, (string)oNode.GetValueOfKey(m_sCondTargetSiNo));
						oNode.SetPropertyValue(m_sCondTargetSubNo, (string)oNode.GetValueOfKey(m_sCondTargetSubNo));
					}
					else if (sTreeNodeDefName == "CONDITION_ELAPSE")
					{
						IConfigurationNode oTriggerNode = null;
						IConfigurationNode oCondITNode = null;
						// For IT node and it's liked treenode.
						ISiTypeTranslator oSiTTranslator = (ISiTypeTranslator)m_oEnv.GetObject(CEnvironmentClassKeys.SiTypes);
						// Picks the same trigger node and "GT" partner node that
						// GetTargetLogicalAddr saved, so exactly the saved properties are written
						// back.
						oTriggerNode = oNode.m_oNonVisibleSubNodes[0];
						if(m_oHelperClass.GetSaveValue(m_oEnv.GetResource(64615), oNode) == "GT") //t_rs_ce_logic
						{
							// For 'End' when condition.
							oCondITNode = oNode.m_oParent.m_oNonVisibleSubNodes[0];
							if(oCondITNode.IsType("ACTIVATION_TYPE"))
								oCondITNode = oNode.m_oParent.m_oNonVisibleSubNodes[1];
						}
						foreach(string sNewPropertyVal in GetPropertiesToRemember(oTriggerNode))
						{
							oTriggerNode.SetPropertyValue(sNewPropertyVal, (string)oTriggerNode.GetValueOfKey(sNewPropertyVal));
						}
						if(oCondITNode != null)
						{
							foreach(string sNewPropertyVal in GetPropertiesToRemember(oCondITNode))
							{
								oCondITNode.SetPropertyValue(sNewPropertyVal, (string)oCondITNode.GetValueOfKey(sNewPropertyVal));
							}
						}
					}
					// Display names are refreshed for every node in the list, including kinds not
					// restored above.
					m_oDependencyMgr.UpdateDisplayNameOfNode(oNode, oNode.LinkedTreeNode);
				}
			}
		}
	}
}
