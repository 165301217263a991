// Stand-in for the report engine's ReportDocument (CrystalDecisions), which can't be had.
// Load reads a plain text template (lines "Key=Value"; Orientation=Landscape|Portrait);
// SetDataSource takes a DataSet or DataTable; SetParameterValue names the column captions
// (Column1..Column9) and the Title; ExportToDisk writes the rows as a plain PDF table.
// Other parts may add the members they call here.
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using CrystalDecisions.Shared;

namespace CrystalDecisions.CrystalReports.Engine
{
    public partial class ReportDocument : IDisposable
    {
        private readonly Dictionary<string, object> m_oParameters = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
        private readonly Dictionary<string, string> m_oTemplate = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        private readonly Dictionary<string, ReportDocument> m_oSubreports = new Dictionary<string, ReportDocument>();
        private DataTable m_oData;
        private bool m_bLoaded;

        /// <summary>Loads a report template.</summary>
        public virtual void Load(string filename)
        {
            if (!File.Exists(filename))
            {
                throw new LoadSaveReportException("Load report failed: " + filename);
            }
            m_oTemplate.Clear();
            foreach (string sLine in File.ReadAllLines(filename))
            {
                int iPos = sLine.IndexOf('=');
                if (iPos > 0)
                {
                    m_oTemplate[sLine.Substring(0, iPos).Trim()] = sLine.Substring(iPos + 1).Trim();
                }
            }
            m_bLoaded = true;
        }

        /// <summary>The rows to print: a DataTable, or the first table of a DataSet holding rows.</summary>
        public virtual void SetDataSource(object dataSource)
        {
            if (dataSource is DataTable oTable)
            {
                m_oData = oTable;
            }
            else if (dataSource is DataSet oSet)
            {
                m_oData = oSet.Tables.Cast<DataTable>().FirstOrDefault(t => t.Rows.Count > 0) ?? (oSet.Tables.Count > 0 ? oSet.Tables[0] : null);
            }
            else
            {
                throw new ArgumentException("Unsupported data source", nameof(dataSource));
            }
        }

        public virtual void SetParameterValue(string name, object val)
        {
            CheckLoaded();
            m_oParameters[name] = val;
        }

        public virtual ReportDocument OpenSubreport(string subreportName)
        {
            CheckLoaded();
            if (!m_oSubreports.TryGetValue(subreportName, out ReportDocument oSub))
            {
                oSub = new ReportDocument { m_bLoaded = true };
                m_oSubreports[subreportName] = oSub;
            }
            return oSub;
        }

        public virtual void ExportToDisk(ExportFormatType formatType, string fileName)
        {
            CheckLoaded();
            if (formatType != ExportFormatType.PortableDocFormat)
            {
                throw new NotSupportedException("Only PDF export is supported by this stand-in.");
            }
            PdfTableWriter.Write(fileName, this);
        }

        internal bool Landscape => !m_oTemplate.TryGetValue("Orientation", out string sOrientation)
            || sOrientation.Equals("Landscape", StringComparison.OrdinalIgnoreCase);

        internal string Title => m_oParameters.TryGetValue("Title", out object oTitle) ? Convert.ToString(oTitle) : string.Empty;

        /// <summary>
        /// The columns the report prints (those with a caption or a value), each with its caption (parameter
        /// ColumnN, else the column name), and the rows' texts in them: the export and the viewer show these.
        /// </summary>
        internal List<string[]> PrintedRows()
        {
            List<string> oCaptions = new List<string>();
            for (int i = 1; m_oParameters.ContainsKey("Column" + i); i++)
            {
                oCaptions.Add(Convert.ToString(m_oParameters["Column" + i]));
            }
            DataTable oData = m_oData ?? new DataTable();
            List<int> oShown = Enumerable.Range(0, oData.Columns.Count)
                .Where(i => i >= oCaptions.Count || !string.IsNullOrEmpty(oCaptions[i]))
                .Where(i => oData.Rows.Cast<DataRow>().Any(r => !(r[i] is DBNull)) || (i < oCaptions.Count && !string.IsNullOrEmpty(oCaptions[i])))
                .ToList();
            List<string[]> oRows = new List<string[]> { oShown.Select(i => i < oCaptions.Count ? oCaptions[i] : oData.Columns[i].ColumnName).ToArray() };
            oRows.AddRange(oData.Rows.Cast<DataRow>().Select(r => oShown.Select(i => Convert.ToString(r[i])).ToArray()));
            return oRows;
        }

        public virtual void Close()
        {
            m_bLoaded = false;
            m_oParameters.Clear();
            m_oData = null;
        }

        public virtual void Dispose()
        {
            Close();
        }

        private void CheckLoaded()
        {
            if (!m_bLoaded)
            {
                throw new LoadSaveReportException("The report is not loaded.");
            }
        }
    }

    /// <summary>A report class generated for one template.</summary>
    public partial class ReportClass : ReportDocument
    {
    }

    public class LoadSaveReportException : Exception
    {
        public LoadSaveReportException(string message) : base(message) { }
    }
}

namespace CrystalDecisions.Shared
{
    public enum ExportFormatType
    {
        NoFormat,
        CrystalReport,
        RichText,
        WordForWindows,
        Excel,
        PortableDocFormat,
        HTML32,
        HTML40,
        ExcelRecord,
        Text,
        CharacterSeparatedValues,
        TabSeperatedText,
        EditableRTF
    }
}
