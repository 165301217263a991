using System;
using System.Collections;
using System.Globalization;
using System.IO;
using System.Resources;
using System.Threading;
using RAMV.GlobalSettings;

namespace BRATEZA
{
	/// <summary>
	/// The classic interface's string table. The language comes from [Installation] LangId of
	/// the product's ini file (a Windows LCID, English when missing); the strings of a language
	/// are read from Strings.resx in the resources folder's sub-folder named by
	/// GetLanguageId (EN, DE, ...). A key that the table lacks, or no table at all, gives the
	/// default text the caller passes.
	/// </summary>
	public class CResourceManger
	{
		private static CResourceManger sm_oResourceManger;
		private static string sm_sLanguageId;
		private readonly Hashtable m_oStrings = new Hashtable();

		private CResourceManger()
		{
		}

		public static CResourceManger GetInstance()
		{
			if (sm_oResourceManger == null)
			{
				LanguageSupport();
			}
			return sm_oResourceManger;
		}

		/// <summary>
		/// The folder name of the current language (two-letter ISO name in upper case).
		/// </summary>
		public static string GetLanguageId
		{
			get
			{
				if (sm_sLanguageId == null)
				{
					LanguageSupport();
				}
				return sm_sLanguageId;
			}
		}

		/// <summary>
		/// Switches to the language set in the ini file: sets the thread's UI culture and loads
		/// that language's string table.
		/// </summary>
		public static void LanguageSupport()
		{
			int iLangId;
			string sLangId = new CIni(CGlobalSettings.IniFileName).IniReadValue("Installation", "LangId");
			if (!int.TryParse(sLangId, out iLangId))
			{
				iLangId = (int)Languages.English;
			}

			CultureInfo oCulture;
			try
			{
				oCulture = CultureInfo.GetCultureInfo(iLangId);
			}
			catch (ArgumentException)
			{
				oCulture = CultureInfo.GetCultureInfo((int)Languages.English);
			}
			Thread.CurrentThread.CurrentUICulture = oCulture;
			sm_sLanguageId = oCulture.TwoLetterISOLanguageName.ToUpperInvariant();

			CResourceManger oResourceManger = new CResourceManger();
			string sTable = Path.Combine(Path.Combine(CGlobalSettings.GetFolderValue(FolderType.Resources), sm_sLanguageId), "Strings.resx");
			if (File.Exists(sTable))
			{
				using (ResXResourceReader oReader = new ResXResourceReader(sTable))
				{
					foreach (DictionaryEntry oEntry in oReader)
					{
						oResourceManger.m_oStrings[oEntry.Key] = oEntry.Value as string;
					}
				}
			}
			sm_oResourceManger = oResourceManger;
		}

		/// <summary>
		/// The text of sKey in the current language, or sDefault when the table lacks it.
		/// </summary>
		public string GetResourceString(string sKey, string sDefault)
		{
			string sValue = sKey == null ? null : m_oStrings[sKey] as string;
			return sValue ?? sDefault;
		}
	}
}
