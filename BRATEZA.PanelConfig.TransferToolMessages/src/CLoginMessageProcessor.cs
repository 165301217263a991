/*
 * Builds and sends the login request for a panel, then handles the panel's reply and error.
 * SendLoginMessage takes the address and credentials either from a tree node or from this object's
 * properties. It packs them as five plain fields or, on 2.15-and-above panels, as one
 * AES-encrypted block, maps the node to a free sequence number in NodeMsgMap and sends.
 * ProcessREPLY reads the panel and network numbers from the reply and stores them on the node or
 * on the communication handler, where the logout code compares against them. In single-panel mode
 * the constructor also prepares menu items and toolbar buttons with paired states that are handed
 * to ProcessSuccessControls after a successful login.
 */
namespace BRATEZA.PanelConfig.TransferToolMessages
{
    using System;
    using System.Collections;
    using System.Text;
    using System.Windows.Forms;
    using BRATEZA.PanelConfig.Common;
    using BRATEZA.PanelConfig.CommunicationCommon;
    using BRATEZA.PanelConfig.MagicPanelConstants;
    using BRATEZA.PanelConfig.MagicPanelDataObjects;
    using BRATEZA.PanelConfig.MagicPanelDependency;
    using System.Collections.Generic;
    using BRATEZA.Encryption;

    #region CLoginMessageProcessor
    /// <summary>
    /// The properties hold the fallback address and credentials that SendLoginMessage uses when it
    /// is called with a null node.
    /// </summary>
    public class CLoginMessageProcessor : CTransferToolMessageProcessor
    {
        #region Private Data Members

        /// <summary>
        /// Variable to hold Net ID
        /// </summary>
        private byte m_iNetID;

        /// <summary>
        /// Variable to hold Panel ID
        /// </summary>
        private byte m_iPanelID;

        /// <summary>
        /// Variable to hold Callback number
        /// </summary>
        private string m_sCallBackNo;

        /// <summary>
        /// Variable to hold LOGINID
        /// </summary>
        private string m_sLoginId;

        /// <summary>
        /// Variable to hold PASSCODE
        /// </summary>
        private string m_sPasscode;

        private CMagicPanelSpecificHelperClass m_oHelperClass;
        #endregion

        #region Properties

        /// <summary>
        /// Property to allow the user to set/get NET ID
        /// </summary>
        public byte Net
        {
            get
            {
                return this.m_iNetID;
            }
            // With the new networked protocol the assigned value is discarded and the net ID is
            // forced to NETID_For_Network_Mode. Setting Net to 5 and reading it back then returns
            // 0xF0.
            set
            {
                if ( this.m_oEnv.NewNetworkedModeCommunicationProtocol )
                {
                    this.m_iNetID = NETID_For_Network_Mode;
                }
                else
                {
                    this.m_iNetID = value;
                }
            }
        }

        /// <summary>
        /// Property to allow the user to set/get PANEL ID
        /// </summary>
        public byte Panel
        {
            get
            {
                return this.m_iPanelID;
            }
            set
            {
                this.m_iPanelID = value;
            }
        }

        /// <summary>
        /// Property to allow the user to set/get Call back number
        /// </summary>
        public string CallBackNo
        {
            get
            {
                return this.m_sCallBackNo;
            }
            set
            {
                this.m_sCallBackNo = value;
            }
        }

        /// <summary>
        /// Property to allow the user to set/get LOGINID
        /// </summary>
        public string LoginID
        {
            get
            {
                return this.m_sLoginId;
            }
            set
            {
                this.m_sLoginId = value;
            }
        }

        /// <summary>
        /// Property to allow the user to set/get PASSCODE
        /// </summary>
        public string Passcode
        {
            get
            {
                return this.m_sPasscode;
            }
            set
            {
                this.m_sPasscode = value;
            }
        }
        #endregion

