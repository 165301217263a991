using System.Data;
using BRATEZA.RAMVTypeLib;

namespace BRATEZA.DataStorage
{
	/// <summary>
	/// One row of the PanelNotes table (a memo of a given note type for a panel; panel "0"
	/// holds the system notes).
	/// </summary>
	public class CSystemNotesData : IData
	{
		public string PanelGUID { get; set; }
		public int NoteTypeID { get; set; }
		public string NoteHeader { get; set; }
		public string Memo { get; set; }

		private CSystemNotesData()
		{
			PanelGUID = "";
			Memo = "";
		}

		public static CSystemNotesData Create()
		{
			return new CSystemNotesData();
		}

		public void LoadData(DataRow oDataRow)
		{
			PanelGUID = CRowValue.Text(oDataRow, "PanelGUID", PanelGUID);
			NoteTypeID = CRowValue.Number(oDataRow, "NoteTypeID", NoteTypeID);
			NoteHeader = CRowValue.Text(oDataRow, "NoteHeader", NoteHeader);
			Memo = CRowValue.Text(oDataRow, "Memo", Memo);
		}
	}
}
