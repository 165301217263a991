/*
 * Sends logout requests, answers logout commands that arrive from a panel, and on a forced
 * disconnection hands over to the disconnect processor. SendLogOutMessage addresses a request to a
 * node's connection numbers or, with no node, to the ConnectedPanel and ConnectedNetwork stored on
 * the communication handler at login. Outside networked mode, ProcessCOMMAND checks an incoming
 * logout against those same values. While ForcedDisconnection is true, replies and incoming
 * commands are ignored. AcquireLock and FreeLock give callers a blocking flag shared by all
 * threads that use this instance.
 */
namespace BRATEZA.PanelConfig.TransferToolMessages
{
    using System.Collections;
    using System.Threading;
    using System.Windows.Forms;
    using BRATEZA.PanelConfig.Common;
    using BRATEZA.PanelConfig.CommunicationCommon;
    using BRATEZA.PanelConfig.MagicPanelDataObjects;

    #region CLogoutMessage
    public class CLogoutMessage : CTransferToolMessageProcessor
    {
        #region Private Data Members

        /// <summary>
        /// CDisconnectMessage class object
        /// </summary>
        private CDisconnectMessage m_oDisconnectMessageHandler;

        /// <summary>
        /// Flag for forced DISCONNECTION
        /// </summary>
        private bool m_bForcedDisconnection;

        /// <summary>
        /// ArrayList variable
        /// </summary>
        private ArrayList m_oLogOutMessages;

        /// <summary>
        /// Lock.
        /// </summary>
        private bool m_bLock;

        /// <summary>
        /// Guards m_bLock.
        /// </summary>
        private readonly object m_oLockSync = new object();
        #endregion

        #region Properties

        /// <summary>
        /// Property allows the user to set/get m_bForcedDisconnection flag
        /// </summary>
        public bool ForcedDisconnection
        {
            get
            {
                return this.m_bForcedDisconnection;
            }

            set
            {
                this.m_bForcedDisconnection = value;
            }
        }

        /// <summary>
        /// This list is null outside networked mode, because the constructor creates it only there.
        /// </summary>
        public ArrayList LogOutMessages
        {
            get
            {
                return this.m_oLogOutMessages;
            }

        }

        #endregion

        /// <summary>
        /// Constructor for LOGOUT Message processor
        /// </summary>
        /// <param name="oConnectionTypeProcessor">CConnectionTypeProcessor object</param>
        /// <param name="oMessageType">CMessageType object</param>
        /// <param name="oEnv">IEnvironment object</param>
        public CLogoutMessage(CConnectionTypeProcessor oConnectionTypeProcessor, CMessageType oMessageType, IEnvironment oEnv)
            : base(oConnectionTypeProcessor, oMessageType, oEnv)
        {
            this.m_oDisconnectMessageHandler = null;
            this.m_bForcedDisconnection = false;
            if (this.m_oEnv.NetworkedMode)
            {
                this.m_oLogOutMessages = new ArrayList();
            }
            this.m_bLock = false;
        }

        /// <summary>
        /// This method sends DISCONNECT MESSAGE
        /// </summary>
        private void SendDisconnectMessage()
        {
            CConnectionTypeProcessor oConnectionTypeProcessor = this.m_oConnectionTypeProcessor;
            byte iMessageNumber = 2; //Disconnect
            this.m_oDisconnectMessageHandler = (CDisconnectMessage)oConnectionTypeProcessor.GetMessageProcessor(iMessageNumber.ToString());

            // The disconnect processor is looked up under key "2". If none is registered, nothing
            // is sent.
            if (this.m_oDisconnectMessageHandler != null)
            {
                // The wait message moves to the disconnect processor and this processor drops its
                // reference to it. The forced flag is passed along before UserDisconnect(true)
                // starts the disconnect.
                this.m_oDisconnectMessageHandler.WaitMessageToUse = this.WaitMessageToUse;
                this.WaitMessageToUse = null;
                this.m_oDisconnectMessageHandler.ForcedDisconnection = this.ForcedDisconnection;
                this.m_oDisconnectMessageHandler.UserDisconnect(true);
            }
        }

