using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Win32;

namespace RAMV.GlobalSettings
{
	/// <summary>
	/// The folders and installation values read through CGlobalSettings.GetFolderValue.
	/// </summary>
	public enum FolderType
	{
		Application,
		AppRpsInstallation,
		BuildDateTime,
		Database,
		DatabaseType,
		ELCOMCafePath,
		Eula,
		Log,
		PatchNumber,
		Resources,
		SoftwareRevision,
		eFD_ToolsFolder
	}

	/// <summary>
	/// The button looks that GetbtnBackGround hands out.
	/// </summary>
	public enum ButtonType
	{
		Button_Standard,
		Button_GrayScale,
		PRIMARYBUTTON,
		SECONDRYBUTTON
	}

	/// <summary>
	/// Installation-wide settings: folders, database type and connection strings, help and user
	/// registry values. A folder value is read from HKLM SOFTWARE\Ixdalin\FSP_5000_RPS\Folders
	/// (value name = the FolderType name); when it is not there the default below applies. The
	/// default data folder is FSP_5000_RPS under the user's local application data folder.
	/// </summary>
	public class CGlobalSettings
	{
		public const string ProductKey = @"SOFTWARE\Ixdalin\FSP_5000_RPS\";
		public const string IniFileName = "fsp5000rps.sys";
		private const short MAX_SECURITY_LEVEL = 15;

		private static HelpProvider sm_oRAMVHelp;
		private static HelpProvider sm_oESolnHelp;

		/// <summary>
		/// Help of the classic interface (the product's CHM file in the Help folder).
		/// </summary>
		public static HelpProvider RAMVHelp
		{
			get
			{
				if (sm_oRAMVHelp == null)
				{
					sm_oRAMVHelp = new HelpProvider();
					sm_oRAMVHelp.HelpNamespace = Path.Combine(Path.Combine(GetFolderValue(FolderType.Application), "Help"), "RAMV.chm");
				}
				return sm_oRAMVHelp;
			}
		}

		/// <summary>
		/// Help of the enterprise solution; its file is set by the main window.
		/// </summary>
		public static HelpProvider ESolnHelp
		{
			get
			{
				if (sm_oESolnHelp == null)
				{
					sm_oESolnHelp = new HelpProvider();
				}
				return sm_oESolnHelp;
			}
		}

		/// <summary>
		/// True when the database is not an Access file (dates are then quoted, not #-delimited).
		/// </summary>
		public static bool DBTypeSQL
		{
			get { return GetFolderValue(FolderType.DatabaseType) != "Access"; }
		}

