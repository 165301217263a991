/*
 * Sends a transformation request for a file and turns the replies into a CFileInformation for
 * OnSuccessDelegate. The send methods pack their arguments into an ArrayList for SendMessage and
 * then dispose any wait message. ProcessREPLY first lets the base class check the reply. While
 * m_bExecuteReply is true, it reports TR_IN_PROGRESS replies through OnProcessDelegate; for any
 * other status it re-enables the panel view, reads the reply fields and classifies the status.
 * CToXML derives from this class and clears m_bExecuteReply, so this parsing is skipped in favour
 * of its own.
 */
using System.Collections;
using System.Windows.Forms;
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.CommunicationCommon;
using BRATEZA.PanelConfig.MagicPanelDataObjects;

namespace BRATEZA.PanelConfig.TransformerToolMessages
{
    public class CToBinary : CTransformerToolMessageProcessor
    {

        #region VARIABLES

        /// <summary>
        /// True here; a subclass with a different reply layout sets it false so that ProcessREPLY
        /// only runs the base check.
        /// </summary>
        protected bool m_bExecuteReply;
        protected string m_sFileName;
        protected ListBox m_oResultsListBox;

        #endregion

        #region PROPERTIES

        public ListBox ResultsListBox
        {
            set	{ m_oResultsListBox = value; }
        }

        #endregion

        #region CONSTRUCTORS

        public CToBinary(CConnectionTypeProcessor oConnectionTypeProcessor, CMessageType oMessageType, IEnvironment oEnv) : base(oConnectionTypeProcessor, oMessageType, oEnv )
        {
            m_bExecuteReply = true;
        }

        #endregion

        #region PUBLIC METHODS

		/// <summary>
		/// Looks up the ShutDown processor registered by the connection processor, under the string
		/// of the ShutDown byte value, and sends the shut-down message through it.
		/// </summary>
		public void DropConnection()
		{
		    ((CApplicationShutDown)m_oConnectionTypeProcessor.GetMessageProcessor(((byte)MessageTypes.ShutDown).ToString())).SendShutDownMessage();
		}

        public void SendTransformMessage(string sFileName, bool bToBinary )
        {
            ArrayList oVars = new ArrayList();
		    oVars.Clear();
            m_sFileName = sFileName;
		    // This request carries only the source file name.
		    oVars.Add(sFileName);

		    SendMessage(oVars,false);
		    // Once SendMessage returns, any wait message is closed, disposed and cleared so it
		    // does not outlive the request.
		    if (WaitMessageToUse != null)
		    {
		        WaitMessageToUse.Close();
		        WaitMessageToUse.Dispose();
		        WaitMessageToUse = null;
		    }
		    oVars.Clear();
		    oVars = null;
        }

        public void SendTransformMessage(string sFileName, string sDestinationDatFilePath, ref string sTransformationMode, ref CTreeNodePanel oNode, bool bToBinary)
        {
            ArrayList oVars = new ArrayList();
            oVars.Clear();
            m_sFileName = sFileName;
            // The arguments are positional: source file, destination path, the node's NetGroup and
            // NetNode, then the transformation mode.
            oVars.Add(sFileName);
            oVars.Add(sDestinationDatFilePath);
            oVars.Add(oNode.NetGroup);
            oVars.Add(oNode.NetNode);
            oVars.Add(sTransformationMode);

            SendMessage(oVars, false);
            if (WaitMessageToUse != null)
            {
                WaitMessageToUse.Close();
                WaitMessageToUse.Dispose();
                WaitMessageToUse = null;
            }
            oVars.Clear();
            oVars = null;
        }

        #endregion
        
        #region PROTECTED METHODS
        
