using System;
using System.Runtime.InteropServices;  // Enables use of Marshal class
using System.Text; 

namespace BRATEZA
{

    /// <summary>
    /// Wraps the shell folder picker and ShellExecute; the owner handle passed in becomes the
    /// dialog's parent window.
    /// </summary>
    public class SHShowFolder
	{

		#region private CONSTANTS
		#region callback messages
		private const int BFFM_INITIALIZED     = 1;  // browse dialog box has finished initializing
		private const int BFFM_SELCHANGED      = 2;  // selection changed; contained in lParam; could be null
		private const int BFFM_VALIDATEFAILED  = 3;  // user typed text is invalid; contained in lParam
		#endregion

		#region messages to browse dialog box
		private const int BFFM_ENABLEOK       = 1125;  // passing TRUE allows user to press OK button
		/// <summary>
		/// Sent with wParam 1 from the callback, so lpData is read as a path string.
		/// </summary>
		private const int BFFM_SETSELECTIONA  = 1126;  //takes either a PIDL or a path;  Select a pathname depending on membership if lParam contains a pIDL or a path, and wParam signifies which one.  Pass a null pointer to Select an item to close the dialog.
		private const int BFFM_SETSTATUSTEXT  = 1124;  //passes a path; update the status text
		#endregion

		#region Options (bitwise or'ed)

		#region classic options
		private const short BIF_RETURNONLYFSDIRS      = 1;    // For finding a FileSystem dir
		private const short BIF_DONTGOBELOWDOMAIN     = 2;    // For starting the Find Computer
		private const short BIF_STATUSTEXT            = 4;    // Top of dialog has 2 lines of text for BROWSEINFO.lpszTitle and one line if this flag is set.  Passing the message BFFM_SETSTATUSTEXT to the hwnd can set the rest of the text.  This is not used with BIF_USENEWUI and BROWSEINFO.lpszTitle gets all three lines of text

		private const short BIF_RETURNFSANCESTORS     = 8; 
		private const short BIF_EDITBOX               = 16;   // Add an editbox to the dialog.
		private const short BIF_VALIDATE              = 32;   // insist on valid result (or CANCEL)
		#endregion

		#region expanded options
		private const short BIF_USENEWUI              = 64;
		// NOTE:  if(BIF_USENEWUI) THEN(BIF_EDITBOX = BIF_STATUSTEXT)
		#endregion

		#region new options
		private const short BIF_BROWSEFORCOMPUTER     = 4096;   // Browsing for Computers.
		private const short BIF_BROWSEFORPRINTER      = 8192;   // Browsing for Printers
		private const short BIF_BROWSEINCLUDEFILES  = 16384;   // Browsing for anything
		#endregion
		#endregion

		/// <summary>
		/// Buffer size for SHGetPathFromIDList; the API writes up to this many characters.
		/// </summary>
		private const short MAX_PATH                  = 260;
		#endregion

		#region Operations for Application Execute API
		struct Operation
		{
			public const string Edit    = "edit";
			public const string Find    = "find";
			public const string Open    = "open";
			public const string Print   = "print";
		}
		#endregion

		#region structures 
		/// <summary>
		/// structure that holds BROWSEINFO data allocated or os provided, passed to
		/// the SHGetPathFromIDList API, which converts the shell id (pidl) to a path string
		/// </summary>
		private struct BROWSEINFO
		{
			public IntPtr   hOwner;
			/// <summary>
			/// Zero means the picker is rooted at the desktop.
			/// </summary>
			public int      pidlRoot;
			public string   pszDisplayName;
			public string   lpszTitle;
			public int      ulFlags;
			public BrowseCB lpfn;     // a function pointer to the callback
			public IntPtr   lParam;   // initialization parameter to the callback function
			public int      iImage;   // receives the image associated with the selected folder.
		}
		#endregion

		#region private members
		// the memory location provided by the API is allocated from the shell. we need to 
		// release it by calling CoTaskMemFree (C runtimes do not handle this allocation)
		[DllImport("ole32.dll")]
		private static extern void CoTaskMemFree(IntPtr addr);
		 
		[DllImport("user32.dll")]
		private static extern int SendMessage(IntPtr hWnd, int uMsg, int lParam, int lpData);

		[DllImport("user32.dll")]
		private static extern int SendMessage(IntPtr hWnd, 
			int uMsg, 
			int lParam, 
			string lpData);
		
		[DllImport("shell32.dll", CharSet=CharSet.Ansi)]
		private static extern IntPtr SHBrowseForFolder(
			ref BROWSEINFO lpBrowseInfo);

		[DllImport("shell32.dll", CharSet=CharSet.Ansi)]
		private static extern int SHGetPathFromIDList(
			IntPtr pidl,
			StringBuilder pszPath);
		
		[DllImport("shell32.dll", CharSet=CharSet.Ansi)]
		private static extern int SHGetSpecialFolderLocation(
			IntPtr hOwner,
			int nFolder, 
			out IntPtr ppidl) ;

		[DllImport("shell32.dll", CharSet=CharSet.Ansi)]
		private static extern int ShellExecute(
			IntPtr hWnd,
			string lpOperation,
			string lpFile,
			string lpParameters,
			string lpDirectory,
			int nShowCmd
			) ;

