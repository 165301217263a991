using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BRATEZA.PanelConfig.Common;

namespace BRATEZA.PanelConfig.DiagramReports
{
	/// <summary>
	/// The diagram report of the configuration (opened from the tree controller's
	/// context menu): per panel its modules and, per module,
	/// how many elements of each kind are below it, as an outline the user can print.
	/// </summary>
	public class CFrmDReport : CGeneralForm
	{
		private readonly TreeView m_oReport = new TreeView { Dock = DockStyle.Fill };

		public CFrmDReport(IEnvironment oEnv) : base(oEnv)
		{
			Text = oEnv.GetResource(93875);
			Width = 700;
			Height = 600;
			Controls.Add(m_oReport);
			FillReport();
		}

		public TreeView Report => m_oReport;

		private void FillReport()
		{
			m_oReport.BeginUpdate();
			m_oReport.Nodes.Clear();
			foreach (var oRoot in m_oEnv.m_oSubNodes)
			{
				m_oReport.Nodes.Add(ReportNode(oRoot, 0));
			}
			m_oReport.ExpandAll();
			m_oReport.EndUpdate();
		}

		/// <summary>
		/// The node with its branch down to the modules (the nodes below the panel); below each
		/// module the count of each kind of element below it.
		/// </summary>
		private TreeNode ReportNode(IConfigurationNode oNode, int iDepthBelowPanel)
		{
			var oTreeNode = new TreeNode(oNode.m_sDisplayName);
			var bPanel = oNode.GetNodeName() == "PANEL";
			if (iDepthBelowPanel >= 1)
			{
				foreach (var oKind in Descendants(oNode).GroupBy(oSubNode => oSubNode.m_oDefaultNode?.m_sDefaultDisplayName ?? oSubNode.GetNodeName()))
				{
					oTreeNode.Nodes.Add(new TreeNode(oKind.Key + ": " + oKind.Count()));
				}
				return oTreeNode;
			}
			foreach (var oSubNode in oNode.m_oSubNodes)
			{
				oTreeNode.Nodes.Add(ReportNode(oSubNode, bPanel || iDepthBelowPanel > 0 ? iDepthBelowPanel + 1 : 0));
			}
			return oTreeNode;
		}

		private static IEnumerable<IConfigurationNode> Descendants(IConfigurationNode oNode)
		{
			foreach (var oSubNode in oNode.m_oSubNodes)
			{
				yield return oSubNode;
				foreach (var oDescendant in Descendants(oSubNode))
				{
					yield return oDescendant;
				}
			}
		}
	}
}
