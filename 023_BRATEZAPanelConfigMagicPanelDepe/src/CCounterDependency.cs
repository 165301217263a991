using System.Collections;
using System.Collections.Generic;
using System.Linq;
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.MagicPanelConstants;

namespace BRATEZA.PanelConfig.MagicPanelDependency
{
	/// <summary>
	/// The rules of the counters (COUNTER, ADMINSTATE_COUNTER).
	/// </summary>
	public class CCounterDependency : CNodeDependency
	{
		/// <summary>
		/// The SI numbers (names) of the system counters every panel has (CSystemCounterSiNumbers).
		/// </summary>
		public List<string> SystemCounterSiNumber { get; } = new List<string>
		{
			CSystemCounterSiNumbers.FIRE_LOCAL, CSystemCounterSiNumbers.FIRE_SCOPE,
			CSystemCounterSiNumbers.ALARM_LOCAL, CSystemCounterSiNumbers.ALARM_SCOPE,
			CSystemCounterSiNumbers.TROUBLE_LOCAL, CSystemCounterSiNumbers.TROUBLE_SCOPE,
			CSystemCounterSiNumbers.ALL_TROUBLE_LOCAL, CSystemCounterSiNumbers.ALL_TROUBLE_SCOPE,
			CSystemCounterSiNumbers.SMOKE_LOCAL, CSystemCounterSiNumbers.SMOKE_SCOPE,
			CSystemCounterSiNumbers.HEAT_LOCAL, CSystemCounterSiNumbers.HEAT_SCOPE,
			CSystemCounterSiNumbers.SUPERVISORY_LOCAL, CSystemCounterSiNumbers.SUPERVISORY_SCOPE,
			CSystemCounterSiNumbers.OPERATOR9_SCOPE,
		};

		/// <summary>
		/// The system counters of panels below 2.7, which count only their own panel (the _LOCAL ones).
		/// </summary>
		public List<string> LocalSystemCounterSiNumber => SystemCounterSiNumber.Where(s => s.EndsWith("_LOCAL")).ToList();

		public CCounterDependency(IEnvironment Env) : base(Env)
		{
		}

		/// <summary>
		/// The system counter nodes CCounterAdminDependency.AddSystemCounters hung below the counter
		/// administration (named by property 20005).
		/// </summary>
		public ArrayList GetSystemCounters(IConfigurationNode oCounterAdmin)
		{
			ArrayList oSystemNodes = new ArrayList();
			foreach (IConfigurationNode oNode in oCounterAdmin.m_oNonVisibleSubNodes)
			{
				if (SystemCounterSiNumber.Contains(oNode.GetPropertyValue(m_oEnv.GetResource(20005))))
				{
					oSystemNodes.Add(oNode);
				}
			}
			return oSystemNodes;
		}
	}
}
