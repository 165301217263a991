using CrystalDecisions.CrystalReports.Engine;

namespace BRATEZA.PanelConfig.MagicPanelReports
{
	/// <summary>
	/// The quick report: the listed elements (QuickReportsData.QRData) with the subreports
	/// "LogoReport", "NodeInformation" and "SummaryReport".
	/// </summary>
	public class QReports : ReportClass
	{
		public override string ResourceName
		{
			get {return "QReports.rpt";}
			set {}
		}

		public override bool NewGenerator
		{
			get {return true;}
			set {}
		}

		public override string FullResourceName
		{
			get {return "BRATEZA.PanelConfig.MagicPanelReports.QReports.rpt";}
			set {}
		}
	}
}
