using System;
using System.Data;

namespace BRATEZA.DataStorage
{
	/// <summary>
	/// Summary description for CEncryptionData.
	/// </summary>
	public class CEncryptionData : BRATEZA.RAMVTypeLib.IData
	{
		#region constructors

		short	m_iID;
		string	m_sValue;
		string	m_sName;
		bool	m_bDirty;

		private CEncryptionData()
		{
			// -1 stays in ID when the row's ID is DBNull.
			m_iID =  -1;
			m_sValue = "";
			m_sName = "";
			m_bDirty = false;
		}

		public static CEncryptionData Create()
		{
			return new CEncryptionData();
		}

		public void LoadData(DataRow oDataRow)
		{
			if(oDataRow["ID"]	!= System.DBNull.Value)
			{
				m_iID =	Int16.Parse(oDataRow["ID"].ToString());
			}
			if(oDataRow["Value"]	!= System.DBNull.Value)
			{
				m_sValue =	oDataRow["Value"].ToString();
			}
			if(oDataRow["Name"]	!= System.DBNull.Value)
			{
				// Cast directly, so a Name column of another type throws InvalidCastException.
				m_sName =	(string)oDataRow["Name"];
			}
		}

		#endregion

		#region properties

		//	Gets Sequence number for encryption type in list
		public short ID
		{
			get{return m_iID;}
		}

		//	Sets/gets string representation of encryption
		public string Value
		{
			get
			{
				return m_sValue;
			}
			set
			{
				if(m_sValue != value)
				{
					m_bDirty = true;
					m_sValue = value;
				}
			}
		}

		//	Sets/gets human readable form for encryption type
		public string Name
		{
			get
			{
				return m_sName;
			}
			set
			{
				if(m_sName != value)
				{
					m_bDirty = true;
					m_sName = value;
				}
			}
		}

		//	Gets/sets status of EncryptionData
		public bool Dirty
		{
			get
			{
				return m_bDirty;
			}
			set
			{
				m_bDirty = value;
			}
		}

		#endregion
	}
}