        protected override bool ProcessREPLY(CMessageRules oMessageRules)
        {

            bool bRet = false;

            // The base check runs first and its result is returned unchanged; the parsing below
            // only adds side effects.
            bRet = base.ProcessREPLY(oMessageRules);

            if (m_bExecuteReply)
            {
                CFileInformation oFileInfo = new CFileInformation();
                uint iSizeInFlash = 0;
                uint iSizeRemaining = 0;
                uint iMessageFlags = 0;
                string sFileName = "";
                string sErrorFileName = "";
                ushort iErrorNumber = 0;
                string sErrorText = "";
				string sTransformationResult = "";

                int iPos = 0;

                // Offset of the first payload byte. Each Get call below returns the offset after
                // the value it read, so the reads must stay in wire order.
                iPos = ReplyDataOffset();
                if (bRet)
                {

                    // An in-progress reply only signals progress; the wait message and the
                    // disabled view stay as they are until a final status arrives.
                    if (oMessageRules.MessageObject.StatusType == (((byte) StatusTypeEnums.TR_IN_PROGRESS)))
                    {
                        if (OnProcessDelegate != null)
                        {
                            OnProcessDelegate(this, null);
                        }
                    }
                    else
                    {
                        ((Control) m_oConnectionTypeProcessor.GenericFrmPanelView).Enabled = true;

                        DisposeWaitMessage();

                        // and then we are looking for all the outputs

                        iPos = oMessageRules.GetUnSignedLong(ref iSizeInFlash, iPos);
                        iPos = oMessageRules.GetUnSignedLong(ref iSizeRemaining, iPos);
                        iPos = oMessageRules.GetString(ref sFileName, iPos);
                        iPos = oMessageRules.GetString(ref sErrorFileName, iPos);
                        iPos = oMessageRules.GetUnSignedShort(ref iErrorNumber, iPos);
                        iPos = oMessageRules.GetUnSignedLong(ref iMessageFlags, iPos);
                        iPos = oMessageRules.GetString(ref sErrorText, iPos);

                        // Only networked-mode replies carry the trailing transformation result
                        // string.
                        if (m_oEnv.NetworkedMode)
                        {
                            iPos = oMessageRules.GetString(ref sTransformationResult, iPos);
                        }
                        
                        oFileInfo.SizeInFlash = iSizeInFlash;
                        oFileInfo.SizeRemaining = iSizeRemaining;
                        oFileInfo.FileName = sFileName;
                        oFileInfo.ErrorFileName = sErrorFileName;
                        oFileInfo.ErrorNumber = iErrorNumber;
                        oFileInfo.MessageFlags = iMessageFlags;
                        oFileInfo.ErrorText = sErrorText;

						if (m_oEnv.NetworkedMode)
						{
							oFileInfo.TransformationResult = sTransformationResult;
						}
                        else
						{
							oFileInfo.TransformationResult = "";
						}

                        // For example, TR_FINISHED_WITH_WARNINGS sets ErrorsWarningsGenerated true
                        // and Errors false. TR_NODE_NOT_FOUND or TR_NO_CONFIGDATA_IN_NODE set both
                        // true. TR_FINISHED or any other status sets both false.
                        if ((oMessageRules.MessageObject.StatusType == (((byte) StatusTypeEnums.TR_FINISHED_WITH_ERRORS))) ||
                             (oMessageRules.MessageObject.StatusType == (((byte) StatusTypeEnums.TR_FINISHED_WITH_WARNINGS))) ||
                             (oMessageRules.MessageObject.StatusType == (((byte) StatusTypeEnums.TR_NO_CONFIGDATA_IN_NODE))) ||
                             (oMessageRules.MessageObject.StatusType == (((byte) StatusTypeEnums.TR_NODE_NOT_FOUND)))
                             )
                        {
                            oFileInfo.ErrorsWarningsGenerated = true;

                            if ((oMessageRules.MessageObject.StatusType == (((byte)StatusTypeEnums.TR_FINISHED_WITH_ERRORS))) ||
                                 (oMessageRules.MessageObject.StatusType == (((byte)StatusTypeEnums.TR_NO_CONFIGDATA_IN_NODE))) ||
                                 (oMessageRules.MessageObject.StatusType == (((byte)StatusTypeEnums.TR_NODE_NOT_FOUND)))                                 )
                            {
                                oFileInfo.Errors = true;
                            }
                            else
                            {
                                oFileInfo.Errors = false;
                            }                         
                        }
                        else
                        {
                            oFileInfo.ErrorsWarningsGenerated = false;
                            oFileInfo.Errors = false;
                        }
                        
                        // Raised for every non-progress reply that passed the base check, failures
                        // included.
                        if (OnSuccessDelegate != null)
                        {
                            OnSuccessDelegate(this, oFileInfo);
                        }

                    }

                }
            }

            return bRet;
        }

        #endregion

    }
}
