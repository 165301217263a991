using BRATEZA.PanelConfig.Common;

namespace BRATEZA.PanelConfig.MagicPanelDependency
{
	/// <summary>
	/// The mapping of voice sounders.
	/// </summary>
	public class CVoiceSounderMappingRelated
	{
		private readonly IEnvironment m_oEnv;

		public CVoiceSounderMappingRelated(IEnvironment oEnv)
		{
			m_oEnv = oEnv;
		}
	}
}
