using BRATEZA.DataBaseManager;
using System.IO;
using System.Windows.Forms;
using BRATEZA.UTIL;
using RAMV.GlobalSettings;
using BRATEZA.ExceptionHandler;

namespace BRATEZA.Archive
{
	/// <summary>
	/// This is the abstract Mother Class for all the Imports.
	/// </summary>
	public abstract class CImport
	{
		
		/// <summary>
		/// Stored here for derived import classes to act on; this base class only holds the flag.
		/// </summary>
		private bool   m_bSkipAll                      = false;
		private bool   m_bRestore                      = false;
		/// <summary>
		/// Null until a caller sets LoggedUser.
		/// </summary>
		protected string m_sLoggedUserName              = null;
		/// <summary>
		/// The three counters are written only by derived classes and exposed read-only, so callers
		/// read them after ImportData returns.
		/// </summary>
		protected int    m_iImportedAcctsCount          = 0;
		protected int    m_iSkippedAcctsCount           = 0;
		protected int    m_iRestrictedAcctsCount        = 0;
		
		#region Public and overrides

		/// <summary>
		/// This function will Import the data from the specified file
		/// </summary>
		/// <param name="sFileName">File Name</param>
		public abstract global::Archive.ImportConfigurationResponse ImportData(string sFileName);

		/// <summary>
		/// Default Constructor
		/// </summary>
		public CImport() {}

		#endregion
		
		#region Properties

		/// <summary>
		/// This function property will set and return the Skip All flag
		/// </summary>
		public bool SkipAll
		{
			get
			{
				return m_bSkipAll;
			}
			set
			{
				m_bSkipAll = value;
			}
		}

		/// <summary>
		/// This function property will set and return the Restore flag
		/// </summary>
		public bool Restore
		{
			get
			{
				return m_bRestore;
			}
			set
			{
				m_bRestore = value;
			}
		}

		/// <summary>
		/// This function property will set/return the User Name
		/// </summary>
		public string LoggedUser
		{
			get
			{
				return m_sLoggedUserName;
			}
			set
			{
				m_sLoggedUserName = value;
			}
		}

		/// <summary>
		/// Holds whatever the derived import recorded; the base never resets it, so reusing one
		/// instance carries counts over between imports.
		/// </summary>
		public int ImportedAccountsCount
		{
			get
			{
				return m_iImportedAcctsCount;
			}
		}

		public int SkippedAccountsCount
		{
			get
			{
				return m_iSkippedAcctsCount;
			}
		}

		public int RestrictedAccountsCount
		{
			get
			{
				return m_iRestrictedAcctsCount;
			}
		}

		#endregion

	}

}
