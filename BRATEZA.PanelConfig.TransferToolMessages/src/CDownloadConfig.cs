using BRATEZA.PanelConfig.CommunicationCommon;
using BRATEZA.PanelConfig.Common;
using System.Collections;
using System;
using System.Windows.Forms;
using BRATEZA.PanelConfig.MagicPanelDataObjects;

namespace BRATEZA.PanelConfig.TransferToolMessages
{
    /// <summary>
    /// Sends a configuration file to a panel and handles the replies for that transfer. It reports
    /// progress, errors and success, and can then ask the panel for its configuration again.
    /// </summary>
    public class CDownloadConfig : CTransferToolMessageProcessor
    {
        protected CGetConfigInfo m_oGetConfigInfo;

        /// <summary>
        /// Starts at zero for each new instance.
        /// </summary>
        protected UInt32 m_iTransmittedSizeLastReceived;

        protected string m_sProgressBarText;
        protected string m_sSuccessMessage;

        //Bold Upload and GetConfig Changes
        protected bool m_bGetConfigAfterUpLoadAndDownLoad;

        /// <summary>
        /// To Disable Success Messages of UpLoad and DownLoad of Panel
        /// </summary>
        protected bool m_bDisplaySuccessMessage;
        /// <summary>
        /// When true, the CMS status notice is skipped after a successful transfer.
        /// </summary>
        protected bool m_bNoBaseCMSProcessing;
        //Bold Upload and GetConfig Changes

        public string SuccessMessage
        {
            get { return m_sSuccessMessage; }
        }

        public CDownloadConfig(CConnectionTypeProcessor oConnectionTypeProcessor, CMessageType oMessageType, IEnvironment oEnv)
            : base(oConnectionTypeProcessor,  oMessageType,oEnv)
        {

            //The message factory for this basic message processor is also associated with the connection type processor
            m_iTransmittedSizeLastReceived = 0;
            // Created on the first success that needs a get-config, then reused for later
            // transfers.
            m_oGetConfigInfo = null;

            m_sProgressBarText = m_oEnv.GetResource(Resource.CStringResources.IDS_UPDATING_UNIT);
            m_sSuccessMessage = m_oEnv.GetResource(Resource.CStringResources.IDS_DOWNLOAD_MESSAGE);

            //Bold Upload and GetConfig Changes
            m_bGetConfigAfterUpLoadAndDownLoad = true;
            m_bDisplaySuccessMessage = true;
            m_bNoBaseCMSProcessing = false;
            //Bold Upload and GetConfig Changes
        }

        /// <summary>
        /// The panel and network numbers come from oPanel when it is given. When oPanel is null
        /// they come from the panel currently connected. iSequenceNumber is replaced with the free
        /// number that was actually used, so the caller can match later replies to this request.
        /// </summary>
        public void SendDownloadMsg(CTreeNodePanel oPanel, string sFileName, ref byte iSequenceNumber)
        {
            ArrayList oParams = new ArrayList();

            if (oPanel != null)
            {
                oParams.Add(oPanel.ConnectionPanelNo);
                oParams.Add(oPanel.ConnectionNetworkNo);
            }
            else
            {
                oParams.Add(m_oConnectionTypeProcessor.CommunicationHandler.ConnectedPanel);
                oParams.Add(m_oConnectionTypeProcessor.CommunicationHandler.ConnectedNetwork);
            }
            oParams.Add(sFileName);

            //Only DMS Event logging will resend the message without sending the Do not Print Last.
            //So backup capability will ideally disabled in that case.
            //So the backed up sequence number will be useful

            m_oConnectionTypeProcessor.GetFreeSequenceNumber(ref iSequenceNumber);

            SendMessage(oParams, false, iSequenceNumber);

            // The reply handlers look up the node by sequence number. This entry must exist before
            // a reply arrives, and it is removed on MSGSUCCESS or on an error.
            m_oConnectionTypeProcessor.NodeMsgMap.AddEntry(iSequenceNumber, oPanel);

            //sending it here.. Required for parsing SYS status messages
            //For both upload/download the time is updated..
            m_oEnv.iLastInputTimeTick = Environment.TickCount;
            // Resetting the input tick first keeps the inactivity check from timing out at once on
            // an old timestamp.
            m_oEnv.IsInactivityMonitored = true; //As upload starts, the thread starts 
        }



        protected override byte ProcessERROR(CMessageRules oMessageRules)
        {
            m_oEnv.iLastInputTimeTick = Environment.TickCount;
            // The transfer has ended, so inactivity monitoring is turned off before the listeners
            // are told.
            m_oEnv.IsInactivityMonitored = false; //As upload is aborted, the thread is stopped 
            if (OnErrorDelegate != null)
            {
                OnErrorDelegate(this, oMessageRules.MessageObject.StatusType, oMessageRules);
            }
            m_oConnectionTypeProcessor.NodeMsgMap.RemoveEntry(oMessageRules.MessageObject.MessageHeader.SequenceNumber);
            return base.ProcessERROR(oMessageRules);
        }


        /// <summary>
        /// Gets called when Error is raised due to Window closed
        /// We are here called the respective event delegateFunction to Handle the currently running thread instances 
        /// </summary>
        /// <param name="oMessageRules"></param>
        /// <returns></returns>
        protected override bool ProcessWindowClosed(CMessageRules oMessageRules) 
        {
            if (OnErrorwindowClosedDelegate != null)
            {
                OnErrorwindowClosedDelegate(this, EventArgs.Empty);
                // True means a listener handled the window closing. False means nobody was
                // subscribed.
                return true;
            }

            return false;
        }

