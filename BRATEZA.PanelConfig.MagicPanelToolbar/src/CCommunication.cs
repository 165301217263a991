using System.Collections;
using System.IO;
using System.Windows.Forms;
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.CommunicationCommon;
using BRATEZA.PanelConfig.MagicPanelCommunication;
using BRATEZA.PanelConfig.MagicPanelDataObjects;
using BRATEZA.PanelConfig.MagicPanelDependency;
using BRATEZA.PanelConfig.TransferToolMessages;

namespace BRATEZA.PanelConfig.MagicPanelToolbar
{
    /// <summary>
    /// The panel commands of the tool bar and the tree's context menus: connect and log in,
    /// disconnect, configuration to and from the panel, history, reboot, switch configuration or
    /// firmware, serial numbers, locate LEDs. Each runs over the panel link the environment holds
    /// (020's CMagicPanelCommunicationHandler under CEnvironmentClassKeys.CommunicationObject)
    /// with 031's message processors; without a link the command does nothing and answers false.
    /// </summary>
    public class CCommunication : CToolBarButtonOperation
    {
        public CCommunication(IEnvironment Env) : base(Env)
        {
        }

        #region Link

        private CMagicPanelCommunicationHandler Handler
        {
            get { return m_oEnv.GetObject(CEnvironmentClassKeys.CommunicationObject) as CMagicPanelCommunicationHandler; }
        }

        /// <summary>The message processor of this type, null without a link</summary>
        private T Processor<T>(MessageTypes eType) where T : CMessageProcessor
        {
            CMagicPanelCommunicationHandler oHandler = Handler;
            if (oHandler == null || oHandler.BeingDisposed)
            {
                return null;
            }
            return oHandler.GetConnectionTypeProcessor(MessageHandlerTypes.TransferTool)?.GetMessageProcessor(((byte)eType).ToString()) as T;
        }

        /// <summary>The panel of the selected node, else the first panel of the configuration</summary>
        private CTreeNodePanel SelectedPanel()
        {
            CTreeNodePanel oPanel = m_oEnv.m_oCurrentTreeNode == null ? null
                : CExtendedHelperClass.SetSelectedTreeNode(m_oEnv.m_oCurrentTreeNode, "PANEL", true) as CTreeNodePanel;
            if (oPanel == null && m_oEnv.m_oSubNodes != null && m_oEnv.m_oSubNodes.Count > 0)
            {
                ArrayList oPanels = new ArrayList();
                new CNetworkChecks(m_oEnv).GetAllPanelNodes(oPanels, m_oEnv.m_oSubNodes[0]);
                oPanel = oPanels.Count > 0 ? oPanels[0] as CTreeNodePanel : null;
            }
            return oPanel;
        }

        #endregion

