using System.Collections;
using System.Collections.Generic;
using System.Linq;
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.MagicPanelConstants;
using BRATEZA.PanelConfig.Common.Domain.Data;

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
		/// The label of a system counter: the display text of its SI number (name).
		/// </summary>
		public string GetLabel(string sSiNumber)
		{
			return m_oEnumList?.GetDisplayValue(sSiNumber) ?? sSiNumber;
		}

		/// <summary>
		/// Whether a sum counter (DEVCOUNTER) counts a remote element: one of its members (resource
		/// 67803, SI numbers of the counters in oCounters) is a remote counter, a counter marked
		/// remote, or a sum counter that itself counts one.
		/// </summary>
		public bool HasRemoteElement(IConfigurationNode oSumCounter, SortedList oCounters)
		{
			return HasRemoteElement(oSumCounter, oCounters, new HashSet<IConfigurationNode>());
		}

		private bool HasRemoteElement(IConfigurationNode oSumCounter, SortedList oCounters, HashSet<IConfigurationNode> oVisited)
		{
			if (!oVisited.Add(oSumCounter))
			{
				return false;
			}
			ArrayList oMembers = new ArrayList();
			oSumCounter.GetMultiplePropertyValues(m_oEnv.GetResource(67803), oMembers);
			foreach (object oMember in oMembers)
			{
				if (!(oCounters[oMember?.ToString() ?? string.Empty] is IConfigurationNode oCounter))
				{
					continue;
				}
				if (oCounter.GetNodeName() == "REMOTE_COUNTER"
					|| m_oHelperClass.GetSaveValue(DevicePropertyName.IsRemote, oCounter) == "ST_YES"
					|| (oCounter.GetNodeName() == "DEVCOUNTER" && HasRemoteElement(oCounter, oCounters, oVisited)))
				{
					return true;
				}
			}
			return false;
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
