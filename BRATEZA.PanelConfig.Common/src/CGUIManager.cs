using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Resources;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace BRATEZA.PanelConfig.Common
{
	/// <summary>
	/// Makes and shows the dialog of a configuration node: the panel family chooses the dialog
	/// class by the node (CreateDialogObject); the generic node dialog stands for the others.
	/// </summary>
	public class CGUIManager
	{
		protected IEnvironment m_oEnv;

		/// <summary>
		/// The dialog CreateDialogObject chose for the node.
		/// </summary>
		protected CNodeDialog m_NodeDialog;

		public CGUIManager(IEnvironment Env)
		{
			m_oEnv = Env;
		}

		public CDependencyManager DependencyManager => m_oEnv.DependencyManager;

		/// <summary>
		/// Chooses the dialog class for the node (sets m_NodeDialog); none here.
		/// </summary>
		protected virtual void CreateDialogObject(IConfigurationNode oNodeForDlgDependency)
		{
		}

		/// <summary>
		/// Shows the dialog of the node with the layout file (the advanced layout with
		/// bIsAdvancedDialog) and returns how the user closed it.
		/// </summary>
		public DialogResult ShowDialog(IConfigurationNode oNode, string sDialogFile, bool bIsAdvancedDialog, IWin32Window oOwner)
		{
			m_NodeDialog = null;
			CreateDialogObject(oNode);
			using (var oDialog = m_NodeDialog ?? new CNodeDialog(m_oEnv))
			{
				m_NodeDialog = null;
				return oDialog.ShowDialogFor(oNode, sDialogFile, bIsAdvancedDialog, oOwner);
			}
		}

		/// <summary>
		/// Adds to oMapping (property name -> display name) the properties of a dialog layout file
		/// of the resource folder. Its controls are named m_o&lt;kind&gt;_&lt;name&gt;: each control
		/// other than a label, group box or button edits the property &lt;name&gt;, where "rrNNNNN"
		/// stands for the text NNNNN. The display name is the text of the label or group box of
		/// the same name ("%rrNNNNN" or "rrNNNNN" for the text NNNNN), else the property name.
		/// </summary>
		public void FormDisplayNamePropertyNameMapping(SortedList oMapping, string sResxFileName)
		{
			var oTexts = new Dictionary<string, string>();
			var oNames = new List<string>();
			using (var oReader = new ResXResourceReader(Path.Combine(m_oEnv.m_sResourceManagerPath ?? string.Empty, sResxFileName)))
			{
				foreach (DictionaryEntry oEntry in oReader)
				{
					Match oMatch = Regex.Match((string)oEntry.Key, @"^m_o(?<kind>[a-z]+)_(?<name>[^.]+)\.(?<member>.+)$");
					if (!oMatch.Success)
					{
						continue;
					}
					string sKind = oMatch.Groups["kind"].Value, sName = oMatch.Groups["name"].Value;
					if (sKind == "lbl" || sKind == "grp")
					{
						if (oMatch.Groups["member"].Value == "Text")
						{
							oTexts[sName] = ResolveText(oEntry.Value as string);
						}
					}
					else if (sKind != "btn" && !oNames.Contains(sName))
					{
						oNames.Add(sName);
					}
				}
			}
			foreach (string sName in oNames)
			{
				string sProperty = ResolveText(sName);
				oMapping[sProperty] = oTexts.TryGetValue(sName, out string sText) && sText.Length > 0 ? sText : sProperty;
			}
		}

		private string ResolveText(string sText)
		{
			Match oMatch = Regex.Match(sText ?? string.Empty, @"^%?rr(?<id>\d+)$");
			return oMatch.Success ? m_oEnv.GetResource(int.Parse(oMatch.Groups["id"].Value)) : sText ?? string.Empty;
		}
	}
}
