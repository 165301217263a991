using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using BRATEZA.DataStorage;
using BRATEZA.RAMVControls;
using RAMV.GlobalSettings;

namespace BRATEZA
{
    /// <summary>
    /// Base of the lists the main window shows (panels, templates, operators, time windows,
    /// history, activity): the columns, the rows, the allowed operations and the record
    /// operations of one list.
    /// </summary>
    public abstract class CBaseList
    {
        protected string sTableName;
        /// <summary>SListDetails of every column, the key column first.</summary>
        protected ArrayList m_oListDetails;
        /// <summary>ToolBarItems -> bool: the operations allowed for the current selection.</summary>
        protected Hashtable m_oListOperationSecurity = new Hashtable();
        /// <summary>The match conditions offered by Locate.</summary>
        protected ArrayList m_oMatchConditions = new ArrayList(new string[] { "Contains", "Equals", "Starts With" });
        /// <summary>Name of the list under Settings\Lists in the user registry (sort setting).</summary>
        protected string m_sRegKey = "";
        protected COperatorData m_oLoggedInOperatorData;
        private int m_iSortField = -1;

        protected CBaseList()
        {
            foreach (ToolBarItems eItem in Enum.GetValues(typeof(ToolBarItems)))
            {
                m_oListOperationSecurity[eItem] = false;
            }
        }

        public abstract Hashtable GetListOperations(ItemsSelected oItemsSelected);
        public abstract object Select(object oKey);
        public abstract string New(object oObjectData);
        public abstract void Update(object oObjectData);
        public abstract void Delete(ArrayList oKeys);

        public abstract string TitleText { get; }
        public abstract string TableName { get; }
        public abstract string KeyName { get; }
        public abstract DataGridTableStyle TableStyle { get; }
        public abstract DataTable TableData { get; }
        public abstract string[] LocateMatchConditions { get; }
        public abstract string DeleteHelpString { get; }
        public abstract string ListReportDialogString { get; }
        public abstract void WritePrintStatusToRegistry();

        /// <summary>
        /// The operator working with the list; it is named in the activity entries.
        /// </summary>
        public COperatorData OperatorData
        {
            get { return m_oLoggedInOperatorData; }
            set { m_oLoggedInOperatorData = value; }
        }

        /// <summary>The columns of the list (SListDetails).</summary>
        public ArrayList ListDetails
        {
            get { return m_oListDetails; }
        }

