using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Ixdalin.BT.RPS.Domain.Data;
using BRATEZA.PanelConfig.Common.Domain;
using BRATEZA.PanelConfig.Common.Domain.Data;
using BRATEZA.PanelConfig.Common.Extension;

namespace BRATEZA.PanelConfig.Common
{
	/// <summary>
	/// The dialog that picks one element of the configuration (the target of a condition, the
	/// output an input resets, ...): the nodes of the configuration that are of the types asked
	/// for, by node name or SI type, in a list. With two tab texts the list is split: the first
	/// tab holds the nodes of the current node's panel, the second those of the whole network.
	/// GetValues or GetTreeNode show it and hand back the node picked.
	/// </summary>
	public class CPickOne : CGeneralForm
	{
		private const string ReplicatedSi = "REPLICATED_SI";
		private const string ReplicatedCounter = "REPLICATED_COUNTER";

		private readonly IConfigurationNode m_oCurrentNode;
		private readonly string m_sSiType;
		private readonly bool m_bCurrentNodeSelectable;
		private readonly bool m_bLocalPanelOnly;
		private readonly string[] m_arrTabTexts;

		/// <summary>
		/// The node names or SI types offered; empty: every node that has an SI type.
		/// </summary>
		private List<string> m_oTypes = new List<string>();

		/// <summary>
		/// SI types taken out of the list (FilterNodesBySITypes).
		/// </summary>
		private readonly List<string> m_oExcludedSiTypes = new List<string>();

		private TabControl m_oTabs;
		private ListBox m_olstLocal;
		private ListBox m_olstNetwork;
		private Button m_ocmdOK;
		private Button m_ocmdCancel;

		/// <summary>
		/// With bUseList the nodes offered are those whose node name or SI type is in arrTypes;
		/// with bLocalPanelOnly only those of the current node's panel; with bCurrentNodeSelectable
		/// the current node itself is offered too.
		/// </summary>
		public CPickOne(IEnvironment oEnv, string sSiType, bool bUseList, string[] arrTypes, bool bLocalPanelOnly, bool bShowTabs,
			IConfigurationNode oCurrentNode, bool bCurrentNodeSelectable = false)
			: this(oEnv, sSiType, bUseList, bShowTabs, arrTypes, oCurrentNode, bCurrentNodeSelectable, bLocalPanelOnly, null)
		{
		}

		public CPickOne(IEnvironment oEnv, string sSiType, bool bUseList, bool bShowTabs, IConfigurationNode oCurrentNode,
			bool bCurrentNodeSelectable, bool bLocalPanelOnly, string[] arrSiTypes)
			: this(oEnv, sSiType, bUseList, bShowTabs, arrSiTypes, oCurrentNode, bCurrentNodeSelectable, bLocalPanelOnly, null)
		{
		}

		/// <summary>
		/// With bShowTabs the two texts of arrTabTexts name the tabs of the own panel and of the network,
		/// and the tab shown first is the own panel's with bLocalPanelOnly, else the network's.
		/// </summary>
		public CPickOne(IEnvironment oEnv, string sSiType, bool bUseList, bool bShowTabs, string[] arrSiTypes, IConfigurationNode oCurrentNode,
			bool bCurrentNodeSelectable, bool bLocalPanelOnly, string[] arrTabTexts) : base(oEnv)
		{
			m_sSiType = sSiType;
			m_oCurrentNode = oCurrentNode;
			m_bCurrentNodeSelectable = bCurrentNodeSelectable;
			m_bLocalPanelOnly = bLocalPanelOnly;
			m_arrTabTexts = bShowTabs && arrTabTexts != null && arrTabTexts.Length >= 2 ? arrTabTexts : null;
			if (bUseList && arrSiTypes != null)
			{
				m_oTypes.AddRange(arrSiTypes);
			}
			InitializeComponent();
		}

		/// <summary>
		/// The types offered as a ',' separated list (the first ';' group of a property's enum).
		/// </summary>
		public string UseEnum
		{
			get => string.Join(",", m_oTypes);
			set => m_oTypes = (value ?? string.Empty).Split(',').Select(s => s.Trim()).Where(s => s.Length > 0).ToList();
		}

		/// <summary>
		/// Offers only replicated elements (REPLICATED_SI, REPLICATED_COUNTER).
		/// </summary>
		public bool SearchReplicatedItemsOnly { get; set; }

