/*
 * Shapes and commits a dialog that edits one condition node in the panel configuration tree. The
 * SetDialogForCondition* methods show, hide, enable and lock the controls looked up by name in
 * m_oControlList for the state, user, remote and counter layouts. On OK, cmdOK_Click checks the
 * address against the element type and checks the elapse time and number limits through
 * AreValidated. It then deletes the edited node and re-adds either a CONDITION_ELAPSE node or a
 * work node from the default node table at the same parent index; an elapse node additionally gets
 * a trigger child and a condition sibling from the UpdateFor_* helpers. After that it refreshes
 * activations, dependencies, remote trigger lists and panel-version-specific properties, with tree
 * repaints suspended between BeginUpdate and EndUpdate as tracked by the environment's
 * CallBeginUpdate and CallEndUpdate flags.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Ixdalin.BT.RPS.Service;
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.MagicPanelConstants;
using BRATEZA.PanelConfig.MagicPanelDataObjects;
using BRATEZA.PanelConfig.MagicPanelDependency;
using BRATEZA.UTIL;


namespace BRATEZA.PanelConfig.MagicPanelGUI
{
    /// <summary>
    /// Summary for CConditionElapseBaseDlg.
    /// </summary>
    public partial class CConditionElapseBaseDlg : CDefaultDialog
    {
          






        //Method create the UI of CONDITION_STATE
        private void SetDialogForConditionState()
        {
            (m_oControlList["m_ogrp_CounterSetting"] as Control).Visible = false;

            // In case of CONDITION_STATE
            (m_oControlList["m_ogrp_IsinState"] as Control).Visible = true;

            (m_oControlList["m_ogrp_Command"] as GroupBox).Visible = false;
            (m_oControlList["m_ogrp_SubjectDefinition"] as Control).Visible = true;

            (m_oControlList["m_otxti_Number"] as TextBox).ReadOnly = false;
            (m_oControlList["m_otxti_SubNumber"] as TextBox).ReadOnly = false;


            (m_oControlList["m_otxti_Number"] as TextBox).Visible = true;
            (m_oControlList["m_otxti_Address"] as TextBox).Visible = false;
            (m_oControlList["m_otxti_SubAddress"] as TextBox).Visible = false;


            (m_oControlList["m_olbl_SubjectType"] as Control).Visible = true;
            (m_oControlList["m_ocmb_SubjectType"] as Control).Visible = true;

            (m_oControlList["m_obtn_Validate"] as Control).Visible = true;
            m_ochk_SystemCounters.Visible = true;

            
            (m_oControlList["m_otxti_SubNumber"] as Control).Visible = true;
            (m_oControlList["m_olbl_SubNumber"] as Control).Visible = true;

            (m_oControlList["m_olbl_Number"] as Control).Visible = true;

            (m_oControlList["m_olbl_rrGlobalId"] as Control).Visible = false;

            (m_oControlList["m_otxti_Group"] as Control).Visible = false;
            (m_oControlList["m_otxti_NetNode"] as Control).Visible = false;
            (m_oControlList["m_otxti_SiType"] as Control).Visible = false;

            // This later assignment is the one that holds, so the state layout ends with the
            // system-counters check box hidden even though it was shown a few lines above.
            m_ochk_SystemCounters.Visible = false;


            (m_oControlList["m_ocmb_SubjectType"] as ComboBox).Enabled = true;


            (m_oControlList["m_ocmb_SubjectType"] as ComboBox).SelectedItem =
                       m_oEnumList.GetDisplayValue("MP_SI_POINT");
            (m_oControlList["m_otxti_Number"] as TextBox).Text = "0";
            (m_oControlList["m_otxti_SubNumber"] as TextBox).Text = "0";
        }


        //Method create the UI of CONDITION_USER
        private void SetDialogForConditionUser()
        {
            (m_oControlList["m_ogrp_Command"] as GroupBox).Visible = true;

            (m_oControlList["m_ogrp_CounterSetting"] as Control).Enabled = false;

            (m_oControlList["m_ogrp_CounterSetting"] as Control).Visible = true;

           

            (m_oControlList["m_ogrp_IsinState"] as Control).Visible = false;

            (m_oControlList["m_ogrp_SubjectDefinition"] as Control).Visible = false;

            // The subject-definition group is hidden for a user condition, so the address picker
            // and both special-operator controls are hidden with it.
            m_ocmbPossibleAddressCombo.Visible = false;
            m_ocmbSpecialOperator.Visible = false;
            m_ochkSpecialOperator.Visible = false;

            // The default-user check box is made visible only in networked mode; otherwise this
            // method leaves its visibility as it was.
            if (m_oEnv.NetworkedMode)
            {
                (m_oControlList["m_ochk_UseDefaultuser"] as Control).Visible = true;

            }

            // Runs before the branch below, so the hiding of either the user ID box or the
            // default-user list is applied after whatever this call sets.
            SetDialogAccordingToDefaultUserCheckBox();

            // The wildcard key filter is hooked up only when the user ID control exists.
            if (m_oUserId != null)
            {
                m_oUserId.KeyPress += new KeyPressEventHandler(WildCardTest);
            }

            // Hides one of the two user inputs: a checked default-user box hides the free-text
            // user ID, and an unchecked one hides the default-user list.
            if (m_ochk_UseDefaultuser.Checked == true)
            {
                (m_oControlList["m_otxti_UserID"] as Control).Visible = false;
            }
            else
            {
                (m_oControlList["m_ocmb_ActionDeafaultuserList"] as Control).Visible = false;
            }

           
        }

        //Method create the UI of CONDITION_REMOTE
        private void SetDialogForConditionRemote()
        {
            (m_oControlList["m_ogrp_CounterSetting"] as Control).Visible = false;

            (m_oControlList["m_ogrp_CounterSetting"] as Control).Enabled = true;

            (m_oControlList["m_ogrp_IsinState"] as Control).Visible = true;

            (m_oControlList["m_ogrp_Command"] as GroupBox).Visible = false;
            (m_oControlList["m_ogrp_SubjectDefinition"] as Control).Visible = true;



            (m_oControlList["m_olbl_SubjectType"] as Control).Visible = false;
            (m_oControlList["m_ocmb_SubjectType"] as Control).Visible = false;

            (m_oControlList["m_obtn_Validate"] as Control).Visible = false;
            // The remote layout identifies its subject through read-only group, net node, SI type
            // and address fields instead of editable numbers, so the subject-type selector,
            // validate button and system-counters box are hidden.
            m_ochk_SystemCounters.Visible = false;

            
            (m_oControlList["m_otxti_SubNumber"] as Control).Visible = true;
            (m_oControlList["m_olbl_SubNumber"] as Control).Visible = false;

            (m_oControlList["m_olbl_Number"] as Control).Visible = false;

            (m_oControlList["m_olbl_rrGlobalId"] as Control).Visible = true;
            (m_oControlList["m_otxti_Group"] as Control).Visible = true;
            (m_oControlList["m_otxti_NetNode"] as Control).Visible = true;
            (m_oControlList["m_otxti_SiType"] as Control).Visible = true;

            (m_oControlList["m_otxti_Group"] as TextBox).ReadOnly = true;
            (m_oControlList["m_otxti_NetNode"] as TextBox).ReadOnly = true;
            (m_oControlList["m_otxti_SiType"] as TextBox).ReadOnly = true;
            
            (m_oControlList["m_otxti_Address"] as TextBox).ReadOnly = true;
            (m_oControlList["m_otxti_SubAddress"] as TextBox).ReadOnly = true;

            (m_oControlList["m_otxti_Number"] as TextBox).Visible = false;
            (m_oControlList["m_otxti_SubNumber"] as TextBox).Visible = false;


            (m_oControlList["m_otxti_Address"] as TextBox).Visible = true;
            (m_oControlList["m_otxti_SubAddress"] as TextBox).Visible = true;
            (m_oControlList["m_otxti_Address"] as TextBox).Visible = true;
            (m_oControlList["m_otxti_SubAddress"] as TextBox).Visible = true;

            // The pick button stays visible while the address, sub-address, group, net node and SI
            // type fields above are all read-only.
            m_obtn_PickOne.Visible = true;
            m_obtn_Validate.Visible = false;

            m_ocmbPossibleAddressCombo.Visible = false;
            m_ocmbSpecialOperator.Visible = false;
            m_ochkSpecialOperator.Visible = false;
        }

        // Method create the UI of CONDITION_COUNTER 
        private void SetDialogForConditionCounter()
        {
            (m_oControlList["m_ogrp_IsinState"] as Control).Visible = false;

            (m_oControlList["m_ogrp_CounterSetting"] as Control).Enabled = true;
            (m_oControlList["m_ogrp_CounterSetting"] as Control).Visible = true;

            //To adjust the location of groupbox m_ogrp_SubjectDefinition
            Control oControl = m_oControlList["m_ogrp_CounterSetting"] as Control;
            // Moves the counter-setting group so its top edge sits directly under the
            // subject-definition group, keeping its X, width and height. Example: a subject group
            // at Y 40 with height 120 puts the counter group at Y 160.
            oControl.SetBounds(oControl.Location.X,
                                (m_oControlList["m_ogrp_SubjectDefinition"] as Control).Location.Y + (m_oControlList["m_ogrp_SubjectDefinition"] as Control).Size.Height,
                                oControl.Width, oControl.Height);

            // Anchoring to top, left and right keeps the moved group at its new vertical offset
            // and stretches it with the dialog's width.
            oControl.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;

            (m_oControlList["m_ogrp_Command"] as GroupBox).Visible = false;
            (m_oControlList["m_ogrp_SubjectDefinition"] as Control).Visible = true;

            (m_oControlList["m_olbl_SubjectType"] as Control).Visible = true;
            (m_oControlList["m_ocmb_SubjectType"] as Control).Visible = true;
            (m_oControlList["m_ocmb_SubjectType"] as ComboBox).Enabled = false;

            (m_oControlList["m_otxti_Number"] as Control).Visible = true;
            // The subject type combo is shown but disabled above, so in counter mode only the
            // number and the system-counters choice are editable.
            m_ochk_SystemCounters.Visible = true;
            (m_oControlList["m_obtn_Validate"] as Control).Visible = true;

            (m_oControlList["m_otxti_Address"] as TextBox).Visible = false;
            (m_oControlList["m_otxti_SubAddress"] as TextBox).Visible = false;

            (m_oControlList["m_otxti_Group"] as Control).Visible = false;
            (m_oControlList["m_otxti_NetNode"] as Control).Visible = false;
            (m_oControlList["m_otxti_SiType"] as Control).Visible = false;

            (m_oControlList["m_otxti_SubNumber"] as Control).Visible = false;
            (m_oControlList["m_otxti_Number"] as TextBox).ReadOnly = false;
            (m_oControlList["m_olbl_Number"] as Label).Visible = true;
            (m_oControlList["m_olbl_SubNumber"] as Label).Visible = false;
            (m_oControlList["m_olbl_rrGlobalId"] as Control).Visible = false;

            // Starts a counter condition with system counters cleared, so unless the user checks
            // it, cmdOK_Click validates the typed number as is instead of mapping it through
            // GetSiType.
            m_ochk_SystemCounters.Checked = false;

            m_ocmbPossibleAddressCombo.Visible = false;
            // Counter mode offers both picking and validating the number, whereas the remote
            // layout hides the validate button.
            m_obtn_PickOne.Visible = true;
            m_obtn_Validate.Visible = true;

            m_ocmbSpecialOperator.Visible = false;
            m_ochkSpecialOperator.Visible = false;
        }

        //In FlowChart, It's checked that all fields of Condition (Steady,Delayed and ActivateFor ) are validated
        private bool AreValidated()
        {
            // Becomes true as soon as any check fails; only then are the collected messages shown
            // and false returned.
            bool bResult = false;
            ArrayList alInvalidFields = new ArrayList();

            // The two resource texts are added first so they head the message above the individual
            // field failures; they appear only when at least one check fails.
            alInvalidFields.Add(m_oEnv.GetResource(90073));
            alInvalidFields.Add(m_oEnv.GetResource(90074));

            if (!bResult)
            {
                // The elapse time is checked only when the dialog is building a CONDITION_ELAPSE
                // node.
                if (m_bCreateConditionElapse)
                {
                    int iElapseTime = 0;
                    TextBox oNumeric_Steady_Delayed = (TextBox)m_oControlList["m_otxti_Steady_Delayed"];
                    TextBox oNumeric_ActivateFor = (TextBox)m_oControlList["m_otxti_ActivateFor"];

                    // Whichever time box is enabled supplies the value, the steady/delayed box
                    // taking precedence; if neither is enabled the time stays 0 and fails the
                    // range check below.
                    if (oNumeric_Steady_Delayed.Enabled == true)
                    {
                        iElapseTime = CBasicHelperClass.ConvertToInt(oNumeric_Steady_Delayed.Text);
                    }
                    else if (oNumeric_ActivateFor.Enabled == true)
                    {
                        iElapseTime = CBasicHelperClass.ConvertToInt(oNumeric_ActivateFor.Text);
                    }
                    //Validating TimeOut
                    if (iElapseTime < 1 || iElapseTime > m_iELAPSE_TIME_MAX)
                    {
                        // The accepted range is 1 to m_iELAPSE_TIME_MAX inclusive. Example with a
                        // maximum of 100: 0 and 101 fail, while 1 and 100 pass.
                        bResult = true;
                        // The message carries the upper bound so the user can see the allowed
                        // maximum.
                        alInvalidFields.Add(m_oEnv.GetResource(84623) + " " + (m_iELAPSE_TIME_MAX).ToString());
                    }
                }

                // Number and sub-number limits are applied only when the node being edited is not
                // a remote compound state.
                if (!m_bIsRemoteCompoundState)
                {
                    // Only an enabled box is checked, and only values above SI_NUMBER_MAX are
                    // rejected here; the lower end is not tested in this method.
                    if ((m_oControlList["m_otxti_Number"] as TextBox).Enabled)
                    {
                        if (CBasicHelperClass.ConvertToInt((m_oControlList["m_otxti_Number"] as TextBox).Text) > SI_NUMBER_MAX)
                        {
                            // The label's current text names the field, giving a line of the form
                            // label, then " ->", then the limit text and the maximum.
                            string strFieldName = (m_oControlList["m_olbl_Number"] as Label).Text;
                            alInvalidFields.Add(strFieldName + " ->" + m_oEnv.GetResource(90072) + " " + (SI_NUMBER_MAX).ToString());
                            bResult = true;
                        }
                    }

                    // Same check for the sub-number, against SUB_NUMBER_MAX and named by the
                    // sub-number label.
                    if ((m_oControlList["m_otxti_SubNumber"] as TextBox).Enabled)
                    {
                        if (CBasicHelperClass.ConvertToInt((m_oControlList["m_otxti_SubNumber"] as TextBox).Text) > SUB_NUMBER_MAX)
                        {
                            string strFieldName = (m_oControlList["m_olbl_SubNumber"] as Label).Text;
                            alInvalidFields.Add(strFieldName + " ->" + m_oEnv.GetResource(90072) + " " + (SUB_NUMBER_MAX).ToString());
                            bResult = true;
                        }
                    }
                }
            }

            // Any failure produces one error box listing every collected message.
            if (bResult)
            {
                string strDisplay = "";
                // Messages are joined with newlines and the trailing one is trimmed; for example,
                // the two headers plus one limit failure give three lines.
                foreach (string field in alInvalidFields)
                {
                    strDisplay = strDisplay + field + "\n";
                }

                strDisplay = strDisplay.Trim();
                CMessageBox.Show(strDisplay, m_oEnv.m_sGeneralCaption,
                                    MessageBoxButtons.OK, MessageBoxIcon.Error);

                // On false, cmdOK_Click returns before any node is deleted or replaced.
                return false;
            }

            return true;

        }

        /// <summary>
        /// on click of OK button
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected override void cmdOK_Click(object sender, EventArgs e)
        {
            // The deletion and addition helpers are fetched once here and used below to replace
            // the edited node.
            CDeletion oDeletion = DeletionObject;
            CAddition oAddition = AdditionObject;

            // Repainting is suspended only if the flag says no suspension is active; flipping both
            // flags makes the matching EndUpdate run once, either on the validation-failure path
            // or at the end.
            if (m_oEnv.CallBeginUpdate == true)
            {
                MainTreeView.BeginUpdate();
                m_oEnv.CallBeginUpdate = false;
                m_oEnv.CallEndUpdate = true;
            }

            if (m_bIsRemoteCompoundState == false)
            {
                // The number box's leave handler is run directly so that its handling of the typed
                // number takes effect before the text is read below.
                m_otxt_Number_Leave(m_otxt_Number, null);
            }

            CGenericFrmPanelView oGenericFrmPanelView = (CGenericFrmPanelView)m_oEnv.GetObject(CEnvironmentClassKeys.PanelViewKey);

            string strErrorMsg = "";

            // This text, possibly replaced below by its SI type for system counters, is what the
            // address validator checks.
            string strPrevNumber = m_otxt_Number.Text;

            string strActionBeforeUpdate;
            string strDirectionBeforeUpdate = string.Empty;
            // The action and direction are read before the node is replaced so that
            // UpdateActivationsInCurrentBlock can find other activations still using the old
            // values.
            IConfigurationNode oActivationNode = GetActivationNode(m_oTreeNode.m_oParent);

            strActionBeforeUpdate = m_oHelperClass.GetSaveValue(GetPropertyNameAction(oActivationNode), oActivationNode);

            // Direction stays empty when the activation node has no such property.
            if (oActivationNode.GetPropertyNames().Contains(CommonlyUsedResources.Direction))
            {
                strDirectionBeforeUpdate = m_oHelperClass.GetSaveValue(CommonlyUsedResources.Direction, oActivationNode);
            }

            // For a counter trigger using system counters, the number text is mapped to an SI type
            // through the enum list before validation.
            if (m_sSiType == "COUNTER" && m_sSelectedNode == "TRIGGER_COUNTER" && m_ochk_SystemCounters.Checked == true)
            {
                strPrevNumber = m_oEnumList.GetSiType(strPrevNumber);
            }
            // Switch type is set when looking up FAT_LEDORBUTTON from the current tree node
            // returns a node; it skips both the address validation and AreValidated.
            bool isSwitchType = false;

            // if si type is fat ledorbutton then don't validate.
            if (
                CExtendedHelperClass.SetSelectedTreeNode(
                    m_oEnv.m_oCurrentTreeNode, "FAT_LEDORBUTTON", true) != null)
            {
                isSwitchType = true;
            }
            // Address validation runs only outside remote compound state and switch type; the
            // validator writes its message into strErrorMsg through the ref argument.
            if (!m_bIsRemoteCompoundState && !isSwitchType &&
                !m_oSiTypeAddressValidator.ValidateAddressesAgainstElementType(m_sSiType, strPrevNumber,
                    m_otxt_SubNumber.Text, ref strErrorMsg, (m_oControlList["m_olbl_Number"] as Label).Text,
                    m_sSelectedNode, m_oTreeNode))
            {
                CMessageBox.Show(strErrorMsg, m_oEnv.m_sGeneralCaption,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);

                return;
            }

            // On a failed field check, the repaint suspension begun above is lifted and the flags
            // are reset, so the next OK press can begin it again.
            if (!isSwitchType && !AreValidated())
            {
                if (m_oEnv.CallEndUpdate == true)
                {
                    MainTreeView.EndUpdate();
                    m_oEnv.CallBeginUpdate = true;
                    m_oEnv.CallEndUpdate = false;
                }

                return;
            }

            /*
             *  Get information about the base work node (WORK_NODE | T2_WORK_NODE | COMPOUND_STATE):
             *  - index in parent node collection
             *  - the work node type
             */
            int iIndex = m_oTreeNode.m_iIndex;
            // AddNodes appends the nodes it creates to this list; element 0 is taken as the new
            // node.
            ArrayList alRetVal = new ArrayList();
            IConfigurationNode oParentNode = m_oTreeNode.m_oParent;
            /* DELETION BEGIN: Remove non visible sub nodes which are not specified in GDF. */
            // Some nodes like CONDITION_ELAPSE with not visible sub nodes will cause problems
            // If sub node of CONDITION_ELAPSE is specified in GDF, skip the check
            if (m_oTreeNode.GetNodeName() == "CONDITION_ELAPSE" &&
                oParentNode.m_oNonVisibleSubNodes != null &&
                oParentNode.m_oNonVisibleSubNodes.Count > 0)
            {
                // After each removal, j steps back and the bound i is refreshed, so the item that
                // shifted into slot j is not skipped. Example: with three nodes where the first
                // has no action property, the first is removed, j returns to 0 and i becomes 2.
                for (int i = oParentNode.m_oNonVisibleSubNodes.Count, j = 0; j < i; j++)
                {
                    IConfigurationNode currentNode = oParentNode.m_oNonVisibleSubNodes[j];

                    // Only non-visible sub nodes for which GetPropertyNameAction returns null are
                    // removed and disposed; the rest stay.
                    if (GetPropertyNameAction(currentNode) == null)
                    {
                        oParentNode.m_oNonVisibleSubNodes.Remove(currentNode);
                        currentNode.Dispose();
                        --j;
                        i = oParentNode.m_oNonVisibleSubNodes.Count;
                    }
                }
            }
            /* DELETION END: Remove non visible sub nodes which are not specified in GDF. */

            if (m_bIsRemoteCompoundState_Before &&
                m_oSelectedTreeNode_Before != null)
            {
                (m_oSelectedTreeNode_Before as CImportedSi).RemoveUsedTrigger(m_oTreeNode);
            }

            // The edited node and its tree node are deleted outright; iIndex and oParentNode were
            // captured above so the replacement lands in the same slot of the same parent.
            oDeletion.ForcedDeleteNode(m_oTreeNode, m_oTreeNode.LinkedTreeNode);

            IConfigurationNode oNewConfigurationNode = null;

            if (m_bCreateConditionElapse == true)
            {
                // A fresh CONDITION_ELAPSE node from the default table is inserted at the old
                // index, becomes m_oTreeNode and is selected in the panel tree before its
                // properties are written.
                IDefaultConfigurationNode oDefault = m_oEnv.m_oDefaultNodesTable["CONDITION_ELAPSE"];
                oAddition.AddNodes(oParentNode, oParentNode.LinkedTreeNode, oDefault, 1, true, iIndex, false, alRetVal);
                oNewConfigurationNode = (IConfigurationNode)alRetVal[0];
                m_oTreeNode = oNewConfigurationNode;
                m_oEnv.AttachObject(CEnvironmentClassKeys.ReplacedWithCTreeNode, oNewConfigurationNode);
                (oGenericFrmPanelView.PanelTreeView as TreeView).SelectedNode = oNewConfigurationNode.LinkedTreeNode;
                OnOK_UpdateElapseNode(m_oTreeNode);
                // The elapse node and its children are fully built before the base OK handling
                // runs.
                base.cmdOK_Click(sender, e);
            }
            else
            {
                IDefaultConfigurationNode oDefaultWorkNode = null;
                // Remote selections have no default node of their own: CONDITION_REMOTE is built
                // from CONDITION_STATE and TRIGGER_REMOTE from TRIGGER_STATE, while any other
                // selection is looked up under its own name.
                if (m_sSelectedNode == "CONDITION_REMOTE")
                {
                    oDefaultWorkNode = m_oEnv.m_oDefaultNodesTable["CONDITION_STATE"];
                }
                else if (m_sSelectedNode == "TRIGGER_REMOTE")
                {
                    oDefaultWorkNode = m_oEnv.m_oDefaultNodesTable["TRIGGER_STATE"];
                }
                else
                {
                    oDefaultWorkNode = m_oEnv.m_oDefaultNodesTable[m_sSelectedNode];
                }

                // The default node's property named by resource 64617 is saved, set to the ST_YES
                // display value only for the AddNodes call, and restored afterwards, so the shared
                // default node is unchanged for later additions.
                string strTemp = oDefaultWorkNode.m_oProperties[oDefaultWorkNode.m_oPropertyNames.IndexOf(m_oEnv.GetResource(64617))].ToString();

                oDefaultWorkNode.m_oProperties[oDefaultWorkNode.m_oPropertyNames.IndexOf(m_oEnv.GetResource(64617))] = m_oEnumList.GetDisplayValue("ST_YES");

                oAddition.AddNodes(oParentNode, oParentNode.LinkedTreeNode, oDefaultWorkNode, 1, true, iIndex, false, alRetVal);

                oDefaultWorkNode.m_oProperties[oDefaultWorkNode.m_oPropertyNames.IndexOf(m_oEnv.GetResource(64617))] = strTemp;

                oNewConfigurationNode = (IConfigurationNode)alRetVal[0];
                m_oTreeNode = oNewConfigurationNode;
                m_oEnv.AttachObject(CEnvironmentClassKeys.ReplacedWithCTreeNode, oNewConfigurationNode);
                (oGenericFrmPanelView.PanelTreeView as TreeView).SelectedNode = oNewConfigurationNode.LinkedTreeNode;
                // The work node's properties are filled from the dialog before the base OK
                // handling runs.
                OnOK_UpdateWorkNode(m_oTreeNode);
                base.cmdOK_Click(sender, e);
            }

            // Activation updates run only when activation is enabled; if UpdateActivationNode
            // fails, the method returns before the config-changed flag is set and before all later
            // steps.
            if (m_bActivationEnabled)
            {
                if (!UpdateActivationNode())
                {
                    return;
                }

                m_oEnv.m_bConfigFileChanged = true;
            }

            // Update all dependencies for the new node
            (((DependencyManager.GetDependencyObject(m_oTreeNode)) as CAllConditionsDependency) as
                CNodeDependency).UpdateDisplayNameOfNode(
                m_oTreeNode,
                m_oTreeNode.LinkedTreeNode);

            // Registers the new node as a used trigger of the selected remote compound state,
            // skipping it when already listed so no duplicate forms; a selected node that is not a
            // CImportedSi is ignored.
            if (m_bIsRemoteCompoundState &&
                m_oSelectedTreeNode != null)
            {
                CImportedSi oRemoteCompoundState = (m_oSelectedTreeNode as CImportedSi);
                if (oRemoteCompoundState != null)
                {
                    if (!oRemoteCompoundState.IsAlreadyAdded(m_oTreeNode))
                    {
                        oRemoteCompoundState.AddUsedTrigger(m_oTreeNode);
                    }
                }
            }

            /*
             *  update other Activations of this block which have the same type
             *  and address as before[1]: If the number of the SI has been changed, the
             *  references within the Activations have to be changed as well.
             */
            UpdateActivationsInCurrentBlock(strActionBeforeUpdate,
                                            strDirectionBeforeUpdate);

            // On panels 2.1 and above, a hidden volume group forces the activation's property
            // named by resource 20025 to "0".
            if (m_oEnv.IsPanel_2_1_And_Above && (!m_ogrp_Volume.Visible))
            {
                m_oActivationNode.SetPropertyValue(m_oEnv.GetResource(20025), "0");
            }

            // Adding logic to correct neutral action for NAC Fulleon Standalone Vsounder
            if (m_oEnv.IsPanel_2_8_And_Above)
            {
                // On panels 2.8 and above, for nodes the NAC-group helper check accepts, the
                // chosen action is translated through a customization table, but only when one
                // exists for this panel's type.
                if (CMagicPanelSpecificHelperClass.IsNodeNacGroupRelatedWithFulleonStandaloneVSounder(m_oTreeNode))
                {
                    // The panel type is read from the PANEL node found from this tree node and is
                    // used as the key into FNM420V_EnumList.
                    string nodeType = CExtendedHelperClass.SetSelectedTreeNode(m_oTreeNode, "PANEL", true).GetPropertyValue(m_oEnv.GetResource(70053));
                    //if customization present
                    if (m_oEnv.FNM420V_EnumList.ContainsKey(nodeType))
                    {
                        string newAction = ((m_ocmb_Action.SelectedItem).ToString());
                        newAction = m_oEnumTranslator.TranslateEnums(newAction, m_oEnv.FNM420V_EnumList[nodeType], false);
                        m_oTreeNode.SetPropertyValue(m_oEnv.GetResource(61154),
                                                              newAction);
                    }
                }
            }


            //ADDED TO SAVE PROPERTY OF LED COLOR

            if (m_oEnv.IsPanel_2_13_And_Above)
            {
                // On panels 2.13 and above, a STATUS_ACTION activation stores the selected color
                // item's value, translated through the resource-91322 enum set, in its
                // resource-91459 property; no selection leaves it unchanged.
                if (m_ocmb_color != null && m_oActivationNode != null)
                {
                    if (m_oActivationNode.GetNodeName() == "STATUS_ACTION" && m_ocmb_color.SelectedItem != null)
                    {
                        string oStringColor = Convert.ToString(((ImageComboBoxItem)m_ocmb_color.SelectedItem).Value);
                        oStringColor = m_oEnumTranslator.TranslateEnums(oStringColor, m_oEnv.GetResource(91322), false);
                        m_oActivationNode.SetPropertyValue(m_oEnv.GetResource(91459), oStringColor);
                    }
                }
            }


            // Ends the repaint suspension only if this call started it, and restores the flags for
            // the next begin.
            if (m_oEnv.CallEndUpdate == true)
            {
                MainTreeView.EndUpdate();
                m_oEnv.CallBeginUpdate = true;
                m_oEnv.CallEndUpdate = false;
            }

            // If the dialog is opend from a UX Type, call appropriate methods.
            if (m_oEnv.IsUXTypeDialog)
            {
                ((CGenericNodeControl)m_oEnv.GetObject(CEnvironmentClassKeys.NodeControl)).UpdateEndProperties(m_oDialogResult, m_oTreeNode);
            }

            // Reusable Dialog node's are disposed only when the associated node is deleted. Hence, WorkNode will carry on to the next
            // action if its not disposed.
            SetWorkNode(true);
        }
       
        /// <summary>
        /// updates all other activations in the block with same siType and number
        /// </summary>
        /// <param name="sPreviousAction"></param>
        /// <param name="sPreviousDirection"></param>
        private void UpdateActivationsInCurrentBlock(string sPreviousAction,
                                                     string sPreviousDirection)
        {
            // The activation is looked up from the replacement node's parent, which is the parent
            // of the original node.
            IConfigurationNode oActivationNode = GetActivationNode(m_oTreeNode.m_oParent);

            // A new common activation dialog object is created only to run its block-wide update
            // with the old action and direction.
            CActivationAdministrationCommonDailog dialog = new CActivationAdministrationCommonDailog(m_oEnv);

            dialog.UpdateActivationsInCurrentBlock(sPreviousAction,
                 sPreviousDirection,
                 oActivationNode, false);
        }

        /// <summary>
        /// Finds the rule's ACTIVATION_TYPE node and, only when that lookup yields null, falls back
        /// to ADMINISTRATION_TYPE; if both yield null the method returns null.
        /// </summary>
        private IConfigurationNode GetActivationNode(IConfigurationNode oRuleNode)
        {
            IConfigurationNode oActivationNode =
                    ((CExtendedHelperClass)m_oHelperClass).SetSelectedPPTypeNode(oRuleNode,
                                                         "ACTIVATION_TYPE", false, true);
            if (oActivationNode == null)
            {
                oActivationNode = ((CExtendedHelperClass)m_oHelperClass).SetSelectedPPTypeNode(oRuleNode,
                                                         "ADMINISTRATION_TYPE", false, true);

            }

            return oActivationNode;
        }

        /// <summary>
        /// Writes the elapse time and compare mode onto the new CONDITION_ELAPSE node, then builds
        /// its inner trigger and sibling condition according to the selected work node, the mode
        /// and the SI type.
        /// </summary>
        private void OnOK_UpdateElapseNode(IConfigurationNode oConditionElapseNode)
        {
            string sTimeValue = "";
            string sCompareValue = "";

            if (m_orad_Steady_Delay.Checked == true)
            {
                // Steady/delayed stores the time, reformatted from its integer value, with a
                // greater-than compare; activate-for below uses less-than-or-equal. If neither
                // radio button is checked, both values are written empty.
                sTimeValue = (CBasicHelperClass.ConvertToInt((m_oControlList["m_otxti_Steady_Delayed"] as TextBox).Text)).ToString();
                sCompareValue = DefaultPropertyCompareConditions.GT;

            }
            else if (m_orad_ActivateFor.Checked == true)
            {
                sTimeValue = (CBasicHelperClass.ConvertToInt((m_oControlList["m_otxti_ActivateFor"] as TextBox).Text)).ToString();
                sCompareValue = DefaultPropertyCompareConditions.LT_EQ;
            }

            oConditionElapseNode.SetPropertyValue(m_oEnv.GetResource(64614), sTimeValue);
            oConditionElapseNode.SetPropertyValue(m_oEnv.GetResource(64615), sCompareValue);
            // Intialise restart property if checkbox is checked
            if ((m_oControlList["m_ochk_Restart"] as CheckBox).Checked == true)
            {
                // Restart is written only when the box is checked; otherwise the new node keeps
                // whatever value it was created with.
                oConditionElapseNode.SetPropertyValue(m_oEnv.GetResource(64616), m_sYes);
            }

            /*
            * This is the main part of this method,
            * It will create the specific node depending 
            * upon selected Work Node.
            */
            if (m_sSelectedNode == "CONDITION_STATE" || m_sSelectedNode == "CONDITION_REMOTE")
            {
                // State and remote conditions choose a helper by mode, and MP_SI_USER types get
                // the operator variants.
                if (m_orad_Steady_Delay.Checked == true)
                {
                    if (m_sSiType != "MP_SI_USER")
                    {
                        UpdateFor_State_SteadyDelayed(oConditionElapseNode);
                    }
                    else
                    {
                        UpdateFor_State_SteadyDelayed_Operator(oConditionElapseNode);
                    }
                }
                else
                {
                    if (m_sSiType != "MP_SI_USER")
                    {
                        UpdateFor_State_ActivateFor(oConditionElapseNode);
                    }
                    else
                    {
                        UpdateFor_State_ActivateFor_Operator(oConditionElapseNode);
                    }
                }
            }
            else if (m_sSelectedNode == "CONDITION_COUNTER")
            {
                // Counter conditions choose a helper only by mode; the SI type does not matter
                // here.
                if (m_orad_Steady_Delay.Checked == true)
                {
                    UpdateFor_Counter_SteadyDelayed(oConditionElapseNode);
                }
                else
                {
                    UpdateFor_Counter_ActivateFor(oConditionElapseNode);
                }
            }
        }

        
        ///evaluate both CONDITION_ELAPSE nodes, which must be updated on OK click
        ///@returns works node (CONDITION_STATE|TRIGGER_STATE)
        private IConfigurationNode UpdateFor_State_SteadyDelayed(IConfigurationNode oConditionElapseNode)
        {
            IConfigurationNode oWorkNode = null;
            int iIndex = 0;
            ArrayList alRetVal = new ArrayList();

            IDefaultConfigurationNode oDefaultTriggerStateNode
                = m_oEnv.m_oDefaultNodesTable["TRIGGER_STATE"];
            IDefaultConfigurationNode oDefaultConditionStateNode
                = m_oEnv.m_oDefaultNodesTable["CONDITION_STATE"];
            // The addition helper is fetched from the environment rather than passed in from
            // cmdOK_Click.
            CAddition oAddition = (CAddition)m_oEnv.GetObject(CEnvironmentClassKeys.AdditionObject);

            //create all sub nodes
            oConditionElapseNode.CreateSubNodeLists();

            // The shared default's Visible flag is turned off only for this AddNodes call and
            // restored right after, so later additions from the same default are unaffected.
            bool isTriggerVisible = oDefaultTriggerStateNode.Visible;
            oDefaultTriggerStateNode.Visible = false;
            // The TRIGGER_STATE is inserted inside the elapse node at index 0.
            oAddition.AddNodes(oConditionElapseNode,
                                oConditionElapseNode.LinkedTreeNode,
                                oDefaultTriggerStateNode,
                                1,
                                true,
                                iIndex,
                                false,
                                alRetVal);
            IConfigurationNode oTriggerState = (IConfigurationNode)alRetVal[0];
            // Clearing the list makes the next AddNodes result land at element 0 again.
            alRetVal.Clear();
            oDefaultTriggerStateNode.Visible = isTriggerVisible;

            isTriggerVisible = oDefaultConditionStateNode.Visible;
            oDefaultConditionStateNode.Visible = false;
            // The CONDITION_STATE is added to the elapse node's parent at the elapse node's own
            // index, with the fifth argument false, unlike the trigger call.
            iIndex = oConditionElapseNode.m_iIndex;
            oAddition.AddNodes(oConditionElapseNode.m_oParent,
                                oConditionElapseNode.m_oParent.LinkedTreeNode,
                                oDefaultConditionStateNode,
                                1,
                                false,      
                                iIndex,
                                false,
                                alRetVal);
            oWorkNode = (IConfigurationNode)alRetVal[0];
            oDefaultConditionStateNode.Visible = isTriggerVisible;

            // Both new nodes are filled through OnOK_UpdateWorkNode, trigger first and then
            // condition.
            OnOK_UpdateWorkNode(oTriggerState);
            OnOK_UpdateWorkNode(oWorkNode);

            return oWorkNode;
        }

        ///evaluate both CONDITIN_ELAPSE nodes, which must be updated on OK click
        private void UpdateFor_State_SteadyDelayed_Operator(IConfigurationNode oConditionElapseNode)
        {
            int iIndex = 0;
            ArrayList alRetVal = new ArrayList();

            // Follows the same steps as UpdateFor_State_SteadyDelayed, except that the inner
            // trigger comes from TRIGGER_USER.
            IDefaultConfigurationNode oDefaultTriggerNode = m_oEnv.m_oDefaultNodesTable["TRIGGER_USER"];
            IDefaultConfigurationNode oDefaultConditionNode = m_oEnv.m_oDefaultNodesTable["CONDITION_STATE"];
            CAddition oAddition = (CAddition)m_oEnv.GetObject(CEnvironmentClassKeys.AdditionObject);

            //create all sub nodes
            oConditionElapseNode.CreateSubNodeLists();

            bool isTriggerVisible = oDefaultTriggerNode.Visible;
            oDefaultTriggerNode.Visible = false;
            
            oAddition.AddNodes(oConditionElapseNode,
                               oConditionElapseNode.LinkedTreeNode,
                               oDefaultTriggerNode,
                               1,
                               true,
                               iIndex,
                               false,
                               alRetVal);
            
            IConfigurationNode oTriggerState = (IConfigurationNode)alRetVal[0];
            alRetVal.Clear();
            oDefaultTriggerNode.Visible = isTriggerVisible;
            
            isTriggerVisible = oDefaultConditionNode.Visible;
            oDefaultConditionNode.Visible = false;
            // The condition is placed at the elapse node's current index within the parent,
            // matching the state variant.
            iIndex = oConditionElapseNode.m_iIndex;
            
            oAddition.AddNodes(oConditionElapseNode.m_oParent,
                               oConditionElapseNode.m_oParent.LinkedTreeNode,
                               oDefaultConditionNode,
                               1,
                               false,
                               iIndex,
                               false,
                               alRetVal);
            
            IConfigurationNode oWorkNode = (IConfigurationNode)alRetVal[0];
            oDefaultConditionNode.Visible = isTriggerVisible;

            OnOK_UpdateWorkNode(oTriggerState);
            OnOK_UpdateWorkNode(oWorkNode);

            // For a remote compound state, the value read from the condition node's resource-64607
            // property is copied into the user trigger's resource-64564 property after both nodes
            // are filled.
            if (m_bIsRemoteCompoundState && oTriggerState.GetNodeName() == "TRIGGER_USER")
            {
                string sSpecialCondition = oWorkNode.GetPropertyValue(m_oEnv.GetResource(64607)); ;
                oTriggerState.SetPropertyValue(m_oEnv.GetResource(64564), sSpecialCondition);
               

            }

        }

    }
}
