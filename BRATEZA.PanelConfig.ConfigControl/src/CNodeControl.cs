// use the standard namespaces
using BRATEZA.PanelConfig.TransferToolMessages;
using BRATEZA.PanelConfig.VersionConvert;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Windows.Forms;
using Localization;
using BRATEZA.PanelConfig.CommunicationCommon;
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.Common.Domain;
using BRATEZA.PanelConfig.Common.Domain.Data;
using BRATEZA.PanelConfig.Common.Domain.Device;
using BRATEZA.PanelConfig.Common.Domain.Firmware;
using BRATEZA.PanelConfig.Common.Extension;
using BRATEZA.PanelConfig.Common.Helper;
using BRATEZA.PanelConfig.Common.UI;
using BRATEZA.PanelConfig.Common.UI.Dialog;
using BRATEZA.PanelConfig.MagicPanelCommunication;
using BRATEZA.PanelConfig.MagicPanelConstants;
using BRATEZA.PanelConfig.MagicPanelDataObjects;
using BRATEZA.PanelConfig.MagicPanelDependency;
using BRATEZA.PanelConfig.MagicPanelMergeFunctionality;
using BRATEZA.PanelConfig.MagicPanelReports;
using BRATEZA.UTIL;
using System.Linq;
using System.Threading.Tasks;
using Ixdalin.ST.RPS.CrossCutting.DI;

namespace BRATEZA.PanelConfig.ConfigControl
{
    /// <summary>
    /// Adds panel connection, login and transfer-message helpers to the generic node control.
    /// Several virtual members below are empty or return a fixed value, so subclasses can override
    /// them; callers in this class go through those hooks rather than around them.
    /// </summary>
    public class CNodeControl : BRATEZA.PanelConfig.Common.CGenericNodeControl
    {

        /// <summary>
        /// Each read fetches the text from the environment's resources again; nothing is cached
        /// here. The sibling properties below work the same way.
        /// </summary>
        public string m_resxSerialNumberOverview
        {
            get
            {
                return m_oEnv.GetResource(94683);
            }
        }

        public string m_resxValidationOverview
        {
            get
            {
                return m_oEnv.GetResource(94684);
            }
        }

        public string m_resxFirmwareOverview
        {
            get
            {
                return m_oEnv.GetResource(94685);
            }
        }

        public string m_resxConfigurationOverview
        {
            get
            {
                return m_oEnv.GetResource(94686);
            }
        }

