/*
 * Holds one integer per kind of record, all starting at 0 and loaded through CRowValue.Number, so
 * a missing or null column keeps the current value, text True or False becomes 1 or 0, and numeric
 * text is rounded to an int.
 */
using System;
using System.Data;
using BRATEZA.RAMVTypeLib;

namespace BRATEZA.DataStorage
{
	/// <summary>
	/// One row of the table tblLottery (the last numbers handed out per kind of record).
	/// </summary>
	public class CLottery : IData
	{
		public int OperatorID { get; set; }
		public int PanelID { get; set; }
		public int TemplateID { get; set; }
		public int GroupID { get; set; }
		public int HistoryID { get; set; }
		public int AccountID { get; set; }
		public int ActivityID { get; set; }
		public int LinkID { get; set; }
		public int FileID { get; set; }
		public int TimeWindowID { get; set; }
		public int WorkListID { get; set; }
		public int WorkActionID { get; set; }
		public int EntID { get; set; }
		public int UserID { get; set; }
		public int UserGroupID { get; set; }
		public int ScheduleID { get; set; }
		public int UserGrpPnlAcctsID { get; set; }
		public int HolidayID { get; set; }

		private CLottery()
		{

		}

		public static CLottery Create()
		{
			return new CLottery();
		}

		public void LoadData(DataRow oDataRow)
		{
			// For example, an OperatorID column holding "12" gives 12, and one holding "12.5"
			// gives 12 because the decimal is rounded half to even.
			OperatorID = CRowValue.Number(oDataRow, "OperatorID", OperatorID);
			PanelID = CRowValue.Number(oDataRow, "PanelID", PanelID);
			TemplateID = CRowValue.Number(oDataRow, "TemplateID", TemplateID);
			GroupID = CRowValue.Number(oDataRow, "GroupID", GroupID);
			HistoryID = CRowValue.Number(oDataRow, "HistoryID", HistoryID);
			AccountID = CRowValue.Number(oDataRow, "AccountID", AccountID);
			ActivityID = CRowValue.Number(oDataRow, "ActivityID", ActivityID);
			LinkID = CRowValue.Number(oDataRow, "LinkID", LinkID);
			FileID = CRowValue.Number(oDataRow, "FileID", FileID);
			TimeWindowID = CRowValue.Number(oDataRow, "TimeWindowID", TimeWindowID);
			WorkListID = CRowValue.Number(oDataRow, "WorkListID", WorkListID);
			WorkActionID = CRowValue.Number(oDataRow, "WorkActionID", WorkActionID);
			EntID = CRowValue.Number(oDataRow, "EntID", EntID);
			UserID = CRowValue.Number(oDataRow, "UserID", UserID);
			// Two properties read columns with other names: UserGroupID from UserGrpID and
			// UserGrpPnlAcctsID from UserGrpPnlAcctsId.
			UserGroupID = CRowValue.Number(oDataRow, "UserGrpID", UserGroupID);
			ScheduleID = CRowValue.Number(oDataRow, "ScheduleID", ScheduleID);
			UserGrpPnlAcctsID = CRowValue.Number(oDataRow, "UserGrpPnlAcctsId", UserGrpPnlAcctsID);
			HolidayID = CRowValue.Number(oDataRow, "HolidayID", HolidayID);
		}
	}
}
