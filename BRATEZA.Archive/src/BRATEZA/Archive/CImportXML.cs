using System;
using System.Collections;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Xml;
using BRATEZA.DataBaseManager;
using BRATEZA.DataStorage;
using RAMV.GlobalSettings;

namespace BRATEZA.Archive
{
	/// <summary>
	/// Imports (or restores) the accounts of a file written by CExportXML. An import gives each
	/// account a new GUID and asks for a new name when the name is taken; a restore keeps the
	/// GUID and replaces the account stored under it.
	/// </summary>
	public class CImportXML : CImport
	{
		/// <summary>
		/// Names of the accounts renamed during the import ("old name" -> "new name" entries);
		/// callers clear it after each import.
		/// </summary>
		public static ArrayList m_oRenamedAccount = new ArrayList();

		private readonly Hashtable m_oAccountOrg;

		/// <summary>
		/// oAccountOrg receives, for each imported account, its new name mapped to its name in the file.
		/// </summary>
		public CImportXML(Hashtable oAccountOrg)
		{
			m_oAccountOrg = oAccountOrg;
		}

		public override global::Archive.ImportConfigurationResponse ImportData(string sFileName)
		{
			global::Archive.ImportConfigurationResponse oResponse = new global::Archive.ImportConfigurationResponse();
			try
			{
				XmlDocument oDocument = new XmlDocument();
				oDocument.Load(sFileName);
				if (oDocument.DocumentElement == null || oDocument.DocumentElement.Name != CExportXML.ROOT)
				{
					throw new InvalidDataException(CResourceManger.GetInstance().GetResourceString("R5M_IMPORT_XML_1", "Not a valid export file."));
				}
				foreach (XmlElement oElement in oDocument.DocumentElement.GetElementsByTagName(CExportXML.ACCOUNT))
				{
					if (!ImportAccount(oElement))
					{
						oResponse.ConfigurationResult = global::Archive.ImportConfigurationResponse.ImportConfigurationResult.CanceledByUser;
						return oResponse;
					}
				}
				oResponse.ConfigurationResult = global::Archive.ImportConfigurationResponse.ImportConfigurationResult.Success;
			}
			catch (Exception oException)
			{
				oResponse.ConfigurationResult = global::Archive.ImportConfigurationResponse.ImportConfigurationResult.Error;
				oResponse.ImportException = oException;
			}
			return oResponse;
		}

		/// <summary>
		/// Stores one account; false when the user cancels the import.
		/// </summary>
		private bool ImportAccount(XmlElement oElement)
		{
			CDatabaseManager oDatabase = CDatabaseManager.GetInstance();
			CAccountData oAccount = ReadAccount(oElement);
			string sOrigName = oAccount.Name;
			string sOrigPifFile = oAccount.PifDataFile;
			bool bExists = Restore && oDatabase.GetDataTable(oAccount.Category == "T" ? TableType.TemplateAccount : TableType.PanelAccount)
				.Select("KeyValue = '" + oAccount.GUID.Replace("'", "''") + "'").Length > 0;

			if (!Restore)
			{
				oAccount.GUID = CUtility.GetGUID();
				TableType eTable = oAccount.Category == "T" ? TableType.TemplateAccount : TableType.PanelAccount;
				// CheckDuplicateRecord is true while the name is still free.
				while (!oDatabase.CheckDuplicateRecord(eTable, oAccount.Name))
				{
					if (SkipAll)
					{
						m_iSkippedAcctsCount++;
						return true;
					}
					using (CChangeImportPanelName oRename = new CChangeImportPanelName(oAccount.Name))
					{
						oRename.IsPanel = oAccount.Category != "T";
						oRename.PanelType = oAccount.PanelType;
						switch (oRename.DisplayDialog())
						{
							case ChangeImportPanelNameResults.Ok:
								oAccount.Name = oRename.NewPanelName;
								break;
							case ChangeImportPanelNameResults.Skip:
								m_iSkippedAcctsCount++;
								return true;
							case ChangeImportPanelNameResults.SkipAll:
								SkipAll = true;
								m_iSkippedAcctsCount++;
								return true;
							default:
								return false;
						}
					}
				}
				if (oAccount.Name != sOrigName)
				{
					m_oRenamedAccount.Add(sOrigName + " -> " + oAccount.Name);
					if (string.Equals(oAccount.PifDataFile, sOrigName + ".xml", StringComparison.OrdinalIgnoreCase))
					{
						oAccount.PifDataFile = oAccount.Name + ".xml";
					}
				}
			}

			if (bExists)
			{
				oDatabase.SetRecord(DataType.Account, oAccount);
			}
			else
			{
				oDatabase.InsertRecord(DataType.Account, oAccount);
			}

			XmlNode oPif = oElement[CExportXML.PIF_DATA];
			if (oPif != null && oAccount.PifDataFile != "")
			{
				string sFolder = Path.Combine(CGlobalSettings.GetDataBaseFolder(), oAccount.Name);
				Directory.CreateDirectory(sFolder);
				File.WriteAllBytes(Path.Combine(sFolder, oAccount.PifDataFile), Convert.FromBase64String(oPif.InnerText));
			}
			m_oAccountOrg[oAccount.Name] = sOrigName;
			m_iImportedAcctsCount++;
			return true;
		}

		private static CAccountData ReadAccount(XmlElement oElement)
		{
			CAccountData oAccount = CAccountData.Create();
			foreach (PropertyInfo oProperty in typeof(CAccountData).GetProperties())
			{
				XmlElement oField = oElement[oProperty.Name];
				if (oField == null || !oProperty.CanWrite)
				{
					continue;
				}
				object oValue = oProperty.PropertyType == typeof(DateTime)
					? DateTime.Parse(oField.InnerText, CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind)
					: Convert.ChangeType(oField.InnerText, oProperty.PropertyType, CultureInfo.InvariantCulture);
				oProperty.SetValue(oAccount, oValue, null);
			}
			return oAccount;
		}
	}
}
