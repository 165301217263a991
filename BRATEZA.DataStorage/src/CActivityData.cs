/*
 * Holds one activity record read from a database row. Instances come only from Create, since the
 * constructor is private. Fields start as empty strings, a zero ID and the creation time. LoadData
 * then overwrites only the columns that are not DBNull, so a null column keeps its default. The
 * properties are plain get/set wrappers over those fields.
 */
using System;
using System.Data;

namespace BRATEZA.DataStorage
{
	/// <summary>
	/// Summary description for CActivityData.
	/// </summary>
	public class CActivityData : BRATEZA.RAMVTypeLib.IData
	{
		private	string		m_sActivityID;
		private	DateTime	m_sCreateDate;
		private	short		m_iID;
		private string		m_sCategory;
		private string		m_sGroup;
		private string		m_sDetails;
		//3.3.2.4
		private string		m_sPanelName;
		private string		m_sAccountNum;
		private string		m_sPanelType;

		/// <summary>
		/// CreateDate defaults to the moment of construction, so a row with a null CreateDate
		/// reports the time the object was built.
		/// </summary>
		private CActivityData()
		{
			m_sActivityID	= "";
			m_sCreateDate	= System.DateTime.Now;
			m_iID			= 0;
			m_sCategory		= "";
			m_sGroup		= "";
			m_sDetails		= "";
			//3.3.2.4
			m_sPanelName	= "";
			m_sAccountNum	= "";
			m_sPanelType	= "";
		}

		public static CActivityData Create()
		{
			return new CActivityData();
		}

		/// <summary>
		/// Every column named here must exist in the row's table, or the DataRow indexer throws
		/// ArgumentException. Category and Group go through ToString and accept any column type.
		/// Details, PanelName, AccountNum and PanelType are cast directly, so a non-string value in
		/// them throws InvalidCastException.
		/// </summary>
		public void LoadData(System.Data.DataRow oDataRow)
		{
			if (oDataRow["GUID"] != System.DBNull.Value) 
			{
				m_sActivityID = oDataRow["GUID"].ToString();
			}
			if (oDataRow["CreateDate"] != System.DBNull.Value) 
			{
				m_sCreateDate = (System.DateTime)oDataRow["CreateDate"];
			}
			if (oDataRow["ID"] != System.DBNull.Value) 
			{
				// The value goes through ToString and Int16.Parse, so it must be numeric text
				// within -32768..32767; for example 40000 throws OverflowException.
				m_iID = Int16.Parse(oDataRow["ID"].ToString());
			}
			if (oDataRow["Category"] != System.DBNull.Value) 
			{
				m_sCategory = oDataRow["Category"].ToString();
			}
			if (oDataRow["Group"] != System.DBNull.Value) 
			{
				m_sGroup = oDataRow["Group"].ToString();
			}
			if (oDataRow["Details"] != System.DBNull.Value) 
			{
				m_sDetails = (string)oDataRow["Details"];
			}
			//3.3.2.4
			if (oDataRow["PanelName"] != System.DBNull.Value) 
			{
				m_sPanelName = (string)oDataRow["PanelName"];
			}
			if (oDataRow["AccountNum"] != System.DBNull.Value) 
			{
				m_sAccountNum = (string)oDataRow["AccountNum"];
			}
			if (oDataRow["PanelType"] != System.DBNull.Value) 
			{
				m_sPanelType = (string)oDataRow["PanelType"];
			}
		}

		public string GUID
		{
			get
			{
				return m_sActivityID;
			}
			set
			{
				m_sActivityID = value;
			}
		}

		/// <summary>
		/// Exposes the value loaded from the "ID" column.
		/// </summary>
		public short ActivityTypeID
		{
			get
			{
				return m_iID;
			}
			set
			{
				m_iID = value;
			}
		}

		public System.DateTime CreateDate
		{
			get
			{
				return m_sCreateDate;
			}
			set
			{
				m_sCreateDate = value;
			}
		}

		public string Category
		{
			get
			{
				return m_sCategory;
			}
			set
			{
				m_sCategory = value;
			}
		}

		public string Group
		{
			get
			{
				return m_sGroup;
			}
			set
			{
				m_sGroup = value;
			}
		}

		public string Details
		{
			get
			{
				return m_sDetails;
			}
			set
			{
				m_sDetails = value;
			}
		}

		//3.3.2.4
		public string PanelName
		{
			get
			{
				return m_sPanelName;
			}
			set
			{
				m_sPanelName = value;
			}
		}

		//3.3.2.4
		public string AccountNum
		{
			get
			{
				return m_sAccountNum;
			}
			set
			{
				m_sAccountNum = value;
			}
		}

		public string PanelType
		{
			get
			{
				return m_sPanelType;
			}
			set
			{
				m_sPanelType = value;
			}
		}
	}
}
