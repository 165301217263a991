using System;
using System.Diagnostics;
using System.IO;
using System.Linq;

namespace BRATEZA.PanelConfig.Common
{
	/// <summary>
	/// Finds the program that shows the PDF documentation and starts it (called from
	/// the tree controller's documentation menu): the program the system opens PDF files with
	/// (on Windows the shell itself, elsewhere the first of xdg-open, evince, okular found on the
	/// PATH).
	/// </summary>
	public class CDetectApplication
	{
		private static readonly string[] Readers = { "xdg-open", "evince", "okular" };

		protected IEnvironment m_oEnv;

		public CDetectApplication(IEnvironment oEnv)
		{
			m_oEnv = oEnv;
		}

		/// <summary>
		/// Whether a PDF reader is there; sInstalledPath is its program (empty for the shell).
		/// </summary>
		public bool CheckAcrobatReader(ref string sInstalledPath)
		{
			if (Environment.OSVersion.Platform == PlatformID.Win32NT)
			{
				sInstalledPath = string.Empty;
				return true;
			}
			var oFolders = (Environment.GetEnvironmentVariable("PATH") ?? string.Empty).Split(Path.PathSeparator);
			var sFound = Readers.SelectMany(sReader => oFolders.Select(sFolder => Path.Combine(sFolder, sReader))).FirstOrDefault(File.Exists);
			sInstalledPath = sFound ?? string.Empty;
			return sFound != null;
		}

		/// <summary>
		/// Opens the file with the reader found by CheckAcrobatReader.
		/// </summary>
		public void LaunchReader(string sInstalledPath, string sFilePath)
		{
			var oStart = string.IsNullOrEmpty(sInstalledPath)
				? new ProcessStartInfo(sFilePath) { UseShellExecute = true }
				: new ProcessStartInfo(sInstalledPath, "\"" + sFilePath + "\"") { UseShellExecute = false };
			Process.Start(oStart);
		}
	}
}
