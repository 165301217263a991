/*
 * Handles replies to the XML conversion request, reusing CToBinary's send methods but parsing its
 * own reply layout. The constructor clears m_bExecuteReply so the inherited ProcessREPLY only
 * performs the base check. This override then reads the XML reply fields and reports them through
 * OnSuccessDelegate. In-progress replies are ignored here, and the size fields of the
 * CFileInformation stay zero.
 */
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.CommunicationCommon;

namespace BRATEZA.PanelConfig.TransformerToolMessages
{
    public class CToXML : CToBinary
    {

        #region CONSTRUCTORS

        public CToXML(CConnectionTypeProcessor oConnectionTypeProcessor, CMessageType oMessageType, IEnvironment oEnv) : base(oConnectionTypeProcessor, oMessageType, oEnv )
        {
            // Without this, CToBinary's ProcessREPLY would also parse the reply with the binary
            // layout and raise OnSuccessDelegate a second time.
            m_bExecuteReply = false;
        }

        #endregion

        #region PROTECTED METHODS

        protected override bool ProcessREPLY(CMessageRules oMessageRules)
        {

            CFileInformation oFileInfo = new CFileInformation();
            uint iMessageFlags = 0;
            uint iErrorNumber = 0;

            string sFileName = "";
            string sErrorFileName = "";
            ushort iErrorNo = 0;
            string sErrorText = "";
			string sTransformationResult = "";

            int iPos = 0;

            // Calls CToBinary.ProcessREPLY, which with m_bExecuteReply false just returns the base
            // check result.
            bool bRet = base.ProcessREPLY(oMessageRules);

            iPos = ReplyDataOffset();
            if (bRet)
            {
                // Unlike the binary reply, a final status here does not re-enable the panel view;
                // only the wait message is disposed.
                if (oMessageRules.MessageObject.StatusType != (((byte) StatusTypeEnums.TR_IN_PROGRESS)))
                {

                    DisposeWaitMessage();

                    // and then we are looking for all the outputs

                    iPos = oMessageRules.GetUnSignedLong(ref iErrorNumber, iPos);
                    iPos = oMessageRules.GetUnSignedLong(ref iMessageFlags, iPos);
                    iPos = oMessageRules.GetString(ref sFileName, iPos);
                    iPos = oMessageRules.GetString(ref sErrorFileName, iPos);
                    iPos = oMessageRules.GetUnSignedShort(ref iErrorNo, iPos);
                    iPos = oMessageRules.GetUnSignedLong(ref iMessageFlags, iPos);
                    iPos = oMessageRules.GetString(ref sErrorText, iPos);

                    if (m_oEnv.NetworkedMode)
                    {
                        iPos = oMessageRules.GetString(ref sTransformationResult, iPos);
                    }

                    oFileInfo.FileName = sFileName;
                    oFileInfo.ErrorFileName = sErrorFileName;
                    oFileInfo.ErrorNumber = iErrorNo;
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

                    // For example, TR_DESTINATION_NOT_ACCESSIBLE counts as an error and sets both
                    // flags, while TR_FINISHED_WITH_WARNINGS only sets ErrorsWarningsGenerated.
                    // TR_NODE_NOT_FOUND, which the binary reply treats as an error, leaves both
                    // flags false here.
                    if ((oMessageRules.MessageObject.StatusType == (((byte) StatusTypeEnums.TR_FINISHED_WITH_ERRORS))) ||
                        (oMessageRules.MessageObject.StatusType == (((byte) StatusTypeEnums.TR_FINISHED_WITH_WARNINGS))) ||
                        (oMessageRules.MessageObject.StatusType == (((byte) StatusTypeEnums.TR_DESTINATION_NOT_ACCESSIBLE)))
                        )
                    {
                        oFileInfo.ErrorsWarningsGenerated = true;

                        if ((oMessageRules.MessageObject.StatusType == (((byte)StatusTypeEnums.TR_FINISHED_WITH_ERRORS))) ||
                             (oMessageRules.MessageObject.StatusType == (((byte)StatusTypeEnums.TR_DESTINATION_NOT_ACCESSIBLE))))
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
                    
                    if (OnSuccessDelegate != null)
                    {
                        OnSuccessDelegate(this, oFileInfo);
                    }
                }
            }

            return bRet;
        }

        #endregion

    }
}
