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
			DateStart = DateTime.Today;
			DateEnd = DateTime.Now;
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