        public override bool ProcessButton(string ButtonTag, SortedList DataToBePassed)
        {
            base.ProcessButton(ButtonTag, DataToBePassed);
            if (ButtonTag == MagicPanelSpecificButtonTags.Disconnect || ButtonTag == MagicPanelSpecificButtonTags.Exit)
            {
                return Disconnect();
            }
            CTreeNodePanel oPanel = SelectedPanel();
            if (oPanel == null)
            {
                return false;
            }
            if (ButtonTag == MagicPanelSpecificButtonTags.Connect) return Connect(oPanel);
            if (ButtonTag == MagicPanelSpecificButtonTags.SendRecv) return SendRecv(oPanel);
            if (ButtonTag == MagicPanelSpecificButtonTags.RemortTerminal) return RemortTerminal(oPanel);
            if (ButtonTag == MagicPanelSpecificButtonTags.Reboot) return Reboot(oPanel);
            if (ButtonTag == MagicPanelSpecificButtonTags.SwitchConfig) return SwitchConfig(oPanel);
            if (ButtonTag == MagicPanelSpecificButtonTags.DownloadFirmware) return DownloadFirmWare(oPanel);
            if (ButtonTag == MagicPanelSpecificButtonTags.SwitchFirmware) return SwitchFirmWare(oPanel);
            if (ButtonTag == MagicPanelSpecificButtonTags.GetFirmware) return GetFirmWare(oPanel);
            if (ButtonTag == MagicPanelSpecificButtonTags.GetConfig) return GetConfig(oPanel);
            if (ButtonTag == MagicPanelSpecificButtonTags.GetConfigEx) return GetConfigEx(oPanel);
            if (ButtonTag == MagicPanelSpecificButtonTags.GetTopology) return GetTopology(oPanel);
            if (ButtonTag == MagicPanelSpecificButtonTags.GetModulelist) return GetModulelist(oPanel);
            if (ButtonTag == MagicPanelSpecificButtonTags.FullAutoDet_With_Redunt_LSN) return FullAutoDetWithRLSN(oPanel);
            if (ButtonTag == MagicPanelSpecificButtonTags.LEDBlinkPromotionMsg || ButtonTag == MagicPanelSpecificButtonTags.StopLEDBlink)
            {
                return m_oEnv.m_oCurrentTreeNode != null
                    && new CDetectorLEDBlinkCtrlDlg(m_oEnv, oPanel).ContextMenu_ActivateLEDBlink(ButtonTag == MagicPanelSpecificButtonTags.LEDBlinkPromotionMsg, m_oEnv.m_oCurrentTreeNode);
            }
            return false;
        }

        #region Session

