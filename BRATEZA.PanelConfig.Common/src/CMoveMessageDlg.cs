using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace BRATEZA.PanelConfig.Common
{
	/// <summary>
	/// Shown before a drag-and-drop move between LSN modules goes on: it lists the moved elements
	/// whose SI number is already used on the target (errors) and those whose SI number would be
	/// set to zero because the target has no NAC group left, and asks whether to move anyway
	/// (Yes) or not (No).
	/// </summary>
	public class CMoveMessageDlg : CGeneralForm
	{
		private readonly List<IConfigurationNode> m_oErrorNodes = new List<IConfigurationNode>();

		private readonly List<IConfigurationNode> m_oZeroNodes = new List<IConfigurationNode>();

		private readonly ListBox m_olstElements;

		public CMoveMessageDlg(IEnvironment oEnv) : base(oEnv)
		{
			Label oText = new Label { Location = new Point(12, 12), Size = new Size(400, 32), Text = "The SI numbers of the elements below overlap on the target or are set to 0. Move them anyway?" };
			m_olstElements = new ListBox { Location = new Point(12, 50), Size = new Size(400, 160) };
			Button oYes = new Button { Location = new Point(256, 220), Size = new Size(75, 23), Text = "Yes", DialogResult = DialogResult.Yes };
			Button oNo = new Button { Location = new Point(337, 220), Size = new Size(75, 23), Text = "No", DialogResult = DialogResult.No };
			Controls.AddRange(new Control[] { oText, m_olstElements, oYes, oNo });
			ClientSize = new Size(424, 255);
			AcceptButton = oYes;
			CancelButton = oNo;
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
		}

		public int ErrorCount => m_oErrorNodes.Count;

		public int ZeroCount => m_oZeroNodes.Count;

		/// <summary>Lists an element whose SI number overlaps on the target.</summary>
		public void AddElement(IConfigurationNode oNode)
		{
			if (oNode != null && !m_oErrorNodes.Contains(oNode))
			{
				m_oErrorNodes.Add(oNode);
			}
		}

		/// <summary>Lists an element whose SI number will be set to zero.</summary>
		public void AddZeroElement(IConfigurationNode oNode)
		{
			if (oNode != null && !m_oZeroNodes.Contains(oNode))
			{
				m_oZeroNodes.Add(oNode);
			}
		}

		public void RemoveElement(IConfigurationNode oNode) => m_oErrorNodes.Remove(oNode);

		public IConfigurationNode GetErrorNode(int iIndex) => m_oErrorNodes[iIndex];

		public void Clear()
		{
			m_oErrorNodes.Clear();
			m_oZeroNodes.Clear();
			m_olstElements.Items.Clear();
		}

		protected override void OnLoad(System.EventArgs e)
		{
			base.OnLoad(e);
			m_olstElements.Items.Clear();
			foreach (IConfigurationNode oNode in m_oErrorNodes)
			{
				m_olstElements.Items.Add(oNode.ToString());
			}
			foreach (IConfigurationNode oNode in m_oZeroNodes)
			{
				m_olstElements.Items.Add(oNode.ToString() + "  (SI 0)");
			}
		}
	}
}
