using System;
using System.Data;
using BRATEZA.RAMVTypeLib;

namespace BRATEZA.DataStorage
{
	/// <summary>
	/// One row of the table tPnlActs (an account number of a panel area).
	/// </summary>
	public class CPnlAcctsData : IData
	{
		public string PanelGUID { get; set; }
		public string AccountID { get; set; }
		public int AreaNumber { get; set; }

		private CPnlAcctsData()
		{
			PanelGUID = "";
			AccountID = "";
		}

		public static CPnlAcctsData Create()
		{
			return new CPnlAcctsData();
		}

		public void LoadData(DataRow oDataRow)
		{
			PanelGUID = CRowValue.Text(oDataRow, "PanelGUID", PanelGUID);
			AccountID = CRowValue.Text(oDataRow, "AccountID", AccountID);
			AreaNumber = CRowValue.Number(oDataRow, "AreaNumber", AreaNumber);
		}
	}
}
