/*
 * Holds one holiday row, read through CRowValue; missing or null columns keep the constructor
 * defaults, with Date starting at today's midnight.
 */
using System;
using System.Data;
using BRATEZA.RAMVTypeLib;

namespace BRATEZA.DataStorage
{
	/// <summary>
	/// One row of the table Holiday (a holiday of an enterprise).
	/// </summary>
	public class CHolidayData : IData
	{
		public int HolidayID { get; set; }
		public int EntID { get; set; }
		public string Name { get; set; }
		public string Description { get; set; }
		public DateTime Date { get; set; }
		public bool YearlyRecursion { get; set; }
		public string YearlyRecursionStr
		{
			get { return YearlyRecursion ? "Yes" : "No"; }
		}

		private CHolidayData()
		{
			Name = "";
			Description = "";
			Date = DateTime.Today;
		}

		public static CHolidayData Create()
		{
			return new CHolidayData();
		}

		public void LoadData(DataRow oDataRow)
		{
			HolidayID = CRowValue.Number(oDataRow, "HolidayId", HolidayID);
			EntID = CRowValue.Number(oDataRow, "EntId", EntID);
			Name = CRowValue.Text(oDataRow, "Name", Name);
			Description = CRowValue.Text(oDataRow, "Description", Description);
			Date = CRowValue.Date(oDataRow, "HolidayDate", Date);
			// Flag takes no fallback, so a missing Recursive column gives false rather than the
			// earlier value; text True or a nonzero number gives true.
			YearlyRecursion = CRowValue.Flag(oDataRow, "Recursive");
		}
	}
}