        /// <summary>
        /// Connects to the panel and logs in through the connect dialog; a new link is made when
        /// none is alive. True when the panel is logged in.
        /// </summary>
        public bool Connect(CTreeNodePanel oPanel)
        {
            CMagicPanelCommunicationHandler oHandler = Handler;
            if (oHandler != null && (oHandler.LoggedIn || oPanel.IsLoggedIn) && oPanel.IsPhysicallyConnected)
            {
                return true;
            }
            if (oHandler == null || oHandler.BeingDisposed)
            {
                oHandler = new CMagicPanelCommunicationHandler(m_oEnv, 300, CEnvironmentClassKeys.CommunicationObject);
                oHandler.CreateAllObjects();
            }
            using (CConnectBaseClass oDialog = m_oEnv.IsCompactFirePanel_2_12_And_Above ? new Connect_New(m_oEnv, oPanel) : (CConnectBaseClass)new CConnect(m_oEnv, oPanel))
            {
                oDialog.ShowDialog();
            }
            if (!oHandler.LoggedIn && !oPanel.IsLoggedIn)
            {
                oPanel.IsPhysicallyConnected = false;
                oHandler.StopCommunication();
                m_oEnv.RemoveObject(CEnvironmentClassKeys.CommunicationObject);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Ends the session: logout, then disconnect; the link stops when the panel has answered.
        /// </summary>
        public bool Disconnect()
        {
            CMagicPanelCommunicationHandler oHandler = Handler;
            if (oHandler == null)
            {
                return false;
            }
            CTreeNodePanel oPanel = oHandler.PanelConnectedTo as CTreeNodePanel;
            CLogoutMessage oLogout = Processor<CLogoutMessage>(MessageTypes.LogOut);
            CDisconnectMessage oDisconnect = Processor<CDisconnectMessage>(MessageTypes.Disconnect);
            m_oEnv.RemoveObject(CEnvironmentClassKeys.CommunicationObject);
            if (oPanel != null)
            {
                oPanel.IsPhysicallyConnected = false;
            }
            if ((oHandler.LoggedIn || oPanel?.IsLoggedIn == true) && oLogout != null && oDisconnect != null)
            {
                oLogout.OnSuccessDelegate = (oSender, oData) => oDisconnect.UserDisconnect(true);
                oLogout.OnErrorDelegate = (oSender, iStatus, oData) => oDisconnect.UserDisconnect(true);
                oLogout.SendLogOutMessage(oPanel);
            }
            else if (oDisconnect == null || !oDisconnect.UserDisconnect(true))
            {
                oHandler.StopCommunication();
            }
            return true;
        }

        #endregion

        #region Configuration

        /// <summary>Sends the configuration file of the panel to it</summary>
        public bool SendRecv(CTreeNodePanel oPanel)
        {
            CDownloadConfig oDownload = Processor<CDownloadConfig>(MessageTypes.Notify);
            if (oDownload == null)
            {
                return false;
            }
            byte iSequenceNumber = 0;
            oDownload.SendDownloadMsg(oPanel, m_oEnv.m_sConfigurationXMLFileName, ref iSequenceNumber);
            return true;
        }

        /// <summary>Reads the configuration of the panel into a file of the temp folder</summary>
        public bool GetConfig(CTreeNodePanel oPanel)
        {
            CUploadConfig oUpload = Processor<CUploadConfig>(MessageTypes.GetConfig);
            if (oUpload == null)
            {
                return false;
            }
            byte iSequenceNumber = 0;
            oUpload.SendDownloadMsg(oPanel, PanelFileName("Configuration", oPanel), ref iSequenceNumber);
            return true;
        }

        public bool GetConfigEx(CTreeNodePanel oPanel)
        {
            return GetConfig(oPanel);
        }

        /// <summary>Makes another configuration slot of the panel the active one</summary>
        public bool SwitchConfig(CTreeNodePanel oPanel)
        {
            CSwitchConfigMsgs oSwitch = Processor<CSwitchConfigMsgs>(MessageTypes.SwitchToConfig);
            if (oSwitch == null)
            {
                return false;
            }
            using (CSelectPanelConfig oDialog = new CSelectPanelConfig(m_oEnv))
            {
                if (oDialog.ShowDialog() != DialogResult.OK)
                {
                    return false;
                }
                oSwitch.SendSwitchonfigMessage(oPanel, oDialog.SelectedConfig);
            }
            return true;
        }

        #endregion

        #region Firmware

        // The firmware transfers (to and from the panel) have no message processor in the
        // codebase (031 holds only the switch of the active image): they answer false.
        public bool GetFirmWare(CTreeNodePanel oPanel)
        {
            return false;
        }

        public bool DownloadFirmWare(CTreeNodePanel oPanel)
        {
            return false;
        }

        public bool SwitchFirmWare(CTreeNodePanel oPanel)
        {
            CSwitchFirmwareMsgs oSwitch = Processor<CSwitchFirmwareMsgs>(MessageTypes.SwitchToFW);
            if (oSwitch == null)
            {
                return false;
            }
            using (CSelectPanelConfig oDialog = new CSelectPanelConfig(m_oEnv))
            {
                if (oDialog.ShowDialog() != DialogResult.OK)
                {
                    return false;
                }
                oSwitch.SendSwitchFirmwareMsg(oPanel, oDialog.SelectedConfig);
            }
            return true;
        }

        #endregion

        #region Panel

        /// <summary>Reboots the panel after the timeout the reboot dialog asks for</summary>
        public bool Reboot(CTreeNodePanel oPanel)
        {
            CRebootMessage oReboot = Processor<CRebootMessage>(MessageTypes.Reset);
            if (oReboot == null)
            {
                return false;
            }
            using (CRebootPanel oDialog = new CRebootPanel(m_oEnv))
            {
                if (oDialog.ShowDialog() != DialogResult.OK)
                {
                    return false;
                }
                // The overload that sends the timeout to networked panels from 2.8 on.
                byte iSequenceNumber = 0;
                oReboot.SendRebootMessage(oPanel, oDialog.TimeOutValue, ref iSequenceNumber);
            }
            return true;
        }

        public bool ActivateMessage(CTreeNodePanel oPanel)
        {
            CActivateMessage oActivate = Processor<CActivateMessage>(MessageTypes.ActivateMessage);
            if (oActivate == null)
            {
                return false;
            }
            byte iSequenceNumber = 0;
            oActivate.SendMsg(oPanel, ref iSequenceNumber);
            return true;
        }

        // The remote terminal and the panel time have no message processor in the codebase: they
        // answer false.
        public bool RemortTerminal(CTreeNodePanel oPanel)
        {
            return false;
        }

        public bool SetPanelTime(CTreeNodePanel oPanel)
        {
            return false;
        }

        public bool AuthenticateCM(IConfigurationNode oNode)
        {
            CAuthenticateCM oAuthenticate = Processor<CAuthenticateCM>(MessageTypes.AuthenticateCM);
            if (oAuthenticate == null)
            {
                return false;
            }
            byte iSequenceNumber = 0;
            oAuthenticate.SendAuthenticateCM(Handler.PanelConnectedTo as CTreeNodePanel, ref iSequenceNumber);
            return true;
        }

        #endregion

        #region History

        /// <summary>
        /// Reads all history entries of the panel into a file of the temp folder: first their
        /// number, then the entries.
        /// </summary>
        public bool GetHistoryInformation(CTreeNodePanel oPanel)
        {
            CGetNoOfHistoryEntries oCount = Processor<CGetNoOfHistoryEntries>(MessageTypes.HistoryCount);
            CGetHistoryInformation oHistory = Processor<CGetHistoryInformation>(MessageTypes.ParameterAndModules);
            if (oCount == null || oHistory == null)
            {
                return false;
            }
            oCount.OnSuccessDelegate = (oSender, oData) =>
            {
                uint iCount = (uint)((object[])oData)[1];
                string sRequest = GetHistoryTags.From + "=1;" + GetHistoryTags.To + "=" + iCount + ";" + GetHistoryTags.Amount + "=" + iCount;
                byte iHistorySequence = 0;
                oHistory.SendGetHistoryInformation(oPanel, PanelFileName("History", oPanel), sRequest, ref iHistorySequence);
            };
            byte iSequenceNumber = 0;
            oCount.SendGetNoOfHistoryEntries(oPanel, ref iSequenceNumber);
            return true;
        }

        /// <summary>
        /// The file of the temp folder that the panel's configuration ("Configuration") or history
        /// ("History") is read into.
        /// </summary>
        public string PanelFileName(string sKind, CTreeNodePanel oPanel)
        {
            return Path.Combine(Handler?.TempPath ?? CMagicPanelCommunicationHandler.TempFolderName,
                sKind + "-" + oPanel.ConnectionNetworkNo + "-" + oPanel.ConnectionPanelNo + ".xml");
        }

        public bool GetHistoryInformation_Network(IConfigurationNode oNode)
        {
            CTreeNodePanel oPanel = oNode as CTreeNodePanel ?? Handler?.PanelConnectedTo as CTreeNodePanel;
            return oPanel != null && GetHistoryInformation(oPanel);
        }

        #endregion

        #region Serial numbers, detection

        // The serial number collection, the detection runs, the topology and the module list are
        // not supported here (020's CollectSerialNoDlg and CAutoDetection hold only what the tree
        // controller calls): these answer false.

        public bool StopSerialNo(CTreeNodePanel oPanel)
        {
            return false;
        }

        public bool GetSerial_Network(IConfigurationNode oNode, string sModifier)
        {
            return false;
        }

        public bool FullAutoDetection(CTreeNodePanel oPanel)
        {
            return false;
        }

        public bool FullAutoDetWithRLSN(CTreeNodePanel oPanel)
        {
            return false;
        }

        public bool LSNAutoDetection(CTreeNodePanel oPanel, IConfigurationNode oNode)
        {
            return false;
        }

        public bool GetTopology(CTreeNodePanel oPanel)
        {
            return false;
        }

        public bool GetModulelist(CTreeNodePanel oPanel)
        {
            return false;
        }

        #endregion
    }
}
