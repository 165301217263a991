/*
 * Holds the modem strings of one panel type, read from whichever of the columns PanelTypeID,
 * PanelTypeName, InitString and ResetString the row has; the others keep their current values, and
 * Dirty is never loaded.
 */
using System.Data;
using BRATEZA.RAMVTypeLib;

namespace BRATEZA.DataStorage
{
	/// <summary>
	/// The modem init and reset strings of a panel type (local tables SupportedPanels and
	/// ModemStrings).
	/// </summary>
	public class CPanelModemData : IData
	{
		public short PanelTypeID { get; set; }
		public string PanelTypeName { get; set; }
		public string InitString { get; set; }
		public string ResetString { get; set; }
		public bool Dirty { get; set; }

		private CPanelModemData()
		{
			PanelTypeName = "";
			InitString = "";
			ResetString = "";
		}

		public static CPanelModemData Create()
		{
			return new CPanelModemData();
		}

		public void LoadData(DataRow oDataRow)
		{
			// The type number arrives as an int from CRowValue and is narrowed to short.
			PanelTypeID = (short)CRowValue.Number(oDataRow, "PanelTypeID", PanelTypeID);
			PanelTypeName = CRowValue.Text(oDataRow, "PanelTypeName", PanelTypeName);
			InitString = CRowValue.Text(oDataRow, "InitString", InitString);
			ResetString = CRowValue.Text(oDataRow, "ResetString", ResetString);
		}
	}
}
