/*
 * Holds one user row. Outside the class, Create is the only way to get an object; it starts with
 * every string property empty and both ids 0. LoadData then fills it from a DataRow, one column
 * per property.
 */
using System;
using System.Data;
using BRATEZA.RAMVTypeLib;

namespace BRATEZA.DataStorage
{
	/// <summary>
	/// One row of the table Users (an access-control user of an enterprise).
	/// </summary>
	public class CUserData : IData
	{
		public int UserID { get; set; }
		public int EntID { get; set; }
		public string Name { get; set; }
		public string Description { get; set; }
		public string PassCode { get; set; }
		public string AccessCardData { get; set; }
		public string CheckSum { get; set; }

		private CUserData()
		{
			Name = "";
			Description = "";
			PassCode = "";
			AccessCardData = "";
			CheckSum = "";
		}

		public static CUserData Create()
		{
			return new CUserData();
		}

		public void LoadData(DataRow oDataRow)
		{
			// Column names differ in case from the property names (UserId, EntId), and each read
			// is also given the property's current value.
			UserID = CRowValue.Number(oDataRow, "UserId", UserID);
			EntID = CRowValue.Number(oDataRow, "EntId", EntID);
			Name = CRowValue.Text(oDataRow, "Name", Name);
			Description = CRowValue.Text(oDataRow, "Description", Description);
			PassCode = CRowValue.Text(oDataRow, "PassCode", PassCode);
			AccessCardData = CRowValue.Text(oDataRow, "AccessCardData", AccessCardData);
			CheckSum = CRowValue.Text(oDataRow, "CheckSum", CheckSum);
		}
	}
}
