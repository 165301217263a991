/*
 * Holds one P2P_Password value. It can be made through the public constructor or Create, and
 * LoadData fills it from a row. Until it is set, the password is null.
 */
using System;
using System.Data;

namespace BRATEZA.DataStorage 
{
	/// <summary>
	/// Summary description for CPrivateSecureNetwork.
	/// </summary>
	public class CPrivateSecureNetwork : BRATEZA.RAMVTypeLib.IData
	{
		#region register variables

		string	m_sP2P_Password;
		#endregion

		#region construction/destruction

		public CPrivateSecureNetwork()
		{
		}

		public static CPrivateSecureNetwork Create()
		{
			return new CPrivateSecureNetwork();
		}
		#endregion

		#region properties

		public string P2P_Password
		{
			get
			{
				return m_sP2P_Password;
			}
			set
			{
				m_sP2P_Password = value;
			}
		}
		#endregion
		
		#region IData Members
		/// <summary>
		/// A DBNull column leaves the current value unchanged; a missing column makes the indexer
		/// throw.
		/// </summary>
		public void LoadData(DataRow oDataRow)
		{
			if (oDataRow["P2P_Password"] != System.DBNull.Value)
			{
				m_sP2P_Password = oDataRow["P2P_Password"].ToString();
			}
		}
		#endregion
	}
}
