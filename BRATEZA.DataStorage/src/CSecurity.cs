using System.Data;
using BRATEZA.RAMVTypeLib;

namespace BRATEZA.DataStorage
{
	/// <summary>
	/// One row of the tSecurity table: the minimum operator level of a secured operation.
	/// </summary>
	public class CSecurity : IData
	{
		public short SecurityID { get; set; }
		public string SecurityName { get; set; }
		public short MinimumLevel { get; set; }
		public bool Dirty { get; set; }

		private CSecurity()
		{
			SecurityName = "";
		}

		public static CSecurity Create()
		{
			return new CSecurity();
		}

		public void LoadData(DataRow oDataRow)
		{
			SecurityID = (short)CRowValue.Number(oDataRow, "ID", SecurityID);
			SecurityName = CRowValue.Text(oDataRow, "SettingName", SecurityName);
			MinimumLevel = (short)CRowValue.Number(oDataRow, "MinLevel", MinimumLevel);
		}
	}
}
