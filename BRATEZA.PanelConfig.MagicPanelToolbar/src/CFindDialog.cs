/*
 * Finds configuration nodes whose property values contain the Find text, ignoring case, and can
 * replace that text. GetMatches walks every root and its sub-nodes in tree order and collects each
 * matching node and property pair. FindNext moves through that list from the last match kept in
 * m_oFoundNode and m_sFoundProperty, and selects the node in the tree. ReplaceFound changes only
 * that kept property. Replace all sets the same two fields for each match in turn.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using BRATEZA.PanelConfig.Common;

namespace BRATEZA.PanelConfig.MagicPanelToolbar
{
	/// <summary>
	/// Find and replace over the configuration tree: finds the nodes whose property values hold a
	/// text (case is ignored), selects them in the tree one after the other and replaces the text
	/// in the found property values.
	/// </summary>
	public class CFindDialog : CGeneralForm
	{
		private Label m_olblFind;
		private Label m_olblReplace;
		private Label m_olblStatus;
		private TextBox m_otxtFind;
		private TextBox m_otxtReplace;
		private Button m_obtnFindNext;
		private Button m_obtnReplace;
		private Button m_obtnReplaceAll;
		private Button m_obtnClose;

		// The node and property found last; the next search starts after it.
		private IConfigurationNode m_oFoundNode;
		private string m_sFoundProperty;

		public CFindDialog(IEnvironment oEnv)
			: base(oEnv)
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			m_olblFind = new Label { Text = "Find what:", Location = new Point(12, 15), AutoSize = true };
			m_otxtFind = new TextBox { Name = "m_otxtFind", Location = new Point(100, 12), Width = 200 };
			m_olblReplace = new Label { Text = "Replace with:", Location = new Point(12, 45), AutoSize = true };
			m_otxtReplace = new TextBox { Name = "m_otxtReplace", Location = new Point(100, 42), Width = 200 };
			m_obtnFindNext = new Button { Name = "m_obtnFindNext", Text = "Find next", Location = new Point(315, 10), Width = 90 };
			m_obtnReplace = new Button { Name = "m_obtnReplace", Text = "Replace", Location = new Point(315, 40), Width = 90 };
			m_obtnReplaceAll = new Button { Name = "m_obtnReplaceAll", Text = "Replace all", Location = new Point(315, 70), Width = 90 };
			m_obtnClose = new Button { Name = "m_obtnClose", Text = "Close", Location = new Point(315, 100), Width = 90, DialogResult = DialogResult.Cancel };
			m_olblStatus = new Label { Name = "m_olblStatus", Location = new Point(12, 105), Size = new Size(290, 20) };

			m_obtnFindNext.Click += m_obtnFindNext_Click;
			m_obtnReplace.Click += m_obtnReplace_Click;
			m_obtnReplaceAll.Click += m_obtnReplaceAll_Click;

			Controls.AddRange(new Control[] { m_olblFind, m_otxtFind, m_olblReplace, m_otxtReplace, m_obtnFindNext, m_obtnReplace, m_obtnReplaceAll, m_obtnClose, m_olblStatus });
			AcceptButton = m_obtnFindNext;
			CancelButton = m_obtnClose;
			ClientSize = new Size(420, 135);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			Name = "CFindDialog";
			Text = "Find and replace";
		}

		/// <summary>
		/// Every node and property of the configuration whose value holds the text, in tree order.
		/// </summary>
		private List<KeyValuePair<IConfigurationNode, string>> GetMatches(string sText)
		{
			var oMatches = new List<KeyValuePair<IConfigurationNode, string>>();
			// An empty Find text gives no matches, so nothing is selected or replaced.
			if (sText.Length > 0)
			{
				foreach (var oRoot in m_oEnv.m_oSubNodes)
				{
					AddMatches(oMatches, oRoot, sText);
				}
			}
			return oMatches;
		}

		private static void AddMatches(List<KeyValuePair<IConfigurationNode, string>> oMatches, IConfigurationNode oNode, string sText)
		{
			foreach (var sProperty in oNode.GetPropertyNames())
			{
				var sValue = oNode.GetPropertyValue(sProperty);
				// Null values and values equal to "NOT_FOUND" are skipped.
				if (sValue != null && sValue != "NOT_FOUND" && sValue.IndexOf(sText, StringComparison.OrdinalIgnoreCase) >= 0)
				{
					oMatches.Add(new KeyValuePair<IConfigurationNode, string>(oNode, sProperty));
				}
			}
			foreach (var oSubNode in oNode.m_oSubNodes)
			{
				AddMatches(oMatches, oSubNode, sText);
			}
		}

		/// <summary>
		/// Selects the next node holding the text after the one found last (from the start again
		/// after the last); false when no node holds it.
		/// </summary>
		private bool FindNext()
		{
			var oMatches = GetMatches(m_otxtFind.Text);
			if (oMatches.Count == 0)
			{
				m_oFoundNode = null;
				m_sFoundProperty = null;
				m_olblStatus.Text = "\"" + m_otxtFind.Text + "\" was not found.";
				return false;
			}
			// iLast is -1 when the last match is gone or nothing was found yet, so the search
			// starts again at index 0.
			var iLast = oMatches.FindIndex(oMatch => oMatch.Key == m_oFoundNode && oMatch.Value == m_sFoundProperty);
			// The modulo wraps around: with 3 matches and the last one at index 2, (2 + 1) % 3 = 0
			// selects the first match again.
			var oNext = oMatches[(iLast + 1) % oMatches.Count];
			m_oFoundNode = oNext.Key;
			m_sFoundProperty = oNext.Value;
			m_olblStatus.Text = m_oFoundNode.m_sDisplayName;
			SelectInTree(m_oFoundNode);
			return true;
		}

		private void SelectInTree(IConfigurationNode oNode)
		{
			m_oEnv.m_oCurrentTreeNode = oNode;
			// The tree view selection changes only when a TreeView is registered under
			// TreeViewKey.
			if (m_oEnv.GetObject(CEnvironmentClassKeys.TreeViewKey) is TreeView oTree)
			{
				var oTreeNode = FindTreeNode(oTree.Nodes, oNode);
				if (oTreeNode != null)
				{
					oTree.SelectedNode = oTreeNode;
				}
			}
		}

		private static TreeNode FindTreeNode(TreeNodeCollection oNodes, IConfigurationNode oNode)
		{
			foreach (TreeNode oTreeNode in oNodes)
			{
				// Tree nodes are matched to configuration nodes by reference through Tag.
				if (oTreeNode.Tag == oNode)
				{
					return oTreeNode;
				}
				var oFound = FindTreeNode(oTreeNode.Nodes, oNode);
				if (oFound != null)
				{
					return oFound;
				}
			}
			return null;
		}

		/// <summary>
		/// Replaces the text in the property found last, if it still holds it.
		/// </summary>
		private bool ReplaceFound()
		{
			var sValue = m_oFoundNode?.GetPropertyValue(m_sFoundProperty);
			if (sValue == null || m_otxtFind.Text.Length == 0 || sValue.IndexOf(m_otxtFind.Text, StringComparison.OrdinalIgnoreCase) < 0)
			{
				return false;
			}
			// Regex.Escape makes the Find text literal, and doubling "$" keeps the replacement
			// literal. Every occurrence in the value is replaced, ignoring case: finding "ab" in
			// "xAbyab" and replacing it with "z" gives "xzyz".
			var sNewValue = Regex.Replace(sValue, Regex.Escape(m_otxtFind.Text), m_otxtReplace.Text.Replace("$", "$$"), RegexOptions.IgnoreCase);
			m_oFoundNode.SetPropertyValue(m_sFoundProperty, sNewValue);
			m_oEnv.m_bConfigFileChanged = true;
			return true;
		}

		private void m_obtnFindNext_Click(object sender, EventArgs e)
		{
			FindNext();
		}

		private void m_obtnReplace_Click(object sender, EventArgs e)
		{
			ReplaceFound();
			// After a replace, the search moves on to the next remaining match.
			FindNext();
		}

		private void m_obtnReplaceAll_Click(object sender, EventArgs e)
		{
			var iCount = 0;
			// The match list is built once, before any value changes. ReplaceFound checks each
			// property again, so only real replacements are counted.
			foreach (var oMatch in GetMatches(m_otxtFind.Text))
			{
				m_oFoundNode = oMatch.Key;
				m_sFoundProperty = oMatch.Value;
				if (ReplaceFound())
				{
					iCount++;
				}
			}
			// Clearing the last match makes the next Find next start at the first match.
			m_oFoundNode = null;
			m_sFoundProperty = null;
			m_olblStatus.Text = iCount + " replaced.";
		}
	}
}
