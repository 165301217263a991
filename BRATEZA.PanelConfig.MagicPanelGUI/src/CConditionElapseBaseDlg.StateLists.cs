/*
 * Keeps the administrative and logical state combo boxes of a condition-elapse editor in step with
 * the chosen subject and its configuration node. SetWorkNode picks the node to edit, stores it in
 * m_oWorkNode and returns a node kind kept in m_sSelectedNode. PopulateCompoundCombo turns the
 * subject type into an enum value, gets its compound-state list and narrows it in FilterListToUse.
 * FillUpComboBoxs then fills the admin combo through FillUpValuesInLists and selects a logical
 * value, and TrimLogicalList limits the logical combo to the chosen admin state. These methods
 * share m_oWorkNode, m_bIsRemoteCompoundState, m_sSiType and the selected tree nodes.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

using Ixdalin.BT.RPS.Domain.Data;
using Ixdalin.BT.RPS.Domain.Extension;
using Ixdalin.BT.RPS.Domain.Schema;

using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.Common.Domain;
using BRATEZA.PanelConfig.Common.Domain.Dependency;
using BRATEZA.PanelConfig.Common.UI.Dialog.Control;
using BRATEZA.PanelConfig.MagicPanelConstants;
using BRATEZA.PanelConfig.MagicPanelDataObjects;
using BRATEZA.PanelConfig.MagicPanelDependency;
using BRATEZA.PanelConfig.MagicPanelGUI;
using BRATEZA.UTIL;

namespace BRATEZA.PanelConfig.MagicPanelGUI
{
	public partial class CConditionElapseBaseDlg : CDefaultDialog
	{
		# region PROTECTED AND PRIVATE METHODS

        /// <summary>
        /// Rebuilds the logical combo so it holds only the states whose admin half equals
        /// adminStateValue, without clearing it. Matching entries already in the box stay in place,
        /// entries that don't match are removed, and missing ones are appended at the end. Null
        /// arguments leave the box untouched.
        /// </summary>
        private void TrimLogicalList(ArrayList listOfValues, string adminStateValue, ComboBoxExtended logicalComboBox)
        {
            if (listOfValues == null || logicalComboBox == null)
            {
                return;
            }

            List<ComboBoxExtendedItem> comboListToAdd = new List<ComboBoxExtendedItem>();
            foreach (string item in listOfValues)
            {
                string adminValue = string.Empty;
                string logicalValue = string.Empty;

                // Each raw list entry is translated and split into its admin and logical halves;
                // only the admin half decides whether the entry is wanted.
                this.GetAdminLogicalStates(item, ref adminValue, ref logicalValue);

                if (adminValue == adminStateValue)
                {
                    // For user-type subjects the counter operator data rewrites the logical text
                    // before the item is built, so the combo shows the operator form.
                    if ((SecurityItemType)m_sSiType == SecurityItemType.MpSiUser)
                    {
                        this.m_oCounterOperatorData.UpdateComboBoxForOperator(ref logicalValue, true);
                    }
                    comboListToAdd.Add(new ComboBoxExtendedItem(item, logicalValue));
                }
            }

            // The selection is read before any removal so the code can tell afterwards whether it
            // survived.
            object currentSelection = logicalComboBox.SelectedItem;

            var itemsToBeRemoved = new List<Object>();
            foreach (var objItem in logicalComboBox.Items)
            {
                var remove = false;
                var item = objItem as ComboBoxExtendedItem;
                if (item != null)
                {
                    // Items are matched by value. Here remove = true means the item is kept. The
                    // match is also taken out of comboListToAdd so it isn't added a second time
                    // below.
                    var exists = comboListToAdd.Find(_ => _.ValueAs<string>() == item.ValueAs<string>());
                    if (exists != null)
                    {
                        remove = true;
                        comboListToAdd.Remove(exists);
                    }
                }
                else if (objItem != null)
                {
                    // Plain entries that are not ComboBoxExtendedItem are compared through their
                    // string form.
                    var stringifiedObj = string.Format("{0}", objItem);
                    var exists = comboListToAdd.Find(_ => _.ValueAs<string>() == stringifiedObj);
                    if (exists != null)
                    {
                        remove = true;
                        comboListToAdd.Remove(exists);
                    }
                }

                if (!remove)
                {
                    itemsToBeRemoved.Add(objItem);
                }
            }

            // Removal happens after the loop because changing Items while enumerating them would
            // break the foreach.
            foreach (var item in itemsToBeRemoved)
            {
                logicalComboBox.Items.Remove(item);
            }

            foreach (var item in comboListToAdd)
            {
                logicalComboBox.Items.Add(item);
            }

            // The selection falls back to the first item only if a previous selection existed and
            // was removed; a null selection is left as it was.
            if (currentSelection != null && !logicalComboBox.Items.Contains(currentSelection))
                logicalComboBox.SelectedIndex = 0;
        }

		/// <summary>
		/// Sets m_oWorkNode and m_bCreateConditionElapse and returns the node kind the dialog works
		/// with. Trigger and condition states both map to CONDITION_STATE and refresh
		/// m_bIsRemoteCompoundState from their remote property. On the elapse path, counters map to
		/// CONDITION_COUNTER and user subjects map to CONDITION_REMOTE or CONDITION_STATE. Any
		/// other node returns its own name.
		/// </summary>
		private string SetWorkNode (bool bOnLoad)
		{
			if (m_oTreeNode.GetNodeName () == "CONDITION_ELAPSE")
			{
				m_bCreateConditionElapse = true;
				// With no condition or trigger to work on, the elapse node itself is edited.
				m_oWorkNode = m_oTreeNode;

				// The parent's hidden sub-nodes are searched first; the elapse node's own
				// sub-nodes are searched only if the parent holds no CONDITIONS or TRIGGERS node.
				bool bFound = false;
				if (m_oTreeNode.m_oParent.m_oNonVisibleSubNodes != null &&
					m_oTreeNode.m_oParent.m_oNonVisibleSubNodes.Count > 0)
				{
					foreach (IConfigurationNode configurationNode in m_oTreeNode.m_oParent.m_oNonVisibleSubNodes)
					{
						if (configurationNode.IsType ("CONDITIONS") || configurationNode.IsType ("TRIGGERS"))
						{
							m_oWorkNode = configurationNode;
							bFound = true;
							break;
						}
					}
				}
				if (!bFound && m_oTreeNode.m_oNonVisibleSubNodes != null &&
					m_oTreeNode.m_oNonVisibleSubNodes.Count > 0)
				{
					foreach (IConfigurationNode configurationNode in m_oTreeNode.m_oNonVisibleSubNodes)
					{
						if (configurationNode.IsType ("CONDITIONS") || configurationNode.IsType ("TRIGGERS"))
						{
							m_oWorkNode = configurationNode;
							break;
						}
					}
				}

				string sRemote = m_oTreeNode.GetPropertyValue (m_oEnv.GetResource (64615));

				if (m_oWorkNode != null)
				{
					// A user subject is recognised either by a TRIGGER_USER node or by its subject
					// property showing the MP_SI_USER display value.
					if (m_oWorkNode.GetNodeName () == "TRIGGER_USER" ||
						m_oWorkNode.GetPropertyValue (64604) == m_oEnumList.GetDisplayValue ("MP_SI_USER"))
					{
						// The remote flag is refreshed here only for CONDITION_STATE nodes; for
						// TRIGGER_USER it keeps the value it already had.
						if (m_oWorkNode.GetNodeName () == "CONDITION_STATE")
						{
							if (m_oWorkNode.GetPropertyValue (m_oEnv.GetResource (60451)) == m_sYes)
								m_bIsRemoteCompoundState = true;
							else
								m_bIsRemoteCompoundState = false;
						}

						if (m_bIsRemoteCompoundState == true)
						{
							return "CONDITION_REMOTE";
						}
						else
						{
							return "CONDITION_STATE";
						}
					}
				}

				// A work node that is not a user subject is mapped by its name, as in the branch
				// below, except that counters are merged into one kind.
				if (m_oWorkNode.GetNodeName () == "TRIGGER_STATE" || 
					m_oWorkNode.GetNodeName () == "CONDITION_STATE")
				{
					if (m_oWorkNode.GetPropertyValue (m_oEnv.GetResource (60451)) == m_sYes)
						m_bIsRemoteCompoundState = true;
					else
						m_bIsRemoteCompoundState = false;

					return "CONDITION_STATE";
				}
				else
				if (m_oWorkNode.GetNodeName () == "TRIGGER_COUNTER" || 
					m_oWorkNode.GetNodeName () == "CONDITION_COUNTER")
				{
					return "CONDITION_COUNTER";
				}
				else
				{
					return m_oWorkNode.GetNodeName ();
				}
			}
			else
			{
				// Any node other than an elapse node is edited directly.
				m_bCreateConditionElapse = false;
				m_oWorkNode = m_oTreeNode;
			}

			// Off the elapse path, counter nodes are not merged and keep their own names.
			if (m_oWorkNode.GetNodeName () == "TRIGGER_STATE" || 
				m_oWorkNode.GetNodeName () == "CONDITION_STATE")
			{
				if (m_oWorkNode.GetPropertyValue (m_oEnv.GetResource (60451)) == m_sYes)
					m_bIsRemoteCompoundState = true;
				else
					m_bIsRemoteCompoundState = false;

				return "CONDITION_STATE";
			}

			return m_oWorkNode.GetNodeName ();
		}

		private void FillUpComboBoxs (ComboBox oAdmin, ComboBoxExtended oLogical, string sProperty, string sSubjectPropertyValue, 
			SortedList oDefaultList, ArrayList oListToUse, IDefaultConfigurationNode oDefNode)
		{
			// A property the default node doesn't define, or a missing combo, leaves everything
			// unchanged.
			int iIndex = oDefNode.m_oPropertyNames.IndexOf (sProperty);

			if (iIndex < 0 || oAdmin == null || oLogical == null)
				return;

			CPropertyModifiers oPropMod = oDefNode.GetDefaultPropertyModifier (sProperty);

			// The property is re-enabled on the work node, so m_oWorkNode must already be set,
			// normally by SetWorkNode.
			m_oWorkNode.SetDisableStatus (iIndex, false);

			// The enabled state is set before the read check, so a property the user cannot read
			// still gets its enabled state but no items.
			oAdmin.Enabled = oLogical.Enabled = base.CheckForWritePermission (sProperty);
			if (!base.CheckForReadPermission (sProperty)) return;

            // The default value has the form admin/logical. For example "A/B" gives
            // oCurrentValues[0] = "A", which is the admin preset used when m_bSetSelectedItems is
            // true.
            FillUpValuesInLists (oListToUse, oAdmin, sSubjectPropertyValue, oDefaultList, oPropMod.DefaultValue.Split ('/'));

			// A per-subject-type default in oDefaultList wins over the raw default of the property
			// modifier.
			string sVal = 
                oDefaultList.ContainsKey(m_sSiType) ?  oDefaultList[m_sSiType].ToString() : 
                oPropMod.DefaultRawValue;

            oLogical.SelectByValueString (sVal);
		}

		/// <summary>
		/// Refills the admin combo with the distinct admin halves of oListToUse in list order. It
		/// then selects, in rising priority, the preset or default admin value, then the value
		/// selected before the refill, and finally falls back to the first item. The combo is
		/// disabled and its redraw suspended during the rebuild.
		/// </summary>
		private void FillUpValuesInLists(ArrayList oListToUse, ComboBox oAdmin, string sSubjectTypeProperty, 
                                         SortedList oDefaultListToUse, string[] oCurrentValues)
		{
			int    iCnt   = 0;
			string sValue = "";
			string sAdmin = "";
            string sLogical = "";
            string sOldAdminValue = "";

            // The old selection is saved as a string before Clear, so it can be restored if the
            // new list still has it.
            sOldAdminValue = oAdmin.SelectedItem?.ToString() ?? string.Empty;
                             

			oAdmin.BeginUpdate ();
			oAdmin.Items.Clear ();
			oAdmin.Enabled = false;
			for (iCnt = 0; iCnt < oListToUse.Count; iCnt++)
			{
				try
				{
					sAdmin   = "";
                    sLogical = "";
					sValue   = oListToUse[iCnt].ToString ();

					// An entry whose translation can't be split is logged and skipped, so one bad
					// entry doesn't stop the fill.
					GetAdminLogicalStates (sValue, ref sAdmin, ref sLogical);
					// Several states share one admin half, so each admin value is added only once.
					if (!oAdmin.Items.Contains (sAdmin))
					{
						oAdmin.Items.Add (sAdmin);
					}
				}
				catch (Exception eEx)
				{
					CExceptionLogger.WriteException (this.ToString (), eEx, false);
				}
			}

			if (m_bSetSelectedItems)
			{
				// Split always returns at least one element, so index 0 exists; the preset is
				// applied only if that admin value is in the list.
				if (oAdmin.Items.Count > 0 && oAdmin.Items.Contains (oCurrentValues[0]))
				{
					oAdmin.SelectedItem = oCurrentValues[0];
				}
			}
			else
			{
				string sDefaultValueForAdmin = "";
				sAdmin   = "";
                sLogical = "";

				// The default for the current subject type is preferred; otherwise the
				// DefaultProperties.All entry is used.
				if (oDefaultListToUse.Contains (sSubjectTypeProperty))
					sDefaultValueForAdmin = oDefaultListToUse[sSubjectTypeProperty].ToString ();
				else
					sDefaultValueForAdmin = oDefaultListToUse[DefaultProperties.All].ToString ();

				GetAdminLogicalStates (sDefaultValueForAdmin, ref sAdmin, ref sLogical);

				if (oAdmin.Items.Contains (sAdmin))
				{
					oAdmin.SelectedItem = sAdmin;
				}
			}

			// The selection made before the refill overrides the preset or default whenever it is
			// still available.
			if (oAdmin.Items.Contains (sOldAdminValue))
			{
				 oAdmin.SelectedItem = sOldAdminValue;
			}

			//In case nothing is selected select first item.
			if (oAdmin.SelectedIndex == -1 && oAdmin.Items.Count > 0)
			{
				oAdmin.SelectedIndex = 0;
			}
			
			oAdmin.EndUpdate ();
			oAdmin.Enabled = true;
		}

		/// <summary>
		/// Translates an enum value with the state enum list and splits the result at '/'. For
		/// example "X/Y" gives admin "X" and logical "Y". A translation without '/' makes Split[1]
		/// throw IndexOutOfRangeException, which FillUpValuesInLists catches.
		/// </summary>
		private void GetAdminLogicalStates(string sPropertyToConvert, ref string sAdmin, ref string sLogical)
		{
            string[] Split = m_oEnumTranslator.TranslateEnums(sPropertyToConvert, m_sStateEnumList, true).Split('/');
            sAdmin = Split[0];
            sLogical = Split[1];
		}

		/// <summary>
		/// Builds the compound-state choices for the current subject. It works out the subject enum
		/// value, gets its state list, filters the list, picks the default node and property that
		/// match m_sSelectedNode, and fills both combos.
		/// </summary>
		private void PopulateCompoundCombo ()
		{
			string sTranslatedValue  = "";
			string sNotTranslatedVal = "";
			ArrayList oListToUse     = new ArrayList ();

			// A remote compound state reads its type from a text box, so only the local path needs
			// the subject combo.
			if (m_ocmb_SubjectType == null && m_bIsRemoteCompoundState == false)
				return;

			if (m_bIsRemoteCompoundState == true)
			{
				sNotTranslatedVal = ((TextBox) m_oControlList["m_otxti_SiType"]).Text;
				sTranslatedValue  = m_oEnumTranslator.TranslateEnums (sNotTranslatedVal, 
					m_sExportableSiTypes, false);
			}
			else if (m_ocmb_SubjectType.SelectedItem != null)
			{
				string sFBFText = m_oEnumList.GetDisplayValue("MP_SI_FBF");

				sNotTranslatedVal = m_ocmb_SubjectType.SelectedItem.ToString();

				// The FBF subject is matched by display text and mapped directly instead of going
				// through the translator.
				if (sNotTranslatedVal == sFBFText)
				{
					sTranslatedValue = "MP_SI_FBF";
				}
				else
				{
					sTranslatedValue = m_oEnumTranslator.TranslateEnums(sNotTranslatedVal, 
						m_sSiTypeEnumList, false);
				}
			}

			// When GetList returns false, the combos are left as they are.
			if (m_oSubjectCompundStateRelation.GetList (sTranslatedValue, oListToUse , m_oEnv.PanelVersion))
			{
				FilterListToUse (ref oListToUse);

				string sNode              = "";
				string sCompoundStateProp = "";

				if (m_sSelectedNode == "CONDITION_REMOTE" || m_sSelectedNode == "CONDITION_STATE")
				{
					sNode = "CONDITION_STATE";
					sCompoundStateProp = m_oEnv.GetResource (64604);
				}
				else
				if (m_sSelectedNode == "TRIGGER_REMOTE" || m_sSelectedNode == "TRIGGER_STATE")
				{
					sNode = "TRIGGER_STATE";
					sCompoundStateProp = m_oEnv.GetResource (64553);
				}

				// When the same point stays selected, its previous compound state is added back so
				// the current choice isn't lost through filtering. A NOT_FOUND lookup and
				// duplicates are skipped.
				if (m_sSiType == "MP_SI_POINT" &&
					m_oPrevSelectedTreeNode == m_oSelectedTreeNode &&
					m_oSelectedTreeNode != null)
				{
					//Add the previously selected COMPOUND STATE to the list
					//  according to the subject type.
					string sType = m_oEnumList.GetSiType(m_sPrevCompoundStateValue);
					if (sType != "NOT_FOUND" && !oListToUse.Contains(sType))
						oListToUse.Add(sType);
				}

				FillUpComboBoxs (m_ocmb_NewAmin, m_ocmb_NewLogical , sCompoundStateProp, sTranslatedValue, 
					m_oDefaultValueForNewState, oListToUse , m_oEnv.m_oDefaultNodesTable[sNode]);
			}
		}

		/// <summary>
		/// Removes the states that don't fit the panel, the selected node and the subject number.
		/// The list is passed by ref because input points may swap it for another list. The result
		/// is also stored in the subject combo's Tag.
		/// </summary>
		private void FilterListToUse(ref ArrayList oListToUse)
		{
			string sTranslatedValue = "";
			IConfigurationNode oPanel = CExtendedHelperClass.SetSelectedTreeNode (m_oTreeNode.m_oParent,
				"PANEL", true);

			sTranslatedValue = m_oEnumTranslator.TranslateEnums(
				m_ocmb_SubjectType.SelectedItem.ToString (), 
				m_sSiTypeEnumList, 
				false);

            string panelLabel = m_oHelperClass.GetSaveValue(m_oEnv.GetResource(20004), oPanel);

			// Trouble bypass is kept on US panels and from account version 3 iteration 1 onward;
			// otherwise it is removed.
			if (panelLabel != "US" 
                && AccountVersionExtension.IsLessThan(_domainContextProvider.GetDomainContext().AccountVersion, AccountVersion.Version3Iteration1)
                && oListToUse.Contains("MP_ET_TROUBLE_BYPASS"))
			{
				oListToUse.Remove("MP_ET_TROUBLE_BYPASS");
			}

			if (m_sSiType != "MP_SI_ANY")
			{
				string sSelectedPointType = "";
				if (m_oSelectedTreeNode != null)
				{
					if (m_oSelectedTreeNode.m_oDefaultNode.IsType ("POINT") ||
						m_oSelectedTreeNode.GetNodeName () == "Zone")
					{
						
						// The point type is resolved only when the subject is a point. A POINT
						// node gives it directly, and a Zone gives it through its connected nodes.
						if (sTranslatedValue == "MP_SI_POINT")
						{
							if (m_oSelectedTreeNode.m_oDefaultNode.IsType ("POINT"))
							{
								sSelectedPointType = m_oHelperClass.GetSaveValue (
									m_oEnv.GetResource (20059), m_oSelectedTreeNode);
							}
							else if (m_oSelectedTreeNode.GetNodeName () == "Zone")
							{
								// The first connected node whose point type is neither NOT_FOUND
								// nor MP_UT_TROUBLE ends the scan; if none qualifies, the last
								// value read stays.
								List<IConfigurationNode> oConnectedNodes = new List<IConfigurationNode> ();
								CMagicPanelSpecificHelperClass.GetConnectedNodes (m_oSelectedTreeNode, oConnectedNodes, m_oEnv);
								foreach (IConfigurationNode oItem in oConnectedNodes)
								{	
									sSelectedPointType = m_oHelperClass.GetSaveValue (
										m_oEnv.GetResource (20059), oItem);
									if (sSelectedPointType != "NOT_FOUND" &&
                                        sSelectedPointType != "MP_UT_TROUBLE")
										break;
								}
							}
							// For input points a non-empty list for the point type replaces the
							// whole list, including the earlier removals.
							if (m_oSelectedTreeNode.m_oDefaultNode.IsType ("INPUT"))
							{
								ArrayList oOtherlistToUse = new ArrayList ();
								if (m_oSubjectCompundStateRelation.GetList (sSelectedPointType, oOtherlistToUse, m_oEnv.PanelVersion) &&
									oOtherlistToUse.Count > 0)
								{
									oListToUse = oOtherlistToUse;
								}
							}
						}
						if (m_oSelectedTreeNode.GetNodeName() == "unlockAppliance") {
							if(oListToUse.Contains("MP_ET_WARNING"))
								oListToUse.Remove("MP_ET_WARNING");
							if(oListToUse.Contains("MP_ET_POLLUTION"))
								oListToUse.Remove("MP_ET_POLLUTION");
							if(oListToUse.Contains("MP_ET_FIRE_PRE"))
								oListToUse.Remove("MP_ET_FIRE_PRE");
							if(oListToUse.Contains("MP_ET_POLLUTION_LIGHT"))
								oListToUse.Remove("MP_ET_POLLUTION_LIGHT");
						}

						if (m_oSelectedTreeNode.m_oDefaultNode.IsType ("SENSORS") && !m_oSelectedTreeNode.m_oDefaultNode.IsType ("CHEMICAL"))
						{
							if(oListToUse.Contains("MP_ET_TROUBLE_LIGHT"))
								oListToUse.Remove("MP_ET_TROUBLE_LIGHT");
						}

						// sTranslatedValue is reused as scratch space from here on; each property
						// read overwrites the value before it.
						sTranslatedValue = sSelectedPointType;
						sTranslatedValue = "";
						sTranslatedValue = m_oSelectedTreeNode.GetPropertyValue (m_sBypass);
						// Feature states are removed only when the property exists and isn't yes.
						// For example "No" removes the bypass states, while NOT_FOUND keeps them.
						if (sTranslatedValue != "NOT_FOUND" && sTranslatedValue != m_sYes)
						{
							if(oListToUse.Contains("MP_ET_NORMAL_BYPASS"))
								oListToUse.Remove("MP_ET_NORMAL_BYPASS");
							if(oListToUse.Contains("MP_ET_TROUBLE_BYPASS"))
								oListToUse.Remove("MP_ET_TROUBLE_BYPASS");
							if(oListToUse.Contains("MP_ET_ALARM_BYPASS"))
								oListToUse.Remove("MP_ET_ALARM_BYPASS");
						}
						sTranslatedValue = "";
						sTranslatedValue = m_oSelectedTreeNode.GetPropertyValue (m_sBlocked);
						if (sTranslatedValue != "NOT_FOUND" && sTranslatedValue != m_sYes)
						{
							if(oListToUse.Contains("MP_ET_NORMAL_BLOCKED"))
								oListToUse.Remove("MP_ET_NORMAL_BLOCKED");
							if(oListToUse.Contains("MP_ET_TROUBLE_BLOCKED"))
								oListToUse.Remove("MP_ET_TROUBLE_BLOCKED");
							if(oListToUse.Contains("MP_ET_ALARM_BLOCKED"))
								oListToUse.Remove("MP_ET_ALARM_BLOCKED");
						}
						sTranslatedValue = "";
						sTranslatedValue = m_oSelectedTreeNode.GetPropertyValue (m_sDay);
						if (sTranslatedValue != "NOT_FOUND" && sTranslatedValue != m_sYes)
						{
							// Normal-day is kept on panels 2.8 and above; alarm-day goes either
							// way.
							if(!m_oEnv.IsPanel_2_8_And_Above && oListToUse.Contains("MP_ET_NORMAL_DAY"))
								oListToUse.Remove("MP_ET_NORMAL_DAY");
							
							if(oListToUse.Contains("MP_ET_ALARM_DAY"))
								oListToUse.Remove("MP_ET_ALARM_DAY");
						}
					}
					else if (m_oSelectedTreeNode.m_oDefaultNode.IsType ("NACS"))
					{
						// Unlike points, NACs compare only with yes, so a missing property also
						// removes the states. Alarm variants are not touched here.
						sTranslatedValue = ""; 
						sTranslatedValue = m_oSelectedTreeNode.GetPropertyValue (m_sBypass);
						//NAC are always considered to be having all types of Bypass.
						if (sTranslatedValue != m_sYes)
						{
							if(oListToUse.Contains("MP_ET_NORMAL_BYPASS"))
								oListToUse.Remove("MP_ET_NORMAL_BYPASS");
							if(oListToUse.Contains("MP_ET_TROUBLE_BYPASS"))
								oListToUse.Remove("MP_ET_TROUBLE_BYPASS");
						}
						sTranslatedValue = "";
						sTranslatedValue = m_oSelectedTreeNode.GetPropertyValue (m_sBlocked);
						//NAC are always considered to be having all types of Blocked.
						if (sTranslatedValue != m_sYes)
						{
							if(oListToUse.Contains("MP_ET_NORMAL_BLOCKED"))
								oListToUse.Remove ("MP_ET_NORMAL_BLOCKED");
							if(oListToUse.Contains("MP_ET_TROUBLE_BLOCKED"))
								oListToUse.Remove ("MP_ET_TROUBLE_BLOCKED");
						}
						//NAC are always considered to have Day.
						//NAC are always considered to be reported.
					}
				}

				// Version-specific filtering: subject types other than points use the generic
				// relation filter, and points are filtered by number, sub-number and tree node.
				if (m_oEnv.IsPanel_2_5_And_Above)
				{
					if (m_sSiType != "MP_SI_POINT")
					{
						CSubjectCompoundStateRelation.RemoveCompoundState (oListToUse, m_sSiType);
					}
					else
					{
						int iPtNo = 0;
						int iPtSubNo = 0;
						IConfigurationNode oPtTreeNode = null;
						// A remote state takes the point numbers from the node linked to the
						// exported item behind the imported one; a local state reads them from the
						// text boxes.
						if (m_bIsRemoteCompoundState)
						{
							if (m_oSelectedTreeNode != null &&
								m_oSelectedTreeNode is CImportedSi)
							{
								oPtTreeNode = ((CExportableSi)
									((CImportedSi) m_oSelectedTreeNode).ImportedFrom).LinkedNode;
								iPtNo = CBasicHelperClass.ConvertToInt (oPtTreeNode.GetPropertyValue 
									(m_oEnv.GetResource (20005)));
								iPtSubNo = CBasicHelperClass.ConvertToInt (oPtTreeNode.GetPropertyValue 
									(m_oEnv.GetResource (20012)));
							}
						}
						else
						{
							oPtTreeNode = m_oHelperClass.GetSelectedTreeNode (m_oWorkNode, m_otxt_Number.Text ,
								m_otxt_SubNumber.Text , m_ocmb_SubjectType , m_sSiTypeEnumList,
								m_oEnv);
							iPtNo = CBasicHelperClass.ConvertToInt (m_otxt_Number.Text);
							iPtSubNo = CBasicHelperClass.ConvertToInt (m_otxt_SubNumber.Text);
						}
						CMagicPanelSpecificHelperClass.FilterListToUseForPoints(oListToUse, iPtNo, iPtSubNo, 
							oPtTreeNode, m_oEnv);
					}

					// Panel subjects are filtered by number and sub-number; removing a missing
					// entry has no effect. For example 1/9 loses ON, WATCHDOGRESTART, NORMAL and
					// TROUBLE, then gets ON back and keeps OFF. 1/2 loses TROUBLE, ON and OFF.
					if (m_sSiType == "MP_SI_PANEL")
					{
						int iPSNumber    = CBasicHelperClass.ConvertToInt (m_otxt_Number.Text);
						int iPSSubNumber = CBasicHelperClass.ConvertToInt (m_otxt_SubNumber.Text);

						if (iPSNumber == 1)
						{
							if (iPSSubNumber == 2)
							{
								oListToUse.Remove ("MP_ET_TROUBLE");
								oListToUse.Remove ("MP_ET_ON");
							}
							else
							{
								oListToUse.Remove ("MP_ET_ON");
								oListToUse.Remove ("MP_ET_WATCHDOGRESTART");
							}

							if (iPSSubNumber == 9)
							{
								oListToUse.Add ("MP_ET_ON");
								oListToUse.Remove ("MP_ET_NORMAL");
								oListToUse.Remove ("MP_ET_TROUBLE");
							}
							else
								oListToUse.Remove ("MP_ET_OFF");
						}
							
						else if (iPSNumber == 2)
						{
							oListToUse.Remove ("MP_ET_ON");
							oListToUse.Remove ("MP_ET_WATCHDOGRESTART");
							oListToUse.Remove ("MP_ET_OFF");
						}
							
						else if (iPSNumber == 3 && iPSSubNumber == 1)
						{
							oListToUse.Remove ("MP_ET_TROUBLE");
							oListToUse.Remove ("MP_ET_WATCHDOGRESTART");
							oListToUse.Remove ("MP_ET_OFF");
						}
							
					}
				}
			}

			//End Filter List ToUse
			m_ocmb_SubjectType.Tag = oListToUse;			

			// The "*" wildcard is removed after the list was stored in Tag. Tag holds the same
			// ArrayList, so it loses the wildcard too.
			try
			{
				if (m_oWorkNode != null && oListToUse != null && oListToUse.Contains("*"))
				{
					oListToUse.Remove("*");
				}
			}
			catch (Exception) { }
		}

		/// <summary>
		/// Returns true only if int.Parse succeeds. Null, empty, non-numeric and out-of-range input
		/// return false; surrounding spaces and a sign are accepted.
		/// </summary>
		private bool IsInterger(string sVal)
		{
			try
			{
				int iVal = int.Parse(sVal);
			}
			catch (Exception)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Having no logical selection counts as valid. Otherwise the selected logical value is
		/// checked against the subject type, which is translated with a resource list chosen by
		/// remote mode and panel version.
		/// </summary>
		public bool IsValidState(ComboBox oAdmin, ComboBoxExtended oLogical)
		{
			if (oLogical == null || oLogical.SelectedItem == null)
			{
				return true;
			}

			int iResource = 0;
			if (m_bIsRemoteCompoundState)
			{
				iResource = 91177;

				if (m_oEnv.IsPanel_2_5_And_Above)
				{
					iResource = 91227;
				}

				return m_oSubjectCompundStateRelation.IsValidState (oLogical.SelectedExtendedItem.ValueAs<string>(), 
					m_oEnumTranslator.TranslateEnums (
					((TextBox) m_oControlList ["m_otxti_SiType"]).Text, 
					m_oEnv.GetResource (iResource), false), m_oEnv.PanelVersion);
			}

			iResource = 91052;
			if (m_oEnv.IsPanel_2_5_And_Above)
			{
				iResource = 91226;
			}

			return m_oSubjectCompundStateRelation.IsValidState (oLogical.SelectedExtendedItem.ValueAs<string>(), 
				m_oEnumTranslator.TranslateEnums (
				m_ocmb_SubjectType.SelectedItem.ToString (), 
				m_oEnv.GetResource (iResource), false), m_oEnv.PanelVersion);
		}

		/// <summary>
		/// Saves the activation or administration dialog into its work node. On failure the errors
		/// are shown one per line, if any exist, and false is returned. On success the node's
		/// display name is updated.
		/// </summary>
		private bool UpdateActivationNode ()
		{
			ArrayList oErrorList = new ArrayList ();

			bool bOK = m_oActAdmDialog.SaveToWorkNode (true, oErrorList);
			if (bOK == false)
			{
				string sAlertMessage = "";
				foreach (object oItem in oErrorList)
				{
					sAlertMessage += oItem.ToString () + "\n";
				}
				if (sAlertMessage != "")
				{
					CMessageBox.Show (sAlertMessage, m_oActAdmDialog.WorkNode.m_sDisplayName, 
						MessageBoxButtons.OK, MessageBoxIcon.Error);
				}

				return bOK;
			}

			base.DependencyManager.UpdateDisplayNameOfNode (m_oActAdmDialog.WorkNode, 
				m_oActAdmDialog.WorkNode.LinkedTreeNode);

			// When the dialog produced a different node, for example after a type change, the old
			// activation node is force-deleted and the new one is added to the parent's hidden
			// sub-nodes and adopted.
			if (m_oActAdmDialog.WorkNode != m_oActivationNode)
			{
				int iNoOfChild = m_oActAdmDialog.ParentNode.m_iNoOfSubNodes;
				CDeletion oDeletion = (CDeletion) m_oEnv.GetObject (CEnvironmentClassKeys.DeletionObject);
				oDeletion.ForcedDeleteNode (m_oActivationNode, m_oActivationNode.LinkedTreeNode);

				m_oActAdmDialog.ParentNode.m_oNonVisibleSubNodes.Add (m_oActAdmDialog.WorkNode);
				m_oActivationNode = m_oActAdmDialog.WorkNode;

				base.DependencyManager.SetFont(m_oActivationNode, false);
			}

			return true;
		}

		/// <summary>
		/// Returns the resource name of the action property. Administration types and activation
		/// types other than NAC_ACTION share one resource, NAC_ACTION uses its own, and any other
		/// node type returns null.
		/// </summary>
		public string GetPropertyNameAction(IConfigurationNode oNode)
		{
			if (oNode.m_oDefaultNode.IsType("ADMINISTRATION_TYPE"))
			{
				return m_oEnv.GetResource(20091); 
			}
			else if (oNode.m_oDefaultNode.IsType("ACTIVATION_TYPE"))
			{
				if (oNode.GetNodeName() == "NAC_ACTION")
				{
					return m_oEnv.GetResource(68601); 
				}
				return m_oEnv.GetResource(20091);
			}
			return null;
		}

		#endregion PROTECTED AND PRIVATE METHODS

		#region EVENT HANDLERS

		/// <summary>
		/// Activation and administration are exclusive, so checking one clears the other. With no
		/// activation node, or an administration node, the first activation-type default in
		/// m_oPossibleActivation is loaded as a new node. An existing activation node is reloaded.
		/// </summary>
		private void m_ochk_Activation_CheckedChanged(object sender, EventArgs e)
		{
			if (m_ochk_Activation.Checked)
			{
				m_ochk_Administration.Checked = false;

				if (m_oActivationNode == null || m_oActivationNode.m_oDefaultNode.IsType("ADMINISTRATION_TYPE"))
				{
					foreach (IDefaultConfigurationNode oDefaultNode in m_oPossibleActivation)
					{
						if (oDefaultNode.IsType("ACTIVATION_TYPE"))
						{
							this.LoadActivationProperties(null, oDefaultNode);
							break;
						}
					}
				}
				else if (m_oActivationNode.m_oDefaultNode.IsType("ACTIVATION_TYPE"))
				{
					this.LoadActivationProperties(m_oActivationNode, null);                    
				}
			}
			else if (m_ochk_Administration.Checked)
			{
				// When administration is checked instead, the Advanced button is hidden and
				// disabled.
				m_obtn_Advanced.Enabled = false;
				m_obtn_Advanced.Visible = false;
			}
		}
		#endregion EVENT HANDLERS
	}
}
