/*
 * Holds one panel account record in memory. Create builds an instance with non-null defaults, and
 * LoadData copies each non-DBNull column of a DataRow into a private field. The properties then
 * read and write those fields. Most setters raise the dirty flag only when the value really
 * changes, so a caller can test Dirty to decide whether to save and then clear it;
 * LastCommunication always raises it and PanelSource never does. The pass-code string is kept in
 * step with the IP address, panel port and timeout fields: loading splits it and the getter
 * rebuilds it.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using BRATEZA.RAMVTypeLib;

namespace BRATEZA.DataStorage
{
	/// <summary>
	/// Summary description for CAccountData.
	/// </summary>
	public class CAccountData : IData
    {
        /// <summary>
        /// Unlike the other properties, this one is not filled by LoadData, and setting it never
        /// changes Dirty.
        /// </summary>
        public string DataFileTemplate { get; set; } = string.Empty;
        /// <summary>
        /// Filled from the Memo column and exposed as PanelNotes.
        /// </summary>
        private string      m_sPanelNotes = "";

		#region IData Members

		private	string		m_sPanelGUID;
		private short		m_iPanelType;
		private string		m_sName;
		private string		m_sOrigName;
		private string		m_sDescription;	
		private string		m_sAddress;						
		private string		m_sContact;					
		private DateTime	m_dtCreateDate;			
		/// <summary>
		/// The four timestamp fields from here to LastSend get no value in the constructor, so each
		/// stays DateTime.MinValue unless its column is non-null.
		/// </summary>
		private DateTime	m_dtLastModified;		
		private DateTime	m_dtLastCommunication;
		private string		m_sDataphone;
		private string		m_sPIFDataFile;
		private short		m_iLocked;
		private string		m_sCategory;
		private	string		m_sAccountID;
		private	DateTime	m_dtLastReceive;
		private	DateTime	m_dtLastSend;
		private short		m_iUnattendedStatus;
		private short		m_iZoneOffset;
		private string		m_sVoicePhone;
		/// <summary>
		/// Starts false, because the constructor does not set it. Setters raise it, and only the
		/// Dirty setter can lower it again.
		/// </summary>
		private bool		m_bDirty;
		private string		m_sRomRevision;
		private string		m_sType;
		/// <summary>
		/// These three fields are the parts of m_sTempPassCode, split on commas. They are filled by
		/// ExtractTempPassCode or the TempPassCode setter, and joined again by its getter.
		/// </summary>
		private string		m_sIpAddress;
		private string		m_sPanelPort;
		private string		m_sTimeOut;
		private string		m_sTwoFishKey;
		private int			m_iEncryptionType;
		private string		m_sTempPassCode;
		/// <summary>
		/// Exposed as PanelSyncOption and loaded from the ActionMask column.
		/// </summary>
		private int			m_iActionMask;
		private string		m_sTimeWindowGUID;
		private string		m_sWorkListGUID;
		/// <summary>
		/// The work-list date, status and priority load from the ProcessDate, Status and Priority
		/// columns.
		/// </summary>
		private DateTime	m_dtWorkListProcessDate;
		private int			m_iWorkListStatus;
		private int			m_iWorkListPriority;
		/// <summary>
		/// LoadData never reads this field, so it changes only through the Template property.
		/// </summary>
		private string		m_sTemplate;
		private int			m_iEncryptionKey;
		private int			m_iDatalock;
		// 3.2.2nd modification
		private short		m_iPanelSource;
		// 3.4.2.1 modification
		private int			m_iEntID;
		/// <summary>
		/// LoadData never reads this field either; only the ConnectionType setter changes it.
		/// </summary>
		private int			m_iConnectionType;

		/// <summary>
		/// Private so instances come only from Create; every field gets a non-null default so
		/// getters never return null before LoadData runs.
		/// </summary>
		private CAccountData()
		{
			m_sPanelGUID			= "";
			m_iPanelType			= 0;
			m_sName					= "";
			m_sOrigName				= "";
			m_sDescription			= "";
			m_sAddress				= "";
			m_sContact				= "";
			m_sVoicePhone			= "";
			// Defaults to the local time at construction, so an unloaded account reports when it
			// was built. The work-list process date below does the same.
			m_dtCreateDate			= DateTime.Now;
			m_sDataphone			= "";
			m_sPIFDataFile			= "";
			m_iLocked				= 0;
			m_sCategory				= "";
			// SIA panel accounts need "0000" here until a row supplies a real account ID.
			m_sAccountID			= "0000"; // SIA panel account number requires a default value of "0000"
			m_iUnattendedStatus		= 0;
			m_iZoneOffset			= 0;
			m_sRomRevision			= "";
			m_sType					= "";
			m_sIpAddress			= "";
			m_sPanelPort			= "";
			m_sTimeOut				= "";
			m_sTwoFishKey			= "";
			// New accounts start with encryption type 1, not 0; a row with a non-null
			// EncryptionType overwrites it.
			m_iEncryptionType		= 1;
			m_sTempPassCode			= "";
			m_iActionMask			= 0;
			m_sTimeWindowGUID		= "";
			m_sWorkListGUID			= "";
			m_dtWorkListProcessDate = DateTime.Now;
			m_iWorkListStatus		= 0;
			m_iWorkListPriority		= 0;
			m_sTemplate				= "";
			m_iPanelSource			= 0;
			
			m_sPanelNotes			= "";
			m_iEncryptionKey		= 0;
			m_iDatalock				= 0;
			m_iConnectionType		= 0;
		}

		/// <summary>
		/// This is the only way to get an instance. The result has all defaults and Dirty false,
		/// ready for LoadData or for direct property sets.
		/// </summary>
		public static CAccountData Create()
		{
			return new CAccountData();
		}

		/// <summary>
		/// Fills fields from a row and leaves the constructor default in place for every column
		/// that is DBNull. Every column named here must exist in the row, or the indexer throws.
		/// Dirty is not cleared here, so loading alone never sets it.
		/// </summary>
		public void LoadData(DataRow oDataRow)
		{
			if(oDataRow["GUID"]				!= System.DBNull.Value) 
			{
				m_sPanelGUID			= oDataRow["GUID"].ToString();
			}
			if(oDataRow["PanelType"]		!= System.DBNull.Value) 
			{
				// Short columns are parsed through their text, so a value outside -32768..32767
				// throws OverflowException and stops the load part way.
				m_iPanelType			= Int16.Parse(oDataRow["PanelType"].ToString());
			}
			if(oDataRow["Name"]				!= System.DBNull.Value) 
			{
				// The string and DateTime columns are read with direct casts, so a column of
				// another type throws InvalidCastException. Columns read with ToString accept any
				// type.
				m_sName					= (string)oDataRow["Name"];
			}
			// OrigName keeps the name as loaded, so a later rename can be compared against it.
			if(oDataRow["Name"]				!= System.DBNull.Value) 
			{
				m_sOrigName				= (string)oDataRow["Name"];
			}
			if(oDataRow["Description"]		!= System.DBNull.Value) 
			{
				m_sDescription			= (string)oDataRow["Description"];
			}
			if(oDataRow["Address"]			!= System.DBNull.Value) 
			{
				m_sAddress				= (string)oDataRow["Address"];
			}
			if(oDataRow["Contact"]			!= System.DBNull.Value) 
			{
				m_sContact				= (string)oDataRow["Contact"];
			}
			if(oDataRow["CreateDate"]		!= System.DBNull.Value) 
			{
				m_dtCreateDate			= (System.DateTime)oDataRow["CreateDate"];
			}
			if(oDataRow["LastModified"]		!= System.DBNull.Value) 
			{
				m_dtLastModified		= (System.DateTime)oDataRow["LastModified"];
			}
			if(oDataRow["LastCommunication"]!= System.DBNull.Value) 
			{
				m_dtLastCommunication	= (System.DateTime)oDataRow["LastCommunication"];
			}
			if(oDataRow["Dataphone"]		!= System.DBNull.Value) 
			{
				m_sDataphone			= (string)oDataRow["Dataphone"];
			}
			if(oDataRow["PIFDataFile"]		!= System.DBNull.Value) 
			{
				m_sPIFDataFile			= (string)oDataRow["PIFDataFile"];
			}
			if(oDataRow["Locked"]			!= System.DBNull.Value) 
			{
				m_iLocked				= Int16.Parse(oDataRow["Locked"].ToString());
			}
			if(oDataRow["Category"]			!= System.DBNull.Value) 
			{
				m_sCategory				= (string)oDataRow["Category"];
			}
			if(oDataRow["TempPassCode"]		!= System.DBNull.Value) 
			{
				m_sTempPassCode			= (string)oDataRow["TempPassCode"];
				// Must run after TempPassCode is assigned, because it splits that field into
				// IPAddress, PanelPort and TimeOut.
				ExtractTempPassCode();
			}
			if(oDataRow["AccountID"]		!= System.DBNull.Value) 
			{
				// ToString is used here, so a numeric AccountID column is kept as its text form.
				m_sAccountID			= oDataRow["AccountID"].ToString();
			}
			if(oDataRow["LastReceive"]		!= System.DBNull.Value) 
			{
				m_dtLastReceive			= (System.DateTime)oDataRow["LastReceive"];
			}
			if(oDataRow["LastSend"]			!= System.DBNull.Value) 
			{
				m_dtLastSend			= (System.DateTime)oDataRow["LastSend"];
			}
			if(oDataRow["TwoFishKey"]		!= System.DBNull.Value) 
			{
				m_sTwoFishKey			= oDataRow["TwoFishKey"].ToString();
			}
			if(oDataRow["EncryptionType"]	!= System.DBNull.Value) 
			{
				m_iEncryptionType		= Int16.Parse(oDataRow["EncryptionType"].ToString());
			}
			if(oDataRow["UnattendedStatus"]	!= System.DBNull.Value) 
			{
				m_iUnattendedStatus		= Int16.Parse(oDataRow["UnattendedStatus"].ToString());
			}
			if(oDataRow["ZoneOffset"]		!= System.DBNull.Value) 
			{
				m_iZoneOffset			= Int16.Parse(oDataRow["ZoneOffset"].ToString());
			}
			if(oDataRow["VoicePhone"]		!= System.DBNull.Value) 
			{
				m_sVoicePhone			= oDataRow["VoicePhone"].ToString();
			}
			if(oDataRow["RomRevision"]		!= System.DBNull.Value) 
			{
				m_sRomRevision			= oDataRow["RomRevision"].ToString();
			}
			if(oDataRow["Type"]				!= System.DBNull.Value) 
			{
				m_sType					= oDataRow["Type"].ToString();
			}
			if(oDataRow["TimeWindowGUID"]	!= System.DBNull.Value) 
			{
				m_sTimeWindowGUID		= oDataRow["TimeWindowGUID"].ToString();
			}
			if(oDataRow["ActionMask"]		!= System.DBNull.Value) 
			{
				m_iActionMask			= Int16.Parse(oDataRow["ActionMask"].ToString());
			}
			if(oDataRow["WorkListGUID"]		!= System.DBNull.Value) 
			{
				m_sWorkListGUID			= oDataRow["WorkListGUID"].ToString();
			}
			if(oDataRow["ProcessDate"]		!= System.DBNull.Value) 
			{
				m_dtWorkListProcessDate	= (System.DateTime)oDataRow["ProcessDate"];
			}
			if(oDataRow["Status"]			!= System.DBNull.Value) 
			{
				m_iWorkListStatus		= Int16.Parse(oDataRow["Status"].ToString());
			}
			if(oDataRow["Priority"]			!= System.DBNull.Value) 
			{
				m_iWorkListPriority		= Int16.Parse(oDataRow["Priority"].ToString());
			}
			// 3.2.2nd modification
			if(oDataRow["PanelSource"]		!= System.DBNull.Value) 
			{
				m_iPanelSource			= Int16.Parse(oDataRow["PanelSource"].ToString());
			}

			// The Memo column goes into the field behind PanelNotes.
			if(oDataRow["Memo"]				!= System.DBNull.Value) 
			{
				m_sPanelNotes			= oDataRow["Memo"].ToString();
			}
			
			if(oDataRow["EncryptionKeyID"]		!= System.DBNull.Value) 
			{
				// The EncryptionKeyID and DatalockID columns are parsed as Int16 even though the
				// fields are int, so values above 32767 throw.
				m_iEncryptionKey		= Int16.Parse(oDataRow["EncryptionKeyID"].ToString());
			}
			
			if(oDataRow["DatalockID"]		!= System.DBNull.Value) 
			{
				m_iDatalock				= Int16.Parse(oDataRow["DatalockID"].ToString());
			}
			
			if(oDataRow["EntId"]			!= System.DBNull.Value) 
			{
				// EntId is parsed as Int32, unlike the other numeric columns here.
				m_iEntID				= Int32.Parse(oDataRow["EntId"].ToString());
			}
		}

		/// <summary>
		/// Converted input pass code to seperate variables
		/// </summary>
		private void ExtractTempPassCode()
		{
			string[] passCode = m_sTempPassCode.Split(',');
			try
			{
				if (passCode.Length == 1)
				{
					m_sPanelPort    = passCode[0];
				}
				else
				{
					// With exactly two parts, the IP and port are assigned, then reading index 2
					// throws. The catch swallows the exception, so the timeout keeps its earlier
					// value.
					m_sIpAddress    = passCode[0];
					m_sPanelPort    = passCode[1];
					m_sTimeOut      = passCode[2];
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Like most setters below, this one compares before assigning. Storing the same value
		/// again leaves Dirty as it was.
		/// </summary>
		public string Address
		{
			get
			{
				return m_sAddress;
			}
			set
			{
				if(m_sAddress != value)
				{
					m_bDirty = true;
					m_sAddress = value;
				}
			}
		}

		public string Description
		{
			get
			{
				return m_sDescription;
			}
			set
			{
				if(m_sDescription != value)
				{
					m_bDirty = true;
					m_sDescription = value;
				}
			}
		}

		public string Contact
		{
			get
			{
				return m_sContact;
			}
			set
			{
				if(m_sContact != value)
				{
					m_bDirty = true;
					m_sContact = value;
				}
			}
		}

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
		/// <summary>
		/// OrigName is also set from Name during loading. Setting it here raises Dirty just as a
		/// Name change does.
		/// </summary>
		public string OrigName
		{
			get
			{
				return m_sOrigName;
			}
			set
			{
				if(m_sOrigName != value)
				{
					m_bDirty = true;
					m_sOrigName = value;
				}
			}
		}

		public DateTime CreateDate
		{
			get
			{
				return m_dtCreateDate;
			}
			set
			{
				if(m_dtCreateDate != value)
				{
					m_bDirty = true;
					m_dtCreateDate = value;
				}
			}
		}

		public DateTime LastCommunication
		{
			get
			{
				return m_dtLastCommunication;
			}
			// There is no equality check here, so any assignment raises Dirty, even one that
			// repeats the current value.
			set
			{
					m_bDirty = true;
					m_dtLastCommunication = value;
			}
		}

		public DateTime LastModified
		{
			get
			{
				return m_dtLastModified;
			}
			set
			{
				if(m_dtLastModified != value)
				{
					m_bDirty = true;
					m_dtLastModified = value;
				}
			}
		}

		/// <summary>
		/// This property is spelled LastRecieve. It backs m_dtLastReceive, which is loaded from the
		/// LastReceive column.
		/// </summary>
		public DateTime LastRecieve
		{
			get
			{
				return m_dtLastReceive;
			}
			set
			{
				if(m_dtLastReceive != value)
				{
					m_bDirty = true;
					m_dtLastReceive = value;
				}
			}
		}

		public DateTime LastSend
		{
			get
			{
				return m_dtLastSend;
			}
			set
			{
				if(m_dtLastSend != value)
				{
					m_bDirty = true;
					m_dtLastSend = value;
				}
			}
		}

		public short PanelType
		{
			get
			{
				return m_iPanelType;
			}
			set
			{
				if(m_iPanelType != value)
				{
					m_bDirty = true;
					m_iPanelType = value;
				}
			}
		}

		public short UnattendedStatus
		{
			get
			{
				return m_iUnattendedStatus;
			}
			set
			{
				if(m_iUnattendedStatus != value)
				{
					m_bDirty = true;
					m_iUnattendedStatus = value;
				}
			}
		}

		public short ZoneOffset
		{
			get
			{
				return m_iZoneOffset;
			}
			set
			{
				if(m_iZoneOffset != value)
				{
					m_bDirty = true;
					m_iZoneOffset = value;
				}
			}
		}

		public string DataPhone
		{
			get
			{
				return m_sDataphone;
			}
			set
			{
				if(m_sDataphone != value)
				{
					m_bDirty = true;
					m_sDataphone = value;
				}
			}
		}

		public string PifDataFile
		{
			get
			{
				return m_sPIFDataFile;
			}
			set
			{
				if(m_sPIFDataFile != value)
				{
					m_bDirty = true;
					m_sPIFDataFile = value;
				}
			}
		}

		public short Locked
		{
			get
			{
				return m_iLocked;
			}
			set
			{
				if(m_iLocked != value)
				{
					m_bDirty = true;
					m_iLocked = value;
				}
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
				if(m_sCategory != value)
				{
					m_bDirty = true;
					m_sCategory = value;
				}
			}
		}

		public string VoicePhone
		{
			get
			{
				return m_sVoicePhone;
			}
			set
			{
				if(m_sVoicePhone != value)
				{
					m_bDirty = true;
					m_sVoicePhone = value;
				}
			}
		}

		public string Type
		{
			get
			{
				return m_sType;
			}
			set
			{
				if(m_sType != value)
				{
					m_bDirty = true;
					m_sType = value;
				}
			}
		}

		public string RomRevision
		{
			get
			{
				return m_sRomRevision;
			}
			set
			{
				if(m_sRomRevision != value)
				{
					m_bDirty = true;
					m_sRomRevision = value;
				}
			}
		}

		public string AccountID
		{
			//3.2.2nd modification
			get
			{
				// The getter hides the ID whenever PanelSource is non-zero, but the setter stores
				// it regardless. For example, with PanelSource 1, setting "1234" makes the getter
				// return "". The field still holds "1234", and it is returned again once
				// PanelSource is 0.
				if ( m_iPanelSource == 0 )
				{
				return m_sAccountID;
				}
				else
				{
				return "";
				}
			}
			set
			{
				if(m_sAccountID != value)
				{
					m_bDirty = true;
					m_sAccountID = value;
				}
			}
		}

		public string GUID
		{
			get
			{
				return m_sPanelGUID;
			}
			set
			{
				if(m_sPanelGUID != value)
				{
					m_bDirty = true;
					m_sPanelGUID = value;
				}
			}
		}

		/// <summary>
		/// Callers clear the flag here, for example after saving. No other member in the class sets
		/// it to false.
		/// </summary>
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

		public string TempPassCode
		{
			get
			{
				// The getter rebuilds the pass code from the three parts on every read and
				// overwrites the stored field. For example, an empty IP and timeout with port
				// "4000" give ",4000,". A row value of "4000" therefore reads back as ",4000,".
				m_sTempPassCode = m_sIpAddress + "," + m_sPanelPort + "," +  m_sTimeOut;
				return m_sTempPassCode;
			}
			set
			{
				// The comparison uses the stored field, which may still hold a raw or stale value
				// until the getter runs. Changes made through IPAddress, PanelPort or TimeOut are
				// not copied into that field until then.
				if(m_sTempPassCode != value)
				{
					m_bDirty = true;

					string[] passCode = value.Split(',');
					// Only a value with exactly three parts updates the split fields; any other
					// count is stored as is, and the next get overwrites it with the joined parts.
					if (passCode.Length == 3)
					{
						m_sIpAddress    = passCode[0];
						m_sPanelPort    = passCode[1];
						m_sTimeOut      = passCode[2];
					}
					m_sTempPassCode = value;
				}
			}
		}

		public string IPAddress
		{
			get
			{
				return m_sIpAddress;
			}
			set
			{
				// A change here updates only the IP part. The joined pass code picks it up on the
				// next TempPassCode read.
				if(m_sIpAddress != value)
				{
					m_bDirty = true;
					m_sIpAddress = value;
				}
			}
		}

		public string PanelPort
		{
			get
			{
				return m_sPanelPort;
			}
			set
			{
				if(m_sPanelPort != value)
				{
					m_bDirty = true;
					m_sPanelPort = value;
				}
			}
		}

		public string TimeOut
		{
			get
			{
				return m_sTimeOut;
			}
			set
			{
				if(m_sTimeOut != value)
				{
					m_bDirty = true;
					m_sTimeOut = value;
				}
			}
		}

		/// <summary>
		/// This property exposes the TimeWindowGUID column's value under a different name.
		/// </summary>
		public string TimeWindowAssignment
		{
			get
			{
				return m_sTimeWindowGUID;
			}
			set
			{
				if(m_sTimeWindowGUID != value)
				{
					m_bDirty = true;
					m_sTimeWindowGUID = value;
				}
			}
		}

		/// <summary>
		/// This property is the ActionMask column under another name. Loading caps the value at the
		/// Int16 range, but this setter accepts any int.
		/// </summary>
		public int PanelSyncOption
		{
			get
			{
				return m_iActionMask;
			}
			set
			{
				if(m_iActionMask != value)
				{
					m_bDirty = true;
					m_iActionMask = value;
				}
			}
		}

		public int WorkListPriority
		{
			get
			{
				return m_iWorkListPriority;
			}
			set
			{
				if(m_iWorkListPriority != value)
				{
					m_bDirty = true;
					m_iWorkListPriority = value;
				}
			}
		}

		public int WorkListStatus
		{
			get
			{
				return m_iWorkListStatus;
			}
			set
			{
				if(m_iWorkListStatus != value)
				{
					m_bDirty = true;
					m_iWorkListStatus = value;
				}
			}
		}
		
		public DateTime WorkListProcessDate
		{
			get
			{
				return m_dtWorkListProcessDate;
			}
			set
			{
				if(m_dtWorkListProcessDate != value)
				{
					m_bDirty = true;
					m_dtWorkListProcessDate = value;
				}
			}
		}

		public string WorkListGUID
		{
			get
			{
				return m_sWorkListGUID;
			}
			set
			{
				if(m_sWorkListGUID != value)
				{
					m_bDirty = true;
					m_sWorkListGUID = value;
				}
			}
		}

		/// <summary>
		/// Because LoadData never fills this field, a loaded account reports an empty template
		/// until the setter is used.
		/// </summary>
		public string Template
		{
			get
			{
				return m_sTemplate;
			}
			set
			{
				if(m_sTemplate != value)
				{
					m_bDirty = true;
					m_sTemplate = value;
				}
			}
		}

		// 3.2.2nd modification
		public short PanelSource
		{
			get
			{
				// The value is loaded from the PanelSource column. Any non-zero value makes the
				// AccountID getter return an empty string.
				return m_iPanelSource;
			}
			// This setter never sets Dirty, so changing PanelSource alone is not seen as an
			// unsaved edit.
			set
			{
				m_iPanelSource = value;
			}
		}

		// 3.2.3 modification
		public int EncryptionType
		{
			get	
			{ 
				// A new account reports 1 here unless the row's EncryptionType column supplies
				// another value.
				return m_iEncryptionType; 
			}
			set	
			{ 
				if(m_iEncryptionType != value)
				{
					m_bDirty = true;
					m_iEncryptionType = value;
				}
			}
		}
		public string TwoFishKey
		{
			get	
			{ 
				// The value is loaded from the TwoFishKey column through ToString.
				return m_sTwoFishKey; 
			}
			set	
			{
				if(m_sTwoFishKey != value)
				{
					m_bDirty = true;
					m_sTwoFishKey = value;
				}
			}
		}

		// 3.3.5.2nd Modification
		public string PanelNotes
		{
			get	
			{ 
				// The value comes from the Memo column and defaults to an empty string.
				return m_sPanelNotes; 
			}
			set	
			{
				if(m_sPanelNotes != value)
				{
					m_bDirty = true;
					m_sPanelNotes = value;
				}
			}
		}

		//v3.4.2.1
		public int EntID
		{
			get
			{
				// Loaded from the EntId column, this is the only field LoadData parses as Int32.
				// Without that column it stays 0.
				return m_iEntID; 
			}
			set	
			{
				if(m_iEntID != value)
				{
					m_bDirty = true;
					m_iEntID = value;
				}
			}
		}

		//3.4.2.1
		public int ConnectionType
		{
			get
			{
				// The value stays 0 for a loaded account, since LoadData has no ConnectionType
				// column.
				return m_iConnectionType; 
			}
			set	
			{
				if(m_iConnectionType != value)
				{
					m_bDirty = true;
					m_iConnectionType = value;
				}
			}
		}

		//3.5.2.2
		public int EncryptionKey
		{
			get	
			{ 
				// The value is loaded from the EncryptionKeyID column.
				return m_iEncryptionKey; 
			}
			set	
			{ 
				if(m_iEncryptionKey != value)
				{
					m_bDirty = true;
					m_iEncryptionKey = value;
				}
			}
		}
		//3.5.2.2
		public int Datalock
		{
			get	
			{ 
				// The value is loaded from the DatalockID column.
				return m_iDatalock; 
			}
			set	
			{ 
				if(m_iDatalock != value)
				{
					m_bDirty = true;
					m_iDatalock = value;
				}
			}
		}

		#endregion
	}
}
