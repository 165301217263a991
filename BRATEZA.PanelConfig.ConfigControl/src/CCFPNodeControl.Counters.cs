// C#-file, Created: 29.11.2002 12:49:40.
// Compiler: Visual C# .NET.

using BRATEZA.PanelConfig.VersionConvert;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using Ixdalin.ST.RPS.CrossCutting.l10n;

using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.MagicPanelDependency;
using BRATEZA.PanelConfig.MagicPanelDataObjects;
using BRATEZA.PanelConfig.MagicPanelCommunication;
using BRATEZA.PanelConfig.MagicPanelMergeFunctionality;
using BRATEZA.PanelConfig.MagicPanelToolbar;

using BRATEZA.UTIL;

// CCFPNodeControl namespace
using GeneralEnums = BRATEZA.PanelConfig.MagicPanelDependency.GeneralEnums;
namespace BRATEZA.PanelConfig.ConfigControl
{
    ///<summary>
    ///Class CCFPNodeControl.
    ///Defines the control functions of the node in the CCFP.
    ///</summary>
    ///
    public partial class CCFPNodeControl : CNodeControl
    {
        #region CFP_CONTROL_MANAGEMENT 
        
        /// <summary>
        /// Loads the configuration data from a file.
        /// </summary>
        /// <param name="oNetworkNode"></param>
        /// <param name="bLoadDefault"></param>
        protected void LoadFromFile (CTreeNodeNetwork oNetworkNode, bool bLoadDefault)
        {
            // Set only when the file's node type does not match the network node; it suppresses
            // the cross-network panel update at the end of the method.
            bool stopLoad = false;
            string sfullPath = "";
            // Starts true and is cleared when the file's data version differs from the default XML
            // version or cannot be read; only a valid version lets the file be converted and
            // parsed.
            bool configurationVersionOfFileIsValid = true;
            // The same converter first reads the candidate file's version and later converts the
            // file into the temporary copy that is actually parsed.
            CVConvert oBidConvert = new CVConvert (m_oEnv);
            DialogResult oDR = DialogResult.None;

            OpenFileDialog openFile = new OpenFileDialog();
            openFile.CheckFileExists = true;
			openFile.CheckPathExists=true;
			openFile.DefaultExt = "XML";
			openFile.Filter="*.XML|*.XML";
			openFile.FilterIndex=0;
            // Browsing starts in the database directory, which is also the directory the default
            // file path is built from.
            openFile.InitialDirectory = m_oEnv.m_sDatabaseDirectory;
			openFile.Multiselect=false;
			openFile.ValidateNames=true;
			// RestoreDirectory makes the dialog put the process's current directory back when it
			// closes, so browsing does not change how relative paths resolve elsewhere.
			openFile.RestoreDirectory=true;
			
            // For a default load no dialog is shown: OK is forced and the path is the database
            // directory joined directly to the base class's default file name, with no separator
            // inserted, so the directory value has to end with one.
            if (bLoadDefault)
			{
                oDR = DialogResult.OK;
                sfullPath = m_oEnv.m_sDatabaseDirectory + base.GetDefFile ("");
            }
            else
            {
                // A cancelled dialog yields a result other than OK, and the trimmed name is empty
                // when nothing was chosen; either one makes the check below skip the whole load.
                oDR = openFile.ShowDialog();
                sfullPath = CBasicHelperClass.SafeTrim (openFile.FileName);
            }
				
			// A cancel or an empty path skips everything below, including the panel-node update.
			if (oDR == DialogResult.OK && sfullPath != "")
			{
                CXMLQuery oXMLQuery = new CXMLQuery (m_oEnv);
                // The temporary name uses the current tick count, so each call gets its own file;
                // the converted account is written here and read instead of the user's file.
                string stemporaryFile = m_oEnv.RPSTempFolderPath + DateTime.Now.Ticks.ToString() + ".XML";

                // The comparison is exact: any result other than zero rejects the file, whether it
                // is older or newer than the default version.
                CDataVersion OurFileVersion = new CDataVersion (m_oEnv.m_sDefaultXMLFileVersionNumber);
                CDataVersion TheirFileVersion = null;
                string sdataVersionOfCandidateFile = "";
                CSchemaError oSE = null;

                // If reading or parsing the version throws, the file is treated as invalid and the
                // schema error dialog reports an empty candidate version.
                try
                {
                    oBidConvert.GetVersionOfAccount (sfullPath, ref sdataVersionOfCandidateFile);
                    TheirFileVersion = new CDataVersion (sdataVersionOfCandidateFile);
                    if (OurFileVersion.CompareWith (TheirFileVersion) != 0)
                    {
                        configurationVersionOfFileIsValid = false;
                        oSE = new CSchemaError (m_oEnv, m_oEnv.m_sDefaultXMLFileVersionNumber, sdataVersionOfCandidateFile);
                    }
                }
                catch (Exception)
                {
                    configurationVersionOfFileIsValid = false;
                    oSE = new CSchemaError (m_oEnv, m_oEnv.m_sDefaultXMLFileVersionNumber, string.Empty);
                }

                // The schema error dialog is shown once, after the try/catch, for both the
                // mismatch case and the failure case.
                if (oSE != null)
                {
                    oSE.ShowDialog();
                }
                // An invalid version skips the load but leaves stopLoad false, so the panel-node
                // check at the end still runs.
                if (configurationVersionOfFileIsValid)
                {
                    // Silent mode is set before conversion. If the conversion fails, the generic
                    // message below appears only when the converter has not already shown its own
                    // error.
                    oBidConvert.SilentMode = true;
                    // The file must hold the network node's save type under the queried key.
                    // Otherwise a panel-type mismatch message is shown and the later cross-network
                    // update is suppressed.
                    if (oXMLQuery.IsValuePresentInXML(sfullPath, m_oEnv.GetResource(70054), oNetworkNode.NodeType_SaveProperty))
                    {
                        if (oBidConvert.InspectAndConvertRPSAccount(sfullPath, stemporaryFile, true))
                        {
                            // The current LanguageIdsDifferent flag is saved here and restored
                            // after the read, so this import's language setting does not carry
                            // over to later reads.
                            bool bEntriesDifferent = m_oXMLReadWrite.LanguageIdsDifferent;
                            List<IConfigurationNode> importFileContainerNodesObjectList = new List<IConfigurationNode>();

                            string sLanguageID = oXMLQuery.GetLanguageID(sfullPath);
                            // A file with no language ID is treated as differing from the
                            // application language.
                            if (sLanguageID == string.Empty)
                            {
                                m_oXMLReadWrite.LanguageIdsDifferent = true;
                            }
                            else
                            {
                                // The environment language is normalised before comparison: EN_US
                                // becomes EN, so a file tagged EN matches an EN_US environment,
                                // and any other language is compared as it stands.
                                string sRPSLanguageID = CLanguageId.EN;
                                if (m_oEnv.Language != CLanguageId.EN_US)
                                {
                                    sRPSLanguageID = m_oEnv.Language;
                                }
                                m_oXMLReadWrite.LanguageIdsDifferent = (sLanguageID != sRPSLanguageID);
                            }

                            // This reads the converted temporary file, not the original, and fills
                            // the list with container nodes. Its first entry is indexed directly
                            // below, so a successful read must produce at least one node.
                            if (m_oXMLReadWrite.ReadConfigurationXMLFile(importFileContainerNodesObjectList , stemporaryFile, true))
                            {
                                // The loader receives the original path and this control, and is
                                // told whether the default file was used, before it merges the
                                // read nodes into the network node.
                                CLoadExternalFile oLExtF = new CLoadExternalFile (m_oEnv, sfullPath, this);
                                oLExtF.DefaultFileLoaded = bLoadDefault;
                                m_oXMLReadWrite.ConvertTreeViewBeforeDisplay(importFileContainerNodesObjectList [0]);
                                oLExtF.UserTriggeredLoad(oNetworkNode, importFileContainerNodesObjectList);
                            }
                            // The saved flag is restored whether or not the read succeeded.
                            m_oXMLReadWrite.LanguageIdsDifferent = bEntriesDifferent;
                        }
                        else if (!oBidConvert.ErrorMessageDisplayed)
                        {
                            base.DisplayMessagesObject.DisplayMessage (9, 14, 7, 1, null);
                        }
                    }
                    else
                    {
                        string sMessage = string.Empty;
                        try
                        {
                            // Looks up the panel type for the node's save type so its family name
                            // can appear in the message. An InvalidOperationException from the
                            // lookup falls back to a generic message.
                            var panelType = _panelQuery.GetPanelType(oNetworkNode.NodeType_SaveProperty);
                            sMessage = _translation.GetString("95092", panelType.FamilyData.Name);
                        }
                        catch (InvalidOperationException)
                        {
                            sMessage = _translation.GetString("94290");
                            if (m_oEnv.IsElectricianPanel_2_14_And_Above)
                            {
                                sMessage = sMessage.Replace("1200", "1100");
                            }
                        }

                        Common.UI.Notification.ShowDialog(
                            sMessage,
                            m_oEnv.m_sGeneralCaption,
                            MessageBoxButtons.OK,
                            SystemIcons.Error);
                        // Marks the mismatch so the cross-network update below is skipped.
                        stopLoad = true;
                    }
                }

                // Runs after a successful load and also after a failed version check, but not
                // after a node-type mismatch. Networks without a panel node are skipped.
                if (oNetworkNode.PanelNode != null && !stopLoad)
                {
                    var oCrossNetworkConfigurations = new CCrossNetworkConfigurations(m_oEnv);
                    oCrossNetworkConfigurations.CheckAndUpdatePanelNodes(oNetworkNode.PanelNode);
                }
			}
		}

