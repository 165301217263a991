using BRATEZA.PanelConfig.Common;
using Ixdalin.ST.RPS.CrossCutting.l10n;

namespace BRATEZA.PanelConfig.MagicPanelDependency
{
	/// <summary>
	/// The rules of the conditions of the rules (CONDITIONS): the condition dialog (024) refreshes
	/// the display name of a condition through it.
	/// </summary>
	public class CAllConditionsDependency : CNodeDependency
	{
		private readonly ITranslation _translation;

		public CAllConditionsDependency(IEnvironment Env, ITranslation translation) : base(Env)
		{
			_translation = translation;
		}
	}
}
