using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using Ixdalin.HistoryViewer.ControlLibrary;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using Ixdalin.HistoryViewer.ControlLibrary.Docking;
using System.IO.IsolatedStorage;
using System.Security.Permissions;


namespace Ixdalin.HistoryViewer.Data
{
	/// <summary>
	///Class to save Find window settings
	/// </summary>
	/// <EFID>a352f075-f574-4cdb-9b25-2ec9ac66f33f
	/// </EFID>
	[Serializable]
	public class CFindWindowSettings
	{
		#region Private Class level variables

		private String m_sSearchString;
		private List<String> m_oPatternHistory;
		private List<String> m_oSelectedColumns;

		private bool m_bMatchCase;
		private bool m_bMatchWholeWord;
		private bool m_bSearchUp;
		private bool m_bSearchHidden;
		private bool m_bContinueWithNext;

		private Point m_oPosition;
		private Point m_oPositionSearch;
		private System.Drawing.Size m_oSize;
		private State m_oDockState;

		private bool m_bIsVisible;
		private bool m_bIsHighlightActive;
		private bool m_bIsMatchingActive;
		private String m_oFindPrevOperation;
		/// <summary>
		/// One shared instance per process; GetInstance creates it lazily and SaveData writes
		/// whichever instance it is given.
		/// </summary>
		private static CFindWindowSettings s_m_oFindsettings;

		private bool m_oISFirstTimeOpen;

		private bool m_oOnProgramStart;

		#endregion

		#region Constructors

		/// <summary>
		/// Constructor to create an instance of FindWindow
		/// </summary>
		/// <EFID>5c82e077-efdd-46ce-9d48-ae12ff0a4d5e
		/// </EFID>
		private CFindWindowSettings()
		{
			// The constructor is private, so GetInstance is the only way to create these settings;
			// a new instance starts floating at 271,187 with a 744 by 358 size, and both pattern
			// lists stay null until a caller sets them.
			m_oDockState = State.Floating;
			Position = new Point(271, 187);
			Size = new System.Drawing.Size(744, 358);
			m_oFindPrevOperation = "";
			m_oISFirstTimeOpen = false;
		}
		#endregion

		#region Public properties
		/// <summary>
		/// Gets or sets the search string
		/// </summary>
		/// <EFID>1f29ede4-1d8c-4f96-aa39-c40e67fa9a61
		/// </EFID>
		public string SearchString
		{
			get
			{
				return m_sSearchString;
			}
			set
			{
				m_sSearchString = value;
			}
		}

		/// <summary>
		/// Gets or sets the Patternhistory
		/// </summary>
		/// <EFID>39da21f9-906f-4e3c-a80c-58e5fd63f3ed
		/// </EFID>
		public List<String> PatternHistory
		{
			get
			{
				return m_oPatternHistory;
			}
			set
			{
				m_oPatternHistory = value;
			}
		}

		/// <summary>
		/// Gets or sets the SelectedColumns
		/// </summary>
		/// <EFID>3145225b-5e42-4320-9a1e-5743534a7348
		/// </EFID>
		public List<string> SelectedColumns
		{
			get
			{
				return m_oSelectedColumns;
			}
			set
			{
				m_oSelectedColumns = value;
			}
		}

		/// <summary>
		/// Gets or sets the Matchcase
		/// </summary>
		/// <EFID>744d9ba3-e33d-408b-9273-ec6cf00e7169
		/// </EFID>
		public bool MatchCase
		{
			get
			{
				return m_bMatchCase;
			}
			set
			{
				m_bMatchCase = value;
			}
		}

		/// <summary>
		/// Gets or sets the MatchWholeWord
		/// </summary>
		/// <EFID>981af764-3cf4-42a7-9b52-01eed54beddc
		/// </EFID>
		public bool MatchWholeWord
		{
			get
			{
				return m_bMatchWholeWord;
			}
			set
			{
				m_bMatchWholeWord = value;
			}
		}

		/// <summary>
		/// Gets or sets the SearchUp
		/// </summary>
		/// <EFID>424145a6-1758-46c9-8b5a-b3a4badde96e
		/// </EFID>
		public bool SearchUp
		{
			get
			{
				return m_bSearchUp;
			}
			set
			{
				m_bSearchUp = value;
			}
		}

		/// <summary>
		/// Gets or sets the SearchHidden
		/// </summary>
		/// <EFID>35436213-7fdc-45d7-b807-d34941da9242
		/// </EFID>
		public bool SearchHidden
		{
			get
			{
				return m_bSearchHidden;
			}
			set
			{
				m_bSearchHidden = value;
			}
		}

		/// <summary>
		/// Gets or sets the ContinueWithNext
		/// </summary>
		/// <EFID>1cd10d4d-1978-4f85-95ad-f9572a715b8a
		/// </EFID>
		public bool ContinueWithNext
		{
			get
			{
				return m_bContinueWithNext;
			}
			set
			{
				m_bContinueWithNext = value;
			}
		}

		/// <summary>
		/// Gets or sets the position
		/// </summary>
		/// <EFID>ab3ace86-0f7e-4787-8e9b-4fce6fdb3e5f
		/// </EFID>
		public Point Position
		{
			get
			{
				return m_oPosition;
			}
			set
			{
				m_oPosition = value;
			}
		}

		/// <summary>
		/// Gets or sets the positionSearch
		/// </summary>
		/// <EFID>582d2dd2-3675-4e82-a272-da34e59ab7ee
		/// </EFID>
		public Point PositionSearch
		{
			get
			{
				return m_oPositionSearch;
			}
			set
			{
				m_oPositionSearch = value;
			}
		}

