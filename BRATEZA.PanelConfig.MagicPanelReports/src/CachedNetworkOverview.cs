/*
 * Builds NetworkOverview report instances for the Crystal Reports caching interface, declaring the
 * report cacheable with the default timeout and without shared database logon. Callers obtain each
 * fresh report through CreateReport, and the settings stay fixed because every setter discards its
 * value.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using CrystalDecisions.Shared;
using CrystalDecisions.ReportSource;
using CrystalDecisions.CrystalReports.Engine;

namespace BRATEZA.PanelConfig.MagicPanelReports
{
	[ToolboxBitmap(typeof(CrystalDecisions.Shared.ExportOptions), "report.bmp")]
	public class CachedNetworkOverview : Component, ICachedReport
	{
		public CachedNetworkOverview()
		{
		}
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual bool IsCacheable
		{
			get {return true;}
			set {}
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual bool ShareDBLogonInfo
		{
			get {return false;}
			set {}
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual TimeSpan CacheTimeOut
		{
			get {return CachedReportConstants.DEFAULT_TIMEOUT;}
			set {}
		}

		public virtual ReportDocument CreateReport()
		{
			NetworkOverview rpt = new NetworkOverview();
			// Hands this component's Site to the new report, so the report sits in the same
			// container as the component.
			rpt.Site = Site;
			return rpt;
		}

		public virtual string GetCustomizedCacheKey(RequestContext request)
		{
			string key = null;
			return key;
		}
	}
}
