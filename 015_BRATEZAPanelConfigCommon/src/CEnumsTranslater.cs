namespace BRATEZA.PanelConfig.Common
{
	/// <summary>
	/// Translates stored enumeration values of node properties to their display texts (and back)
	/// through the resources of the environment.
	/// </summary>
	public class CEnumsTranslater
	{
		protected readonly IEnvironment m_oEnv;

		public CEnumsTranslater(IEnvironment oEnv)
		{
			m_oEnv = oEnv;
		}
	}
}
