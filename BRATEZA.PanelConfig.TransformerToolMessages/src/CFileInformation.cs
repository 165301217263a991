/*
 * Carries the outcome of one transformation reply. CToBinary and CToXML fill it from the reply
 * fields and hand it to OnSuccessDelegate. Both processors derive Errors and
 * ErrorsWarningsGenerated from the reply status, and they only set Errors true when
 * ErrorsWarningsGenerated is also true. TransformationResult is only filled in networked mode, and
 * the XML reply leaves both size fields at zero.
 */
namespace BRATEZA.PanelConfig.TransformerToolMessages
{
    public class CFileInformation
    {
        #region VARIABLES

        /// <summary>
        /// True only for error statuses; a warnings-only finish leaves this false while
        /// ErrorsWarningsGenerated is true.
        /// </summary>
        private bool m_bErrors;
        private bool m_bErrorsWarningsGenerated;
        private uint m_iSizeInFlash;
        private uint m_iSizeRemaining;
        private string m_sFileName;
        private string m_sErrorFileName;
        private ushort m_iErrorNumber;
        private string m_sErrorText;
        private uint m_iMessageFlags;
        private string m_sTransformationResult;

        #endregion

        #region PROPERTIES

        public bool Errors
        {
            get { return m_bErrors; }
            set { m_bErrors = value; }
        }

        public bool ErrorsWarningsGenerated
		{
            get { return m_bErrorsWarningsGenerated; }
            set { m_bErrorsWarningsGenerated = value; }
		}
		
		public uint SizeInFlash
		{
			get { return m_iSizeInFlash; }
			set { m_iSizeInFlash = value; }
		}
		
		public uint SizeRemaining
		{
			get { return m_iSizeRemaining; }
			set { m_iSizeRemaining = value; }
		}
		
		public string FileName
		{
			get { return m_sFileName; }
			set { m_sFileName = value; }
		}
		
		public string ErrorFileName
		{
			get { return m_sErrorFileName; }
			set { m_sErrorFileName = value; }
		}
		
		public ushort ErrorNumber
		{
			get { return m_iErrorNumber; }
			set { m_iErrorNumber = value; }
		}
		
		public string ErrorText
		{
			get { return m_sErrorText; }
			set { m_sErrorText = value; }
		}
		
		public uint MessageFlags
        {
            get { return m_iMessageFlags; }
            set { m_iMessageFlags = value; }
		}

		public string TransformationResult
		{
			get { return m_sTransformationResult; }
			set { m_sTransformationResult = value; }
		}

        #endregion

        #region CONSTRUCTORS

        /// <summary>
        /// Strings start empty rather than null, so readers of a field that was never set get an
        /// empty string.
        /// </summary>
        public CFileInformation()
		{
            m_bErrors = false;
            m_bErrorsWarningsGenerated = false;
            m_iSizeInFlash = 0;
            m_iSizeRemaining = 0;
            m_sFileName = "";
            m_sErrorFileName = "";
            m_iErrorNumber = 0;
            m_sErrorText = "";
            m_iMessageFlags = 0;
            m_sTransformationResult = "";
		}

        #endregion

    }
}
