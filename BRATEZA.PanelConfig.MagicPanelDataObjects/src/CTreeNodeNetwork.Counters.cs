using System.Collections;

namespace BRATEZA.PanelConfig.MagicPanelDataObjects
{
	public partial class CTreeNodeNetwork
	{
		/// <summary>
		/// The counters this network exports, by counter name (the cluster rule pairs them with the
		/// imports of the other networks); dumping the configuration clears and drops them.
		/// </summary>
		public SortedList ExportedCountersMapping { get; set; }

		/// <summary>
		/// The counters this network imports, by the name of the exported counter.
		/// </summary>
		public SortedList ImportedCountersMapping { get; set; }

		/// <summary>
		/// Drops the exports of the counter (its exported counter, or the counter itself) from the
		/// exported counters of the network.
		/// </summary>
		public void RemoveExportedCounter(CExportableSi oCounter)
		{
			for (var i = (ExportedCountersMapping?.Count ?? 0) - 1; i >= 0; i--)
			{
				var oExported = ExportedCountersMapping.GetByIndex(i) as CExportableSi;
				if (oExported == oCounter || oExported?.LinkedNode == oCounter)
				{
					ExportedCountersMapping.RemoveAt(i);
				}
			}
		}
	}
}