        /// <summary>
        /// Index of the column the list is sorted by, kept in the user registry under the list's
        /// m_sRegKey; -1 when none is stored.
        /// </summary>
        public virtual int SortField
        {
            get
            {
                if (m_iSortField == -1 && m_sRegKey != "")
                {
                    int.TryParse(CGlobalSettings.ReadUserConfigRegKey(@"Software\Ixdalin\FSP_5000_RPS\Settings\Lists\" + m_sRegKey + @"\", "SortField", "-1"), out m_iSortField);
                }
                return m_iSortField;
            }
            set
            {
                m_iSortField = value;
                if (m_sRegKey != "")
                {
                    CGlobalSettings.WriteUserConfigRegKey(@"Software\Ixdalin\FSP_5000_RPS\Settings\Lists\" + m_sRegKey + @"\", "SortField", value.ToString());
                }
            }
        }

        /// <summary>
        /// The database field of the sort column, or "" when the list is not sorted.
        /// </summary>
        public virtual string SortBy
        {
            get
            {
                int iField = SortField;
                if (iField < 0 || iField >= m_oListDetails.Count)
                {
                    return "";
                }
                return ((SListDetails)m_oListDetails[iField]).DatabaseFieldName;
            }
        }

        /// <summary>
        /// An empty table with one text column per list column, named after the list's table.
        /// </summary>
        protected DataTable CreateDataTable()
        {
            DataTable oTable = new DataTable(sTableName);
            foreach (SListDetails oDetails in m_oListDetails)
            {
                if (!oTable.Columns.Contains(oDetails.DatabaseFieldName))
                {
                    oTable.Columns.Add(oDetails.DatabaseFieldName, typeof(string));
                }
            }
            return oTable;
        }

        /// <summary>
        /// The display table of the given database rows: each list column's value as text, empty
        /// where the row lacks it.
        /// </summary>
        protected DataTable CreateDataTable(IEnumerable oRows)
        {
            DataTable oDisplayTable = CreateDataTable();
            foreach (DataRow oRow in oRows)
            {
                DataRow oNewRow = oDisplayTable.NewRow();
                foreach (SListDetails oDetails in m_oListDetails)
                {
                    object oValue = oRow.Table.Columns.Contains(oDetails.DatabaseFieldName) ? oRow[oDetails.DatabaseFieldName] : DBNull.Value;
                    oNewRow[oDetails.DatabaseFieldName] = oValue == DBNull.Value ? "" : oValue.ToString();
                }
                oDisplayTable.Rows.Add(oNewRow);
            }
            return oDisplayTable;
        }

        /// <summary>
        /// Reads which columns are printed: one '1' or '0' per column, in column order.
        /// </summary>
        protected void ReadPrintStatusFromRegistry(string sRegKey, string sValueName)
        {
            string sStatus = CGlobalSettings.ReadUserConfigRegKey(sRegKey, sValueName, "");
            for (int i = 0; i < m_oListDetails.Count && i < sStatus.Length; i++)
            {
                SListDetails oDetails = (SListDetails)m_oListDetails[i];
                oDetails.PrintStatusFlag = sStatus[i] == '1';
                m_oListDetails[i] = oDetails;
            }
        }

        /// <summary>
        /// The print flags of the columns as ReadPrintStatusFromRegistry reads them.
        /// </summary>
        protected string GetStringToWriteInRegistry()
        {
            System.Text.StringBuilder oStatus = new System.Text.StringBuilder();
            foreach (SListDetails oDetails in m_oListDetails)
            {
                oStatus.Append(oDetails.PrintStatusFlag ? '1' : '0');
            }
            return oStatus.ToString();
        }
    }

    /// <summary>
    /// What the record lists kept under Settings\Lists\&lt;list name&gt; share (panels, templates,
    /// history, activity): the table and key names, the sort and print settings, and a table
    /// style with one column per list column, the key column hidden.
    /// </summary>
    public abstract class CRecordList : CBaseList
    {
        protected readonly string m_sListName;

        protected CRecordList(string sTableName, string sListName)
        {
            this.sTableName = sTableName;
            m_sListName = sListName;
            m_oListDetails = new ArrayList();
        }

        /// <summary>Reads the print flags of the columns once they are added.</summary>
        protected void ReadPrintStatus()
        {
            ReadPrintStatusFromRegistry(@"Software\Ixdalin\FSP_5000_RPS\Settings\Lists\" + m_sListName + @"\", m_sListName + "PrintStatus");
        }

        /// <summary>
        /// The grid style: the key column hidden, the others iWidth wide with their resource
        /// headers (sDefaultHeaders where a resource is missing).
        /// </summary>
        protected DataGridTableStyle CreateTableStyle(string[] sDefaultHeaders, int iWidth)
        {
            CResourceManger oResourceManger = CResourceManger.GetInstance();
            DataGridTableStyle oTableStyle = new DataGridTableStyle();
            oTableStyle.MappingName = sTableName;
            for (int i = 0; i < m_oListDetails.Count; i++)
            {
                SListDetails oDetails = (SListDetails)m_oListDetails[i];
                RAMVDataGridActiveCellColumn oColumn = new RAMVDataGridActiveCellColumn();
                oColumn.MappingName = oDetails.DatabaseFieldName;
                oColumn.HeaderText = i == 0 ? "" : oResourceManger.GetResourceString(oDetails.DisplayFieldName, sDefaultHeaders[i]);
                oColumn.Width = i == 0 ? 0 : iWidth;
                oTableStyle.GridColumnStyles.Add(oColumn);
            }
            oTableStyle.RowHeadersVisible = false;
            oTableStyle.AllowSorting = false;
            return oTableStyle;
        }

        public override string TableName
        {
            get { return sTableName; }
        }

        public override string KeyName
        {
            get { return ((SListDetails)m_oListDetails[0]).DatabaseFieldName; }
        }

        public override string[] LocateMatchConditions
        {
            get { return (string[])m_oMatchConditions.ToArray(typeof(string)); }
        }

        public override int SortField
        {
            get
            {
                m_sRegKey = m_sListName;
                return base.SortField;
            }
            set { base.SortField = value; }
        }

        public override void WritePrintStatusToRegistry()
        {
            CGlobalSettings.WriteUserConfigRegKey(@"Software\Ixdalin\FSP_5000_RPS\Settings\Lists\" + m_sListName + @"\", m_sListName + "PrintStatus", GetStringToWriteInRegistry());
        }
    }

    /// <summary>
    /// List operations a list supports (index of its support flags).
    /// </summary>
    public enum eListOperations
    {
        eNew,
        eOpen,
        eView,
        eEdit,
        eDelete,
        eLocate,
        eFilter,
        eReport
    }
}
