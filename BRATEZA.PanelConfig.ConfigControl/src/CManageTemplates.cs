using System.Collections;
using System.Linq;
using System.Windows.Forms;
using BRATEZA.PanelConfig.Common;
using BRATEZA.UTIL;

namespace BRATEZA.PanelConfig.ConfigControl
{
	/// <summary>
	/// Manages the configuration templates (for the tree controller's "add
	/// from template" command and the copy of a rule): the
	/// templates that apply to the node (MainTreeNode) are listed; Add puts the nodes of the
	/// selected one below the node, Remove deletes the template. Made for a copied rule (oCopy,
	/// oBelow), it offers that rule, which Add puts below oBelow.
	/// </summary>
	public class CManageTemplates : CGeneralForm
	{
		private readonly ListBox m_olstTemplates = new ListBox { Dock = DockStyle.Fill };
		private readonly Button m_obtnAdd = new Button { Text = "Add" };
		private readonly Button m_obtnRemove = new Button { Text = "Remove" };
		private readonly IConfigurationNode m_oCopy;

		public CManageTemplates(IEnvironment oEnv) : base(oEnv)
		{
			Text = "Templates";
			Width = 420;
			Height = 360;
			StartPosition = FormStartPosition.CenterParent;
			var oButtons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 36 };
			var oClose = new Button { Text = "Close", DialogResult = DialogResult.Cancel };
			oButtons.Controls.Add(oClose);
			oButtons.Controls.Add(m_obtnRemove);
			oButtons.Controls.Add(m_obtnAdd);
			Controls.Add(m_olstTemplates);
			Controls.Add(oButtons);
			CancelButton = oClose;
			m_obtnAdd.Click += (oSender, oArgs) => AddSelected();
			m_obtnRemove.Click += (oSender, oArgs) => RemoveSelected();
			Load += (oSender, oArgs) => Fill();
		}

		public CManageTemplates(IEnvironment oEnv, IConfigurationNode oCopy, IConfigurationNode oBelow) : this(oEnv)
		{
			m_oCopy = oCopy;
			MainTreeNode = oBelow;
			m_obtnRemove.Enabled = false;
		}

		/// <summary>
		/// The node the templates are added below.
		/// </summary>
		public IConfigurationNode MainTreeNode { get; set; }

		public ListBox Templates => m_olstTemplates;

		private CXMLReadWrite XmlReadWrite => m_oEnv.GetObject(CEnvironmentClassKeys.XMLReadWrite) as CXMLReadWrite ?? new CXMLReadWrite(m_oEnv);

		private void Fill()
		{
			m_olstTemplates.Items.Clear();
			if (m_oCopy != null)
			{
				m_olstTemplates.Items.Add(m_oCopy.m_sDisplayName);
				return;
			}
			SortedList oAll = null;
			XmlReadWrite.GetAllTemplates(ref oAll);
			foreach (CConfigTemplateInfo oInfo in oAll.Values)
			{
				if (oInfo.ApplicableFor != Common.ConfigurationTemplates.ApplicableFor.SPECIFIC_NODE || MainTreeNode == null || oInfo.NodeNameOrNodeType == MainTreeNode.GetNodeName())
				{
					m_olstTemplates.Items.Add(oInfo);
				}
			}
		}

		/// <summary>
		/// Puts the nodes of the selected template (or the copied rule) below MainTreeNode; those it
		/// can't hold are left out.
		/// </summary>
		public bool AddSelected()
		{
			if (MainTreeNode == null || m_olstTemplates.SelectedIndex < 0)
			{
				return false;
			}
			var oNodes = new ArrayList();
			if (m_oCopy != null)
			{
				oNodes.Add(m_oEnv.NodeCreator.CreateNode(m_oCopy, true, false));
			}
			else if (!XmlReadWrite.ReadTemplate(((CConfigTemplateInfo)m_olstTemplates.SelectedItem).RelativeFileName, MainTreeNode, oNodes))
			{
				return false;
			}
			var oAddition = m_oEnv.GetObject(CEnvironmentClassKeys.AdditionObject) as CAddition;
			var bAdded = false;
			// The nodes are copies, added as a Ctrl+drag copy adds them: the rules add nothing a copy carries. They
			// come as a set, as a copied branch's sub nodes do (a template's rules bring their own default rule).
			CAddition.RunAsCopy(() =>
			{
				var oFitting = oNodes.Cast<IConfigurationNode>().Where(oNode => MainTreeNode.CanBeSubNode(oNode.m_oDefaultNode)).ToList();
				foreach (var oNode in oAddition?.AddNodesAsSet(MainTreeNode, oFitting, DragDropEffects.Copy) ?? oFitting.Take(0))
				{
					oNode.LoadTreeBranch();
					oAddition.DependencyManager?.GetDependencyObject(oNode).OnCopyOfMainNode(oNode, oNode.LinkedTreeNode);
					bAdded = true;
				}
			});
			if (!bAdded)
			{
				CMessageBox.Show(MainTreeNode.m_sDisplayName, m_oEnv.m_sGeneralCaption);
			}
			m_oEnv.m_bConfigFileChanged |= bAdded;
			return bAdded;
		}

		private void RemoveSelected()
		{
			if (m_olstTemplates.SelectedItem is CConfigTemplateInfo oInfo)
			{
				XmlReadWrite.RemoveTemplate(oInfo.RelativeFileName);
				Fill();
			}
		}
	}
}
