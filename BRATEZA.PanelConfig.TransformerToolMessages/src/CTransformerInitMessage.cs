/*
 * Builds and sends the transformer tool's initialisation request and interprets the reply. The
 * request carries a version number, the connection processor's temp path, a schema version and a
 * lowercased language id, in that order. The reply handler decides success, tolerating some
 * statuses in version-info mode. It then marks the connection OK and initialised and hands the
 * success delegate either a CInitContainer (single-panel mode) or a CInitContainerV2 of
 * sub-entries. On failure it marks the physical connection as failed and not established.
 */
using System.Collections;
using BRATEZA.PanelConfig.CommunicationCommon;
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.Common.CultureRelated;

namespace BRATEZA.PanelConfig.TransformerToolMessages
{
    public class CTransformerInitMessage : CTransformerToolMessageProcessor
    {
        private string m_sSchemaToUse;
        private string m_sVersionNumberToUse;
        private string m_sFileNameToTransform;
        private bool m_bVersionInfoMode;

        /// <summary>
        /// Wildcard used as the initial version number when no version has been chosen.
        /// </summary>
        public string DefaultVersionNumber
        {
            get
            {
                return ("*");
            }
        }

        public string SchemaToUse
        {
            get { return m_sSchemaToUse; }
            set { m_sSchemaToUse = value; }
        }

        public string VersionNumberToUse
        {
            get { return m_sVersionNumberToUse; }
            set { m_sVersionNumberToUse = value; }
        }

        public string FileName
        {
            get { return m_sFileNameToTransform; }
            set { m_sFileNameToTransform = value; }
        }

        public bool VersionInfoMode
        {
            get { return m_bVersionInfoMode; }
            set { m_bVersionInfoMode = value; }
        }

        public CTransformerInitMessage(
            CConnectionTypeProcessor oConnectionTypeProcessor,
            CMessageType oMessageType,
            IEnvironment oEnv
        )
            : base(oConnectionTypeProcessor, oMessageType, oEnv)
        {
            // Defaults are no file, the wildcard version, the environment's default schema and
            // normal reply handling, and errors are not shown in a dialog.
            m_sFileNameToTransform = null;
            m_sVersionNumberToUse = DefaultVersionNumber;
            m_sSchemaToUse = oEnv.m_sDefaultXMLFileVersionNumber;
            m_bVersionInfoMode = false;
            DisplayMessageOnError = false;
        }

        /// <summary>
        /// The order of the parameters is part of the message: version, temp path, schema,
        /// language.
        /// </summary>
        public void SendInitMessage(string sVersionNumber, string sSchemaVersion)
        {
            ArrayList _Parameters = new ArrayList();
            _Parameters.Clear();
            _Parameters.Add(sVersionNumber);
            // This cast requires the connection processor to be a
            // CConnectionTypeProcessorTransformerTool; any other type throws InvalidCastException.
            _Parameters.Add(
                ((CConnectionTypeProcessorTransformerTool)m_oConnectionTypeProcessor).TempPath
            );
            _Parameters.Add(sSchemaVersion);

            // English (US) is sent as the plain CLanguageId.EN value, and any other language id is
            // passed on unchanged; both are lowercased with the default culture.
            string sLanuage = CLanguageId.EN;
            if (m_oEnv.Language != CLanguageId.EN_US)
            {
                sLanuage = m_oEnv.Language;
            }
            _Parameters.Add(sLanuage.ToLower(PanelViewCultures.DefaultCulture));
            SendMessage(_Parameters, false);
            _Parameters.Clear();
            _Parameters = null;
        }

        /// <summary>
        /// Sends using the values currently held in VersionNumberToUse and SchemaToUse.
        /// </summary>
        public void SendInitMessage()
        {
            SendInitMessage(m_sVersionNumberToUse, m_sSchemaToUse);
        }

