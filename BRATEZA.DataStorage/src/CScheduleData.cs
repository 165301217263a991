/*
 * Holds one weekly schedule row: a start and end time for each day of the week plus the DayOfWeek
 * and SingleSlot settings. The constructor sets every day's times to today's midnight, and
 * LoadData reads each column through CRowValue. A time column that is absent or null keeps that
 * value, a DateTime cell is taken as stored, and text is parsed with the invariant culture.
 */
using System;
using System.Data;
using BRATEZA.RAMVTypeLib;

namespace BRATEZA.DataStorage
{
	/// <summary>
	/// One row of the table Schedule (the weekly access times of an enterprise).
	/// </summary>
	public class CScheduleData : IData
	{
		public int ScheduleID { get; set; }
		public int EntID { get; set; }
		public string Name { get; set; }
		public string Description { get; set; }
		public DateTime MondayStartTime { get; set; }
		public DateTime MondayEndTime { get; set; }
		public DateTime TuesdayStartTime { get; set; }
		public DateTime TuesdayEndTime { get; set; }
		public DateTime WednesdayStartTime { get; set; }
		public DateTime WednesdayEndTime { get; set; }
		public DateTime ThursdayStartTime { get; set; }
		public DateTime ThursdayEndTime { get; set; }
		public DateTime FridayStartTime { get; set; }
		public DateTime FridayEndTime { get; set; }
		public DateTime SaturdayStartTime { get; set; }
		public DateTime SaturdayEndTime { get; set; }
		public DateTime SundayStartTime { get; set; }
		public DateTime SundayEndTime { get; set; }
		public int DayOfWeek { get; set; }
		public bool SingleSlot { get; set; }
		/// <summary>
		/// Display text of SingleSlot: "Yes" when set, "No" otherwise.
		/// </summary>
		public string SingleSlotStr
		{
			get { return SingleSlot ? "Yes" : "No"; }
		}

		private CScheduleData()
		{
			Name = "";
			Description = "";
			MondayStartTime = DateTime.Today;
			MondayEndTime = DateTime.Today;
			TuesdayStartTime = DateTime.Today;
			TuesdayEndTime = DateTime.Today;
			WednesdayStartTime = DateTime.Today;
			WednesdayEndTime = DateTime.Today;
			ThursdayStartTime = DateTime.Today;
			ThursdayEndTime = DateTime.Today;
			FridayStartTime = DateTime.Today;
			FridayEndTime = DateTime.Today;
			SaturdayStartTime = DateTime.Today;
			SaturdayEndTime = DateTime.Today;
			SundayStartTime = DateTime.Today;
			SundayEndTime = DateTime.Today;
		}

		public static CScheduleData Create()
		{
			return new CScheduleData();
		}

		public void LoadData(DataRow oDataRow)
		{
			// ScheduleID is read from the column SkdId and EntID from EntId.
			ScheduleID = CRowValue.Number(oDataRow, "SkdId", ScheduleID);
			EntID = CRowValue.Number(oDataRow, "EntId", EntID);
			Name = CRowValue.Text(oDataRow, "Name", Name);
			Description = CRowValue.Text(oDataRow, "Description", Description);
			// Each day reads its start column, then its end column; for example, a row with only
			// MondayStartTime set leaves MondayEndTime at today's midnight.
			MondayStartTime = CRowValue.Date(oDataRow, "MondayStartTime", MondayStartTime);
			MondayEndTime = CRowValue.Date(oDataRow, "MondayEndTime", MondayEndTime);
			TuesdayStartTime = CRowValue.Date(oDataRow, "TuesdayStartTime", TuesdayStartTime);
			TuesdayEndTime = CRowValue.Date(oDataRow, "TuesdayEndTime", TuesdayEndTime);
			WednesdayStartTime = CRowValue.Date(oDataRow, "WednesdayStartTime", WednesdayStartTime);
			WednesdayEndTime = CRowValue.Date(oDataRow, "WednesdayEndTime", WednesdayEndTime);
			ThursdayStartTime = CRowValue.Date(oDataRow, "ThursdayStartTime", ThursdayStartTime);
			ThursdayEndTime = CRowValue.Date(oDataRow, "ThursdayEndTime", ThursdayEndTime);
			FridayStartTime = CRowValue.Date(oDataRow, "FridayStartTime", FridayStartTime);
			FridayEndTime = CRowValue.Date(oDataRow, "FridayEndTime", FridayEndTime);
			SaturdayStartTime = CRowValue.Date(oDataRow, "SaturdayStartTime", SaturdayStartTime);
			SaturdayEndTime = CRowValue.Date(oDataRow, "SaturdayEndTime", SaturdayEndTime);
			SundayStartTime = CRowValue.Date(oDataRow, "SundayStartTime", SundayStartTime);
			SundayEndTime = CRowValue.Date(oDataRow, "SundayEndTime", SundayEndTime);
			// Number turns a DayOfWeek of "3" into 3 and "True" into 1; a missing column keeps the
			// current value.
			DayOfWeek = CRowValue.Number(oDataRow, "DayOfWeek", DayOfWeek);
			// Unlike the other fields, SingleSlot has no fallback: a missing or null column gives
			// false.
			SingleSlot = CRowValue.Flag(oDataRow, "SingleSlot");
		}
	}
}
