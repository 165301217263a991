/*
 * Out8In2 variant that inherits all of CLsniOut2Dependency's behaviour without overriding
 * anything.
 */
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.MagicPanelDataObjects;

namespace BRATEZA.PanelConfig.MagicPanelDependency
{
	public class CLsni_Out8In2Dependency : CLsniOut2Dependency
	{
		public CLsni_Out8In2Dependency(IEnvironment oEnv) : base(oEnv)
		{
		}
	}
}
