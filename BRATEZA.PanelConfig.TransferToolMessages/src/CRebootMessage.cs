namespace BRATEZA.PanelConfig.TransferToolMessages
{
    using System;
    using System.Collections;
    using BRATEZA.PanelConfig.Common;
    using BRATEZA.PanelConfig.CommunicationCommon;
    using BRATEZA.PanelConfig.MagicPanelDataObjects;

    #region CRebootMessage
    /// <summary>
    /// Sends the reboot command and handles its reply. On success it notifies CMS and, in single
    /// panel mode, marks the panel as no longer logically connected.
    /// </summary>
    public class CRebootMessage : CTransferToolMessageProcessor
    {
        #region Private Data Members
        /// <summary>
        /// Flag to show the download confirmation
        /// </summary>
        private bool m_bShowDownLoadConfirmation;

        /// <summary>
        /// Variable to hold the success message
        /// </summary>
        private string m_sSuccessMessage;

        #endregion
        #region Properties

        /// <summary>
        /// Property to allow the user to access/set Show download confirmation flag 
        /// </summary>
        public bool ShowDownLoadConfirmation
        {
            get
            {
                return this.m_bShowDownLoadConfirmation;
            }
            set
            {
                this.m_bShowDownLoadConfirmation = value;
            }
        }

        /// <summary>
        /// Property to allow the user to access/set Success message
        /// </summary>
        public string SuccessMessage
        {
            get
            {
                return this.m_sSuccessMessage;
            }
            set
            {
                this.m_sSuccessMessage = value;
            }
        }
        #endregion

        /// <summary>
        /// Constructor for Reboot Message Processor
        /// </summary>
        /// <param name="oConnectionTypeProcessor">CConnectionTypeProcessor object</param>
        /// <param name="oMessageType">CMessageType object</param>
        /// <param name="oEnv">IEnvironment object</param>
        public CRebootMessage(CConnectionTypeProcessor oConnectionTypeProcessor, CMessageType oMessageType, IEnvironment oEnv)
            : base(oConnectionTypeProcessor, oMessageType, oEnv)
        {
            this.m_bShowDownLoadConfirmation = false;
            this.m_sSuccessMessage = null;
        }

        #region Public Methods

        /// <summary>
        /// SendRebootMessage method sends the reboot message
        /// </summary>
        /// <param name="oPanel">Panel to send the message</param>
        /// <param name="iTimeOutValue">timeout value to send</param>
        public void SendRebootMessage(CTreeNodePanel oPanel, ushort iTimeOutValue, ref byte iMessageNumber)
        {
            ArrayList dataObjects = new ArrayList();

            dataObjects.Clear();
            if (oPanel != null)
            {
                dataObjects.Add(oPanel.ConnectionPanelNo);
                dataObjects.Add(oPanel.ConnectionNetworkNo);
            }
            else
            {
                dataObjects.Add(this.m_oConnectionTypeProcessor.CommunicationHandler.ConnectedPanel);
                dataObjects.Add(this.m_oConnectionTypeProcessor.CommunicationHandler.ConnectedNetwork);
            }

            // Networked panels below 2.8 always get a timeout of 0, while all others get the value
            // supplied.
            if (this.m_oEnv.NetworkedMode)
            {
                if (this.m_oEnv.IsPanel_2_8_And_Above)
                {
                    dataObjects.Add(iTimeOutValue);
                }
                else
                {
                    dataObjects.Add((ushort)0);
                }
            }
            else
            {
                dataObjects.Add(iTimeOutValue);
            }

            //For Communication Handler
            this.m_oConnectionTypeProcessor.GetFreeSequenceNumber(ref iMessageNumber);
            // oPanel may be null here, and the mapping is still added; the reply handler then
            // looks the panel up by this sequence number.
            this.m_oConnectionTypeProcessor.NodeMsgMap.AddEntry(iMessageNumber, oPanel);
            this.SendMessage(dataObjects, false, iMessageNumber);

            dataObjects.Clear();
            dataObjects = null;
        }

        /// <summary>
        /// In networked mode this overload always sends a timeout of 0, whatever value is passed.
        /// </summary>
        public void SendRebootMessage(CTreeNodePanel oPanel, ushort iTimeOutValue)
        {
            byte iMessageNumber = 0;

            if (this.m_oEnv.NetworkedMode)
            {
                this.SendRebootMessage(oPanel, 0, ref iMessageNumber);
            }
            else
            {
                this.SendRebootMessage(oPanel, iTimeOutValue, ref iMessageNumber);
            }
        }
        #endregion

        #region Protected Methods
        /// <summary>
        /// This method is used to process ERROR part of the message, It displays
        /// appropriate error message according to the error code
        /// </summary>
        /// <param name="oMessageRules"></param>
        /// <returns></returns>
        protected override byte ProcessERROR(CMessageRules oMessageRules)
        {
            if (this.OnErrorDelegate != null)
            {
                this.OnErrorDelegate(this, oMessageRules.MessageObject.StatusType, oMessageRules);
            }

            return base.ProcessERROR(oMessageRules);
        }

        /// <summary>
        /// Process notifications that replies for a control message are being ignored
        /// because the user closed the related protocol dialog box.
        /// </summary>
        /// <param name="oMessageRules">Message rules.</param>
        protected override bool ProcessWindowClosed(CMessageRules oMessageRules)
        {

            bool bProcessed = false;

            if (this.OnErrorwindowClosedDelegate != null)
            {
                this.OnErrorwindowClosedDelegate(this, EventArgs.Empty);
                bProcessed = true;
            }

            return bProcessed;
        }

        /// <summary>
        /// This method is used to process REPLY part of the message, On success it displays
        /// corresponding success message & On failure it displays failure message
        /// </summary>
        /// <param name="oMessageRules"></param>
        /// <returns></returns>
        protected override bool ProcessREPLY(CMessageRules oMessageRules)
        {
            bool bFlag = false;

            CConnectionTypeProcessor oConnectionObject = this.m_oConnectionTypeProcessor;
            // Message processor 4 is the logout processor. The cast throws if the registry holds
            // another type there.
            byte iMsgNo = 4; //Logout
            CLogoutMessage oLogoutMessageProcessor = (CLogoutMessage)oConnectionObject.GetMessageProcessor(iMsgNo.ToString());

            bFlag = base.ProcessREPLY(oMessageRules);

            if (bFlag)
            {
                if (oMessageRules.MessageObject.StatusType == CMessage.PROCESSING)
                {
                    if (this.m_oOnProcessingDelegate != null)
                    {
                        this.m_oOnProcessingDelegate(this, null);
                    }
                }
                else
                {
                    CTreeNodePanel oPanel = null;
                    try
                    {
                        // If the lookup throws, oPanel stays null. The later checks then either
                        // skip the panel or land in the catch.
                        oPanel = ((CTreeNodePanel)this.m_oConnectionTypeProcessor.NodeMsgMap.GetNode(oMessageRules.MessageObject.MessageHeader.SequenceNumber));
                    }

                    catch (Exception oException)
                    {
                        oPanel = null;
                    }

                    this.DisposeWaitMessage();

                    try
                    {
                        if (this.m_oEnv.IsInCMSMode && this.CMSManager != null)
                        {
                            this.CMSManager.RPSRebootMessage.SendRebootMessage();
                        }
                    }
                    catch { }

                    if (this.m_oEnv.SinglePanelMode)
                    {
                        if (oPanel != null)
                        {
                            oPanel.IsLogicallyConnected = false;
                        }
                    }

                    //'Case 8025
                    if (!(this.m_oOnSuccessDelegate == null))
                    {
                        this.m_oOnSuccessDelegate(this, null);
                    }
                    //'Case 6800
                    try
                    {
                        if (this.m_oEnv != null && this.m_oEnv.IsPanel_2_15_And_Above && this.m_oConnectionTypeProcessor != null)
                        {
                            // A null oPanel throws here. The catch then clears IsRebootPanelReq
                            // instead of clearing the label.
                            if (oPanel.IsPhysicallyConnected == true)
                            {
                                this.m_oConnectionTypeProcessor.GenericFrmPanelView.m_olblConnectionInfo.Text = string.Empty;
                            }
                        }
                    }
                    catch
                    {
                        if (this.m_oEnv != null)
                        {
                            this.m_oEnv.IsRebootPanelReq = false;
                        }
                    }
                }
            }
            else
            {
                // A failed reply resets the download confirmation flag so a later success doesn't
                // show it.
                this.m_bShowDownLoadConfirmation = false;
            }

            return bFlag;
        }
        #endregion

        public override string ToString()
        {
            return this.m_oEnv.GetResource(10336);
        }
    }
    #endregion
}
