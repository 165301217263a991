/*
 * Typed Crystal Reports wrapper for the short report layout, plus a cacheable factory component
 * for it. shortReport1 names its embedded .rpt layout through fixed resource names, and its
 * properties reach report sections and parameter fields by position rather than by name.
 * CachedshortReport1 implements ICachedReport by building a new shortReport1 for each request,
 * with fixed caching settings that callers cannot change. The section and parameter accessors rely
 * on the layout's own order, so reordering sections or parameters in the layout silently changes
 * what each property returns.
 */
using System;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using CrystalDecisions.ReportSource;
using System.ComponentModel;

namespace BRATEZA.PanelConfig.MagicPanelReports
{
    /// <summary>
    /// Summary description for shortReport1.
    /// </summary>
    public class shortReport1 : ReportClass
    {
        public shortReport1()
        {
        }
        /// <summary>
        /// Short name of the report layout resource; assigning a value has no effect, so the getter
        /// always returns the same string.
        /// </summary>
        public override string ResourceName
        {
            get
            {
                return "shortReport1.rpt";
            }
            set
            {
                // do nothing
            }
        }
        
        /// <summary>
        /// Always reports true; the setter discards any value assigned.
        /// </summary>
        public override bool NewGenerator
        {
            get
            {
                return true;
            }
            set
            {
                // do nothing
            }
        }
        
        /// <summary>
        /// Fully qualified name of the embedded layout resource; like the other resource
        /// properties, it cannot be changed at runtime.
        /// </summary>
        public override string FullResourceName
        {
            get
            {
                return "RAMV.PanelConfig.MagicPanelReports.shortReport1.rpt";
            }
            set
            {
                // do nothing
            }
        }
        
        /// <summary>
        /// Each section accessor indexes ReportDefinition.Sections by position, so these properties
        /// only work after the layout is loaded and only while it keeps at least eleven sections
        /// (indexes 0 to 10).
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section ReportHeaderSection1
        {
            get
            {
                return this.ReportDefinition.Sections[0];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section1
        {
            get
            {
                return this.ReportDefinition.Sections[1];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section PageHeaderSection1
        {
            get
            {
                return this.ReportDefinition.Sections[2];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section2
        {
            get
            {
                return this.ReportDefinition.Sections[3];
            }
        }
        
        /// <summary>
        /// The number in a property name does not match its position: Section9 is the fifth section
        /// (index 4), and Section8 is the sixth (index 5).
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section9
        {
            get
            {
                return this.ReportDefinition.Sections[4];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section8
        {
            get
            {
                return this.ReportDefinition.Sections[5];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section6
        {
            get
            {
                return this.ReportDefinition.Sections[6];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section3
        {
            get
            {
                return this.ReportDefinition.Sections[7];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section7
        {
            get
            {
                return this.ReportDefinition.Sections[8];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section4
        {
            get
            {
                return this.ReportDefinition.Sections[9];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section5
        {
            get
            {
                return this.ReportDefinition.Sections[10];
            }
        }
        
        /// <summary>
        /// Parameter accessors also go by position in DataDefinition.ParameterFields: customer name
        /// is index 0, and country is index 6. Adding or reordering parameters in the layout shifts
        /// these without any error.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_CustomerName
        {
            get
            {
                return this.DataDefinition.ParameterFields[0];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_ContractNumber
        {
            get
            {
                return this.DataDefinition.ParameterFields[1];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_Street
        {
            get
            {
                return this.DataDefinition.ParameterFields[2];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_PostalCode
        {
            get
            {
                return this.DataDefinition.ParameterFields[3];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_AccountName
        {
            get
            {
                return this.DataDefinition.ParameterFields[4];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_City
        {
            get
            {
                return this.DataDefinition.ParameterFields[5];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_Country
        {
            get
            {
                return this.DataDefinition.ParameterFields[6];
            }
        }
    }
    
    /// <summary>
    /// Factory component that lets a report cache or viewer create shortReport1 instances on demand
    /// instead of sharing one document.
    /// </summary>
    [System.Drawing.ToolboxBitmapAttribute(typeof(CrystalDecisions.Shared.ExportOptions), "report.bmp")]
    public class CachedshortReport1 : Component, ICachedReport
    {
        public CachedshortReport1()
        {
        }
        
        /// <summary>
        /// Always cacheable; assignments are ignored, so containers cannot turn caching off through
        /// this property.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public virtual bool IsCacheable
        {
            get
            {
                return true;
            }
            set
            {
                // no op, don't allow setting this property
            }
        }
        
        /// <summary>
        /// Always false, so database logon info is not shared between cached instances; the setter
        /// ignores input.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public virtual bool ShareDBLogonInfo
        {
            get
            {
                return false;
            }
            set
            {
                // no op, don't allow setting this property
            }
        }
        
        /// <summary>
        /// Uses the library's default cache timeout; the setter does not store the value.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public virtual System.TimeSpan CacheTimeOut
        {
            get
            {
                return CachedReportConstants.DEFAULT_TIMEOUT;
            }
            set
            {
                // no op, don't allow setting this property
            }
        }
        
        /// <summary>
        /// Builds a fresh report for each call and copies this component's Site onto it, so the new
        /// report has the same container context as the factory.
        /// </summary>
        public virtual ReportDocument CreateReport()
        {
            shortReport1 rpt = new shortReport1();
            rpt.Site = this.Site;
            return rpt;
        }
        
        /// <summary>
        /// Returns null, so no custom cache key is supplied for any request.
        /// </summary>
        public virtual string GetCustomizedCacheKey(RequestContext request)
        {
            return null;
        }
    }
}
