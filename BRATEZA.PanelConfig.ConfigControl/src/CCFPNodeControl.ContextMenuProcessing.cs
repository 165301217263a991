/*
 * Routes a context-menu choice on the panel configuration tree to the matching operation, and
 * returns true unless a branch reports otherwise. When the sender is a UTIL.CExtendedMenuItem, the
 * node in its Tag and its Modifier pick the branch first, and several node kinds are handled and
 * returned from early. Every other case compares Selection against resource strings from
 * m_oEnv.GetResource and falls back to base.ProcessContextMenu. The branches share state kept in
 * m_oEnv: chiefly m_oCurrentTreeNode, the communication object and m_bConfigFileChanged. Branches
 * that do not return early then notify the context-menu observers, refresh the enclosing LSN
 * module's current consumption and display name, and remove the DoNotExecuteComAdrDependency
 * object.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Collections;
using System.Collections.Generic;

namespace BRATEZA.PanelConfig.ConfigControl
{
    public partial class CCFPNodeControl : CNodeControl
    {
        /// <summary>
        /// Handle the Context Menu Operations
        /// </summary>
        public override bool ProcessContextMenu(string Selection, object sender)
        {
        // Default result. Only the final fallback else replaces it, with the base class result.
        // Branches that need another value return directly instead: false when the count dialog is
        // cancelled or the documentation file is missing, true elsewhere. Because those branches
        // return at once, they also skip the observer call and the LSN update at the end of the
        // method.
        bool ProcessContextMenuRet = true;
            List<Common.IConfigurationNode> oShifterCandidates = new List<Common.IConfigurationNode>();
            ArrayList oAllreadyMarkedShifter = new ArrayList();
            // Shared helper instance. It is used here to find the LSN module that encloses the
            // current node, and again by the end-of-quantity branch to find the module and the
            // sensor that is currently marked last.
            MagicPanelDependency.CMagicPanelSpecificHelperClass oMagicPanelHelper = MagicPanelDependency.CMagicPanelSpecificHelperClass.Instance;
            // The progress window is created for every call, but it is shown only by the two
            // branches that export or import replicated SIs. Those branches set bRunProgressBar
            // after calling Show, so increments and Close happen only once the window is on
            // screen.
            Common.CProgressBar oExportImportProgress = new Common.CProgressBar(m_oEnv);
            bool bRunProgressBar = false;
            // Step for each processed item. The bar's Maximum equals the item count, so n items
            // advance it from 0 to n. For example, three exported SIs move it 0 → 1 → 2 → 3.
            const short iProgressCalc = 1;
            // Property name read from the resources. The branch without a menu item uses it to
            // read the current node's SI type save value, which decides the NAC and point limit
            // checks.
            string sSiModifier = m_oEnv.GetResource(20010);
            Common.IConfigurationNode oLSNAddNode = null;

            // The enclosing LSNMODULES node is looked up before any branch runs. The
            // current-consumption update at the end therefore works on the module that was current
            // when the menu opened, even though the serial interface branch can overwrite
            // m_oEnv.m_oCurrentTreeNode on the way.
            oLSNAddNode = oMagicPanelHelper.SetSelectedPPTypeNode(m_oEnv.m_oCurrentTreeNode, "LSNMODULES", true);

            //in this case oLSNAddNode will have been set to the currenttreenode by default. however we want this variable to contain null at all times we do not find a LSN Node when this function is completed, hence set  back to null;
            if (oLSNAddNode == m_oEnv.m_oCurrentTreeNode)
                oLSNAddNode = null;

            // The List of Panel sensors
            oShifterCandidates.Clear();
            oAllreadyMarkedShifter.Clear();
            // Set from the menu item's Tag below. It stays null when the sender is not an extended
            // menu item or has no Tag. The LoadFrom and LoadFromDefault branches check for null
            // before they cast it to a network.
            Common.IConfigurationNode oConnectedNode = null;

            //save node which may be needed for adding I/O and special points node afterwards                       
            if (sender is UTIL.CExtendedMenuItem)
            {
                // Inside this branch the dispatch is driven by the item's Modifier and Tag.
                // Selection is still used as the new property value in the shared property block
                // and by the resource-string comparisons in the Modifier chain.
                UTIL.CExtendedMenuItem oMenuItem = (UTIL.CExtendedMenuItem)sender;

                // Without a Tag the whole node-based dispatch is skipped, and only the Modifier
                // chain that starts at ReplaceWith is evaluated.
                if (oMenuItem.Tag != null)
                {
                    // All node-based handling sits in one try. Suppose the Tag is not a
                    // configuration node: the as-cast yields null and the first GetNodeName call
                    // throws. The catch below swallows that exception, and control continues into
                    // the Modifier chain with oConnectedNode set to null.
                    try
                    {
                        oConnectedNode = oMenuItem.Tag as Common.IConfigurationNode;
                        // Node names are compared as exact, case-sensitive strings. Areas_Admin
                        // and Zones_Admin are written in mixed case, unlike the other names, so
                        // any change must keep that spelling.
                        if (oConnectedNode.GetNodeName() == "PANEL")
                        {
                            // The panel, counter-admin and nodes menus have dedicated handlers.
                            // Returning here also skips TriggerContextMenuObservers and the LSN
                            // consumption update at the end of the method.
                            ProcessContextMenuForPanel(oMenuItem);
                            return ProcessContextMenuRet;
                        }
                        else if (oConnectedNode.GetNodeName() == "COUNTER_ADMIN")
                        {
                            ProcessContextMenuForCounterAdmin(oMenuItem);
                            return ProcessContextMenuRet;
                        }
                        else if (oConnectedNode.GetNodeName() == "NODES")
                        {
                            ProcessContextMenuForNodes(oMenuItem);
                            return ProcessContextMenuRet;
                        }
                        else if (oConnectedNode.GetNodeName() == "NETWORK")
                        {
                            // On a network node only the SensimFile modifier is handled here. Any
                            // other modifier ends this else-if chain and reaches the shared
                            // property block below.
                            if (oMenuItem.Modifier == SensimFile)
                            {
                                try
                                {
                                    // Unsaved edits are saved before the sensim dialog opens.
                                    // NoNeedToShowConfirmation is attached to the environment only
                                    // around the save call and removed right after, so saves made
                                    // later behave as before. The changed flag is then cleared.
                                    if (m_oEnv.m_bConfigFileChanged)
                                    {
                                        m_oEnv.AttachObject(Common.CEnvironmentClassKeys.NoNeedToShowConfirmation, Common.CEnvironmentClassKeys.NoNeedToShowConfirmation);
                                        ProcessPanelViewButtonPress(Common.ButtonTags.Save);
                                        m_oEnv.RemoveObject(Common.CEnvironmentClassKeys.NoNeedToShowConfirmation);
                                        m_oEnv.m_bConfigFileChanged = false;
                                    }
                                    MagicPanelDataObjects.CTreeNodeNetwork oTmpNetwork = (MagicPanelDataObjects.CTreeNodeNetwork)oConnectedNode;
                                    List<Common.IConfigurationNode> pNodes = new List<Common.IConfigurationNode>();
                                    // Collects the LSNMODULES nodes found under the network's
                                    // panel node into pNodes. The dialog receives that list
                                    // together with the network node.
                                    Common.CBasicHelperClass.GetAllOfSpecificType(pNodes, oTmpNetwork.PanelNode, "LSNMODULES", false);

                                    //start the form to create sensim file
                                    CCreateSensimFile oSensimDlg = new CCreateSensimFile(m_oEnv, pNodes, oTmpNetwork);
                                    // The dialog is modal, so the menu call waits until it closes.
                                    // Exceptions from the save, the network cast or the dialog are
                                    // caught and discarded, and the method still returns true.
                                    oSensimDlg.ShowDialog();
                                }
                                catch
                                {
                                }
                                return ProcessContextMenuRet;
                            }
                        }
                        else if (oConnectedNode.GetNodeName() == "VAS_INTERFACE")
                        {
                            // Both VAS interface modifiers build the same dialog class. One shows
                            // it modally. The other never shows it and only calls Export(true) on
                            // it.
                            if (oMenuItem.Modifier == MultipleTriggerConfiguration)
                            {
                                try
                                {
                                    CMultipleConfiguration_VAS_Trigger oMultipleTrigConfig = new CMultipleConfiguration_VAS_Trigger(m_oEnv, oConnectedNode);
                                    oMultipleTrigConfig.ShowDialog();
                                }
                                catch (Exception)
                                {
                                }
                                return ProcessContextMenuRet;
                            }
                            else if (oMenuItem.Modifier == ExportVASTriggers)
                            {
                                try
                                {
                                    CMultipleConfiguration_VAS_Trigger oMultipleTrigConfig = new CMultipleConfiguration_VAS_Trigger(m_oEnv, oConnectedNode);
                                    // Runs the dialog's export logic without displaying the
                                    // dialog. Any exception it raises is caught and discarded
                                    // below.
                                    oMultipleTrigConfig.Export(true);
                                }
                                catch (Exception)
                                {
                                }
                                return ProcessContextMenuRet;
                            }
                        }
                        else if (oConnectedNode.IsType("LSNMODULES"))
                        {

                            // The LSN module case uses IsType rather than an exact name, so every
                            // node that reports the LSNMODULES type takes this path. The deletion
                            // dialog is built with true here and with false for Areas_Admin below.
                            if (oMenuItem.Modifier == MultipleOperations_Deletion)
                            {
                                try
                                {
                                    CMultipleConfigOperations oMultipleLSNConfig = new CMultipleConfigOperations(m_oEnv, oConnectedNode, true);
                                    oMultipleLSNConfig.ShowDialog();
                                }
                                catch (Exception)
                                {
                                }
                                return ProcessContextMenuRet;
                            }
                            else if (oMenuItem.Modifier == MultipleConfiguration)
                            {
                                try
                                {
                                    CMultipleConfiguration_New oMultipleLSNConfig = new CMultipleConfiguration_New(m_oEnv, oConnectedNode);
                                    oMultipleLSNConfig.ShowDialog();
                                }
                                catch (Exception)
                                {
                                }
                                return ProcessContextMenuRet;
                            }
                            else if (oMenuItem.Modifier == SensimFile)
                            {
                                try
                                {
                                    // MakeSensimFile is given the path of the saved configuration
                                    // XML rather than the tree in memory. Saving pending edits
                                    // first therefore makes the generated file reflect them.
                                    // Without this save, unsaved changes would be missing from the
                                    // output.
                                    if (m_oEnv.m_bConfigFileChanged)
                                    {
                                        m_oEnv.AttachObject(Common.CEnvironmentClassKeys.NoNeedToShowConfirmation, Common.CEnvironmentClassKeys.NoNeedToShowConfirmation);
                                        ProcessPanelViewButtonPress(Common.ButtonTags.Save);
                                        m_oEnv.RemoveObject(Common.CEnvironmentClassKeys.NoNeedToShowConfirmation);
                                        m_oEnv.m_bConfigFileChanged = false;
                                    }

                                    // Walks up from the module to its NETWORK node. NetGroup and
                                    // NetNode from that node feed both the proposed file name and
                                    // the transformation call. If the lookup yields anything other
                                    // than a network, the cast throws and the catch below ends the
                                    // operation silently.
                                    MagicPanelDataObjects.CTreeNodeNetwork oTmpNetwork = (MagicPanelDataObjects.CTreeNodeNetwork)(Common.CExtendedHelperClass.SetSelectedTreeNode(oConnectedNode, "NETWORK", true));

                                    // The save dialog opens in the folder of the saved
                                    // configuration XML, offers only .txt files, and adds .txt
                                    // when the user omits an extension.
                                    SaveFileDialog saveFileDialog = new SaveFileDialog();
                                    saveFileDialog.DefaultExt = ".txt";
                                    saveFileDialog.Filter = "*.txt|*.txt";
                                    saveFileDialog.InitialDirectory = m_oEnv.m_oSavedXMLFileInfo.DirectoryName;

                                    string sDefaultAccountName = "";
                                    // Proposed name pattern:
                                    // folder\account-NetGroup-NetNode-Slot.txt. For example, a
                                    // configuration saved in folder D with account name Site,
                                    // NetGroup 1, NetNode 2 and slot property 5 gives
                                    // D\Site-1-2-5.txt.
                                    sDefaultAccountName = string.Format("{0}\\{1}-{2}-{3}-{4}.txt", m_oEnv.m_oSavedXMLFileInfo.DirectoryName, m_oEnv.AccountNameWithoutExtension, oTmpNetwork.NetGroup.ToString(), oTmpNetwork.NetNode.ToString(), oConnectedNode.GetPropertyValue(m_oCommonlyUsedResources.Slot));
                                    saveFileDialog.FileName = sDefaultAccountName;

                                    if (saveFileDialog.ShowDialog() == DialogResult.OK)
                                    {
                                        // The user may change the proposed path. The name finally
                                        // chosen in the dialog, not the proposed one, is the file
                                        // name handed to MakeSensimFile.
                                        sDefaultAccountName = saveFileDialog.FileName;

                                        // The transformation object is given the saved XML path,
                                        // the chosen file name, and the network group, node and
                                        // slot values as strings. It reports back through a
                                        // ResultCode.
                                        TrafoValidate.Transformation oCreateSensimFile = new TrafoValidate.TransformationClass();
                                        TrafoValidate.ResultCode m_iReturn = oCreateSensimFile.MakeSensimFile(m_oEnv.m_oSavedXMLFileInfo.FullName,
                                                                                                        sDefaultAccountName,
                                                                                                        oTmpNetwork.NetGroup.ToString(),
                                                                                                        oTmpNetwork.NetNode.ToString(),
                                                                                                        oConnectedNode.GetPropertyValue(m_oCommonlyUsedResources.Slot));
                                        // Result code 0 shows an information message. Code 1 shows
                                        // the transformation's last error text, but only when that
                                        // text is non-empty. Any other code shows nothing, and the
                                        // method still returns true.
                                        if ((int)m_iReturn == 0)
                                        {
                                            UTIL.CMessageBox.Show(m_oEnv.GetResource(94376), m_oEnv.m_sGeneralCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                        }
                                        else if ((int)m_iReturn == 1)
                                        {
                                            string sErrorText = oCreateSensimFile.lastErrorText();
                                            if (!string.IsNullOrEmpty(sErrorText))
                                            {
                                                UTIL.CMessageBox.Show(sErrorText, m_oEnv.m_sGeneralCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                            }
                                        }
                                    }
                                }

                                catch
                                {
                                }
                                return ProcessContextMenuRet;
                            }
                        }

                        else if (oConnectedNode.GetNodeName() == "Areas_Admin")
                        {
                            // Area administration offers only the multiple-deletion dialog. It is
                            // built with false, where the LSN module path passes true. Other
                            // modifiers on this node fall through to the shared property block.
                            if (oMenuItem.Modifier == MultipleOperations_Deletion)
                            {
                                try
                                {
                                    CMultipleConfigOperations oMultipleLSNConfig = new CMultipleConfigOperations(m_oEnv, oConnectedNode, false); //only for zones
                                    oMultipleLSNConfig.ShowDialog();
                                }
                                catch (Exception)
                                {
                                }
                                return ProcessContextMenuRet;
                            }
                        }
                        else if (oConnectedNode.GetNodeName() == "Zones_Admin")
                        {
                            // Zone administration handles only MultipleConfiguration, through the
                            // group configuration dialog. Other modifiers on this node continue to
                            // the shared property block and then to the Modifier chain.
                            if (oMenuItem.Modifier == MultipleConfiguration)
                            {
                                try
                                {
                                    CMultipleConfiguration_Groups oMultipleGroupConfig = new CMultipleConfiguration_Groups(m_oEnv, oConnectedNode);
                                    oMultipleGroupConfig.ShowDialog();
                                }
                                catch
                                {
                                }
                                return ProcessContextMenuRet;
                            }
                        }

                        else if (oMenuItem.Modifier == GotoConnectedEOL)
                        {
                            Common.IConfigurationNode oTreeNode = oMenuItem.Tag as Common.IConfigurationNode;

                            if (!(oTreeNode == null))
                            {
                                // Only the two EOL node names and GLTPORT move the selection. For
                                // any other node the branch still returns true and leaves the tree
                                // selection unchanged.
                                if (oTreeNode.GetNodeName() == "LSNI_EOL_4W" || oTreeNode.GetNodeName() == "GLTZONE_LSNI_CONV4")
                                {
                                    // EnsureVisible expands the ancestors of the linked node where
                                    // needed. The custom tree view's DoNotExpandCollapse flag is
                                    // cleared for that call and then restored, so its previous
                                    // value survives the jump.
                                    if (oTreeNode.LinkedTreeNode.IsVisible == false)
                                    {
                                        bool bTmp = ((Common.CCustomTreeViewClass)FormPanelView.PanelTreeView).DoNotExpandCollapse;
                                        ((Common.CCustomTreeViewClass)FormPanelView.PanelTreeView).DoNotExpandCollapse = false;
                                        oTreeNode.LinkedTreeNode.EnsureVisible();
                                        ((Common.CCustomTreeViewClass)FormPanelView.PanelTreeView).DoNotExpandCollapse = bTmp;
                                    }
                                    ((TreeView)FormPanelView.PanelTreeView).SelectedNode = oTreeNode.LinkedTreeNode;
                                }
                                // A separate if rather than an else-if. Because the names differ,
                                // at most one of the two blocks runs for a given node.
                                if (oTreeNode.GetNodeName() == "GLTPORT")
                                {
                                    if (oTreeNode.LinkedTreeNode.IsVisible == false)
                                    {
                                        bool bTmp = ((Common.CCustomTreeViewClass)FormPanelView.PanelTreeView).DoNotExpandCollapse;
                                        ((Common.CCustomTreeViewClass)FormPanelView.PanelTreeView).DoNotExpandCollapse = false;
                                        // Unlike the EOL case, GLTPORT first selects the linked
                                        // node's parent, then makes the linked node visible, and
                                        // finally selects the linked node itself.
                                        oTreeNode.LinkedTreeNode.TreeView.SelectedNode = oTreeNode.LinkedTreeNode.Parent;
                                        oTreeNode.LinkedTreeNode.EnsureVisible();
                                        ((Common.CCustomTreeViewClass)FormPanelView.PanelTreeView).DoNotExpandCollapse = bTmp;
                                    }
                                    ((System.Windows.Forms.TreeView)FormPanelView.PanelTreeView).SelectedNode = oTreeNode.LinkedTreeNode;
                                }
                            }
                            return ProcessContextMenuRet;
                        }

                        else if (oMenuItem.Modifier == GotoConnectedAuxPower)
                        {
                            // Aux power jumps follow the GLTPORT pattern. The only difference is
                            // that the parent is selected before the expand flag is saved rather
                            // than after.
                            Common.IConfigurationNode oTreeNode = oMenuItem.Tag as Common.IConfigurationNode;

                            if (!(oTreeNode == null))
                            {

                                if (oTreeNode.LinkedTreeNode.IsVisible == false)
                                {
                                    // Selecting the parent first puts the selection inside the
                                    // branch that holds the linked node before EnsureVisible
                                    // expands it.
                                    oTreeNode.LinkedTreeNode.TreeView.SelectedNode = oTreeNode.LinkedTreeNode.Parent;
                                    bool bTmp = ((Common.CCustomTreeViewClass)FormPanelView.PanelTreeView).DoNotExpandCollapse;
                                    ((Common.CCustomTreeViewClass)FormPanelView.PanelTreeView).DoNotExpandCollapse = false;
                                    oTreeNode.LinkedTreeNode.EnsureVisible();
                                    ((Common.CCustomTreeViewClass)FormPanelView.PanelTreeView).DoNotExpandCollapse = bTmp;

                                }
                                ((TreeView)FormPanelView.PanelTreeView).SelectedNode = oTreeNode.LinkedTreeNode;
                                return true;
                            }
                        }

                        // commonly used operation, do it here, no need to write it again and again
                        if (oMenuItem.Modifier == m_oEnv.GetResource(20076) || oMenuItem.Modifier == m_oEnv.GetResource(20031) || oMenuItem.Modifier == m_oEnv.GetResource(20023))
                        {
                            // Starts from the raw menu text. Only RAS_SENSOR_TMS nodes may replace
                            // it with a translated enum value below.
                            string sNewSaveValue = Selection;

                            ArrayList oProperties = new ArrayList();
                            // The property list is filled before the new value is set.
                            // OnUpdateOfProperties therefore receives the list as it stood before
                            // the change, together with the node and its tree item.
                            m_oEnv.m_oCurrentTreeNode.CopyAllProperties(oProperties, null);
                            // Translation applies only to RAS sensors, and among them only to
                            // RAS_SENSOR_TMS. Every other node stores Selection unchanged.
                            if (Common.LsniRasLogic.IsRasSensor(m_oEnv.m_oCurrentTreeNode))
                            {
                                // The value currently stored for this property is read before it
                                // is overwritten. Its cell type then decides which enum table
                                // translates the new selection.
                                string sOldValue = m_oHelperClass.GetSaveValue(oMenuItem.Modifier, m_oEnv.m_oCurrentTreeNode);
                                if ((m_oEnv.m_oCurrentTreeNode.GetNodeName() == "RAS_SENSOR_TMS"))
                                {
                                    // If the old value's cell type matches neither resource
                                    // string, sNewSaveValue stays the untranslated Selection.
                                    string sCellTypeValueFromSaveValue = new MagicPanelDependency.CRASSensitivity(m_oEnv, true).GetCellTypeFromSaveValue(sOldValue);
                                    if (sCellTypeValueFromSaveValue == m_oEnv.GetResource(84975))
                                    {
                                        sNewSaveValue = m_oEnumsTranslator.TranslateEnums(Selection, m_oEnv.GetResource(91206), false);
                                    }
                                    else if (sCellTypeValueFromSaveValue == m_oEnv.GetResource(84976))
                                    {
                                        sNewSaveValue = m_oEnumsTranslator.TranslateEnums(Selection, m_oEnv.GetResource(91207), false);
                                    }
                                }
                            }
                            // Writes the chosen value under the property named by the menu item's
                            // Modifier.
                            m_oEnv.m_oCurrentTreeNode.SetPropertyValue(oMenuItem.Modifier, sNewSaveValue);
                            // After the dependency manager has reacted, the configuration is
                            // marked changed. The method returns true here, which skips the
                            // observer call and the LSN update at the end.
                            m_oDependencyManager.OnUpdateOfProperties(m_oEnv.m_oCurrentTreeNode, m_oEnv.m_oCurrentTreeNode.LinkedTreeNode, oProperties);
                            m_oEnv.m_bConfigFileChanged = true;
                            return true;
                        }
                    }
                    catch (System.Exception)
                    {
                    }
                }

                // Modifier chain for extended menu items. It is reached when the node-based block
                // did not return, threw, or was skipped because the item had no Tag.
                if (oMenuItem.Modifier == ReplaceWith)
                {
                    // Replacement needs an enclosing LSN_BUS. When busNode is null, nothing is
                    // replaced and the method continues to the trailing steps.
                    Common.IConfigurationNode busNode = Common.CExtendedHelperClass.SetSelectedTreeNode(m_oEnv.m_oCurrentTreeNode, "LSN_BUS", true);
                    if (busNode != null)
                    {
                        // Tags whose text contains ATx100 take the direct path, and ATG420 and
                        // ATB420 current nodes are refused with a warning. Every other replacement
                        // proceeds only when IsLSNCLPresentThenConvert returns true for the
                        // template and bus.
                        if (oMenuItem.Tag.ToString().Contains("ATx100"))
                        {
                            if(m_oEnv.m_oCurrentTreeNode.GetNodeName() == "ATG420" || m_oEnv.m_oCurrentTreeNode.GetNodeName() == "ATB420")
                            {
                                MessageBox.Show(m_oEnv.GetResource(94752), oMenuItem.Tag.ToString(), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            }
                            else
                            {
                                // Tree repainting is suspended while the current node is swapped
                                // for the template in the Tag, so the view redraws once
                                // afterwards.
                                m_tvTreeView.BeginUpdate();
                                ProcessReplaceWith(m_oEnv.m_oCurrentTreeNode, (Common.IDefaultConfigurationNode)oMenuItem.Tag);
                                m_tvTreeView.EndUpdate();
                            }
                        }
                        else if (m_oHelperClass.IsLSNCLPresentThenConvert(0, (Common.IDefaultConfigurationNode)oMenuItem.Tag, busNode, m_oEnv))
                        {
                            m_tvTreeView.BeginUpdate();
                            ProcessReplaceWith(m_oEnv.m_oCurrentTreeNode, (Common.IDefaultConfigurationNode)oMenuItem.Tag);
                            m_tvTreeView.EndUpdate();
                        }
                    }


                }
                else if (oMenuItem.Modifier == AddNewTemplate)
                {
                    // The Tag node is handed to the template dialog as its main node. The as-cast
                    // leaves MainTreeNode null when the Tag is not a configuration node.
                    CAddNewTemplate oAddNewType = new CAddNewTemplate(m_oEnv);
                    Common.IConfigurationNode oNode = oMenuItem.Tag as Common.IConfigurationNode;
                    oAddNewType.MainTreeNode = oNode;
                    oAddNewType.ShowDialog();
                }
                else if (oMenuItem.Modifier == AddFromTemplate)
                {
                    // Display Manage Templates Dlg
                    CManageTemplates oManageTemplates = new CManageTemplates(m_oEnv);
                    // Same handover as for a new template, this time to the template management
                    // dialog.
                    Common.IConfigurationNode oNode = oMenuItem.Tag as Common.IConfigurationNode;
                    oManageTemplates.MainTreeNode = oNode;
                    oManageTemplates.ShowDialog();
                }
                else if (oMenuItem.Modifier == AddActivatingCondition)
                {
                    // The Tag node is passed on to ProcessAddActivatingCondition, or null when the
                    // Tag is not a configuration node.
                    Common.IConfigurationNode oNode = oMenuItem.Tag as Common.IConfigurationNode;
                    ProcessAddActivatingCondition(oNode);
                }
                else if (oMenuItem.Modifier == ShiftPort)
                {
                    ShiftLSNBusPort();
                }
                else if (oMenuItem.Modifier == "AdditionOperationViaContextMenu")
                {
                    // The is-test already rejects null, so the explicit null check adds nothing.
                    // The cast on the next line succeeds whenever this branch is entered.
                    if (oMenuItem.Tag != null && oMenuItem.Tag is Common.IDefaultConfigurationNode)
                    {
                        Common.IDefaultConfigurationNode oIDefault = (Common.IDefaultConfigurationNode)oMenuItem.Tag;
                        
                        //Add multiple nodes if required
                        if (oIDefault.m_sNodeName == "RULE_EVENT")
                        {
                            // The user chooses how many copies to add, at least one and at most
                            // the number GetAvailable reports for this display name under the
                            // selected tree item.
                            int iNoOfCopies = 1;
                            CSelectNumber oSelectedNumber = new CSelectNumber(m_oEnv);
                            oSelectedNumber.MinValue = 1; //Atleast one node can be added.
                            oSelectedNumber.MaxValue = GetAvailable(m_oEnv.m_oCurrentSelectedNode, oIDefault.m_sDefaultDisplayName, null);
                            // Preselects 2 when at least two copies can be added, and otherwise
                            // the minimum of 1. For example, MaxValue 5 preselects 2, while
                            // MaxValue 1 preselects 1.
                            if (oSelectedNumber.MaxValue >= 2)
                            {
                                oSelectedNumber.SelectedNumber = 2;
                            }
                            else
                            {
                                oSelectedNumber.SelectedNumber = oSelectedNumber.MinValue;
                            }
                            //Allow user to add more nodes
                            oSelectedNumber.ShowDialog();
                            // Cancelling returns false without adding nodes and skips the trailing
                            // observer and LSN steps.
                            if (oSelectedNumber.DialogResult == DialogResult.OK)
                            {
                                // The template's integer insert mode is turned into text and
                                // compared with DefaultPropertyValues.NO. The two AddNodes calls
                                // below differ only in their last argument, which is true unless
                                // that text equals NO.
                                int tmpInsertMode = oIDefault.m_iInsertMode;
                                string sInsertMode = tmpInsertMode.ToString(); 
                                iNoOfCopies = oSelectedNumber.SelectedNumber;

                                // The SelectNewAddedNode flag is placed in the environment before
                                // the nodes are added, and the copies are added with tree painting
                                // suspended.
                                m_oEnv.AttachObject(Common.CEnvironmentClassKeys.SelectNewAddedNode, Common.DefaultPropertyValues.YES);
                                m_tvTreeView.BeginUpdate();
                                if (sInsertMode != Common.DefaultPropertyValues.NO)
                                {
                                    m_oAddition.AddNodes(m_oEnv.m_oCurrentTreeNode, m_oEnv.m_oCurrentSelectedNode, oIDefault, iNoOfCopies, true);
                                }
                                else
                                {
                                    m_oAddition.AddNodes(m_oEnv.m_oCurrentTreeNode, m_oEnv.m_oCurrentSelectedNode, oIDefault, iNoOfCopies, false);
                                }
                                m_tvTreeView.EndUpdate();
                                // Returning true here bypasses the base handler as well as the
                                // trailing observer and LSN update steps.
                                return true;
                            }
                            else
                            {
                                return false;
                            }
                        }
                        else if (oIDefault.m_sNodeName == "PORT")
                        {
                            // PORT follows the RULE_EVENT flow. The only difference is the
                            // preselected number, which is set here only when MaxValue is below 1.
                            int iNoOfCopies = 1;
                            CSelectNumber oSelectedNumber = new CSelectNumber(m_oEnv);
                            oSelectedNumber.MinValue = 1; //Atleast one node can be added.
                            oSelectedNumber.MaxValue = GetAvailable(m_oEnv.m_oCurrentSelectedNode, oIDefault.m_sDefaultDisplayName, null);
                            if (oSelectedNumber.MaxValue < 1)
                            {
                                oSelectedNumber.SelectedNumber = oSelectedNumber.MinValue;
                            }
                            //Allow user to add more nodes
                            oSelectedNumber.ShowDialog();
                            if (oSelectedNumber.DialogResult == DialogResult.OK)
                            {                                
                                int tmpInsertMode = oIDefault.m_iInsertMode;
                                string sInsertMode = tmpInsertMode.ToString();
                                iNoOfCopies = oSelectedNumber.SelectedNumber;

                                m_oEnv.AttachObject(Common.CEnvironmentClassKeys.SelectNewAddedNode, Common.DefaultPropertyValues.YES);
                                m_tvTreeView.BeginUpdate();
                                if (sInsertMode != Common.DefaultPropertyValues.NO)
                                {
                                    m_oAddition.AddNodes(m_oEnv.m_oCurrentTreeNode, m_oEnv.m_oCurrentSelectedNode, oIDefault, iNoOfCopies, true);
                                }
                                else
                                {
                                    m_oAddition.AddNodes(m_oEnv.m_oCurrentTreeNode, m_oEnv.m_oCurrentSelectedNode, oIDefault, iNoOfCopies, false);
                                }
                                m_tvTreeView.EndUpdate();
                                return true;
                            }
                            else
                            {
                                return false;
                            }
                        }                        
                    }
                    // Reached for Tags that are not templates and for templates other than
                    // RULE_EVENT and PORT. The base result is not stored, so this path still
                    // returns true.
                    base.ProcessContextMenu(Selection, sender);
                }
                else if (Selection == m_oEnv.GetResource(94331))
                {
                    //Expand Network
                    LoadUnloadNetwork((Common.IConfigurationNode)((MagicPanelDataObjects.CTreeNodeNetwork)oMenuItem.Tag).PanelNode, false, false);
                    // After the network has been reloaded, its panel node's tree item is collapsed
                    // with DoNotExpandCollapse cleared. The flag is restored right after the
                    // Collapse call.
                    bool bTmp = ((Common.CCustomTreeViewClass)FormPanelView.PanelTreeView).DoNotExpandCollapse;
                    ((Common.CCustomTreeViewClass)FormPanelView.PanelTreeView).DoNotExpandCollapse = false;
                    ((Common.CTreeNode)((MagicPanelDataObjects.CTreeNodeNetwork)oMenuItem.Tag).PanelNode).LinkedTreeNode.Collapse();
                    ((Common.CCustomTreeViewClass)FormPanelView.PanelTreeView).DoNotExpandCollapse = bTmp;

                }
                else if (Selection == m_oEnv.GetResource(94330))
                {
                    //Collapse Network
                    DisplayMessagesObject.DisplaySpecialMessage(0);
                    ((System.Windows.Forms.TreeView)FormPanelView.PanelTreeView).BeginUpdate();
                    // The special message is shown before the reload and ended after it, and tree
                    // painting stays suspended while the network's panel node is reloaded.
                    LoadUnloadNetwork(((MagicPanelDataObjects.CTreeNodeNetwork)oMenuItem.Tag).PanelNode, true, false);
                    ((System.Windows.Forms.TreeView)FormPanelView.PanelTreeView).EndUpdate();
                    DisplayMessagesObject.EndSpecialMessage();

                }
                else if (m_oEnv.NetworkedMode && Selection == m_oEnv.GetResource(94153))
                {
                    //CheckForInValidAssignedOPCServers
                    MagicPanelDataObjects.CTreeNodeNetwork oCurrentNetwork = ((MagicPanelDataObjects.CTreeNodeNetwork)m_oEnv.m_oCurrentTreeNode);
                    // Each network check gathers every sibling network of the current one and
                    // passes them, with the current network, to the checker. The checker fills
                    // oInvalidOPSNodes. The current tree node and all of its siblings must be
                    // networks, or the casts throw.
                    List<Common.IConfigurationNode> pOtherNetworks = new List<Common.IConfigurationNode>();
                    ArrayList oInvalidOPSNodes = new ArrayList();
                    // Siblings are compared by reference to leave out the current network. For
                    // example, networks A, B and C under one parent, with B current, give
                    // pOtherNetworks = [A, C].
                    foreach (MagicPanelDataObjects.CTreeNodeNetwork pNetNode in oCurrentNetwork.m_oParent.m_oSubNodes)
                    {
                        if (pNetNode != oCurrentNetwork)
                            pOtherNetworks.Add(pNetNode);
                    }
                    m_oNetworkCheck.CheckForInValidAssignedOPCServers(oCurrentNetwork, pOtherNetworks, oInvalidOPSNodes);
                    // Any reported node opens the dialog listing them. An empty result shows an
                    // information message instead.
                    if (oInvalidOPSNodes.Count > 0)
                    {
                        CValidateAsgnedOPSServerNodes oInvalidOPSServerNodes = new CValidateAsgnedOPSServerNodes(m_oEnv, oInvalidOPSNodes);
                        oInvalidOPSServerNodes.ShowDialog();
                    }
                    else
                    {
                        UTIL.CMessageBox.Show(m_oEnv.GetResource(94156), m_oEnv.m_sGeneralCaption);
                    }
                }
                else if (m_oEnv.NetworkedMode && Selection == m_oEnv.GetResource(94404))
                {
                    //Check FPA5000 servers for valid OPC servers.
                    MagicPanelDataObjects.CTreeNodeNetwork oCurrentNetwork = ((MagicPanelDataObjects.CTreeNodeNetwork)m_oEnv.m_oCurrentTreeNode);
                    List<Common.IConfigurationNode> pOtherNetworks = new List<Common.IConfigurationNode>();
                    ArrayList oInvalidOPSNodes = new ArrayList();
                    foreach (MagicPanelDataObjects.CTreeNodeNetwork pNetNode in oCurrentNetwork.m_oParent.m_oSubNodes)
                    {
                        if (pNetNode != oCurrentNetwork)
                            pOtherNetworks.Add(pNetNode);
                    }
                    // Runs the same checker call as the branch above. Only the message shown when
                    // nothing is found differs.
                    m_oNetworkCheck.CheckForInValidAssignedOPCServers(oCurrentNetwork, pOtherNetworks, oInvalidOPSNodes);
                    if (oInvalidOPSNodes.Count > 0)
                    {
                        CValidateAsgnedOPSServerNodes oInvalidOPSServerNodes = new CValidateAsgnedOPSServerNodes(m_oEnv, oInvalidOPSNodes);
                        oInvalidOPSServerNodes.ShowDialog();
                    }
                    else
                    {
                        UTIL.CMessageBox.Show(m_oEnv.GetResource(94407), m_oEnv.m_sGeneralCaption);
                    }
                }
                else if (m_oEnv.NetworkedMode && Selection == m_oEnv.GetResource(94405))
                {
                    // CheckForInValidAssignedMCPServers
                    MagicPanelDataObjects.CTreeNodeNetwork oCurrentNetwork = ((MagicPanelDataObjects.CTreeNodeNetwork)m_oEnv.m_oCurrentTreeNode);
                    List<Common.IConfigurationNode> pOtherNetworks = new List<Common.IConfigurationNode>();
                    ArrayList oInvalidOPSNodes = new ArrayList();
                    foreach (MagicPanelDataObjects.CTreeNodeNetwork pNetNode in oCurrentNetwork.m_oParent.m_oSubNodes)
                    {
                        if (pNetNode != oCurrentNetwork)
                            pOtherNetworks.Add(pNetNode);
                    }
                    // Again the same checker call, with its own message for an empty result.
                    m_oNetworkCheck.CheckForInValidAssignedOPCServers(oCurrentNetwork, pOtherNetworks, oInvalidOPSNodes);
                    if (oInvalidOPSNodes.Count > 0)
                    {
                        CValidateAsgnedOPSServerNodes oInvalidOPSServerNodes = new CValidateAsgnedOPSServerNodes(m_oEnv, oInvalidOPSNodes);
                        oInvalidOPSServerNodes.ShowDialog();
                    }
                    else
                    {
                        UTIL.CMessageBox.Show(m_oEnv.GetResource(94408), m_oEnv.m_sGeneralCaption);
                    }

                }
                else if (m_oEnv.NetworkedMode && Selection == m_oEnv.GetResource(94154))
                {
                    //CheckForInValidConnectableToNode
                    MagicPanelDataObjects.CTreeNodeNetwork oCurrentNetwork = ((MagicPanelDataObjects.CTreeNodeNetwork)m_oEnv.m_oCurrentTreeNode);
                    List<Common.IConfigurationNode> pOtherNetworks = new List<Common.IConfigurationNode>();
                    ArrayList oInvalidOPSNodes = new ArrayList();
                    foreach (MagicPanelDataObjects.CTreeNodeNetwork pNetNode in oCurrentNetwork.m_oParent.m_oSubNodes)
                    {
                        if (pNetNode != oCurrentNetwork)
                            pOtherNetworks.Add(pNetNode);
                    }
                    // Uses the connectable-to-node check instead. Its findings still go to the
                    // same results dialog.
                    m_oNetworkCheck.CheckForInValidConnectableToNode(oCurrentNetwork, pOtherNetworks, oInvalidOPSNodes);
                    if (oInvalidOPSNodes.Count > 0)
                    {
                        CValidateAsgnedOPSServerNodes oInvalidOPSServerNodes = new CValidateAsgnedOPSServerNodes(m_oEnv, oInvalidOPSNodes);
                        oInvalidOPSServerNodes.ShowDialog();
                    }
                    else
                    {
                        UTIL.CMessageBox.Show(m_oEnv.GetResource(94157), m_oEnv.m_sGeneralCaption);
                    }
                }
                else if (m_oEnv.NetworkedMode && Selection == m_oEnv.GetResource(94239))
                {
                   //CheckForInValidAssignedMTSNodes
                    MagicPanelDataObjects.CTreeNodeNetwork oCurrentNetwork = ((MagicPanelDataObjects.CTreeNodeNetwork)m_oEnv.m_oCurrentTreeNode);
                    List<Common.IConfigurationNode> pOtherNetworks = new List<Common.IConfigurationNode>();
                    ArrayList oInvalidOPSNodes = new ArrayList();
                    foreach (MagicPanelDataObjects.CTreeNodeNetwork pNetNode in oCurrentNetwork.m_oParent.m_oSubNodes)
                    {
                        if (pNetNode != oCurrentNetwork)
                            pOtherNetworks.Add(pNetNode);
                    }

                    // The MTS check takes one more argument, which is passed as null here.
                    m_oNetworkCheck.CheckForInValidAssignedMTSNodes(oCurrentNetwork, null, pOtherNetworks, oInvalidOPSNodes);

                    if (oInvalidOPSNodes.Count > 0)
                    {
                        CValidateAsgnedOPSServerNodes oInvalidOPSServerNodes = new CValidateAsgnedOPSServerNodes(m_oEnv, oInvalidOPSNodes);
                        oInvalidOPSServerNodes.ShowDialog();
                    }
                    else
                    {
                        UTIL.CMessageBox.Show(m_oEnv.GetResource(94240), m_oEnv.m_sGeneralCaption);
                    }
                }
                else if (oMenuItem.Modifier == ShowDocumentation)
                {
                    // CheckAcrobatReader fills m_sInstalledPath by reference. When it returns
                    // false, nothing is shown and the method goes on to the trailing steps and
                    // returns true.
                    if (m_oDetectApplication.CheckAcrobatReader(ref m_sInstalledPath))
                    {

                        // The Tag holds a file name relative to DocumentationPath. For example, a
                        // documentation folder D and the Tag manual.pdf give D\manual.pdf, stored
                        // in m_sFilePath.
                        m_sFilePath = m_oEnv.DocumentationPath + "\\" + oMenuItem.Tag.ToString();

                        if (File.Exists(m_sFilePath))
                        {
                            m_oDetectApplication.LaunchReader(m_sInstalledPath, m_sFilePath);
                        }
                        else
                        {
                            // A missing file returns false and skips the trailing steps. Whether
                            // the user answers OK or Cancel has no effect.
                            UTIL.CMessageBox.Show(m_oEnv.GetResource(10472), m_oEnv.m_sGeneralCaption, MessageBoxButtons.OKCancel, MessageBoxIcon.Error);
                            return false;
                        }
                    }
                }
                else if (oMenuItem.Modifier == LoadFrom && m_oEnv.NetworkedMode && oConnectedNode != null)
                {
                    //oMenu Item will have been set to use Tag as network node arrived at this construction
                    LoadFromFile((MagicPanelDataObjects.CTreeNodeNetwork)oConnectedNode, false);

                }
                else if (oMenuItem.Modifier == LoadFromDefault && m_oEnv.NetworkedMode && oConnectedNode != null)
                {
                    //oMenu Item will have been set to use Tag as network node arrived at this construction
                    LoadFromFile((MagicPanelDataObjects.CTreeNodeNetwork)oConnectedNode, true);

                }
                else if (oMenuItem.Modifier == ShowNodes && m_oEnv.NetworkedMode)
                {
                    CShowUsedNodesDialog oShowUsedNodesDlg = new CShowUsedNodesDialog(m_oEnv);
                    oShowUsedNodesDlg.ShowDialog();
                }
                else if (oMenuItem.Modifier == SummaryByName)
                {
                    // The three summary entries open the same dialog and differ only in the report
                    // type passed to it.
                    MagicPanelReports.CSummaryDialog oSummaryDialog = new MagicPanelReports.CSummaryDialog(m_oEnv, MagicPanelReports.SummaryReportType.ByElementName);
                    oSummaryDialog.ShowDialog();
                }
                else if (oMenuItem.Modifier == SummaryByType)
                {
                    MagicPanelReports.CSummaryDialog oSummaryDialog = new MagicPanelReports.CSummaryDialog(m_oEnv, MagicPanelReports.SummaryReportType.ByElementType);
                    oSummaryDialog.ShowDialog();
                }
                else if (oMenuItem.Modifier == SummaryLSNElements)
                {
                    MagicPanelReports.CSummaryDialog oSummaryDialog = new MagicPanelReports.CSummaryDialog(m_oEnv, MagicPanelReports.SummaryReportType.ByLSNBusNumber);
                    oSummaryDialog.ShowDialog();
                }
                else if (Selection == m_oEnv.GetResource(40294)) //Swap LSN busses port
                {
                    SwapLSNBusesport(m_oEnv.m_oCurrentTreeNode);
                }
                else if (Selection == m_oEnv.GetResource(94333))
                {
                    // Painting is suspended for the whole operation. The outer finally always
                    // calls EndUpdate, even after a logged failure.
                    try
                    {
                        ((System.Windows.Forms.TreeView)FormPanelView.PanelTreeView).BeginUpdate();
                        // Collects every LSN_BUS below the current node.
                        Common.IConfigurationNode oBusesNode = m_oEnv.m_oCurrentTreeNode;
                        List<Common.IConfigurationNode> oBusses = new List<Common.IConfigurationNode>();
                        m_oHelperClass.GetAllOfSpecificName(oBusses, oBusesNode, "LSN_BUS", false);
                        // When the current node is itself an LSN_BUS and has no buses below it, it
                        // is opened on its own.
                        if (m_oEnv.m_oCurrentTreeNode.GetNodeName() == "LSN_BUS" && oBusses.Count <= 0)
                        {
                            oBusses.Add(m_oEnv.m_oCurrentTreeNode);
                        }
                        foreach (Common.IConfigurationNode oBus in oBusses)
                        {
                            // Each bus's parent item is selected and expanded before
                            // ExecuteOpenAll runs on the bus. The expand flag is cleared for this
                            // and restored in the finally, even when ExecuteOpenAll throws.
                            oBus.LinkedTreeNode.TreeView.SelectedNode = oBus.LinkedTreeNode.Parent;
                            bool bTmp = ((Common.CCustomTreeViewClass)FormPanelView.PanelTreeView).DoNotExpandCollapse;
                            ((Common.CCustomTreeViewClass)FormPanelView.PanelTreeView).DoNotExpandCollapse = false;
                            try
                            {
                                oBus.LinkedTreeNode.Parent.Expand();
                                MagicPanelDependency.CMagicPanelSpecificHelperClass.ExecuteOpenAll(oBus);
                            }
                            finally
                            {
                                ((Common.CCustomTreeViewClass)FormPanelView.PanelTreeView).DoNotExpandCollapse = bTmp;
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // Failures are written to the exception log with this control's name. The
                        // menu call itself does not fail.
                        Common.CExceptionLogger.WriteException(this.ToString(), ex, true);
                    }
                    finally
                    {
                        ((System.Windows.Forms.TreeView)FormPanelView.PanelTreeView).EndUpdate();
                    }
                }
                else
                {
                    // Any remaining Modifier with a node Tag opens the insert dialog for the Tag's
                    // parent. The new node is positioned relative to the Tag node.
                    Common.IConfigurationNode oAdditionTreeNode = oMenuItem.Tag as Common.IConfigurationNode;

                    if (oAdditionTreeNode != null)
                    {
                        Common.IConfigurationNode tmpParent = oAdditionTreeNode.m_oParent;
                        // The insert-position field is shared with ShowInsertDialog. It is saved
                        // here, overridden only for InsertBefore and InsertAfter, and restored
                        // after the dialog, so later inserts keep the position set before this
                        // call.
                        Common.AdditionOptions eAdditionControlMemory = m_oInsertDialogAdditionPositionControl;

                        if (oMenuItem.Modifier == InsertBefore)
                        {
                            m_oInsertDialogAdditionPositionControl = Common.AdditionOptions.Before;
                        }
                        else if (oMenuItem.Modifier == InsertAfter)
                        {
                            m_oInsertDialogAdditionPositionControl = Common.AdditionOptions.After;
                        }
                        // With neither insert modifier, the dialog opens with the position that
                        // was already in effect.
                        ShowInsertDialog(tmpParent, oAdditionTreeNode);

                        // Restores the saved insert position.
                        m_oInsertDialogAdditionPositionControl = eAdditionControlMemory;
                    }
                }
            }
            else
            {

                // Without an extended menu item, every entry is matched by its Selection text
                // alone against resource strings.
                if (Selection == m_oEnv.GetResource(93870)) //Get Next Address
                {
                    // The SI type gates two limits. NAC types must pass CanAddNacGroup, and POINT
                    // types must not have reached the point maximum. All other types pass both
                    // checks unchanged.
                    string sSaveValue = m_oHelperClass.GetSaveValue(sSiModifier, m_oEnv.m_oCurrentTreeNode);
                    Common.IConfigurationNode oNode = m_oEnv.m_oCurrentTreeNode;

                    bool bCanAddNacGroup = true;
                    if (sSaveValue == "MP_SI_NAC")
                    {
                        bCanAddNacGroup = m_oHelper.CanAddNacGroup(oNode, false);
                    }

                    bool bPointsReachedToMax = false;
                    if (sSaveValue == "MP_SI_POINT")
                    {
                        bPointsReachedToMax = oSensorCounter.IsPointsReachedToMax(m_oEnv.m_oCurrentTreeNode);
                    }

                    // The address is recalculated only when both gates allow it.
                    if (!bPointsReachedToMax && bCanAddNacGroup)
                    {
                        MagicPanelDependency.CGenericSIDependency oGenericDependency;
                        string sNewAddress = "";
                        string sSaveValueSI = m_oHelperClass.GetSaveValue(sSiModifier, oNode);
                        string sModifier = m_oEnv.GetResource(20012);
                        ArrayList oProperties = new ArrayList();
                        ArrayList oUpdateProperties = new ArrayList();
                        try
                        {
                            // The node's dependency is cast to the generic SI dependency. If the
                            // cast fails, the catch leaves it null, and only ground nodes can
                            // still supply one below.
                            oGenericDependency = (MagicPanelDependency.CGenericSIDependency)m_oDependencyManager.GetDependencyObject(oNode);
                        }
                        catch
                        {
                            oGenericDependency = null;
                        }
                        // Ground nodes use their own dependency type, which hands out the generic
                        // SI dependency used for the address. A null ground dependency keeps
                        // whatever the cast above produced.
                        if (oNode.GetNodeName() == "GROUNDFAULT" || oNode.GetNodeName() == "GROUND")
                        {
                            MagicPanelDependency.CGroundDependency oGroundDependency = (MagicPanelDependency.CGroundDependency)m_oDependencyManager.GetDependencyObject(oNode);

                            if (oGroundDependency != null)
                            {
                                oGenericDependency = oGroundDependency.GetGenericSIDependency();
                            }
                        }
                        if (oGenericDependency != null)
                        {
                            // The property list is gathered before the address and sub-number
                            // change, then passed to OnUpdateOfProperties at the end, following
                            // the same order as the menu-item property block.
                            oNode.CopyAllProperties(oProperties, null);
                            sNewAddress = oGenericDependency.CalculateValidAddress(oNode, sSaveValueSI);
                            // An empty calculated address leaves the address property untouched,
                            // but the sub-number step below still runs.
                            if (sNewAddress != "")
                            {
                                oNode.SetPropertyValue(m_oEnv.GetResource(20005), sNewAddress);
                            }
                            // When a sub number is required it is reset to "1". The exception is
                            // an INPUT node whose SI type is MP_SI_INPUT, when
                            // IsCompactFirePanel_2_7_And_Above is set; that node gets "0".
                            if (oGenericDependency.IsSubNumberRequired(sSaveValueSI))
                            {
                                if (m_oEnv.IsCompactFirePanel_2_7_And_Above
                                    && oNode.IsType("INPUT")
                                    && m_oHelper.GetSaveValue(m_oCommonlyUsedResources.SiType, oNode) == "MP_SI_INPUT")
                                {
                                    oNode.SetPropertyValue(sModifier, "0");
                                }
                                else
                                {
                                    oNode.SetPropertyValue(sModifier, "1");
                                }
                            }
                            oGenericDependency.OnUpdateOfProperties(oNode, oNode.LinkedTreeNode, oProperties);
                        }
                    }
                    else if (!bPointsReachedToMax)
                    {
                        // Each line joins a resource label, a space and a count, and newlines
                        // separate the four lines. The counts come from the sensor counter's
                        // limits and its totals for this node.
                        string sMessage = m_oEnv.GetResource(94210) + " " + MagicPanelDependency.CSensorCounter.MaxPointsForOnePanelNode   + "\n"//94210
                                        + m_oEnv.GetResource(94208) + " " + MagicPanelDependency.CSensorCounter.MaxPointsForNwk + "\n" //94208
                                        + m_oEnv.GetResource(94209) + " " + oSensorCounter.GetAllPointsCountAcrossNodes(oNode) + "\n"  //94209
                                        + m_oEnv.GetResource(94211) + " " + oSensorCounter.GetCurrentNetworkNodePointsCount(oNode); //94211
                        UTIL.CMessageBox.Show(sMessage, m_oEnv.m_sGeneralCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
                else if (Selection == m_oEnv.GetResource(90266))
                {
                    // Define End Of Qty
                    string sModifier = m_oEnv.GetResource(20011);
                    // The end-of-quantity operation updates the enclosing module, its redundant
                    // module if there is one, and the sensor that was marked last before.
                    Common.IConfigurationNode oLSNNode = null;
                    Common.IConfigurationNode oSensor = null;
                    Common.IConfigurationNode oRedundantModule = null;

                    oLSNNode = oMagicPanelHelper.SetSelectedPPTypeNode(m_oEnv.m_oCurrentTreeNode, "LSNMODULES", true);

                    // The module's dependency must be a CLSNDependency for this cast. The
                    // redundant module it returns may be null, and the update below checks for
                    // that.
                    oRedundantModule = ((MagicPanelDependency.CLSNDependency)m_oDependencyManager.GetDependencyObject(oLSNNode.GetNodeName())).GetRedundantModule(oLSNNode);

                    ((System.Windows.Forms.TreeView)FormPanelView.PanelTreeView).BeginUpdate();
                    // Fetches the sensor named by the module's current LastElement value, so that
                    // its image can be moved back before the marker moves to the current node.
                    oSensor = oMagicPanelHelper.GetSensor(oLSNNode, sModifier, oLSNNode.GetPropertyValue(Common.Domain.Data.DevicePropertyName.LastElement));
                    if (oSensor != null)
                    {
                        // The previous last element's image is reverted: 11 becomes 6, 12 becomes
                        // 8, 6 and 8 stay as they are, and any other index becomes -1.
                        if (oSensor.UiImageIndex == 11)
                        {
                            oSensor.UiImageIndex = 6;
                        }
                        else if (oSensor.UiImageIndex == 12)
                        {
                            oSensor.UiImageIndex = 8;
                        }
                        else
                        {
                            if (oSensor.UiImageIndex != 8 & oSensor.UiImageIndex != 6)
                            {
                                oSensor.UiImageIndex = -1;
                            }
                        }
                    }
                    // The module and its redundant partner both store the current node's value as
                    // LastElement, which keeps the two modules in step.
                    oLSNNode.SetPropertyValue(Common.Domain.Data.DevicePropertyName.LastElement, m_oEnv.m_oCurrentTreeNode.GetPropertyValue(sModifier));
                    if (oRedundantModule != null)
                    {
                        oRedundantModule.SetPropertyValue(Common.Domain.Data.DevicePropertyName.LastElement, m_oEnv.m_oCurrentTreeNode.GetPropertyValue(sModifier));
                    }
                    oLSNNode = null;

                    // The new last element's image moves the other way: -1 becomes 1, 6 becomes
                    // 11, 8 becomes 12, and other indexes are kept. For example, a node at 6 ends
                    // at 11, and marking another node later takes it back to 6.
                    if (m_oEnv.m_oCurrentTreeNode.UiImageIndex == -1)
                    {
                        m_oEnv.m_oCurrentTreeNode.UiImageIndex = 1;
                    }
                    else if (m_oEnv.m_oCurrentTreeNode.UiImageIndex == 6)
                    {
                        m_oEnv.m_oCurrentTreeNode.UiImageIndex = 11;
                    }
                    else if (m_oEnv.m_oCurrentTreeNode.UiImageIndex == 8)
                    {
                        m_oEnv.m_oCurrentTreeNode.UiImageIndex = 12;
                    }
                    ((System.Windows.Forms.TreeView)FormPanelView.PanelTreeView).EndUpdate();
                    // Recorded as changed after painting has resumed.
                    m_oEnv.m_bConfigFileChanged = true;
                }
                else if (Selection == m_oEnv.GetResource(90137))
                {
                    //Add special point or panel interface
                    TreeViewSingleClick();
                    // TreeViewSingleClick runs first, and then the special sensor dialog opens
                    // modally.
                    CSpecialSensorInsertDialog oSpecialDialog = new CSpecialSensorInsertDialog(m_oEnv);
                    oSpecialDialog.ShowDialog();
                }
                else if (Selection == m_oEnv.GetResource(94037))
                {
                    // Create replicated counter
                    CImportReplicatedCounter oCImportReplicatedSI = new CImportReplicatedCounter(m_oEnv, "MP_SI_PRINTER");
                    oCImportReplicatedSI.ShowDialog();
                }
                else if (Selection == m_oEnv.GetResource(90240))
                {
                    //Single panel mode
                    MagicPanelCommunication.CMagicPanelCommunicationHandler oCommunicationHandler = null;
                    // The communication object is fetched from the environment. If the cast fails,
                    // the catch leaves the handler null.
                    try
                    {
                        oCommunicationHandler = (MagicPanelCommunication.CMagicPanelCommunicationHandler)m_oEnv.GetObject(Common.CEnvironmentClassKeys.CommunicationObject);
                    }
                    catch (System.Exception)
                    {
                        oCommunicationHandler = null;
                    }

                    // In single panel mode the message is sent with a null panel. In networked
                    // mode the enclosing PANEL is found, connected and logged in if required. The
                    // message is sent only when that panel is physically connected and logged in,
                    // or logically connected.
                    if (m_oEnv.SinglePanelMode == true)
                    {
                        oCommunicationHandler.SendMessageOfType(null, m_tvTreeView.SelectedNode.Tag, 16);
                    }
                    else
                    {
                        //Networked Mode
                        MagicPanelDataObjects.CTreeNodePanel oPanelToSendMsgsto = (MagicPanelDataObjects.CTreeNodePanel)Common.CExtendedHelperClass.SetSelectedTreeNode(m_oEnv.m_oCurrentTreeNode, "PANEL", true);

                        // ConnectToPanelIfRequired receives the handler by reference and may
                        // replace it, so the handler is read again after this call.
                        ConnectToPanelIfRequired(oPanelToSendMsgsto, ref oCommunicationHandler);
                        LogInToPanelIfRequired(oPanelToSendMsgsto, oCommunicationHandler);

                        if (oCommunicationHandler != null)
                        {
                            if ((oPanelToSendMsgsto.IsPhysicallyConnected && oPanelToSendMsgsto.IsLoggedIn) || (oPanelToSendMsgsto.IsLogicallyConnected))

                            {
                                oCommunicationHandler.SendMessageOfType(oPanelToSendMsgsto, m_tvTreeView.SelectedNode.Tag, 16);
                            }
                        }
                    }

                }

                else if (Selection == m_oEnv.GetResource(90241))
                {
                    // Same connection pattern as the branch above. Only the message type passed to
                    // SendMessageOfType differs.
                    MagicPanelCommunication.CMagicPanelCommunicationHandler oCommunicationHandler = null;
                    try
                    {
                        oCommunicationHandler = (MagicPanelCommunication.CMagicPanelCommunicationHandler)m_oEnv.GetObject(Common.CEnvironmentClassKeys.CommunicationObject);
                    }
                    catch (System.Exception)
                    {
                        oCommunicationHandler = null;
                    }

                    if (m_oEnv.SinglePanelMode == true)
                    {
                        oCommunicationHandler.SendMessageOfType(null, m_tvTreeView.SelectedNode.Tag, 17);
                    }
                    else
                    {
                        //Networked Mode
                        MagicPanelDataObjects.CTreeNodePanel oPanelToSendMsgsto = (MagicPanelDataObjects.CTreeNodePanel)Common.CExtendedHelperClass.SetSelectedTreeNode(m_oEnv.m_oCurrentTreeNode, "PANEL", true);

                        ConnectToPanelIfRequired(oPanelToSendMsgsto, ref oCommunicationHandler);
                        LogInToPanelIfRequired(oPanelToSendMsgsto, oCommunicationHandler);

                        if (oCommunicationHandler != null)
                        {
                            if ((oPanelToSendMsgsto.IsPhysicallyConnected && oPanelToSendMsgsto.IsLoggedIn) || (oPanelToSendMsgsto.IsLogicallyConnected))

                            {
                                oCommunicationHandler.SendMessageOfType(oPanelToSendMsgsto, m_tvTreeView.SelectedNode.Tag, 17);
                            }
                        }

                    }

                }

                else if (Selection == m_oEnv.GetResource(90242))
                {
                    // Same pattern once more, with its own message type.
                    MagicPanelCommunication.CMagicPanelCommunicationHandler oCommunicationHandler = null;
                    try
                    {
                        oCommunicationHandler = (MagicPanelCommunication.CMagicPanelCommunicationHandler)m_oEnv.GetObject(Common.CEnvironmentClassKeys.CommunicationObject);
                    }
                    catch (System.Exception)
                    {
                        oCommunicationHandler = null;
                    }

                    if (m_oEnv.SinglePanelMode == true)
                    {
                        oCommunicationHandler.SendMessageOfType(null, m_tvTreeView.SelectedNode.Tag, 18);
                    }
                    else
                    {
                        //Networked Mode
                        MagicPanelDataObjects.CTreeNodePanel oPanelToSendMsgsto = (MagicPanelDataObjects.CTreeNodePanel)Common.CExtendedHelperClass.SetSelectedTreeNode(m_oEnv.m_oCurrentTreeNode, "PANEL", true);

                        ConnectToPanelIfRequired(oPanelToSendMsgsto, ref oCommunicationHandler);
                        LogInToPanelIfRequired(oPanelToSendMsgsto, oCommunicationHandler);

                        if (oCommunicationHandler != null)
                        {
                            if ((oPanelToSendMsgsto.IsPhysicallyConnected && oPanelToSendMsgsto.IsLoggedIn) || (oPanelToSendMsgsto.IsLogicallyConnected))

                            {
                                oCommunicationHandler.SendMessageOfType(oPanelToSendMsgsto, m_tvTreeView.SelectedNode.Tag, 18);
                            }
                        }
                    }
                }
                else if (Selection == m_oEnv.GetResource(90255))
                {
                    //Auto Detection                  
                    if (m_oEnv.SinglePanelMode)
                    {
                        // Single panel auto detection uses the handler's connected panel. No
                        // connection step runs here.
                        System.Collections.ArrayList tNodes = new System.Collections.ArrayList();
                        MagicPanelCommunication.CMagicPanelCommunicationHandler oCommunicationHandler = (MagicPanelCommunication.CMagicPanelCommunicationHandler)m_oEnv.GetObject(Common.CEnvironmentClassKeys.CommunicationObject);
                        // The four trailing booleans select the detection mode and differ between
                        // the auto-detection entries in this method.
                        MagicPanelCommunication.CAutoDetection oAutoDetection = new MagicPanelCommunication.CAutoDetection(m_oEnv, oCommunicationHandler.PanelConnectedTo, false, false, true, false);
                        tNodes.Clear();
                        tNodes.Add(m_oEnv.m_oCurrentTreeNode);  // add the complete LSN
                        // SetNodes receives the current node's grandparent, its parent, and a
                        // one-element list that holds the current node.
                        oAutoDetection.SetNodes(m_oEnv.m_oCurrentTreeNode.m_oParent.m_oParent, m_oEnv.m_oCurrentTreeNode.m_oParent, tNodes);
                        oAutoDetection.ShowDialog();
                    }
                    else
                    {
                        // Networked auto detection first resolves the enclosing panel and runs the
                        // usual connect-and-login check. LSNAutoDetection runs only when that
                        // check passes.
                        MagicPanelDataObjects.CTreeNodePanel oPanelToSendMsgsto = (MagicPanelDataObjects.CTreeNodePanel)Common.CExtendedHelperClass.SetSelectedTreeNode(m_oEnv.m_oCurrentTreeNode, "PANEL", true);

                        MagicPanelCommunication.CMagicPanelCommunicationHandler oCommunicationHandler = null;
                        try
                        {
                            oCommunicationHandler = (MagicPanelCommunication.CMagicPanelCommunicationHandler)m_oEnv.GetObject(Common.CEnvironmentClassKeys.CommunicationObject);
                        }
                        catch (System.Exception)
                        {

                        }

                        ConnectToPanelIfRequired(oPanelToSendMsgsto, ref oCommunicationHandler);
                        LogInToPanelIfRequired(oPanelToSendMsgsto, oCommunicationHandler);

                        if (oCommunicationHandler != null)
                        {
                            if ((oPanelToSendMsgsto.IsPhysicallyConnected && oPanelToSendMsgsto.IsLoggedIn) || (oPanelToSendMsgsto.IsLogicallyConnected))
                            {
                                new MagicPanelToolbar.CCommunication(m_oEnv).LSNAutoDetection(oPanelToSendMsgsto, m_oEnv.m_oCurrentTreeNode);
                            }
                        }

                    }
                }
                else if (Selection == m_oEnv.GetResource(90256))
                {
                    //Copy all configuration data & transfer copyall.txt
                    MagicPanelCommunication.CMagicPanelCommunicationHandler oCommunicationHandler = (MagicPanelCommunication.CMagicPanelCommunicationHandler)m_oEnv.GetObject(Common.CEnvironmentClassKeys.CommunicationObject);

                    // This entry fetches the handler without a try and without a connection step.
                    // Networked mode only resolves which panel the message is addressed to.
                    if (m_oEnv.SinglePanelMode == true)
                    {
                        oCommunicationHandler.SendMessageOfType(null, m_tvTreeView.SelectedNode.Tag, 15);
                    }
                    else
                    {
                        //Networked Mode
                        MagicPanelDataObjects.CTreeNodePanel oPanelToSendMsgsto = (MagicPanelDataObjects.CTreeNodePanel)Common.CExtendedHelperClass.SetSelectedTreeNode(m_oEnv.m_oCurrentTreeNode, "PANEL", true);
                        oCommunicationHandler.SendMessageOfType(oPanelToSendMsgsto, m_tvTreeView.SelectedNode.Tag, 15);

                    }
                }
                else if (Selection == m_oEnv.GetResource(92058))
                {
                    //Start panel
                    MagicPanelCommunication.CMagicPanelCommunicationHandler oCommunicationHandler = (MagicPanelCommunication.CMagicPanelCommunicationHandler)m_oEnv.GetObject(Common.CEnvironmentClassKeys.CommunicationObject);
                    // The three start entries share CAutoDetection and differ in its boolean
                    // flags. The second sets a warning text on the dialog, and the third asks for
                    // OK before it creates the dialog.
                    MagicPanelCommunication.CAutoDetection oAutoDetection = new MagicPanelCommunication.CAutoDetection(m_oEnv, oCommunicationHandler.PanelConnectedTo, false, true, false, false);
                    oAutoDetection.ShowDialog();
                }
                else if (Selection == m_oEnv.GetResource(92060))
                {
                    //Start panel & Config
                    MagicPanelCommunication.CMagicPanelCommunicationHandler oCommunicationHandler = (MagicPanelCommunication.CMagicPanelCommunicationHandler)m_oEnv.GetObject(Common.CEnvironmentClassKeys.CommunicationObject);
                    MagicPanelCommunication.CAutoDetection oAutoDetection = new MagicPanelCommunication.CAutoDetection(m_oEnv, oCommunicationHandler.PanelConnectedTo, true, false, false, false);
                    oAutoDetection.DisplayAutoDetectionWarning = true;
                    oAutoDetection.WaringToDisplay = m_oEnv.GetResource(93624);
                    oAutoDetection.ShowDialog();
                }
                else if (Selection == m_oEnv.GetResource(92062))
                {
                    //Start panel, startup + fire alarm only
                    MagicPanelCommunication.CMagicPanelCommunicationHandler oCommunicationHandler = (MagicPanelCommunication.CMagicPanelCommunicationHandler)m_oEnv.GetObject(Common.CEnvironmentClassKeys.CommunicationObject);
                    if (UTIL.CMessageBox.Show(m_oEnv.GetResource(93625), m_oEnv.m_sGeneralCaption, MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.OK)
                    {
                        MagicPanelCommunication.CAutoDetection oAutoDetection = new MagicPanelCommunication.CAutoDetection(m_oEnv, oCommunicationHandler.PanelConnectedTo, true, false, false, false);
                        oAutoDetection.ShowDialog();
                    }
                }
                else if (Selection == m_oEnv.GetResource(90314))
                {
                    // LSNAutoDetection special module passport handling
                    ArrayList tNodes = new ArrayList();
                    // bConnected starts true, so outside networked mode the dialog opens without
                    // any connection check. Only networked mode can clear the flag.
                    bool bConnected = true;

                    MagicPanelCommunication.CMagicPanelCommunicationHandler oCommunicationHandler = null;
                    try
                    {
                        oCommunicationHandler = (MagicPanelCommunication.CMagicPanelCommunicationHandler)m_oEnv.GetObject(Common.CEnvironmentClassKeys.CommunicationObject);
                    }
                    catch (System.Exception)
                    {
                        oCommunicationHandler = null;
                    }

                    if (m_oEnv.NetworkedMode)
                    {
                        MagicPanelDataObjects.CTreeNodePanel oPanelToSendMsgsto = (MagicPanelDataObjects.CTreeNodePanel)Common.CExtendedHelperClass.SetSelectedTreeNode(m_oEnv.m_oCurrentTreeNode, "PANEL", true);

                        ConnectToPanelIfRequired(oPanelToSendMsgsto, ref oCommunicationHandler);
                        LogInToPanelIfRequired(oPanelToSendMsgsto, oCommunicationHandler);

                        if (oCommunicationHandler != null && ((oPanelToSendMsgsto.IsPhysicallyConnected && oPanelToSendMsgsto.IsLoggedIn) || (oPanelToSendMsgsto.IsLogicallyConnected)))
                        {
                            bConnected = true;
                        }
                        else
                        {
                            bConnected = false;
                        }
                    }

                    if (bConnected == true)
                    {
                        // In networked mode a true bConnected also guarantees that the handler is
                        // non-null. The current node and its parent and grandparent are passed as
                        // in single panel auto detection, with the passport handling flag set.
                        MagicPanelCommunication.CAutoDetection oAutoDetection = new MagicPanelCommunication.CAutoDetection(m_oEnv, oCommunicationHandler.PanelConnectedTo, false, false, false, false);
                        tNodes.Clear();
                        oAutoDetection.SpecialModulePassportHandling = true;
                        tNodes.Add(m_oEnv.m_oCurrentTreeNode);  // add the complete LSN
                        oAutoDetection.SetNodes(m_oEnv.m_oCurrentTreeNode.m_oParent.m_oParent, m_oEnv.m_oCurrentTreeNode.m_oParent, tNodes);
                        oAutoDetection.ShowDialog();
                        tNodes.Clear();
                    }

                }
                else if (Selection == m_oEnv.GetResource(94598) || Selection == m_oEnv.GetResource(94595))
                {
                    //Serial number check / Serial number check & update
                    bool bConnected = true;
                    MagicPanelCommunication.CMagicPanelCommunicationHandler oCommunicationHandler = null;
                    try
                    {
                        oCommunicationHandler = (MagicPanelCommunication.CMagicPanelCommunicationHandler)m_oEnv.GetObject(Common.CEnvironmentClassKeys.CommunicationObject);
                    }
                    catch (System.Exception)
                    {
                        oCommunicationHandler = null;
                    }
                    // oPanelToSendMsgsto is assigned only in networked mode. Together with the
                    // null test below, the serial number dialogs therefore open only in networked
                    // mode, after a successful connection.
                    MagicPanelDataObjects.CTreeNodePanel oPanelToSendMsgsto = null;
                    if (m_oEnv.NetworkedMode)
                    {
                        oPanelToSendMsgsto = (MagicPanelDataObjects.CTreeNodePanel)Common.CExtendedHelperClass.SetSelectedTreeNode(m_oEnv.m_oCurrentTreeNode, "PANEL", true);

                        ConnectToPanelIfRequired(oPanelToSendMsgsto, ref oCommunicationHandler);
                        LogInToPanelIfRequired(oPanelToSendMsgsto, oCommunicationHandler);

                        if (oCommunicationHandler != null && ((oPanelToSendMsgsto.IsPhysicallyConnected && oPanelToSendMsgsto.IsLoggedIn) || (oPanelToSendMsgsto.IsLogicallyConnected)))
                        {
                            bConnected = true;
                        }
                        else
                        {
                            bConnected = false;
                        }
                    }

                    if (bConnected && oPanelToSendMsgsto != null)
                    {
                        MagicPanelCommunication.CollectSerialNoDlg oSNCheck = new MagicPanelCommunication.CollectSerialNoDlg(m_oEnv, oPanelToSendMsgsto, true);
                        // The check entries pass bUploadSerialNo false, and the update entries
                        // below pass true. The constructor arguments are the same for both.
                        oSNCheck.bUploadSerialNo = false;
                        oSNCheck.ShowDialog();
                    }
                }
                else if (Selection == m_oEnv.GetResource(94597) || Selection == m_oEnv.GetResource(94601) || Selection == m_oEnv.GetResource(94600))
                {
                    //Serial number update / Serial number update (Rs232) / Serial number update + fire alarm only
                    bool bConnected = true;
                    MagicPanelCommunication.CMagicPanelCommunicationHandler oCommunicationHandler = null;
                    try
                    {
                        oCommunicationHandler = (MagicPanelCommunication.CMagicPanelCommunicationHandler)m_oEnv.GetObject(Common.CEnvironmentClassKeys.CommunicationObject);
                    }
                    catch (System.Exception)
                    {
                        oCommunicationHandler = null;
                    }
                    MagicPanelDataObjects.CTreeNodePanel oPanelToSendMsgsto = null;
                    if (m_oEnv.NetworkedMode)
                    {
                        oPanelToSendMsgsto = (MagicPanelDataObjects.CTreeNodePanel)Common.CExtendedHelperClass.SetSelectedTreeNode(m_oEnv.m_oCurrentTreeNode, "PANEL", true);

                        ConnectToPanelIfRequired(oPanelToSendMsgsto, ref oCommunicationHandler);
                        LogInToPanelIfRequired(oPanelToSendMsgsto, oCommunicationHandler);

                        if (oCommunicationHandler != null && ((oPanelToSendMsgsto.IsPhysicallyConnected && oPanelToSendMsgsto.IsLoggedIn) || (oPanelToSendMsgsto.IsLogicallyConnected)))
                        {
                            bConnected = true;
                        }
                        else
                        {
                            bConnected = false;
                        }
                    }

                    if (bConnected && oPanelToSendMsgsto != null)
                    {
                        MagicPanelCommunication.CollectSerialNoDlg oSNCheck = new MagicPanelCommunication.CollectSerialNoDlg(m_oEnv, oPanelToSendMsgsto, true);
                        oSNCheck.bUploadSerialNo = true;
                        oSNCheck.ShowDialog();
                    }
                }
                else if (Selection == m_oEnv.GetResource(94596) || Selection == m_oEnv.GetResource(94599))
                {
                    //Serial number delete / Serial number delete + fire alarm only
                    bool bConnected = true;

                    MagicPanelCommunication.CMagicPanelCommunicationHandler oCommunicationHandler = null;
                    try
                    {
                        oCommunicationHandler = (MagicPanelCommunication.CMagicPanelCommunicationHandler)m_oEnv.GetObject(Common.CEnvironmentClassKeys.CommunicationObject);
                    }
                    catch (System.Exception)
                    {
                        oCommunicationHandler = null;
                    }
                    MagicPanelDataObjects.CTreeNodePanel oPanelToSendMsgsto = null;
                    if (m_oEnv.NetworkedMode)
                    {
                        oPanelToSendMsgsto = (MagicPanelDataObjects.CTreeNodePanel)Common.CExtendedHelperClass.SetSelectedTreeNode(m_oEnv.m_oCurrentTreeNode, "PANEL", true);

                        ConnectToPanelIfRequired(oPanelToSendMsgsto, ref oCommunicationHandler);
                        LogInToPanelIfRequired(oPanelToSendMsgsto, oCommunicationHandler);

                        if (oCommunicationHandler != null && ((oPanelToSendMsgsto.IsPhysicallyConnected && oPanelToSendMsgsto.IsLoggedIn) || (oPanelToSendMsgsto.IsLogicallyConnected)))
                        {
                            bConnected = true;
                        }
                        else
                        {
                            bConnected = false;
                        }
                    }

                    if (bConnected && oPanelToSendMsgsto != null)
                    {
                        // Deletion asks for confirmation first, and StopSerialNo runs only when
                        // the answer is OK.
                        if (UTIL.CMessageBox.Show(m_oEnv.GetResource(94635), m_oEnv.GetResource(94636), MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.OK)
                        {
                            new MagicPanelToolbar.CCommunication(m_oEnv).StopSerialNo(oPanelToSendMsgsto);
                        }
                    }
                }
                else if (Selection == m_oEnv.GetResource(90336) || Selection == m_oEnv.GetResource(90337))
                {
                    // CMN commands
                    NavigateTreeNodes(m_oEnv.m_oCurrentTreeNode, Selection);
                }
                else if (Selection == m_oEnv.GetResource(93569))
                {
                    // Add days
                    CAddDays oMakeDays = new CAddDays(m_oEnv, "WEEKDAY", m_oEnv.m_oCurrentTreeNode);
                    // CAddDays gets the literal WEEKDAY here and HOLIDAY in the next branch, along
                    // with the current node.
                    oMakeDays.ShowDialog();
                }
                else if (Selection == m_oEnv.GetResource(93568))
                {
                    // Add days
                    CAddDays oMakeDays = new CAddDays(m_oEnv, "HOLIDAY", m_oEnv.m_oCurrentTreeNode);
                    oMakeDays.ShowDialog();
                }
                else if (Selection == m_oEnv.GetResource(90338) || Selection == m_oEnv.GetResource(90339))
                {
                    // Split / merge days
                    ProcessSplitMergeOperation(m_oEnv.m_oCurrentTreeNode, Selection);
                    // The list view is refreshed after the split or merge has changed the current
                    // node's days.
                    FormPanelView.RefreshListView();
                }
                else if (Selection == m_oEnv.GetResource(92810))
                {
                    // Quick report
                    try
                    {
                        // If the report dialog fails, the failure is logged and a generic error
                        // message is shown instead of passing the exception to the caller.
                        MagicPanelReports.CQuickReport oNodeInformation = new MagicPanelReports.CQuickReport(m_oEnv);
                        oNodeInformation.ShowDialog();
                    }
                    catch (System.Exception ex)
                    {
                        Common.CExceptionLogger.WriteException(this.ToString(), ex, true);
                        UTIL.CMessageBox.Show(m_oEnv.GetResource(92581), m_oEnv.m_sGeneralCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else if (Selection == m_oEnv.GetResource(94449))
                {
                    //Ethernet configuration report
                    try
                    {
                        MagicPanelReports.CEthernetConfigurationReport oEthernetReport = new MagicPanelReports.CEthernetConfigurationReport(m_oEnv);
                        oEthernetReport.ShowDialog();
                    }
                    catch (System.Exception ex)
                    {
                        Common.CExceptionLogger.WriteException(this.ToString(), ex, true);
                        UTIL.CMessageBox.Show(m_oEnv.GetResource(92581), m_oEnv.m_sGeneralCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else if (Selection == m_oEnv.GetResource(94465))
                {
                    //Ethernet configuration grid
                    MagicPanelGUI.CEthernetConfig_DataGrid CECFGGrid = new MagicPanelGUI.CEthernetConfig_DataGrid(m_oEnv);
                    CECFGGrid.ShowDialog();
                }
                else if (Selection == m_oEnv.GetResource(92826))
                {
                    // Current checker report
                    CCurrentCheckerRptDlg CCRD = new CCurrentCheckerRptDlg(m_oEnv, m_oEnv.m_oCurrentTreeNode);
                    CCRD.ShowDialog();
                }
                else if (Selection == m_oEnv.GetResource(93809) && m_oEnv.NetworkedMode)
                {
                    //Add FPA 5000
                    CreateFPA5000Node(false);
                }
                else if ((Selection == m_oEnv.GetResource(93886) || Selection == m_oEnv.GetResource(94906)) && m_oEnv.NetworkedMode)
                {
                    //Add FPA 5000 or Add / Update FPA 5000's with LSN Info
                    CreateFPA5000Node(true);
                }
                else if (Selection == m_oEnv.GetResource(94026) && m_oEnv.NetworkedMode) //Add OPC Server
                {
                    // When IsOneMoreOPCNodeAllowed returns false, the error lists the per-node
                    // limit, the network limit and the current point count across nodes. Otherwise
                    // the node is created with the OPC_SERVER type string.
                    if (oSensorCounter.IsOneMoreOPCNodeAllowed(m_oEnv.m_oCurrentTreeNode) == false)
                    {
                        int iCount = oSensorCounter.GetAllPointsCountAcrossNodes(m_oEnv.m_oCurrentTreeNode);
                        string sMessage = m_oEnv.GetResource(94026) + " " + m_oEnv.GetResource(94207) + " " + MagicPanelDependency.CSensorCounter.MaxPointsFPA5000Node + "\n" +
                                          m_oEnv.GetResource(94208) + " " + MagicPanelDependency.CSensorCounter.MaxPointsForNwk + "\n" +
                                          m_oEnv.GetResource(94209) + " " + iCount;
                        UTIL.CMessageBox.Show(sMessage, m_oEnv.m_sGeneralCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                    {
                        CreateFPA5000Node("OPC_SERVER");
                    }
                }
                else if (Selection == m_oEnv.GetResource(94411) && m_oEnv.NetworkedMode) //Add MCP Server
                {
                    // The MCP and FSI entries reuse the same allowance check and message layout,
                    // each with its own leading resource, and create nodes with their own type
                    // strings.
                    if (oSensorCounter.IsOneMoreOPCNodeAllowed(m_oEnv.m_oCurrentTreeNode) == false)
                    {
                        int iCount = oSensorCounter.GetAllPointsCountAcrossNodes(m_oEnv.m_oCurrentTreeNode);
                        string sMessage = m_oEnv.GetResource(94401) + " " + m_oEnv.GetResource(94207) + " " + MagicPanelDependency.CSensorCounter.MaxPointsFPA5000Node + "\n" +
                                          m_oEnv.GetResource(94208) + " " + MagicPanelDependency.CSensorCounter.MaxPointsForNwk + "\n" +
                                          m_oEnv.GetResource(94209) + " " + iCount;
                        UTIL.CMessageBox.Show(sMessage, m_oEnv.m_sGeneralCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                    {
                        CreateFPA5000Node("MCP_SERVER");
                    }
                }
                else if (Selection == m_oEnv.GetResource(94399) && m_oEnv.NetworkedMode) //Add FSI Server
                {
                    if (oSensorCounter.IsOneMoreOPCNodeAllowed(m_oEnv.m_oCurrentTreeNode) == false)
                    {
                        int iCount = oSensorCounter.GetAllPointsCountAcrossNodes(m_oEnv.m_oCurrentTreeNode);
                        string sMessage = m_oEnv.GetResource(94402) + " " + m_oEnv.GetResource(94207) + " " + MagicPanelDependency.CSensorCounter.MaxPointsFPA5000Node + "\n" +
                                          m_oEnv.GetResource(94208) + " " + MagicPanelDependency.CSensorCounter.MaxPointsForNwk + "\n" +
                                          m_oEnv.GetResource(94209) + " " + iCount;
                        UTIL.CMessageBox.Show(sMessage, m_oEnv.m_sGeneralCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                    {
                        CreateFPA5000Node("FSI_SERVER");
                    }
                }
                else if ((Selection == m_oEnv.GetResource(87602) || Selection == m_oEnv.GetResource(87603)) && m_oEnv.NetworkedMode)
                {
                    //Export replicated counter or printer
                    MagicPanelDependency.CReplicationOfMiscSis oHelper = new MagicPanelDependency.CReplicationOfMiscSis(m_oEnv);

                    // Exports are refused once the replicated item count reaches
                    // MAX_REPLICATED_ITEMS. For example, if the limit were 10, nine existing items
                    // would still allow an export and ten would not.
                    if (oHelper.GetReplicatedItemsCount(m_oEnv.m_oCurrentTreeNode) < MagicPanelDependency.CReplicationOfMiscSis.MAX_REPLICATED_ITEMS)
                    {
                        // Counters and DEVCOUNTERs go through ExportCounter, and printers go
                        // through ExportSi. The first bool is true for this entry and false for
                        // the other. Any other node name does nothing.
                        if (Selection == m_oEnv.GetResource(87602))    //Export To Network
                        {
                            if (m_oEnv.m_oCurrentTreeNode.GetNodeName() == "COUNTER" || m_oEnv.m_oCurrentTreeNode.GetNodeName() == "DEVCOUNTER")
                            {
                                ExportCounter((MagicPanelDataObjects.CTreeNodeCounter)m_oEnv.m_oCurrentTreeNode, true, true);
                            }
                            else if (m_oEnv.m_oCurrentTreeNode.GetNodeName() == "PRINTER")
                            {
                                oHelper.ExportSi((MagicPanelDataObjects.CExportableSi)m_oEnv.m_oCurrentTreeNode, true);
                            }
                        }
                        else
                        {
                            if (m_oEnv.m_oCurrentTreeNode.GetNodeName() == "COUNTER" || m_oEnv.m_oCurrentTreeNode.GetNodeName() == "DEVCOUNTER")
                            {
                                ExportCounter((MagicPanelDataObjects.CTreeNodeCounter)m_oEnv.m_oCurrentTreeNode, false, true);
                            }
                            else if (m_oEnv.m_oCurrentTreeNode.GetNodeName() == "PRINTER")
                            {
                                oHelper.ExportSi((MagicPanelDataObjects.CExportableSi)m_oEnv.m_oCurrentTreeNode, false);
                            }
                        }
                    }
                    else
                    {
                        string sInformation = m_oEnv.GetResource(94106) + " " + MagicPanelDependency.CReplicationOfMiscSis.MAX_REPLICATED_ITEMS;
                        UTIL.CMessageBox.Show(sInformation, m_oEnv.m_sGeneralCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
                else if (Selection == m_oEnv.GetResource(93845))
                {
                    // List used counters
                    CUsedCountersListDialog oUsedCountersList = new CUsedCountersListDialog(m_oEnv);
                    oUsedCountersList.ShowDialog();
                }
                else if (Selection == m_oEnv.GetResource(93888))
                {
                    // GoTo Actual Node In the mimic
                    if (m_oEnv.m_oCurrentTreeNode.GetNodeName() == "PRINTER")
                    {
                        // For a printer, its linked imported SI is followed first. Any other node
                        // is cast directly to CImportedSi.
                        MagicPanelDataObjects.CImportedSi tempNode = ((MagicPanelDataObjects.CTreeNodePrinter)m_oEnv.m_oCurrentTreeNode).LinkedNode;
                        GoToActualSINode(tempNode);
                    }
                    else
                    {
                        GoToActualSINode((MagicPanelDataObjects.CImportedSi)m_oEnv.m_oCurrentTreeNode);
                    }

                }
                else if (Selection == m_oEnv.GetResource(93852))
                {
                    // After the user answers Yes, the counter's or printer's LinkedNode is deleted
                    // through the NodeControl object kept in the environment. A null link is
                    // skipped.
                    if (m_oEnv.m_oCurrentTreeNode.GetNodeName() == "COUNTER" || m_oEnv.m_oCurrentTreeNode.GetNodeName() == "DEVCOUNTER")
                    {
                        if (UTIL.CMessageBox.Show(m_oEnv.GetResource(93856), m_oEnv.m_sGeneralCaption, MessageBoxButtons.YesNo) == DialogResult.Yes)
                        {
                            Common.IConfigurationNode tmpNode = ((MagicPanelDataObjects.CTreeNodeCounter)m_oEnv.m_oCurrentTreeNode).LinkedNode;

                            if (tmpNode != null)
                            {
                                ((Common.CGenericNodeControl)m_oEnv.GetObject(Common.CEnvironmentClassKeys.NodeControl)).DeleteNode(tmpNode);
                            }
                        }
                    }
                    else if (m_oEnv.m_oCurrentTreeNode.GetNodeName() == "PRINTER")
                    {
                        if (UTIL.CMessageBox.Show(m_oEnv.GetResource(93995), m_oEnv.m_sGeneralCaption, MessageBoxButtons.YesNo) == DialogResult.Yes)
                        {
                            Common.IConfigurationNode tmpNode = ((MagicPanelDataObjects.CExportableSi)m_oEnv.m_oCurrentTreeNode).LinkedNode;

                            if (tmpNode != null)
                            {
                                ((Common.CGenericNodeControl)m_oEnv.GetObject(Common.CEnvironmentClassKeys.NodeControl)).DeleteNode(tmpNode);
                            }
                        }
                    }
                }
                else if (Selection == m_oEnv.GetResource(93851))
                {
                    //GoTo Actual Node In the tree
                    if (m_oEnv.m_oCurrentTreeNode.GetNodeName() == "REMOTE_COUNTER")
                    {
                        // REMOTE_COUNTER nodes are passed on as they are. Any other node is
                        // treated as an imported counter, and its LinkedNode is used.
                        GoToActualCounterNode((MagicPanelDataObjects.CTreeNodeCounter)m_oEnv.m_oCurrentTreeNode);
                    }
                    else
                    {
                        MagicPanelDataObjects.CTreeNodeImportedCounter tempNode = m_oEnv.m_oCurrentTreeNode as MagicPanelDataObjects.CTreeNodeImportedCounter;
                        GoToActualCounterNode(tempNode.LinkedNode);
                    }
                }
                else if (Selection == m_oEnv.GetResource(93875))
                {
                    // Diagram and reports
                    if (oFrmDiarpt == null)
                    {
                        // The diagram window is created once, shown without blocking, and its
                        // Closing event is routed to oFrmDiarpt_Closing. Later selections reuse
                        // the existing window: they focus it if possible, maximize it and bring it
                        // to the front.
                        oFrmDiarpt = new BRATEZA.PanelConfig.DiagramReports.CFrmDReport(m_oEnv);
                        oFrmDiarpt.Closing += oFrmDiarpt_Closing;
                        oFrmDiarpt.Show();
                    }
                    else
                    {
                        if (oFrmDiarpt.CanFocus)
                        {
                            oFrmDiarpt.Focus();
                        }
                        oFrmDiarpt.WindowState = FormWindowState.Maximized;
                    }
                    oFrmDiarpt.BringToFront();
                }
                else if (Selection == m_oEnv.GetResource(94510))
                {
                    // Network Topolog view
                    if (oNetTopology == null)
                    {
                        // The topology view follows the same single-window pattern, with
                        // oNetTop_Closing handling its Closing event.
                        oNetTopology = new BRATEZA.PanelConfig.DiagramReports.CNetworkTopologView(m_oEnv);
                        oNetTopology.Closing += oNetTop_Closing;
                        oNetTopology.Show();
                    }
                    else
                    {
                        if (oNetTopology.CanFocus)
                        {
                            oNetTopology.Focus();
                        }
                        oNetTopology.WindowState = FormWindowState.Maximized;
                    }
                    oNetTopology.BringToFront();
                }
                else if (Selection == m_oEnv.GetResource(93999))
                {
                    // Exports imports used sis info
                    try
                    {
                        // The collected data is kept in the m_oData field before it is passed to
                        // the report dialog.
                        m_oData = GetExportsImportsItemsData();
                        MagicPanelReports.CExportsImportsUsedSIs oExportsImportsUsedSIs = new MagicPanelReports.CExportsImportsUsedSIs(m_oEnv, m_oData);
                        oExportsImportsUsedSIs.ShowDialog();
                    }
                    catch (System.Exception ex)
                    {
                        Common.CExceptionLogger.WriteException(this.ToString(), ex, true);
                        UTIL.CMessageBox.Show(m_oEnv.GetResource(92581), m_oEnv.m_sGeneralCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else if (Selection == m_oEnv.GetResource(94163))
                {
                    // Network overview
                    try
                    {
                        MagicPanelReports.CNetworkOverview oNetworkOverview = new MagicPanelReports.CNetworkOverview(m_oEnv);
                        oNetworkOverview.ShowDialog();
                    }
                    catch (System.Exception ex)
                    {
                        Common.CExceptionLogger.WriteException(this.ToString(), ex, true);
                        UTIL.CMessageBox.Show(m_oEnv.GetResource(92581), m_oEnv.m_sGeneralCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else if (Selection == m_oEnv.GetResource(94194))
                {
                    //Consitency check for SI used elements in mimic
                    object[,] val = null;
                    bool HasBrokenLinks;
                    // AreBrokenExportImportLinking fills val by reference with the broken links it
                    // reports.
                    HasBrokenLinks = m_oNetworkCheck.AreBrokenExportImportLinking(m_oEnv.m_oCurrentTreeNode, ref val);
                    Common.IConfigurationNode oNetworkNode = null;

                    // The node holding the networks is the current node when that node is NODES,
                    // and otherwise the current node's parent.
                    if (m_oEnv.m_oCurrentTreeNode.GetNodeName() == "NODES")
                    {
                        oNetworkNode = m_oEnv.m_oCurrentTreeNode;
                    }
                    else
                    {
                        oNetworkNode = m_oEnv.m_oCurrentTreeNode.m_oParent;
                    }

                    // Broken links open a results window without blocking. When there are none,
                    // the FBF city tie linking is updated for every network below that node before
                    // the information message appears.
                    if (HasBrokenLinks)
                    {
                        MagicPanelDependency.CExportsImportsConsistencyCheckResults tmpConsistencyResult = new MagicPanelDependency.CExportsImportsConsistencyCheckResults(m_oEnv, oNetworkNode, val);
                        tmpConsistencyResult.Show();
                    }
                    else
                    {
                        //Create City Tie FBF consistency check and update, if required.
                        foreach (MagicPanelDataObjects.CTreeNodeNetwork oNetNode in oNetworkNode.m_oSubNodes)
                        {
                            ((MagicPanelDependency.CNetworkPanelDependency)m_oDependencyManager.GetDependencyObject(oNetNode)).UpdateFBFCityTieLinking(oNetNode);
                        }
                        UTIL.CMessageBox.Show(m_oEnv.GetResource(10574), m_oEnv.m_sGeneralCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }

                }
                else if (Selection == m_oEnv.GetResource(94858))
                {
                    //Authenticate FPA
                    Common.IConfigurationNode oNetworkNode = null;

                    // Chooses the node holding the networks in the same way, then passes it to
                    // AuthenticateCM.
                    if (m_oEnv.m_oCurrentTreeNode.GetNodeName() == "NODES")
                    {
                        oNetworkNode = m_oEnv.m_oCurrentTreeNode;
                    }
                    else
                    {
                        oNetworkNode = m_oEnv.m_oCurrentTreeNode.m_oParent;
                    }                    
                    new MagicPanelToolbar.CCommunication(m_oEnv).AuthenticateCM(oNetworkNode);
                }
                else if (Selection == m_oEnv.GetResource(40277))
                {
                    //Export To Network

                    if (new MagicPanelDependency.CReplicationOfMiscSis(m_oEnv).GetReplicatedItemsCount(m_oEnv.m_oCurrentTreeNode) >= MagicPanelDependency.CReplicationOfMiscSis.MAX_REPLICATED_ITEMS)
                    {
                        // Reached when the count is at or above the limit, which is the complement
                        // of the strict less-than test used by the other export entry.
                        string sInformation = m_oEnv.GetResource(94106) + " " + MagicPanelDependency.CReplicationOfMiscSis.MAX_REPLICATED_ITEMS;
                        UTIL.CMessageBox.Show(sInformation, m_oEnv.m_sGeneralCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }

                    else
                    {
                        CExportSIFrm oSelectExportSIForm = new CExportSIFrm(m_oEnv);
                        if (DialogResult.OK == oSelectExportSIForm.ShowDialog())
                        {
                      

                            if (oSelectExportSIForm.SIItemsToBeExported.Count > 0)
                            {
                                // The flag passed to ExportSi becomes true as soon as more than
                                // one item is selected.
                                bool bExportMoreThan10SIsAtATime = false;

                                if (oSelectExportSIForm.SIItemsToBeExported.Count > 1)
                                {
                                    bExportMoreThan10SIsAtATime = true;
                                }

                                ((System.Windows.Forms.TreeView)FormPanelView.PanelTreeView).BeginUpdate();
                                // The bar spans 0 to the item count and advances by iProgressCalc
                                // for each exported item. For example, four items give Maximum 4
                                // and four increments.
                                oExportImportProgress.m_oProgressBar.Minimum = 0;
                                oExportImportProgress.m_oProgressBar.Maximum = oSelectExportSIForm.SIItemsToBeExported.Count;
                                oExportImportProgress.m_oOperationToBePerformed.Text = m_oEnv.GetResource(10497);
                                oExportImportProgress.Show();
                                oExportImportProgress.Refresh();
                                bRunProgressBar = true;

                                MagicPanelDependency.CReplicationOfMiscSis oHelper = new MagicPanelDependency.CReplicationOfMiscSis(m_oEnv);

                                foreach (Common.IConfigurationNode nItem in oSelectExportSIForm.SIItemsToBeExported)
                                {
                                    oHelper.ExportSi((MagicPanelDataObjects.CExportableSi)nItem, oSelectExportSIForm.IsGroupScope, bExportMoreThan10SIsAtATime);

                                    if (bRunProgressBar)
                                    {
                                        oExportImportProgress.m_oProgressBar.Increment(iProgressCalc);
                                    }
                                }
                                // Nodes under the current node are sorted once, after all exports.
                                // Painting then resumes, and the progress window closes.
                                m_oAddition.SortNodes(m_oEnv.m_oCurrentTreeNode);
                                ((System.Windows.Forms.TreeView)FormPanelView.PanelTreeView).EndUpdate();
                                if (bRunProgressBar)
                                {
                                    oExportImportProgress.Close();
                                }
                            }
                        }
                    }
                }
                else if (Selection == m_oEnv.GetResource(40278))
                {
                    //Import replicated SI(s)
                    CImportReplicatedSi oSelectImportSIForm = new CImportReplicatedSi(m_oEnv);
                    if (DialogResult.OK == oSelectImportSIForm.ShowDialog())
                    {                       

                        if (oSelectImportSIForm.SIItemsToBeImported.Count > 0)
                        {
                            ((System.Windows.Forms.TreeView)FormPanelView.PanelTreeView).BeginUpdate();
                            oExportImportProgress.m_oProgressBar.Minimum = 0;
                            oExportImportProgress.m_oProgressBar.Maximum = oSelectImportSIForm.SIItemsToBeImported.Count;
                            oExportImportProgress.m_oOperationToBePerformed.Text = m_oEnv.GetResource(10498);
                            oExportImportProgress.Show();
                            oExportImportProgress.Refresh();
                            bRunProgressBar = true;

                            MagicPanelDependency.CReplicationOfMiscSis oHelper = new MagicPanelDependency.CReplicationOfMiscSis(m_oEnv);
                            // The target network is resolved once from the current node, and every
                            // selected SI is imported into it.
                            Common.IConfigurationNode oNetNode = Common.CExtendedHelperClass.SetSelectedTreeNode(m_oEnv.m_oCurrentTreeNode, "NETWORK", true);
                            foreach (MagicPanelDataObjects.CExportedSi nItem in oSelectImportSIForm.SIItemsToBeImported)
                            {
                                // With deferred loading, an unloaded panel prompts before each
                                // import until it is loaded. Answering No ends the painting
                                // suspension, closes the progress window and returns true. Items
                                // imported before that point stay imported.
                                if (m_oEnv.DeferredLoading && ((MagicPanelDataObjects.CTreeNodeNetwork)oNetNode).PanelNode.IsUILoaded == false)
                                {
                                    if (DialogResult.Yes == UTIL.CMessageBox.Show(m_oEnv.GetResource(10614), m_oEnv.m_sGeneralCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                                    {
                                        LoadUnloadNetwork(((MagicPanelDataObjects.CTreeNodeNetwork)oNetNode).PanelNode, true, false);
                                    }
                                    else
                                    {
                                        ((System.Windows.Forms.TreeView)FormPanelView.PanelTreeView).EndUpdate();
                                        if (bRunProgressBar)
                                        {
                                            oExportImportProgress.Close();
                                        }
                                        return true;
                                    }
                                }
                                oHelper.ImportSi(nItem, (MagicPanelDataObjects.CTreeNodeNetwork)oNetNode, true);
                                if (bRunProgressBar)
                                {
                                    oExportImportProgress.m_oProgressBar.Increment(iProgressCalc);
                                }

                                // Printer SIs additionally run AutoImportPrinters against the
                                // target network.
                                if (nItem.GetPropertyValue(m_oCommonlyUsedResources.SiType) == "MP_SI_PRINTER")
                                {
                                    MagicPanelDataObjects.CTreeNodeNetwork oTmpNetwork = (MagicPanelDataObjects.CTreeNodeNetwork)Common.CExtendedHelperClass.SetSelectedTreeNode(nItem, "NETWORK", true);
                                    m_oNetworkCheck.AutoImportPrinters(nItem, (MagicPanelDataObjects.CTreeNodeNetwork)oNetNode, true);
                                }
                            }
                            m_oAddition.SortNodes(m_oEnv.m_oCurrentTreeNode);
                            ((System.Windows.Forms.TreeView)FormPanelView.PanelTreeView).EndUpdate();
                            if (bRunProgressBar)
                            {
                                oExportImportProgress.Close();
                            }
                        }
                    }
                }

                else if (Selection == m_oEnv.GetResource(94102))
                {
                    //List used elements
                    m_oImportsData = GetImportsItemsData();
                    MagicPanelReports.CImportsTypes oImportTypeDisplay = new MagicPanelReports.CImportsTypes(m_oEnv, m_oImportsData, m_sImportsNodeName);
                    oImportTypeDisplay.ShowDialog();
                }
                else if (Selection == m_oEnv.GetResource(94136))
                {
                    // Execute consistency check for MTS
                    if (m_oEnv.m_oCurrentTreeNode.GetNodeName() == "FAT")
                    {
                        new MagicPanelDependency.CMTSConsistencyCheck(m_oEnv).ExecuteConsistencyCheckForMTS(m_oEnv.m_oCurrentTreeNode, false);
                    }
                }
                else if (Selection == m_oEnv.GetResource(40285))
                {
                    //Import replicated counter(s)
                    CImportReplicatedSi oSelectImportSIForm = new CImportReplicatedSi(m_oEnv);
                    // The target network is resolved before the dialog opens, whatever the
                    // dialog's result.
                    MagicPanelDataObjects.CTreeNodeNetwork oNetNode = (MagicPanelDataObjects.CTreeNodeNetwork)Common.CExtendedHelperClass.SetSelectedTreeNode(m_oEnv.m_oCurrentTreeNode, "NETWORK", true);
                    if (DialogResult.OK == oSelectImportSIForm.ShowDialog())
                    {
                        if (oSelectImportSIForm.SIItemsToBeImported.Count > 0)
                        {
                            ((System.Windows.Forms.TreeView)FormPanelView.PanelTreeView).BeginUpdate();

                            foreach (MagicPanelDataObjects.CTreeNodeExportedCounter nItem in oSelectImportSIForm.SIItemsToBeImported)
                            {
                                // Picks the lowest address from 1 to 59999 that is not yet in
                                // m_oPositionArray. For example, taken positions {1, 2, 4} give 3.
                                // If every one of them is taken, the address stays at 1.
                                int iAvaliableAddress = 1;
                                for (int iCounter = 1; iCounter < 60000; iCounter++)
                                {
                                    if (!oSelectImportSIForm.m_oPositionArray.Contains(iCounter))
                                    {
                                        iAvaliableAddress = iCounter;
                                        break;
                                    }
                                }
                                // Recording the chosen address makes the next counter in this loop
                                // receive a different one.
                                oSelectImportSIForm.m_oPositionArray.Add(iAvaliableAddress);
                                ImportCounter(nItem, oNetNode, iAvaliableAddress.ToString());
                            }
                            ((System.Windows.Forms.TreeView)FormPanelView.PanelTreeView).EndUpdate();
                        }
                    }
                }
                else if (Selection == m_oEnv.GetResource(40286))
                {
                    //Export To Network
                    if (new MagicPanelDependency.CReplicationOfMiscSis(m_oEnv).GetReplicatedItemsCount(m_oEnv.m_oCurrentTreeNode) >= MagicPanelDependency.CReplicationOfMiscSis.MAX_REPLICATED_ITEMS)
                    {
                        string sInformation = m_oEnv.GetResource(94106) + " " + MagicPanelDependency.CReplicationOfMiscSis.MAX_REPLICATED_ITEMS;
                        UTIL.CMessageBox.Show(sInformation, m_oEnv.m_sGeneralCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }

                    else
                    {
                        CExportSIFrm oSelectExportSIForm = new CExportSIFrm(m_oEnv);

                        if (DialogResult.OK == oSelectExportSIForm.ShowDialog())
                        {
                            bool bExportMoreThan10SIsAtATime = false;
                        
                            // Here both the special message and the flag require more than 10
                            // items. For example, 11 counters show the message and 10 do not. The
                            // message is ended after the loop only when it was started.
                            if (oSelectExportSIForm.SIItemsToBeExported.Count > 10)
                            {
                                DisplayMessagesObject.DisplaySpecialMessage(0);//Export
                                bExportMoreThan10SIsAtATime = true;
                            }

                            if (oSelectExportSIForm.SIItemsToBeExported.Count > 0)
                            {

                                ((System.Windows.Forms.TreeView)FormPanelView.PanelTreeView).BeginUpdate();

                                foreach (MagicPanelDataObjects.CTreeNodeCounter nItem in oSelectExportSIForm.SIItemsToBeExported)
                                {
                                    // Counters that already have a LinkedNode are skipped.
                                    if (nItem.LinkedNode == null)
                                    {
                                        ExportCounter(nItem, oSelectExportSIForm.m_bExportToGroup, false);
                                    }
                                }
                                ((System.Windows.Forms.TreeView)FormPanelView.PanelTreeView).EndUpdate();
                            }


                            if (bExportMoreThan10SIsAtATime)
                            {
                                DisplayMessagesObject.EndSpecialMessage();
                            }
                        }
                    }
                }
                else if (Selection == m_oEnv.GetResource(94415))
                {
                    //Excel Config Export
                    if (m_oEnv.m_bConfigFileChanged)
                    {
                        // As before the sensim dialogs, pending edits are saved without
                        // confirmation before the export dialog opens.
                        m_oEnv.AttachObject(Common.CEnvironmentClassKeys.NoNeedToShowConfirmation, Common.CEnvironmentClassKeys.NoNeedToShowConfirmation);
                        ProcessPanelViewButtonPress(Common.ButtonTags.Save);
                        m_oEnv.RemoveObject(Common.CEnvironmentClassKeys.NoNeedToShowConfirmation);
                        m_oEnv.m_bConfigFileChanged = false;
                    }
                    CExportConfig oExportConfig = new CExportConfig(m_oEnv);
                    oExportConfig.ShowDialog();
                    // The export dialog is disposed once its modal session ends.
                    oExportConfig.Dispose();
                }
                else if (Selection == m_oEnv.GetResource(89459))
                {
                    //Syncronize LSN Rights
                    DialogResult dResyncrhonizeNodes = DialogResult.Yes;       //resyncs network if not yet loaded

                    //check whether network has already been loaded always (onlye the case if defered loading is not set)
                    try
                    {
                        // The NODES node is searched for under the environment's first sub-node.
                        // If its panels are not loaded, the user is asked, and Yes loads every
                        // node first. If the lookup throws, the catch leaves the answer at Yes.
                        List<Common.IConfigurationNode> oNetworkNode = new List<Common.IConfigurationNode>();
                        m_oHelper.GetAllOfSpecificName(oNetworkNode, m_oEnv.m_oSubNodes[0], "NODES", false);
                        if (!((MagicPanelDataObjects.CTreeNodesNode)(oNetworkNode[0])).ArePanelsLoaded)
                        {
                            dResyncrhonizeNodes = UTIL.CMessageBox.Show(m_oEnv.GetResource(10613), m_oEnv.m_sGeneralCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Information);
                            if (dResyncrhonizeNodes == DialogResult.Yes)
                            {
                                LoadAllNodes();
                            }
                        }
                    }
                    catch
                    {
                    }

                    if (dResyncrhonizeNodes == DialogResult.Yes)
                    {
                        // Synchronisation runs on a CMPThread while the progress dialog is shown
                        // modally. The synchronised nodes are read only after that dialog has
                        // closed.
                        Common.GeneralProgressBar oProgBar = new Common.GeneralProgressBar(m_oEnv);
                        Common.CMPThread pMPThread = new Common.CMPThread(oProgBar);
                        MagicPanelDependency.CRightsSyncronization oSync = new MagicPanelDependency.CRightsSyncronization(m_oEnv, pMPThread);
                        System.Threading.ThreadStart oStart = new System.Threading.ThreadStart(oSync.SynchronizeRights);
                        pMPThread.StartThread(oStart);
                        oProgBar.ShowDialog();

                        CSyncResults oResults = new CSyncResults(m_oEnv);
                        oResults.UpdateData(oSync.NodesSyncronized);
                        oResults.ShowDialog();
                    }

                }
                else if (Selection == m_oEnv.GetResource(94143))
                {
                    //Syncronize Time Controls
                    DialogResult dResyncrhonizeNodes = DialogResult.Yes;      //resyncs network if not yet loaded

                    //check whether network has already been loaded always (onlye the case if defered loading is not set)
                    try
                    {
                        List<Common.IConfigurationNode> oNetworkNode = new List<Common.IConfigurationNode>();
                        m_oHelper.GetAllOfSpecificName(oNetworkNode, m_oEnv.m_oSubNodes[0], "NODES", false);
                        // This entry asks only when the NODES node has more than one sub-node,
                        // whatever its load state.
                        if (((MagicPanelDataObjects.CTreeNodesNode)oNetworkNode[0]).m_oSubNodes.Count > 1)
                        {
                            dResyncrhonizeNodes = UTIL.CMessageBox.Show(m_oEnv.GetResource(10613), m_oEnv.m_sGeneralCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Information);
                            if (dResyncrhonizeNodes == DialogResult.Yes)
                            {
                                LoadAllNodes();
                            }
                        }
                    }
                    catch
                    {
                    }

                    if (dResyncrhonizeNodes == DialogResult.Yes)
                    {
                        Common.GeneralProgressBar oProgBar = new Common.GeneralProgressBar(m_oEnv);
                        Common.CMPThread pMPThread = new Common.CMPThread(oProgBar);
                        MagicPanelDependency.CTimeControlSynchronization oSync = new MagicPanelDependency.CTimeControlSynchronization(m_oEnv, pMPThread);
                        System.Threading.ThreadStart oStart = new System.Threading.ThreadStart(oSync.SynchronizeTimeControls);
                        pMPThread.StartThread(oStart);
                        oProgBar.ShowDialog();

                        CSyncResults oResults = new CSyncResults(m_oEnv);
                        oResults.UpdateData(oSync.NodesSyncronized);
                        oResults.ShowDialog();
                    }
                }
                else if (Selection == m_oEnv.GetResource(94144)) // Time Control SYNC
                {
                    //Syncronize Time Controls for Network
                    DialogResult dResyncrhonizeNodes = DialogResult.Yes;      //resyncs network if not yet loaded

                    //check whether network has already been loaded always (onlye the case if defered loading is not set)
                    try
                    {
                        List<Common.IConfigurationNode> oNetworkNode = new List<Common.IConfigurationNode>();
                        m_oHelper.GetAllOfSpecificName(oNetworkNode, m_oEnv.m_oSubNodes[0], "NODES", false);
                        // Here the question only gates the whole synchronisation. With Yes,
                        // LoadAllNodes runs in every case, including when no question was asked.
                        if (oNetworkNode[0].m_oSubNodes.Count > 1)
                        {
                            dResyncrhonizeNodes = UTIL.CMessageBox.Show(m_oEnv.GetResource(10613), m_oEnv.m_sGeneralCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Information);
                        }
                    }
                    catch
                    {
                    }

                    if (dResyncrhonizeNodes == DialogResult.Yes)
                    {
                        // Loads every node before the network-wide synchronisation thread starts.
                        LoadAllNodes();
                        Common.GeneralProgressBar oProgBar = new Common.GeneralProgressBar(m_oEnv);
                        Common.CMPThread pMPThread = new Common.CMPThread(oProgBar);
                        MagicPanelDependency.CTimeControlSynchronization oSync = new MagicPanelDependency.CTimeControlSynchronization(m_oEnv, pMPThread);
                        System.Threading.ThreadStart oStart = new System.Threading.ThreadStart(oSync.SynchronizeTimeControlsForNetwork);
                        pMPThread.StartThread(oStart);
                        oProgBar.ShowDialog();

                        CSyncResults oResults = new CSyncResults(m_oEnv);
                        oResults.UpdateData(oSync.NodesSyncronized);
                        oResults.ShowDialog();
                    }
                }
                else if (Selection == m_oEnv.GetResource(40096)) // Remove Red LED
                {
                    ((MagicPanelDependency.CLSNDependency)m_oDependencyManager.GetDependencyObject(m_oEnv.m_oCurrentTreeNode)).SetResetGreenLED(true);
                    // The dependency call above receives true for this entry and false for the
                    // next one. Either way the configuration is marked changed.
                    m_oEnv.m_bConfigFileChanged = true;
                }
                else if (Selection == m_oEnv.GetResource(40095)) // Add Red LED
                {
                    ((MagicPanelDependency.CLSNDependency)m_oDependencyManager.GetDependencyObject(m_oEnv.m_oCurrentTreeNode)).SetResetGreenLED(false);
                    m_oEnv.m_bConfigFileChanged = true;
                }
                else if (Selection == m_oEnv.GetResource(94286))
                {
                    //Reset LZ mapping default values to factory defaults or Reset FType to LZ mapping to factory defaults 
                    //or Reset ADI to LZ mapping to factory defaults
                    {
                        // The reset target depends on the current node. CONFIGURED_MAPPINGS resets
                        // the node itself, while the FTYPE and ADI mapping nodes reset their
                        // parent. Any other name only creates and disposes the helper.
                        MagicPanelDependency.CLZMappingRelated oLZHelper = new MagicPanelDependency.CLZMappingRelated(m_oEnv);

                        if (m_oEnv.m_oCurrentTreeNode.GetNodeName() == "CONFIGURED_MAPPINGS")
                        {
                            oLZHelper.RestoreDefaultValues(m_oEnv.m_oCurrentTreeNode);
                        }
                        else if (m_oEnv.m_oCurrentTreeNode.GetNodeName() == "FTYPE_LZ_MAPPINGS")
                        {
                            oLZHelper.ResetFTypeMappingValues(m_oEnv.m_oCurrentTreeNode.m_oParent);
                        }
                        else if (m_oEnv.m_oCurrentTreeNode.GetNodeName() == "LZ_ADIS")
                        {
                            oLZHelper.ResetADIMappingValues(m_oEnv.m_oCurrentTreeNode.m_oParent);
                        }
                        // The helper is disposed after whichever reset applied.
                        oLZHelper.Dispose();
                        oLZHelper = null;
                    }
                }
                else if (Selection == m_oEnv.GetResource(94753) || Selection == m_oEnv.GetResource(94761) || Selection == m_oEnv.GetResource(94760) || Selection == m_oEnv.GetResource(94765))
                {
                    //Commands from Serial Interface menu
                    bool bConnected = true;
                    MagicPanelCommunication.CMagicPanelCommunicationHandler oCommunicationHandler = null;
                    try
                    {
                        // The serial interface entries use the same connect-and-login pattern as
                        // the serial number entries, and the LED dialog is created only when a
                        // networked panel is connected.
                        oCommunicationHandler = (MagicPanelCommunication.CMagicPanelCommunicationHandler)m_oEnv.GetObject(Common.CEnvironmentClassKeys.CommunicationObject);
                    }
                    catch (System.Exception)
                    {
                        oCommunicationHandler = null;
                    }
                    
                    MagicPanelDataObjects.CTreeNodePanel oPanelToSendMsgsto = null;
                    if (m_oEnv.NetworkedMode)
                    {
                        oPanelToSendMsgsto = (MagicPanelDataObjects.CTreeNodePanel)Common.CExtendedHelperClass.SetSelectedTreeNode(m_oEnv.m_oCurrentTreeNode, "PANEL", true);

                        ConnectToPanelIfRequired(oPanelToSendMsgsto, ref oCommunicationHandler);
                        LogInToPanelIfRequired(oPanelToSendMsgsto, oCommunicationHandler);

                        if (oCommunicationHandler != null && ((oPanelToSendMsgsto.IsPhysicallyConnected && oPanelToSendMsgsto.IsLoggedIn) || (oPanelToSendMsgsto.IsLogicallyConnected)))
                        {
                            bConnected = true;
                        }
                        else
                        {
                            bConnected = false;
                        }
                    }

                    if (bConnected && oPanelToSendMsgsto != null)
                    {
                        try
                        {
                            MagicPanelCommunication.CDetectorLEDBlinkCtrlDlg oDetLEDBlink = new MagicPanelCommunication.CDetectorLEDBlinkCtrlDlg(m_oEnv, oPanelToSendMsgsto);
                            // Two entries act on the current node directly and return true. The
                            // other two first take the current node from the tree view's
                            // selection.
                            if (Selection == m_oEnv.GetResource(94753))
                            {
                                oDetLEDBlink.ContextMenu_ActivateLEDBlink(true, m_oEnv.m_oCurrentTreeNode);
                                return true;
                            }
                            else if (Selection == m_oEnv.GetResource(94760))
                            {
                                oDetLEDBlink.ContextMenu_ActivateLEDBlink(false, m_oEnv.m_oCurrentTreeNode);
                                return true;
                            }
                            else
                            {
                                // Overwrites both current-node fields in the environment with the
                                // tree view's selection. The change persists after this method
                                // returns.
                                m_oEnv.m_oCurrentSelectedNode = m_tvTreeView.SelectedNode;
                                m_oEnv.m_oCurrentTreeNode = (Common.IConfigurationNode)m_oEnv.m_oCurrentSelectedNode.Tag;
                                if (m_oEnv.m_oCurrentTreeNode.GetNodeName() == "POINT")
                                {
                                    List<Common.IConfigurationNode> nodes = new List<Common.IConfigurationNode>();

                                    MagicPanelDependency.CMagicPanelSpecificHelperClass.GetConnectedNodes(m_oEnv.m_oCurrentTreeNode, nodes, m_oEnv);
                                    foreach (Common.IConfigurationNode node in nodes)
                                    {
                                        // After the loop the current node is the last connected
                                        // node found, or stays the POINT when none are found. For
                                        // example, connected nodes [A, B] leave it at B.
                                        m_oEnv.m_oCurrentTreeNode= node;
                                    }
                                    
                                }
                                if (Selection == m_oEnv.GetResource(94765))
                                {
                                    oDetLEDBlink.ContextMenu_ActivateLEDBlink(false, m_oEnv.m_oCurrentTreeNode );
                                }
                                else
                                {
                                    oDetLEDBlink.ContextMenu_ActivateLEDBlink(true, m_oEnv.m_oCurrentTreeNode);
                                }
                            }
                        }
                        catch (Exception)
                        {

                            // Exceptions from the LED dialog are caught, and the method returns
                            // true, skipping the trailing steps.
                            return true;
                        }

                    }
                }
                else
                {
                    // commonly used operation, do it here, no need to write it again and again
                    if (m_oEnv.NetworkedMode && m_oEnv.m_oCurrentTreeNode.GetNodeName() == "NETWORK")
                    {
                        // The dump flag is raised only when the current node is a network in
                        // networked mode, and it is lowered right after the base call.
                        m_bDumpConfigInCaseOfDelete = true;
                    }

                    // The base result becomes the return value. This is the only path where the
                    // result can differ from true without an early return.
                    ProcessContextMenuRet = base.ProcessContextMenu(Selection, sender);
                    m_bDumpConfigInCaseOfDelete = false;
                }
            }

            //In any Case this function is called with the CCFP Context Menu
            //which is a superset of the Graphics Context Menu. The Diagram Help Management takes
            //care of installing Sub Context Menu Responders based on current
            //context or further Context Menu Selection and Navigation
            TriggerContextMenuObservers(sender);

            //updates ICT4 sensimfile with the current ICT4 current value taking into account the number of devices.
            if (oLSNAddNode != null)
            {
                // The LSN module found at the start gets its current consumption and display name
                // recomputed after the operation. A null value means the current node had no
                // enclosing module.
                MagicPanelDependency.CLSNDependency oLSNDepen = (MagicPanelDependency.CLSNDependency)m_oDependencyManager.GetDependencyObject(oLSNAddNode);
                oLSNDepen.UpdateCurrentConsumption(oLSNAddNode);
                oLSNDepen.UpdateDisplayNameOfNode(oLSNAddNode, oLSNAddNode.LinkedTreeNode);
                oLSNAddNode = null;
            }
            //Send the dependency management in normal mode again
            m_oEnv.RemoveObject(MagicPanelDependency.GeneralEnums.DoNotExecuteComAdrDependency);
            // Every path that reaches this point has just removed DoNotExecuteComAdrDependency,
            // whether or not this call attached it.
            oShifterCandidates.Clear();
            oAllreadyMarkedShifter.Clear();
            oShifterCandidates = null;
            oAllreadyMarkedShifter = null;
            return ProcessContextMenuRet;
        }
    }
}
