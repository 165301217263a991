/*
 * Typed wrapper for the embedded dip-switch Crystal report, plus a cacheable factory for it.
 * DipSwitchRpt names the embedded .rpt resource and exposes its five sections and two parameters
 * by position. CachedDipSwitchRpt implements ICachedReport with fixed settings and creates a new
 * DipSwitchRpt for each request.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.Serialization;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.ReportSource;
using CrystalDecisions.Shared;

namespace BRATEZA.PanelConfig.MagicPanelReports {
/// <summary>
/// Report object backed by DipSwitchRpt.rpt, which takes only a panel name and a title as
/// parameters.
/// </summary>
public class DipSwitchRpt : ReportClass
{
  public DipSwitchRpt() : base()
  {
  }
  
  /// <summary>
  /// The resource name overrides ignore assignments and always return the fixed names.
  /// </summary>
  public override string ResourceName
  {
    get
    {
      return "DipSwitchRpt.rpt";
    }
    set
    {
    }
  }
  public override bool NewGenerator
  {
    get
    {
      return true;
    }
    set
    {
    }
  }
  public override string FullResourceName
  {
    get
    {
      return "RAMV.PanelConfig.MagicPanelReports.DipSwitchRpt.rpt";
    }
    set
    {
    }
  }
  /// <summary>
  /// Section1 through Section5 map to section indexes 0 to 4 of the report definition.
  /// </summary>
  [Browsable(false)]
  [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public CrystalDecisions.CrystalReports.Engine.Section Section1
    {
		get
		{
			return this.ReportDefinition.Sections[0];
		}
    }
    
  [Browsable(false)]
  [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public CrystalDecisions.CrystalReports.Engine.Section Section2
    {
		get
		{
			return this.ReportDefinition.Sections[1];
		}
    }
    
  [Browsable(false)]
  [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public CrystalDecisions.CrystalReports.Engine.Section Section3
    {
		get
		{
			return this.ReportDefinition.Sections[2];
		}
    }
    
  [Browsable(false)]
  [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public CrystalDecisions.CrystalReports.Engine.Section Section4
    {
		get
		{
			return this.ReportDefinition.Sections[3];
		}
    }
    
  [Browsable(false)]
  [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public CrystalDecisions.CrystalReports.Engine.Section Section5
    {
		get
		{
			return this.ReportDefinition.Sections[4];
		}
    }
    

  /// <summary>
  /// Panel Name is parameter index 0 and Title is index 1, so reordering the parameters in the .rpt
  /// file changes what these getters return.
  /// </summary>
  [Browsable(false)]
  [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public CrystalDecisions.Shared.IParameterField Parameter_Panel_Name
    {
		get
		{
			return this.DataDefinition.ParameterFields[0];
		}
    }
    
  [Browsable(false)]
  [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public CrystalDecisions.Shared.IParameterField Parameter_Title
    {
		get
		{
			return this.DataDefinition.ParameterFields[1];
		}
    }
    
}

/// <summary>
/// Factory component with fixed cache settings, matching the one for the element report.
/// </summary>
[ToolboxBitmap(typeof(CrystalDecisions.Shared.ExportOptions), "report.bmp")]
public class CachedDipSwitchRpt : System.ComponentModel.Component, ICachedReport
{
  public CachedDipSwitchRpt() : base()
  {
  }
  
  /// <summary>
  /// The cache properties return constants: cacheable, no shared logon info, and the default
  /// timeout.
  /// </summary>
  [Browsable(false)]
  [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
  public virtual bool IsCacheable
  {
	get
	{
    return true;
	}
    set
    {
    }
  }
  
  [Browsable(false)]
  [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
  public virtual bool ShareDBLogonInfo
  {
	get
	{
    return false;
	}
    set
    {
    }
  }
  
  [Browsable(false)]
  [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
  public virtual TimeSpan CacheTimeOut
  {
	get
	{
    return CachedReportConstants.DEFAULT_TIMEOUT;
	}
    set
    {
    }
  }
  
  /// <summary>
  /// Builds a new report for each call and copies this component's Site onto it.
  /// </summary>
  public virtual ReportDocument CreateReport()
  {
    DipSwitchRpt rpt = new DipSwitchRpt();
    
    rpt.Site = this.Site;
    return rpt;

  }
  
  /// <summary>
  /// Returns null for every request.
  /// </summary>
  public virtual string GetCustomizedCacheKey(RequestContext request)
  {
    string key = null;
    
     return key;
  }
}
}
