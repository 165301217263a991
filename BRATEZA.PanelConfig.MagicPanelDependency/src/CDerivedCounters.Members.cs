using System.Collections;
using System.Collections.Generic;
using BRATEZA.PanelConfig.Common;

namespace BRATEZA.PanelConfig.MagicPanelDependency
{
	/// <summary>
	/// The counters a derived (sum) counter is made of are listed in its multi-valued property
	/// (resource 67803) by their SI numbers; these turn a counter into that entry and the entries
	/// back into the counters of the sum counter's counter admin.
	/// </summary>
	public partial class CDerivedCounters
	{
		/// <summary>
		/// The entry of a counter in a sum counter's list: its SI number.
		/// </summary>
		public string ConvertToNodeID(IConfigurationNode oCounter)
		{
			return oCounter.GetPropertyValue(CCommonlyUsedResources.GetInstance(m_oEnv).SiNumber);
		}

		/// <summary>
		/// Replaces the entries of the list by the counters (at the sum counter's level) they name;
		/// entries that name no counter are dropped.
		/// </summary>
		public void ConvertToNodeReferences(IConfigurationNode oSumCounter, ArrayList arrEntries)
		{
			var oCounters = new List<IConfigurationNode>();
			if (oSumCounter.m_oParent != null)
			{
				CBasicHelperClass.GetAllOfSpecificType(oCounters, oSumCounter.m_oParent, "COUNTERS", false, true);
			}

			var arrNodes = new ArrayList();
			foreach (object oEntry in arrEntries)
			{
				IConfigurationNode oCounter = oCounters.Find(oNode => oEntry != null && ConvertToNodeID(oNode) == oEntry.ToString().Trim());
				if (oCounter != null)
				{
					arrNodes.Add(oCounter);
				}
			}

			arrEntries.Clear();
			arrEntries.AddRange(arrNodes);
		}
	}
}
