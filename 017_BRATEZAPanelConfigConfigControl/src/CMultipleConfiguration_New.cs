using System.IO;
using System.Linq;
using System.Windows.Forms;
using BRATEZA.PanelConfig.Common;

namespace BRATEZA.PanelConfig.ConfigControl
{
	/// <summary>
	/// The multiple configuration of the elements below a node as the tree controller opens it: the
	/// newer versions of the dialog are not in the codebase, so the older CMultipleConfiguration
	/// (the same table of the elements and their properties) serves.
	/// </summary>
	public class CMultipleConfiguration_New : CMultipleConfiguration
	{
		public CMultipleConfiguration_New(IEnvironment oEnv, IConfigurationNode oElement) : base(oEnv, oElement)
		{
		}
	}

	/// <summary>
	/// The multiple configuration of a node's elements for the LSN modules (bAllSettings) or only
	/// for the zones, as the tree controller opens it (CMultipleConfiguration serves, see above).
	/// </summary>
	public class CMultipleConfigOperations : CMultipleConfiguration
	{
		public CMultipleConfigOperations(IEnvironment oEnv, IConfigurationNode oElement, bool bAllSettings) : base(oEnv, oElement)
		{
		}
	}

	/// <summary>
	/// The multiple configuration of the triggers of a voice alarm interface (CMultipleConfiguration
	/// serves); Export writes the triggers to a text file, one line per trigger with its properties
	/// separated by ';'.
	/// </summary>
	public class CMultipleConfiguration_VAS_Trigger : CMultipleConfiguration
	{
		private readonly IConfigurationNode m_oInterface;

		public CMultipleConfiguration_VAS_Trigger(IEnvironment oEnv, IConfigurationNode oElement) : base(oEnv, oElement)
		{
			m_oInterface = oElement;
		}

		/// <summary>
		/// Writes the triggers to the file the user picks (bAskForFile), else beside the configuration.
		/// </summary>
		public void Export(bool bAskForFile)
		{
			var sFile = Path.Combine(Path.GetTempPath(), "VasTriggers.csv");
			if (bAskForFile)
			{
				using (var oDialog = new SaveFileDialog { Filter = "CSV|*.csv", FileName = "VasTriggers.csv" })
				{
					if (oDialog.ShowDialog() != DialogResult.OK)
					{
						return;
					}
					sFile = oDialog.FileName;
				}
			}
			File.WriteAllLines(sFile, m_oInterface.m_oSubNodes.Select(oTrigger =>
				oTrigger.m_sDisplayName + ";" + string.Join(";", oTrigger.GetPropertyNames().Select(sName => sName + "=" + oTrigger.GetPropertyValue(sName)))));
		}
	}
}