        /// <summary>
        /// Checks only that a communication handler is registered and not being disposed. It
        /// returns false when the lookup finds nothing, when the handler is being disposed, or when
        /// the lookup or cast throws. It says nothing about whether any panel is connected.
        /// </summary>
        public bool IsPhysicalConnectionValid
        {
            get
            {
                try
                {
                    CMagicPanelCommunicationHandler oCommunicationHandler = null;
                    //Check for communication object
                    oCommunicationHandler = (CMagicPanelCommunicationHandler)(m_oEnv.GetObject(CEnvironmentClassKeys.CommunicationObject));

                    if (oCommunicationHandler == null || oCommunicationHandler.BeingDisposed)
                    {
                        return false;
                    }
                    else
                    {
                        return true;
                    }
                }
                catch (Exception)
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// Builds a (gateway, bus, device) address triple for the current tree node. Any part that
        /// does not apply to the node type stays 0.
        /// </summary>
        public Tuple<byte, byte, byte> CurrentNodeLogicalAddress
        {
            get
            {
                byte gatewayLa = 0;
                byte BusLa = 0;
                byte deviceLa = 0;

                var oCurrentTreeNode = m_oEnv.m_oCurrentTreeNode;
                string strCurrentNodeType = oCurrentTreeNode.GetNodeName();

                // Both lookups are lazy, so the PANELMODULES and LSN_BUS searches run only for the
                // node types that read them. For any other node type neither search runs and the
                // result is (0, 0, 0).
                Lazy<byte> editCanId = new Lazy<byte>(() => (byte)m_oHelperClass.SetSelectedPPTypeNode(oCurrentTreeNode, "PANELMODULES", true).GetPropertyValue(m_oEnv.GetResource(20008)).ConvertToInt());
                Lazy<byte> busAddresses = new Lazy<byte>(() => (byte)CExtendedHelperClass.SetSelectedTreeNode(oCurrentTreeNode, "LSN_BUS", true).GetPropertyValue(m_oEnv.GetResource(20016)).ConvertToInt());

                // Sensor and LSNi_RAS nodes fill all three parts. For example, a module CAN id of
                // 3, a bus address of 2 and a device address of 17 give (3, 2, 17).
                if (oCurrentTreeNode.m_oDefaultNode.IsType("SENSORS") || oCurrentTreeNode.m_oDefaultNode.IsType("LSNi_RAS_TYPE"))
                {
                    gatewayLa = editCanId.Value;
                    BusLa = busAddresses.Value;
                    deviceLa = (byte)oCurrentTreeNode.GetPropertyValue(m_oEnv.GetResource(20011)).ConvertToInt();
                }
                else if (strCurrentNodeType == "LSN1500_MODULE" || strCurrentNodeType == "LSN300_MODULE")
                {
                    gatewayLa = editCanId.Value;
                }

                return Tuple.Create(gatewayLa, BusLa, deviceLa);
            }
        }

        public CNodeControl(IEnvironment Env)
        : base(Env)
        {
        }

        /// <summary>
        /// Finds the PANEL node for oNode. It returns true if that panel is logically or physically
        /// connected, and false if it is neither or if no panel is found.
        /// </summary>
        public virtual bool IsParentConnected(IConfigurationNode oNode)
        {
            CTreeNodePanel oPanel = (CTreeNodePanel)CExtendedHelperClass.SetSelectedTreeNode(oNode, "PANEL", true);
            if (oPanel != null && (oPanel.IsLogicallyConnected || oPanel.IsPhysicallyConnected))
            {
                return true;
            }

            return false;
        }

        public virtual void CallSortFunctionality(IConfigurationNode oCTreeNodeObject, TreeNode oTreeNodeObject)
        {
        }

        /// <summary>
        /// By default this does nothing and leaves the handler untouched. Because the handler is
        /// passed by ref, an override may replace it, and the callers below use whatever value
        /// comes back.
        /// </summary>
        public virtual void ConnectToPanelIfRequired(CTreeNodePanel oPanel, ref CMagicPanelCommunicationHandler oCommunicationHandler)
        {
        }

        /// <summary>
        /// The default exports nothing and returns null.
        /// </summary>
        public virtual CTreeNodeExportedCounter ExportCounter(CTreeNodeCounter oCounterNode, bool bGroupScope, bool bControlTreeView)
        {
            return null;
        }

        /// <summary>
        /// The default imports nothing but still reports success.
        /// </summary>
        public virtual bool ImportCounter(CTreeNodeExportedCounter oExportedCounter, CTreeNodeNetwork oIn, string sLocalIdValue, bool bControlTreeView = true)
        {
            return true;
        }

        public virtual void GoToActualCounterNode(CTreeNodeCounter oSelectedNode)
        {
        }
        public virtual void GoToActualSINode(CImportedSi oCurrentNode)
        {
        }

        public virtual void CalculateCRC()
        {
        }


        /// <summary>
        /// When a file is to be read, the converter first inspects and converts the account file,
        /// with its own schema-failure display turned off. A schema failure stops the tree from
        /// being built; otherwise the base initialisation runs.
        /// </summary>
        public override bool InitTreeView(string sFileName, bool bReadFile)
        {
            bool bSchemaFailure = false;

            if (bReadFile == true)
            {
                CVConvert vConvert = new CVConvert(m_oEnv);
                vConvert.DisplaySchemaFailure = false;
                vConvert.InspectAndConvertRPSAccount(sFileName);
                bSchemaFailure = vConvert.SchemaFailure;

            }
            // When bReadFile is false no conversion runs, so bSchemaFailure stays false and the
            // base method is always called.
            if (bSchemaFailure == true)
            {
                // In this branch bSchemaFailure is true, so the expression evaluates to false.
                return bSchemaFailure == true ? false : true;
            }
            else
            {
                return base.InitTreeView(sFileName, bReadFile);

            }
        }

        /// <summary>
        /// Contributes the CM_SERVER settings of the first sub node to the CRC text. The property
        /// values are joined with '.' and followed by '|' only when non-empty; for example, values
        /// "A" and "B" give "A.B|". Below version 2.9, or with no sub nodes, it returns an empty
        /// string.
        /// </summary>
        protected virtual string CalculateCRCForConditionMonitoring()
        {
            string relevantProperty = string.Empty;

            if (this.m_oEnv != null && this.m_oEnv.IsPanel_2_9_And_Above)
            {
                if (this.m_oEnv.m_oSubNodes != null && this.m_oEnv.m_oSubNodes.Count > 0)
                {
                    relevantProperty = GetTreeNodeConfiguredProperties(this.m_oEnv.m_oSubNodes[0].GetNode("CM_SERVER"));

                    relevantProperty += !string.IsNullOrEmpty(relevantProperty) ? "|" : string.Empty;

                }
            }

            return relevantProperty;
        }

        /// <summary>
        /// Contributes the REMOTE_SERVICES_NETWORK_DATA node, its first non-visible child and that
        /// child's first non-visible child, in the form "root.child.grandchild|". Unlike the
        /// condition-monitoring part, '|' is appended whenever the node exists, so a node whose
        /// values are all empty yields "|".
        /// </summary>
        protected virtual string CalculateCRCForRemoteServiceData()
        {
            string relevantProperty = string.Empty;
            if (this.m_oEnv != null && this.m_oEnv.IsPanel_2_15_And_Above)
            {
                if (this.m_oEnv.m_oSubNodes != null && this.m_oEnv.m_oSubNodes.Count > 0)
                {
                    var remoteConfig = CExtendedHelperClass.SetSelectedTreeNode(this.m_oEnv.m_oSubNodes[0], "REMOTE_SERVICES_NETWORK_DATA", false);
                    if (remoteConfig is not null)
                    {
                        relevantProperty = GetTreeNodeConfiguredProperties(remoteConfig);
                        var childNode = remoteConfig.GetNonVisibleNode(0);
                        if (childNode is not null)
                        {
                            // If the grandchild is null its part is empty, because the helper
                            // returns an empty string for a null node.
                            relevantProperty = relevantProperty + "." + GetTreeNodeConfiguredProperties(childNode) + "." + GetTreeNodeConfiguredProperties(childNode.GetNonVisibleNode(0));
                        }
                        // Strips dots left by empty trailing parts. For example, root "A" with an
                        // empty child and grandchild gives "A.." and then "A|".
                        relevantProperty = relevantProperty.TrimEnd(new char[] { '.' }) + "|";
                    }
                }
            }
            return relevantProperty;
        }

        /// <summary>
        /// Joins the save value of each property with '.', in the order of the default node's
        /// property modifiers. TrimEnd removes every trailing dot, so values "A", "", "" become
        /// "A..." and then "A". Empty values in the middle stay, so "", "B" gives ".B". A null node
        /// gives an empty string.
        /// </summary>
        private static string GetTreeNodeConfiguredProperties(IConfigurationNode node)
        {
            string relevantProperty = string.Empty;
            if (node is not null)
            {
                for (int levelProperties = 0; levelProperties < node.m_iNoOfProperties; levelProperties++)
                {
                    CPropertyModifiers oModifier = node.m_oDefaultNode.GetDefaultPropertyModifier(levelProperties);
                    relevantProperty = relevantProperty + CElementRelatedHelper.GetSaveValue(node, oModifier.PropertyName) + ".";
                }
                relevantProperty = relevantProperty.TrimEnd(new char[] { '.' });
            }
            return relevantProperty;
        }

        public void LogInToPanelIfRequired(CTreeNodePanel panelNode, CMagicPanelCommunicationHandler communicationHandler)
        {

            // Nothing happens when the panel is already physically connected and logged in, or is
            // logically connected.
            if (!(panelNode.IsPhysicallyConnected && panelNode.IsLoggedIn ||
                   panelNode.IsLogicallyConnected))
            {

                if (!panelNode.IsLogicallyConnected)
                {
                    // The login dialog opens when the panel is physically connected but not logged
                    // in, or when it is connected neither way. Both cases need a handler. The
                    // dialog's result is not read here, so callers must check the panel state
                    // again afterwards.
                    if (communicationHandler != null && panelNode.IsPhysicallyConnected && panelNode.IsLoggedIn == false)
                    {
                        //Do the Login and proceed if Login is successful
                        CLoginForNetwork loinfornetwork = new CLoginForNetwork(m_oEnv, panelNode);
                        loinfornetwork.ShowDialog();
                    }
                    else if (communicationHandler != null && panelNode.IsLogicallyConnected == false && panelNode.IsPhysicallyConnected == false)
                    {
                        //Do the Login and proceed if Login is successful
                        CLoginForNetwork loinfornetwork = new CLoginForNetwork(m_oEnv, panelNode);
                        loinfornetwork.ShowDialog();
                    }
                }
            }
        }

        /// <summary>
        /// Resolves the communication handler; if the lookup throws, the handler is null.
        /// </summary>
        protected void SendTrafoMessage(int messageType)
        {

            //Connect to the panel is Required
            CMagicPanelCommunicationHandler oCommunicationHandler = null;
            try
            {
                //Check for communication object
                oCommunicationHandler = (CMagicPanelCommunicationHandler)(m_oEnv.GetObject(CEnvironmentClassKeys.CommunicationObject));
            }
            catch (Exception)
            {
                oCommunicationHandler = null;
            }

            // In single-panel mode the message goes straight to the selected node's tag with a
            // null panel, and the connect and login steps are skipped.
            if (m_oEnv.SinglePanelMode)
            {

                oCommunicationHandler.SendMessageOfType(null, m_tvTreeView.SelectedNode.Tag, messageType);
            }
            else
            {
                // Otherwise the PANEL node for the current node goes through the connect hook and
                // then login. The message is sent only if a handler exists and the panel is logged
                // in over a physical connection or is logically connected; otherwise the message
                // is not sent.
                CTreeNodePanel oPanel = (CTreeNodePanel)CExtendedHelperClass.SetSelectedTreeNode(m_oEnv.m_oCurrentTreeNode, "PANEL", true);
                ConnectToPanelIfRequired(oPanel, ref oCommunicationHandler);
                LogInToPanelIfRequired(oPanel, oCommunicationHandler);

                if (oCommunicationHandler != null)
                {
                    if ((oPanel.IsPhysicallyConnected && oPanel.IsLoggedIn || oPanel.IsLogicallyConnected))
                    {
                        oCommunicationHandler.SendMessageOfType(oPanel, m_tvTreeView.SelectedNode.Tag, messageType);
                    }
                }
            }
        }

        /// <summary>
        /// Converts the enum to its integer code and sends it through the overload above.
        /// </summary>
        protected void SendTrafoMessage(MessageTypes messageType)
        {
            SendTrafoMessage((int)messageType);
        }

        /// <summary>
        /// Runs the connect hook and then login for the current node's panel, and returns the panel
        /// together with the handler, which the hook may have replaced. Neither step guarantees a
        /// connection, so callers must check the panel state themselves.
        /// </summary>
        public Tuple<CTreeNodePanel, CMagicPanelCommunicationHandler> ConnectToPanel()
        {
            //Connect to the panel is Required
            CTreeNodePanel oPanel = (CTreeNodePanel)CExtendedHelperClass.SetSelectedTreeNode(m_oEnv.m_oCurrentTreeNode, "PANEL", true);
            CMagicPanelCommunicationHandler oCommunicationHandler = (CMagicPanelCommunicationHandler)(m_oEnv.GetObject(CEnvironmentClassKeys.CommunicationObject));

            ConnectToPanelIfRequired(oPanel, ref oCommunicationHandler);
            LogInToPanelIfRequired(oPanel, oCommunicationHandler);

            return Tuple.Create(oPanel, oCommunicationHandler);
        }
        /// <summary>
        /// Works in this order: notify the observers with the selected node and the clicked menu
        /// item, run their queued post-work, call AfterNotify, then handle the transfer-tool
        /// messages the observers asked for. With no selected node, none of this runs.
        /// </summary>
        protected void TriggerContextMenuObservers(object sender)
        {
            if (m_tvTreeView.SelectedNode == null)
            {
                return;
            }

            var contextMenuSelectObservable = ServiceLocator.GetService<BRATEZA.PanelConfig.Common.UI.IContextMenuSelectObservable>();
            BRATEZA.PanelConfig.Common.UI.ContextMenuSelectObserverContext context = new ContextMenuSelectObserverContext(m_tvTreeView.SelectedNode, sender as MenuItem, m_oEnv, m_oHelperClass);

            contextMenuSelectObservable.Notify(context);
            // Runs the queued actions from a snapshot, in parallel and in no set order.
            // Parallel.ForEach returns only after every action has finished, so AfterNotify always
            // runs after all the post-work.
            Parallel.ForEach(context.PostWorkQueue.ToArray(), (action) => action());
            contextMenuSelectObservable.AfterNotify();

            // A radio scan request goes through the dialog flow below; every other message type is
            // sent by SendTrafoMessage.
            foreach (Common.Domain.TransferToolMessageType type in context.TransferToolMessagesToSend.ToArray())
            {
                if (type == Common.Domain.TransferToolMessageType.StartRadioScan)
                {
                    var startRadioScanMessageProcessor = ConnectToPanel();

                    var panelNode = startRadioScanMessageProcessor.Item1;
                    var communicationHandler = startRadioScanMessageProcessor.Item2;

                    // The scan is skipped when the panel is neither logged in over a physical
                    // connection nor logically connected, or when no transfer-tool processor is
                    // available.
                    if (!(panelNode.IsPhysicallyConnected && panelNode.IsLoggedIn || panelNode.IsLogicallyConnected))
                    {
                        continue;
                    }

                    var processor = communicationHandler.GetConnectionTypeProcessor(MessageHandlerTypes.TransferTool);

                    if (processor == null)
                    {
                        continue;
                    }

                    // The address is read before the dialog opens and is sent as three strings in
                    // the order gateway, bus, device.
                    var currentNodeLogicalAddress = CurrentNodeLogicalAddress;
                    var getewayNode = m_oEnv.m_oCurrentTreeNode;

                    using (var dialog = ServiceLocator.GetService<RadioScanDialog>())
                    {
                        dialog.GatewayName = m_oEnv.m_oCurrentSelectedNode.Text;
                        // The dialog starts with the devices already under the gateway, and it
                        // reports both the detectors to remove and the detectors to append.
                        dialog.SetInitialDetectorList(DeviceFwi270Logic.EnumerateChildDevices(getewayNode));

                        var radioScanMessageProcessor = processor.GetMessageProcessor(((int)type).ToString()) as StartRadioScanTransferToolMessageProcessor;

                        // Error display is turned off for this send, and the sequence number it
                        // returns is stored on the dialog.
                        radioScanMessageProcessor.ShowErrors = false;
                        dialog.SequenceNumber = radioScanMessageProcessor.SendStartRadioScan(panelNode, new List<string>()
                        {
                            currentNodeLogicalAddress.Item1.ToString(),
                            currentNodeLogicalAddress.Item2.ToString(),
                            currentNodeLogicalAddress.Item3.ToString()
                        });

                        var ownerForm = m_oEnv.PanelView as Form;
                        // Shows the dialog modally over the panel view form, on that form's UI
                        // thread.
                        var dialogResult = ownerForm.InvokeIfRequired(() => dialog.ShowDialog(ownerForm));
                        // Only OK or Yes apply the scan results; any other result leaves the tree
                        // unchanged.
                        if (dialogResult == DialogResult.OK || dialogResult == DialogResult.Yes)
                        {
                            getewayNode.SetPropertyValue(DevicePropertyName.SerialNumber, dialog.GatewaySerialNumber);
                            // New detectors go under the gateway's first child node, whose tree
                            // view is the one updated below.
                            var radioNetworkNode = getewayNode.FirstChild();
                            var radioNetworkTreeNode = radioNetworkNode.LinkedTreeNode;
                            var treeView = radioNetworkTreeNode.TreeView;
                            var addition = (CAddition)m_oEnv.GetObject(CEnvironmentClassKeys.AdditionObject);
                            var deletion = (CDeletion)m_oEnv.GetObject(CEnvironmentClassKeys.DeletionObject);

                            // All tree edits run on the tree view's thread, between BeginUpdate
                            // and EndUpdate, so the view redraws only once after the batch.
                            treeView.InvokeIfRequired(() =>
                            {
                                treeView.BeginUpdate();

                                var detectorsToRemove = dialog.DetectorsToRemove;
                                // A descendant is removed when its formatted radio id matches an
                                // entry in the removal list. The dependency manager is told about
                                // the node before it is force-deleted.
                                foreach (var node in getewayNode.Descendants().Where(node =>
                                {
                                    var serialNumber = node.GetPropertyValue(DevicePropertyName.RadioId).FormatDetectorSerialNumber();
                                    return detectorsToRemove.Contains(serialNumber);
                                }))
                                {
                                    deletion.DependencyManager.OnDeletion(node, node.LinkedTreeNode);
                                    deletion.ForcedDeleteNode(node, node.LinkedTreeNode);
                                }

                                // For each detector, Item1 is the radio type, written in hex, so
                                // type 26 becomes "0x1a"; Item2 is the radio id. The parent is set
                                // before OnBeforeAddition so the dependency logic sees where the
                                // node will go.
                                foreach (var detector in dialog.DetectorsToAppend)
                                {
                                    var detectorNode = m_oEnv.NodeCreator.CreateNode(DeviceFwi270Logic.GetDetectorNodeName(detector.Item1));
                                    detectorNode.SetPropertyValue(DevicePropertyName.RadioType, $"0x{detector.Item1:x}");
                                    detectorNode.SetPropertyValue(DevicePropertyName.RadioId, detector.Item2);
                                    detectorNode.m_oParent = radioNetworkNode;
                                    addition.DependencyManager.OnBeforeAddition(detectorNode);
                                    addition.AddNodes(radioNetworkNode, radioNetworkTreeNode, detectorNode, 128, DragDropEffects.None, false, false);
                                }

                                treeView.EndUpdate();
                            });

                            // Marks the configuration as changed and refreshes the panel view's
                            // button states.
                            m_oEnv.m_bConfigFileChanged = true;
                            m_oEnv.PanelView.CheckForButtonEnabling();
                        }
                    }
                    // Skips the plain send below, so a radio scan is not also sent as an ordinary
                    // transfer message.
                    continue;
                }

                SendTrafoMessage((int)type);
            }
        }

    }
    /// <summary>
    /// Pairs a context menu index with either an extended menu item or a plain menu item; whichever
    /// the constructor does not receive stays null.
    /// </summary>
    public class Custom_contextmenu : IComparable<Custom_contextmenu>
    {
        public int iindex { get; set; }
        public CExtendedMenuItem ExtendedMenuItem { get; set; }
        public MenuItem MenuItem { get; set; }

        public Custom_contextmenu(EnumsContextMenuIndex iindex, CExtendedMenuItem ExtendedMenuItem)
        {
            this.iindex = (int)iindex;
            this.ExtendedMenuItem = ExtendedMenuItem;
        }
        public Custom_contextmenu(EnumsContextMenuIndex iindex, MenuItem MenuItem)
        {
            this.iindex = (int)iindex;
            this.MenuItem = MenuItem;
        }

        /// <summary>
        /// Sorting uses the integer index alone, in ascending order.
        /// </summary>
        public int CompareTo(Custom_contextmenu other)
        {
            return this.iindex.CompareTo(other.iindex);
        }
    }
}
