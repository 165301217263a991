/*
 * Holds one time-window row. Create gives an object with empty strings and both times set to the
 * current time. LoadData then copies the row's columns over it, and each read is also given the
 * property's current value.
 */
using System;
using System.Data;
using BRATEZA.RAMVTypeLib;

namespace BRATEZA.DataStorage
{
	/// <summary>
	/// One row of the TimeWindows table (an unattended-transfer schedule). DayOfWeek is a bit
	/// mask of the days the window runs on.
	/// </summary>
	public class CTimeWindowData : IData
	{
		public string GUID { get; set; }
		public string WindowName { get; set; }
		public string Description { get; set; }
		public DateTime StartTime { get; set; }
		public DateTime EndTime { get; set; }
		public short Type { get; set; }
		public short Status { get; set; }
		public byte DayOfWeek { get; set; }
		public bool Dirty { get; set; }

		private CTimeWindowData()
		{
			GUID = "";
			WindowName = "";
			Description = "";
			StartTime = DateTime.Now;
			EndTime = DateTime.Now;
		}

		public static CTimeWindowData Create()
		{
			return new CTimeWindowData();
		}

		public void LoadData(DataRow oDataRow)
		{
			// The inner GUID read runs first, and its result is the value handed to the KeyValue
			// read.
			GUID = CRowValue.Text(oDataRow, "KeyValue", CRowValue.Text(oDataRow, "GUID", GUID));
			WindowName = CRowValue.Text(oDataRow, "Name", WindowName);
			Description = CRowValue.Text(oDataRow, "Description", Description).Trim();
			StartTime = CRowValue.Date(oDataRow, "StartTime", StartTime);
			EndTime = CRowValue.Date(oDataRow, "StopTime", EndTime);
			Type = (short)CRowValue.Number(oDataRow, "Type", Type);
			Status = (short)CRowValue.Number(oDataRow, "Status", Status);
			// The explicit byte cast keeps only the low 8 bits in an unchecked context, so a
			// stored 300 would become 44.
			DayOfWeek = (byte)CRowValue.Number(oDataRow, "DayOfWeek", DayOfWeek);
		}
	}
}