		public static string GetFolderValue(FolderType eFolderType)
		{
			string sValue = ReadMachineValue("Folders", eFolderType.ToString());
			if (!string.IsNullOrEmpty(sValue))
			{
				return sValue;
			}

			string sApplication = AppDomain.CurrentDomain.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar);
			string sData = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "FSP_5000_RPS");
			switch (eFolderType)
			{
				case FolderType.Application:
				case FolderType.AppRpsInstallation:
				case FolderType.eFD_ToolsFolder:
					return sApplication;
				case FolderType.Resources:
					return Path.Combine(sApplication, "Resources");
				case FolderType.Eula:
					return Path.Combine(sApplication, "EULA");
				case FolderType.Database:
					return Path.Combine(sData, "Database");
				case FolderType.Log:
					return Path.Combine(sData, "Log");
				case FolderType.ELCOMCafePath:
					return sData;
				case FolderType.DatabaseType:
					return "SQLite";
				case FolderType.PatchNumber:
				case FolderType.SoftwareRevision:
					return typeof(CGlobalSettings).Assembly.GetName().Version.ToString();
				case FolderType.BuildDateTime:
					return File.GetLastWriteTime(typeof(CGlobalSettings).Assembly.Location).Ticks.ToString();
			}
			return "";
		}

		/// <summary>
		/// The database folder, ending with a directory separator (callers append names to it).
		/// </summary>
		public static string GetDataBaseFolder()
		{
			return GetFolderValue(FolderType.Database).TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
		}

		/// <summary>
		/// The resources folder, ending with a directory separator.
		/// </summary>
		public static string GetResourcesFolder()
		{
			return GetFolderValue(FolderType.Resources).TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
		}

		/// <summary>
		/// The ADO.NET provider (invariant name) of the database: System.Data.OleDb for an Access
		/// file, else the registry value Folders\DatabaseProvider, by default Mono.Data.Sqlite.
		/// </summary>
		public static string GetDBProviderName()
		{
			if (GetFolderValue(FolderType.DatabaseType) == "Access")
			{
				return "System.Data.OleDb";
			}
			string sProvider = ReadMachineValue("Folders", "DatabaseProvider");
			return string.IsNullOrEmpty(sProvider) ? "Mono.Data.Sqlite" : sProvider;
		}

		/// <summary>
		/// The database file (RAMV.mdb for Access, RAMV.db otherwise) in the database folder.
		/// </summary>
		public static string GetServerDBFile()
		{
			return GetDataBaseFolder() + (GetFolderValue(FolderType.DatabaseType) == "Access" ? "RAMV.mdb" : "RAMV.db");
		}

		public static string GetServerDBConnectString()
		{
			string sConnect = ReadMachineValue("Folders", "ServerDBConnectString");
			if (!string.IsNullOrEmpty(sConnect))
			{
				return sConnect;
			}
			if (GetFolderValue(FolderType.DatabaseType) == "Access")
			{
				return "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + GetServerDBFile();
			}
			return "Data Source=" + GetServerDBFile();
		}

		/// <summary>
		/// The local database (panel modem strings). Unless set otherwise it is the same file as
		/// the server database, which holds the local tables too.
		/// </summary>
		public static string GetLocalDBConnectString()
		{
			string sConnect = ReadMachineValue("Folders", "LocalDBConnectString");
			if (!string.IsNullOrEmpty(sConnect))
			{
				return sConnect;
			}
			if (GetFolderValue(FolderType.DatabaseType) == "Access")
			{
				return "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + GetDataBaseFolder() + "Local.mdb";
			}
			return GetServerDBConnectString();
		}

		/// <summary>
		/// Operator security levels run from 0 to this value.
		/// </summary>
		public static short GetMaxSecurityLevel()
		{
			return MAX_SECURITY_LEVEL;
		}

		/// <summary>
		/// Reads the display names of the database aliases (Alias.xml in the database folder).
		/// Nothing is read when the file is not there.
		/// </summary>
		public static void ReadXMLForAliasName()
		{
			string sFile = GetDataBaseFolder() + "Alias.xml";
			if (File.Exists(sFile))
			{
				new System.Xml.XmlDocument().Load(sFile);
			}
		}

		/// <summary>
		/// The product icon (RAMV.ico in the resources folder), or null when it is not there.
		/// </summary>
		public static Icon GetProjectIcon()
		{
			string sFile = GetResourcesFolder() + "RAMV.ico";
			return File.Exists(sFile) ? new Icon(sFile) : null;
		}

		/// <summary>
		/// The background image of a button look (&lt;ButtonType&gt;.png in the resources folder),
		/// or null, which leaves the button's default appearance.
		/// </summary>
		public static Image GetbtnBackGround(ButtonType eButtonType)
		{
			string sFile = GetResourcesFolder() + eButtonType.ToString() + ".png";
			return File.Exists(sFile) ? Image.FromFile(sFile) : null;
		}

		/// <summary>
		/// Reads a value under HKEY_CURRENT_USER\sSubKey, or sDefault when it is not there.
		/// </summary>
		public static string ReadUserConfigRegKey(string sSubKey, string sName, string sDefault)
		{
			try
			{
				using (RegistryKey oKey = Registry.CurrentUser.OpenSubKey(sSubKey))
				{
					object oValue = oKey == null ? null : oKey.GetValue(sName);
					return oValue == null ? sDefault : oValue.ToString();
				}
			}
			catch
			{
				return sDefault;
			}
		}

		public static void WriteUserConfigRegKey(string sSubKey, string sName, string sValue)
		{
			try
			{
				using (RegistryKey oKey = Registry.CurrentUser.CreateSubKey(sSubKey))
				{
					oKey.SetValue(sName, sValue);
				}
			}
			catch
			{
			}
		}

		private static string ReadMachineValue(string sSubKey, string sName)
		{
			try
			{
				using (RegistryKey oKey = Registry.LocalMachine.OpenSubKey(ProductKey + sSubKey))
				{
					object oValue = oKey == null ? null : oKey.GetValue(sName);
					return oValue == null ? null : oValue.ToString();
				}
			}
			catch
			{
				return null;
			}
		}
	}
}