        protected override bool ProcessREPLY(CMessageRules oMessageRules)
        {
            bool isSuccess = false;
            int iOffset;
            UInt32 iLucaPercentCount = 0;

            UInt32 iDMSPercentCount = 0;



            isSuccess = base.ProcessREPLY(oMessageRules);
            if (isSuccess)
            {
                // Status 5 is a progress reply, not a result. The node map entry is kept, because
                // more replies will come for the same sequence number.
                if (oMessageRules.MessageObject.StatusType == 5)
                {
                    //This means that DMS event logging is under process
                    object[] oObject = null;
                    // Getting the Luca Transfer Percentage First 

                    iOffset = ReplyDataOffsetAfterLucaError(oMessageRules);

                    // Both percentages are read as unsigned longs one after the other, starting
                    // after the Luca error field. Their order in the reply is fixed.
                    iOffset = oMessageRules.GetUnSignedLong(ref iLucaPercentCount, iOffset);

                    // Now getting the DMS event Transfer Percentage
                    iOffset = oMessageRules.GetUnSignedLong(ref iDMSPercentCount, iOffset);

                    // A success callback with a two-element array means progress. A success
                    // callback with null means the transfer is complete.
                    oObject = new object[2] { (int)iLucaPercentCount, (int)iDMSPercentCount };

                    if (OnSuccessDelegate != null)
                    {
                        OnSuccessDelegate(this, oObject);
                    }
                }
                else if (oMessageRules.MessageObject.StatusType == (byte)CPanelMessageResults.MSGSUCCESS)
                {
                    m_oEnv.iLastInputTimeTick = Environment.TickCount;
                    m_oEnv.IsInactivityMonitored = false;


                    // Looked up before the entry is removed at the end of this branch. Afterwards
                    // the sequence number no longer maps to a node.
                    IConfigurationNode oTempNode = null;

                    //to handle the upload/download of texts mssage 
                    //from node sequence number...
                    oTempNode = m_oConnectionTypeProcessor.NodeMsgMap.GetNode(
                        oMessageRules.MessageObject.MessageHeader.SequenceNumber);

                    
                    //Bold Upload and GetConfig Changes

                    if (m_bGetConfigAfterUpLoadAndDownLoad)
                    {
                        if(m_oGetConfigInfo == null)
                            m_oGetConfigInfo = (CGetConfigInfo)m_oConnectionTypeProcessor.GetMessageProcessor(CMessageType.GETPANELINFO.ToString());

                        // The follow-up get-config is a normal read, not part of an upload.
                        m_oGetConfigInfo.UpLoadProcessing = false;

                        //Donot Update the Node..because it will get bombarded if the node changes..
                        m_oGetConfigInfo.UpdateConfigNode = true;
                        if (oTempNode is CTreeNodePanel)
                        {
                            // Only panel nodes trigger the follow-up request. Other nodes, or a
                            // missing node, skip it.
                            m_oGetConfigInfo.SendGetConfigMsgForStore((CTreeNodePanel)oTempNode);
                        }
                    }
                    //Bold Upload and GetConfig Changes


                    try
                    {
                        //In CMS REview.. Adding Panel Config log Circle (Upload/Download..)
                        if ( (!m_bNoBaseCMSProcessing)
                        && m_oEnv.IsInCMSMode
                         && (CMSManager != null))
                        {
                            // A failure while logging to CMS is ignored, so the success callback
                            // and the cleanup that follow still run.
                            CMSManager.StatusMessages.ConfigDownloaded();
                        }

                        //CMS Log Circle

                    }
                    catch (Exception) { }


                    if (OnSuccessDelegate != null)
                    {
                        OnSuccessDelegate(this, null);
                    }

                    //for resetting the Panel LED status information on receiving successful reboot acknowledgment
                    try
                    {
                        if (m_oEnv.IsPanel_2_15_And_Above && m_oConnectionTypeProcessor.GenericFrmPanelView != null)
                        {
                            // The cast assumes that any node mapped to this sequence number is a
                            // CTreeNodePanel. Any exception lands in the catch, which still clears
                            // the reboot flag.
                            if (oTempNode != null && ((CTreeNodePanel)oTempNode).IsPhysicallyConnected && m_oEnv.IsRebootPanelReq)
                            {
                                //Reset the flag.
                                m_oConnectionTypeProcessor.GenericFrmPanelView.m_olblConnectionInfo.Text = string.Empty;
                                m_oEnv.IsRebootPanelReq = false;
                            }
                        }
                    }
                    catch
                    {
                        // Clears the reboot request even on failure, so a stale request is not
                        // left pending.
                        m_oEnv.IsRebootPanelReq = false;
                    }

                    //Clearing message sequence no.
                    m_oConnectionTypeProcessor.NodeMsgMap.RemoveEntry(oMessageRules.MessageObject.MessageHeader.SequenceNumber);

                }
            }
            return isSuccess;
        }



        public override string ToString()
        {
            return m_oEnv.GetResource(Resource.CStringResources.IDS_UPDATE_CONFIGURATION);
        }
    }
}