        #region Constructor
        /// <summary>
        /// Constructor for Login Processor Class
        /// </summary>
        /// <param name="oConnectionTypeProcessor">CConnectionTypeProcessor object</param>
        /// <param name="oMessageType">CMessageType object</param>
        /// <param name="oEnv">IEnvironment object</param>
        public CLoginMessageProcessor(CConnectionTypeProcessor oConnectionTypeProcessor, CMessageType oMessageType, IEnvironment oEnv)
            : base(oConnectionTypeProcessor, oMessageType, oEnv)
        {
            this.m_oHelperClass = CMagicPanelSpecificHelperClass.Instance;
            // The two lists are index-aligned: entry n of m_oControlsSuccessValues is the value
            // paired with control n of m_oControlsOnSuccess, so every Add to one must be matched
            // by an Add to the other. Outside single-panel mode both lists stay empty.
            this.m_oControlsOnSuccess = new ArrayList();
            this.m_oControlsSuccessValues = new ArrayList();
            if (this.m_oEnv.SinglePanelMode)
            {
                // Menu items are found by their localized caption from the resource table. This
                // first menu item and the Connect button are the only controls paired with false;
                // every control added after them is paired with true.
                MenuItem oMenuItem = this.m_oConnectionTypeProcessor.GenericFrmPanelView.FindMenuItem(this.m_oEnv.GetResource(92028));
                this.m_oControlsOnSuccess.Add(oMenuItem);
                this.m_oControlsSuccessValues.Add(false);

                // CheckOnClick is turned on here and on the Disconnect button, with Checked false
                // here and true there, so the two buttons start in opposite checked states.
                ToolStripButton oButton = this.m_oConnectionTypeProcessor.GenericFrmPanelView.FindToolStripButton(MagicPanelSpecificButtonTags.Connect);
                oButton.CheckOnClick = true;
                oButton.Checked = false;
                this.m_oControlsOnSuccess.Add(oButton);
                this.m_oControlsSuccessValues.Add(false);

                oMenuItem = this.m_oConnectionTypeProcessor.GenericFrmPanelView.FindMenuItem(this.m_oEnv.GetResource(92029));
                this.m_oControlsOnSuccess.Add(oMenuItem);
                this.m_oControlsSuccessValues.Add(true);

                oButton = this.m_oConnectionTypeProcessor.GenericFrmPanelView.FindToolStripButton(MagicPanelSpecificButtonTags.Disconnect);
                oButton.CheckOnClick = true;
                oButton.Checked = true;
                this.m_oControlsOnSuccess.Add(oButton);
                this.m_oControlsSuccessValues.Add(true);
                oMenuItem = this.m_oConnectionTypeProcessor.GenericFrmPanelView.FindMenuItem(this.m_oEnv.GetResource(92030));
                this.m_oControlsOnSuccess.Add(oMenuItem);
                this.m_oControlsSuccessValues.Add(true);

                oButton = this.m_oConnectionTypeProcessor.GenericFrmPanelView.FindToolStripButton(MagicPanelSpecificButtonTags.SendRecv);
                this.m_oControlsOnSuccess.Add(oButton);
                this.m_oControlsSuccessValues.Add(true);

                oMenuItem = this.m_oConnectionTypeProcessor.GenericFrmPanelView.FindMenuItem(this.m_oEnv.GetResource(92044));
                this.m_oControlsOnSuccess.Add(oMenuItem);
                this.m_oControlsSuccessValues.Add(true);

                oButton = this.m_oConnectionTypeProcessor.GenericFrmPanelView.FindToolStripButton(MagicPanelSpecificButtonTags.RemortTerminal);
                this.m_oControlsOnSuccess.Add(oButton);
                this.m_oControlsSuccessValues.Add(true);

                oMenuItem = this.m_oConnectionTypeProcessor.GenericFrmPanelView.FindMenuItem(this.m_oEnv.GetResource(92046));
                this.m_oControlsOnSuccess.Add(oMenuItem);
                this.m_oControlsSuccessValues.Add(true);

                oMenuItem = this.m_oConnectionTypeProcessor.GenericFrmPanelView.FindMenuItem(this.m_oEnv.GetResource(92048));
                this.m_oControlsOnSuccess.Add(oMenuItem);
                this.m_oControlsSuccessValues.Add(true);

                oMenuItem = this.m_oConnectionTypeProcessor.GenericFrmPanelView.FindMenuItem(this.m_oEnv.GetResource(92052));
                this.m_oControlsOnSuccess.Add(oMenuItem);
                this.m_oControlsSuccessValues.Add(true);

                oMenuItem = this.m_oConnectionTypeProcessor.GenericFrmPanelView.FindMenuItem(this.m_oEnv.GetResource(92054));
                this.m_oControlsOnSuccess.Add(oMenuItem);
                this.m_oControlsSuccessValues.Add(true);

                oMenuItem = this.m_oConnectionTypeProcessor.GenericFrmPanelView.FindMenuItem(this.m_oEnv.GetResource(92056));
                this.m_oControlsOnSuccess.Add(oMenuItem);
                this.m_oControlsSuccessValues.Add(true);

                oMenuItem = this.m_oConnectionTypeProcessor.GenericFrmPanelView.FindMenuItem(this.m_oEnv.GetResource(90282));
                this.m_oControlsOnSuccess.Add(oMenuItem);
                this.m_oControlsSuccessValues.Add(true);

                oMenuItem = this.m_oConnectionTypeProcessor.GenericFrmPanelView.FindMenuItem(this.m_oEnv.GetResource(92050));
                this.m_oControlsOnSuccess.Add(oMenuItem);
                this.m_oControlsSuccessValues.Add(true);

                oMenuItem = this.m_oConnectionTypeProcessor.GenericFrmPanelView.FindMenuItem(this.m_oEnv.GetResource(92059));
                this.m_oControlsOnSuccess.Add(oMenuItem);
                this.m_oControlsSuccessValues.Add(true);

                oMenuItem = this.m_oConnectionTypeProcessor.GenericFrmPanelView.FindMenuItem(this.m_oEnv.GetResource(92061));
                this.m_oControlsOnSuccess.Add(oMenuItem);
                this.m_oControlsSuccessValues.Add(true);

                oMenuItem = this.m_oConnectionTypeProcessor.GenericFrmPanelView.FindMenuItem(this.m_oEnv.GetResource(92062));
                this.m_oControlsOnSuccess.Add(oMenuItem);
                this.m_oControlsSuccessValues.Add(true);

                // The set is fixed at this point, with 18 entries in each list, so the spare
                // capacity is released.
                this.m_oControlsOnSuccess.TrimToSize();
                this.m_oControlsSuccessValues.TrimToSize();
            }
            else if (this.m_oEnv.NewNetworkedModeCommunicationProtocol)
            {
                //In Networked Mode all logins and commands are directed to the default Net ID of 0xF0.
                this.m_iNetID = NETID_For_Network_Mode;
            }
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Overload for callers that do not need the sequence number; the number is written to a
        /// local and discarded, and the same success flag is returned.
        /// </summary>
        public bool SendLoginMessage(CTreeNodePanel oPanelNode)
        {
            byte iMsgNo = 0;
            return SendLoginMessage(oPanelNode, ref iMsgNo);
        }

        /// <summary>
        /// This method is used to send login message
        /// </summary>
        /// <param name="oPanelNode">logging in node</param>
        /// <param name="iMsgNo">message number</param>
        /// <returns></returns>
        public bool SendLoginMessage(CTreeNodePanel oPanelNode, ref byte iMsgNo)
        {
            // The result is true unless an exception is thrown while building or sending. A login
            // that is skipped because the node is already logged in still returns true.
            bool bSendStatus = true;
            byte iTransactionNo = 0;
            bool bSendMessage = true;

            // The current wait message is disposed before the new login is built.
            this.DisposeWaitMessage();

            try
            {
                ArrayList oDataObjects = new ArrayList();
                byte iValue1 = 0;
                byte iValue2 = 0;

                // With a node, the new networked protocol addresses the node's RSN with the fixed
                // net ID, and older protocols use NetNode and NetGroup. Without a node, the Panel
                // and Net properties are used, so they must be set beforehand.
                if (oPanelNode != null)
                {
                    if (this.m_oEnv.NewNetworkedModeCommunicationProtocol)
                    {
                        iValue1 = oPanelNode.RSN;
                        iValue2 = NETID_For_Network_Mode;                //240 is the NET ID of top-level (MSK) panel
                    }
                    else
                    {
                        iValue1 = oPanelNode.NetNode;
                        iValue2 = oPanelNode.NetGroup;
                    }
                }
                else
                {
                    iValue1 = this.Panel;
                    iValue2 = this.Net;
                }

                string sLoginID = string.Empty;
                string sPassCode = string.Empty;
                string sCallBackNo = string.Empty;

                if (oPanelNode != null)
                {
                    sLoginID = oPanelNode.LoginID;
                    sPassCode = oPanelNode.Passcode;
                    sCallBackNo = oPanelNode.CallBackNo;
                }
                else
                {
                    // With no node, the credentials come from the properties and are also copied
                    // to the communication handler as operator ID and password.
                    sLoginID = this.LoginID;
                    sPassCode = this.Passcode;
                    sCallBackNo = this.CallBackNo;

                    //Code added for Protocol 2.3
                    this.m_oConnectionTypeProcessor.CommunicationHandler.OperatorId = this.LoginID;
                    this.m_oConnectionTypeProcessor.CommunicationHandler.Password = this.Passcode;
                }

                #region FEATURE 1130-05 | Code encrypts the outgoing string data with corresponding master key and salt
                // The plaintext is the two address bytes followed by the length-prefixed,
                // big-endian UTF-16 fields. For login "AB" with empty passcode and callback number
                // that is 2 + 6 + 2 + 2 = 12 bytes. The encrypted result is sent as one data
                // object in place of the five separate ones.
                if (this.m_oEnv.IsPanel_2_15_And_Above)
                {
                    //This part is implemented as a part of FEATURE 1130-0 and other upgraded packet formats related to RPS and Panel
                    List<string> olst_Encryption = new List<string>();
                    olst_Encryption.Add(sLoginID);
                    olst_Encryption.Add(sPassCode);
                    olst_Encryption.Add(sCallBackNo);
                    byte[] bEncrypt = this.GenerateByteArrayForEncryption(olst_Encryption);

                    // Create new byte array with 2 more characters as first 2 byte array for dataMessageToBeEncrypted
                    byte[] dataMessageToBeEncrypted = new byte[bEncrypt.Length + 2];
                    dataMessageToBeEncrypted[0] = iValue1;
                    dataMessageToBeEncrypted[1] = iValue2;

                    for (int i = 0; i < bEncrypt.Length; i++)
                    {
                        dataMessageToBeEncrypted[2 + i] = bEncrypt[i];
                    }

                    // A session key is derived from the environment's MasterKey and Salt on every
                    // call and is used to AES-encrypt the whole block, address bytes included.
                    CEncryption_IPTI oCEncryption_IPTI = new CEncryption_IPTI();
                    byte[] sessionKey = oCEncryption_IPTI.GenerateSessionKey(384, this.m_oEnv.MasterKey, this.m_oEnv.Salt);
                    byte[] encrypted = oCEncryption_IPTI.EncryptStringToBytes_Aes(dataMessageToBeEncrypted, sessionKey, 256, 128);

                    oDataObjects.Add(encrypted);
                }
                else
                {
                    // Older panels get the two address bytes and the three strings as separate
                    // data objects, in this order, for SendMessage to serialize.
                    oDataObjects.Add(iValue1);
                    oDataObjects.Add(iValue2);

                    oDataObjects.Add(sLoginID);
                    oDataObjects.Add(sPassCode);
                    oDataObjects.Add(sCallBackNo);
                }
                #endregion FEATURE 1130-05

                // A free sequence number is reserved for the request. Mapping it to the node lets
                // a reply with this number be tied back to that node. With a null node, any stale
                // mapping for the number is removed so a reply is not attributed to an earlier
                // node.
                this.ConnectionTypeProcessor.GetFreeSequenceNumber(ref iTransactionNo);

                if (oPanelNode != null)
                {
                    this.ConnectionTypeProcessor.NodeMsgMap.AddEntry(iTransactionNo, oPanelNode);
                }
                else
                {
                    this.ConnectionTypeProcessor.NodeMsgMap.RemoveEntry(iTransactionNo);
                }

                // The number is handed back to the caller even when the send is skipped below.
                iMsgNo = iTransactionNo;

                // In networked mode a node that is already logged in is not sent another login,
                // but its sequence number stays reserved and returned.
                if (this.m_oEnv.NetworkedMode && oPanelNode != null && oPanelNode.IsLoggedIn)
                {
                    bSendMessage = false;
                }

                if (bSendMessage)
                {
                    this.SendMessage(oDataObjects, false, iTransactionNo);
                }

            }
            catch (Exception)
            {
                // Any failure, including a null credential string reaching the encryption helper,
                // is reported only as false. Nothing is logged here.
                bSendStatus = false;
            }

            return bSendStatus;
        }

        /// <summary>
        /// Encryption for panels 2.15 and above, data would be Loginname, password and callback number
        /// </summary>
        /// <param name="list_Encryption"></param>
        /// <returns></returns>
        private byte[] GenerateByteArrayForEncryption(List<string> list_Encryption)
        {
            //Calculate Total lenth of all fields from 2.15 Data
            int totalLength = 0;
            // Each field needs its UTF-16 byte count plus a 2-byte length prefix, so "AB" takes 6
            // bytes and an empty string 2. This sizing runs outside the try, so a null entry
            // throws to the caller.
            foreach (string s in list_Encryption)
                totalLength += Encoding.Unicode.GetBytes(s).Length + 2;
            byte[] byReturn = new byte[totalLength];

            try
            {
                // lenthCounter is the write position in byReturn and advances by each field's full
                // size. The fields are therefore packed back to back in list order.
                int lenthCounter = 0;
                foreach (string fileValue in list_Encryption)
                {
                    byte[] byasciiBytes = Encoding.Unicode.GetBytes(fileValue);
                    // The prefix is the text's byte length, which equals the character count times
                    // 2 because Encoding.Unicode writes two bytes per UTF-16 code unit; for "AB"
                    // it is 4.
                    byte[] bylength = BitConverter.GetBytes((UInt16)(fileValue.Length*2));
                    byte[] val = new byte[byasciiBytes.Length + bylength.Length];

                    //Add length of filed as first 2 byte
                    for (int i = 0; i < bylength.Length; i++)
                    {
                        val[i] = bylength[i];
                    }
                    //Put data for file as filed
                    for (int k = 0; k < byasciiBytes.Length; k++)
                    {
                        val[k + bylength.Length] = byasciiBytes[k];
                    }

                    //Convert data in Big endian order
                    for (int l = 0; l < val.Length; l += 2)
                    {
                        // On a little-endian machine, swapping each byte pair turns the prefix and
                        // the UTF-16 text into big-endian: 04 00 41 00 42 00 for "AB" becomes 00
                        // 04 00 41 00 42. val always has an even length, so l + 1 stays in range.
                        byte tmp = val[l + 1];
                        val[l + 1] = val[l];
                        val[l] = tmp;
                    }

                    //Copy this value to original byte array to send
                    for (int j = 0; j < val.Length; j++)
                    {
                        byReturn[lenthCounter] = val[j];
                        lenthCounter++;
                    }
                }
            }
            catch (Exception ex)
            {
                // After a failure inside the loop, the partly filled, zero-padded array is still
                // returned to the caller.
                CExceptionLogger.WriteException(this.ToString() + ":: " +
                           "GenerateByteArrayForEncryption() : " , ex, true);
            }
            return byReturn;
        }

        /// <summary>
        /// This method is used to process REPLY part of the message, On success it displays
        /// corresponding success message & On failure it displays failure message
        /// </summary>
        /// <param name="oMessageRules"></param>
        /// <returns></returns>
        protected override bool ProcessREPLY(CMessageRules oMessageRules)
        {
            int iOffsetOfErrorString = 0;
            bool bFlag = false;

            // A PROCESSING status is an interim reply. The process delegate is notified, the wait
            // message stays up, and true is returned without running the base reply handling.
            if (oMessageRules.MessageObject.StatusType == CMessage.PROCESSING)
            {
                if (base.OnProcessDelegate != null)
                {
                    base.OnProcessDelegate(this, null);
                }
                bFlag = true;
            }
            else
            {
                // For a final reply the wait message is closed first, and base.ProcessREPLY
                // decides whether the login succeeded.
                this.DisposeWaitMessage();

                bFlag = base.ProcessREPLY(oMessageRules);

                try
                {
                    if (bFlag)
                    {
                        this.m_oConnectionTypeProcessor.PhysicalConnection.PhysicalConnectionStatus = PhysicalConnectionErrorCodes.PHYSICALCONNECTIONDONE;
                        // The returned offset is where the panel and net bytes are read from. When
                        // it is 0 those bytes are skipped and no connection numbers are stored,
                        // but ProcessSuccessControls still runs.
                        iOffsetOfErrorString = ReplyDataOffsetAfterLucaError(oMessageRules);

                        // The sequence-number mapping made by SendLoginMessage is removed before
                        // the reply data is used.
                        ConnectionTypeProcessor.NodeMsgMap.RemoveEntry(oMessageRules.MessageObject.MessageHeader.SequenceNumber);

                        if (iOffsetOfErrorString > 0)
                        {
                            byte iPanelId = 0;
                            byte iNetId = 0;
                            // The reply carries the panel number first and the network number
                            // next; each GetByte returns the offset of the following byte.
                            iOffsetOfErrorString = oMessageRules.GetByte(ref iPanelId, iOffsetOfErrorString);
                            iOffsetOfErrorString = oMessageRules.GetByte(ref iNetId, iOffsetOfErrorString);

                            // A reply scoped to a tree node in networked mode updates that node.
                            // Any other reply updates the communication handler's single
                            // connection state instead.
                            if (oMessageRules.ScopeOfMessage != null && this.m_oEnv.NetworkedMode)
                            {
                                CTreeNodePanel oPanelNode = null;
                                try
                                {
                                    // If the cast fails, oPanelNode stays null. The success
                                    // delegate still runs, and the later steps that read the node
                                    // end in their own catch blocks.
                                    oPanelNode = (CTreeNodePanel)oMessageRules.ScopeOfMessage;
                                    oPanelNode.ConnectionPanelNo = iPanelId;
                                    oPanelNode.ConnectionNetworkNo = iNetId;
                                    oPanelNode.LoginReplyReceived = true;

                                    // IsLogicallyConnected is set only for nodes other than the
                                    // one the handler is physically connected to.
                                    if (oPanelNode != this.ConnectionTypeProcessor.CommunicationHandler.PanelConnectedTo)
                                    {
                                        oPanelNode.IsLogicallyConnected = true;
                                    }
                                }
                                catch (Exception)
                                {
                                }

                                // The success delegate runs after the node holds its new
                                // connection numbers, so listeners see the updated state.
                                if (base.OnSuccessDelegate != null)
                                {
                                    base.OnSuccessDelegate(this, oMessageRules);
                                }

                                try
                                {
                                    // In CMS mode the CMS start message is filled with the node's
                                    // credentials and the current link identifier before the
                                    // connect-status message is sent.
                                    if (this.m_oEnv.IsInCMSMode && this.CMSManager != null)
                                    {
                                        this.CMSManager.RPSStartMessage.UserName = oPanelNode.LoginID;
                                        this.CMSManager.RPSStartMessage.Password = oPanelNode.Passcode;
                                        this.CMSManager.RPSStartMessage.LinkIdentifier = this.ConnectionTypeProcessor.CommunicationHandler.LinkIdentifier;
                                        this.CMSManager.RPSConnectionMadeMessage.SendConnectStatusMessage();
                                    }
                                }
                                catch (Exception oException)
                                {
                                }

                                //Code Added For Successful Login
                                try
                                {
                                    // The node's stored configuration version is cleared after
                                    // each successful login.
                                    oPanelNode.ConfigurationDetails.ConfigurationVersion = string.Empty;
                                }
                                catch (Exception oException)
                                {

                                }
                            }
                            else
                            {
                                // CLogoutMessage compares an incoming logout command against these
                                // stored numbers. It also sends them in a logout request that has
                                // no node.
                                this.m_oConnectionTypeProcessor.CommunicationHandler.ConnectedPanel = iPanelId;
                                this.m_oConnectionTypeProcessor.CommunicationHandler.ConnectedNetwork = iNetId;
                                this.m_oConnectionTypeProcessor.CommunicationHandler.LoggedIn = true;

                                try
                                {
                                    ((CTreeNodePanel)this.m_oConnectionTypeProcessor.CommunicationHandler.PanelConnectedTo).ConnectionPanelNo = iPanelId;
                                    ((CTreeNodePanel)this.m_oConnectionTypeProcessor.CommunicationHandler.PanelConnectedTo).ConnectionNetworkNo = iNetId;
                                    ((CTreeNodePanel)this.m_oConnectionTypeProcessor.CommunicationHandler.PanelConnectedTo).IsPhysicallyConnected = true;

                                    // In networked mode the connected node's configuration version
                                    // is also cleared. A failed cast on PanelConnectedTo silently
                                    // skips the remaining updates in this block.
                                    if (this.m_oEnv.NetworkedMode)
                                    {
                                        ((CTreeNodePanel)this.m_oConnectionTypeProcessor.CommunicationHandler.PanelConnectedTo).ConfigurationDetails.ConfigurationVersion = string.Empty;
                                    }
                                }
                                catch (Exception oException)
                                {
                                }

                                if (base.OnSuccessDelegate != null)
                                {
                                    base.OnSuccessDelegate(this, oMessageRules);
                                }

                                try
                                {
                                    if (this.m_oEnv.IsInCMSMode && this.CMSManager != null)
                                    {
                                        // Unlike the node branch, the CMS credentials here come
                                        // from this object's LoginID and Passcode properties.
                                        this.CMSManager.RPSStartMessage.UserName = this.LoginID;
                                        this.CMSManager.RPSStartMessage.Password = this.Passcode;
                                        this.CMSManager.RPSStartMessage.LinkIdentifier = this.ConnectionTypeProcessor.CommunicationHandler.LinkIdentifier;
                                        this.CMSManager.RPSConnectionMadeMessage.SendConnectStatusMessage();
                                    }
                                }
                                catch (Exception oException)
                                {
                                }

                                try
                                {
                                    if (this.m_oEnv.SinglePanelMode)
                                    {
                                        // The processor registered under key "8" is cast to
                                        // CGetConfigInfo and asked to fetch the configuration for
                                        // storage. Any failure, including a different type under
                                        // that key, is ignored.
                                        byte iMessageNumber = 8;
                                        ((CGetConfigInfo)this.m_oConnectionTypeProcessor.GetMessageProcessor(iMessageNumber.ToString())).SendGetConfigMsgForStore(null);
                                    }
                                }
                                catch (Exception oException)
                                {
                                }
                            }
                        }

                        // ProcessSuccessControls receives true after every accepted final reply.
                        // The control lists it can use were filled in the constructor only in
                        // single-panel mode.
                        this.ProcessSuccessControls(true);
                    }
                }
                catch (Exception ex)
                {
                    // Exceptions that escape the inner catch blocks are logged under this
                    // processor's resource name but do not change the returned flag.
                    CExceptionLogger.WriteException(this.ToString(), ex, false);
                }

            }
            return bFlag;
        }

        /// <summary>
        /// This method is used to process ERROR part of the message, It displays
        /// appropriate error message according to the error code
        /// </summary>
        /// <param name="oMessageRules"></param>
        /// <returns></returns>
        protected override byte ProcessERROR(CMessageRules oMessageRules)
        {
            // In networked mode the error delegate is called twice: first with a null sender, zero
            // code and null data, then with this processor and the code from base.ProcessERROR.
            if (this.m_oEnv.NetworkedMode)
            {
                if (base.OnErrorDelegate != null)
                {
                    base.OnErrorDelegate(null, (byte)0, null);
                }
            }

            byte iResult = base.ProcessERROR(oMessageRules);

            if (base.OnErrorDelegate != null)
            {
                base.OnErrorDelegate(this, iResult, iResult);
            }

            return iResult;
        }

        public override string ToString()
        {
            // Returns a localized name from the resource table, which the exception log entries
            // above use as their prefix.
            return this.m_oEnv.GetResource(10332);
        }
        #endregion

        #region Static Members

        /// <summary>
        /// This field is public and writable, and the Net setter, the constructor and
        /// SendLoginMessage read it each time. Changing it affects every later login on all
        /// instances.
        /// </summary>
        public static byte NETID_For_Network_Mode = 0xF0;

        #endregion

    }
    #endregion
}
