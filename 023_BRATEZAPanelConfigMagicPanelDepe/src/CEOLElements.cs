using BRATEZA.PanelConfig.Common;

namespace BRATEZA.PanelConfig.MagicPanelDependency
{
	/// <summary>
	/// The end-of-line elements of LSN lines.
	/// </summary>
	public class CEOLElements
	{
		private readonly IEnvironment m_oEnv;

		public CEOLElements(IEnvironment oEnv)
		{
			m_oEnv = oEnv;
		}
	}
}
