/*
 * Holds one user-group row. Create returns an object with an empty Name and Description and zero
 * ids and Authority, and LoadData fills it from a DataRow.
 */
using System;
using System.Data;
using BRATEZA.RAMVTypeLib;

namespace BRATEZA.DataStorage
{
	/// <summary>
	/// One row of the table UserGroup (a user group of an enterprise).
	/// </summary>
	public class CUserGroupData : IData
	{
		public int UserGroupID { get; set; }
		public int EntID { get; set; }
		public string Name { get; set; }
		public string Description { get; set; }
		public int Authority { get; set; }

		private CUserGroupData()
		{
			Name = "";
			Description = "";
		}

		public static CUserGroupData Create()
		{
			return new CUserGroupData();
		}

		public void LoadData(DataRow oDataRow)
		{
			// The id comes from the column UserGrpId, and like the other reads it is also given
			// the property's current value.
			UserGroupID = CRowValue.Number(oDataRow, "UserGrpId", UserGroupID);
			EntID = CRowValue.Number(oDataRow, "EntId", EntID);
			Name = CRowValue.Text(oDataRow, "Name", Name);
			Description = CRowValue.Text(oDataRow, "Description", Description);
			Authority = CRowValue.Number(oDataRow, "Authority", Authority);
		}
	}
}
