using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BRATEZA.PanelConfig.Common;

namespace BRATEZA.PanelConfig.ConfigControl
{
	/// <summary>
	/// The multiple configuration of the devices of an LSN module (the sensors below it).
	/// </summary>
	public class CMultipleConfiguration_New : CElementTableDialog
	{
		public CMultipleConfiguration_New(IEnvironment oEnv, IConfigurationNode oElement)
			: base(oEnv, oElement, Below(oElement, oNode => oNode.m_oDefaultNode != null && oNode.m_oDefaultNode.IsType("SENSORS")))
		{
		}
	}

	/// <summary>
	/// The multiple configuration of the triggers of a voice alarm interface (its sub-nodes); Export
	/// writes the triggers to a text file, one line per trigger with its properties separated by ';'.
	/// </summary>
	public class CMultipleConfiguration_VAS_Trigger : CElementTableDialog
	{
		private readonly IConfigurationNode m_oInterface;

		public CMultipleConfiguration_VAS_Trigger(IEnvironment oEnv, IConfigurationNode oElement) : base(oEnv, oElement, oElement.m_oSubNodes)
		{
			m_oInterface = oElement;
		}

		/// <summary>
		/// Writes the triggers to the file the user picks (bAskForFile), else to the temp folder.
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

	/// <summary>
	/// The deletion of several elements at once (the tree controller's multiple operations): the
	/// devices of an LSN module (bLsnModule) or the elements of a zone node are listed; OK deletes the
	/// ticked ones, each as the tree's Delete does (its rules decide).
	/// </summary>
	public class CMultipleConfigOperations : CNodeListDialog
	{
		public CMultipleConfigOperations(IEnvironment oEnv, IConfigurationNode oElement, bool bLsnModule)
			: base(oEnv, oElement?.m_sDisplayName, bLsnModule
				? Find(oElement, oNode => oNode.m_oDefaultNode != null && oNode.m_oDefaultNode.IsType("SENSORS"))
				: oElement?.m_oSubNodes.ToList())
		{
			m_obtnOK.Click += (oSender, oArgs) => (m_oEnv.GetObject(CEnvironmentClassKeys.NodeControl) as CGenericNodeControl)?.DeleteNodes(CheckedNodes.Cast<IConfigurationNode>());
		}
	}
}
