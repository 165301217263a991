using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.Common.Domain.Data;
using BRATEZA.PanelConfig.MagicPanelDataObjects;
using BRATEZA.PanelConfig.MagicPanelDependency;
using BRATEZA.UTIL;
using Ixdalin.ST.RPS.CrossCutting.DI;
using Ixdalin.ST.RPS.CrossCutting.l10n;
using RAMV.GlobalSettings;

namespace BRATEZA.PanelConfig.MagicPanelToolbar
{
	/// <summary>
	/// The side-by-side comparison of the open account with a picked one: the picked account's
	/// configuration is read into a second environment (same node definitions and node creator),
	/// the two trees are matched node by node (parent, save name, index among the siblings of that
	/// save name) and each difference is listed: node, what differs, value in each account.
	/// </summary>
	public class CCompareAccountsDialog : CGeneralForm
	{
		private const string NodeDefinitionsFileName = "NodeDefinitions.xml";

		private readonly List<CCompareResult> m_oResults = new List<CCompareResult>();
		private readonly ListView m_olvw_Differences = new ListView { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true, GridLines = true };
		private readonly Button m_obtnClose = new Button { Text = "&Close", Dock = DockStyle.Bottom, DialogResult = DialogResult.Cancel };

		/// <summary>
		/// The differences found by the last DisplayDialog, in tree order.
		/// </summary>
		public IReadOnlyList<CCompareResult> Results => m_oResults;

		public CCompareAccountsDialog(IEnvironment oEnv) : base(oEnv)
		{
			Text = oEnv.m_sGeneralCaption;
			StartPosition = FormStartPosition.CenterParent;
			ShowInTaskbar = false;
			Width = 800;
			Height = 500;
			CancelButton = m_obtnClose;
			Controls.Add(m_olvw_Differences);
			Controls.Add(m_obtnClose);
		}

