/*
 * Eight-relay LSNI variant that reuses the single-relay dependency's addition handling unchanged.
 */
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.MagicPanelDataObjects;

namespace BRATEZA.PanelConfig.MagicPanelDependency
{
	public class CLsniRelay8Dependency : CLsnIRelay1Dependency
	{
		public CLsniRelay8Dependency(IEnvironment oEnv) : base(oEnv)
		{
		}
	}
}