        #endregion

        #region OVERRIDABLE_METHOD_IMPLEMENTATION

        /// <summary>
        /// Exports a counter. Defined to support creation of external counter in a panel without creating 
        /// a file for exchange.
        /// </summary>
        /// <param name="oCounterNode"></param>
        /// <param name="bGroupScope"></param>
        /// <param name="bControlTreeView"></param>
        /// <returns></returns>
        public override CTreeNodeExportedCounter ExportCounter (CTreeNodeCounter oCounterNode, bool bGroupScope, bool bControlTreeView)
        {
            // A derived counter that references any "REMOTE_COUNTER" cannot be exported. The user
            // is told, and null is returned before the tree view is locked.
            if (oCounterNode.GetNodeName() == "DEVCOUNTER")
            {
                ArrayList oDerivedCounters = new ArrayList();
                CDerivedCounters oDerivedCounterDependency = m_oDependencyManager.GetDependencyObject (oCounterNode) as CDerivedCounters;

                // Runs only when the property has values. The raw values are converted in place to
                // node references before their node names are checked.
                if (oCounterNode.GetMultiplePropertyValues (m_oEnv.GetResource (67803), oDerivedCounters))
                {
                    oDerivedCounterDependency.ConvertToNodeReferences(oCounterNode, oDerivedCounters);
                    foreach(IConfigurationNode counterNode in oDerivedCounters)
                    {
                        if (counterNode.GetNodeName() == "REMOTE_COUNTER")
                        {
                            CMessageBox.Show (m_oEnv.GetResource (10508));
                            return null;
                        }
                    }
                }
            }

            ArrayList oReturnedValues = new ArrayList();
            int iValue = 0;
            // Resolves the network tree node for the counter; the result is cast to the network
            // type, and its exports admin node receives the new entry.
            CTreeNodeNetwork oNetworkNode = (CTreeNodeNetwork) CExtendedHelperClass.SetSelectedTreeNode(oCounterNode, "NETWORK", true);
            IConfigurationNode oExportAdminNode = oNetworkNode.ExportsAdminNode;
            // The default "REPLICATED_COUNTER" template from which the new entry under the exports
            // admin node is created.
            IDefaultConfigurationNode dummy = m_oEnv.m_oDefaultNodesTable ["REPLICATED_COUNTER"];
            CTreeNodeExportedCounter oExportedCounter = null;
            // The current sub-node count is passed to AddNodes with a request for one node, and
            // the created node comes back in oReturnedValues.
            iValue = oExportAdminNode.m_iNoOfSubNodes;

            // When bControlTreeView is false the caller is responsible for the tree view's update
            // state; when true, repainting is suspended here and resumed before returning.
            if (bControlTreeView)
                (FormPanelView.PanelTreeView as TreeView).BeginUpdate();

            m_oAddition.AddNodes (oExportAdminNode, 
                oExportAdminNode.LinkedTreeNode, dummy, 
                1, true, iValue, false, oReturnedValues);

            // Index 0 is read without a count check, so AddNodes must return an entry. A null
            // entry skips the linking but still ends the tree update and returns null.
            oExportedCounter = (CTreeNodeExportedCounter) oReturnedValues [0];
            if (oExportedCounter != null)
            {
                CReplicationDependency oReplDependency = this.m_oDependencyManager.GetDependencyObject (oExportedCounter) as CReplicationDependency;
                // The links are set in both directions so each node can reach the other; the
                // network then records the counter as exported.
                oExportedCounter.LinkedNode = oCounterNode;
                oCounterNode.LinkedNode = oExportedCounter;
                oNetworkNode.ExportCounter (oCounterNode);
                // Both nodes get the same scope value, "GROUP" or "NETWORK", so the local counter
                // and its exported entry stay consistent.
                if (bGroupScope)
                {
                    oCounterNode.SetPropertyValue(m_oEnv.GetResource (70055), "GROUP");
                    oExportedCounter.SetPropertyValue (m_oEnv.GetResource (70055), "GROUP");
                }
                else
                {
                    oCounterNode.SetPropertyValue (m_oEnv.GetResource (70055), "NETWORK");
                    oExportedCounter.SetPropertyValue (m_oEnv.GetResource (70055), "NETWORK");
                }
                // The replication dependency updates the exported node's properties and display
                // name only after the scope has been set on both nodes.
                oReplDependency.UpadateReplicatedNodeProperties (oExportedCounter);
                oReplDependency.UpdateDisplayNameOfNode (oExportedCounter, oExportedCounter.LinkedTreeNode);
                // The exports admin children are re-sorted so the new entry takes its sorted
                // place.
                m_oAddition.SortNodes (oExportAdminNode,true, "",false, false, "");
            }
            if (bControlTreeView)
                (FormPanelView.PanelTreeView as TreeView).EndUpdate();

            return oExportedCounter;
        }
                        