		/// <summary>
		/// A further condition each node offered must meet; null: none.
		/// </summary>
		public Func<IConfigurationNode, bool> Filter { get; set; }

		/// <summary>
		/// The node picked; null before OK.
		/// </summary>
		public IConfigurationNode SelectedTreeNode { get; private set; }

		/// <summary>
		/// The SI type of the node picked; the type given when none is picked.
		/// </summary>
		public string SelectedSiType
		{
			get
			{
				var sSiType = SelectedTreeNode?.GetPropertyRaw(DevicePropertyName.SiType);
				return string.IsNullOrEmpty(sSiType) ? m_sSiType : sSiType;
			}
		}

		/// <summary>
		/// Takes the nodes of these SI types out of the list.
		/// </summary>
		public void FilterNodesBySITypes(ArrayList oSiTypes)
		{
			foreach (object oSiType in oSiTypes)
			{
				m_oExcludedSiTypes.Add(oSiType?.ToString());
			}
		}

		/// <summary>
		/// Shows the dialog with the node of this SI number and sub number selected. On OK the refs
		/// get the picked node's network group and node (those of its panel, unchanged outside a
		/// network), SI number and sub number.
		/// </summary>
		public DialogResult GetValues(ref string sNet, ref string sPanel, ref string sSiNumber, ref string sSubNumber)
		{
			string sNo = sSiNumber;
			string sSubNo = sSubNumber;
			var oResult = ShowPicker(oNode => oNode.GetPropertyRaw(DevicePropertyName.SiNumber) == sNo
				&& oNode.GetPropertyRaw(DevicePropertyName.SubNumber) == sSubNo);
			if (oResult == DialogResult.OK)
			{
				var oPanel = SelectedTreeNode.SelfOrFirstParent(DeviceNodeName.Network);
				if (oPanel != null)
				{
					sNet = oPanel.GetPropertyRaw(DevicePropertyName.NetGroup);
					sPanel = oPanel.GetPropertyRaw(DevicePropertyName.NetNode);
				}
				sSiNumber = SelectedTreeNode.GetPropertyRaw(DevicePropertyName.SiNumber);
				sSubNumber = SelectedTreeNode.GetPropertyRaw(DevicePropertyName.SubNumber);
			}
			return oResult;
		}

		/// <summary>
		/// Shows the dialog with the node at this physical address selected; on OK oNode is the node picked.
		/// </summary>
		public DialogResult GetTreeNode(out IConfigurationNode oNode, string sPhysicalAddress)
		{
			var oResult = ShowPicker(oCandidate => oCandidate.GetPhysicalAddress().ToString() == sPhysicalAddress);
			oNode = oResult == DialogResult.OK ? SelectedTreeNode : null;
			return oResult;
		}

		private DialogResult ShowPicker(Func<IConfigurationNode, bool> oPreselect)
		{
			IConfigurationNode oOwnPanel = m_oCurrentNode?.SelfOrFirstParent(DeviceNodeName.Network);
			var oNetwork = CollectCandidates(null);
			if (m_arrTabTexts != null)
			{
				Fill(m_olstLocal, CollectCandidates(oOwnPanel), oPreselect);
				Fill(m_olstNetwork, oNetwork, oPreselect);
				m_oTabs.SelectedIndex = m_bLocalPanelOnly ? 0 : 1;
			}
			else
			{
				Fill(m_olstLocal, m_bLocalPanelOnly ? CollectCandidates(oOwnPanel) : oNetwork, oPreselect);
			}
			UpdateOK();
			SelectedTreeNode = null;
			var oResult = ShowDialog();
			if (oResult == DialogResult.OK)
			{
				SelectedTreeNode = (ActiveList.SelectedItem as ListItem)?.Node;
				if (SelectedTreeNode == null)
				{
					oResult = DialogResult.Cancel;
				}
			}
			return oResult;
		}

		/// <summary>
		/// The nodes offered below oRoot (null: the whole configuration), in tree order.
		/// </summary>
		private List<IConfigurationNode> CollectCandidates(IConfigurationNode oRoot)
		{
			var oRoots = oRoot != null ? new List<IConfigurationNode> { oRoot } : m_oEnv.m_oSubNodes;
			var oNodes = new List<IConfigurationNode>();
			if (m_bCurrentNodeSelectable && m_oCurrentNode != null)
			{
				oNodes.Add(m_oCurrentNode);
			}
			foreach (var oTop in oRoots)
			{
				if (IsOffered(oTop))
				{
					oNodes.Add(oTop);
				}
				oNodes.AddRange(oTop.Descendants(IsOffered));
			}
			return oNodes;
		}

