/*
 * Holds one audit log entry, built through Create and filled by LoadData from a DataRow. LoadData
 * copies only the columns that are not DBNull, so null columns keep their constructor defaults.
 * ApplicationName and Version are neither loaded nor initialised, so they stay null until
 * assigned. Reading DatailedDescription flattens Windows line breaks into spaces, while the stored
 * text is left unchanged.
 */
using System;
using System.Data;

namespace BRATEZA.DataStorage
{
	/// <summary>
	/// Summary description for CAuditLogData.
	/// </summary>
	public class CAuditLogData : BRATEZA.RAMVTypeLib.IData
	{
		#region register variables

		private int			m_iSeverity;			
		private	string		m_sEventCode;			
		private	string		m_sDescription;			
		private string		m_sUserName;			
		private	string		m_sUserComment;		
		private	string		m_sUserDescription;	
		private	string		m_sWorkStation;
		private string      m_sApplicationName;
		private string      m_sVersion;

		#endregion

		#region constructor

		/// <summary>
		/// The string fields start empty so that readers never see null for columns the row leaves
		/// as DBNull; m_sApplicationName and m_sVersion are not set here.
		/// </summary>
		private CAuditLogData()
		{
			m_iSeverity			=	0;
			m_sEventCode		=	"";
			m_sDescription		=	"";			
			m_sUserName			=	"";			
			m_sUserComment		=	"";		
			m_sUserDescription	=	"";	
			m_sWorkStation		=	"";
		}

		public static CAuditLogData Create()
		{
			return new CAuditLogData();
		}

		//	Loads data from dataset
		public void LoadData(DataRow oDataRow)
		{
			// Severity is parsed from its text form with Int32.Parse, so a value of "3" becomes 3,
			// while non-numeric text or a value outside the int range throws.
			if(oDataRow["Severity"] != System.DBNull.Value)
			{
				m_iSeverity			=	Int32.Parse(oDataRow["Severity"].ToString());
			}
			if(oDataRow["EventCode"] != System.DBNull.Value)
			{
				m_sEventCode		=	oDataRow["EventCode"].ToString();
			}
			if(oDataRow["Description"] != System.DBNull.Value)
			{
				// The description is stored exactly as read; line breaks are only replaced when
				// the property is read.
				m_sDescription		=	oDataRow["Description"].ToString();
			}
			if(oDataRow["UserName"] != System.DBNull.Value)
			{
				m_sUserName			=	oDataRow["UserName"].ToString();
			}
			if(oDataRow["UserComment"] != System.DBNull.Value)
			{
				m_sUserComment		=	oDataRow["UserComment"].ToString();
			}
			if(oDataRow["UserDescription"] != System.DBNull.Value)
			{
				m_sUserDescription	=	oDataRow["UserDescription"].ToString();
			}
			if(oDataRow["Workstation"] != System.DBNull.Value)
			{
				m_sWorkStation		=	oDataRow["Workstation"].ToString();
			}
		}

		#endregion

		#region properties

		public int Severity
		{
			get{return m_iSeverity;}
			set
			{
				m_iSeverity = value;

			}
		}
	
		public string EventCode
		{
			get{return m_sEventCode;}
			set
			{
				m_sEventCode = value;
			}
		}

		/// <summary>
		/// Only the "\r\n" pair is replaced, so "Line1\r\nLine2" reads as "Line1 Line2" while a
		/// lone "\n" is kept; the setter stores its value unchanged.
		/// </summary>
		public string DatailedDescription
		{
			get{return m_sDescription.Replace("\r\n", " ");}
			set
			{
				m_sDescription = value;
			}
		}

		public string UserName
		{
			get{return m_sUserName;}
			set
			{
				m_sUserName = value;
			}
		}

		public string UserComment
		{
			get{return m_sUserComment;}
			set
			{
				m_sUserComment = value;
			}
		}

		public string UserDescription
		{
			get{return m_sUserDescription;}
			set
			{
				m_sUserDescription = value;
			}
		}

		public string WorkStation
		{
			get{return m_sWorkStation;}
			set
			{
				m_sWorkStation = value;
			}
		}

	    /// <summary>
	    /// Not filled by LoadData; callers must assign it and Version themselves.
	    /// </summary>
	    public string ApplicationName
	    {
	        get { return m_sApplicationName; }
	        set { m_sApplicationName = value; }
	    }

	    public string Version
	    {
	        get { return m_sVersion; }
	        set { m_sVersion = value; }
	    }

		#endregion
		
	}
}
