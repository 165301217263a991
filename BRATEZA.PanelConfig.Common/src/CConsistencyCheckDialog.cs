using System.Collections;
using System.Windows.Forms;
using BRATEZA.PanelConfig.Common.Extension;

namespace BRATEZA.PanelConfig.Common
{
	/// <summary>
	/// The findings of the consistency check (CDependencyManager.PerformConsistencyCheck): a row per
	/// finding with its node, kind and message. OK goes on (a save that waits for the check goes
	/// ahead), Cancel stops it. Its result is kept
	/// in the environment under ResultKey, where the tree controller reads it.
	/// </summary>
	public class CConsistencyCheckDialog : CGeneralForm
	{
		/// <summary>
		/// The environment key of the dialog's result (the name the panel rules use for it).
		/// </summary>
		public const string ResultKey = "ConsistencyCheckDialogResult";

		private readonly ListView m_olstResults = new ListView { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true };

		public CConsistencyCheckDialog(IEnvironment oEnv, ArrayList oResults) : base(oEnv)
		{
			Text = oEnv.m_sGeneralCaption;
			Width = 720;
			Height = 420;
			StartPosition = FormStartPosition.CenterParent;
			m_olstResults.Columns.Add(string.Empty, 220);
			m_olstResults.Columns.Add(string.Empty, 100);
			m_olstResults.Columns.Add(string.Empty, 380);
			foreach (CConsistencyCheckResult oResult in oResults)
			{
				foreach (CConsistencyCheckResult.CError oError in oResult.Errors)
				{
					m_olstResults.Items.Add(new ListViewItem(new[] { oError.Node?.m_sDisplayName ?? string.Empty, oError.Result.ToString(), oError.Message ?? string.Empty }) { Tag = oError });
				}
			}
			Controls.Add(m_olstResults);
			this.AddOkCancelButtons();
		}

		public ListView Results => m_olstResults;
	}
}