		private bool IsOffered(IConfigurationNode oNode)
		{
			if (oNode == null || (m_oCurrentNode != null && oNode.Equals(m_oCurrentNode)))
			{
				return false;
			}
			string sSiType = oNode.GetPropertyRaw(DevicePropertyName.SiType);
			string sNodeName = oNode.GetNodeName();
			if (m_oTypes.Count > 0 ? !m_oTypes.Contains(sNodeName) && !m_oTypes.Contains(sSiType) : string.IsNullOrEmpty(sSiType))
			{
				return false;
			}
			if (m_oExcludedSiTypes.Contains(sSiType))
			{
				return false;
			}
			if (SearchReplicatedItemsOnly && sNodeName != ReplicatedSi && sNodeName != ReplicatedCounter)
			{
				return false;
			}
			return Filter == null || Filter(oNode);
		}

		private static void Fill(ListBox oList, List<IConfigurationNode> oNodes, Func<IConfigurationNode, bool> oPreselect)
		{
			oList.Items.Clear();
			foreach (var oNode in oNodes)
			{
				int iIndex = oList.Items.Add(new ListItem(oNode));
				if (oList.SelectedIndex < 0 && oPreselect(oNode))
				{
					oList.SelectedIndex = iIndex;
				}
			}
		}

		private ListBox ActiveList => m_arrTabTexts != null && m_oTabs.SelectedIndex == 1 ? m_olstNetwork : m_olstLocal;

		private void UpdateOK()
		{
			m_ocmdOK.Enabled = ActiveList.SelectedItem != null;
		}

		private void InitializeComponent()
		{
			m_olstLocal = new ListBox { Dock = DockStyle.Fill, IntegralHeight = false };
			m_olstNetwork = new ListBox { Dock = DockStyle.Fill, IntegralHeight = false };
			m_ocmdOK = new Button { Left = 230, Top = 330, Text = "OK", DialogResult = DialogResult.OK };
			m_ocmdCancel = new Button { Left = 310, Top = 330, Text = "Cancel", DialogResult = DialogResult.Cancel };
			foreach (var oList in new[] { m_olstLocal, m_olstNetwork })
			{
				oList.SelectedIndexChanged += (oSender, oArgs) => UpdateOK();
				oList.DoubleClick += (oSender, oArgs) =>
				{
					if (m_ocmdOK.Enabled)
					{
						DialogResult = DialogResult.OK;
					}
				};
			}

			var oListArea = new Panel { Left = 10, Top = 10, Width = 375, Height = 310 };
			if (m_arrTabTexts != null)
			{
				m_oTabs = new TabControl { Dock = DockStyle.Fill };
				var oLocalPage = new TabPage(m_arrTabTexts[0]);
				var oNetworkPage = new TabPage(m_arrTabTexts[1]);
				oLocalPage.Controls.Add(m_olstLocal);
				oNetworkPage.Controls.Add(m_olstNetwork);
				m_oTabs.TabPages.AddRange(new[] { oLocalPage, oNetworkPage });
				m_oTabs.SelectedIndexChanged += (oSender, oArgs) => UpdateOK();
				oListArea.Controls.Add(m_oTabs);
			}
			else
			{
				oListArea.Controls.Add(m_olstLocal);
			}

			Text = m_oEnv?.m_sGeneralCaption ?? string.Empty;
			ClientSize = new System.Drawing.Size(395, 365);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			StartPosition = FormStartPosition.CenterParent;
			MinimizeBox = false;
			MaximizeBox = false;
			ShowInTaskbar = false;
			AcceptButton = m_ocmdOK;
			CancelButton = m_ocmdCancel;
			Controls.AddRange(new Control[] { oListArea, m_ocmdOK, m_ocmdCancel });
		}

		/// <summary>
		/// A node in the list, shown by its display name.
		/// </summary>
		private class ListItem
		{
			public ListItem(IConfigurationNode oNode)
			{
				Node = oNode;
			}

			public IConfigurationNode Node { get; }

			public override string ToString()
			{
				return Node.ToString();
			}
		}
	}
}
