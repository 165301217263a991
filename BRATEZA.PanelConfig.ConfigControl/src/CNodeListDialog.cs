using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BRATEZA.PanelConfig.Common;

namespace BRATEZA.PanelConfig.ConfigControl
{
	/// <summary>
	/// The plain form of the tree controller's selection dialogs
	/// (export/import of SIs and counters, multiple configuration, ...): a text, a list of nodes the
	/// user ticks, OK and Cancel. CheckedNodes are the ticked nodes.
	/// </summary>
	public class CNodeListDialog : CGeneralForm
	{
		protected readonly Label m_olblMessage = new Label { Dock = DockStyle.Top, Height = 36 };
		protected readonly ListView m_olstNodes = new ListView { Dock = DockStyle.Fill, View = View.Details, CheckBoxes = true, FullRowSelect = true };
		protected readonly FlowLayoutPanel m_oButtons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 36 };
		protected readonly Button m_obtnOK = new Button { Text = "OK", DialogResult = DialogResult.OK };
		protected readonly Button m_obtnCancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };

		public CNodeListDialog()
		{
		}

		public CNodeListDialog(IEnvironment oEnv, string sTitle, IEnumerable<IConfigurationNode> oNodes) : base(oEnv)
		{
			Text = sTitle;
			Width = 520;
			Height = 420;
			StartPosition = FormStartPosition.CenterParent;
			m_olstNodes.Columns.Add(string.Empty, 320);
			m_olstNodes.Columns.Add(string.Empty, 160);
			m_oButtons.Controls.Add(m_obtnCancel);
			m_oButtons.Controls.Add(m_obtnOK);
			Controls.Add(m_olstNodes);
			Controls.Add(m_olblMessage);
			Controls.Add(m_oButtons);
			AcceptButton = m_obtnOK;
			CancelButton = m_obtnCancel;
			SetNodes(oNodes);
		}

		public string Message
		{
			get => m_olblMessage.Text;
			set => m_olblMessage.Text = value;
		}

		public void SetNodes(IEnumerable<IConfigurationNode> oNodes)
		{
			m_olstNodes.Items.Clear();
			foreach (var oNode in oNodes ?? Enumerable.Empty<IConfigurationNode>())
			{
				var oNetwork = CExtendedHelperClass.SetSelectedTreeNode(oNode, "NETWORK", true);
				m_olstNodes.Items.Add(new ListViewItem(new[] { oNode.m_sDisplayName ?? oNode.GetNodeName(), oNetwork?.m_sDisplayName ?? string.Empty }) { Tag = oNode });
			}
		}

		/// <summary>
		/// The nodes the user ticked.
		/// </summary>
		public ArrayList CheckedNodes => new ArrayList(m_olstNodes.Items.Cast<ListViewItem>().Where(oItem => oItem.Checked).Select(oItem => oItem.Tag).ToList());

		/// <summary>
		/// The nodes of the configuration below oRoot (any depth, with the hidden ones) that match.
		/// </summary>
		protected static List<IConfigurationNode> Find(IConfigurationNode oRoot, System.Func<IConfigurationNode, bool> oMatch)
		{
			var oFound = new List<IConfigurationNode>();
			if (oRoot == null)
			{
				return oFound;
			}
			foreach (var oSubNode in oRoot.m_oSubNodes.Concat(oRoot.m_oNonVisibleSubNodes))
			{
				if (oMatch(oSubNode))
				{
					oFound.Add(oSubNode);
				}
				oFound.AddRange(Find(oSubNode, oMatch));
			}
			return oFound;
		}

		/// <summary>
		/// The configuration's root nodes' branches that match.
		/// </summary>
		protected List<IConfigurationNode> FindInConfiguration(System.Func<IConfigurationNode, bool> oMatch)
		{
			return m_oEnv.m_oSubNodes.SelectMany(oRoot => (oMatch(oRoot) ? new[] { oRoot } : new IConfigurationNode[0]).Concat(Find(oRoot, oMatch))).ToList();
		}
	}
}
