/*
 * Typed wrapper classes for the embedded dip-switch element Crystal report, plus a cacheable
 * factory for it. DipSwitchElementRpt names the embedded .rpt resource and exposes its five
 * sections and twenty-nine parameters as properties that index into the report definition by
 * position. CachedDipSwitchElementRpt implements ICachedReport with fixed cache settings and
 * builds a fresh report on each CreateReport call.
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
/// Report object loaded from the embedded DipSwitchElementRpt.rpt, which ExportDataToPDF
/// instantiates and disposes with a using block.
/// </summary>
public class DipSwitchElementRpt : ReportClass
{
  public DipSwitchElementRpt() : base()
  {
  }
  
  /// <summary>
  /// Short resource name of the report file; the setter discards any value assigned.
  /// </summary>
  public override string ResourceName
  {
    get
    {
      return "DipSwitchElementRpt.rpt";
    }
    set
    {
    }
  }
  /// <summary>
  /// Always reports true and ignores assignments.
  /// </summary>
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
  /// <summary>
  /// Fully qualified manifest name used to locate the embedded report; like the other overrides,
  /// its setter ignores values.
  /// </summary>
  public override string FullResourceName
  {
    get
    {
      return "RAMV.PanelConfig.MagicPanelReports.DipSwitchElementRpt.rpt";
    }
    set
    {
    }
  }
  /// <summary>
  /// Browsable(false) hides these accessors from the property grid, and Hidden keeps the designer
  /// from serializing them into code.
  /// </summary>
  [Browsable(false)]
  [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public CrystalDecisions.CrystalReports.Engine.Section Section1
    {
		get
		{
			// Sections are fetched by position, Section1 through Section5 being indexes 0 to 4, so
			// these getters depend on the section layout of the .rpt file.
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
   /// Parameters are also read by position: R1 to R8 are indexes 0 to 7, V1 to V8 are 8 to 15, and
   /// P1 to P8 are 16 to 23.
   /// </summary>
   [Browsable(false)]
   [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
   public CrystalDecisions.Shared.IParameterField Parameter_R1
   {
       get
       {
           // If a parameter is added to or reordered in the .rpt file, these fixed indexes point
           // at different fields.
           return this.DataDefinition.ParameterFields[0];
       }
   }
   
   [Browsable(false)]
   [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
   public CrystalDecisions.Shared.IParameterField Parameter_R2
   {
       get
       {
           return this.DataDefinition.ParameterFields[1];
       }
   }
   
   [Browsable(false)]
   [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
   public CrystalDecisions.Shared.IParameterField Parameter_R3
   {
       get
       {
           return this.DataDefinition.ParameterFields[2];
       }
   }
   
   [Browsable(false)]
   [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
   public CrystalDecisions.Shared.IParameterField Parameter_R4
   {
       get
       {
           return this.DataDefinition.ParameterFields[3];
       }
   }
   
   [Browsable(false)]
   [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
   public CrystalDecisions.Shared.IParameterField Parameter_R5
   {
       get
       {
           return this.DataDefinition.ParameterFields[4];
       }
   }
   
   [Browsable(false)]
   [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
   public CrystalDecisions.Shared.IParameterField Parameter_R6
   {
       get
       {
           return this.DataDefinition.ParameterFields[5];
       }
   }
   
   [Browsable(false)]
   [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
   public CrystalDecisions.Shared.IParameterField Parameter_R7
   {
       get
       {
           return this.DataDefinition.ParameterFields[6];
       }
   }
   
   [Browsable(false)]
   [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
   public CrystalDecisions.Shared.IParameterField Parameter_R8
   {
       get
       {
           return this.DataDefinition.ParameterFields[7];
       }
   }
   
   /// <summary>
   /// V1 is index 8, the first value after the eight R entries; V8 therefore lands on 15.
   /// </summary>
   [Browsable(false)]
   [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
   public CrystalDecisions.Shared.IParameterField Parameter_V1
   {
       get
       {
           return this.DataDefinition.ParameterFields[8];
       }
   }
   
   [Browsable(false)]
   [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
   public CrystalDecisions.Shared.IParameterField Parameter_V2
   {
       get
       {
           return this.DataDefinition.ParameterFields[9];
       }
   }
   
   [Browsable(false)]
   [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
   public CrystalDecisions.Shared.IParameterField Parameter_V3
   {
       get
       {
           return this.DataDefinition.ParameterFields[10];
       }
   }
   
   [Browsable(false)]
   [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
   public CrystalDecisions.Shared.IParameterField Parameter_V4
   {
       get
       {
           return this.DataDefinition.ParameterFields[11];
       }
   }
   
   [Browsable(false)]
   [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
   public CrystalDecisions.Shared.IParameterField Parameter_V5
   {
       get
       {
           return this.DataDefinition.ParameterFields[12];
       }
   }
   
   [Browsable(false)]
   [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
   public CrystalDecisions.Shared.IParameterField Parameter_V6
   {
       get
       {
           return this.DataDefinition.ParameterFields[13];
       }
   }
   
   [Browsable(false)]
   [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
   public CrystalDecisions.Shared.IParameterField Parameter_V7
   {
       get
       {
           return this.DataDefinition.ParameterFields[14];
       }
   }
   
   [Browsable(false)]
   [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
   public CrystalDecisions.Shared.IParameterField Parameter_V8
   {
       get
       {
           return this.DataDefinition.ParameterFields[15];
       }
   }
   
   /// <summary>
   /// P1 starts at index 16, after the R and V groups of eight each.
   /// </summary>
   [Browsable(false)]
   [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
   public CrystalDecisions.Shared.IParameterField Parameter_P1
   {
       get
       {
           return this.DataDefinition.ParameterFields[16];
       }
   }
   
   [Browsable(false)]
   [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
   public CrystalDecisions.Shared.IParameterField Parameter_P2
   {
       get
       {
           return this.DataDefinition.ParameterFields[17];
       }
   }
   
   [Browsable(false)]
   [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
   public CrystalDecisions.Shared.IParameterField Parameter_P3
   {
       get
       {
           return this.DataDefinition.ParameterFields[18];
       }
   }
   
   [Browsable(false)]
   [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
   public CrystalDecisions.Shared.IParameterField Parameter_P4
   {
       get
       {
           return this.DataDefinition.ParameterFields[19];
       }
   }
   
   [Browsable(false)]
   [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
   public CrystalDecisions.Shared.IParameterField Parameter_P5
   {
       get
       {
           return this.DataDefinition.ParameterFields[20];
       }
   }
   
   [Browsable(false)]
   [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
   public CrystalDecisions.Shared.IParameterField Parameter_P6
   {
       get
       {
           return this.DataDefinition.ParameterFields[21];
       }
   }
   
   [Browsable(false)]
   [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
   public CrystalDecisions.Shared.IParameterField Parameter_P7
   {
       get
       {
           return this.DataDefinition.ParameterFields[22];
       }
   }
   
   [Browsable(false)]
   [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
   public CrystalDecisions.Shared.IParameterField Parameter_P8
   {
       get
       {
           return this.DataDefinition.ParameterFields[23];
       }
   }
   
   /// <summary>
   /// The three totals follow the P group at indexes 24, 25 and 26, matching the text values
   /// ExportDataToPDF sets with unit suffixes.
   /// </summary>
   [Browsable(false)]
   [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
   public CrystalDecisions.Shared.IParameterField Parameter_TotalR
   {
       get
       {
           return this.DataDefinition.ParameterFields[24];
       }
   }
   
   [Browsable(false)]
   [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
   public CrystalDecisions.Shared.IParameterField Parameter_TotalV
   {
       get
       {
           return this.DataDefinition.ParameterFields[25];
       }
   }
   
   [Browsable(false)]
   [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
   public CrystalDecisions.Shared.IParameterField Parameter_TotalP
   {
       get
       {
           return this.DataDefinition.ParameterFields[26];
       }
   }
   
   /// <summary>
   /// Element Name sits at index 27 and Title at 28, the reverse of the order in which
   /// ExportDataToPDF assigns them; that causes no problem because those assignments go by name.
   /// </summary>
   [Browsable(false)]
   [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
   public CrystalDecisions.Shared.IParameterField Parameter_Element_Name
   {
       get
       {
           return this.DataDefinition.ParameterFields[27];
       }
   }
   
   [Browsable(false)]
   [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
   public CrystalDecisions.Shared.IParameterField Parameter_Title
   {
       get
       {
           return this.DataDefinition.ParameterFields[28];
       }
   }
}

/// <summary>
/// Component that hands out DipSwitchElementRpt instances through the ICachedReport contract.
/// </summary>
[ToolboxBitmap(typeof(CrystalDecisions.Shared.ExportOptions), "report.bmp")]
public class CachedDipSwitchElementRpt : System.ComponentModel.Component, ICachedReport
{
  public CachedDipSwitchElementRpt() : base()
  {
  }
  
  /// <summary>
  /// Always cacheable; assignments are ignored.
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
  
  /// <summary>
  /// Always false, and the setter ignores values.
  /// </summary>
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
  
  /// <summary>
  /// Returns the library's default timeout constant regardless of what is assigned.
  /// </summary>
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
  /// Each call creates a new report and passes on this component's Site, so designer services reach
  /// the report.
  /// </summary>
  public virtual ReportDocument CreateReport()
  {
    DipSwitchElementRpt rpt = new DipSwitchElementRpt();
    
    rpt.Site = this.Site;
    return rpt;

  }
  
  /// <summary>
  /// Returns null for every request, and no custom key is computed from the request.
  /// </summary>
  public virtual string GetCustomizedCacheKey(RequestContext request)
  {
    string key = null;
    
     return key;
  }
}
}
