/*
 * Requests history information for a panel and turns the replies into progress, success or error
 * callbacks. SendGetHistoryInformation takes a free sequence number, packs the panel and network
 * numbers, the file name and the request string, links the sequence number to the panel node and
 * sends the message. Replies come back through ProcessREPLY, which reads a length and a CRC and
 * acts on the status type. ProcessERROR raises the error delegate before the base handling runs.
 */
using System.Collections;
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.CommunicationCommon;
using BRATEZA.PanelConfig.MagicPanelDataObjects;

namespace BRATEZA.PanelConfig.TransferToolMessages
{
    public class CGetHistoryInformation : CTransferToolMessageProcessor
    {
        #region Class Constructor and associated 

        /// <summary>
        /// Constructor
        /// Initializes the CGetHistoryInformation class
        /// </summary>
        /// <param name="oConnectionTypeProcessor">Connection type processor</param>
        /// <param name="oMessageType">Message type</param>
        /// <param name="oEnv">Environment</param>
        public CGetHistoryInformation( CConnectionTypeProcessor oConnectionTypeProcessor, CMessageType oMessageType, IEnvironment oEnv )
            : base( oConnectionTypeProcessor, oMessageType, oEnv ){}

        #endregion

        #region Methods

        /// <summary>
        /// iSequenceNumber is passed by ref and is replaced with the free number from the
        /// connection processor, so the caller ends up holding the number that was used.
        /// </summary>
        public void SendGetHistoryInformation( CTreeNodePanel oPanel, string sFileName,string sRequestString, ref byte iSequenceNumber )
        {
            var oParameters = new ArrayList();

            m_oConnectionTypeProcessor.GetFreeSequenceNumber( ref iSequenceNumber );

            // The list carries no names, so these four values are passed along by their order
            // alone.
            oParameters.Add( oPanel.ConnectionPanelNo );
            oParameters.Add( oPanel.ConnectionNetworkNo );
            oParameters.Add( sFileName );
            oParameters.Add(sRequestString);
            ShowErrors = true;

            // The panel is linked to this sequence number before SendMessage runs, so the mapping
            // already exists when the message goes out.
            this.m_oConnectionTypeProcessor.NodeMsgMap.AddEntry( iSequenceNumber, oPanel );
            SendMessage( oParameters, false, iSequenceNumber );
        }

        /// <summary>
        /// If the message returned with an error, raise the error event handler
        /// </summary>
        /// <param name="oMessageRules">Message rules</param>
        protected override byte ProcessERROR(CMessageRules oMessageRules)
        {
            // Raise the event handler to log the error.
            if( OnErrorDelegate != null )
                OnErrorDelegate.Invoke( this, oMessageRules.MessageObject.StatusType, oMessageRules );

            // The error delegate has already run by the time the base handler's result is
            // returned.
            return base.ProcessERROR(oMessageRules);
        }

        /// <summary>
        /// Process Reply Function
        /// </summary> 
        /// <param name="oMessageRules">IMessageRules</param>
        protected override bool ProcessREPLY(CMessageRules oMessageRules)
        {
            var replyProcessed = base.ProcessREPLY( oMessageRules );

            if( replyProcessed )
            {
                // Reads start at the returned offset. Each GetUnSignedLong returns the advanced
                // index, so the length is read first and the CRC right after it.
                int iIndex   = ReplyDataOffsetAfterLucaError( oMessageRules );
                uint uiLength = 0;
                uint uiCrc    = 0;

                iIndex = oMessageRules.GetUnSignedLong( ref uiLength, iIndex );
                iIndex = oMessageRules.GetUnSignedLong( ref uiCrc,    iIndex );

                // Status 5 reports progress. Any status other than 5 or 0 raises no delegate, but
                // the base result is still returned.
                if( oMessageRules.MessageObject.StatusType == 5 )
                {
                    // Report progress.
                    if( OnProcessDelegate != null )
                        OnProcessDelegate( this, new object[] { oMessageRules.ScopeOfMessage, uiLength, uiCrc } );
                }
                else if( oMessageRules.MessageObject.StatusType == 0 )
                {
                    // Transfer is done, raise all 
                    if( OnProcessDelegate != null )
                        OnProcessDelegate( this, null );
                    // On status 0 the progress delegate is first called with null, then the
                    // success delegate gets the scope, length and CRC.
                    if( OnSuccessDelegate != null )
                        OnSuccessDelegate( this, new object[] { oMessageRules.ScopeOfMessage, uiLength, uiCrc } );
                }
            }

            // If the base handler returned false, the payload is not read and false is passed on.
            return replyProcessed;
        }

        /// <summary>
        /// Dispose
        /// </summary>
        public override void Dispose()
        {
            base.Dispose();
        }

        /// <summary>
        /// String representation
        /// </summary>
        public override string ToString()
        {
            return "History Information";
        }

        #endregion
    }
}
