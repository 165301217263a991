/*
 * Builds one XML document in memory from the PanelAccount and TemplateAccount tables and saves it
 * only at the end. ExportData walks the rows each table's filter selects, skips keys outside the
 * selection, loads each account record and passes it to WriteAccount. WriteAccount writes every
 * readable and writable property as a child element and, when the configuration file exists,
 * embeds it as base64.
 */
using System;
using System.Data;
using System.IO;
using System.Reflection;
using System.Xml;
using BRATEZA.DataBaseManager;
using BRATEZA.DataStorage;
using RAMV.GlobalSettings;

namespace BRATEZA.Archive
{
	/// <summary>
	/// Exports accounts (panels and templates) into an XML file: one Account element per account
	/// with its record values and its configuration file (base64). CImportXML reads it back.
	/// </summary>
	public class CExportXML : CExport
	{
		/// <summary>
		/// CImportXML finds the root, account and file elements by these same constants, so both
		/// sides must change together.
		/// </summary>
		public const string ROOT = "RAMVExport";
		public const string ACCOUNT = "Account";
		public const string PIF_DATA = "PifDataContent";

		private readonly CExportSelection m_oSelection;
		private readonly bool m_bBackUp;
		private string m_sFilterString = "";
		private string m_sLoggedUserName = "";

		/// <summary>
		/// oSelection null exports every account; bBackUp marks the file as a backup.
		/// </summary>
		public CExportXML(CExportSelection oSelection, bool bBackUp)
		{
			m_oSelection = oSelection;
			m_bBackUp = bBackUp;
		}

		public override string FilterString
		{
			set { m_sFilterString = value; }
		}

		public string LoggedUser
		{
			get { return m_sLoggedUserName; }
			set { m_sLoggedUserName = value; }
		}

		public override void ExportData(string sExportFileName)
		{
			XmlDocument oDocument = new XmlDocument();
			XmlElement oRoot = oDocument.CreateElement(ROOT);
			oRoot.SetAttribute("Backup", m_bBackUp.ToString());
			oRoot.SetAttribute("ExportedBy", m_sLoggedUserName ?? "");
			oRoot.SetAttribute("ExportDate", DateTime.Now.ToString("s"));
			oDocument.AppendChild(oRoot);

			CDatabaseManager oDatabase = CDatabaseManager.GetInstance();
			foreach (TableType eTable in new TableType[] { TableType.PanelAccount, TableType.TemplateAccount })
			{
				// Select with the empty default filter returns every row; panel accounts are
				// written before template accounts.
				foreach (DataRow oRow in oDatabase.GetDataTable(eTable).Select(m_sFilterString))
				{
					string sKey = oRow["KeyValue"].ToString();
					// With a selection set, KeyValue must be GUID text, since new Guid throws on
					// anything else.
					if (m_oSelection != null && !m_oSelection.Candidates.Contains(new Guid(sKey)))
					{
						continue;
					}
					CAccountData oAccount = (CAccountData)oDatabase.GetRecord(DataType.Account, sKey);
					oRoot.AppendChild(WriteAccount(oDocument, oAccount));
				}
			}
			oDocument.Save(sExportFileName);
		}

		private static XmlElement WriteAccount(XmlDocument oDocument, CAccountData oAccount)
		{
			XmlElement oElement = oDocument.CreateElement(ACCOUNT);
			foreach (PropertyInfo oProperty in typeof(CAccountData).GetProperties())
			{
				// Only properties with both accessors are written, matching ReadAccount, which
				// skips properties it cannot set.
				if (!oProperty.CanRead || !oProperty.CanWrite)
				{
					continue;
				}
				object oValue = oProperty.GetValue(oAccount, null);
				XmlElement oField = oDocument.CreateElement(oProperty.Name);
				// Dates use the round-trip format that CImportXML parses with RoundtripKind; a
				// null value becomes empty text.
				oField.InnerText = oValue is DateTime ? ((DateTime)oValue).ToString("o") : Convert.ToString(oValue);
				oElement.AppendChild(oField);
			}
			string sPifFile = Path.Combine(Path.Combine(CGlobalSettings.GetDataBaseFolder(), oAccount.Name), oAccount.PifDataFile);
			if (oAccount.PifDataFile != "" && File.Exists(sPifFile))
			{
				XmlElement oPif = oDocument.CreateElement(PIF_DATA);
				oPif.InnerText = Convert.ToBase64String(File.ReadAllBytes(sPifFile));
				oElement.AppendChild(oPif);
			}
			return oElement;
		}
	}
}
