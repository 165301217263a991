using System;
using System.Collections;

namespace BRATEZA.DataStorage
{
	/// <summary>
	/// The conditions of the history/activity filter dialog.
	/// </summary>
	public class CFilterData
	{
		public DateTime DateStart { get; set; }
		public DateTime DateEnd { get; set; }
		public string PanelGUID { get; set; }
		public string PanelName { get; set; }
		public string PanelType { get; set; }
		public string AcctNo { get; set; }
		public string AreaNo { get; set; }
		public string Details { get; set; }
		public ArrayList EventGroups { get; set; }

		public CFilterData()
		{
			// Every date the filter dialog's pickers take (from the designer's start): no row is left out.
			DateStart = new DateTime(1900, 1, 1);
			DateEnd = new DateTime(9998, 12, 31);
			PanelGUID = "";
			PanelName = "";
			PanelType = "";
			AcctNo = "";
			AreaNo = "";
			Details = "";
			EventGroups = new ArrayList();
		}
	}
}