        /// <summary>
        /// This method is used to process ERROR part of the message, It displays
        /// appropriate error message according to the error code
        /// </summary>
        /// <param name="oMessageRules"></param>
        /// <returns></returns>
        protected override byte ProcessERROR(CMessageRules oMessageRules)
        {
            // The error delegate receives the raw status type before base.ProcessERROR produces
            // its result code.
            if (this.OnErrorDelegate != null)
            {
                this.OnErrorDelegate(this, oMessageRules.MessageObject.StatusType, oMessageRules);
            }
            return base.ProcessERROR(oMessageRules);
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
            // During a forced disconnection replies are ignored, and false is returned without
            // calling the base handler.
            if (this.m_bForcedDisconnection == false)
            {
                bFlag = base.ProcessREPLY(oMessageRules);
                if (bFlag)
                {
                    // Unlike the login processor, the PROCESSING status is checked only after
                    // base.ProcessREPLY has accepted the reply.
                    if (oMessageRules.MessageObject.StatusType == CMessage.PROCESSING)
                    {
                        if (base.OnProcessDelegate != null)
                        {
                            base.OnProcessDelegate(this, null);
                        }
                    }
                    else
                    {
                        if (base.OnSuccessDelegate != null)
                        {
                            base.OnSuccessDelegate(this, oMessageRules);
                        }
                    }
                }
            }
            return bFlag;
        }

        /// <summary>
        /// Waits until the flag is clear, then sets it; the check and the set are done together
        /// under m_oLockSync. Callers must pair every AcquireLock with FreeLock, or the next caller
        /// waits forever.
        /// </summary>
        public void AcquireLock()
        {
            lock (this.m_oLockSync)
            {
                while (this.m_bLock)
                {
                    Monitor.Wait(this.m_oLockSync);
                }
                this.m_bLock = true;
            }
        }
        /// <summary>
        /// Clears the flag and wakes all waiters; one of them re-checks it and takes it, and the
        /// rest wait again. It does not check which caller set the flag.
        /// </summary>
        public void FreeLock()
        {
            lock (this.m_oLockSync)
            {
                this.m_bLock = false;
                Monitor.PulseAll(this.m_oLockSync);
            }
        }
        /// <summary>
        /// This method is used to process COMMAND part of the message, On success it excutes
        /// corresponding command & On failure it displays failure message
        /// </summary>
        /// <param name="oMessageRules"></param>
        /// <returns></returns>
        protected override bool ProcessCOMMAND(CMessageRules oMessageRules)
        {
            bool bFlag = false;

            // During a forced disconnection, incoming logout commands are neither answered nor
            // applied.
            if (this.m_bForcedDisconnection == false)
            {
                ArrayList dataObjects = new ArrayList();
                int iOffsetToRead = 0;

                byte iLogoutPanel = 0;
                byte iLogoutNetwork = 0;

                // The command carries the panel number first and then the network number, read
                // from the start of the message data.
                iOffsetToRead = oMessageRules.GetByte(ref iLogoutPanel, iOffsetToRead);
                iOffsetToRead = oMessageRules.GetByte(ref iLogoutNetwork, iOffsetToRead);

                if (this.m_oEnv.NetworkedMode)
                {
                    // GetPanel may return null. The reply is sent regardless, and only a node that
                    // was found is marked.
                    CTreeNodePanel oPanel = this.GetPanel(iLogoutPanel, iLogoutNetwork);

                    // The reply is a zero byte, a zero short and an empty string. It is sent with
                    // the incoming command's sequence number so it pairs with that command.
                    dataObjects.Add((byte)0);
                    dataObjects.Add((short)0);
                    //'Case 8384
                    dataObjects.Add("");

                    //CASE 6972 
                    if (this.m_oEnv != null && this.m_oEnv.IsPanel_2_13_And_Above && this.m_oEnv.NetworkedMode == true)
                    {
                        // On 2.13-and-above panels the handler's LoggedOut is called before the
                        // reply goes out.
                        this.m_oConnectionTypeProcessor.CommunicationHandler.LoggedOut();
                    }

                    this.SendMessage(dataObjects, true, oMessageRules.MessageObject.MessageHeader.SequenceNumber);

                    if (oPanel != null)
                    {
                        // The node is flagged for disconnection, and its login-reply flag is
                        // cleared.
                        oPanel.ToDisConnect = true;
                        oPanel.LoginReplyReceived = false;
                    }

                    // The networked branch ends here; this method returns false on every path.
                    return bFlag;
                }

                // Outside networked mode the command is acted on only when it names the panel and
                // network stored at login. Any other address gets no reply and changes nothing.
                if ((iLogoutPanel == this.m_oConnectionTypeProcessor.CommunicationHandler.ConnectedPanel) && (iLogoutNetwork == this.m_oConnectionTypeProcessor.CommunicationHandler.ConnectedNetwork))
                {
                    this.m_oConnectionTypeProcessor.CommunicationHandler.LoggedIn = false;

                    dataObjects.Add((byte)0);
                    dataObjects.Add((short)0);
                    //'Case 8384
                    dataObjects.Add("");
                    this.SendMessage(dataObjects, true, oMessageRules.MessageObject.MessageHeader.SequenceNumber);
                }
            }

            return bFlag;
        }

