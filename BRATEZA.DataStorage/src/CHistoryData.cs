/*
 * Maps one History row onto properties through CRowValue, so a column that is absent or null
 * leaves the property's current value in place. The text fields start empty; EventDate and
 * CreateDate are not set by the constructor, so they stay DateTime.MinValue when their columns are
 * missing.
 */
using System;
using System.Data;
using BRATEZA.RAMVTypeLib;

namespace BRATEZA.DataStorage
{
	/// <summary>
	/// One row of the History table (an event read from a panel).
	/// </summary>
	public class CHistoryData : IData
	{
		public string HistoryID { get; set; }
		public string EventID { get; set; }
		public DateTime EventDate { get; set; }
		public string PanelGUID { get; set; }
		public string AccountNum { get; set; }
		public string AreaNum { get; set; }
		public string Details { get; set; }
		public DateTime CreateDate { get; set; }
		public string EventName { get; set; }
		public string PanelName { get; set; }

		private CHistoryData()
		{
			HistoryID = "";
			EventID = "";
			PanelGUID = "";
			AccountNum = "";
			AreaNum = "";
			Details = "";
			EventName = "";
			PanelName = "";
		}

		public static CHistoryData Create()
		{
			return new CHistoryData();
		}

		public void LoadData(DataRow oDataRow)
		{
			// HistoryID is read from the column GUID, not from a column of the same name.
			HistoryID = CRowValue.Text(oDataRow, "GUID", HistoryID);
			EventID = CRowValue.Text(oDataRow, "EventID", EventID);
			EventDate = CRowValue.Date(oDataRow, "EventDate", EventDate);
			PanelGUID = CRowValue.Text(oDataRow, "PanelGUID", PanelGUID);
			AccountNum = CRowValue.Text(oDataRow, "AccountNum", AccountNum);
			AreaNum = CRowValue.Text(oDataRow, "AreaNum", AreaNum);
			Details = CRowValue.Text(oDataRow, "Details", Details);
			CreateDate = CRowValue.Date(oDataRow, "CreateDate", CreateDate);
			EventName = CRowValue.Text(oDataRow, "EventName", EventName);
			PanelName = CRowValue.Text(oDataRow, "PanelName", PanelName);
		}
	}
}
