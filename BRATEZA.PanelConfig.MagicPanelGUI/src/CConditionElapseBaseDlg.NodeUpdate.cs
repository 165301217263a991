/*
 * Creates the condition and trigger child nodes for an elapse-condition configuration node, fills
 * their properties from the dialog's controls, and reacts to control events that reshape the
 * dialog. Each UpdateFor_ method takes a template from m_oEnv.m_oDefaultNodesTable, inserts a new
 * node through CAddition.AddNodes, and passes the result to OnOK_UpdateWorkNode. That method picks
 * property names and values by the new node's name and by the m_bIsRemoteCompoundState flag. The
 * event handlers set the shared fields that method reads later, such as m_bCreateConditionElapse,
 * m_bIsRemoteCompoundState, m_sSelectedNode, m_sSiType and m_sSiTypeEnumList, so the dialog state
 * at OK time decides what is written.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using BRATEZA.PanelConfig.MagicPanelDependency;
using BRATEZA.PanelConfig.MagicPanelDataObjects;
using BRATEZA.PanelConfig.Common;
using BRATEZA.UTIL;
using BRATEZA.PanelConfig.Common.UI.Dialog.Control;
using BRATEZA.PanelConfig.Common.Domain.Data;
using BRATEZA.PanelConfig.Common.Helper;
using System.Linq;

namespace BRATEZA.PanelConfig.MagicPanelGUI
{
    public partial class CConditionElapseBaseDlg : CDefaultDialog
    {
        /// <summary>
        /// Adds one TRIGGER_STATE node under the given elapse node and fills it from the dialog.
        /// The shared template's Visible flag is forced to false only for the AddNodes call, and
        /// its earlier value is put back before the new node is filled, so later users of the
        /// template see it unchanged.
        /// </summary>
        private void UpdateFor_State_ActivateFor(IConfigurationNode oConditionElapseNode)
        {
            int iInsertIndex = 0;
            ArrayList arrayList = new ArrayList();

            IDefaultConfigurationNode oNodeCondElapseState = m_oEnv.m_oDefaultNodesTable["TRIGGER_STATE"];
            CAddition oAddition = (CAddition)m_oEnv.GetObject(CEnvironmentClassKeys.AdditionObject);

            // The elapse node's sub-node lists are created before AddNodes inserts a child into
            // them.
            oConditionElapseNode.CreateSubNodeLists();

            bool bODNCondElapseStateVisb = oNodeCondElapseState.Visible;
            oNodeCondElapseState.Visible = false;

            // AddNodes reports the nodes it created in arrayList, and the first entry is taken as
            // the new node. If nothing is reported, the ArrayList indexer on the next line throws
            // ArgumentOutOfRangeException.
            oAddition.AddNodes(oConditionElapseNode, oConditionElapseNode.LinkedTreeNode, oNodeCondElapseState, 1, true, iInsertIndex, false, arrayList);
            IConfigurationNode oWorkNode = (IConfigurationNode)arrayList[0];

            arrayList.Clear();
            oNodeCondElapseState.Visible = bODNCondElapseStateVisb;

            OnOK_UpdateWorkNode(oWorkNode);
        }

        /// <summary>
        /// Same steps as UpdateFor_State_ActivateFor, but with the TRIGGER_USER template. Here the
        /// template's Visible flag is restored only after OnOK_UpdateWorkNode, so the new node is
        /// filled while the template is still hidden.
        /// </summary>
        private void UpdateFor_State_ActivateFor_Operator(IConfigurationNode oConditionElapseNode)
        {
            int iInsertIndex = 0;
            ArrayList arrayList = new ArrayList();

            IDefaultConfigurationNode oNodeCondElapseState = m_oEnv.m_oDefaultNodesTable["TRIGGER_USER"];

            CAddition oAddition = (CAddition)m_oEnv.GetObject(CEnvironmentClassKeys.AdditionObject);

            oConditionElapseNode.CreateSubNodeLists();

            bool bODNCondElapseStateVisb = oNodeCondElapseState.Visible;
            oNodeCondElapseState.Visible = false;

            oAddition.AddNodes(oConditionElapseNode, oConditionElapseNode.LinkedTreeNode, oNodeCondElapseState, 1, true, iInsertIndex, false, arrayList);
            IConfigurationNode oWorkNode = (IConfigurationNode)arrayList[0];

            OnOK_UpdateWorkNode(oWorkNode);

            oNodeCondElapseState.Visible = bODNCondElapseStateVisb;
        }

        /// <summary>
        /// Adds two nodes: a TRIGGER_COUNTER child under the elapse node, and a CONDITION_COUNTER
        /// node inserted into the elapse node's parent at the elapse node's own index. Both nodes
        /// are filled only after both have been added.
        /// </summary>
        private void UpdateFor_Counter_SteadyDelayed(IConfigurationNode oConditionElapseNode)
        {
            int iInsertIndex = 0;
            ArrayList arrayList = new ArrayList();

            IDefaultConfigurationNode oNodeCondCounter = m_oEnv.m_oDefaultNodesTable["TRIGGER_COUNTER"];
            IDefaultConfigurationNode oNodeCondition = m_oEnv.m_oDefaultNodesTable["CONDITION_COUNTER"];

            CAddition oAddition = (CAddition)m_oEnv.GetObject(CEnvironmentClassKeys.AdditionObject);

            oConditionElapseNode.CreateSubNodeLists();

            bool bODNCondCounterVisb = oNodeCondCounter.Visible;
            oNodeCondCounter.Visible = false;

            oAddition.AddNodes(oConditionElapseNode, oConditionElapseNode.LinkedTreeNode, oNodeCondCounter, 1, true, iInsertIndex, false, arrayList);
            IConfigurationNode oWorkNodeTrigCount = (IConfigurationNode)arrayList[0];

            // The same list is reused for the second AddNodes call. Clearing it makes arrayList[0]
            // below refer to the new condition node rather than the trigger node added above.
            arrayList.Clear();
            oNodeCondCounter.Visible = bODNCondCounterVisb;

            bool bODNConditionVisb = oNodeCondition.Visible;
            oNodeCondition.Visible = false;

            // Example: if the elapse node sits at m_iIndex 2 in its parent, the condition node is
            // inserted into that parent with index 2.
            iInsertIndex = oConditionElapseNode.m_iIndex;
            oAddition.AddNodes(oConditionElapseNode.m_oParent, oConditionElapseNode.m_oParent.LinkedTreeNode, oNodeCondition, 1, false, iInsertIndex, false, arrayList);
            IConfigurationNode oWorkNodeCond = (IConfigurationNode)arrayList[0];

            oNodeCondition.Visible = bODNConditionVisb;

            OnOK_UpdateWorkNode(oWorkNodeTrigCount);
            OnOK_UpdateWorkNode(oWorkNodeCond);
        }

        /// <summary>
        /// Counter variant that adds and fills only a TRIGGER_COUNTER child under the elapse node,
        /// with no condition node in the parent.
        /// </summary>
        private void UpdateFor_Counter_ActivateFor(IConfigurationNode oConditionElapseNode)
        {
            int iInsertIndex = 0;
            ArrayList arrayList = new ArrayList();

            IDefaultConfigurationNode oNodeCondCounter = m_oEnv.m_oDefaultNodesTable["TRIGGER_COUNTER"];

            CAddition oAddition = (CAddition)m_oEnv.GetObject(CEnvironmentClassKeys.AdditionObject);

            oConditionElapseNode.CreateSubNodeLists();

            bool bODNCondCounterVisb = oNodeCondCounter.Visible;
            oNodeCondCounter.Visible = false;

            oAddition.AddNodes(oConditionElapseNode, oConditionElapseNode.LinkedTreeNode, oNodeCondCounter, 1, true, iInsertIndex, false, arrayList);
            IConfigurationNode oWorkNodeTrigCount = (IConfigurationNode)arrayList[0];

            oNodeCondCounter.Visible = bODNCondCounterVisb;

            OnOK_UpdateWorkNode(oWorkNodeTrigCount);
        }

        /// <summary>
        /// Writes the dialog's current values into the given node's properties. Which properties
        /// are written depends on the node name and, for state nodes, on m_bIsRemoteCompoundState.
        /// Property names come from m_oEnv.GetResource, or from DevicePropertyName for the state
        /// values. If IsValidState fails, a message is shown and the method returns at once, which
        /// skips the remaining properties and the dependency update at the end. A node name
        /// matching no branch gets only that final update.
        /// </summary>
        private void OnOK_UpdateWorkNode(IConfigurationNode oWorkNode)
        {

            // The list passed to OnUpdateOfProperties at the end is a new ArrayList filled with
            // the entries GetProperties returned here, before any property is set below.
            ArrayList tempProperties = oWorkNode.GetProperties();

            ArrayList arrayList = new ArrayList();

            string sNodeName = oWorkNode.GetNodeName();

            arrayList.AddRange(tempProperties);

            bool bTrigStateNewIsFilled = false;
            // The flag is true only when the Steady_Delay radio is checked and a comparator is
            // selected whose text differs from the EQ display value. Example: with Steady_Delay
            // checked and EQ selected, it stays false, so the state branches write Oldstate "*"
            // and Newstate from the logical combo.
            if( m_orad_Steady_Delay.Checked
                && m_ocmb_Comperator.SelectedItem != null
                && m_ocmb_Comperator.SelectedItem.ToString() != m_oEnumList.GetDisplayValue(DefaultPropertyCompareConditions.EQ))
            {
                // if new state is filled "trigger changed"
                bTrigStateNewIsFilled = true;
            }

            // Local (non-remote) state condition: the subject type, number and sub-number are
            // taken from the dialog's own controls.
            if (sNodeName == "CONDITION_STATE" && !m_bIsRemoteCompoundState)
            {
                string sVal = m_ocmb_SubjectType.SelectedItem.ToString();
                oWorkNode.SetPropertyValue(m_oEnv.GetResource(64604), sVal);

                // The typed number is re-formatted as the integer that ConvertToInt returns,
                // rather than stored as raw text.
                string sVal2 = CBasicHelperClass.ConvertToInt(((TextBox)m_oControlList["m_otxti_Number"]).Text).ToString();
                oWorkNode.SetPropertyValue(m_oEnv.GetResource(64607), sVal2);

                string sVal3 = CBasicHelperClass.ConvertToInt(((TextBox)m_oControlList["m_otxti_SubNumber"]).Text).ToString();
                oWorkNode.SetPropertyValue(m_oEnv.GetResource(64608), sVal3);

                // The chosen state is stored with SetPropertySaveValue, using the selected item's
                // underlying value rather than its display text.
                if (this.IsValidState(m_ocmb_NewAmin, m_ocmb_NewLogical))
                {
                    oWorkNode.SetPropertySaveValue(DevicePropertyName.CompoundState, m_ocmb_NewLogical.SelectedExtendedItem.ValueAs<string>());
                }
                else
                {
                    CMessageBox.Show(m_sNewErrorString, m_oEnv.m_sGeneralCaption);
                    return;
                }

                // The comparator is stored as the combo's display text.
                oWorkNode.SetPropertyValue(m_oEnv.GetResource(64611), m_ocmb_Comperator.SelectedItem.ToString());

                if (m_bIsRemoteCompoundState)
                {
                    oWorkNode.SetPropertyValue(m_oEnv.GetResource(60451), m_sYes);
                }
            }
            else if (sNodeName == "TRIGGER_STATE" && !m_bIsRemoteCompoundState)
            {
                string sVal = m_ocmb_SubjectType.SelectedItem.ToString();
                oWorkNode.SetPropertyValue(m_oEnv.GetResource(64553), sVal);

                string sVal2 = CBasicHelperClass.ConvertToInt(((TextBox)m_oControlList["m_otxti_Number"]).Text).ToString();
                oWorkNode.SetPropertyValue(m_oEnv.GetResource(64556), sVal2);

                string sVal3 = CBasicHelperClass.ConvertToInt(((TextBox)m_oControlList["m_otxti_SubNumber"]).Text).ToString();
                oWorkNode.SetPropertyValue(m_oEnv.GetResource(64557), sVal3);

                // One of Newstate or Oldstate always gets the wildcard "*" and the other gets the
                // chosen state. With a non-EQ comparator in steady-delay mode, the chosen state is
                // stored as Oldstate. Otherwise it is stored as Newstate.
                if (bTrigStateNewIsFilled)
                {
                    oWorkNode.SetPropertyValue(DevicePropertyName.Newstate, "*");
                    if (this.IsValidState(m_ocmb_NewAmin, m_ocmb_NewLogical))
                    {
                        oWorkNode.SetPropertySaveValue(DevicePropertyName.Oldstate, m_ocmb_NewLogical.SelectedExtendedItem.ValueAs<string>());
                    }
                    else
                    {
                        CMessageBox.Show(m_sNewErrorString, m_oEnv.m_sGeneralCaption);
                        return;
                    }
                }
                else
                {
                    oWorkNode.SetPropertyValue(DevicePropertyName.Oldstate, "*");
                    if (this.IsValidState(m_ocmb_NewAmin, m_ocmb_NewLogical))
                    {
                        oWorkNode.SetPropertySaveValue(DevicePropertyName.Newstate, m_ocmb_NewLogical.SelectedExtendedItem.ValueAs<string>());
                    }
                    else
                    {
                        CMessageBox.Show(m_sNewErrorString, m_oEnv.m_sGeneralCaption);
                        return;
                    }
                }

                if (m_bIsRemoteCompoundState)
                {
                    oWorkNode.SetPropertyValue(m_oEnv.GetResource(60451), m_sYes);
                }
            }
            else if (sNodeName == "CONDITION_STATE" && m_bIsRemoteCompoundState)
            {
                if (this.IsValidState(m_ocmb_NewAmin, m_ocmb_NewLogical))
                {
                    oWorkNode.SetPropertySaveValue(DevicePropertyName.CompoundState, m_ocmb_NewLogical.SelectedExtendedItem.ValueAs<string>());
                }
                else
                {
                    CMessageBox.Show(m_sNewErrorString, m_oEnv.m_sGeneralCaption);
                    return;
                }

                oWorkNode.SetPropertyValue(m_oEnv.GetResource(64611), m_ocmb_Comperator.SelectedItem.ToString());
                oWorkNode.SetPropertyValue(m_oEnv.GetResource(60451), m_sYes);

                // With a selected node, its SI type, number and sub-number are copied. With no
                // selected node, the defaults are point type and address 0/0.
                if (m_oSelectedTreeNode != null)
                {
                    string sVal = ((CBasicHelperClass)m_oHelperClass).GetSaveValue(m_oEnv.GetResource(20010), m_oSelectedTreeNode);

                    // MP_SI_FBF is stored as MP_SI_COUPLER. Coupler and panel types are written as
                    // their enum display value, while any other save value is written as it is.
                    if (sVal == "MP_SI_FBF")
                    {
                        sVal = "MP_SI_COUPLER";
                    }

                    if (sVal == "MP_SI_COUPLER" || sVal == "MP_SI_PANEL")
                    {
                        oWorkNode.SetPropertyValue(m_oEnv.GetResource(64604), m_oEnumList.GetDisplayValue(sVal));
                    }
                    else
                    {
                        oWorkNode.SetPropertyValue(m_oEnv.GetResource(64604), sVal);
                    }
                    oWorkNode.SetPropertyValue(m_oEnv.GetResource(64607), m_oSelectedTreeNode.GetPropertyValue(m_oEnv.GetResource(20005)));

                    oWorkNode.SetPropertyValue(m_oEnv.GetResource(64608), m_oSelectedTreeNode.GetPropertyValue(m_oEnv.GetResource(20012)));
                }
                else
                {
                    oWorkNode.SetPropertyValue(m_oEnv.GetResource(64604), "MP_SI_POINT");
                    oWorkNode.SetPropertyValue(m_oEnv.GetResource(64607), "0");
                    oWorkNode.SetPropertyValue(m_oEnv.GetResource(64608), "0");
                }
            }
            else if (sNodeName == "TRIGGER_STATE" && m_bIsRemoteCompoundState)
            {
                if (bTrigStateNewIsFilled)
                {
                    oWorkNode.SetPropertyValue(DevicePropertyName.Newstate, "*");

                    if (this.IsValidState(m_ocmb_NewAmin, m_ocmb_NewLogical))
                    {
                        oWorkNode.SetPropertySaveValue(DevicePropertyName.Oldstate, m_ocmb_NewLogical.SelectedExtendedItem.ValueAs<string>());
                    }
                    else
                    {
                        CMessageBox.Show(m_sNewErrorString, m_oEnv.m_sGeneralCaption);
                        return;
                    }
                }
                else
                {
                    oWorkNode.SetPropertyValue(DevicePropertyName.Oldstate, "*");
                    if (this.IsValidState(m_ocmb_NewAmin, m_ocmb_NewLogical))
                    {
                        oWorkNode.SetPropertySaveValue(DevicePropertyName.Newstate, m_ocmb_NewLogical.SelectedExtendedItem.ValueAs<string>());
                    }
                    else
                    {
                        CMessageBox.Show(m_sNewErrorString, m_oEnv.m_sGeneralCaption);
                        return;
                    }
                }
                oWorkNode.SetPropertyValue(m_oEnv.GetResource(64611), m_ocmb_Comperator.SelectedItem.ToString());
                oWorkNode.SetPropertyValue(m_oEnv.GetResource(60451), m_sYes);

                if (m_oSelectedTreeNode != null)
                {
                    string sVal = ((CBasicHelperClass)m_oHelperClass).GetSaveValue(m_oEnv.GetResource(20010), m_oSelectedTreeNode);
                    if (sVal == "MP_SI_FBF")
                    {
                        sVal = "MP_SI_COUPLER";
                    }

                    if (sVal == "MP_SI_COUPLER" || sVal == "MP_SI_PANEL")
                    {
                        oWorkNode.SetPropertyValue(m_oEnv.GetResource(64553), m_oEnumList.GetDisplayValue(sVal));
                    }
                    else
                    {
                        oWorkNode.SetPropertyValue(m_oEnv.GetResource(64553), sVal);
                    }
                    oWorkNode.SetPropertyValue(m_oEnv.GetResource(64556), m_oSelectedTreeNode.GetPropertyValue(m_oEnv.GetResource(20005)));

                    oWorkNode.SetPropertyValue(m_oEnv.GetResource(64557), m_oSelectedTreeNode.GetPropertyValue(m_oEnv.GetResource(20012)));
                }
                else
                {
                    oWorkNode.SetPropertyValue(m_oEnv.GetResource(64553), "MP_SI_POINT");
                    oWorkNode.SetPropertyValue(m_oEnv.GetResource(64556), "0");
                    oWorkNode.SetPropertyValue(m_oEnv.GetResource(64557), "0");
                }
            }
            else if (sNodeName == "CONDITION_COUNTER")
            {
                string sVal = ((TextBox)m_oControlList["m_otxti_Number"]).Text;

                if (sVal == "")
                {
                    sVal = "0";
                }

                string sSoftVal;

                // With system counters checked, the number text is mapped to an SI type by
                // GetSiType, and the raw text goes to the second property. Otherwise both
                // properties get the integer-normalised number.
                if (m_ochk_SystemCounters.Checked)
                {
                    sSoftVal = m_oEnumList.GetSiType(sVal);
                }
                else
                {
                    sVal = CBasicHelperClass.ConvertToInt(((TextBox)m_oControlList["m_otxti_Number"]).Text).ToString();
                    sSoftVal = sVal;
                }

                oWorkNode.SetPropertyValue(m_oEnv.GetResource(64607), sSoftVal);

                oWorkNode.SetPropertyValue(m_oEnv.GetResource(64612), sVal);

                // The threshold is parsed with StringParser.ToUInt64 for the condition. The
                // trigger branch below uses ConvertToInt for its threshold instead.
                string sVal3 = StringParser.ToUInt64(((TextBox)m_oControlList["m_otxti_ThreshOld"]).Text).ToString();
                oWorkNode.SetPropertyValue(m_oEnv.GetResource(64609), sVal3);

                // The counter comparator comes from its own combo, looked up in m_oControlList,
                // not from m_ocmb_Comperator.
                string sVal4 = ((ComboBox)m_oControlList["m_ocmb_TriggerCounterComperator"]).SelectedItem.ToString();

                oWorkNode.SetPropertyValue(m_oEnv.GetResource(64611), sVal4);
            }
            else if (sNodeName == "TRIGGER_COUNTER")
            {
                string sVal = ((TextBox)m_oControlList["m_otxti_Number"]).Text;
                string sSoftVal;



                string sVal3m_ocmb_SubjectType = m_ocmb_SubjectType.SelectedItem.ToString();

                oWorkNode.SetPropertyValue(m_oEnv.GetResource(64553), sVal3m_ocmb_SubjectType);



                if (m_ochk_SystemCounters.Checked)
                {
                    sSoftVal = m_oEnumList.GetSiType(sVal);
                }
                else
                {
                    sSoftVal = CBasicHelperClass.ConvertToInt(sVal).ToString();
                }

                oWorkNode.SetPropertyValue(m_oEnv.GetResource(64556), sSoftVal);
                oWorkNode.SetPropertyValue(m_oEnv.GetResource(64613), sVal);



                string sVal3 = CBasicHelperClass.ConvertToInt(((TextBox)m_oControlList["m_otxti_ThreshOld"]).Text).ToString();
                oWorkNode.SetPropertyValue(m_oEnv.GetResource(64558), sVal3);

                string sVal4 = ((ComboBox)m_oControlList["m_ocmb_TriggerCounterComperator"]).SelectedItem.ToString();

                oWorkNode.SetPropertyValue(m_oEnv.GetResource(64559), sVal4);
            }
            else if (sNodeName == "TRIGGER_USER")
            {
                // User trigger: if the logical combo text matches either of two resource strings,
                // it is replaced by the display value of the login or logoff command. Any other
                // text is stored unchanged.
                string sVal = ((ComboBox)m_oControlList["m_ocmb_NewLogical"]).SelectedItem.ToString();

                if (sVal == m_oEnv.GetResource(87663))
                {
                    sVal = m_oEnumList.GetDisplayValue("MP_CMD_LOGIN");
                }
                else if (sVal == m_oEnv.GetResource(87664))
                {
                    sVal = m_oEnumList.GetDisplayValue("MP_CMD_LOGOFF");
                }

                string sVal2 = sVal;

                oWorkNode.SetPropertyValue(m_oEnv.GetResource(64563), sVal2);

                // The user number is re-formatted as the integer that ConvertToInt returns.
                string sVal3 = CBasicHelperClass.ConvertToInt(((TextBox)m_oControlList["m_otxti_Number"]).Text).ToString();
                oWorkNode.SetPropertyValue(m_oEnv.GetResource(64564), sVal3);
            }

            // The dependency manager is told about the property changes only when
            // m_bCreateConditionElapse is false. That happens after the Steady radio is chosen,
            // since the delay and activate-for radios set the flag to true. It receives
            // m_oTreeNode and the list gathered at the start, not the work node.
            if (!m_bCreateConditionElapse)
            {
                m_oGUIManager.DependencyManager.OnUpdateOfProperties(m_oTreeNode, m_oTreeNode.LinkedTreeNode, arrayList);
            }
        }

        /// <summary>
        /// Steady mode: clears and disables both delay text boxes, unchecks and hides the restart
        /// checkbox, and enables the condition group. It also selects EQ as the comparator when
        /// none is selected, so OnOK_UpdateWorkNode finds a comparator to store.
        /// </summary>
        private void m_orad_Steady_CheckedChanged(object sender, EventArgs e)
        {
            if (m_orad_Steady.Checked)
            {
                m_bCreateConditionElapse = false;
                ((TextBox)m_oControlList["m_otxti_Steady_Delayed"]).Enabled = false;
                ((TextBox)m_oControlList["m_otxti_ActivateFor"]).Enabled = false;
                ((TextBox)m_oControlList["m_otxti_Steady_Delayed"]).Text = "";
                ((TextBox)m_oControlList["m_otxti_ActivateFor"]).Text = "";

                ((CheckBox)m_oControlList["m_ochk_Restart"]).Checked = false;
                ((CheckBox)m_oControlList["m_ochk_Restart"]).Visible = false;

                m_oEnumTranslator.TranslateEnums(string.Format("{0}", m_ocmb_NodeType.SelectedItem), m_oEnv.GetResource(91125), false);

                ((Control)m_oControlList["m_ogrp_Condition"]).Enabled = true;

                if (m_ocmb_Comperator.SelectedItem == null)
                {
                    m_ocmb_Comperator.SelectedItem = m_oEnumList.GetDisplayValue(DefaultPropertyCompareConditions.EQ);
                }
            }
        }

        /// <summary>
        /// A shared handler for the steady-delay and activate-for radios, told apart by sender.
        /// Each radio sets the elapse flag, enables only its own text box with the default "10",
        /// and clears the other box.
        /// </summary>
        private void m_orad_Steady_Delay_CheckedChanged(object sender, EventArgs e)
        {
            if (sender == m_orad_Steady_Delay)
            {
                if (m_orad_Steady_Delay.Checked)
                {
                    m_bCreateConditionElapse = true;

                    ((TextBox)m_oControlList["m_otxti_Steady_Delayed"]).Enabled = true;
                    ((TextBox)m_oControlList["m_otxti_ActivateFor"]).Text = "";
                    ((TextBox)m_oControlList["m_otxti_Steady_Delayed"]).Text = "10";
                    ((TextBox)m_oControlList["m_otxti_ActivateFor"]).Enabled = false;


                    ((CheckBox)m_oControlList["m_ochk_Restart"]).Visible = true;

                    m_oEnumTranslator.TranslateEnums(string.Format("{0}", m_ocmb_NodeType.SelectedItem), m_oEnv.GetResource(91125), false);

                    ((Control)m_oControlList["m_ogrp_Condition"]).Enabled = true;

                    if (m_ocmb_Comperator.SelectedItem == null)
                    {
                        m_ocmb_Comperator.SelectedItem = m_oEnumList.GetDisplayValue(DefaultPropertyCompareConditions.EQ);
                    }
                }
            }
            else if (sender == m_orad_ActivateFor)
            {
                if (m_orad_ActivateFor.Checked)
                {
                    m_bCreateConditionElapse = true;

                    ((TextBox)m_oControlList["m_otxti_Steady_Delayed"]).Enabled = false;
                    ((TextBox)m_oControlList["m_otxti_ActivateFor"]).Enabled = true;
                    ((TextBox)m_oControlList["m_otxti_ActivateFor"]).Text = "10";
                    ((TextBox)m_oControlList["m_otxti_Steady_Delayed"]).Text = "";

                    ((CheckBox)m_oControlList["m_ochk_Restart"]).Visible = true;

                    m_oEnumTranslator.TranslateEnums(string.Format("{0}", m_ocmb_NodeType.SelectedItem), m_oEnv.GetResource(91125), false);

                    ((Control)m_oControlList["m_ogrp_Condition"]).Enabled = false;


                    // In remote mode, if the selected imported SI's linked node is named "USER",
                    // that selection is dropped and the address boxes are reset to 0 with point
                    // type. The cast chain requires m_oSelectedTreeNode to be a CImportedSi whose
                    // ImportedFrom is a CExportableSi with a CTreeNode LinkedNode. Anything else
                    // throws InvalidCastException.
                    if (m_bIsRemoteCompoundState && m_oSelectedTreeNode != null)
                    {
                        string nodeType = ((CTreeNode)((CExportableSi)((CImportedSi)m_oSelectedTreeNode).ImportedFrom).LinkedNode).GetNodeName();
                        if (nodeType == "USER")
                        {
                            m_oSelectedTreeNode = null;

                            ((TextBox)(Control)m_oControlList["m_otxti_Group"]).Text = "0";
                            ((TextBox)(Control)m_oControlList["m_otxti_NetNode"]).Text = "0";
                            ((TextBox)(Control)m_oControlList["m_otxti_SiType"]).Text = m_oEnumList.GetDisplayValue("MP_SI_POINT");
                            ((TextBox)(Control)m_oControlList["m_otxti_Address"]).Text = "0";
                            ((TextBox)(Control)m_oControlList["m_otxti_SubAddress"]).Text = "0";

                            // Calling the subject type handler with null sender and null args
                            // makes it treat the call as a clear-up (bClearUp) request.
                            this.m_ocmb_SubjectType_SelectedIndexChanged(null, null);
                        }
                    }
                }
            }

            // This default runs for either sender: state and remote conditions always leave this
            // handler with a comparator selected.
            if (m_sSelectedNode == "CONDITION_STATE" || m_sSelectedNode == "CONDITION_REMOTE")
            {
                if (m_ocmb_Comperator.SelectedItem == null)
                {
                    m_ocmb_Comperator.SelectedItem = m_oEnumList.GetDisplayValue(DefaultPropertyCompareConditions.EQ);
                }
            }
        }

        /// <summary>
        /// Translates the node type combo text to an internal node name, and does the remaining
        /// work only when that name differs from the previous one.
        /// </summary>
        private void m_ocmb_NodeType_SelectedIndexChanged(object sender, EventArgs e)
        {
            m_sSelectedNode = m_oEnumTranslator.TranslateEnums((string.Format("{0}", m_ocmb_NodeType.SelectedItem)), m_oEnv.GetResource(91179), false);

            if (m_sSelectedNode_Previous != m_sSelectedNode)
            {
                bool bForceLoadDialog = false;
                bool bRemoteCompStateOldValue = m_bIsRemoteCompoundState;
                // The remote flag is reset before SetDialog, which sets it again only for
                // CONDITION_REMOTE. A change from the old value forces a reload of the dialog
                // properties.
                m_bIsRemoteCompoundState = false;

                if (m_sSelectedNode == "CONDITION_STATE" || m_sSelectedNode == "CONDITION_REMOTE")
                {
                    // State nodes pick the SI type enum list by panel version: the 3.1 list first,
                    // then the 2.5 list, then the base list. Counter nodes use a single list
                    // regardless of version.
                    if (m_oEnv.IsPanel_3_1_And_Above)
                    {
                        m_sSiTypeEnumList = m_oEnv.GetResource(91331);
                    }
                    else if (m_oEnv.IsPanel_2_5_And_Above)
                    {
                        m_sSiTypeEnumList = m_oEnv.GetResource(91223);
                    }
                    else
                    {
                        m_sSiTypeEnumList = m_oEnv.GetResource(91182);
                    }
                }

                else if (m_sSelectedNode == "TRIGGER_STATE" || m_sSelectedNode == "TRIGGER_REMOTE")
                {
                    if (m_oEnv.IsPanel_3_1_And_Above)
                    {
                        m_sSiTypeEnumList = m_oEnv.GetResource(91331);
                    }
                    else if (m_oEnv.IsPanel_2_5_And_Above)
                    {
                        m_sSiTypeEnumList = m_oEnv.GetResource(91223);
                    }
                    else
                    {
                        m_sSiTypeEnumList = m_oEnv.GetResource(91182);
                    }
                }
                else if (m_sSelectedNode == "CONDITION_COUNTER" || m_sSelectedNode == "TRIGGER_COUNTER")
                {
                    m_sSiTypeEnumList = m_oEnv.GetResource(91056);
                }

                this.SetDialog(m_sSelectedNode);

                if (bRemoteCompStateOldValue != m_bIsRemoteCompoundState)
                {
                    bForceLoadDialog = true;
                }

                // Properties are not reloaded while m_bOnLoad is set, so changes made during
                // loading do not reload the dialog.
                if ((m_sSelectedNode_Previous != m_sSelectedNode || bForceLoadDialog) && !m_bOnLoad)
                {
                    this.LoadDialogProperties(m_sSelectedNode, true);
                }

                // The previous name is updated only after the reload, so the comparison above
                // always uses the name from before this change.
                m_sSelectedNode_Previous = m_sSelectedNode;

                EnableOrDisableDelayCheckBoxes();
            }
        }

        /// <summary>
        /// Only the four condition names change the layout. Trigger names and any other value leave
        /// the dialog as it is. Only CONDITION_REMOTE turns the remote compound state flag on.
        /// </summary>
        private void SetDialog(string sSelectedNode_)
        {
            if (sSelectedNode_ == "CONDITION_STATE")
            {
                this.SetDialogForConditionState();
            }
            else if (sSelectedNode_ == "CONDITION_COUNTER")
            {
                this.SetDialogForConditionCounter();
            }
            else if (sSelectedNode_ == "CONDITION_USER")
            {
                this.SetDialogForConditionUser();
            }
            else if (sSelectedNode_ == "CONDITION_REMOTE")
            {
                m_bIsRemoteCompoundState = true;
                this.SetDialogForConditionRemote();
            }
        }

        /// <summary>
        /// Refreshes the SI type and the address controls after the subject type changes. The
        /// current NewAmin and NewLogical selections are captured first, and they are reselected at
        /// the end if the lists still offer them.
        /// </summary>
        private void m_ocmb_SubjectType_SelectedIndexChanged(object sender, EventArgs e)
        {
            object curNewAminSelection = m_ocmb_NewAmin.SelectedItem;
            string curNewLogicalSelection = m_ocmb_NewLogical.SelectedExtendedItem?.ValueAs<string>() ?? String.Empty;

            // In remote mode the SI type is read from the SI type text box, because the address
            // comes from an exported SI rather than from the subject type combo.
            if (m_bIsRemoteCompoundState)
            {
                m_sSiType = CBasicHelperClass.SafeTrim(((TextBox)base.m_oControlList["m_otxti_SiType"]).Text);
            }
            else
            {
                m_sSiType = CBasicHelperClass.SafeTrim(m_ocmb_SubjectType.SelectedItem.ToString());
            }

            m_sSiType = m_oEnumTranslator.TranslateEnums(m_sSiType, m_sSiTypeEnumList, false);

            if (m_ocmb_SubjectType.SelectedItem != null && m_ocmb_SubjectType.Visible)
            {
                string uisSiType;

                if (!m_bIsRemoteCompoundState)
                {
                    uisSiType = m_ocmb_SubjectType.SelectedItem.ToString();
                    m_sSiType = m_oEnumTranslator.TranslateEnums(uisSiType, m_sSiTypeEnumList, false);
                }
                else
                {
                    uisSiType = ((TextBox)m_oControlList["m_otxti_SiType"]).Text;
                    // In remote mode the text is translated with m_sExportableSiTypes, not with
                    // m_sSiTypeEnumList.
                    m_sSiType = m_oEnumTranslator.TranslateEnums(uisSiType, m_sExportableSiTypes, false);
                }

                // A call with null sender and null args, as from the activate-for handler, asks
                // SetupCntrls4LogicalAddr to clear the address controls up.
                bool bClearUp = sender == null && e == null;

                CMagicPanelSpecificHelperClass.SetupCntrls4LogicalAddr(m_sSiType,
                    m_otxt_Number, m_otxt_SubNumber, m_oLblSiNumber, m_oLblSubNumber, m_oEnv, bClearUp);

                // Possible addresses are filled only for a local state condition. Remote and
                // trigger nodes skip this step.
                if (m_sSelectedNode == "CONDITION_STATE" && !m_bIsRemoteCompoundState)
                {
                    m_oPossibleAddressComboHandler.FillPossibleAddressComboAndSetControls(m_sSiType);
                }
                m_otxt_Number_TextChanged(null, null);
            }

            // Counter nodes have no compound state, so the compound combo is populated only for
            // other node types.
            if (m_sSelectedNode != "CONDITION_COUNTER" && m_sSelectedNode != "TRIGGER_COUNTER")
            {
                this.PopulateCompoundCombo();
            }

            // On panels below 2.7, the previous NewLogical and NewAmin selections are not
            // restored.
            if (!m_oEnv.IsPanel_2_7_And_Above)
            {
                return;
            }
            // The logical selection is matched by its underlying string value. An empty captured
            // value is restored only if some item has that value.
            if ((m_ocmb_NewLogical != null) && m_ocmb_NewLogical.ItemsExtended().Any(item => item.ValueAs<string>() == curNewLogicalSelection))
            {
                m_ocmb_NewLogical.SelectByValueString(curNewLogicalSelection);
            }

            if (curNewAminSelection != null && m_ocmb_NewAmin.Items.Contains(curNewAminSelection))
            {
                m_ocmb_NewAmin.SelectedItem = curNewAminSelection;
            }
        }

        /// <summary>
        /// Narrows the logical state list using the subject type combo's Tag list and the selected
        /// NewAmin text. The combo's Tag is passed as a ComboBoxExtended, or as null when it is of
        /// another type.
        /// </summary>
        private void m_ocmb_NewAmin_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox newAminComboBox = (ComboBox)sender;
            this.TrimLogicalList((ArrayList)m_ocmb_SubjectType.Tag, newAminComboBox.SelectedItem.ToString(), newAminComboBox.Tag as ComboBoxExtended);
        }

        /// <summary>
        /// Checking system counters locks the number box and sets its text to the ALARM_LOCAL
        /// display value, which OnOK_UpdateWorkNode later maps through GetSiType. Unchecking it
        /// makes the box editable again with "0".
        /// </summary>
        private void m_ochk_SystemCounters_CheckedChanged(object sender, EventArgs e)
        {
            if (m_ochk_SystemCounters.Checked)
            {
                ((TextBox)m_oControlList["m_otxti_Number"]).ReadOnly = true;
                ((TextBox)m_oControlList["m_otxti_Number"]).Text = m_oEnumList.GetDisplayValue("ALARM_LOCAL");
            }
            else
            {
                ((TextBox)m_oControlList["m_otxti_Number"]).ReadOnly = false;
                ((TextBox)m_oControlList["m_otxti_Number"]).Text = "0";
            }
        }
    }
}