		/// <summary>
		/// Compares the open configuration (of sUser1) with the configuration sPifDataFile of the
		/// account sUser2 (its name + ".xml" when empty) and shows the differences modally.
		/// </summary>
		public void DisplayDialog(string sUser1, string sUser2, string sPifDataFile)
		{
			string sDataFile = string.IsNullOrEmpty(sPifDataFile) ? sUser2 + ".xml" : sPifDataFile;
			string sFile = Path.Combine(Path.Combine(CGlobalSettings.GetDataBaseFolder(), sUser2), sDataFile);
			if (!File.Exists(sFile))
			{
				CMessageBox.Show("The configuration file " + sFile + " of the account " + sUser2 + " does not exist.",
					m_oEnv.m_sGeneralCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}

			CEnvironmentClass oEnv2 = new CEnvironmentClass(ServiceLocator.GetService<ITranslation>())
			{
				m_sGeneralCaption = sUser2,
				m_sAccountName = sDataFile,
				m_sResourceManagerPath = m_oEnv.m_sResourceManagerPath,
				m_sDefaultXMLFile = m_oEnv.m_sDefaultXMLFile,
				m_sDatabaseDirectory = m_oEnv.m_sDatabaseDirectory,
				m_sXMLSaveDirectory = Path.GetDirectoryName(sFile),
				m_sConfigurationXMLFileName = sFile,
				GetCurrentAccountVersion = m_oEnv.GetCurrentAccountVersion,
				NetworkedMode = m_oEnv.NetworkedMode,
			};
			oEnv2.NodeCreator = new CMagicPanelNodeCreator(oEnv2);
			oEnv2.LoadDefaultNodes(m_oEnv.m_sDefaultXMLFile + NodeDefinitionsFileName);
			List<IConfigurationNode> oNodes2 = new List<IConfigurationNode>();
			new CXMLReadWrite(oEnv2).ReadConfigurationXMLFile(oNodes2, sFile, false);
			oEnv2.m_oSubNodes.AddRange(oNodes2);

			m_oResults.Clear();
			CompareLists(m_oEnv.m_oSubNodes, oEnv2.m_oSubNodes);
			FillList(sUser1, sUser2);
			ShowDialog();
		}

		/// <summary>
		/// Pairs the nodes of the two lists by save name and index among the nodes of that save
		/// name; a node without partner is missing on the other side, a pair is compared.
		/// </summary>
		private void CompareLists(IEnumerable<IConfigurationNode> oSource, IEnumerable<IConfigurationNode> oTarget)
		{
			List<IConfigurationNode> oSourceList = oSource.ToList();
			List<IConfigurationNode> oTargetList = oTarget.ToList();
			foreach (IConfigurationNode oNode in oSourceList)
			{
				IConfigurationNode oPartner = Partner(oNode, oSourceList, oTargetList);
				if (oPartner == null)
				{
					Add(oNode, null, CompareType.NodeNotPresentInTarget);
				}
				else
				{
					CompareNodes(oNode, oPartner);
				}
			}
			foreach (IConfigurationNode oNode in oTargetList.Where(o => Partner(o, oTargetList, oSourceList) == null))
			{
				Add(null, oNode, CompareType.NodeNotPresentInSource);
			}
		}

		private static IConfigurationNode Partner(IConfigurationNode oNode, List<IConfigurationNode> oOwnList, List<IConfigurationNode> oOtherList)
		{
			int iIndex = oOwnList.Where(o => o.m_sSaveName == oNode.m_sSaveName).ToList().IndexOf(oNode);
			return oOtherList.Where(o => o.m_sSaveName == oNode.m_sSaveName).ElementAtOrDefault(iIndex);
		}

		/// <summary>
		/// The label and the serial number each give their own result, the other differing
		/// properties one PropertyMismatch; then the sub-nodes (shown and hidden) are compared.
		/// </summary>
		private void CompareNodes(IConfigurationNode oNode1, IConfigurationNode oNode2)
		{
			CCompareResult oMismatch = null;
			foreach (string sName in oNode1.GetPropertyNames())
			{
				if (Value(oNode1, sName) == Value(oNode2, sName))
				{
					continue;
				}
				if (sName == DevicePropertyName.Label.Name)
				{
					Add(oNode1, oNode2, CompareType.LabelMisMatch).PropertyNames.Add(sName);
				}
				else if (sName == DevicePropertyName.SerialNumber.Name)
				{
					Add(oNode1, oNode2, CompareType.SerialNumberMismatch).PropertyNames.Add(sName);
				}
				else
				{
					(oMismatch ??= Add(oNode1, oNode2, CompareType.PropertyMismatch)).PropertyNames.Add(sName);
				}
			}
			CompareLists(SubNodes(oNode1), SubNodes(oNode2));
		}

		/// <summary>
		/// The nodes the tree shows: the hidden ones of the open configuration are its rules' own (the
		/// system counters, nodes moved on load), which the picked account, read without the rules, lacks.
		/// </summary>
		private static IEnumerable<IConfigurationNode> SubNodes(IConfigurationNode oNode)
		{
			return oNode.m_oSubNodes ?? new List<IConfigurationNode>();
		}

		private static string Value(IConfigurationNode oNode, string sName)
		{
			return oNode.IsMultipleProperty(sName) ? string.Join(", ", oNode.GetMultiplePropertyValues(sName)) : oNode.GetPropertyValue(sName);
		}

		private CCompareResult Add(IConfigurationNode oNode1, IConfigurationNode oNode2, CompareType eType)
		{
			CCompareResult oResult = new CCompareResult { Node1 = oNode1, Node2 = oNode2, DifferenceType = eType };
			m_oResults.Add(oResult);
			return oResult;
		}

		/// <summary>
		/// One row per differing property (per node for a node on one side only): node path, what
		/// differs, value in the open account, value in the picked account.
		/// </summary>
		private void FillList(string sUser1, string sUser2)
		{
			m_olvw_Differences.BeginUpdate();
			m_olvw_Differences.Columns.Clear();
			m_olvw_Differences.Items.Clear();
			m_olvw_Differences.Columns.Add("Node", 300);
			m_olvw_Differences.Columns.Add("Difference", 180);
			m_olvw_Differences.Columns.Add(sUser1, 140);
			m_olvw_Differences.Columns.Add(sUser2, 140);
			foreach (CCompareResult oResult in m_oResults)
			{
				string sPath = NodePath(oResult.Node1 ?? oResult.Node2);
				if (oResult.PropertyNames.Count == 0)
				{
					m_olvw_Differences.Items.Add(new ListViewItem(new[] { sPath, oResult.DifferenceType.ToString(),
						oResult.Node1 != null ? oResult.Node1.ToString() : "-", oResult.Node2 != null ? oResult.Node2.ToString() : "-" }));
				}
				foreach (string sName in oResult.PropertyNames)
				{
					m_olvw_Differences.Items.Add(new ListViewItem(new[] { sPath, oResult.DifferenceType + ": " + sName,
						Value(oResult.Node1, sName), Value(oResult.Node2, sName) }));
				}
			}
			m_olvw_Differences.EndUpdate();
		}

		private static string NodePath(IConfigurationNode oNode)
		{
			string sPath = oNode.ToString();
			for (IConfigurationNode oParent = oNode.m_oParent; oParent != null; oParent = oParent.m_oParent)
			{
				sPath = oParent.ToString() + " / " + sPath;
			}
			return sPath;
		}
	}
}
