using BRATEZA.PanelConfig.Common;

namespace BRATEZA.PanelConfig.MagicPanelGUI
{
	/// <summary>
	/// The node dialog of the MagicPanel family (its code is not in the codebase; the GUI manager
	/// shows it for every node without a dialog of its own): the node dialog of the common library.
	/// </summary>
	public class CDefaultDialog : CNodeDialog
	{
		public CDefaultDialog(IEnvironment oEnv) : base(oEnv)
		{
		}
	}
}
