using System;

namespace BRATEZA.DataStorage
{
	/// <summary>
	/// Summary description for CDatalock.
	/// </summary>
	public class CDatalock : BRATEZA.RAMVTypeLib.IData
	{
		private short	m_iID;
		private short	m_iType;
		private int	m_iValue;
		private string	m_sName;
		private bool	bDirty;
		private CResourceManger m_oResourceManager;

		private CDatalock()
		{
			m_oResourceManager	=	CResourceManger.GetInstance();
			m_iID				=	-1;
			m_iType				=	-1;
			m_iValue			=	-1;
			m_sName				=	"";
			bDirty				=	false;
		}

		public static CDatalock Create()
		{
			return new CDatalock();
		}

		/// <summary>
		/// Loads data from DataRow
		/// </summary>
		/// <param name="oDataRow">
		/// DataRow</param>
		/// <returns>
		/// void</returns>
		public void LoadData(System.Data.DataRow oDataRow)
		{
			if (oDataRow["ID"] != System.DBNull.Value) 
			{
				// Parsed as Int16; a value outside the short range throws OverflowException.
				m_iID = Int16.Parse(oDataRow["ID"].ToString());
			}

			if (oDataRow["Type"] != System.DBNull.Value) 
			{
				m_iType = Int16.Parse(oDataRow["Type"].ToString());
			}

			if (oDataRow["Value"] != System.DBNull.Value) 
			{
				m_iValue = Int32.Parse(oDataRow["Value"].ToString());
			}

			if (oDataRow["Name"] != System.DBNull.Value) 
			{
				m_sName = oDataRow["Name"].ToString();
			}
		}

		/// <summary>
		/// Property that represent ID in database
		/// </summary>
		public short ID
		{
			get
			{
				return m_iID;
			}
			// Changing ID never sets Dirty, unlike Type, Value and Name.
			set
			{
				m_iID = value;
			}
		}

		/// <summary>
		/// Property that represent master-slave value
		/// </summary>
		public short Type
		{
			get
			{
				return m_iType;
			}
			set
			{
				if(m_iType != value)
				{
					bDirty = true;
					m_iType = value;
				}
			}
		}

		/// <summary>
		/// Property that represent value in hexadecimal
		/// </summary>
		public int Value
		{
			get
			{
				return m_iValue;
			}
			set
			{
				if(m_iValue != value)
				{
					bDirty = true;
					m_iValue = value;
				}
			}
		}

        /// <summary>
        /// Property that represent name
        /// </summary>
        public string Name
        {
            get
            {
                return m_sName;
            }
            set
            {
                if (m_sName != value)
                {
                    bDirty = true;
                    m_sName = value;
                }
            }
        }

		/// <summary>
		/// Property that represent status of the object
		/// </summary>
		public bool Dirty
		{
			set
			{
				bDirty = value;
			}
			get
			{
				return bDirty;
			}
		}
	}
}
