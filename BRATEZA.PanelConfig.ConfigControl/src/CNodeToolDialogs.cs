using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BRATEZA.PanelConfig.Common;

namespace BRATEZA.PanelConfig.ConfigControl
{
	/// <summary>
	/// The current report of an LSN module (opened from the tree controller's context menu): each
	/// element below the node with its properties
	/// that hold currents (their names contain "current").
	/// </summary>
	public class CCurrentCheckerRptDlg : CGeneralForm
	{
		public CCurrentCheckerRptDlg(IEnvironment oEnv, IConfigurationNode oNode) : base(oEnv)
		{
			Text = oNode?.m_sDisplayName;
			Width = 600;
			Height = 420;
			var oList = new ListView { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true };
			oList.Columns.Add(string.Empty, 260);
			oList.Columns.Add(string.Empty, 300);
			foreach (var oElement in Elements(oNode))
			{
				var sCurrents = string.Join("; ", oElement.GetPropertyNames().Where(sName => sName.ToLowerInvariant().Contains("current"))
					.Select(sName => sName + "=" + oElement.GetPropertyValue(sName)));
				oList.Items.Add(new ListViewItem(new[] { oElement.m_sDisplayName, sCurrents }));
			}
			Controls.Add(oList);
		}

		private static IEnumerable<IConfigurationNode> Elements(IConfigurationNode oNode)
		{
			foreach (var oSubNode in oNode?.m_oSubNodes ?? new List<IConfigurationNode>())
			{
				yield return oSubNode;
				foreach (var oDescendant in Elements(oSubNode))
				{
					yield return oDescendant;
				}
			}
		}
	}

	/// <summary>
	/// Inserts special sensors below the selected node: the kinds of node the selected node may hold that the user may add, ticked
	/// ones are added once each.
	/// </summary>
	public class CSpecialSensorInsertDialog : CNodeListDialog
	{
		private readonly ListView m_olstKinds = new ListView { Dock = DockStyle.Fill, View = View.List, CheckBoxes = true };

		public CSpecialSensorInsertDialog(IEnvironment oEnv) : base(oEnv, oEnv.m_oCurrentTreeNode?.m_sDisplayName, null)
		{
			Controls.Remove(m_olstNodes);
			Controls.Add(m_olstKinds);
			m_olstKinds.BringToFront();
			var oPossible = new List<IDefaultConfigurationNode>();
			oEnv.m_oCurrentTreeNode?.GetAllPossibleSubNodes(oPossible);
			foreach (var oDefault in oPossible.Where(oDefault => oDefault.IsUserAddPossible))
			{
				m_olstKinds.Items.Add(new ListViewItem(oDefault.m_sDefaultDisplayName) { Tag = oDefault });
			}
			m_obtnOK.Click += (oSender, oArgs) => Add();
		}

		private void Add()
		{
			var oBelow = m_oEnv.m_oCurrentTreeNode;
			var oAddition = m_oEnv.GetObject(CEnvironmentClassKeys.AdditionObject) as CAddition;
			foreach (var oDefault in m_olstKinds.Items.Cast<ListViewItem>().Where(oItem => oItem.Checked).Select(oItem => (IDefaultConfigurationNode)oItem.Tag))
			{
				oAddition?.AddNodes(oBelow, oBelow.LinkedTreeNode, oDefault, 1);
			}
		}
	}

	/// <summary>
	/// Exports the configuration that is open: the user picks a file and the configuration is saved there.
	/// </summary>
	public class CExportConfig : CGeneralForm
	{
		public CExportConfig(IEnvironment oEnv) : base(oEnv)
		{
		}

		public new DialogResult ShowDialog()
		{
			using (var oDialog = new SaveFileDialog { Filter = "XML|*.xml" })
			{
				if (oDialog.ShowDialog() != DialogResult.OK || m_oEnv.m_oSubNodes.Count == 0)
				{
					return DialogResult.Cancel;
				}
				var oXml = m_oEnv.GetObject(CEnvironmentClassKeys.XMLReadWrite) as CXMLReadWrite;
				return oXml != null && oXml.SaveConfigurationXMLFile(m_oEnv.m_oSubNodes[0], oDialog.FileName) ? DialogResult.OK : DialogResult.Abort;
			}
		}
	}
}
