/*
 * Fills this condition/trigger dialog's controls, either from the default configuration node or
 * from the node being edited, and keeps dependent controls in step as the user types.
 * LoadDialogProperties first normalises the node name and picks the matching default node. It then
 * fills one of three field groups: counter, state/remote, or user. TrimSubjectComboBox is called
 * while subject types are loaded. EnableOrDisableDelayCheckBoxes runs from the comparator and
 * threshold change handlers. The number-field handlers re-resolve m_oSelectedTreeNode and the
 * compound combo, sharing m_sSiType, m_sSelectedNode and the cached
 * m_sTempSiNumber/m_sTempSubNumber with the load path.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Linq;

using BRATEZA.PanelConfig.MagicPanelDependency;
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.Common.Helper;
using BRATEZA.PanelConfig.MagicPanelDataObjects;
using Ixdalin.BT.RPS.Domain.Data;

namespace BRATEZA.PanelConfig.MagicPanelGUI
{
	public partial class CConditionElapseBaseDlg : CDefaultDialog
	{
        #region Message Handling

		/// <summary>
		/// Loads every field for one node type. When bDefault is true, values come from the default
		/// configuration node: a property name's position in m_oPropertyNames indexes the same slot
		/// in m_oProperties, so each name read that way is assumed to be present. When bDefault is
		/// false, values come from m_oWorkNode. For example, creating with defaults for
		/// CONDITION_COUNTER reads TRIGGER_COUNTER defaults and fills the counter controls.
		/// </summary>
		private void LoadDialogProperties(string sNodeName, bool bDefault)
		{
			// Remains the default node for the whole method; it is used for enum modifiers even
			// when bDefault is false.
			IDefaultConfigurationNode oDefaultConfigurationNode = null;
			CPropertyModifiers oDefaultPropertyModifier = null;

			// Condition names are swapped for trigger names only when defaults are loaded for a
			// new condition elapse. Editing an existing CONDITION_STATE keeps the condition name,
			// so the condition resources are used below.
			if (bDefault)
			{
				if (m_bCreateConditionElapse)
				{
					if (sNodeName == "CONDITION_COUNTER")
					{
						sNodeName = "TRIGGER_COUNTER";
					}
					else if (sNodeName == "CONDITION_STATE")
					{
						sNodeName = "TRIGGER_STATE";
					}
					else if (sNodeName == "CONDITION_REMOTE")
					{
						sNodeName = "TRIGGER_REMOTE";
					}
				}
			}

			// Applied whatever bDefault is, so the user branch further down only ever sees
			// TRIGGER_USER.
			if (sNodeName == "CONDITION_USER")
			{
				sNodeName = "TRIGGER_USER";
			}

			// Remote node types share the state defaults, so the remote variants are filled
			// through the same state/remote branch.
			if(sNodeName == "CONDITION_REMOTE")
			{
				oDefaultConfigurationNode =  m_oEnv.m_oDefaultNodesTable["CONDITION_STATE"];
			}
			else if(sNodeName == "TRIGGER_REMOTE")
			{
				oDefaultConfigurationNode =  m_oEnv.m_oDefaultNodesTable["TRIGGER_STATE"];
			}
			else
			{
				oDefaultConfigurationNode =  m_oEnv.m_oDefaultNodesTable[sNodeName];
			}

            // Counter branch: comparator, subject type, threshold and number, each read with a
            // trigger or a condition resource name.
            if (sNodeName == "CONDITION_COUNTER" || sNodeName == "TRIGGER_COUNTER")
			{
				string sValue = "";
                string sPropertyName = "";
                if (sNodeName == "TRIGGER_COUNTER")
				{
					if (bDefault)
					{
						// For a trigger the comparator text comes from m_sPropCondition, for a
						// condition from m_sPropComperator; the name assigned afterwards is a
						// different property that is used for the subject type block.
						sValue = (string) oDefaultConfigurationNode.m_oProperties[oDefaultConfigurationNode.m_oPropertyNames.IndexOf(m_sPropCondition)];
					}
					else
					{
						sValue = m_oWorkNode.GetPropertyValue(m_sPropCondition);
					}
					sPropertyName = m_oEnv.GetResource(64553);
				}
				else
				{
					if (bDefault)
					{
						sValue = (string) oDefaultConfigurationNode.m_oProperties[oDefaultConfigurationNode.m_oPropertyNames.IndexOf(m_sPropComperator)];
					}
					else
					{
						sValue = m_oWorkNode.GetPropertyValue(m_sPropComperator);
					}
					sPropertyName = m_oEnv.GetResource(64604);
				}
				//DISPLAY_VALUE
				m_ocmb_Comp.SelectedItem = sValue;
				

				// The subject combo is optional on this dialog; when present it is cleared first
				// so repeated loads do not stack items.
				if (m_ocmb_SubjectType != null)
				{
					m_ocmb_SubjectType.Items.Clear();
					oDefaultPropertyModifier = oDefaultConfigurationNode.GetDefaultPropertyModifier(sPropertyName);
					// Items are only added when the default modifier declares an enum. The
					// selection is then the default node's raw value translated into its display
					// text.
					if (oDefaultPropertyModifier.EnumSpecified)
					{
						m_oEnumTranslator.PopulateComboBox(m_ocmb_SubjectType, m_oEnv.GetResource(91056), true);
						sValue = (string) oDefaultConfigurationNode.m_oProperties[oDefaultConfigurationNode.m_oPropertyNames.IndexOf(sPropertyName)];
						m_ocmb_SubjectType.SelectedItem = m_oEnumTranslator.TranslateEnums(sValue, oDefaultPropertyModifier.Enum, true);
					}
				}


				// Resets both locals so a branch that sets neither cannot carry the previous value
				// into the threshold box.
				sValue = "";
				sPropertyName = "";
                if (sNodeName == "TRIGGER_COUNTER")
				{
					sPropertyName = m_oEnv.GetResource(64558);
					if (bDefault)
					{
						sValue = (string) oDefaultConfigurationNode.m_oProperties[oDefaultConfigurationNode.m_oPropertyNames.IndexOf(sPropertyName)];
					}
					else
					{
						sValue = m_oWorkNode.GetPropertyValue(sPropertyName);
					}
				}
				else
				{
					sPropertyName = m_oEnv.GetResource(64609);
                    if (bDefault)
                    {
                        sValue = (string)oDefaultConfigurationNode.m_oProperties[oDefaultConfigurationNode.m_oPropertyNames.IndexOf(sPropertyName)];
                    }
                    else
                    {
                        sValue = m_oWorkNode.GetPropertyValue(sPropertyName);
                    }
				}

				((TextBox)m_oControlList[ "m_otxti_ThreshOld" ]).Text = sValue;
				// Number field. The default path unchecks system counters; the work-node path
				// treats a non-integer value as a named system counter.
				sValue = "";
				sPropertyName = "";
                if (sNodeName == "TRIGGER_COUNTER")
				{
					sPropertyName = m_oEnv.GetResource(64556);
					if (bDefault)
					{
						m_ochk_SystemCounters.Checked = false;
						sValue = (string) oDefaultConfigurationNode.m_oProperties[oDefaultConfigurationNode.m_oPropertyNames.IndexOf(sPropertyName)];
					}
					else
					{
						sValue = m_oWorkNode.GetPropertyValue(sPropertyName);
                        // Example: "12" is shown as typed. A non-numeric stored name checks system
                        // counters, locks the number box read-only and shows the name's display
                        // text.
                        if (!IsInterger(sValue))
						{
							m_ochk_SystemCounters.Checked = true;
							((TextBox) m_oControlList[ "m_otxti_Number" ]).ReadOnly = true;
							//DISPLAY_VALUE
                            sValue = m_oEnumList.GetDisplayValue(sValue);
						}
					}
				}
				else
				{
					sPropertyName = m_oEnv.GetResource(64607);
					if (bDefault)
					{
						m_ochk_SystemCounters.Checked = false;
						sValue = (string) oDefaultConfigurationNode.m_oProperties[oDefaultConfigurationNode.m_oPropertyNames.IndexOf(sPropertyName)];
					}
					else
					{
						sValue = m_oWorkNode.GetPropertyValue(sPropertyName);
                        if (!IsInterger(sValue))
						{
							m_ochk_SystemCounters.Checked = true;
							((TextBox) m_oControlList[ "m_otxti_Number" ]).ReadOnly = true;
							//DISPLAY_VALUE
                            sValue = m_oEnumList.GetDisplayValue(sValue);
						}
					}
				}
				((TextBox) m_oControlList[ "m_otxti_Number" ]).Text = sValue;
			}
			else if (sNodeName == "TRIGGER_STATE" || sNodeName == "CONDITION_STATE" || sNodeName == "TRIGGER_REMOTE" || sNodeName == "CONDITION_REMOTE")
			{

				// State/remote branch: subject type, SI number and sub-number (or the compound
				// address), comparator, then the new action combos.
				string sValue = "";
				string sPropertyName = "";
                // Triggers read the subject value from m_sPropTriggersubject but take the enum
                // modifier from the resource name; conditions use the resource name for both.
                if (sNodeName == "TRIGGER_STATE" || sNodeName == "TRIGGER_REMOTE")
				{
					if (bDefault)
					{
						sValue = (string) oDefaultConfigurationNode.m_oProperties[oDefaultConfigurationNode.m_oPropertyNames.IndexOf(m_sPropTriggersubject)];
					}
					else
					{
						sValue = m_oWorkNode.GetPropertyValue(m_sPropTriggersubject);
					}


					sPropertyName = m_oEnv.GetResource(64553);
				}
				else
				{

					sPropertyName = m_oEnv.GetResource(64604);
					if (bDefault)
					{
						sValue = (string) oDefaultConfigurationNode.m_oProperties[oDefaultConfigurationNode.m_oPropertyNames.IndexOf(sPropertyName)];
					}
					else
					{
						sValue = m_oWorkNode.GetPropertyValue(sPropertyName);
					}
				}
				((CBasicHelperClass)m_oHelperClass).GetSaveValue(sPropertyName, m_oWorkNode);

				if (m_ocmb_SubjectType != null)
				{
					m_ocmb_SubjectType.Items.Clear();

					// The enum list depends on panel level, with the 3.1 check made before the 2.5
					// check; TrimSubjectComboBox then narrows it when below a remote keypad.
					oDefaultPropertyModifier = oDefaultConfigurationNode.GetDefaultPropertyModifier(sPropertyName);
					if (oDefaultPropertyModifier.EnumSpecified)
					{
						//MP 2.18 - Start

                        if (m_oEnv.IsPanel_3_1_And_Above)
                            m_oEnumTranslator.PopulateComboBox(m_ocmb_SubjectType, m_oEnv.GetResource(91331), true);
                        else if (m_oEnv.IsPanel_2_5_And_Above)
                            m_oEnumTranslator.PopulateComboBox(m_ocmb_SubjectType, m_oEnv.GetResource(91223), true);
                        else
                            m_oEnumTranslator.PopulateComboBox(m_ocmb_SubjectType, m_oEnv.GetResource(91182), true);
						//MP 2.18 - End

						TrimSubjectComboBox(m_ocmb_SubjectType);

						// Raw default value, selected only when bDefault is true; sValue from
						// above is selected otherwise.
						string oldValue = (string) oDefaultConfigurationNode.m_oProperties[oDefaultConfigurationNode.m_oPropertyNames.IndexOf(sPropertyName)];

                        // On nodes not below a remote keypad and panels older than 2.5, the panel
                        // subject is removed. A stored panel value is shown as point, so the
                        // selection still matches an item.
                        if (!m_bIsBelowRemoteKeyPad && !m_oEnv.IsPanel_2_5_And_Above)
                        {
                            string sDisplayValue = m_oEnumList.GetDisplayValue("MP_SI_PANEL");

                            if (m_ocmb_SubjectType.Items.Contains(sDisplayValue))
                                m_ocmb_SubjectType.Items.Remove(sDisplayValue);
                            
                            if (sValue == sDisplayValue)
                                sValue = m_oEnumList.GetDisplayValue("MP_SI_POINT");
                        }

						if (bDefault)
						{
							m_ocmb_SubjectType.SelectedItem = oldValue;
						}
						else
						{
							m_ocmb_SubjectType.SelectedItem = sValue;
						}
					}
				}
				// Non-compound states show the number and sub-number directly; compound remote
				// states rebuild the address fields from the selected tree node instead.
				if (!m_bIsRemoteCompoundState)
				{
					sValue = "";
					sPropertyName = "";
                    if (sNodeName == "TRIGGER_STATE")
					{
						sPropertyName = m_oEnv.GetResource(64556);
						if (bDefault)
						{
							sValue = (string) oDefaultConfigurationNode.m_oProperties[oDefaultConfigurationNode.m_oPropertyNames.IndexOf(sPropertyName)];
						}
						else
						{
							sValue = m_oWorkNode.GetPropertyValue(sPropertyName);
						}

					}
					else
					{
						sPropertyName = m_oEnv.GetResource(64607);
						if (bDefault)
						{
							sValue = (string) oDefaultConfigurationNode.m_oProperties[oDefaultConfigurationNode.m_oPropertyNames.IndexOf(sPropertyName)];
						}
						else
						{
							sValue = m_oWorkNode.GetPropertyValue(sPropertyName);
						}
					}
					((TextBox) m_oControlList[ "m_otxti_Number" ]).Text = sValue;

					sValue = "";
					sPropertyName = "";
                    if (sNodeName == "TRIGGER_STATE")
					{
						sPropertyName = m_oEnv.GetResource(64557);
						if (bDefault)
						{
							sValue = (string) oDefaultConfigurationNode.m_oProperties[oDefaultConfigurationNode.m_oPropertyNames.IndexOf(sPropertyName)];
						}
						else
						{
							sValue = m_oWorkNode.GetPropertyValue(sPropertyName);
						}
					}
					else
					{
						sPropertyName = m_oEnv.GetResource(64608);
						if (bDefault)
						{
							sValue = (string) oDefaultConfigurationNode.m_oProperties[oDefaultConfigurationNode.m_oPropertyNames.IndexOf(sPropertyName)];
						}
						else
						{
							sValue = m_oWorkNode.GetPropertyValue(sPropertyName);
						}
					}
					((TextBox) m_oControlList[ "m_otxti_SubNumber" ]).Text = sValue;
				}
				else
				{
					// Loading defaults drops any previously chosen tree node, so the address
					// fields fall back to zeros and point.
					if (bDefault)
					{
						m_oSelectedTreeNode = null;
					}
					if (null != m_oSelectedTreeNode)
					{
						string sGroup = "";
						string sNetNode = "";
						string sSiType = "";
						string sAddress = "";
						string sSubAddress = "";
                        //bug 68454
                        string sGlobalId = m_oSelectedTreeNode.GetPropertyValue(m_oEnv.GetResource(70027));
						// Splits the global id into group, net node, SI type, address and
						// sub-address through the ref parameters.
						this.ReplicationOfMISCSIs.BreakUpGlobalId(sGlobalId, ref sGroup, ref sNetNode, ref sSiType, ref sAddress, ref sSubAddress);
						//DISPLAY_VALUE
						sSiType = m_oEnumList.GetDisplayValue(sSiType);

						((TextBox) m_oControlList[ "m_otxti_Group"]).Text = sGroup;
						((TextBox) m_oControlList[ "m_otxti_NetNode"]).Text = sNetNode;
						((TextBox) m_oControlList[ "m_otxti_Address"]).Text = sAddress;
						((TextBox) m_oControlList[ "m_otxti_SubAddress"]).Text = sSubAddress;
						bool bSiExptionFound = false;
						// The cast chain throws for any node that is not an imported SI with a
						// linked tree node. The catch swallows that, and the parsed SI type is
						// used instead.
						try
						{
							// Only a link named "FBF100" overrides the type; Text gets the display
							// value and Tag the enum name.
							if ( ((CTreeNode)((CExportableSi)((CImportedSi)(m_oSelectedTreeNode)).ImportedFrom).LinkedNode).GetNodeName() == "FBF100" )
							{
								((Control) m_oControlList[ "m_otxti_SiType"] ).Text = m_oEnumList.GetDisplayValue( "MP_SI_FBF" );
								((Control) m_oControlList[ "m_otxti_SiType"] ).Tag = "MP_SI_FBF";
								bSiExptionFound = true;
							}
						}
						catch (System.Exception)
						{
						}
						if ( !bSiExptionFound )
						{
							((Control) m_oControlList[ "m_otxti_SiType"] ).Text = sSiType;
							((Control) m_oControlList[ "m_otxti_SiType"]).Tag = sSiType;
							bSiExptionFound = true;
						}
						// Runs the subject-change handler with null arguments so controls
						// depending on the subject type refresh after the fields are set.
						m_ocmb_SubjectType_SelectedIndexChanged(null,null);
					}
					else
					{
						((TextBox) m_oControlList[ "m_otxti_Group"]).Text = "0";
						((TextBox) m_oControlList[ "m_otxti_NetNode"]).Text = "0";
						((TextBox) m_oControlList[ "m_otxti_SiType"] ).Text = m_oEnumList.GetDisplayValue( "MP_SI_POINT" );
						((TextBox) m_oControlList[ "m_otxti_Address"]).Text = "0";
						((TextBox) m_oControlList[ "m_otxti_SubAddress"]).Text = "0";
						m_ocmb_SubjectType_SelectedIndexChanged(null,null);
					}
				}

				// Only for a non-compound CONDITION_STATE selection: user SIs numbered 10008 or
				// 10001 get a special operator with sub-number 0, and transfer SIs show the
				// operator combo and pass both numbers. The address combo is then refilled for the
				// current SI type.
				if (m_sSelectedNode == "CONDITION_STATE" && !m_bIsRemoteCompoundState)
				{
					if (m_sSiType == "MP_SI_USER")
					{
						int iSiNumber = CBasicHelperClass.ConvertToInt(m_otxt_Number.Text);
						if (iSiNumber == 10008 || iSiNumber == 10001)
						{
							m_oPossibleAddressComboHandler.SelectSpecialOperator(iSiNumber, 0, m_sSiType);
						}
					}
					else if (m_sSiType == "MP_SI_TRANSFER")
					{
						int iSiNumber = CBasicHelperClass.ConvertToInt(m_otxt_Number.Text);
						int iSubNumber = CBasicHelperClass.ConvertToInt(m_otxt_SubNumber.Text);
						m_ocmbSpecialOperator.Visible = true;
						m_oPossibleAddressComboHandler.SelectSpecialOperator(iSiNumber, iSubNumber, "MP_SI_TRANSFER");
					}
					m_oPossibleAddressComboHandler.FillPossibleAddressComboAndSetControls(m_sSiType);
				}

				sValue = "";
				sPropertyName = "";
                // The comparator belongs to conditions only; trigger state and trigger remote skip
                // this block entirely.
                if (sNodeName != DeviceNodeName.TriggerState && sNodeName != DeviceNodeName.TriggerRemote)
				{
					sPropertyName = m_oEnv.GetResource(64611);
					if (bDefault)
					{
						sValue = (string) oDefaultConfigurationNode.m_oProperties[oDefaultConfigurationNode.m_oPropertyNames.IndexOf(sPropertyName)];
					}
					else
					{
						sValue = m_oWorkNode.GetPropertyValue(sPropertyName);
					}

					oDefaultPropertyModifier = oDefaultConfigurationNode.GetDefaultPropertyModifier(sPropertyName);
					if (oDefaultPropertyModifier.EnumSpecified)
					{
						m_ocmb_Comperator.Items.Clear();
						m_oEnumTranslator.PopulateComboBox(m_ocmb_Comperator, oDefaultPropertyModifier.Enum, true);
						// Default values are raw enum names translated to display text; the
						// work-node value is selected as returned.
						if (bDefault)
						{
							m_ocmb_Comperator.SelectedItem = m_oEnumTranslator.TranslateEnums(sValue, oDefaultPropertyModifier.Enum, true);
						}
						else
						{
							m_ocmb_Comperator.SelectedItem = sValue;
						}
					}
				}

				sValue = "";
				sPropertyName = "";
                // Action property; triggers and conditions use different resource names.
                if (sNodeName == "TRIGGER_STATE" || sNodeName == "TRIGGER_REMOTE")
				{
					sPropertyName = m_oEnv.GetResource(64561);
					if (bDefault)
					{
						sValue = (string) oDefaultConfigurationNode.m_oProperties[oDefaultConfigurationNode.m_oPropertyNames.IndexOf(sPropertyName)];
					}
					else
					{
						sValue = m_oWorkNode.GetPropertyValue(sPropertyName);
					}
				}
				else
				{
					sPropertyName = m_oEnv.GetResource(64610);
					if (bDefault)
					{
						sValue = (string) oDefaultConfigurationNode.m_oProperties[oDefaultConfigurationNode.m_oPropertyNames.IndexOf(sPropertyName)];
					}
					else
					{
						sValue = m_oWorkNode.GetPropertyValue(sPropertyName);
					}
				}
				// Both action combos must exist. The text combo takes the part before the first
				// '/', e.g. "A/B" gives "A", and the logical combo is matched on the raw value.
				if (m_ocmb_NewAmin != null && m_ocmb_NewLogical != null)
				{
					oDefaultPropertyModifier = oDefaultConfigurationNode.GetDefaultPropertyModifier(sPropertyName);
					if (bDefault)
					{
						m_ocmb_NewAmin.SelectedItem = oDefaultPropertyModifier.DefaultValue;
						m_ocmb_NewLogical.SelectByValueString(oDefaultPropertyModifier.DefaultRawValue);
					}
					else
					{
						m_ocmb_NewAmin.SelectedItem = sValue.Split('/').First();
						m_ocmb_NewLogical.SelectByValueString(m_oWorkNode.GetPropertyRaw(sPropertyName));
					}
				}
			}
			else if (sNodeName == "TRIGGER_USER")
			{
				// User triggers have a fixed subject: the list is filled and MP_SI_USER's display
				// text is selected.
				m_oEnumTranslator.PopulateComboBox(m_ocmb_SubjectType, m_oEnv.GetResource(91182), true);
				m_ocmb_SubjectType.SelectedItem = m_oEnumTranslator.TranslateEnums("MP_SI_USER", m_oEnv.GetResource(91182), true);


				string sValue = "";
				string sPropertyName = "";

				sPropertyName = m_oEnv.GetResource(64564);
				if (bDefault)
				{
					sValue = (string) oDefaultConfigurationNode.m_oProperties[oDefaultConfigurationNode.m_oPropertyNames.IndexOf(sPropertyName)];
				}
				else
				{
					sValue = m_oWorkNode.GetPropertyValue(sPropertyName);
				}

				((TextBox) m_oControlList[ "m_otxti_Number" ]).Text = sValue;

				// Same special-operator and address-combo handling as the state branch, keyed on
				// m_sSelectedNode rather than the normalised name.
				if (m_sSelectedNode == "CONDITION_STATE" && !m_bIsRemoteCompoundState)
				{
					if (m_sSiType == "MP_SI_USER")
					{
						int iSiNumber = CBasicHelperClass.ConvertToInt(m_otxt_Number.Text);
						if (iSiNumber == 10008 || iSiNumber == 10001)
						{
							m_oPossibleAddressComboHandler.SelectSpecialOperator(iSiNumber, 0, m_sSiType);
						}
					}
					else if (m_sSiType == "MP_SI_TRANSFER")
					{
						int iSiNumber = CBasicHelperClass.ConvertToInt(m_otxt_Number.Text);
						int iSubNumber = CBasicHelperClass.ConvertToInt(m_otxt_SubNumber.Text);
						m_ocmbSpecialOperator.Visible = true;
						m_oPossibleAddressComboHandler.SelectSpecialOperator(iSiNumber, iSubNumber, "MP_SI_TRANSFER");
					}
					m_oPossibleAddressComboHandler.FillPossibleAddressComboAndSetControls(m_sSiType);
				}


				sPropertyName = m_oEnv.GetResource(64563);
				if (bDefault)
				{
					sValue = (string) oDefaultConfigurationNode.m_oProperties[oDefaultConfigurationNode.m_oPropertyNames.IndexOf(sPropertyName)];
				}
				else
				{
					sValue = m_oWorkNode.GetPropertyValue(sPropertyName);
				}
				// Login and logoff display values are shown as on and off. The mapped sValue is
				// only used on the work-node path; the default path splits the modifier's
				// DefaultValue instead.
				if (sValue == m_oEnumList.GetDisplayValue("MP_CMD_LOGIN"))
				{
					sValue = m_oEnumList.GetDisplayValue("MP_ET_ON");
				}
				else if (sValue == m_oEnumList.GetDisplayValue("MP_CMD_LOGOFF"))
				{
					sValue = m_oEnumList.GetDisplayValue("MP_ET_OFF");
				}

				if (m_ocmb_NewAmin != null && m_ocmb_NewLogical != null)
				{
					oDefaultPropertyModifier = oDefaultConfigurationNode.GetDefaultPropertyModifier(sPropertyName);
					if (bDefault)
					{
						m_ocmb_NewAmin.SelectedItem = oDefaultPropertyModifier.DefaultValue.Split('/').First();
						m_ocmb_NewLogical.SelectByValueString(oDefaultPropertyModifier.DefaultRawValue);
					}
					else
					{
						m_ocmb_NewAmin.SelectedItem = sValue.Split('/').First();
						m_ocmb_NewLogical.SelectByValueString(m_oWorkNode.GetPropertyRaw(sPropertyName));
					}
				}
			}

			// Fallback for state and remote conditions: if nothing set a comparator, the EQ
			// display value is selected.
			if (m_sSelectedNode == "CONDITION_STATE" || m_sSelectedNode == "CONDITION_REMOTE")
			{
				if (m_ocmb_Comperator.SelectedItem == null)
				{
					m_ocmb_Comperator.SelectedItem = m_oEnumList.GetDisplayValue(DefaultPropertyCompareConditions.EQ);
				}
			}
		}

		/// <summary>
		/// Removing the Subject items that are not allowed below a Remote Keypad.
		/// </summary>
		/// <param name="oSubjectComboBox"></param>
		private void TrimSubjectComboBox(ComboBox oSubjectComboBox)
		{
			// Works in place. The index only advances when an item is kept, because RemoveAt
			// shifts the next item into the current slot. Example: [point, input, any] removes
			// point at 0, then keeps input at 0 and any at 1.
			if (m_bIsBelowRemoteKeyPad)
			{
				int iIndex = 0;
				object oSelectedValue = oSubjectComboBox.SelectedItem;
				string sSubjectTypeInput = m_oEnumList.GetDisplayValue("MP_SI_INPUT");
                string sSubjectTypeAny = m_oEnumList.GetDisplayValue("MP_SI_ANY");
				while (iIndex < oSubjectComboBox.Items.Count)
				{
                    if (oSubjectComboBox.Items[iIndex].ToString() != sSubjectTypeInput && oSubjectComboBox.Items[iIndex].ToString() != sSubjectTypeAny)
					{
						oSubjectComboBox.Items.RemoveAt(iIndex);
					}
					else
					{
						iIndex ++;
					}
				}
				// Restores the prior selection by its text when it survived. Otherwise the first
				// item is selected, which assumes an input or any entry remains.
				if (oSelectedValue != null && oSubjectComboBox.Items.Contains(oSelectedValue.ToString()))
				{
					oSubjectComboBox.SelectedItem = oSelectedValue.ToString();
				}
				else
				{
					oSubjectComboBox.SelectedIndex = 0;
				}
			}
		}

        /// <summary>
        /// Re-evaluated on every comparator change, because the delay rule depends on the
        /// comparator.
        /// </summary>
        private void m_ocmb_TriggerCounterComperator_SelectedIndexChanged(object sender, EventArgs e)
        {
            EnableOrDisableDelayCheckBoxes();
        }

        /// <summary>
        /// Re-evaluated on every threshold edit, because the delay rule depends on the threshold
        /// value.
        /// </summary>
        private void m_otxti_ThreshOld_TextChanged(object sender, EventArgs e)
        {
            EnableOrDisableDelayCheckBoxes();
        }

        /// <summary>
        /// Disables the delay and activate-for options when the SDR holds more than one condition
        /// node, or for a counter condition whose comparator is LT_EQ with threshold 0. In those
        /// cases steady is forced. Example: LT_EQ with threshold "0" disables both; threshold "1"
        /// enables them.
        /// </summary>
        private void EnableOrDisableDelayCheckBoxes()
        {
            bool bDisable = false;
            if (m_bMoreThanOneConditionNodeUnderSDR)
                bDisable = true;
            else if (m_sSelectedNode == "CONDITION_COUNTER"
                      && m_ocmb_TriggerCounterComperator.Text == m_oEnumList.GetDisplayValue("LT_EQ")
                      && CBasicHelperClass.ConvertToInt(m_otxti_ThreshOld.Text) == 0)
                bDisable = true;

            if (bDisable)
            {
                m_orad_Steady_Delay.Enabled = false;
                m_orad_ActivateFor.Enabled = false;
                m_orad_Steady.Checked = true;
            }
            else
            {
                m_orad_Steady_Delay.Enabled = true;
                m_orad_ActivateFor.Enabled = true;
            }

            // Bug 68772 : MP2.10: allowing CND and Switch on delay only for VAS when there is no other condition defined in the SD.
            if (m_oEnv.IsPanel_2_10_And_Above && null != m_oTreeNode && CMagicPanelSpecificHelperClass.IsNodeNacGroupRelatedWithVasTrigger(m_oTreeNode))
            {
                m_orad_Steady_Delay.Enabled = true;
                m_orad_ActivateFor.Enabled = false;
                m_orad_Steady.Checked = true;
            }
        }

        #endregion

        /// <summary>
        /// Handling properties if subject type SI is entered manually
        /// </summary>
        private void m_otxt_Number_Leave(object sender, EventArgs e)
        {
            // Only re-resolves when the number or sub-number changed since the last leave. The
            // trimmed values are cached so the next leave can compare against them.
            if (m_sTempSiNumber != m_otxt_Number.Text || m_sTempSubNumber != m_otxt_SubNumber.Text)
            {
                // Looks up the tree node matching the typed numbers and subject type, then
                // rebuilds the compound combo from it.
                m_oSelectedTreeNode = m_oHelperClass.GetSelectedTreeNode(m_oWorkNode, m_otxt_Number.Text, m_otxt_SubNumber.Text, m_ocmb_SubjectType, m_sSiTypeEnumList, m_oEnv);
                PopulateCompoundCombo();
                m_sTempSiNumber = CBasicHelperClass.SafeTrim(m_otxt_Number.Text);
                m_sTempSubNumber = CBasicHelperClass.SafeTrim(m_otxt_SubNumber.Text);
            }
        }

        private void m_otxt_Number_TextChanged(object sender, EventArgs e)
        {
            // Applies only from panel 2.1 upward.
            if (m_oEnv.IsPanel_2_1_And_Above)
            {
                if (m_sSiType == "MP_SI_NAC")
                {
                    // For a NAC subject, groups the helper recognises as sounder-related force
                    // sub-number 0 and disable the box; any other group re-enables it.
                    int nNacGroupValue = StringParser.ToInt32(m_otxt_Number.Text);
                    //Bug 68958 & 69086 - When entering FSDM group & NAC point Sub number textbox is disabled
                    //Bug 69019 - When entering MSS 400 group & NAC point Sub number textbox is disabled with a zero value
					//Bug 69042 - When entering Standalone V3 group & NAC point Sub number textbox is disabled with a zero value
					if (m_oHelperClass.IsGroupRelatedWithFulleonSounder(nNacGroupValue, m_oEnv) ||
                        m_oHelperClass.IsGroupRelatedWithMSS40xSounder(nNacGroupValue,m_oEnv)||
                        m_oHelperClass.IsGroupRelatedWithFulleonStandaloneVSounder(nNacGroupValue, m_oEnv))
                    {
                        m_otxt_SubNumber.Text = "0";
                        m_otxt_SubNumber.Enabled = false;
                    }
                    else
                    {
                        m_otxt_SubNumber.Enabled = true;
                    }                
                }
                // For the panel subject, the compound combo is rebuilt on every keystroke rather
                // than on leave.
                if (m_sSiType == "MP_SI_PANEL")
                {
                    PopulateCompoundCombo();
                }
            }
        }

    }


}
