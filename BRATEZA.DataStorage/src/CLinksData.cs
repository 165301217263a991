/*
 * Copies the four text columns of one link row into properties of the same names, each starting
 * empty and kept as it is when its column is missing or null.
 */
using System.Data;
using BRATEZA.RAMVTypeLib;

namespace BRATEZA.DataStorage
{
	/// <summary>
	/// One row of the OperatorLinks table (an operator's link to a configuration).
	/// </summary>
	public class CLinksData : IData
	{
		public string GUID { get; set; }
		public string OperatorGUID { get; set; }
		public string Key { get; set; }
		public string Caption { get; set; }

		private CLinksData()
		{
			GUID = "";
			OperatorGUID = "";
			Key = "";
			Caption = "";
		}

		public static CLinksData Create()
		{
			return new CLinksData();
		}

		public void LoadData(DataRow oDataRow)
		{
			GUID = CRowValue.Text(oDataRow, "GUID", GUID);
			OperatorGUID = CRowValue.Text(oDataRow, "OperatorGUID", OperatorGUID);
			Key = CRowValue.Text(oDataRow, "Key", Key);
			Caption = CRowValue.Text(oDataRow, "Caption", Caption);
		}
	}
}