        /// <summary>
        /// This variant reserves a sequence number and returns it through iMessageNumber. It never
        /// triggers the forced-disconnect path.
        /// </summary>
        public void SendLogOutMessage(CTreeNodePanel oPanel, ref byte iMessageNumber)
        {
            ArrayList dataObjects = new ArrayList();
            if (this.WaitMessageToUse != null)
            {
                this.WaitMessageToUse.Show();
            }

            // Outside networked mode the handler is marked logged out before the request is sent,
            // not when the reply arrives.
            if (!this.m_oEnv.NetworkedMode)
            {
                this.m_oConnectionTypeProcessor.CommunicationHandler.LoggedIn = false;
            }

            if (oPanel != null)
            {
                dataObjects.Add(oPanel.ConnectionPanelNo);
                dataObjects.Add(oPanel.ConnectionNetworkNo);
                oPanel.LoginReplyReceived = false;
            }
            else
            {
                dataObjects.Add(this.m_oConnectionTypeProcessor.CommunicationHandler.ConnectedPanel);
                dataObjects.Add(this.m_oConnectionTypeProcessor.CommunicationHandler.ConnectedNetwork);
            }

            this.m_oConnectionTypeProcessor.GetFreeSequenceNumber(ref iMessageNumber);
            if (oPanel != null)
            {
                oPanel.Passport = null;
            }

            this.SendMessage(dataObjects, false, iMessageNumber);
        }

        /// <summary>
        /// Sends without reserving a sequence number. When ForcedDisconnection is set, the
        /// disconnect message and StopCommunication follow as soon as SendMessage returns.
        /// </summary>
        public void SendLogOutMessage(CTreeNodePanel oPanel)
        {
            ArrayList dataObjects = new ArrayList();
            if (this.WaitMessageToUse != null)
            {
                this.WaitMessageToUse.Show();
            }

            // In networked mode oPanel is dereferenced before the null check below, so callers
            // must pass a node.
            if (this.m_oEnv.NetworkedMode)
            {
                oPanel.IsLogicallyConnected = false;
            }
            else
            {
                this.m_oConnectionTypeProcessor.CommunicationHandler.LoggedIn = false;
            }

            if (oPanel != null)
            {
                dataObjects.Add(oPanel.ConnectionPanelNo);
                dataObjects.Add(oPanel.ConnectionNetworkNo);
                oPanel.LoginReplyReceived = false;
            }
            else
            {
                dataObjects.Add(this.m_oConnectionTypeProcessor.CommunicationHandler.ConnectedPanel);
                dataObjects.Add(this.m_oConnectionTypeProcessor.CommunicationHandler.ConnectedNetwork);
            }

            if (oPanel != null)
            {
                oPanel.Passport = null;
            }

            this.SendMessage(dataObjects, false);

            if (this.ForcedDisconnection)
            {
                this.SendDisconnectMessage();
                this.m_oConnectionTypeProcessor.CommunicationHandler.StopCommunication();
            }
        }

        /// <summary>
        /// Resource text used as this processor's display name.
        /// </summary>
        public override string ToString()
        {
            return this.m_oEnv.GetResource(10333);
        }

    }
    #endregion
}
