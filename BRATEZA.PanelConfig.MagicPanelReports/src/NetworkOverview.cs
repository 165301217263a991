/*
 * A typed wrapper over the NetworkOverview.rpt report definition that names the embedded resource
 * it loads from and gives named access to its eight sections and four parameter fields. Each
 * accessor reads a fixed index from the loaded definition, so a name is only correct while the
 * order of sections and parameters inside the .rpt file stays the same. The overridden setters
 * discard their values, so the resource names and the generator flag keep the values shown here.
 */
using System.ComponentModel;
using System.Windows.Forms;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;

namespace BRATEZA.PanelConfig.MagicPanelReports
{
	public class NetworkOverview : ReportClass
	{
		public NetworkOverview()
		{
		}
		
		public override string ResourceName
		{
			get {return "NetworkOverview.rpt";}
			set {}
		}
		
		public override bool NewGenerator
		{
			get {return true;}
			set {}
		}
		
		public override string FullResourceName
		{
			// Namespace plus file name; this string has to match the manifest name under which the
			// .rpt is embedded.
			get {return "BRATEZA.PanelConfig.MagicPanelReports.NetworkOverview.rpt";}
			set {}
		}
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section ReportHeaderSection1
		{
			get {return ReportDefinition.Sections[0];}
		}
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section Section1
		{
			get {return ReportDefinition.Sections[1];}
		}
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section Section2
		{
			get {return ReportDefinition.Sections[2];}
		}
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section Section6
		{
			// The names do not follow index order: Section6 reads index 3 while Section3 reads
			// index 4, so go by the index when relinking a section.
			get {return ReportDefinition.Sections[3];}
		}
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section Section3
		{
			get {return ReportDefinition.Sections[4];}
		}
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section Section7
		{
			get {return ReportDefinition.Sections[5];}
		}
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section Section4
		{
			get {return ReportDefinition.Sections[6];}
		}
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section Section5
		{
			get {return ReportDefinition.Sections[7];}
		}
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public IParameterField Parameter_Network_Overview_Report
		{
			// Parameter indices run 0 to 3 in the order the parameters sit in the report, so
			// reordering them in the .rpt changes which field each property returns.
			get {return DataDefinition.ParameterFields[0];}
		}
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public IParameterField Parameter_SecuritySystems
		{
			get {return DataDefinition.ParameterFields[1];}
		}
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public IParameterField Parameter_AccountInfo
		{
			get {return DataDefinition.ParameterFields[2];}
		}
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public IParameterField Parameter_AccountData
		{
			get {return DataDefinition.ParameterFields[3];}
		}
	}
}