		private const int SW_SHOWNORMAL = 1 ;
		private BROWSEINFO m_BROWSEINFO ;
		private bool m_bInit ;
		private bool m_bNewUI ;
		private bool m_bShowStatus ;
		#endregion

		#region Constructor
		public SHShowFolder(IntPtr pHandle)
		{
			/// set up dialog creation flags
			m_BROWSEINFO = new BROWSEINFO() ;
			m_BROWSEINFO.hOwner = pHandle ;

			// const to pass a function pointer to SHBrowseForFolder
			m_BROWSEINFO.lpfn = new BrowseCB(BrowseCallbackProc) ;
		}
		#endregion

		#region Public Methods
		public string Browse()
		{
			m_BROWSEINFO.pidlRoot = 0 ;
			return DoBrowse("") ;
		}

		public string Browse(string sStartPath)
		{
			m_BROWSEINFO.pidlRoot = 0 ;
			return DoBrowse(sStartPath) ;
		}

		public string Browse(START_LOCATION eSTART_LOCATION)
		{
			// The enum value is passed straight through as the shell's special folder identifier.
			int uRootPath = (int) eSTART_LOCATION ;
			IntPtr pidlRoot ;
			SHGetSpecialFolderLocation(
				m_BROWSEINFO.hOwner,
				uRootPath,
				out pidlRoot) ;
			m_BROWSEINFO.pidlRoot = pidlRoot.ToInt32() ;
		
			return DoBrowse("") ;
		}

		static public void LaunchApplication()
		{
			int nResult = 0 ;
			String szAppName = "RAMVMain.exe" ;
			String szStartDateLocation = System.Windows.Forms.Application.StartupPath;
			// Starts RAMVMain.exe from this program's startup folder with the open verb; the
			// return code is not checked.
			nResult = ShellExecute(
						IntPtr.Zero, 
						Operation.Open, 
						szAppName,
						"",
						szStartDateLocation,
						SW_SHOWNORMAL) ;
		}

		static public void AppExecute(string sApplicationName, string sStartupDirectory)
		{
			int nResult = 0 ;
			nResult = ShellExecute(
				IntPtr.Zero,
				Operation.Open,
				sApplicationName,
				"",
				sStartupDirectory,
				SW_SHOWNORMAL) ;
		}
		#endregion

		#region Private Methods
		private string DoBrowse(string sStartPath)
		{
			// Flags are rebuilt on each browse so property changes between calls take effect and
			// nothing accumulates.
			m_BROWSEINFO.ulFlags = (int) BIF_RETURNONLYFSDIRS ;

			// bool type properties
			if(m_bNewUI) m_BROWSEINFO.ulFlags += BIF_USENEWUI ;
			if(m_bShowStatus) m_BROWSEINFO.ulFlags += BIF_STATUSTEXT ;  // 4

			// The start path is copied to unmanaged ANSI memory and handed to the callback as
			// lpData, where it selects the initial folder.
			m_BROWSEINFO.lParam = Marshal.StringToHGlobalAnsi(sStartPath) ;

			// call the browser dialog, and clean up
			m_bInit = true ;
			IntPtr pidl = SHBrowseForFolder(ref m_BROWSEINFO) ;
			string szPath = GetFSPath(pidl) ;

			// The returned item list is shell-allocated and must be freed with CoTaskMemFree after
			// the path is read.
			CoTaskMemFree(pidl);

			return szPath ;
		}
		
		/// <summary>
		/// Called by the dialog; it must return 0 for every message.
		/// </summary>
		public int BrowseCallbackProc(IntPtr hWnd, int uMsg, int lParam, int lpData)
		{
			if(uMsg == BFFM_INITIALIZED)
			{
				// a startup path was passed use this as a startup path
				SendMessage(hWnd, BFFM_SETSELECTIONA, 1, lpData) ;

				// startup path, don't broadcast it
				m_bInit = false ;
			}
			else if(uMsg == BFFM_SELCHANGED  && !m_bInit)
			{
				// let the user know they changed the selection but
				// not when first initialized
				SendMessage(hWnd, BFFM_SETSTATUSTEXT,0, GetFSPath(new System.IntPtr(lParam))) ;
				
			}
			
			return 0;
		}

		/// <summary>
		/// Returns an empty string for a cancelled dialog (null item list) or an item with no
		/// file-system path.
		/// </summary>
		private string GetFSPath(IntPtr pIDList)
		{
			StringBuilder szPath = new StringBuilder(MAX_PATH) ;
			if(pIDList.Equals(IntPtr.Zero))
				return "" ;
			if(SHGetPathFromIDList(pIDList, szPath) == 1) 
				return szPath.ToString() ;
			else 
				return "" ;
		}
		#endregion

		#region Public Properties
		public bool NewUI
		{
			get {return m_bNewUI ;}
			set {m_bNewUI = value ;}
		}

		public bool ShowStatus
		{
			get {return m_bShowStatus ;}
			set {m_bShowStatus = value ;}
		}

		public string Title 
		{
			get {return m_BROWSEINFO.lpszTitle;}
			set {m_BROWSEINFO.lpszTitle = value ;}
		}
		#endregion

	}
}
