using System;
using System.Data;
using BRATEZA.RAMVTypeLib;

namespace BRATEZA.DataStorage
{
	/// <summary>
	/// One row of the table Enterprise (a group of panels sharing users and schedules).
	/// </summary>
	public class CEnterpriseData : IData
	{
		public int EntID { get; set; }
		public string Name { get; set; }
		public string Description { get; set; }

		private CEnterpriseData()
		{
			Name = "";
			Description = "";
		}

		public static CEnterpriseData Create()
		{
			return new CEnterpriseData();
		}

		public void LoadData(DataRow oDataRow)
		{
			EntID = CRowValue.Number(oDataRow, "EntId", EntID);
			Name = CRowValue.Text(oDataRow, "Name", Name);
			Description = CRowValue.Text(oDataRow, "Description", Description);
		}
	}
}
