/*
 * Turns typed requests (a TableType or DataType plus a condition or record object) into SQL text
 * and runs it over two ADO.NET connections: a server database and a local one, held by one lazily
 * built instance. GetInstance constructs the object, opens the server connection and then the
 * local one, and caches panel-type and account rows filtered by the local modem table. Reads fill
 * a fresh DataSet through the shared server command and adapter. Most writes go through
 * ExecuteNonQuery, which passes the text through AdaptSql. The "Access" database-type setting
 * chooses boolean literals, date order and SQL form. Dispose clears the instance so the next
 * GetInstance rebuilds it.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.Common;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using BRATEZA.Encryption;
using BRATEZA.RAMVTypeLib;
using BRATEZA.DataStorage;
using BRATEZA.ExceptionHandler;
using RAMV.GlobalSettings; 

namespace BRATEZA.DataBaseManager
{
	/// <summary>
	/// At most one instance is held at a time. The constructor is private, and GetInstance creates
	/// the object once, stores it in sm_oDatabase and returns that same object until Dispose clears
	/// the field. Code that must not trigger creation or connection opening can use
	/// GetDatabaseObject instead.
	/// </summary>
	public class CDatabaseManager 
	{	
		/// <summary>
		/// The shared instance. It is null before the first successful GetInstance, after a failed
		/// creation (GetInstance resets it) and after Dispose.
		/// </summary>
		private static CDatabaseManager sm_oDatabase;
		/// <summary>
		/// The constructor fills this from the settings only when it is null or whitespace. A value
		/// assigned from inside this assembly before the first GetInstance is used instead. Because
		/// the field is static it survives Dispose, so a rebuilt instance connects with the same
		/// string.
		/// </summary>
		internal static string m_sServerConnectString;
		/// <summary>
		/// Rows of the PanelTypes query (PanelTypeID, PanelTypeName, PIFDataFile, PanelSource),
		/// filtered by GetInstance to the panel type IDs listed in the local
		/// ModemStrings/SupportedPanels join.
		/// </summary>
		private static DataRow[] sm_oDataRowCollection;
		/// <summary>
		/// Rows of the three-argument PanelAccount query, filtered like sm_oDataRowCollection. That
		/// query has no Category filter, so both 'U' and 'T' rows of a supported type are kept.
		/// </summary>
		private static DataRow[] sm_oSupportedAccounts ;
		// The connections are opened through the ADO.NET provider that CGlobalSettings names
		// (OleDb for an Access file, SQLite otherwise).
		private DbProviderFactory m_oFactory;
		/// <summary>
		/// The server command and adapter are shared by ExecuteNonQuery, GetDataTable, GetRecord,
		/// CheckDuplicateRecord, CreateDatabase and ExecuteNonQueryForP2PTable. Each call
		/// overwrites CommandText, and the read methods reassign the adapter's SelectCommand to
		/// this command before every Fill.
		/// </summary>
		private DbConnection m_oOleDbServerConnection;
		private DbCommand m_oOleDbServerCommand;
		private DbDataAdapter m_oOleDbServerDataAdapter;
		/// <summary>
		/// Built once in the constructor from the settings. For an Access database, extra provider
		/// and password keys are appended to it.
		/// </summary>
		private string m_sLocalConnectString;
		/// <summary>
		/// The local connection serves only the PanelModemStrings read, the PanelModemData update
		/// and ExecuteNonQueryLocal. Everything else uses the server connection.
		/// </summary>
		private DbConnection m_oOleDbLocalConnection;
		private DbCommand m_oOleDbLocalCommand;
		private DbDataAdapter m_oOleDbLocalDataAdapter;
		private CResourceManger m_oResourceManger = null;
		/// <summary>
		/// Replaced by a new CCrypt on every Operator insert or update. The Password column
		/// receives this object's EncryptString output, not the plain value.
		/// </summary>
		private CCrypt m_oEncryption = null;
		
		/// <summary>
		/// The setter is public, so callers may replace the cached rows. GetInstance overwrites
		/// them only when it builds a new instance.
		/// </summary>
		public static DataRow[] SupportedAccounts
		{
			get{return sm_oSupportedAccounts; }
			set{sm_oSupportedAccounts = value; }
		}
		public static DataRow[] DataRowCollection
		{
			get{return sm_oDataRowCollection; }
			set{sm_oDataRowCollection = value; }
		}
		/// <summary>
		/// Not const because SETDateFormatter rewrites it once the server connection opens:
		/// day-first for Access, month-first otherwise. The quoted '/' and ':' are literal
		/// characters, so the text does not follow the current culture's separators. The initial
		/// value is the day-first pattern.
		/// </summary>
		string DATE_FORMATTER = "dd'/'MM'/'yyyy HH':'mm':'ss";
		/// <summary>
		/// 24-hour hours and minutes, e.g. 2:07 PM becomes "14:07". Time windows and schedules are
		/// written with it, and WorkListEdit parses the same text back with TimeSpan.Parse.
		/// </summary>
		const string TIME_FORMATTER = "HH':'mm";

		/// <summary>
		/// The constructor only reads the settings and picks the provider factory. No connection is
		/// created or opened here, so GetInstance must call OpenServerConnection and
		/// OpenLocalConnection before any query method is usable.
		/// </summary>
		private CDatabaseManager()
		{
			m_oResourceManger = CResourceManger.GetInstance();
			if(string.IsNullOrWhiteSpace(m_sServerConnectString))
			{
				m_sServerConnectString = CGlobalSettings.GetServerDBConnectString();
			}

			//Initialize the Connection for LocalDatabase
			m_sLocalConnectString = CGlobalSettings.GetLocalDBConnectString();
			// This exact, case-sensitive comparison with "Access" recurs throughout the class. It
			// decides local connection keys, boolean literals ("Yes"/"No" against 1/0), the date
			// order and whether AdaptSql rewrites UPDATE statements.
			if (CGlobalSettings.GetFolderValue(FolderType.DatabaseType) == "Access")
			{
				m_sLocalConnectString += "; MS Access;Pwd='<local-db-password>'";
			}
			// DbProviderFactories.GetFactory throws ArgumentException when the invariant name from
			// the settings is not registered. A wrong provider setting therefore fails during
			// construction, before any connection exists.
			m_oFactory = DbProviderFactories.GetFactory(CGlobalSettings.GetDBProviderName());
		}

		/// <summary>
		/// The name of the SQL script that creates a new database (schema and seed rows),
		/// embedded in this assembly.
		/// </summary>
		public const string CreateScriptName = "RAMV.sql";

		/// <summary>
		/// The record layout of the history export, embedded in this assembly and written into
		/// the database folder with a new database.
		/// </summary>
		public const string HistoryDefinitionName = "History.def";

		/// <summary>
		/// Creates the tables and seed rows of a new database from the embedded script, and the
		/// database folder's History.def when it is missing.
		/// </summary>
		private void CreateDatabase()
		{
			// The whole embedded script is sent as a single command text through one
			// ExecuteNonQuery on the shared server command. The script must be something the
			// provider accepts in one call, and the server connection must already be open;
			// OpenServerConnection calls this only after Open.
			using (Stream oStream = typeof(CDatabaseManager).Assembly.GetManifestResourceStream(CreateScriptName))
			using (StreamReader oReader = new StreamReader(oStream))
			{
				m_oOleDbServerCommand.CommandText = oReader.ReadToEnd();
				m_oOleDbServerCommand.CommandType = CommandType.Text;
				m_oOleDbServerCommand.ExecuteNonQuery();
			}
			// The path is built by plain concatenation, so the folder string from the settings
			// must already end with a directory separator for the file to land inside that folder.
			string sHistoryDefinition = CGlobalSettings.GetDataBaseFolder() + HistoryDefinitionName;
			// An existing History.def is left untouched. Only a missing file is written from the
			// embedded copy.
			if (!File.Exists(sHistoryDefinition))
			{
				using (Stream oStream = typeof(CDatabaseManager).Assembly.GetManifestResourceStream(HistoryDefinitionName))
				using (FileStream oFile = File.Create(sHistoryDefinition))
				{
					oStream.CopyTo(oFile);
				}
			}
		}

		/// <summary>
		/// Jet accepts "UPDATE T SET T.Column = ..."; other databases take the column without the
		/// table name. For a database that is not Access the target table's prefix is dropped
		/// outside quoted values.
		/// </summary>
		private static string AdaptSql(string sQuery)
		{
			// For Access the text is returned unchanged, because Jet accepts the table-qualified
			// SET columns that SetRecord and UpdateLanguage produce.
			if (CGlobalSettings.GetFolderValue(FolderType.DatabaseType) == "Access")
			{
				return sQuery;
			}
			// Only statements that start with "UPDATE <table> SET" are rewritten. INSERT, DELETE
			// and SELECT text, and UPDATEs in other shapes, pass through untouched.
			Match oMatch = Regex.Match(sQuery, @"^\s*UPDATE\s+(\w+)\s+SET\s", RegexOptions.IgnoreCase);
			if (!oMatch.Success)
			{
				return sQuery;
			}
			// Matches the target table name followed by a dot and then a word character or '['.
			// The leading \b keeps it from matching inside a longer name: for table Panel,
			// "tblPanel." is left alone while "Panel.Name" and "panel.[Key]" lose their prefix.
			// Prefixes of other tables are kept.
			Regex oPrefix = new Regex(@"\b" + oMatch.Groups[1].Value + @"\.(?=\[?\w)", RegexOptions.IgnoreCase);
			// Splitting on single quotes puts text outside literals at even indexes, so only those
			// parts are rewritten. Example: "UPDATE Operator SET Operator.Name = 'it''s
			// Operator.x' WHERE Operator.GUID = 'g'" becomes "UPDATE Operator SET Name = 'it''s
			// Operator.x' WHERE GUID = 'g'". A doubled quote yields an empty odd part, so the
			// even/odd parity still holds.
			string[] aParts = sQuery.Split('\'');
			for (int i = 0; i < aParts.Length; i += 2)
			{
				aParts[i] = oPrefix.Replace(aParts[i], "");
			}
			return string.Join("'", aParts);
		}

		/// <summary>
		/// The steps run in this order: decide whether a new database is needed, create the folder,
		/// build the connection, adapter and command from the factory, open, run the create script
		/// if needed, fix the date format, read the alias XML, then check the connection state.
		/// Only InvalidOperationException and DbException are turned into DataBaseConnectionFailed,
		/// with the original as inner exception. Other exceptions propagate as they are.
		/// </summary>
		private void OpenServerConnection()
		{
			try
			{				
				//Open the Server Connection; a database that is not Access is created from the
				//script when its file does not exist yet
				bool bCreate = CGlobalSettings.DBTypeSQL && !File.Exists(CGlobalSettings.GetServerDBFile());
				if (bCreate)
				{
					// The folder is created first so the file path named in the settings can exist
					// when the connection opens.
					Directory.CreateDirectory(CGlobalSettings.GetDataBaseFolder());
				}
				m_oOleDbServerConnection = m_oFactory.CreateConnection();
				m_oOleDbServerConnection.ConnectionString = m_sServerConnectString;
				m_oOleDbServerDataAdapter = m_oFactory.CreateDataAdapter();
				m_oOleDbServerCommand = m_oOleDbServerConnection.CreateCommand();
				m_oOleDbServerConnection.Open();
				// The schema and seed rows are created only on the pass where the file was
				// missing. An existing file is never re-scripted.
				if (bCreate)
				{
					CreateDatabase();
				}

				// This must run before any insert or update formats a date with DATE_FORMATTER.
				// Until then the field still holds its day-first initial value.
				SETDateFormatter();
				CGlobalSettings.ReadXMLForAliasName();

				//if server connection is open
				if (m_oOleDbServerConnection.State == ConnectionState.Open)
				{
					m_oOleDbServerCommand.Connection = m_oOleDbServerConnection;
				}
				else
				{
					throw new DataBaseConnectionFailed (m_oResourceManger.GetResourceString("R5M_EXCEPTION_13","Database connection failed."));
				}
			}
			catch(InvalidOperationException ex)
			{
				//Errors would occur if Database is open by another user.				
				throw new DataBaseConnectionFailed(m_oResourceManger.GetResourceString("R5M_EXCEPTION_13","Database connection failed."), ex);
			}
			catch(DbException oex)
			{
				//Errors would occur if Database is open by another user.	
				throw new DataBaseConnectionFailed(m_oResourceManger.GetResourceString("R5M_EXCEPTION_13","Database connection failed."), oex);
			}
		}

		/// <summary>
		/// No exception is caught here: a failing Open propagates the provider's own exception, and
		/// GetInstance then discards the half-built instance. The ApplicationException is thrown
		/// only when Open returns without the state being Open.
		/// </summary>
		private void OpenLocalConnection()
		{
			//Open the Local Connection		
			m_oOleDbLocalConnection = m_oFactory.CreateConnection();
			m_oOleDbLocalConnection.ConnectionString = m_sLocalConnectString;
			m_oOleDbLocalDataAdapter = m_oFactory.CreateDataAdapter();
			m_oOleDbLocalCommand = m_oOleDbLocalConnection.CreateCommand();
			m_oOleDbLocalConnection.Open();

			//If local connection is open
			if(m_oOleDbLocalConnection.State == ConnectionState.Open)
			{
				this.m_oOleDbLocalCommand.Connection = m_oOleDbLocalConnection;
			}
			else
			{
				throw new ApplicationException(m_oResourceManger.GetResourceString("R5M_EXCEPTION_18","Local Connection Could Not be created"));
			}
		}

		/// <summary>
		/// Runs on the shared server command, so the text of any earlier read is replaced. The
		/// return value is the provider's affected-row count. A failure shows the stack trace in a
		/// message box and is then rethrown as DBChangeFailedException wrapping the original.
		/// SetRecord, DeleteRecord, InsertRecord and UpdateLanguage end up here.
		/// </summary>
		public int ExecuteNonQuery(string query)
		{
			try
			{
				m_oOleDbServerCommand.CommandText = AdaptSql(query);
				m_oOleDbServerCommand.CommandType = CommandType.Text;
				return m_oOleDbServerCommand.ExecuteNonQuery();
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.StackTrace);
				throw new DBChangeFailedException(m_oResourceManger.GetResourceString("R5M_EXCEPTION_15","Database change failed."), ex);
			}
		}

        /// <summary>
        /// Unlike the text-only overload, this builds a fresh command on the server connection and
        /// disposes it afterwards, so the shared command's text is not touched. The parameters are
        /// attached in the order given, and the query still passes through AdaptSql.
        /// </summary>
        public int ExecuteNonQuery( string query, params DbParameter[] arguments ) 
        {
            try 
            {
                using (DbCommand command = m_oOleDbServerConnection.CreateCommand())
                {
                    command.CommandText = AdaptSql(query);
                    command.CommandType = CommandType.Text;
                    command.Parameters.AddRange(arguments);
                    return command.ExecuteNonQuery();
                }
            } 
            catch(Exception ex)
            {
                MessageBox.Show(ex.StackTrace);
                throw new DBChangeFailedException(m_oResourceManger.GetResourceString("R5M_EXCEPTION_15","Database change failed."), ex);
            }
        }

		/// <summary>
		/// Any failure of the first attempt is handled as a missing PrivateSecureNetwork table. The
		/// table is created with its single primary-key column, and the query is run again. The
		/// retry uses sQuery as passed, without AdaptSql. An exception from the CREATE or from the
		/// retry propagates to the caller.
		/// </summary>
		internal int ExecuteNonQueryForP2PTable(string sQuery)
		{
			try
			{
				m_oOleDbServerCommand.CommandText = AdaptSql(sQuery);
				m_oOleDbServerCommand.CommandType = CommandType.Text;
				return m_oOleDbServerCommand.ExecuteNonQuery();
			}
			catch
			{
				string sQuery1 = "CREATE TABLE PrivateSecureNetwork(P2P_Password varchar(255) PRIMARY KEY)";
				m_oOleDbServerCommand.CommandText = sQuery1;
				m_oOleDbServerCommand.CommandType = CommandType.Text;
				m_oOleDbServerCommand.ExecuteNonQuery();
				
				m_oOleDbServerCommand.CommandText = sQuery;
				m_oOleDbServerCommand.CommandType = CommandType.Text;
				return m_oOleDbServerCommand.ExecuteNonQuery();
			}
		}

		/// <summary>
		/// Failures do not propagate: the message is shown and -1 is returned. Otherwise the result
		/// is the affected-row count on the local connection.
		/// </summary>
		internal int ExecuteNonQueryLocal(string sQuery)
		{
			try
			{
				m_oOleDbLocalCommand.CommandText = AdaptSql(sQuery);
				m_oOleDbLocalCommand.CommandType = CommandType.Text;
				return m_oOleDbLocalCommand.ExecuteNonQuery();
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message);
				return -1;
			}
		}

		/// <summary>
		/// The first call, or the first after Dispose or a failed attempt, builds the instance:
		/// server connection, then local connection, then three reads. PanelTypes and the
		/// PanelAccount list come from the server, and PanelModemStrings comes from the local
		/// database. The local read requires OpenLocalConnection to have run. Later calls return
		/// the stored instance without touching the database.
		/// </summary>
		public static CDatabaseManager GetInstance()
		{
			try
			{
				if( sm_oDatabase == null )
				{
					sm_oDatabase = new CDatabaseManager();		

					sm_oDatabase.OpenServerConnection();

					sm_oDatabase.OpenLocalConnection();

					DataTable loPnlTable = sm_oDatabase.GetDataTable(TableType.PanelType);
					DataTable loModemInfoTable = sm_oDatabase.GetDataTable(TableType.PanelModemStrings);
					DataTable loAccountInfoTable = sm_oDatabase.GetDataTable(TableType.PanelAccount, ConditionType.List, null);
					string lsFilterExp = string.Empty;
					// Builds an OR filter from the local table's IDs. For IDs 3 and 5 it reads
					// "PanelTypeID = 3 or PanelTypeID = 5 or " before trimming.
					foreach( DataRow row in loModemInfoTable.Rows )
					{
						lsFilterExp += "PanelTypeID = " + row["PanelTypeID"].ToString() + " or ";
					}
					// TrimEnd removes any trailing run of the characters ' ', 'o' and 'r', not the
					// exact word: "... = 5 or " becomes "... = 5", because the filter ends in a
					// digit. With no modem rows the filter stays empty, and DataTable.Select("")
					// returns every row, so both caches then hold all rows.
					lsFilterExp = lsFilterExp.TrimEnd(" or ".ToCharArray());
					sm_oDataRowCollection = loPnlTable.Select(lsFilterExp);
					// The same filter is applied to the account rows; they carry the PanelTypeID
					// column through the query's alias.
					sm_oSupportedAccounts = loAccountInfoTable.Select(lsFilterExp);
				}
			}
			catch(Exception ex)
			{
				// The stored instance is cleared so that the next GetInstance starts over, and the
				// exception is passed on to the caller.
				sm_oDatabase = null;
				throw ex;
			}
			return sm_oDatabase;
		}

		/// <summary>
		/// Returns the stored instance without creating it or opening anything. The result is null
		/// before a successful GetInstance and after Dispose.
		/// </summary>
		public static CDatabaseManager GetDatabaseObject()
		{
			return sm_oDatabase;
		}

		/// <summary>
		/// Closes whichever connections are open and then calls Dispose. Dispose repeats the state
		/// checks, which find both connections closed, and then releases the objects.
		/// </summary>
		public void CloseConnection()
		{
			if ( m_oOleDbServerConnection.State == ConnectionState.Open )
			{
				m_oOleDbServerConnection.Close();
			}

			if( m_oOleDbLocalConnection.State == ConnectionState.Open ) 
			{
				m_oOleDbLocalConnection.Close();
			}

			//dispose current conetxt
			this.Dispose();
		}

		/// <summary>
		/// Dispose expects both connections to have been created, which a successful GetInstance
		/// guarantees. It closes any open connection and disposes both connections plus the local
		/// command and adapter. It then clears sm_oDatabase, so this object must not be used again
		/// and the next GetInstance builds a new one.
		/// </summary>
		public void Dispose()
		{
			if ( m_oOleDbServerConnection.State == ConnectionState.Open )
			{
				m_oOleDbServerConnection.Close();
			}

			if( m_oOleDbLocalConnection.State == ConnectionState.Open ) 
			{
				m_oOleDbLocalConnection.Close();
			}			
			m_oOleDbServerConnection.Dispose();
			m_oOleDbLocalConnection.Dispose();
			m_oOleDbLocalCommand.Dispose();
			m_oOleDbLocalDataAdapter.Dispose();
			sm_oDatabase = null;
		}

		/// <summary>
		/// Maps a table type to a fixed SELECT and fills a new DataSet. PanelModemStrings runs on
		/// the local connection and every other type on the server connection. The first table of
		/// the DataSet is returned, filled with copies of the rows that stay usable after later
		/// queries.
		/// </summary>
		public DataTable GetDataTable(TableType eTableType)
		{
			DataSet oDataSet = new DataSet("DataSet");
			string sCommand = "";
			bool bIsLocalConnection = false;

			switch(eTableType)
			{
				// The LEFT JOIN keeps a panel that has no WorkList row, with its work-list columns
				// null. The INNER JOIN drops a panel whose PanelType has no PanelTypes row.
				// ActionMask is returned under four more aliases, and only Category 'U' rows
				// (panels, as opposed to 'T' templates) are listed.
				case TableType.PanelAccount:
					sCommand = "SELECT  Panel.GUID as KeyValue, Panel.Name, PanelTypes.Name AS PanelType, Panel.AccountID, Panel.Description, Panel.Contact, Panel.ROMRevision, Panel.UnattendedStatus, Panel.PanelType AS PanelTypeID, Panel.Address,Panel.City,Panel.State,Panel.ZipCode, Panel.CreateDate,Panel.LastModified,Panel.LastCommunication, Panel.VoicePhone,Panel.Dataphone,Panel.Template,Panel.Active, Panel.Locked,Panel.ModemID,Panel.TempPassCode,Panel.Category, Panel.LastReceive,Panel.LastSend,Panel.EncryptionType,Panel.UnattendedStatus, Panel.ZoneOffset,Panel.EncryptionKeyID,Panel.DatalockID,Panel.EntId,Panel.ConnectionType, WorkList.GUID AS WorkListGUID, WorkList.TimeWindowGUID, WorkList.ProcessDate, WorkList.Priority, WorkList.ActionMask ,WorkList.ActionMask as PanelSyncOption,WorkList.ActionMask as HistoryRetrievalOption,WorkList.ActionMask as SetPointer, WorkList.ActionMask as SetDateTime, WorkList.Status FROM ((Panel LEFT JOIN WorkList ON Panel.GUID = WorkList.PanelGUID) INNER JOIN PanelTypes ON Panel.PanelType = PanelTypes.PanelTypeID)  WHERE Panel.Category = 'U'";
					break;

				case TableType.PanelAccountAll:
					sCommand = "SELECT Panel.*, Enterprise.Name, Enterprise.Description FROM Enterprise INNER JOIN Panel ON Enterprise.EntId = Panel.EntId WHERE (((Panel.Category)= 'U')) ORDER BY Panel.EntId";
					break;

				// Lists Category 'T' rows, the ones DeleteRecord removes under TemplateByName.
				// LastModified is returned twice, the first copy as LastModifiedString.
				case TableType.TemplateAccount:
					sCommand = "SELECT  tblPanel.GUID as KeyValue, tblPanel.Name, tblPanelType.Name AS PanelType, tblPanel.Description, tblPanel.LastModified As LastModifiedString, tblPanel.LastModified , tblPanel.PanelType AS PanelTypeID, tblPanel.Contact, tblPanel.ROMRevision, tblPanel.UnattendedStatus, tblPanel.Address, tblPanel.CreateDate, tblPanel.LastCommunication, tblPanel.VoicePhone, tblPanel.Dataphone, tblPanel.TempPassCode, tblPanel.LastReceive, tblPanel.LastSend , tblPanel.EncryptionType, tblPanel.ZoneOffset, tblPanel.EncryptionKeyID FROM Panel tblPanel, PanelTypes tblPanelType WHERE tblPanelType.PanelTypeID = tblPanel.PanelType  AND tblPanel.Category = 'T'";
					break;

				// The RIGHT JOIN keeps panels whose EntId matches no Enterprise row, and the LEFT
				// JOIN keeps panels without a WorkList row. There is no Category filter, so panels
				// and templates are both listed, ordered by EntId.
				case TableType.AllAccounts:
					sCommand = "SELECT Panel.*, WorkList.GUID as WorkListGUID, WorkList.PanelGUID, WorkList.TimeWindowGUID, WorkList.ProcessDate, WorkList.Priority, WorkList.ActionMask, WorkList.Status FROM ( Enterprise RIGHT JOIN Panel ON Enterprise.EntId = Panel.EntId ) LEFT JOIN WorkList ON WorkList.PanelGUID= Panel.GUID  ORDER BY Panel.EntId";
					break;

				case TableType.Operator:
					sCommand = "SELECT GUID as KeyValue, Name, UserName, Description, Phone, Address, CreateDate, LastModified, AuthorityLevel, LangID FROM Operator";
					break;

				// The INNER JOIN drops History rows whose EventID has no tblHistoryGroupEvents
				// row. EventDate appears twice, the second time as EventDateStr, and the rows are
				// ordered by CreateDate, then EventDate, then GUID.
				case TableType.History:
					 sCommand = "SELECT GUID as KeyValue, PanelName, EventDate, AccountNum, AreaNum, EventName, Details, GroupID, EventDate As EventDateStr FROM History INNER JOIN tblHistoryGroupEvents ON History.EventID = tblHistoryGroupEvents.EventID ORDER BY CreateDate,EventDate,GUID;";
					break;

				case TableType.Activity:
					sCommand = "SELECT GUID as KeyValue, CreateDate, Category, PanelName, PanelType, AccountNum, [Group], Details, CategoryID, CreateDate As CreateDateStr FROM Activity INNER JOIN ActivityTypes ON Activity.ID = ActivityTypes.ID ORDER by CreateDate;";	
					break;

				case TableType.TimeWindow:
                    sCommand = "SELECT GUID as KeyValue,Name,StartTime as StartTime,StopTime,Status,Type,Description,DayOfWeek FROM TimeWindows";
					break;

				case TableType.SecuritySettings:
					 sCommand = "SELECT ID, SettingName, MinLevel FROM tSecurity";
					break;

				case TableType.HistoryGroupsEvent:
					sCommand = "SELECT HistoryEventGroups.* FROM HistoryEventGroups";
					break;

				case TableType.ActivityTypes:
					sCommand = "SELECT ActivityTypes.* FROM ActivityTypes WHERE CategoryID=0;";
					break;

				case TableType.PanelType:
					sCommand = "SELECT PanelTypeID, Name as PanelTypeName, PIFDataFile, PanelSource FROM PanelTypes;";
					break;

				case TableType.Lottery:
					sCommand = "SELECT * FROM tblLottery";
					break;

				case TableType.ActivityTypeSettings:
					sCommand = "SELECT * FROM ActivityTypes ;";
					break;

				case TableType.DatalockSettings:
					sCommand = "SELECT ID, Type, Value, Name FROM tblDataLock";
					break;

				case TableType.EncryptionSettings:
					sCommand = "SELECT ID, Name, Value FROM tblEncryptionKey";
					break;

				// This is the only type read through the local connection. GetInstance uses its
				// PanelTypeID column to build the supported-type filter.
				case TableType.PanelModemStrings:
					bIsLocalConnection = true;
					sCommand = "SELECT SupportedPanels.PanelTypeID, SupportedPanels.PanelTypeName, ModemStrings.ResetString, ModemStrings.InitString FROM ModemStrings INNER JOIN SupportedPanels ON ModemStrings.ID = SupportedPanels.PanelTypeID ORDER by SupportedPanels.PanelTypeName;";
					break;

				case TableType.ModemStrings:
					// Fixed to DetectString.PanelType 5 and the Access literal Yes. The
					// three-argument overload takes the panel type from its condition and uses 1
					// instead of Yes for other databases.
					sCommand = "SELECT ModemSearch.Name, CommonStrings.InitString, CommonStrings_1.ResetString FROM ((ModemSearch INNER JOIN DetectString ON ModemSearch.ID = DetectString.ModemType) INNER JOIN CommonStrings ON DetectString.InitString = CommonStrings.ID) INNER JOIN CommonStrings AS CommonStrings_1 ON DetectString.ResetString = CommonStrings_1.ID WHERE (((ModemSearch.List)=Yes) AND ((DetectString.PanelType)=5));";
					break;

				case TableType.PanelNotes:
					sCommand = "SELECT PanelNotes.NoteTypeID, PanelNotes.NoteHeader, PanelNotes.Memo, PanelNotes.PanelGUID FROM PanelNotes";
					break;

				case TableType.PanelAccounts:
					sCommand = "SELECT tPnlActs.AccountID, tPnlActs.AreaNumber, tPnlActs.PanelGUID FROM tPnlActs";
					break;

				case TableType.PanelAccountsDSF:
					sCommand = "SELECT tPnlActs.PanelGUID, tPnlActs.AccountID, tPnlActs.AreaNumber FROM tPnlActs";
					break;

				case TableType.Enterprise:
					sCommand = "SELECT Name,EntId,Description FROM Enterprise;";
					break;

				case TableType.User:
					sCommand = "SELECT *   FROM Users;";
					break;

				case TableType.UserGroup:
					sCommand = "SELECT Name FROM UserGroup;";
					break;

				case TableType.Schedule:
					sCommand = "SELECT * FROM Schedule;";
					break;

				case TableType.Holiday:
					sCommand = "SELECT  * FROM Holiday;";
					break;

				case TableType.AvailablePanels:
					// Returns panels with EntId 0 that have a matching PanelTypes row. The
					// three-argument Enterprise query likewise leaves out EntId 0.
					sCommand = "SELECT Panel.Name, Panel.GUID FROM Panel, PanelTypes WHERE Panel.Category='U' AND Panel.EntId=0 AND Panel.PanelType = PanelTypes.PanelTypeID;";
					break;

				case TableType.Areas:
					sCommand = "SELECT UserGrp_PnlActs_Skd_Relation.UsergrpPnlAcctsId, UserGrp_PnlActs_Skd_Relation.SkdId, UserGrp_PnlActs_Skd_Relation.UsergrpPnlAcctsSkdId FROM UserGrp_PnlActs_Skd_Relation";
					break;

				case TableType.Historys:
					sCommand = "SELECT PanelName, EventDate, AccountNum, AreaNum, EventName, Details, GroupID FROM History INNER JOIN tblHistoryGroupEvents ON History.EventID = tblHistoryGroupEvents.EventID";
					break;

				case TableType.HistoryFilter_PanelName:
					sCommand = "SELECT DISTINCT PanelName FROM History ";
					break;

				case TableType.ActivityFilter_PanelName:
					sCommand = "SELECT DISTINCT PanelName FROM Activity ";
					break;

				case TableType.HistoryFilter_AcctNo:
					sCommand = "SELECT DISTINCT AccountNum FROM History ";
					break;

				case TableType.ActivityFilter_AcctNo:
					sCommand = "SELECT DISTINCT AccountNum FROM Activity ";
					break;

				case TableType.BackUpOperator:
					sCommand = "SELECT * FROM Operator ";
					break;

				case TableType.BackUpActivity:
					sCommand = "SELECT * FROM Activity ";
					break;

				case TableType.BackUpHistory:
					sCommand = "SELECT * FROM History ";
					break;

				case TableType.BackUpTimeWindow:
					sCommand = "SELECT * FROM TimeWindows ";
					break;

				case TableType.WorkListAlerts:
					sCommand = "SELECT Alert FROM WorkListAlert";
					break;
			}
			// The local command and adapter are used only for the type flagged above. Both
			// branches set the command before assigning it to the adapter and filling.
			if( bIsLocalConnection )
			{
				m_oOleDbLocalCommand.CommandType = CommandType.Text;
				m_oOleDbLocalCommand.CommandText = sCommand;			
				m_oOleDbLocalDataAdapter.SelectCommand = m_oOleDbLocalCommand;
				m_oOleDbLocalDataAdapter.Fill(oDataSet);
			}
			else
			{
				m_oOleDbServerCommand.CommandType = CommandType.Text;
				m_oOleDbServerCommand.CommandText = sCommand;			
				m_oOleDbServerDataAdapter.SelectCommand = m_oOleDbServerCommand;
				m_oOleDbServerDataAdapter.Fill(oDataSet);
			}
			return oDataSet.Tables[0];
		}

		/// <summary>
		/// The condition's shape depends on the type. It may be a plain value appended to a WHERE
		/// clause, a string cast directly (EnterpriseSelection), an ArrayList of positional values,
		/// or a raw SQL fragment appended as is. Some types ignore it entirely. Every query in this
		/// overload runs on the server connection.
		/// </summary>
		public DataTable GetDataTable( TableType eTableType, ConditionType eConditionType, object oCondition )
		{
			DataSet oDataSet = new DataSet("DataSet");
			string sCommand = "";
	
			switch( eTableType )
			{
				case TableType.Enterprise:
													// Ignores the condition and returns enterprises that
													// no panel refers to, leaving out EntId 0.
													sCommand = "SELECT Enterprise.* FROM Enterprise Where EntId Not IN(Select EntId from Panel) AND EntID<>0";
													break;
			
				case TableType.EnterpriseSelection:
													// The condition is cast with (string), so a boxed
													// number throws InvalidCastException here. Pass the
													// ID as text.
													sCommand = "SELECT Enterprise.* FROM Enterprise Where EntId = " + (string)oCondition;
													break;
								
				case TableType.PanelAccount:
													// Ignores the condition; GetInstance passes null.
													// There is no Category filter, so templates are
													// included alongside panels.
													sCommand = "SELECT tblPanel.GUID,tblPanel.PanelType as PanelTypeID, tblPanel.Name, tblPanelType.Name AS PanelType, tblPanelType.PanelSource, tblPanel.AccountID, tblPanel.Description, tblPanel.Contact, tblPanel.PIFDataFile,tblPanel.ROMRevision, tblPanel.UnattendedStatus, tblPanel.Category FROM Panel tblPanel, PanelTypes tblPanelType WHERE tblPanelType.PanelTypeID = tblPanel.PanelType";
													break;
				case TableType.Account:
													sCommand = "SELECT Panel.GUID, Panel.Name, Panel.Description, Panel.Category, Panel.PIFDataFile FROM Panel WHERE Panel.PanelType = " + (string)oCondition + ";";								
													break;
            
				case TableType.Operator:
													sCommand = "SELECT Name, UserName, Description, Phone FROM Operator" ;
													break;
            
				case TableType.History:
													// The condition's text follows the join directly. It
													// must bring its own leading space and clause
													// keyword, because nothing is inserted between them.
													sCommand = "SELECT GUID as KeyValue, PanelName, EventDate As EventDateString, EventDate , AccountNum, AreaNum, EventName, Details, GroupID FROM History INNER JOIN tblHistoryGroupEvents ON History.EventID = tblHistoryGroupEvents.EventID" + oCondition.ToString();
													break;
				case TableType.Activity:
													sCommand = "SELECT GUID as KeyValue, CreateDate As CreateDateString, CreateDate , Category, PanelName, PanelType, AccountNum, [Group], Details, CategoryID FROM Activity INNER JOIN ActivityTypes ON Activity.ID = ActivityTypes.ID" + oCondition.ToString() + ";";
													break;
				case TableType.TimeWindow:
                                                    sCommand = " SELECT GUID as KeyValue,Name,StartTime as StartTime,StopTime,Status,Type,Description,DayOfWeek FROM TimeWindows";
													break;
            
				case TableType.PanelType:
													sCommand = "SELECT PanelTypes.* FROM PanelTypes WHERE PanelTypeID = " + oCondition.ToString();
													break;

				case TableType.WorkList:
													// The time window GUID is quoted, with any single
													// quote doubled so that it stays one string literal.
													sCommand = "SELECT WorkList.* FROM WorkList Where TimeWindowGUID = '" + oCondition.ToString().Replace("'","''") + "';";
													break;

				case TableType.ModemStrings:
					// ModemSearch.List is compared with Yes for Access and 1 for other databases.
					// The condition supplies the DetectString.PanelType number, and the rows are
					// sorted by modem name.
					string sYes = "";
					if((CGlobalSettings.GetFolderValue(FolderType.DatabaseType)) == "Access")
						sYes = "Yes";
					else
						sYes = "1";
					sCommand = "SELECT ModemSearch.Name, CommonStrings.InitString, CommonStrings_1.ResetString FROM ((ModemSearch INNER JOIN DetectString ON ModemSearch.ID = DetectString.ModemType) INNER JOIN CommonStrings ON DetectString.InitString = CommonStrings.ID) INNER JOIN CommonStrings AS CommonStrings_1 ON DetectString.ResetString = CommonStrings_1.ID WHERE (((ModemSearch.List)=" + sYes + ") AND ((DetectString.PanelType)=" + oCondition.ToString() + ")) ORDER BY ModemSearch.Name;";
					break;

				
				case TableType.Links:
													sCommand = "SELECT OperatorLinks.* FROM OperatorLinks WHERE OperatorGUID = '" + oCondition.ToString().Replace("'","''") + "';";
													break;
				case TableType.PanelNotes:
													sCommand = "SELECT * FROM PanelNotes WHERE NoteTypeID = " + oCondition.ToString() + ";";
													break;

				case TableType.EnterpriseAccounts:
													sCommand = "SELECT Panel.Name,Panel.GUID FROM Panel, PanelTypes WHERE Panel.PanelType = PanelTypes.PanelTypeID AND Panel.EntID = " + oCondition.ToString()+ ";";
													break;

				case TableType.EnterpriseAccountsAll:
													sCommand = "SELECT Panel.Name,Panel.GUID, Panel.PanelType FROM Panel WHERE Panel.EntID = " + oCondition.ToString()+ ";";
													break;

				case TableType.EnterpriseUsers:
													sCommand = "SELECT Users.UserId, Users.Name, Users.Description, Users.PassCode, Users.AccessCardData, Users.CheckSum, Users.EntId FROM Users WHERE (Users.EntId)= " + oCondition.ToString();
													break;
				
				case TableType.EnterpriseHolidays:
													sCommand = "SELECT Holiday.HolidayId, Holiday.Name, Holiday.Description, Holiday.HolidayDate, Holiday.Recursive FROM Holiday WHERE (Holiday.EntId)= " + oCondition.ToString()+ ";";
													break;

				case TableType.EnterpriseSchedules:  
													sCommand = "SELECT Schedule.SkdId, Schedule.Name, Schedule.Description, Schedule.MondayStartTime, Schedule.MondayEndTime, Schedule.TuesdayStartTime, Schedule.TuesdayEndTime, Schedule.WednesdayStartTime, Schedule.WednesdayEndTime, Schedule.ThursdayStartTime, Schedule.ThursdayEndTime, Schedule.FridayStartTime, Schedule.FridayEndTime, Schedule.SaturdayStartTime, Schedule.SaturdayEndTime, Schedule.SundayStartTime, Schedule.SundayEndTime, Schedule.DayOfWeek, Schedule.SingleSlot FROM Schedule WHERE (Schedule.EntId)= " + oCondition.ToString();
													break;

				case TableType.EnterpriseUserGroups:
													sCommand = "SELECT UserGroup.UserGrpId, UserGroup.Name, UserGroup.Description, UserGroup.Authority FROM UserGroup WHERE (UserGroup.EntId)= " + oCondition.ToString();
													break;
				
				case TableType.UserGrp_User:
													// Expects an ArrayList of [EntId, UserGrpId]. Both
													// values are appended unquoted as numbers.
													ArrayList aNames = (ArrayList)oCondition;
													sCommand = "SELECT Users_UserGrp_Relation.UserId FROM UserGroup INNER JOIN Users_UserGrp_Relation ON UserGroup.UserGrpId = Users_UserGrp_Relation.UserGrpId WHERE (UserGroup.EntId)=" + aNames[0] + " AND (UserGroup.UserGrpId)= " + aNames[1] + ";";
													break;

				case TableType.User_UserGrp:
													// For User_UserGrp, UserGrp_Skd and
													// Temp_UserGrp_PnlActs_Skd, the caller supplies the
													// entire statement after SELECT.
													sCommand = "SELECT  " + oCondition.ToString();
													break;

				case TableType.UserGrp_Schedule:
													ArrayList aValues = (ArrayList)oCondition;
													sCommand = "SELECT UserGrp_Skd_Relation.SkdId FROM UserGroup INNER JOIN UserGrp_Skd_Relation ON UserGroup.UserGrpId = UserGrp_Skd_Relation.UserGrpId WHERE (UserGroup.EntId)= " + aValues[0] + " AND (UserGroup.UserGrpId)= " + aValues[1] + ";";
													break;

				case TableType.Area_UserGrp:
													// Expects [EntId, PanelID, AreaNumber]. The panel ID
													// and area number are compared as quoted text.
													ArrayList aArrayList = (ArrayList)oCondition;
													sCommand = "SELECT UserGrp_PnlActs_Relation.UserGrpId, UserGrp_PnlActs_Relation.UsergrpPnlAcctsId FROM UserGrp_PnlActs_Relation INNER JOIN UserGroup ON UserGrp_PnlActs_Relation.UserGrpId = UserGroup.UserGrpId WHERE (UserGroup.EntId)= " + aArrayList[0] + " AND (UserGrp_PnlActs_Relation.PanelID)= '" + Convert.ToString(aArrayList[1]).Replace("'","''") + "' AND (UserGrp_PnlActs_Relation.AreaNumber)= '" + Convert.ToString(aArrayList[2]).Replace("'","''") + "';";							
													break;

				case TableType.Area_Schedule:
													// The condition is the UsergrpPnlAcctsId. Any single
													// quote in it is doubled, and it is appended
													// unquoted.
													sCommand = "Select UserGrp_PnlActs_Skd_Relation.SkdId, Schedule.Name FROM Schedule INNER JOIN UserGrp_PnlActs_Skd_Relation ON Schedule.SkdId = UserGrp_PnlActs_Skd_Relation.SkdId WHERE (UserGrp_PnlActs_Skd_Relation.UsergrpPnlAcctsId)= " + oCondition.ToString().Replace("'","''");
													break;

				case TableType.Holiday:
													// The condition follows "SELECT Holiday.Name " and
													// must supply the FROM clause and anything after it.
													// Every single quote in it is doubled before it is
													// appended.
													sCommand = "SELECT Holiday.Name " + oCondition.ToString().Replace("'","''");
													break;

				case TableType.Schedule_Holiday:
													sCommand = "SELECT Holiday_Skd_Relation.HolidayId, Holiday.Name FROM Holiday INNER JOIN Holiday_Skd_Relation ON Holiday.HolidayId = Holiday_Skd_Relation.HolidayId WHERE Holiday_Skd_Relation.SkdId=" + oCondition.ToString();
													break;
				case TableType.UserGrp_Skd:
													sCommand = "SELECT  " + oCondition.ToString();
													break;

				case TableType.Temp_UserGrp_PnlActs_Skd:
													sCommand = "SELECT  " + oCondition.ToString();
													break;

				case TableType.NoOfAreas:
													// NoOfAreas and PanelID both expect [panel name,
													// EntId]. The name is quoted and the EntId is
													// appended as a number.
													ArrayList aNoCondition = (ArrayList)oCondition;
													sCommand = "SELECT PanelTypes.NoOfAreas FROM Panel INNER JOIN PanelTypes ON Panel.PanelType = PanelTypes.PanelTypeID WHERE Panel.Name='" + Convert.ToString(aNoCondition[0]).Replace("'","''") + "' AND Panel.EntId=" + aNoCondition[1] + ";";
													break;
				
 				case TableType.PanelID:
													ArrayList aCondition = (ArrayList)oCondition;
													sCommand = "SELECT GUID FROM Panel WHERE Panel.Name='" + Convert.ToString(aCondition[0]).Replace("'","''") + "' AND Panel.EntId=" + aCondition[1] + ";";
													break;
				case TableType.UserGrp_PnlActs:
													// Expects [PanelID, AreaNumber]; each is matched as
													// quoted text against the relation table.
													ArrayList aList = (ArrayList)oCondition;
													sCommand = "SELECT UserGroup.Name, UserGrp_PnlActs_Relation.UsergrpPnlAcctsId FROM UserGroup INNER JOIN UserGrp_PnlActs_Relation ON UserGroup.UserGrpId = UserGrp_PnlActs_Relation.UserGrpId WHERE UserGrp_PnlActs_Relation.PanelID= '" + Convert.ToString(aList[0]).Replace("'","''") + "' AND UserGrp_PnlActs_Relation.AreaNumber= '" + Convert.ToString(aList[1]).Replace("'","''") + "';";
													break;

 				case TableType.AreaCount_For_Panel:
													// The condition is one panel ID. The query returns
													// each distinct pairing of area number and Enable
													// flag for that panel.
													sCommand = "SELECT DISTINCT UserGrp_PnlActs_Relation.AreaNumber, UserGrp_PnlActs_Relation.Enable FROM UserGrp_PnlActs_Relation WHERE UserGrp_PnlActs_Relation.PanelID='" +oCondition.ToString().Replace("'","''")+ "'";
													break;

				case TableType.AreaCount_For_UserGroup:
													// Expects an ArrayList whose first element is the
													// panel ID. The filter keeps only enabled rows,
													// written as Yes for Access and 1 for other
													// databases.
													ArrayList aForCondition = (ArrayList)oCondition;
													string sEnable = aForCondition[1].ToString();
													if((CGlobalSettings.GetFolderValue(FolderType.DatabaseType)) == "Access")
														sEnable = "Yes";
													else
														sEnable = "1";
													sCommand = "SELECT DISTINCT UserGrp_PnlActs_Relation.AreaNumber  FROM UserGrp_PnlActs_Relation WHERE UserGrp_PnlActs_Relation.PanelID='" + aForCondition[0].ToString().Replace("'","''") + "' AND UserGrp_PnlActs_Relation.Enable = " + sEnable;
													break;
												
				case TableType.Unique_Records:
													// Expects [column, table]. The list is changed in
													// place. ["Name", "Template"] becomes "SELECT
													// DISTINCT [Name] FROM Panel where Category = 'T'".
													// ["PanelType", "Panel"] becomes "SELECT DISTINCT
													// PanelTypes.[Name] FROM Panel, PanelTypes where
													// Category = 'U' and Panel.PanelType =
													// PanelTypes.PanelTypeID". Any other table gets no
													// WHERE clause.
													ArrayList aUniqueCondition = (ArrayList)oCondition;
													string sRecord = "";
													string sTable = "";
													if(aUniqueCondition[1].ToString() == "Panel")
														sRecord = " where Category = 'U'";
													else if(aUniqueCondition[1].ToString() == "Template")
													{
														aUniqueCondition[1] = "Panel";
														sRecord = " where Category = 'T'";
													}
													if(aUniqueCondition[1].ToString() == "Panel" && aUniqueCondition[0].ToString() == "PanelType")
													{
														sTable = "PanelTypes.";
														aUniqueCondition[0] = "Name";
														aUniqueCondition[1] += ", PanelTypes";
														sRecord += " and Panel.PanelType = PanelTypes.PanelTypeID";
													}
													sCommand = "SELECT DISTINCT " + sTable + "[" + aUniqueCondition[0].ToString() + "] FROM " + aUniqueCondition[1].ToString() + sRecord;
													break;
				case TableType.RAMIIPanelType:
					// Expects [ProductID, name text]. The ID is appended as a number, and the name
					// is matched anywhere inside PanelTypes.Name through LIKE '%...%'.
					sCommand = " SELECT PanelTypeID from PanelTypes WHERE ProductID = " + ((ArrayList)oCondition)[0].ToString() + " AND Name LIKE '%" + ((ArrayList)oCondition)[1].ToString().Replace("'","''") + "%'";
					break;
				//Dummy cases.
				case TableType.PanelAccountAll		: 
													// These types build no query in this overload, so
													// sCommand stays empty when it reaches the shared
													// command.
													break;

				case TableType.TemplateAccount		: 
													break;

				case TableType.AllAccounts			: 
													break;

				case TableType.Historys				:
													break; 

				case TableType.SecuritySettings		:
													break;

				case TableType.DatalockSettings		:
													break;
				case TableType.HistoryGroupsEvent	:
													break;
				case TableType.ActivityTypes		:
													break;
				case TableType.Lottery				:
													break;
				case TableType.ActivityTypeSettings	:
													break;
				case TableType.PanelModemStrings		:
													break;
				case TableType.PanelAccounts		:
													break;
				case TableType.PanelAccountsDSF		:
													break;
				case TableType.User					:
													break;
				case TableType.UserGroup			:
													break;
				case TableType.Schedule				:
													break;
				case TableType.AvailablePanels		:
													break;
				case TableType.Areas				:
													break;
				case TableType.UserGrp_PnlActs_Skd		:
													break;
				case TableType.Temp_UserGrp_Skd			:
													break;
				case TableType.Temp_UserGrp_PnlActs		:
													break;
				case TableType.Update_From_Temp_UserGrp_Skd	:
													break;
				case TableType.Update_From_Temp_UserGrp_PnlActs :
													break;
				case TableType.Update_From_Temp_UserGrp_PnlActs_Skd :
													break;
				case TableType.EncryptionSettings :
													break;
				case TableType.HistoryFilter_PanelName:
													break;
				case TableType.ActivityFilter_PanelName:
													break;
				case TableType.HistoryFilter_AcctNo:
													break;
				case TableType.ActivityFilter_AcctNo:
													break;
			}

			// Unlike the one-argument overload, this overload has no local-connection branch.
			m_oOleDbServerCommand.CommandType = CommandType.Text;
			m_oOleDbServerCommand.CommandText = sCommand;			
			m_oOleDbServerDataAdapter.SelectCommand = m_oOleDbServerCommand;
			m_oOleDbServerDataAdapter.Fill(oDataSet);

			return oDataSet.Tables[0];
		}

		/// <summary>
		/// Builds a SELECT for the key and creates the matching data object. It returns that object
		/// loaded from the first row, or throws NoRecordException when nothing matches. Most keys
		/// are one quoted value; SystemNotes and Links take ArrayLists, and several types take SQL
		/// fragments.
		/// </summary>
		public object GetRecord( DataType eDataType, object oKey )
		{
			string sCommand = "";
			IData oReturnData = null;
			DataSet oDataSet = new DataSet("oDataSet");

			// Keys are stored as CUtility.GetGUID writes them; a Guid handed in is written the same way.
			if (oKey is Guid) oKey = ((Guid)oKey).ToString("B").ToUpper();

			switch( eDataType )
			{
				case DataType.Operator		:
											// Quoted keys have every single quote doubled so that
											// the key stays a single string literal.
											sCommand = "SELECT * FROM Operator WHERE GUID = '" + oKey.ToString().Replace("'","''") + "'";
											oReturnData = COperatorData.Create();
											break;
				case DataType.OperatorName:
											sCommand = "SELECT * FROM Operator WHERE UserName = '" + oKey.ToString().Replace("'","''") + "'";
											oReturnData = COperatorData.Create();
											break;

				case DataType.TimeWindow	:
                                             sCommand = " SELECT GUID as KeyValue,Name,StartTime as StartTime,StopTime,Status,Type,Description,DayOfWeek FROM TimeWindows WHERE GUID = '" + oKey.ToString().Replace("'","''") + "'";
                                            oReturnData = CTimeWindowData.Create();
											break;

				case DataType.History		:
											sCommand = "SELECT * FROM History WHERE GUID = '" + oKey.ToString().Replace("'","''") + "'";
											oReturnData = CHistoryData.Create();
											break;

				case DataType.Account		:
					//Panel Table / WorkList / PanelTypes /PanelNotes
											sCommand = "SELECT Panel.*, PanelTypes.PanelSource, PanelTypes.Name AS Type, WorkList.GUID AS WorkListGUID, WorkList.TimeWindowGUID, WorkList.ProcessDate, WorkList.Priority, WorkList.ActionMask, WorkList.Status, PanelNotes.Memo FROM ((Panel LEFT JOIN WorkList ON Panel.GUID = WorkList.PanelGUID) INNER JOIN PanelTypes ON Panel.PanelType = PanelTypes.PanelTypeID) LEFT JOIN PanelNotes ON (Panel.GUID = PanelNotes.PanelGUID AND PanelNotes.NoteTypeID = 2) WHERE (Panel.GUID='" + oKey.ToString().Replace("'","''") + "');";
											oReturnData = CAccountData.Create();
											break;
				
				case DataType.Activity		:
											sCommand = "SELECT * FROM Activity WHERE GUID = '" + oKey.ToString().Replace("'","''") + "'";
											oReturnData = CActivityData.Create();
											break;

				case DataType.SystemNotes	:
											// Expects [PanelGUID, NoteTypeID]. The note type is
											// appended unquoted.
											ArrayList aNoteTypeKey = (ArrayList)oKey;
											sCommand = "SELECT * FROM PanelNotes WHERE PanelGUID = '" + aNoteTypeKey[0].ToString().Replace("'","''") + "' AND NoteTypeID = " + aNoteTypeKey[1].ToString() + ";";
											oReturnData = CSystemNotesData.Create();
											break;
				
				case DataType.Links			:	
											ArrayList aLinkInfo = (ArrayList)oKey;
											// With one element, the first link with that caption
											// under any operator is returned. With two, the second
											// element restricts the match to that operator's GUID.
											if( aLinkInfo.Count == 1 )
											{
												sCommand = "SELECT * FROM OperatorLinks WHERE Caption = '" + aLinkInfo[0].ToString().Replace("'","''") + "'";
											}
											else
											{
												sCommand = "SELECT * FROM OperatorLinks WHERE Caption = '" + aLinkInfo[0].ToString().Replace("'","''") + "' AND OperatorGUID = '" + aLinkInfo[1].ToString().Replace("'","''") + "'";								
											}
											oReturnData = CLinksData.Create();
											break;

				case DataType.Enterprise	:
											sCommand = "SELECT * FROM Enterprise WHERE EntId= " + oKey.ToString() ;
											oReturnData = CEnterpriseData.Create();
											break;

				case DataType.EnterpriseAccounts:
											// The key is a fragment appended after the joins,
											// normally a WHERE clause. PanelTypes is LEFT joined
											// here, and notes of any type are joined, so one panel
											// can produce several rows; only the first row is
											// loaded.
											sCommand = "SELECT Panel.*, PanelTypes.PanelSource, PanelTypes.Name AS Type, WorkList.GUID AS WorkListGUID, WorkList.TimeWindowGUID, WorkList.ProcessDate, WorkList.Priority, WorkList.ActionMask, WorkList.Status, PanelNotes.Memo FROM ((Panel LEFT JOIN WorkList ON Panel.GUID = WorkList.PanelGUID) LEFT JOIN PanelTypes ON Panel.PanelType = PanelTypes.PanelTypeID) LEFT JOIN PanelNotes ON Panel.GUID = PanelNotes.PanelGUID " + oKey.ToString();
											oReturnData = CAccountData.Create();
											break;

				case DataType.User			:
											// For User, User_UserGrp, Holiday and UserGroup, the
											// key is the SQL text that follows the table name.
											sCommand = "SELECT * FROM Users " + oKey.ToString() ;
											oReturnData = CUserData.Create();
											break;

				case DataType.User_UserGrp	:
											sCommand = "SELECT * FROM UserGroup "+ oKey.ToString();
											oReturnData = CUserGroupData.Create();
											break;

				case DataType.Holiday		:
											sCommand = "SELECT * FROM Holiday "+ oKey.ToString();	
											oReturnData = CHolidayData.Create();
											break; 

				case DataType.Schedule		:
											sCommand = "SELECT * FROM Schedule WHERE SkdId =  " + oKey.ToString() ;
											oReturnData = CScheduleData.Create();
											break;

				case DataType.UserGroup		:
											sCommand = "SELECT *   FROM UserGroup "+ oKey.ToString();
											oReturnData = CUserGroupData.Create();
											break;

				case DataType.PrivateSecureNetwork :
											// The key is ignored, and the first row of the table
											// is loaded.
											sCommand = "SELECT * FROM PrivateSecureNetwork ";
											oReturnData = CPrivateSecureNetwork.Create();
											break;

				//Dummy cases.
				case DataType.PanelByName :
											break;

				case DataType.TemplateByName :
											break;

				case DataType.HistoryView :
											break;

				case DataType.ActivityView :
											break;

				case DataType.ActivityOldEntries :
											break;

				case DataType.PanelModemData:
											break;

				case DataType.PanelWorkList :
											break;

				case DataType.UnAttendedStatus:
											break;

				case DataType.AuditLog:
											break;

				case DataType.EnterpriseByName:
											break;
			}

			m_oOleDbServerCommand.CommandType = CommandType.Text;
			m_oOleDbServerCommand.CommandText = sCommand;			
			m_oOleDbServerDataAdapter.SelectCommand = m_oOleDbServerCommand;
			// The SELECT is executed once through ExecuteNonQuery and then again by Fill. Fill's
			// return value is the number of rows added, and zero rows produce NoRecordException.
			m_oOleDbServerDataAdapter.SelectCommand.ExecuteNonQuery();
			if(m_oOleDbServerDataAdapter.Fill(oDataSet) == 0)
			{
				throw new NoRecordException(m_oResourceManger.GetResourceString("R5M_EXCEPTION_3","No records found in the database."));
			}
			// Only the first row is loaded, whatever the number of rows the query returned.
			oReturnData.LoadData(oDataSet.Tables[0].Rows[0]);
			return oReturnData;
		}

		/// <summary>
		/// {0:D} writes the enum as its integer value, so a language whose value is 2 becomes
		/// "LangID = 2". The user name is quoted with quotes doubled, and null becomes an empty
		/// literal. Through ExecuteNonQuery and AdaptSql, databases other than Access receive "SET
		/// LangID = ..." without the table prefix.
		/// </summary>
		public int UpdateLanguage(COperatorData operatorData, OperatorLanguage language)
		{
			return ExecuteNonQuery(string.Format("UPDATE Operator SET Operator.LangID = {0:D} WHERE Operator.GUID = '{1}' AND Operator.UserName = '{2}'", language, operatorData.GUID, (operatorData.UserName ?? "").Replace("'","''")));
		}
		/// <summary>
		/// Updates the record of the given data type
		/// </summary>
		/// <param name="eDataType">Data Type</param>
		/// <param name="oRecord">object containing Data</param>
		public int SetRecord(DataType eDataType, object oRecord)
		{
			// The statement is sent to the local connection only for PanelModemData, where a
			// failure is shown and -1 is returned. Every other type goes through ExecuteNonQuery,
			// which throws DBChangeFailedException. The result is the affected-row count.
			bool bIsLocalConnection = false;
			string sCommand = "";
			COperatorData oOData;
			CTimeWindowData oTWData;
			CAccountData oAccData;

			switch( eDataType )
			{
				case DataType.Operator		:
					m_oEncryption = new CCrypt();
					oOData = (COperatorData) oRecord;
					// The row is matched by GUID. The password column receives the encrypted form
					// from a freshly created CCrypt, and LastModified is written with the default
					// DateTime format rather than DATE_FORMATTER.
					sCommand = "UPDATE Operator Set Operator.Name = '" + oOData.Name.Replace("'","''") + "', Operator.Description = '" + oOData.Description.Replace("'","''") + "', Operator.Address = '" + oOData.Address.Replace("'","''") + "', Operator.City = '" + oOData.City.Replace("'","''") + "', Operator.State = '" + oOData.State.Replace("'","''") + "', Operator.ZipCode = '" + oOData.ZipCode.Replace("'","''") + "', Operator.UserName = '" + oOData.UserName.Replace("'","''") + "', Operator.Password = '" + m_oEncryption.EncryptString(oOData.Password).Replace("'","''") + "', Operator.LastModified = '" + oOData.LastModified.ToString() + "', Operator.Notes = '" + oOData.Note.Replace("'","''") + "', Operator.Phone = '" + oOData.Phone.Replace("'","''") + "', Operator.AuthorityLevel = " + oOData.AuthorityLevel.ToString() + ", Operator.LangID = " + oOData.Language.ToString() + ", Operator.CheckSum = '" + oOData.CheckSum.Replace("'","''") + "' WHERE GUID = '" + oOData.GUID.ToString() + "'";
					break;

				case DataType.TimeWindow	:
					oTWData = (CTimeWindowData) oRecord;
					// The start and stop times are written as "HH:mm" text, and Type, Status and
					// DayOfWeek are written as quoted strings.
					sCommand = "UPDATE TimeWindows Set TimeWindows.Name = '" + oTWData.WindowName.Replace("'","''") + "', TimeWindows.Description = '" + oTWData.Description.Replace("'","''") + "', TimeWindows.StartTime = '" + oTWData.StartTime.ToString(TIME_FORMATTER) + "', TimeWindows.StopTime = '" + oTWData.EndTime.ToString(TIME_FORMATTER) + "', TimeWindows.Type = '" + oTWData.Type.ToString() + "', TimeWindows.Status = '" + oTWData.Status.ToString() +"', TimeWindows.DayOfWeek = '" + oTWData.DayOfWeek.ToString() + "' WHERE GUID = '" + oTWData.GUID.ToString() + "'";
					break;

				case DataType.Account		:
					oAccData = (CAccountData) oRecord;
					// Each date is first checked by CUtility.ValidateDateTime against the resource
					// pattern. An empty result is written as SQL null. Otherwise the value is
					// quoted in DATE_FORMATTER: day/month/year for Access, month/day/year for
					// other databases.
					string sLastSend = CUtility.ValidateDateTime(oAccData.LastSend, m_oResourceManger.GetResourceString("","MM/dd/yyyy hh:mm:ss tt"));
					string sLastRecieve = CUtility.ValidateDateTime(oAccData.LastRecieve, m_oResourceManger.GetResourceString("","MM/dd/yyyy hh:mm:ss tt"));
					string sLastCommunication = CUtility.ValidateDateTime(oAccData.LastCommunication, m_oResourceManger.GetResourceString("","MM/dd/yyyy hh:mm:ss tt"));
					
					if (sLastSend == "")
						sLastSend = "null";
					else
						sLastSend = "'" + oAccData.LastSend.ToString(DATE_FORMATTER) + "'";

					if ( sLastRecieve == "")
						sLastRecieve = "null";
					else
						sLastRecieve= "'" + oAccData.LastRecieve.ToString(DATE_FORMATTER) + "'";

					if ( sLastCommunication == "")
						sLastCommunication = "null";
					else
						sLastCommunication= "'" + oAccData.LastCommunication.ToString(DATE_FORMATTER) + "'";


					sCommand = "UPDATE Panel SET Panel.Name = '" + oAccData.Name.Replace("'","''") + "', Panel.Description = '" + oAccData.Description.Replace("'","''") + "', Panel.Address = '" + oAccData.Address.Replace("'","''") + "', Panel.PanelType = " + oAccData.PanelType.ToString() + ", Panel.Contact = '" + oAccData.Contact.Replace("'","''") + "', Panel.Dataphone = '" + oAccData.DataPhone.Replace("'","''") + "', Panel.AccountID = '" + oAccData.AccountID.Replace("'","''") + "', Panel.PIFDataFile = '" + oAccData.PifDataFile.Replace("'","''") + "', Panel.VoicePhone = '" + oAccData.VoicePhone.Replace("'","''") + "', Panel.TempPassCode = '" + oAccData.TempPassCode.Replace("'","''") + "', Panel.UnattendedStatus = " + oAccData.UnattendedStatus.ToString() + ", Panel.EncryptionType = " + oAccData.EncryptionType.ToString() + ", Panel.ZoneOffset = " + oAccData.ZoneOffset.ToString() + ", Panel.EncryptionKeyID = " + oAccData.EncryptionKey.ToString() + ", Panel.DatalockID = " + oAccData.Datalock.ToString() + ", Panel.LastModified = '" + oAccData.LastModified.ToString(DATE_FORMATTER) + "', Panel.LastSend = " + sLastSend + ", Panel.LastReceive = " + sLastRecieve + ", Panel.LastCommunication = " + sLastCommunication + " WHERE Panel.GUID = '" + oAccData.GUID.ToString() + "'";
					break;

				case DataType.AccountWorkList:
					oAccData = (CAccountData) oRecord;
 					// The WHERE clause matches on PanelGUID, so every WorkList row of the panel is
 					// rewritten, including its own GUID column. ProcessDate uses the default
 					// DateTime format.
 					sCommand = "UPDATE WorkList SET WorkList.GUID= '" + oAccData.WorkListGUID.ToString() + "', WorkList.PanelGUID= '" + oAccData.GUID.ToString() + "', WorkList.TimeWindowGUID= '" + oAccData.TimeWindowAssignment.ToString() + "', WorkList.ProcessDate= '" + oAccData.WorkListProcessDate.ToString() + "', WorkList.Priority= " + oAccData.WorkListPriority.ToString() + ", WorkList.ActionMask= " + oAccData.PanelSyncOption.ToString() + ", WorkList.Status= " + oAccData.WorkListStatus.ToString() + " WHERE WorkList.PanelGUID = '" + oAccData.GUID.ToString() + "'";
					break;

				case DataType.Lottery		:
					CLottery lLottery = (CLottery) oRecord;
					// There is no WHERE clause, so every row of tblLottery receives these values.
					sCommand = "Update tblLottery Set tblLottery.OperatorID = " + lLottery.OperatorID.ToString() + ", tblLottery.PanelID = " + lLottery.PanelID.ToString() + ", tblLottery.TemplateID = " + lLottery.TemplateID.ToString() + ", tblLottery.GroupID = " + lLottery.GroupID.ToString() + ", tblLottery.HistoryID = " + lLottery.HistoryID.ToString() + ", tblLottery.AccountID = " + lLottery.AccountID.ToString() + ", tblLottery.ActivityID = " + lLottery.ActivityID.ToString() + ", tblLottery.LinkID = " + lLottery.LinkID.ToString() + ", tblLottery.FileID = " + lLottery.FileID.ToString() + ", tblLottery.TimeWindowID = " + lLottery.TimeWindowID.ToString() + ", tblLottery.WorkListID = " + lLottery.WorkListID.ToString() + ", tblLottery.WorkActionID = " + lLottery.WorkActionID.ToString() + ",tblLottery.EntID = " + lLottery.EntID.ToString() + ",tblLottery.UserID = " + lLottery.UserID.ToString() + ",tblLottery.UserGrpID = " + lLottery.UserGroupID.ToString() + ",tblLottery.ScheduleID = " + lLottery.ScheduleID.ToString() + ",tblLottery.UserGrpPnlAcctsId = " + lLottery.UserGrpPnlAcctsID.ToString() + ",tblLottery.HolidayID = " + lLottery.HolidayID.ToString() + ";";
					break;

				case DataType.WorkList		:
					// Detaches every WorkList row that pointed at this time window: the window
					// GUID becomes an empty string and Status becomes 0.
					sCommand = "UPDATE WorkList SET WorkList.TimeWindowGUID = '', WorkList.Status = 0 WHERE WorkList.TimeWindowGUID='" + oRecord.ToString().Replace("'","''") + "';";
					break;

				case DataType.WorkListEdit	:
					CTimeWindowData oNewTW = (CTimeWindowData)oRecord;
					DateTime dtStartTime = System.DateTime.Now;
					DateTime dtStopTime = System.DateTime.Now;
					DateTime dtProcessDate = System.DateTime.Now;

					// Start and stop are computed for the current day from the window's "HH:mm"
					// times. The next process date is then computed from the day before that
					// start, using the window type and day-of-week value.
					CUtility.CalculateStartStop(System.DateTime.Now, System.TimeSpan.Parse(oNewTW.StartTime.ToString(TIME_FORMATTER)), System.TimeSpan.Parse(oNewTW.EndTime.ToString(TIME_FORMATTER)), ref dtStartTime, ref dtStopTime);
					CUtility.CalculateNextProcessDate((int)oNewTW.Type, dtStartTime.AddDays(-1), oNewTW.DayOfWeek, ref dtProcessDate);

					// Every WorkList row of this window gets the new process date, written with
					// the default DateTime format rather than DATE_FORMATTER.
					sCommand = "UPDATE WorkList SET WorkList.ProcessDate = '" + dtProcessDate + "' WHERE WorkList.TimeWindowGUID='" + oNewTW.GUID.ToString() + "';";
					break;

				case DataType.UnAttendedStatus:
					// Sets UnattendedStatus to 0 on every panel whose WorkList row refers to this
					// time window.
					sCommand = "UPDATE Panel SET Panel.UnattendedStatus = 0 where GUID in (Select PanelGUID from WorkList where WorkList.TimeWindowGUID = '" + oRecord.ToString().Replace("'","''") + "');";
					break;

				case DataType.Security:
					CSecurity oSecurityData = (CSecurity) oRecord;
					sCommand = "UPDATE tSecurity SET tSecurity.MinLevel = " + oSecurityData.MinimumLevel.ToString() + " WHERE tSecurity.ID = " + oSecurityData.SecurityID.ToString() + ";";
					break;

				case DataType.Datalock:
					CDatalock oDLData = (CDatalock) oRecord;
					// The ID, Type and Value are written as numbers. A null Name is written as an
					// empty string.
					sCommand = "UPDATE tblDataLock SET tblDataLock.Type = " + oDLData.Type.ToString() + ", tblDataLock.Value = " + oDLData.Value.ToString() + ", tblDataLock.Name = '" + (oDLData.Name ?? "").Replace("'","''") + "' WHERE tblDataLock.ID = " + oDLData.ID.ToString() + ";";
					break;

				case DataType.EncryptionData:
					CEncryptionData oEncData = (CEncryptionData) oRecord;
					sCommand = "UPDATE tblEncryptionKey SET tblEncryptionKey.Name = '" + oEncData.Name.ToString().Replace("'","''") + "', tblEncryptionKey.Value = '" + oEncData.Value.ToString().Replace("'","''") + "' WHERE tblEncryptionKey.ID = " + oEncData.ID.ToString() + ";";
					break;

				case DataType.ActivityType	:
					CActivityType oActData = (CActivityType) oRecord;
					sCommand = "UPDATE ActivityTypes SET ActivityTypes.Status = " + oActData.Status.ToString() + " WHERE ActivityTypes.ID = " + oActData.ActivityTypeID.ToString() + ";";
					break;

				case DataType.SystemNotes:
					CSystemNotesData nData = (CSystemNotesData) oRecord;
					sCommand = "UPDATE PanelNotes SET PanelGUID = '" + nData.PanelGUID.ToString()+ "', NoteTypeID = " + nData.NoteTypeID.ToString()+ ", NoteHeader = '" + (nData.NoteHeader ?? "").Replace("'","''") + "', PanelNotes.Memo = '" + nData.Memo.Replace("'","''") + "' WHERE PanelGUID = '" + nData.PanelGUID.ToString()+ "' AND NoteTypeID = " + nData.NoteTypeID.ToString()+ ";";
					break;

				case DataType.PanelModemData:
					bIsLocalConnection = true;
					CPanelModemData pModemData = (CPanelModemData)oRecord;
					// This update goes to the local ModemStrings table, matched by panel type ID.
					sCommand = "UPDATE ModemStrings SET InitString = '" + pModemData.InitString.Replace("'","''") + "', ResetString = '" + pModemData.ResetString.Replace("'","''") + "' WHERE ID = " + pModemData.PanelTypeID.ToString() + ";";
					break;

				case DataType.Links			:
					CLinksData lData = (CLinksData) oRecord;
					sCommand = "UPDATE OperatorLinks SET OperatorLinks.Caption = '" + (lData.Caption ?? "").Replace("'","''") + "',OperatorLinks.[Key] = '" + (lData.Key ?? "").Replace("'","''") + "' WHERE OperatorLinks.GUID = '" + lData.GUID.ToString() + "';";
					break;

				case DataType.Enterprise	:
					CEnterpriseData entData = (CEnterpriseData) oRecord;
					sCommand = "UPDATE Enterprise SET Enterprise.Name = '" + entData.Name.Replace("'","''") + "',Enterprise.Description = '" + entData.Description.Replace("'","''") + "' WHERE Enterprise.EntId = " + entData.EntID.ToString() + ";";
					break;

				case DataType.EnterpriseAccounts:
					CAccountData panelData = (CAccountData) oRecord;
					// Assigns the enterprise to every 'U' panel that has this name. The name, not
					// the GUID, selects the rows.
					sCommand = "UPDATE Panel SET Panel.EntId = " + panelData.EntID.ToString() + " WHERE Panel.Name = '" + panelData.Name.Replace("'","''") + "' AND Panel.Category = 'U';";
					break;

				case DataType.User			:
					CUserData uData = (CUserData) oRecord;
					sCommand = "UPDATE Users SET Users.Name = '" + uData.Name.Replace("'","''") + "',Users.Description= '" + uData.Description.Replace("'","''") + "',Users.PassCode = '" + uData.PassCode.Replace("'","''") + "',Users.AccessCardData = '" + uData.AccessCardData.Replace("'","''") + "',Users.CheckSum = '" + uData.CheckSum.Replace("'","''") + "' WHERE Users.UserId = " + uData.UserID.ToString() + " AND Users.EntId = " + uData.EntID.ToString()+ ";";
					break;
				
				case DataType.Holiday		:
					CHolidayData oHData = (CHolidayData) oRecord;
					string sYearRecur = "";
					// The recursion flag is written as the record's string form for Access and as
					// 1 or 0 elsewhere. The same choice is made for SingleSlot below.
					if(CGlobalSettings.GetFolderValue(FolderType.DatabaseType) == "Access")
					{
						sYearRecur = oHData.YearlyRecursionStr;
					}
					else
					{
						if(oHData.YearlyRecursion)sYearRecur = "1";
						else sYearRecur = "0";
					}
					sCommand = "UPDATE Holiday SET Holiday.Name = '" + oHData.Name.Replace("'","''") + "',Holiday.Description = '" + oHData.Description.Replace("'","''") + "',Holiday.HolidayDate = '" + oHData.Date.ToString() + "',Holiday.Recursive = " + sYearRecur + " WHERE Holiday.HolidayID = " + oHData.HolidayID.ToString() + " AND Holiday.EntId = " + oHData.EntID.ToString()+ ";";
					break; 

				case DataType.Schedule		:
					CScheduleData oCSData = (CScheduleData) oRecord;
					string sSingleSlot = "";
					if(CGlobalSettings.GetFolderValue(FolderType.DatabaseType) == "Access")
					{
						sSingleSlot = oCSData.SingleSlotStr;
					}
					else
					{
						if(oCSData.SingleSlot)sSingleSlot = "1";
						else sSingleSlot = "0";
					}
					// All fourteen day times are written in "HH:mm" form. The row is matched on
					// both SkdId and EntId.
					sCommand = "UPDATE Schedule SET Schedule.Name = '" + oCSData.Name.Replace("'","''") + "',Schedule.Description = '" + oCSData.Description.Replace("'","''") + "',Schedule.MondayStartTime = '" + oCSData.MondayStartTime.ToString(TIME_FORMATTER) + "',Schedule.MondayEndTime = '" + oCSData.MondayEndTime.ToString(TIME_FORMATTER) + "',Schedule.TuesdayStartTime = '" + oCSData.TuesdayStartTime.ToString(TIME_FORMATTER) + "',Schedule.TuesdayEndTime = '" + oCSData.TuesdayEndTime.ToString(TIME_FORMATTER) + "',Schedule.WednesdayStartTime = '" + oCSData.WednesdayStartTime.ToString(TIME_FORMATTER) + "',Schedule.WednesdayEndTime = '" + oCSData.WednesdayEndTime.ToString(TIME_FORMATTER) + "',Schedule.ThursdayStartTime = '" + oCSData.ThursdayStartTime.ToString(TIME_FORMATTER) + "',Schedule.ThursdayEndTime = '" + oCSData.ThursdayEndTime.ToString(TIME_FORMATTER) + "',Schedule.FridayStartTime = '" + oCSData.FridayStartTime.ToString(TIME_FORMATTER) + "',Schedule.FridayEndTime = '" + oCSData.FridayEndTime.ToString(TIME_FORMATTER) + "',Schedule.SaturdayStartTime = '" + oCSData.SaturdayStartTime.ToString(TIME_FORMATTER) + "',Schedule.SaturdayEndTime = '" + oCSData.SaturdayEndTime.ToString(TIME_FORMATTER) + "',Schedule.SundayStartTime = '" + oCSData.SundayStartTime.ToString(TIME_FORMATTER) + "',Schedule.SundayEndTime = '" + oCSData.SundayEndTime.ToString(TIME_FORMATTER) + "',Schedule.DayOfWeek = '" + oCSData.DayOfWeek.ToString() + "',Schedule.SingleSlot = " + sSingleSlot + " WHERE Schedule.SkdId = " + oCSData.ScheduleID.ToString() + " AND Schedule.EntId = " + oCSData.EntID.ToString()+ ";";
					break;

				case DataType.UserGroup		:
					CUserGroupData ugData = (CUserGroupData) oRecord;
					sCommand = "UPDATE UserGroup SET UserGroup.Name = '" + ugData.Name.Replace("'","''") + "',UserGroup.Description = '" + ugData.Description.Replace("'","''") + "', UserGroup.Authority = " + ugData.Authority.ToString() + " WHERE UserGroup.UserGrpId = " + ugData.UserGroupID.ToString() + " AND UserGroup.EntId = " + ugData.EntID.ToString()+ ";";
					break;
				
				case DataType.Update_Temp_UserGrp_PnlActs:
					ArrayList aPArrayList = (ArrayList) oRecord;
					// Expects [UsergrpPnlAcctsId, Enable]. For Access the flag is written as the
					// element's text. For other databases the text "True" becomes 1 and anything
					// else becomes 0.
					string sPEnable = aPArrayList[1].ToString();
					if(CGlobalSettings.GetFolderValue(FolderType.DatabaseType) == "Access")
					{
						sPEnable = aPArrayList[1].ToString();
					}
					else
					{
						if(sPEnable == "True")
							sPEnable = "1";
						else
							sPEnable = "0";
					}
					sCommand ="UPDATE Temp_UserGrp_PnlActs SET Temp_UserGrp_PnlActs.Enable = " + sPEnable + " WHERE Temp_UserGrp_PnlActs.UsergrpPnlAcctsId = " + aPArrayList[0] + ";";
					break;
 					
				case DataType.WorkListAlert:
					// With no WHERE clause, every row's Alert is set to false: No for Access, 0
					// for other databases.
					string workAlert="0";
					if(CGlobalSettings.GetFolderValue(FolderType.DatabaseType) == "Access")
					{
						workAlert="No";
					}
					sCommand = "UPDATE WorkListAlert SET WorkListAlert.Alert = " + workAlert;
					
					break;
			}
			if(bIsLocalConnection) return ExecuteNonQueryLocal(sCommand);
			else return ExecuteNonQuery(sCommand);
		}

		/// <summary>
		/// Builds one DELETE from the type and the list. Some types use several elements, some only
		/// the first, and the Restore types read a fixed position. When no command is built,
		/// nothing runs. Failures surface as DBChangeFailedException from ExecuteNonQuery.
		/// </summary>
		public void DeleteRecord( DataType eDataType, ArrayList oCondition )
		{
			string sCommand = "";
			string sSQL = "";

			// Guid elements are replaced inside the caller's list by the upper-case braced text
			// that stored keys use, so callers see the converted values afterwards.
			for (int i = 0; i < oCondition.Count; i++)
				if (oCondition[i] is Guid) oCondition[i] = ((Guid)oCondition[i]).ToString("B").ToUpper();

			switch( eDataType )
			{
				case DataType.History			:
					// Every element becomes a quoted item, and the trailing comma is removed.
					// ["{A}", "{B}"] gives "DELETE FROM History WHERE GUID IN('{A}','{B}');".
					// Convert.ToString turns a null element into an empty literal, and an empty
					// list leaves sCommand empty.
					foreach ( object DELrecord in oCondition ) 
					{
						sSQL+= "'" + Convert.ToString(DELrecord).Replace("'","''") + "'," ;
					}
					if (sSQL != "" ) 
					{
						sSQL = sSQL.Remove(sSQL.Length -1, 1);
						sCommand = "DELETE FROM History WHERE GUID IN(" + sSQL +");";
					}
					break;

				case DataType.HistoryView		:
					// The first element must complete the subquery, including its closing
					// parenthesis, because only the opening "(select ... from
					// tblHistoryGroupEvents" is written here. ActivityView works the same way.
					sCommand = "DELETE FROM History WHERE History.EventID in(select tblHistoryGroupEvents.EventID from tblHistoryGroupEvents" + oCondition[0].ToString();
					break;

				case DataType.Operator			:
					sCommand = "DELETE FROM Operator WHERE GUID = '" + oCondition[0].ToString().Replace("'","''") + "';";
					break;
				
				case DataType.TimeWindow		:
					sCommand = "DELETE FROM TimeWindows WHERE GUID = '" + oCondition[0].ToString().Replace("'","''") + "';";
					break;

				case DataType.PnlActs			:
					foreach ( object FORrecord in oCondition ) 
					{
						sSQL+= "'" + Convert.ToString(FORrecord).Replace("'","''") + "'," ;
					}
					if (sSQL != "" ) 
					{
						sSQL = sSQL.Remove(sSQL.Length -1, 1);
						sCommand = "DELETE FROM tPnlActs WHERE PanelGUID IN(" + sSQL + ");";
					}
					break;

				case DataType.PanelNotes		:
					// These cases call ToString on each element, so a null element throws
					// NullReferenceException.
					foreach ( object FORrecord in oCondition ) 
					{
						sSQL+= "'" + FORrecord.ToString().Replace("'","''") + "'," ;
					}
					if (sSQL != "" ) 
					{
						sSQL = sSQL.Remove(sSQL.Length -1, 1);
						sCommand = "DELETE FROM PanelNotes WHERE PanelGUID IN(" + sSQL + ");";
					}
					break;

				case DataType.Account		:
					foreach ( object FORrecord in oCondition ) 
					{
						sSQL+= "'" + FORrecord.ToString().Replace("'","''") + "'," ;
					}
					if (sSQL != "" ) 
					{
						sSQL = sSQL.Remove(sSQL.Length -1, 1);
						sCommand = "DELETE FROM Panel WHERE GUID IN(" + sSQL + ");";
					}
					break;

				case DataType.WorkActions		:
					sCommand = "DELETE FROM WorkActions WHERE WorkGUID = '" + oCondition[0].ToString().Replace("'","''") + "';";
					break;

				case DataType.WorkList			:
					sCommand = "DELETE FROM WorkList WHERE PanelGUID = '" + oCondition[0].ToString().Replace("'","''") + "';";
					break;

				case DataType.ActivityOldEntries:
					string sHash = "";
					// For the SQL type the first element is used, quoted with '. Otherwise the
					// second element is used between # marks, with its dots turned into slashes,
					// so a value in dd.MM.yyyy form becomes dd/MM/yyyy.
					if(CGlobalSettings.DBTypeSQL)
					{
						sHash = "'";
						sSQL = oCondition[0].ToString();
					}
					else
					{
						sHash = "#";
						sSQL = oCondition[1].ToString().Replace(".", "/");
					}
					sCommand = "DELETE FROM Activity WHERE Activity.CreateDate <= " + sHash + sSQL + sHash;
					break;

				case DataType.Activity		:
					foreach ( object FORrecord in oCondition ) 
					{
						sSQL+= "'" + FORrecord.ToString().Replace("'","''") + "'," ;
					}
					if (sSQL != "" ) 
					{
						sSQL = sSQL.Remove(sSQL.Length -1, 1);
						sCommand = "DELETE FROM Activity WHERE GUID IN(" + sSQL + ");";
					}
					break;

				case DataType.ActivityView		:
					sCommand = "DELETE FROM Activity WHERE Activity.ID in(select ActivityTypes.ID from ActivityTypes" + oCondition[0].ToString();
					break;

				case DataType.SystemNotes		:
					sCommand = "DELETE FROM PanelNotes WHERE PanelGUID = '" + oCondition[0].ToString().Replace("'","''") + "' AND NoteTypeID = " + oCondition[1].ToString();
					break;

				case DataType.Links				:
					sCommand = "DELETE FROM OperatorLinks WHERE Caption = '" + oCondition[0].ToString().Replace("'","''") + "' AND OperatorGUID = '" + oCondition[1].ToString().Replace("'","''") + "'";
					break;

				case DataType.Enterprise		:
					sCommand = "DELETE FROM Enterprise WHERE EntID = " + oCondition[0].ToString();
					break;

				case DataType.EnterpriseByName	:
					sCommand = "DELETE FROM Enterprise WHERE Name = '" + oCondition[0].ToString().Replace("'","''") + "'";
					break;

				case DataType.PanelByName		:
					sCommand = "DELETE FROM Panel WHERE Name = '" + oCondition[0].ToString().Replace("'","''") + "' AND Category = 'U'";
					break;

				case DataType.TemplateByName	:
					sCommand = "DELETE FROM Panel WHERE Name = '" + oCondition[0].ToString().Replace("'","''") + "' AND Category = 'T'";
					break;
				
				case DataType.User				:
					sCommand = "DELETE FROM Users WHERE UserId = " + oCondition[0].ToString();
					break;

				case DataType.User_UserGrp		:
					sCommand = "DELETE FROM Users_UserGrp_Relation WHERE UserId = " + oCondition[0].ToString();
					break;

				case DataType.Holiday			:
					sCommand = "DELETE FROM Holiday WHERE HolidayId = " + oCondition[0].ToString();
					break;

				case DataType.Schedule			:
					sCommand = "DELETE FROM Schedule WHERE SkdId = " + oCondition[0].ToString();
					break;

				case DataType.Schedule_Holiday	:
					sCommand = "DELETE FROM Holiday_Skd_Relation WHERE SkdId = " + oCondition[0].ToString();
					break;

				case DataType.UserGroup			:
					sCommand = "DELETE FROM UserGroup WHERE UserGrpId = " + oCondition[0].ToString();
					break;

				case DataType.UserGrp_User		:
					sCommand = "DELETE FROM Users_UserGrp_Relation WHERE UserGrpId = " + oCondition[0].ToString();
					break;

				case DataType.UserGrp_Skd     	:
					sCommand = "DELETE FROM UserGrp_Skd_Relation WHERE UserGrpId = " + oCondition[0].ToString() + " AND SkdId = " + oCondition[1].ToString();
					break;

				case DataType.UserGrp_PnlActs 	:
					sCommand = "DELETE FROM UserGrp_PnlActs_Relation WHERE UsergrpPnlAcctsId = " + oCondition[0].ToString();
					break;

				case DataType.UserGrp_PnlActs_Skd :
					sCommand = "DELETE FROM UserGrp_PnlActs_Skd_Relation WHERE UsergrpPnlAcctsId = " + oCondition[0].ToString() + "AND SkdID = " + oCondition[1].ToString();
					break;

				case DataType.UserGrp_PnlActs_Delete_For_Panel :
					sCommand = "DELETE FROM UserGrp_PnlActs_Relation WHERE PanelID = '" + oCondition[0].ToString().Replace("'","''") + "'";
					break;

				case DataType.Delete_UserGrp_PnlActs_Skd_For_UserGrp :
					sCommand = "DELETE FROM UserGrp_Skd_Relation WHERE UserGrpId = " + oCondition[0].ToString();
					break;

				case DataType.Delete_UserGrp_PnlActs_For_UserGrp :
					sCommand = "DELETE FROM UserGrp_PnlActs_Relation WHERE UserGrpId = " + oCondition[0].ToString();
					break;

				case DataType.Temp_UserGrp_Skd:
					sCommand = "DELETE FROM Temp_UserGrp_Skd WHERE UserGrpId = " + oCondition[0].ToString();
					break;

				case DataType.Delete_Temp_UserGrp_PnlActs_For_UserGrp :
					sCommand = "DELETE FROM Temp_UserGrp_PnlActs WHERE UserGrpId = " + oCondition[0].ToString();
					break;

				case DataType.Delete_Temp_UserGrp_PnlActs_Skd_For_UserGrp_And_Skd:
					sCommand = "DELETE From Temp_UserGrp_PnlActs_Skd Where SkdId = " +oCondition[1].ToString() + " AND UserGrpPnlAcctsId IN (Select UserGrpPnlAcctsId FROM Temp_UserGrp_PnlActs WHERE UserGrpId = " + oCondition[0].ToString() + ");";
					break;

				case DataType.Update_Temp_UserGrp_Skd	:
					sCommand = "DELETE FROM Temp_UserGrp_Skd WHERE UserGrpId = " + oCondition[0].ToString() + " AND SkdId = " + oCondition[1].ToString();
					break;

				case DataType.Update_Temp_UserGrp_PnlActs	:
					sCommand = "DELETE FROM Temp_UserGrp_PnlActs WHERE UsergrpPnlAcctsId = " + oCondition[0].ToString();
					break;

				case DataType.Update_Temp_UserGrp_PnlActs_Skd	:
					sCommand = "DELETE FROM Temp_UserGrp_PnlActs_Skd WHERE UsergrpPnlAcctsId = " + oCondition[0].ToString() + "AND SkdID = " + oCondition[1].ToString();
					break;

				case DataType.Datalock	:
					// int.Parse runs on the element's text, so anything that is not an integer
					// throws FormatException before a command is built.
					sCommand = "DELETE FROM tblDataLock WHERE ID =" + int.Parse(oCondition[0].ToString()).ToString();
					break;

				case DataType.Security	:
					sCommand = "DELETE FROM tSecurity WHERE ID =" + int.Parse(oCondition[0].ToString()).ToString();
					break;

				case DataType.RestoreActivityData :
					sCommand = "DELETE FROM Activity WHERE GUID = '" + oCondition[0].ToString().Replace("'","''") + "'";
					break;

				case DataType.RestoreHistoryData :
					sCommand = "DELETE FROM History WHERE GUID = '" + oCondition[0].ToString().Replace("'","''") + "'";
					break;

				case DataType.RestoreOperatorData:
					// The list holds record values: element 8 is used as the user name here, and
					// element 2 is used as the time window name below.
					sCommand = "DELETE FROM Operator WHERE UserName = '" + oCondition[8].ToString().Replace("'","''") + "';";
					break;

				case DataType.RestoreTimeWindowData:
					sCommand = "DELETE FROM TimeWindows WHERE Name = '" + oCondition[2].ToString().Replace("'","''") + "';";
					break;

				case DataType.RestoreWorkList :
					sCommand = "DELETE FROM WorkList WHERE GUID = '" + oCondition[0].ToString().Replace("'","''") + "';";
					break;

			}
			// An empty command (an unknown type or an empty ID list) is never sent to the
			// database.
			if( sCommand != "" ) ExecuteNonQuery(sCommand);
		}
		
		/// <summary>
		/// Inserts the record of the given data type
		/// </summary>
		/// <param name="eDataType">Data Type</param>
		/// <param name="oRecord">object containing Data</param>
		public void InsertRecord(DataType eDataType, object oRecord)
		{
			// Builds one INSERT for the type and runs it through ExecuteNonQuery. No exception
			// leaves this method: any failure, including DBChangeFailedException, is handed to
			// CErrorLog's ShowMessage and the call returns normally.
			try
			{
				string sCommand = "";
				CTimeWindowData oTWData;
				CEnterpriseData entData;
				CUserData uData;
				ArrayList aList;
				CHolidayData oHData;
				string sRecursive;
				CScheduleData oCSData;
				string sSingleSlot;
				ArrayList aUSSKCollection;
				CUserGroupData ugData;
				ArrayList aCollectionValues;
				string sEnable;
				ArrayList aSCollection;
				ArrayList aPCollection;
				string sEnablePnl;
				ArrayList aSKCollection;
				ArrayList aPSCollection;
				CDatalock dlData;
				CSecurity sData;
				CHistoryData oHistoryData;
				DateTime dtSetNull;
				// Null is the default for both History dates, so a default DateTime is stored as
				// SQL null.
				string sEventDate = "null";
				string sHistoryCreateDate = "null";

			
				switch( eDataType )
				{
					case DataType.TimeWindow	:
					{
						oTWData = (CTimeWindowData) oRecord;
						sCommand = "INSERT INTO TimeWindows ( [GUID],Name, Description, StartTime, StopTime,Type,Status,DayOfWeek) VALUES ('" + Convert.ToString(oTWData.GUID).Replace("'","''") + "','" + oTWData.WindowName.Replace("'","''") + "',' " + oTWData.Description.Replace("'","''") + "',' " + oTWData.StartTime.ToString(TIME_FORMATTER) + "', '" + oTWData.EndTime.ToString(TIME_FORMATTER) + "', " + oTWData.Type.ToString() + ", " + oTWData.Status.ToString() + ", " + oTWData.DayOfWeek.ToString() + ") ";
						break;
					}
				
					case DataType.Account		:
					{
						CAccountData oAccData = (CAccountData) oRecord;
						// As in SetRecord, each of the five dates becomes SQL null when
						// ValidateDateTime returns an empty string. Otherwise it is quoted in
						// DATE_FORMATTER order.
						string sLastSend = CUtility.ValidateDateTime(oAccData.LastSend, m_oResourceManger.GetResourceString("","MM/dd/yyyy hh:mm:ss tt"));
						string sLastRecieve = CUtility.ValidateDateTime(oAccData.LastRecieve, m_oResourceManger.GetResourceString("","MM/dd/yyyy hh:mm:ss tt"));
						string sLastCommunication = CUtility.ValidateDateTime(oAccData.LastCommunication, m_oResourceManger.GetResourceString("","MM/dd/yyyy hh:mm:ss tt"));
						string sLastModified = CUtility.ValidateDateTime(oAccData.LastModified, m_oResourceManger.GetResourceString("","MM/dd/yyyy hh:mm:ss tt"));
						string sCreateDate = CUtility.ValidateDateTime(oAccData.CreateDate, m_oResourceManger.GetResourceString("","MM/dd/yyyy hh:mm:ss tt"));
					
						if (sLastSend == "")
							sLastSend = "null";
						else
							sLastSend = "'" + oAccData.LastSend.ToString(DATE_FORMATTER) + "'";

						if ( sLastRecieve == "")
							sLastRecieve = "null";
						else
							sLastRecieve = "'" + oAccData.LastRecieve.ToString(DATE_FORMATTER) + "'";

						if ( sLastCommunication == "")
							sLastCommunication = "null";
						else
							sLastCommunication = "'" + oAccData.LastCommunication.ToString(DATE_FORMATTER) + "'";

						if ( sLastModified == "")
							sLastModified = "null";
						else
							sLastModified = "'" + oAccData.LastModified.ToString(DATE_FORMATTER) + "'";

						if ( sCreateDate == "")
							sCreateDate = "null";
						else
							sCreateDate = "'" + oAccData.CreateDate.ToString(DATE_FORMATTER) + "'";

						sCommand = "INSERT INTO Panel ( [GUID],Name, PIFDataFile,Description,CreateDate,LastModified,LastSend, LastReceive, LastCommunication, Category, Address,PanelType,Contact,Dataphone,AccountID,VoicePhone,TempPassCode,RomRevision,UnattendedStatus,EncryptionType,ZoneOffset,EncryptionKeyID,DataLockID,EntID,ConnectionType) VALUES('" + oAccData.GUID.ToString() + "', '" + oAccData.Name.Replace("'","''") + "', '" + oAccData.PifDataFile.Replace("'","''") + "', '" + oAccData.Description.Replace("'","''") + "', " + sCreateDate + ", " +  sLastModified + ", " + sLastSend + "," + sLastRecieve + "," + sLastCommunication + ",'" + oAccData.Category.Replace("'","''") + "', '" + oAccData.Address.Replace("'","''") + "', " + oAccData.PanelType.ToString() + ", '" + oAccData.Contact.Replace("'","''") + "', '" + oAccData.DataPhone.Replace("'","''") + "', '" + oAccData.AccountID.Replace("'","''") + "', '" + oAccData.VoicePhone.Replace("'","''") + "', '" + oAccData.TempPassCode.Replace("'","''") + "', '" + oAccData.RomRevision.Replace("'","''") + "', " + oAccData.UnattendedStatus.ToString() + ", " + oAccData.EncryptionType.ToString() + ", " + oAccData.ZoneOffset.ToString() + ", " + oAccData.EncryptionKey.ToString() + ", " + oAccData.Datalock.ToString() + "," + oAccData.EntID.ToString() + "," + oAccData.ConnectionType.ToString() + "); ";
						break;
					}
	
					case DataType.SystemNotes:
					{
						CSystemNotesData nData = (CSystemNotesData) oRecord;
						sCommand = "INSERT INTO PanelNotes (PanelGUID, NoteTypeID, NoteHeader, [Memo]) VALUES('" + nData.PanelGUID.ToString() + "'," + nData.NoteTypeID.ToString() + ",'" + (nData.NoteHeader ?? "").Replace("'","''") + "', '" + nData.Memo.Replace("'","''") + "');";
						break;
					}
				
					case DataType.Operator		:
					{
						m_oEncryption = new CCrypt();
						COperatorData oOData = (COperatorData) oRecord;
						string sBuiltIn = "";
						// BuiltIn is written as Yes or No for Access and as 1 or 0 for other
						// databases. The password is written as the encrypted form from a new
						// CCrypt.
						if((CGlobalSettings.GetFolderValue(FolderType.DatabaseType)) == "Access")
						{
							if(oOData.Builtin) sBuiltIn = "Yes";
							else
								sBuiltIn = "No";
						}
						else if( oOData.Builtin )
						{
							sBuiltIn = "1";
						}
						else
						{
							sBuiltIn = "0";
						}

						sCommand = "INSERT INTO Operator ( [GUID],Name,Description,Address,City,State,ZipCode,UserName,[Password],CreateDate,LastModified,Notes,Phone,AuthorityLevel,LangID, CheckSum, BuiltIn) VALUES ('" + oOData.GUID.ToString().Replace("'","''") + "', '" + oOData.Name.Replace("'","''") + "', '" + oOData.Description.Replace("'","''") + "',  '" + oOData.Address.Replace("'","''") + "', '" + oOData.City.Replace("'","''") + "', '" + oOData.State.Replace("'","''") + "', '" + oOData.ZipCode.Replace("'","''") + "', '" + oOData.UserName.Replace("'","''") + "', '" + m_oEncryption.EncryptString(oOData.Password).Replace("'","''") + "', '" + oOData.CreateDate.ToString(DATE_FORMATTER) + "', '" + oOData.LastModified.ToString(DATE_FORMATTER) + "', '" + oOData.Note.Replace("'","''") + "', '" + oOData.Phone.Replace("'","''") + "', " + oOData.AuthorityLevel.ToString() + ", " + oOData.Language.ToString() + ",'" + oOData.CheckSum.Replace("'","''") + "', " + sBuiltIn + "); ";
						break;
					}
				
					case DataType.AccountWorkList:
					{
						CAccountData wlData = (CAccountData) oRecord;
						// sCommand is still empty at this point, so the concatenation yields just
						// this INSERT. ProcessDate uses the default DateTime format.
						sCommand = sCommand + "INSERT INTO WorkList ( [GUID], PanelGUID, TimeWindowGUID, ProcessDate, Priority, ActionMask, Status) VALUES ('" + Convert.ToString(wlData.WorkListGUID).Replace("'","''") + "', '" + wlData.GUID.ToString().Replace("'","''") + "', '" + Convert.ToString(wlData.TimeWindowAssignment).Replace("'","''") + "', '" + wlData.WorkListProcessDate.ToString() + "', " + wlData.WorkListPriority.ToString() + ", " + wlData.PanelSyncOption.ToString() + ", " + wlData.WorkListStatus.ToString() + "); ";
						break;
					}

					case DataType.Activity		:
					{
						CActivityData oActData = (CActivityData) oRecord;
						sCommand = sCommand + "INSERT INTO Activity ( [GUID], CreateDate, ID, Category, [Group], Details, PanelName, AccountNum, PanelType) VALUES ('" + Convert.ToString(oActData.GUID).Replace("'","''") + "', '" + oActData.CreateDate.ToString(DATE_FORMATTER) + "', " + oActData.ActivityTypeID.ToString() + ", '" + oActData.Category.Replace("'","''") + "', '" + oActData.Group.Replace("'","''") + "', '" + oActData.Details.Replace("'","''") + "', '" + oActData.PanelName.Replace("'","''") + "', '" + oActData.AccountNum.Replace("'","''") + "', '" + oActData.PanelType.Replace("'","''") + "'); ";
						break;
					}
				
					case DataType.Links:
					{
						CLinksData lData = (CLinksData) oRecord;
						sCommand = "INSERT INTO OperatorLinks ( [GUID], OperatorGUID, [Key], [Caption]) VALUES('" + lData.GUID.ToString().Replace("'","''") + "','" + lData.OperatorGUID.ToString().Replace("'","''") + "','" + lData.Key.Replace("'","''") + "', '" + lData.Caption.Replace("'","''")+ "');";
						break;
					}

					case DataType.PnlActs:
					{
						CPnlAcctsData paData = (CPnlAcctsData) oRecord;
						sCommand = "INSERT INTO tPnlActs (PanelGUID, AccountId, AreaNumber) VALUES('" + paData.PanelGUID.ToString().Replace("'","''") + "','" + Convert.ToString(paData.AccountID).Replace("'","''") + "'," + paData.AreaNumber.ToString() + ");";
						break;
					}

					case DataType.Enterprise	:
						entData	= (CEnterpriseData) oRecord;
						// EntId is written as a quoted string even though other queries compare it
						// as a number. User, UserGroup and several relation inserts below do the
						// same with their IDs.
						sCommand = "INSERT INTO Enterprise (EntId, Name, Description) VALUES('" + entData.EntID.ToString() +"','" + entData.Name.Replace("'","''") + "','" + entData.Description.Replace("'","''") + "');";
						break;

					case DataType.User			:
						uData = (CUserData) oRecord;
						sCommand = "INSERT INTO Users (UserId, Name, EntId, Description, PassCode, AccessCardData, CheckSum) VALUES('" + uData.UserID.ToString() + "','" + uData.Name.Replace("'","''") + "','" + uData.EntID.ToString() + "','" + uData.Description.Replace("'","''") + "','" + uData.PassCode.Replace("'","''") + "','" + uData.AccessCardData.Replace("'","''") + "','" + uData.CheckSum.Replace("'","''") + "');";
						break;

					case DataType.User_UserGrp	:
						aList = (ArrayList) oRecord;
						sCommand = "INSERT INTO Users_UserGrp_Relation (UserGrpId, UserId) VALUES('" + aList[0].ToString() + "','" + aList[1].ToString() + "');";						
						break;

					case DataType.Holiday		:
						oHData = (CHolidayData) oRecord;
						sRecursive = "";
						if(CGlobalSettings.GetFolderValue(FolderType.DatabaseType) == "Access")
						{
							sRecursive = oHData.YearlyRecursionStr;
						}
						else if(oHData.YearlyRecursion)
						{
							sRecursive = "1";
						}
						else
						{
							sRecursive = "0";
						}
						// "dd/MMM/yyyy" writes the day, the culture's abbreviated month name and
						// the year. The unquoted '/' follows the culture's date separator.
						sCommand = "INSERT INTO Holiday (HolidayId, EntId, Name, Description, HolidayDate, Recursive ) VALUES(" + oHData.HolidayID.ToString() + "," + oHData.EntID.ToString() + ",'" + oHData.Name.Replace("'","''") + "','" + oHData.Description.Replace("'","''") + "','" + oHData.Date.ToString("dd/MMM/yyyy") + "'," + sRecursive + ");";						
						break;

					case DataType.Schedule		:
						oCSData = (CScheduleData) oRecord;
						sSingleSlot = "";
						if(CGlobalSettings.GetFolderValue(FolderType.DatabaseType) == "Access")
						{
							sSingleSlot = oCSData.SingleSlotStr; 
						}
						else if(oCSData.SingleSlot)
						{
							sSingleSlot = "1";
						}
						else
						{
							sSingleSlot = "0";
						}
						sCommand = "INSERT INTO Schedule (SkdId, Name, EntId, Description,MondayStartTime,MondayEndTime,TuesdayStartTime,TuesdayEndTime,WednesdayStartTime,WednesdayEndTime,ThursdayStartTime,ThursdayEndTime,FridayStartTime,FridayEndTime,SaturdayStartTime,SaturdayEndTime,SundayStartTime,SundayEndTime,DayOfWeek,SingleSlot) VALUES(" + oCSData.ScheduleID.ToString() + ",'" + oCSData.Name.Replace("'","''") + "','" + oCSData.EntID.ToString() + "','" + oCSData.Description.Replace("'","''") + "','" + oCSData.MondayStartTime.ToString(TIME_FORMATTER) + "','" + oCSData.MondayEndTime.ToString(TIME_FORMATTER) + "','" + oCSData.TuesdayStartTime.ToString(TIME_FORMATTER) + "','" + oCSData.TuesdayEndTime.ToString(TIME_FORMATTER) + "','" + oCSData.WednesdayStartTime.ToString(TIME_FORMATTER) + "','" + oCSData.WednesdayEndTime.ToString(TIME_FORMATTER) + "','" + oCSData.ThursdayStartTime.ToString(TIME_FORMATTER) + "','" + oCSData.ThursdayEndTime.ToString(TIME_FORMATTER) + "','" + oCSData.FridayStartTime.ToString(TIME_FORMATTER) + "','" + oCSData.FridayEndTime.ToString(TIME_FORMATTER) + "','" + oCSData.SaturdayStartTime.ToString(TIME_FORMATTER) + "','" + oCSData.SaturdayEndTime.ToString(TIME_FORMATTER) + "','" + oCSData.SundayStartTime.ToString(TIME_FORMATTER) + "','" + oCSData.SundayEndTime.ToString(TIME_FORMATTER) + "','" + oCSData.DayOfWeek.ToString() + "'," + sSingleSlot + ");";
						break;

					case DataType.Schedule_Holiday		:
						aUSSKCollection = (ArrayList)oRecord;
						sCommand = "INSERT INTO Holiday_Skd_Relation (HolidayId, SkdId) VALUES('" + aUSSKCollection[0].ToString() +"','"+ aUSSKCollection[1].ToString() + "');";
						break;

					case DataType.UserGroup		:
						ugData = (CUserGroupData) oRecord;
						sCommand = "INSERT INTO UserGroup (UserGrpId, Name, EntId, Description, Authority) VALUES(" + ugData.UserGroupID.ToString() + ",'" + ugData.Name.Replace("'","''") + "','" + ugData.EntID.ToString() + "','" + ugData.Description.Replace("'","''") + "'," + ugData.Authority.ToString() + ");";
						break;

					case DataType.UserGrp_Skd     :
						aCollectionValues = (ArrayList) oRecord;
						sCommand = "INSERT INTO UserGrp_Skd_Relation (UserGrpId, SkdId) VALUES('" + aCollectionValues[0].ToString() +"','"+ aCollectionValues[1].ToString() + "');";
						break;

					case DataType.UserGrp_PnlActs :
						sEnable = "";
						aCollectionValues = (ArrayList) oRecord;
						// Expects [UsergrpPnlAcctsId, UserGrpId, PanelID, AreaNumber, Enable].
						// Access receives the fifth element as it is. Elsewhere the text "Yes"
						// becomes 1 and anything else becomes 0.
						if(CGlobalSettings.GetFolderValue(FolderType.DatabaseType) == "Access")
						{
							sEnable = aCollectionValues[4].ToString();
						}
						else if(aCollectionValues[4].ToString()== "Yes") sEnable = "1";
						else	sEnable = "0";
						sCommand = "INSERT INTO UserGrp_PnlActs_Relation (UsergrpPnlAcctsId, UserGrpId, PanelID, AreaNumber, Enable) VALUES(" + aCollectionValues[0].ToString() +"," + aCollectionValues[1].ToString() +",'"+  aCollectionValues[2].ToString().Replace("'","''") + "','"+ aCollectionValues[3].ToString().Replace("'","''") + "'," + sEnable + ");";
						break;

					case DataType.UserGrp_PnlActs_Skd :
						aSCollection = (ArrayList) oRecord;
						sCommand = "INSERT INTO UserGrp_PnlActs_Skd_Relation (UsergrpPnlAcctsId, SkdId) VALUES(" + aSCollection[0].ToString() +"," + aSCollection[1].ToString() + ");";
						break;

					case DataType.Temp_UserGrp_Skd:
						// The three Temp_ cases copy one user group's schedule, panel-area and
						// area-schedule relation rows into the Temp_ tables. The Update_From_Temp_
						// cases copy them back, and DeleteRecord has cases that clear each side.
						sCommand = "INSERT INTO Temp_UserGrp_Skd ( UserGrpId, SkdId ) SELECT UserGrp_Skd_Relation.UserGrpId, UserGrp_Skd_Relation.SkdId FROM UserGrp_Skd_Relation WHERE UserGrp_Skd_Relation.UserGrpId= " + oRecord.ToString();
						break;

					case DataType.Temp_UserGrp_PnlActs :
						sCommand = "INSERT INTO Temp_UserGrp_PnlActs ( UsergrpPnlAcctsId, UserGrpId, PanelID, AreaNumber, Enable ) SELECT UserGrp_PnlActs_Relation.UsergrpPnlAcctsId, UserGrp_PnlActs_Relation.UserGrpId, UserGrp_PnlActs_Relation.PanelID, UserGrp_PnlActs_Relation.AreaNumber, UserGrp_PnlActs_Relation.Enable FROM UserGrp_PnlActs_Relation WHERE UserGrp_PnlActs_Relation.UserGrpId= " + oRecord.ToString();
						break;

					case DataType.Temp_UserGrp_PnlActs_Skd :
						sCommand = "INSERT INTO Temp_UserGrp_PnlActs_Skd ( UsergrpPnlAcctsId, SkdId ) SELECT UserGrp_PnlActs_Skd_Relation.UsergrpPnlAcctsId, UserGrp_PnlActs_Skd_Relation.SkdId FROM UserGrp_PnlActs_Relation INNER JOIN UserGrp_PnlActs_Skd_Relation ON UserGrp_PnlActs_Relation.UsergrpPnlAcctsId = UserGrp_PnlActs_Skd_Relation.UsergrpPnlAcctsId WHERE UserGrp_PnlActs_Relation.UserGrpId= " + oRecord.ToString();
						break;

					case DataType.Update_From_Temp_UserGrp_Skd:
						// Copies a user group's staged rows back into the live relation tables.
						// The old live rows are not removed here; DeleteRecord's
						// Delete_*_For_UserGrp cases clear those.
						sCommand = "INSERT INTO UserGrp_Skd_Relation ( UserGrpId, SkdId ) SELECT Temp_UserGrp_Skd.UserGrpId, Temp_UserGrp_Skd.SkdId FROM Temp_UserGrp_Skd WHERE Temp_UserGrp_Skd.UserGrpId =" + oRecord.ToString();							
						break;

					case DataType.Update_From_Temp_UserGrp_PnlActs:
						sCommand = "INSERT INTO UserGrp_PnlActs_Relation ( UsergrpPnlAcctsId, UserGrpId, PanelID, AreaNumber, Enable ) SELECT Temp_UserGrp_PnlActs.UsergrpPnlAcctsId, Temp_UserGrp_PnlActs.UserGrpId, Temp_UserGrp_PnlActs.PanelID, Temp_UserGrp_PnlActs.AreaNumber, Temp_UserGrp_PnlActs.Enable FROM Temp_UserGrp_PnlActs WHERE Temp_UserGrp_PnlActs.UserGrpId="+ oRecord.ToString();							
						break;

					case DataType.Update_From_Temp_UserGrp_PnlActs_Skd:
						sCommand = "INSERT INTO UserGrp_PnlActs_Skd_Relation ( UsergrpPnlAcctsId, SkdId ) SELECT Temp_UserGrp_PnlActs_Skd.UsergrpPnlAcctsId, Temp_UserGrp_PnlActs_Skd.SkdId FROM Temp_UserGrp_PnlActs_Skd INNER JOIN Temp_UserGrp_PnlActs ON Temp_UserGrp_PnlActs_Skd.UsergrpPnlAcctsId = Temp_UserGrp_PnlActs.UsergrpPnlAcctsId WHERE Temp_UserGrp_PnlActs.UserGrpId=" + oRecord.ToString();							
						break;

					case DataType.Update_Temp_UserGrp_Skd:
						aSKCollection = (ArrayList) oRecord;
						sCommand = "INSERT INTO Temp_UserGrp_Skd (UserGrpId, SkdId) VALUES('" + aSKCollection[0].ToString() +"','"+ aSKCollection[1].ToString() + "');";
						break;

					case DataType.Update_Temp_UserGrp_PnlActs:
						aPCollection = (ArrayList) oRecord;
						sEnablePnl = "";
						if(CGlobalSettings.GetFolderValue(FolderType.DatabaseType) == "Access")
						{
							sEnablePnl = aPCollection[4].ToString();
						}
						else if(aPCollection[4].ToString()== "Yes")
							sEnablePnl = "1";
						else	sEnablePnl = "0";
						sCommand = "INSERT INTO Temp_UserGrp_PnlActs (UsergrpPnlAcctsId, UserGrpId, PanelID, AreaNumber, Enable) VALUES(" + aPCollection[0].ToString() +"," + aPCollection[1].ToString() +",'"+  aPCollection [2].ToString().Replace("'","''") + "','"+ aPCollection [3].ToString().Replace("'","''") +"'," + sEnablePnl + ");";
						break;

					case DataType.Update_Temp_UserGrp_PnlActs_Skd:
						aPSCollection = (ArrayList) oRecord;
						sCommand = "INSERT INTO Temp_UserGrp_PnlActs_Skd (UsergrpPnlAcctsId, SkdId) VALUES(" + aPSCollection[0].ToString() +"," + aPSCollection[1].ToString() + ");";
						break;

					case DataType.Datalock:
						dlData = (CDatalock) oRecord;
						sCommand = "INSERT INTO tblDataLock( ID, Type, [Value], Name) VALUES('" + dlData.ID.ToString() + "','" + dlData.Type.ToString() + "','" + dlData.Value.ToString() + "', '" + dlData.Name.Replace("'","''")+ "');";
						break;

					case DataType.Security:
						sData = (CSecurity) oRecord;
						sCommand = "INSERT INTO tSecurity(ID, SettingName, MinLevel) VALUES('" + sData.SecurityID.ToString() + "','" + sData.SecurityName.ToString().Replace("'","''") + "', '" + sData.MinimumLevel.ToString()+ "');";
						break;

					case DataType.History : 
						oHistoryData = (CHistoryData) oRecord;
						dtSetNull = new DateTime();
						sEventDate = "null";
						sHistoryCreateDate = "null";
						// A date equal to the default DateTime stays null. Any other date is
						// quoted in the default DateTime format.
						if( dtSetNull != oHistoryData.EventDate )
						{
							sEventDate = "'" + oHistoryData.EventDate.ToString() + "'";
						}
						if( dtSetNull != oHistoryData.CreateDate )
						{
							sHistoryCreateDate = "'" + oHistoryData.CreateDate.ToString() + "'";
						}
						sCommand = "INSERT INTO History( [GUID],  EventID, EventDate, PanelGUID,  AccountNum, AreaNum, Details, CreateDate, EventName, PanelName) VALUES('" + oHistoryData.HistoryID.ToString().Replace("'","''") + "','" + oHistoryData.EventID.ToString().Replace("'","''") + "', " + sEventDate + ", '" + oHistoryData.PanelGUID.ToString().Replace("'","''") + "', '" + oHistoryData.AccountNum.ToString().Replace("'","''") + "', '" + oHistoryData.AreaNum.ToString().Replace("'","''") + "', '" + oHistoryData.Details.ToString().Replace("'","''") + "', " + sHistoryCreateDate + ", '" + oHistoryData.EventName.ToString().Replace("'","''") + "', '" + oHistoryData.PanelName.ToString().Replace("'","''") + "');";						
						break;

					case DataType.PrivateSecureNetwork :
						try
						{
							// Removes every existing row before the insert, so the table holds one
							// password. If the table is missing, ExecuteNonQueryForP2PTable
							// creates it and runs the delete again.
							sCommand = "Delete From PrivateSecureNetwork;";
							ExecuteNonQueryForP2PTable(sCommand);
							sCommand = "INSERT INTO PrivateSecureNetwork(P2P_Password) VALUES('" + oRecord.ToString().Replace("'","''") + "' );";
						}
						catch
						{
						}
						break;
				}
				// The text built above is sent once. ExecuteNonQuery applies AdaptSql, which
				// leaves INSERT statements unchanged.
				ExecuteNonQuery(sCommand);
			}
			catch(Exception e)
			{
				CErrorLog.GetInstance().ShowMessage(e);	
			}
		}

		/// <summary>
		/// Counts the rows that match the condition. True means no match, so the name or key is
		/// free; false means at least one row already exists. For example, an Operator user name
		/// stored once gives a count of 1 and a result of false.
		/// </summary>
		public bool CheckDuplicateRecord( TableType eTableType, object oCondition )
		{
			DataSet oDataSet = new DataSet("DataSet");
			string sCommand = "";
			ArrayList aNCollection = null;

			switch( eTableType )
			{
				case TableType.PanelAccount		:		sCommand = "Select Count(Name) As TotalRecords from Panel where Category = 'U' And Name = '" + oCondition.ToString().Replace("'","''") + "'";
					break;

				case TableType.TemplateAccount	:		sCommand = "Select Count(Name) As TotalRecords from Panel where Category = 'T' And Name = '" + oCondition.ToString().Replace("'","''") + "'";
					break;

				case TableType.AllAccounts		:       sCommand = "Select Count(Name) As TotalRecords from Panel where Name = '" + oCondition.ToString().Replace("'","''") + "'";
					break;

				case TableType.TimeWindow		:		sCommand = "Select Count(Name) As TotalRecords from TimeWindows where Name = '" + oCondition.ToString().Replace("'","''") + "'";
					break;
				
				case TableType.Operator			:		sCommand = "Select Count(UserName) As TotalRecords from Operator where UserName = '" + oCondition.ToString().Replace("'","''") + "'";
					break;
				
				case TableType.Enterprise		:		sCommand = "SELECT Count(Name) AS TotalRecords from Enterprise where Name = '" + oCondition.ToString().Replace("'","''") + "'";
					break;

				case TableType.User				:
													aNCollection = (ArrayList)oCondition;
													// User, Holiday, Schedule and UserGroup expect
													// [Name, EntId], so the same name may exist under
													// another enterprise.
													sCommand = "SELECT Count(Name) AS TotalRecords from Users where Name = '" + aNCollection[0].ToString().Replace("'","''") + "' AND EntId = " + aNCollection[1];
													break;

				case TableType.Holiday			:
													aNCollection = (ArrayList)oCondition;
													sCommand = "SELECT Count(Name) AS TotalRecords from Holiday where Name = '" + aNCollection[0].ToString().Replace("'","''") + "' AND EntId = " + aNCollection[1];
													break;

				case TableType.Schedule			:
													aNCollection = (ArrayList)oCondition;
													sCommand = "SELECT Count(Name) AS TotalRecords from Schedule where Name = '" + aNCollection[0].ToString().Replace("'","''") + "' AND EntId = " + aNCollection[1];
													break;

				case TableType.UserGroup		:
													aNCollection = (ArrayList)oCondition;
													sCommand = "SELECT Count(Name) AS TotalRecords from UserGroup where Name = '" + aNCollection[0].ToString().Replace("'","''") + "' AND EntId = " + aNCollection[1];
													break;

				case TableType.RestoreOperatorData:		sCommand = "SELECT Count(GUID) As TotalRecords from Operator where UserName = '" + oCondition.ToString().Replace("'","''") + "'";
					break;

				case TableType.Activity			:		sCommand = "SELECT Count(GUID) As TotalRecords from Activity where GUID = '" + oCondition.ToString().Replace("'","''") + "'";
					break;

				case TableType.History			:		sCommand = "SELECT Count(GUID) As TotalRecords from History where GUID = '" + oCondition.ToString().Replace("'","''") + "'";
					break;

				case TableType.RestoreTimeWindow:		sCommand = "Select Count(Name) As TotalRecords from TimeWindows where Name = '" + oCondition.ToString().Replace("'","''") + "'";
					break;

				case TableType.WorkList			:		sCommand = "SELECT Count(GUID) As TotalRecords from WorkList where GUID = '" + oCondition.ToString().Replace("'","''") + "'";
					break;

				// The condition is a ProductID compared as a number. Any single quotes in it are
				// doubled anyway.
				case TableType.PanelType		:		sCommand = "SELECT Count(ProductID) As TotalRecords from PanelTypes where ProductID = " + oCondition.ToString().Replace("'","''");
					break;

			}

			m_oOleDbServerCommand.CommandType = CommandType.Text;
			m_oOleDbServerCommand.CommandText = sCommand;			
			m_oOleDbServerDataAdapter.SelectCommand = m_oOleDbServerCommand;
			m_oOleDbServerDataAdapter.Fill(oDataSet);
			// Convert.ToInt32 accepts whatever integer type the provider returns for COUNT.
			if(Convert.ToInt32(oDataSet.Tables[0].Rows[0]["TotalRecords"]) != 0)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Called once from OpenServerConnection after the connection opens. Access gets
		/// day/month/year; every other database type gets month/day/year. Both patterns keep
		/// 24-hour time with literal separators.
		/// </summary>
		private void SETDateFormatter()
		{
			if(CGlobalSettings.GetFolderValue(FolderType.DatabaseType) == "Access")
			{
				DATE_FORMATTER = "dd'/'MM'/'yyyy HH':'mm':'ss";
			}
			else
			{
				DATE_FORMATTER = "MM'/'dd'/'yyyy HH':'mm':'ss";
			}
		}
	}
}
