using System.Collections;
using BRATEZA.PanelConfig.Common;

namespace BRATEZA.PanelConfig.MagicPanelToolbar
{
	/// <summary>
	/// The editor's consistency-check command (tool bar and Tools menu): the dependency manager of
	/// the configuration checks it and lists what it finds. True when no error was found.
	/// </summary>
	public class CConsistencyCheck : CToolBarButtonOperation
	{
		public CConsistencyCheck(IEnvironment Env) : base(Env)
		{
		}

		public override bool ProcessButton(string ButtonTag, SortedList DataToBePassed)
		{
			return m_oEnv.DependencyManager == null || m_oEnv.DependencyManager.PerformConsistencyCheck();
		}
	}
}
