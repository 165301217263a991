using CrystalDecisions.CrystalReports.Engine;

namespace BRATEZA.PanelConfig.MagicPanelReports
{
	/// <summary>
	/// The imported-items report: the items of a node imported from other panels
	/// (MiscReportsData.ImportedItems) with the "LogoReport" subreport.
	/// </summary>
	public class ImportsData : ReportClass
	{
		public override string ResourceName
		{
			get {return "ImportsData.rpt";}
			set {}
		}

		public override bool NewGenerator
		{
			get {return true;}
			set {}
		}

		public override string FullResourceName
		{
			get {return "BRATEZA.PanelConfig.MagicPanelReports.ImportsData.rpt";}
			set {}
		}
	}
}
