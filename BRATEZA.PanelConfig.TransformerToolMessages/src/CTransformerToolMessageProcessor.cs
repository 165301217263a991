/*
 * Supplies the transformer tool's error handling on top of CMessageProcessor. ProcessERROR turns a
 * reply status into text through GetErrorString. Only a recognised status leads to disposal of the
 * wait message, the error delegate call and, when DisplayMessageOnError is set, a modal error
 * dialog. An unrecognised status is reported back as 254 and nothing else happens.
 */
using System;
using System.Windows.Forms;
using BRATEZA.PanelConfig.CommunicationCommon;
using BRATEZA.PanelConfig.Common;

namespace BRATEZA.PanelConfig.TransformerToolMessages
{
    public class CTransformerToolMessageProcessor : CMessageProcessor
    {
        public CTransformerToolMessageProcessor(
            CConnectionTypeProcessor oConnectionTypeProcessor,
            CMessageType oMessageType,
            IEnvironment oEnv
        )
            : base(oConnectionTypeProcessor, oMessageType, oEnv) { }

        /// <summary>
        /// Returns the status it handled. For example, status 0x05 is not in GetErrorString's
        /// table, so the method returns 254 and neither the delegate nor the dialog runs. Status
        /// 0x04 is returned as 0x04 after the delegate, if set, has been called.
        /// </summary>
        protected override byte ProcessERROR(CMessageRules oMessageRules)
        {
            bool bRetVal = true;
            byte iStatus = oMessageRules.MessageObject.StatusType;
            string sErrorString = "";
            int iOffSet = ReplyDataOffset();

            int iDialogErrorCode;
            ErrorDialog oErrorDialog = new ErrorDialog(m_oEnv);

            // The dialog code is captured before iStatus can be replaced by 254, so the dialog
            // shows the reply's own status.
            iDialogErrorCode = (int)iStatus;

            // GetErrorString also writes bRetVal through its ref parameter, setting it to true
            // before the lookup.
            if (!GetErrorString(ref sErrorString, ref bRetVal, iStatus))
            {
                bRetVal = false;
                iStatus = 254;
            }
            if (bRetVal)
            {
                // Disposal of the wait message comes first, before the delegate is invoked and
                // before the dialog is shown.
                if (m_bDisposeWaitMessageOnError)
                {
                    DisposeWaitMessage();
                }
                if (null != OnErrorDelegate)
                {
                    OnErrorDelegate(this, iStatus, oMessageRules);
                }

                if (DisplayMessageOnError)
                {
                    oErrorDialog.SetErrorDetails(
                        oMessageRules.MessageObject.MessageHeader.SequenceNumber,
                        ToString(),
                        iDialogErrorCode,
                        sErrorString
                    );
                    // The dialog stays in m_oOpenDialogs only while it is shown modally. It is
                    // owned by the panel view when one exists.
                    m_oOpenDialogs.Add(oErrorDialog);
                    if (m_oPanelView != null)
                    {
                        oErrorDialog.ShowDialog(m_oPanelView);
                    }
                    else
                    {
                        oErrorDialog.ShowDialog();
                    }
                    m_oOpenDialogs.Remove(oErrorDialog);
                }
            }
            return (iStatus);
        }

        /// <summary>
        /// Maps known status codes to English messages. bShowError is set to true for every status.
        /// For a status not in the list, the method returns false and leaves sErrorString
        /// unchanged.
        /// </summary>
        public override bool GetErrorString(
            ref string sErrorString,
            ref bool bShowError,
            byte iStatus
        )
        {
            const int _GENERALERROR = 0x08;
            const int _SOURCEPATH_INVALID = 0x04;
            const int _TEMPPATH_INVALID = 0x03;
            const int _VERSIONNOTSUPPORTED = 0x02;
            const int _DESTPATHINVALID = 0X09;
            const int _NONODE = 0x0A;
            const int _NODATAINNODE = 0x0B;
            const int _SCHEMA_MISMATCH = 0x0C;

            bool bRetVal = true;
            bShowError = true;
            switch (iStatus)
            {
                case _GENERALERROR:
                {
                    sErrorString = "General Error has occured";
                    break;
                }
                case _SOURCEPATH_INVALID:
                {
                    sErrorString = "Source Path Invalid";
                    break;
                }
                case _TEMPPATH_INVALID:
                {
                    sErrorString = "Temp Path Invalid";
                    break;
                }
                case _VERSIONNOTSUPPORTED:
                {
                    sErrorString = "Version not supported";
                    break;
                }
                case _DESTPATHINVALID:
                {
                    sErrorString = "Destination Path is Invalid";
                    break;
                }
                case _NONODE:
                {
                    sErrorString = "Node cannot be found";
                    break;
                }
                case _NODATAINNODE:
                {
                    sErrorString = "There is no config data in node";
                    break;
                }
                case _SCHEMA_MISMATCH:
                {
                    sErrorString = "Schema Mismatch.";
                    break;
                }
                default:
                {
                    bRetVal = false;
                    break;
                }
            }
            return (bRetVal);
        } //GetErrorString
    }
}