        protected override bool ProcessREPLY(CMessageRules oMessageRules)
        {
            const int _INFORMATIONAL = 0x01;
            const int _VERSIONNOTSUPPORTED = 0x02;
            const int _INFORMATIONALWITHWARNING = 0x0C;
            bool bRet = false;
            string sEntry = "";

            // Statuses 0x02 and 0x0C count as success without further checks only in version-info
            // mode; otherwise, like every other status, they go through the base reply check.
            if (
                oMessageRules.MessageObject.StatusType == _VERSIONNOTSUPPORTED
                || oMessageRules.MessageObject.StatusType == _INFORMATIONALWITHWARNING
            )
            {
                if (VersionInfoMode)
                {
                    bRet = true;
                }
                else
                {
                    bRet = base.ProcessREPLY(oMessageRules);
                }
            }
            else
            {
                bRet = base.ProcessREPLY(oMessageRules);
            }

            if (bRet)
            {
                // Status 0x01 is accepted but handling stops here: the connection state is left
                // untouched and no success delegate fires.
                if (oMessageRules.MessageObject.StatusType != _INFORMATIONAL)
                {
                    m_oConnectionTypeProcessor.PhysicalConnection.PhysicalConnectionStatus =
                        PhysicalConnectionErrorCodes.CONNECTIONOK;
                    m_oConnectionTypeProcessor.InitOver = true;
                    int iOffSet = ReplyDataOffset();

                    // Single-panel mode reads just one string from the start of the payload and
                    // ignores the offset that GetString returns.
                    if (m_oEnv.SinglePanelMode)
                    {
                        oMessageRules.GetString(ref sEntry, iOffSet);
                        if (null != OnSuccessDelegate)
                        {
                            CInitContainer oSuccessValue = new CInitContainer(
                                sEntry,
                                oMessageRules.MessageObject.StatusType
                            );
                            m_oOnSuccessDelegate(this, oSuccessValue);
                        }
                    }
                    else
                    {
                        string sErrorMessageInfo;
                        string sErrorExplanation;
                        string sNameInfo;
                        CInitContainerV2 oSuccessValue;

                        oSuccessValue = new CInitContainerV2(
                            oMessageRules.MessageObject.StatusType
                        );

                        // Each pass reads three strings in a row, and the loop ends once GetString
                        // returns a negative offset. For example, with status 0x02 in version-info
                        // mode, each triple that is not entirely empty becomes a sub-entry of the
                        // container.
                        while (iOffSet >= 0)
                        {
                            sErrorMessageInfo = "";
                            sErrorExplanation = "";
                            sNameInfo = "";
                            iOffSet = oMessageRules.GetString(ref sErrorMessageInfo, iOffSet);
                            iOffSet = oMessageRules.GetString(ref sErrorExplanation, iOffSet);
                            iOffSet = oMessageRules.GetString(ref sNameInfo, iOffSet);
                            // A triple is dropped only when all three strings are empty; a single
                            // non-empty field keeps it.
                            if (
                                !(
                                    (string.Empty == sErrorMessageInfo)
                                    && (string.Empty == sErrorExplanation)
                                    && (string.Empty == sNameInfo)
                                )
                            )
                            {
                                oSuccessValue.AddSubEntry(
                                    sErrorMessageInfo,
                                    sErrorExplanation,
                                    sNameInfo
                                );
                            }
                        }
                        if (null != OnSuccessDelegate)
                        {
                            m_oOnSuccessDelegate(this, oSuccessValue);
                        }
                    }
                }
            }
            else
            {
                // A rejected reply leaves the physical connection flagged as failed and not
                // established.
                m_oConnectionTypeProcessor.PhysicalConnection.ConnectionFailed = true;
                m_oConnectionTypeProcessor.PhysicalConnection.PhysicalConnectionStatus =
                    PhysicalConnectionErrorCodes.CONNECTION_NOT_ESTABLISHED;
            }
            return bRet;
        }
    }
}
