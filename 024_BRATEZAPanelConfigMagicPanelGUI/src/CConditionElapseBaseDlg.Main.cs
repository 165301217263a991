using BRATEZA.PanelConfig.Common;

namespace BRATEZA.PanelConfig.MagicPanelGUI
{
	/// <summary>
	/// The condition dialog of the rules (condition state, counter, user, remote and elapse conditions),
	/// laid out from the Condition_Elapse layout. The main piece of the partial class, which is not in the
	/// codebase: written from the other pieces.
	/// </summary>
	public partial class CConditionElapseBaseDlg : CDefaultDialog
	{
		public CConditionElapseBaseDlg(IEnvironment oEnv) : base(oEnv)
		{
		}
	}
}
