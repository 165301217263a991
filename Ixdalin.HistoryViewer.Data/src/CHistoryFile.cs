namespace Ixdalin.HistoryViewer.Data
{
	/// <summary>
	/// represent a History file
	/// </summary>
	/// <EFID>8479c6bf-3a7c-47ea-9dd3-4eed222c70d2
	/// </EFID>
	public sealed class CHistoryFile
	{
		#region private variables
		/// <summary>
		/// The values here are only stored; this class checks neither a range nor a format for
		/// them.
		/// </summary>
		int m_iNoOfEntries;
		string m_sLanguage;
		string m_sCodePage;
		#endregion

		#region public properties

		/// <summary>
		/// Gets or sets the number of entries
		/// </summary>
		/// <EFID>3eaf3c62-2f52-440e-82e2-2865a2e84ca3
		/// </EFID>
		public int NoOfEntries
		{
			get
			{
				return m_iNoOfEntries;
			}
			set
			{
				m_iNoOfEntries = value;
			}
		}

		/// <summary>
		/// Gets or sets the language
		/// </summary>
		/// <EFID>2e53c2f7-339e-44f5-8227-e7ac01fcacbe
		/// </EFID>
		public string Language
		{
			get
			{
				return m_sLanguage;
			}
			set
			{
				m_sLanguage = value;
			}
		}


		/// <summary>
		/// Gets or sets the codepage
		/// </summary>
		/// <EFID>6b5e2bf8-5be0-4e20-9410-85704dcc7991
		/// </EFID>
		public string CodePage
		{
			get
			{
				return m_sCodePage;
			}
			set
			{
				m_sCodePage = value;
			}
		}

		#endregion
	}
}