		/// <summary>
		/// Gets or sets the size
		/// </summary>
		/// <EFID>26cb6a52-5b22-4a1d-8fa1-85c0f79507c6
		/// </EFID>
		public System.Drawing.Size Size
		{
			get
			{
				return m_oSize;
			}
			set
			{
				m_oSize = value;
			}
		}

		public State DockState
		{
			get
			{
				return m_oDockState;
			}
			set
			{
				m_oDockState = value;
			}
		}
		/// <summary>
		///  Gets or sets Visiblity of Find Window or not
		/// </summary>
		/// <EFID>4fd11c25-91ea-4091-8475-cbba31cbb7c7
		/// </EFID>
		public bool IsVisible
		{
			get
			{
				return m_bIsVisible;
			}
			set
			{
				m_bIsVisible = value;
			}

		}

		/// <summary>
		///  Gets or sets if Highlight is active or not
		/// </summary>
		/// <EFID>e5dbc870-f5d7-4bd5-b4e9-7e6ed4b35f0b
		/// </EFID>
		public bool IsHighlightActive
		{
			get
			{
				return m_bIsHighlightActive;
			}
			set
			{
				m_bIsHighlightActive = value;
			}

		}

		/// <summary>
		///  Gets or sets bool value if matching is active or not
		/// </summary>
		/// <EFID>ddd1ea80-8b74-42c6-af76-952b93cadfba
		/// </EFID>
		public bool IsMatchingActive
		{
			get
			{
				return m_bIsMatchingActive;
			}
			set
			{
				m_bIsMatchingActive = value;
			}

		}

		/// <summary>
		///  Gets or sets string value if find operation happened on wich window
		/// </summary>
		/// <EFID>b80f9484-064e-45ed-8da9-bad1dce8c9da
		/// </EFID>
		public string FindPrevOperation
		{
			get
			{
				return m_oFindPrevOperation;
			}
			set
			{
				m_oFindPrevOperation = value;
			}

		}

		/// <summary>
		/// Gets or Sets the variable which is used to initialize the seetings
		/// </summary>
		/// <EFID>e88c7c76-d39f-4f0a-a185-ba31980496fd
		/// </EFID>
		public static CFindWindowSettings Findsettings
		{
			get
			{
				return s_m_oFindsettings;
			}
			set
			{
				s_m_oFindsettings = value;
			}
		}

		#endregion

		#region Public Methods

		/// <summary>
		/// Gets an instance of the CFindWindowSettings 
		/// </summary>
		/// <EFID>a2f756c6-9d8c-4284-8df8-28e74c70fd1d
		/// </EFID>
		public static CFindWindowSettings GetInstance()
		{
			try
			{
				// The null check and the assignment are not locked, so this lazy creation assumes
				// calls from the UI thread only.
				if (CFindWindowSettings.Findsettings == null)
				{
					CFindWindowSettings.Findsettings = new CFindWindowSettings();

				}

			}
			catch
			{
				// On any failure during construction the shared instance is reset to null, so
				// callers must be ready for a null return.
				CFindWindowSettings.Findsettings = null;
			}
			return CFindWindowSettings.Findsettings;
		}


		/// <summary>
		/// Used to Save the Is first time Open
		/// </summary>
		/// <EFID>f2bb6f20-e4d6-45e8-8fd6-16eede5e264e
		/// </EFID>
		public bool ISFirstTimeOpen
		{
			get
			{
				return m_oISFirstTimeOpen;
			}
			set
			{
				m_oISFirstTimeOpen = value;
			}
		}
		/// <summary>
		/// Store the bool value on Start of program
		/// </summary>
		public bool OnProgramStart
		{
			get
			{
				return m_oOnProgramStart;
			}
			set
			{
				m_oOnProgramStart = value;
			}
		}


		/// <summary>
		/// Used to save class instance to File
		/// </summary>
		/// <param name="oData"></param>
		/// <EFID>7a434a10-0f61-4afa-b9ea-9e61a1e9b2fb
		/// </EFID>
		public static void SaveData(CFindWindowSettings oData)
		{
			try
			{
				// The file lives in the per-user, per-assembly isolated store, so each Windows
				// user keeps separate Find window settings.
				IsolatedStorageFile userStore = IsolatedStorageFile.GetUserStoreForAssembly();
				// FileMode.Create truncates an existing file, so a failed serialization can leave
				// a partial or empty settings file behind.
				using (Stream stream = new IsolatedStorageFileStream(CPreference.FindWindowSettingsName, FileMode.Create, userStore))
				{
					// BinaryFormatter writes every field of this [Serializable] class, so renaming
					// or retyping a private field changes what older saved files hold.
					BinaryFormatter bformatter = new BinaryFormatter();

					// Serialize the object
					bformatter.Serialize(stream, oData);
				}


			}
			catch (IsolatedStorageException e)
			{
				// Every failure is shown to the user and swallowed; the caller is never told the
				// save did not happen.
				MessageBox.Show(e.Message);

			}
			catch (IOException e)
			{

				MessageBox.Show(e.Message);

			}
			catch (System.Runtime.Serialization.SerializationException e)
			{
				MessageBox.Show(e.Message);
			}
			catch (Exception exc)
			{
				MessageBox.Show(exc.Message);
			}
		}
		#endregion
	}
}
