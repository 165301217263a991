using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace BRATEZA.PanelConfig.Common
{
	/// <summary>
	/// The edits of a table of nodes (the multiple configuration of groups, used by
	/// CMultipleConfiguration_Groups): each node is added with its cells by property name
	/// (AddCTreeNode); an edited row is compared with its node (ProcessCurrentNode); OK checks the
	/// values (the SI numbers of the nodes stay unique; errors go to the combined error dialog),
	/// writes them to the nodes (OkProcessing), and after the display names (UpdateDisplayNames) the
	/// update rules of the changed nodes run (UpdateProperties); Cancel puts the values written
	/// back (CancelProcessing).
	/// </summary>
	public class CExtendedGUIPropertyStoreForGroups
	{
		private readonly IEnvironment m_oEnv;
		private readonly CExtendedHelperClass m_oHelper;
		private readonly Dictionary<IConfigurationNode, SortedList> m_oCells = new Dictionary<IConfigurationNode, SortedList>();
		private readonly HashSet<IConfigurationNode> m_oEdited = new HashSet<IConfigurationNode>();
		private readonly Dictionary<IConfigurationNode, ArrayList> m_oOldProperties = new Dictionary<IConfigurationNode, ArrayList>();

		public CExtendedGUIPropertyStoreForGroups(IEnvironment oEnv, CExtendedHelperClass oHelper)
		{
			m_oEnv = oEnv;
			m_oHelper = oHelper;
		}

		/// <summary>
		/// A written value changes what the tree shows of the node.
		/// </summary>
		public bool UpdateDisplayName { get; private set; }

		public bool AtleastOnePropertyUpdated => m_oEdited.Count > 0;

		/// <summary>
		/// The node of a row, with its cells by property name (oControls: all cells of the table).
		/// </summary>
		public void AddCTreeNode(string sKey, IConfigurationNode oNode, SortedList oPropertyCells, SortedList oControls)
		{
			if (oNode != null)
			{
				m_oCells[oNode] = new SortedList(oPropertyCells);
			}
		}

		/// <summary>
		/// The row of the node was edited: it counts as changed while a cell differs from its node.
		/// </summary>
		public void ProcessCurrentNode(IConfigurationNode oNode, bool bEdited)
		{
			if (oNode == null || !m_oCells.TryGetValue(oNode, out var oCells))
			{
				return;
			}
			if (bEdited && Differences(oNode, oCells).Any())
			{
				m_oEdited.Add(oNode);
			}
			else
			{
				m_oEdited.Remove(oNode);
			}
		}

		/// <summary>
		/// Checks the edited values (an SI number no other row of the table holds) and, when they
		/// pass, writes them to their nodes.
		/// </summary>
		public void OkProcessing(CCombinedErrorDialog oErrors, bool bWrite)
		{
			var sSiNumber = m_oEnv.GetResource(20005);
			foreach (var oGroup in m_oCells.Where(oPair => oPair.Value.ContainsKey(sSiNumber))
				.GroupBy(oPair => CellText(oPair.Value[sSiNumber])).Where(oGroup => oGroup.Count() > 1 && oGroup.Key != "0"))
			{
				oErrors.AddError(sSiNumber + " " + oGroup.Key + ": " + string.Join(", ", oGroup.Select(oPair => oPair.Key.m_sDisplayName)));
			}
			if (oErrors.ErrorsDefined() || !bWrite)
			{
				return;
			}
			foreach (var oNode in m_oEdited)
			{
				m_oOldProperties[oNode] = (ArrayList)oNode.GetProperties().Clone();
				foreach (var oDifference in Differences(oNode, m_oCells[oNode]).ToList())
				{
					oNode.SetPropertyValue(oDifference.Key, oDifference.Value);
					UpdateDisplayName = true;
				}
			}
		}

		public void UpdateDisplayNames()
		{
			foreach (var oNode in m_oEdited)
			{
				m_oEnv.DependencyManager?.UpdateDisplayNameOfNode(oNode, oNode.LinkedTreeNode);
			}
		}

		/// <summary>
		/// Runs the update rules of the changed nodes (with their values before the edit).
		/// </summary>
		public void UpdateProperties()
		{
			foreach (var oNode in m_oEdited)
			{
				m_oEnv.DependencyManager?.OnUpdateOfProperties(oNode, oNode.LinkedTreeNode, m_oOldProperties.TryGetValue(oNode, out var oOld) ? oOld : new ArrayList());
			}
			m_oOldProperties.Clear();
		}

		/// <summary>
		/// Puts the values written by OkProcessing back (bRestore) and forgets the edits.
		/// </summary>
		public void CancelProcessing(bool bRestore)
		{
			if (bRestore)
			{
				foreach (var oPair in m_oOldProperties)
				{
					var oNames = oPair.Key.GetPropertyNames();
					for (var i = 0; i < oNames.Count && i < oPair.Value.Count; i++)
					{
						oPair.Key.SetPropertyValue(oNames[i], oPair.Value[i]?.ToString());
					}
				}
			}
			m_oOldProperties.Clear();
			m_oEdited.Clear();
		}

		private static IEnumerable<KeyValuePair<string, string>> Differences(IConfigurationNode oNode, SortedList oCells)
		{
			foreach (DictionaryEntry oEntry in oCells)
			{
				var sValue = CellText(oEntry.Value);
				if (sValue != oNode.GetPropertyValue((string)oEntry.Key))
				{
					yield return new KeyValuePair<string, string>((string)oEntry.Key, sValue);
				}
			}
		}

		private static string CellText(object oCell)
		{
			var oValue = oCell is DataGridViewCell oGridCell ? oGridCell.Value : oCell;
			return oValue?.ToString() ?? string.Empty;
		}
	}

	/// <summary>
	/// The errors found when a table of edits is confirmed, listed together (for
	/// CMultipleConfiguration_Groups).
	/// </summary>
	public class CCombinedErrorDialog : CGeneralForm
	{
		private readonly ListBox m_olstErrors = new ListBox { Dock = DockStyle.Fill };

		public CCombinedErrorDialog(IEnvironment oEnv) : base(oEnv)
		{
			Text = oEnv.m_sGeneralCaption;
			Width = 480;
			Height = 300;
			StartPosition = FormStartPosition.CenterParent;
			var oOk = new Button { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
			Controls.Add(m_olstErrors);
			Controls.Add(oOk);
			AcceptButton = oOk;
		}

		public void AddError(string sError)
		{
			m_olstErrors.Items.Add(sError);
		}

		public bool ErrorsDefined()
		{
			return m_olstErrors.Items.Count > 0;
		}

		public IEnumerable<string> Errors => m_olstErrors.Items.Cast<string>();
	}
}
