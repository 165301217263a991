using BRATEZA.PanelConfig.Common;

namespace BRATEZA.PanelConfig.MagicPanelDependency
{
	/// <summary>
	/// Counts the points (field devices) of the panels against the limits of a panel and of the network.
	/// </summary>
	public class CSensorCounter
	{
		private static CSensorCounter m_oInstance;
		private readonly IEnvironment m_oEnv;

		private CSensorCounter(IEnvironment oEnv)
		{
			m_oEnv = oEnv;
		}

		public static CSensorCounter Init(IEnvironment oEnv)
		{
			m_oInstance = new CSensorCounter(oEnv);
			return m_oInstance;
		}
	}
}
