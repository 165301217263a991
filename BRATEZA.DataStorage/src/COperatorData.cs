/*
 * Fills one operator record from a row through CRowValue, keeping the constructor defaults (empty
 * texts, creation and change times set to now) for any column that is absent or null. Only the
 * password needs more than a copy: it is decrypted on loading. Dirty is never read from the row.
 */
using System;
using System.Data;
using BRATEZA.RAMVTypeLib;

namespace BRATEZA.DataStorage
{
	/// <summary>
	/// One row of the Operator table. The table holds the password encrypted; this record holds
	/// it in clear (LoadData decrypts it, the database manager encrypts it on writing).
	/// CheckSum is the encrypted text of UserName + Password + AuthorityLevel.
	/// </summary>
	public class COperatorData : IData
	{
		public string GUID { get; set; }
		public string Name { get; set; }
		public string Description { get; set; }
		public string Address { get; set; }
		public string City { get; set; }
		public string State { get; set; }
		public string ZipCode { get; set; }
		public string UserName { get; set; }
		public string Password { get; set; }
		public DateTime CreateDate { get; set; }
		public DateTime LastModified { get; set; }
		public string Note { get; set; }
		public string Phone { get; set; }
		public short AuthorityLevel { get; set; }
		/// <summary>
		/// The OperatorLanguage value (column LangID).
		/// </summary>
		public int Language { get; set; }
		public string CheckSum { get; set; }
		public bool Builtin { get; set; }
		public bool Dirty { get; set; }

		private COperatorData()
		{
			GUID = "";
			Name = "";
			Description = "";
			Address = "";
			City = "";
			State = "";
			ZipCode = "";
			UserName = "";
			Password = "";
			CreateDate = DateTime.Now;
			LastModified = DateTime.Now;
			Note = "";
			Phone = "";
			CheckSum = "";
		}

		public static COperatorData Create()
		{
			return new COperatorData();
		}

		public void LoadData(DataRow oDataRow)
		{
			// The key is taken from GUID if present, otherwise from KeyValue, otherwise the
			// current GUID stays.
			GUID = CRowValue.Text(oDataRow, "GUID", CRowValue.Text(oDataRow, "KeyValue", GUID));
			Name = CRowValue.Text(oDataRow, "Name", Name);
			Description = CRowValue.Text(oDataRow, "Description", Description);
			Address = CRowValue.Text(oDataRow, "Address", Address);
			City = CRowValue.Text(oDataRow, "City", City);
			State = CRowValue.Text(oDataRow, "State", State);
			ZipCode = CRowValue.Text(oDataRow, "ZipCode", ZipCode);
			UserName = CRowValue.Text(oDataRow, "UserName", UserName);
			string sPassword = CRowValue.Text(oDataRow, "Password", "");
			// An empty or missing password skips CCrypt and stays empty; any other text is passed
			// to DecryptString.
			Password = sPassword == "" ? "" : new BRATEZA.Encryption.CCrypt().DecryptString(sPassword);
			CreateDate = CRowValue.Date(oDataRow, "CreateDate", CreateDate);
			LastModified = CRowValue.Date(oDataRow, "LastModified", LastModified);
			// The Note property is read from the column Notes.
			Note = CRowValue.Text(oDataRow, "Notes", Note);
			Phone = CRowValue.Text(oDataRow, "Phone", Phone);
			// CRowValue.Number gives an int, narrowed here to short for the authority level.
			AuthorityLevel = (short)CRowValue.Number(oDataRow, "AuthorityLevel", AuthorityLevel);
			Language = CRowValue.Number(oDataRow, "LangID", Language);
			// CheckSum is copied as stored, not recomputed.
			CheckSum = CRowValue.Text(oDataRow, "CheckSum", CheckSum);
			// Flag gives false when BuiltIn is missing, not the earlier value.
			Builtin = CRowValue.Flag(oDataRow, "BuiltIn");
		}
	}
}
