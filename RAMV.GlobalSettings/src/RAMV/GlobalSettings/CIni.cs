using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace RAMV.GlobalSettings
{
	/// <summary>
	/// Reads and writes an ini file ([Section] lines and Key=Value lines). A name without a
	/// folder (the product's ".sys" file) lives in the data folder, the parent of the
	/// database folder.
	/// </summary>
	public class CIni
	{
		private readonly string m_sPath;

		public CIni(string sPath)
		{
			if (Path.IsPathRooted(sPath))
			{
				m_sPath = sPath;
			}
			else
			{
				m_sPath = Path.Combine(CGlobalSettings.GetFolderValue(FolderType.ELCOMCafePath), sPath);
			}
		}

		/// <summary>
		/// The value of sKey in sSection, or "" when the file, section or key is missing.
		/// </summary>
		public string IniReadValue(string sSection, string sKey)
		{
			if (!File.Exists(m_sPath))
			{
				return "";
			}
			string sCurrent = null;
			foreach (string sRawLine in File.ReadAllLines(m_sPath))
			{
				string sLine = sRawLine.Trim();
				if (sLine.StartsWith("[") && sLine.EndsWith("]"))
				{
					sCurrent = sLine.Substring(1, sLine.Length - 2).Trim();
				}
				else if (sCurrent != null && string.Equals(sCurrent, sSection, StringComparison.OrdinalIgnoreCase))
				{
					int iEquals = sLine.IndexOf('=');
					if (iEquals > 0 && string.Equals(sLine.Substring(0, iEquals).Trim(), sKey, StringComparison.OrdinalIgnoreCase))
					{
						return sLine.Substring(iEquals + 1).Trim();
					}
				}
			}
			return "";
		}

		/// <summary>
		/// Sets sKey in sSection, adding the section, the key or the file as needed.
		/// </summary>
		public void IniWriteValue(string sSection, string sKey, string sValue)
		{
			List<string> aLines = File.Exists(m_sPath) ? new List<string>(File.ReadAllLines(m_sPath)) : new List<string>();
			int iSection = -1;
			int iInsert = -1;
			for (int i = 0; i < aLines.Count; i++)
			{
				string sLine = aLines[i].Trim();
				if (sLine.StartsWith("[") && sLine.EndsWith("]"))
				{
					if (iSection >= 0)
					{
						break;
					}
					if (string.Equals(sLine.Substring(1, sLine.Length - 2).Trim(), sSection, StringComparison.OrdinalIgnoreCase))
					{
						iSection = i;
						iInsert = i + 1;
					}
				}
				else if (iSection >= 0)
				{
					int iEquals = sLine.IndexOf('=');
					if (iEquals > 0 && string.Equals(sLine.Substring(0, iEquals).Trim(), sKey, StringComparison.OrdinalIgnoreCase))
					{
						aLines[i] = sKey + "=" + sValue;
						File.WriteAllLines(m_sPath, aLines.ToArray());
						return;
					}
					if (sLine != "")
					{
						iInsert = i + 1;
					}
				}
			}
			if (iSection < 0)
			{
				aLines.Add("[" + sSection + "]");
				iInsert = aLines.Count;
			}
			aLines.Insert(iInsert, sKey + "=" + sValue);
			Directory.CreateDirectory(Path.GetDirectoryName(m_sPath));
			File.WriteAllLines(m_sPath, aLines.ToArray());
		}
	}
}
