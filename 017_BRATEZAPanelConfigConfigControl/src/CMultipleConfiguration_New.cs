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
	/// The table of the elements below a node and their properties, edited together (the plain
	/// form of the multiple-configuration dialogs the tree controller opens; they are not in the
	/// codebase, and the older CMultipleConfiguration has no layout): a row per element, a column per
	/// property; OK writes the changed values and runs the update rules of each changed element.
	/// </summary>
	public class CElementTableDialog : CGeneralForm
	{
		private readonly DataGridView m_oGrid = new DataGridView { Dock = DockStyle.Fill, AllowUserToAddRows = false, AllowUserToDeleteRows = false };
		private readonly DataTable m_oTable = new DataTable("Elements");
		protected readonly List<IConfigurationNode> m_oElements;

		public CElementTableDialog(IEnvironment oEnv, IConfigurationNode oElement, IEnumerable<IConfigurationNode> oElements) : base(oEnv)
		{
			m_oElements = oElements.ToList();
			Text = oElement?.m_sDisplayName;
			Width = 800;
			Height = 480;
			StartPosition = FormStartPosition.CenterParent;
			m_oTable.Columns.Add("Element").ReadOnly = true;
			foreach (var sName in m_oElements.SelectMany(oNode => oNode.GetPropertyNames()).Distinct())
			{
				m_oTable.Columns.Add(sName);
			}
			foreach (var oNode in m_oElements)
			{
				var oRow = m_oTable.NewRow();
				oRow["Element"] = oNode.m_sDisplayName;
				foreach (var sName in oNode.GetPropertyNames())
				{
					oRow[sName] = oNode.GetPropertyValue(sName);
				}
				m_oTable.Rows.Add(oRow);
			}
			m_oGrid.DataSource = m_oTable;
			var oButtons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 36 };
			var oCancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
			var oOk = new Button { Text = "OK", DialogResult = DialogResult.OK };
			oOk.Click += (oSender, oArgs) => Apply();
			oButtons.Controls.Add(oCancel);
			oButtons.Controls.Add(oOk);
			Controls.Add(m_oGrid);
			Controls.Add(oButtons);
			AcceptButton = oOk;
			CancelButton = oCancel;
		}

		public DataTable Table => m_oTable;

		/// <summary>
		/// Writes the changed cells to their elements and runs the update rules of each changed one.
		/// </summary>
		public void Apply()
		{
			m_oGrid.EndEdit();
			for (var i = 0; i < m_oElements.Count; i++)
			{
				var oNode = m_oElements[i];
				var oOldProperties = (ArrayList)oNode.GetProperties().Clone();
				var bChanged = false;
				foreach (var sName in oNode.GetPropertyNames())
				{
					var sValue = m_oTable.Rows[i][sName]?.ToString() ?? string.Empty;
					if (sValue != oNode.GetPropertyValue(sName))
					{
						oNode.SetPropertyValue(sName, sValue);
						bChanged = true;
					}
				}
				if (bChanged)
				{
					m_oEnv.DependencyManager?.OnUpdateOfProperties(oNode, oNode.LinkedTreeNode, oOldProperties);
					m_oEnv.DependencyManager?.UpdateDisplayNameOfNode(oNode, oNode.LinkedTreeNode);
					m_oEnv.m_bConfigFileChanged = true;
				}
			}
		}

		/// <summary>
		/// The nodes below the node (any depth) that match.
		/// </summary>
		protected static IEnumerable<IConfigurationNode> Below(IConfigurationNode oNode, System.Func<IConfigurationNode, bool> oMatch)
		{
			foreach (var oSubNode in oNode?.m_oSubNodes ?? new List<IConfigurationNode>())
			{
				if (oMatch(oSubNode))
				{
					yield return oSubNode;
				}
				foreach (var oDescendant in Below(oSubNode, oMatch))
				{
					yield return oDescendant;
				}
			}
		}
	}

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