        /// <summary>
        /// This method implements the import of an imported counter
        /// </summary>
        /// <param name="oExportedCounter">Exported counter to be imported.</param>
        /// <param name="oLocalNetworkNode">Imported node for the imported counter.</param>
        /// <param name="sLocalIdValue">Local ID for the counter imported.</param>
        /// <param name="bControlTreeView"></param>
        /// <returns></returns>
        public override bool ImportCounter (CTreeNodeExportedCounter oExportedCounter, CTreeNodeNetwork oLocalNetworkNode, string sLocalIdValue, bool bControlTreeView = true)
        {
            // bImported is never changed, so the method returns false only when the user declines
            // to load an unloaded panel.
            bool bImported = true;
            ArrayList oReturnedValues = new ArrayList();
            int iValue = 0;

            // Resource keys for the connection type and description properties, whose values are
            // copied from the exported counter.
            string sConnectionType =  m_oEnv.GetResource (70027);
            string sDescription = m_oEnv.GetResource (20003);

            IConfigurationNode oImportsAdminNode = oLocalNetworkNode.ImportsAdminNode;
            IConfigurationNode oCounterAdminNode = oLocalNetworkNode.PanelNode.CounterAdminNode;
            // Two templates are used: a "USED_COUNTER" entry is created under the network's
            // imports admin node and a "REMOTE_COUNTER" entry under the panel's counter admin
            // node.
            IDefaultConfigurationNode oUsedCounterDependencyNode = m_oEnv.m_oDefaultNodesTable ["USED_COUNTER"];
            IDefaultConfigurationNode oImportedCounterDependencyNode = m_oEnv.m_oDefaultNodesTable ["REMOTE_COUNTER"];
            CTreeNodeImportedCounter oImportedCounter = null;
            CTreeNodeCounter oImportedCounterInPanel = null;

            if (bControlTreeView)
                (FormPanelView.PanelTreeView as TreeView).BeginUpdate();
            
            // With deferred loading, a panel whose UI is not loaded must be loaded first.
            // Declining ends the tree update already begun and returns false with nothing added.
            if (m_oEnv.DeferredLoading && ! (oLocalNetworkNode.PanelNode as CTreeNode).IsUILoaded)
            {
                if (DialogResult.Yes == CMessageBox.Show (m_oEnv.GetResource(10614),
                    m_oEnv.m_sGeneralCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                {
                    LoadUnloadNetwork(oLocalNetworkNode.PanelNode,true,true);
                }
                else
                {
                    if (bControlTreeView)
                        (FormPanelView.PanelTreeView as TreeView).EndUpdate();
                    return false;
                }
            }						
			
            iValue = oImportsAdminNode.m_iNoOfSubNodes;
            m_oAddition.AddNodes (oImportsAdminNode, 
                oImportsAdminNode.LinkedTreeNode, oUsedCounterDependencyNode, 
                1, true, iValue, false, oReturnedValues);
                    
            // The list is cleared after reading so that index 0 of the second AddNodes call holds
            // the panel-side counter.
            oImportedCounter = (CTreeNodeImportedCounter) oReturnedValues [0];
            oReturnedValues.Clear ();
            
            iValue = oCounterAdminNode.m_iNoOfSubNodes;
            m_oAddition.AddNodes (oCounterAdminNode, 
                oCounterAdminNode.LinkedTreeNode, oImportedCounterDependencyNode, 
                1, true, iValue, false, oReturnedValues);

            oImportedCounterInPanel = (CTreeNodeCounter) oReturnedValues [0];
            // The imports entry and the panel counter are linked to each other in both directions.
            oImportedCounterInPanel.LinkedNode = oImportedCounter;
            oImportedCounter.LinkedNode = oImportedCounterInPanel;

            // The exported counter records the new import; then connection type and description
            // are copied from it, and the local ID argument is stored under the import entry's
            // key.
            oExportedCounter.CounterImportedAs (oImportedCounter);
            oImportedCounter.SetPropertyValue (sConnectionType, oExportedCounter.GetPropertyValue (sConnectionType));
            oImportedCounter.SetPropertyValue (m_oEnv.GetResource (70026), sLocalIdValue);
            oImportedCounter.SetPropertyValue (sDescription, oExportedCounter.GetPropertyValue (sDescription));
            m_oDependencyManager.UpdateDisplayNameOfNode(oImportedCounter, oImportedCounter.LinkedTreeNode);

            // The panel-side counter stores the same local ID under a different property key than
            // the imports entry, plus the same description.
            oImportedCounterInPanel.SetPropertyValue (m_oEnv.GetResource(20005), sLocalIdValue);
            oImportedCounterInPanel.SetPropertyValue (sDescription, oExportedCounter.GetPropertyValue (sDescription));
            m_oDependencyManager.UpdateDisplayNameOfNode(oImportedCounterInPanel,oImportedCounterInPanel.LinkedTreeNode);
            oImportedCounterInPanel.UiImageIndex = 7;

            // Only the imports admin node is re-sorted; the counter admin keeps the new node where
            // AddNodes placed it.
            m_oAddition.SortNodes (oImportsAdminNode, true, "", false, false, "");

            if (bControlTreeView)
                (FormPanelView.PanelTreeView as TreeView).EndUpdate();

            return bImported;
        }
        
        #endregion OVERRIDABLE_METHOD_IMPLEMENTATION

        #region MENU_CONTROLS

        /// <summary>
        /// Dispatches a node context-menu item by comparing its Modifier with known values. Only
        /// the first match runs, and an unmatched modifier does nothing; most handlers take the
        /// target node from the item's Tag.
        /// </summary>
        private void ProcessContextMenuForNodes(CExtendedMenuItem oMenuItem)
        {
            if (oMenuItem.Modifier == ConfigOverview)
            {
                CDependencyManager oDependencyManager = (CDependencyManager) m_oEnv.GetObject (CEnvironmentClassKeys.DependencyManagerKey);

                // eResult starts as OK, so when no consistency check is required the save proceeds
                // directly.
                System.Windows.Forms.DialogResult eResult = DialogResult.OK;
                CDisplayMessages oMessages = (CDisplayMessages) m_oEnv.GetObject (CEnvironmentClassKeys.MessagesObject);
                // A check is needed if either the download or the save flag requires one.
                // Depending on m_bAlwaysAskAQuestionForConsistencyCheck, the user is asked first
                // or the check runs at once.
                if (base.m_bConsistencyCheckRequiredOnDownLoad || base.m_bConsistencyCheckRequiredOnSave) //bug 9057
                {
				    if (m_bAlwaysAskAQuestionForConsistencyCheck) //bug 9057
                    {
                        // Any answer other than Yes leaves eResult as OK, so the save still goes
                        // ahead without the check.
                        if (oMessages.DisplayMessage( 9, 19, 
                            0, 
                            1, null) ==  DialogResult.Yes)
                            {
                                oDependencyManager.PerformConsistencyCheck();
                                // The check leaves its dialog result in the environment. It is
                                // read here and removed below, which also happens when the user
                                // skipped the check.
                                eResult = (DialogResult) m_oEnv.GetObject(GeneralEnums.ConsistencyCheckDialogResult);
                            }
                    }
                    else
                    {
                        oDependencyManager.PerformConsistencyCheck();
                        eResult = (DialogResult) m_oEnv.GetObject(GeneralEnums.ConsistencyCheckDialogResult);
                    }
                    m_oEnv.RemoveObject (GeneralEnums.ConsistencyCheckDialogResult);
                }

                bool bTemp = true;
                if (eResult == DialogResult.OK)
                {
                    //Bug 13881 not show save confirmation message while doing config overview
                    this.m_oEnv.AttachObject(CEnvironmentClassKeys.NoNeedToShowConfirmation, CEnvironmentClassKeys.NoNeedToShowConfirmation);
                    // The NoNeedToShowConfirmation marker is attached only around the Save press
                    // so the save does not prompt for confirmation, and it is removed right after.
                    bTemp = ProcessPanelViewButtonPress(ButtonTags.Save);
                    this.m_oEnv.RemoveObject(CEnvironmentClassKeys.NoNeedToShowConfirmation);
                    //Set config file changed to false since In ProcessPanelViewButtonPress() we are showing confinramtion message;And If user select CANCEL
                    //It will show prompt while selecting close command
                    m_oEnv.m_bConfigFileChanged = false;
                    
                }
                else
                    bTemp = false;

                // The configuration centre opens only when the check result was OK and the save
                // returned true.
                if (bTemp)
                {
                    // For panel version 2.15 and above, the panel node above the current node is
                    // checked, and the dialog is not opened if the evacuation settings are invalid
                    // or a download is not possible.
                    if (this.m_oEnv.IsPanel_2_15_And_Above)
                    {
                        CTreeNodePanel oPanelNode = CExtendedHelperClass.SetSelectedTreeNode(m_oEnv.m_oCurrentTreeNode, "PANEL", false) as CTreeNodePanel;
                        CSendRecv oSendRecv = new CSendRecv(this.m_oEnv, oPanelNode);
                        if ((!oSendRecv.IsEvacuationSettingValid()) || (!oSendRecv.IsDownloadPossible())) //Noida_80970
                            return;
                    }

                    ConfigControlCentreDlg oConfigCentre = new ConfigControlCentreDlg(m_oEnv, oMenuItem.Tag as IConfigurationNode, true);
                    oConfigCentre.ShowDialog ();
                }
            }
            else
                if (oMenuItem.Modifier == FirmwareOverview)
                {
                    FirmwareControlCentreDlg oFirmwareControlDlg = new FirmwareControlCentreDlg(m_oEnv, oMenuItem.Tag as IConfigurationNode);
                    oFirmwareControlDlg.ShowDialog ();
                }
                else 
                    if (oMenuItem.Modifier == Nodes_Connect)
                    {
                        CCommunication oComm = new CCommunication(m_oEnv);
                        oComm.ProcessButton (MagicPanelSpecificButtonTags.Connect, null);
                    }
                    else 
                        if (oMenuItem.Modifier == Nodes_Disconnect)
                        {
                            CCommunication oComm = new CCommunication(m_oEnv);
                            oComm.ProcessButton (MagicPanelSpecificButtonTags.Disconnect, null);
                        }
                        else
                            if (oMenuItem.Modifier == AutoLogin)
                            {
                                CMultipleLoginDlg oMultipleLoginDlg = new CMultipleLoginDlg(m_oEnv, oMenuItem.Tag as IConfigurationNode);
                                oMultipleLoginDlg.ShowDialog ();
                            }
                            else
                                if (oMenuItem.Modifier == History)
                                {
                                    CCommunication oComm = new CCommunication(m_oEnv);
                                    oComm.GetHistoryInformation_Network (oMenuItem.Tag as IConfigurationNode);
                                }
                                else
                                    if (oMenuItem.Modifier == ReadSerialNumber)
                                    {
                                        // ReadSerialNumber and UploadSerialNumber open the same
                                        // dialog with no node; only the bUploadSerialNo flag
                                        // differs between them.
                                        CollectSerialNoDlg oSerialRead = new CollectSerialNoDlg(m_oEnv, null, true);
                                        oSerialRead.bUploadSerialNo = false;
                                        oSerialRead.ShowDialog ();
                                    }
                                    else
                                        if (oMenuItem.Modifier == StopSerialNumberReading)
                                        {
                                            CCommunication oComm = new CCommunication(m_oEnv);
                                            // The menu modifier itself is passed along with the
                                            // node to the serial-number request.
                                            oComm.GetSerial_Network (oMenuItem.Tag as IConfigurationNode, oMenuItem.Modifier);
                                        }
                                        else if (oMenuItem.Modifier == UploadSerialNumber)
                                        {
                                            CollectSerialNoDlg oSerialRead = new CollectSerialNoDlg(m_oEnv, null, true);
                                            oSerialRead.bUploadSerialNo = true;

                                            oSerialRead.ShowDialog ();
                                        }
                                        else if (oMenuItem.Modifier == AuthenticateCM)
                                        {
                                            CCommunication oComm = new CCommunication(m_oEnv);
                                            oComm.AuthenticateCM (oMenuItem.Tag as IConfigurationNode);
                                        }
        }

        /// <summary>
        /// Only ImportReplicatedCounter is handled; any other modifier on the counter admin menu
        /// does nothing.
        /// </summary>
        private void ProcessContextMenuForCounterAdmin ( CExtendedMenuItem oMenuItem )
        {
            if (oMenuItem.Modifier == ImportReplicatedCounter)
            {
                CImportReplicatedCounter oReplicatedCounter = new CImportReplicatedCounter(this.m_oEnv);
                oReplicatedCounter.ShowDialog ();
            }
        }

        #endregion
    }
}
