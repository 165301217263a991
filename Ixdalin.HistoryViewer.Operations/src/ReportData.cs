using System;
using System.Data;

namespace Ixdalin.HistoryViewer.Operations
{
    /// <summary>
    /// The data set the PDF report prints: ReportTable (Column1..Column9, the shown columns in
    /// order) and Images (the logo of the logo subreport).
    /// </summary>
    public class ReportData : DataSet
    {
        public ReportData()
        {
            DataSetName = "ReportData";
            ReportTable = new DataTable("ReportTable");
            for (int i = 1; i <= 9; i++)
            {
                ReportTable.Columns.Add("Column" + i, typeof(string));
            }
            Tables.Add(ReportTable);
            DataTable oImages = new DataTable("Images");
            oImages.Columns.Add("CompanyLogo", typeof(string));
            oImages.Columns.Add("ImageStore", typeof(byte[]));
            Tables.Add(oImages);
        }

        public DataTable ReportTable { get; }
    }
}
