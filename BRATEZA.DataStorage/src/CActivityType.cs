using System;
using System.Data;

namespace BRATEZA.DataStorage
{
	/// <summary>
	/// Summary description for CActivityType.
	/// </summary>
	public class CActivityType : BRATEZA.RAMVTypeLib.IData
	{
		#region constructors

		private	short	        m_iActivityTypeID;
		private string	        m_sIdentifier;
		private	short	        m_iStatus;
		private string 	        m_sDisplayCode;
		private short	        m_iParent;
		private bool	        m_bDirty;
		private CResourceManger m_oResourceManger;

		private CActivityType()
		{
			m_oResourceManger	=	CResourceManger.GetInstance();
			m_iActivityTypeID	=	-1;
			m_sIdentifier		=	"";
			m_iStatus			=	-1;
			m_sDisplayCode		=	"";
			m_iParent			=	-1;
			m_bDirty			=	false;
		}

		public static CActivityType Create()
		{
			return new CActivityType();
		}

		//	Loads data from dataset
		public void LoadData(DataRow oDataRow)
		{
			// ID, Identifier, DisplayText and CategoryID have no DBNull check; a null ID or
			// CategoryID makes Parse throw.
			m_iActivityTypeID	=	Int16.Parse(oDataRow["ID"].ToString());
			// The raw column text is passed twice, presumably as both lookup key and fallback, so
			// an untranslated identifier shows its own key.
			m_sIdentifier		=	m_oResourceManger.GetResourceString(
				oDataRow["Identifier"].ToString(),
				oDataRow["Identifier"].ToString());

			if(oDataRow["Status"] != System.DBNull.Value)
			{
				m_iStatus		=	Int16.Parse(oDataRow["Status"].ToString());
			}
			m_sDisplayCode	=	m_oResourceManger.GetResourceString(
				oDataRow["DisplayText"].ToString(),
				oDataRow["DisplayText"].ToString());

			m_iParent		=	Int16.Parse(oDataRow["CategoryID"].ToString());
			m_bDirty		=	false;
		}

		#endregion

		#region properties

		//	Gets activitytypeID
		public short ActivityTypeID
		{
			get{return m_iActivityTypeID;}
		}

		//	Gets unique resource message alias for activity type
		public string Identifier
		{
			get{return m_sIdentifier;}
		}

		//	Gets display code
		public string DisplayCode
		{
			get{return m_sDisplayCode;}
		}

		//	Gets status
		public short Status
		{
			get{return m_iStatus;}
		}

		//	Sets and gets whether to log activity
		public bool LogEnabled
		{
			get
			{
				// Any Status other than 0, including the unloaded -1, counts as enabled.
				if(m_iStatus == 0)
				{
					return false;
				}
				else{return true;}
			}
			set
			{
				// Setting the value the getter already reports is a no-op and leaves Dirty
				// unchanged.
				if(LogEnabled != value)
				{
					if(value == true)
					{
						m_bDirty = true;
						m_iStatus = 1;
					}
					else
					{
						m_bDirty = true;
						m_iStatus = 0;
					}
				}
			}

		}

		//	Determine if activity type has been modified
		public bool Dirty
		{
			get
			{
				return m_bDirty;
			}
		}

		//	Determine if activity type is a root category
		public bool Root
		{
			get
			{
				// A CategoryID of 0 marks a root category, and RootNode returns that same parent
				// ID.
				if(m_iParent == 0)
				{
					return true;
				}
				else
				{
					return false;
				}
			}
		}

		//	Determine root node
		public short RootNode
		{
			get
			{
				return m_iParent;
			}
		}

		#endregion
	}
}
