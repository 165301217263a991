using System;
using System.Data;

namespace BRATEZA.PanelConfig.MagicPanelReports
{
	/// <summary>
	/// Data of the parts the reports share: the company logo (Images, one row per logo, read by the
	/// "LogoReport" subreports) and the imported items (ImportedItems) of the imported-items report.
	/// </summary>
	public class MiscReportsData : DataSet
	{
		public MiscReportsData()
		{
			DataSetName = "MiscReportsData";
			DataTable oImages = Tables.Add("Images");
			oImages.Columns.Add("CompanyLogo", typeof(string));
			oImages.Columns.Add("ImageStore", typeof(byte[]));

			DataTable oImported = Tables.Add("ImportedItems");
			oImported.Columns.Add("NodeName", typeof(string));
			oImported.Columns.Add("ElementType", typeof(string));
			oImported.Columns.Add("LocalAddress", typeof(string));
		}
	}
}
