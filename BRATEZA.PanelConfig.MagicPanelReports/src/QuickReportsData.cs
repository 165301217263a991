using System.Data;

namespace BRATEZA.PanelConfig.MagicPanelReports
{
	/// <summary>
	/// Data of the quick report: one QRData row per listed element (type, name, SI number and
	/// sub-number texts) and one SummaryTable row per element kind with its count.
	/// </summary>
	public class QuickReportsData : DataSet
	{
		public QuickReportsData()
		{
			DataSetName = "QuickReportsData";
			DataTable oData = Tables.Add("QRData");
			oData.Columns.Add("SIType", typeof(string));
			oData.Columns.Add("Name", typeof(string));
			oData.Columns.Add("SiNumber", typeof(string));
			oData.Columns.Add("SubNumber", typeof(string));

			DataTable oSummary = Tables.Add("SummaryTable");
			oSummary.Columns.Add("ElementName", typeof(string));
			oSummary.Columns.Add("NoOfTimes", typeof(int));
		}
	}
}
