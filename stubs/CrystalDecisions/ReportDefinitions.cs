// Part of the report engine stand-in (CrystalDecisions): the members the typed report classes of
// 027/012 call. A report class stands for one layout; the layout files are not to be had, so the
// stand-in's layout has no fixed sections or parameter fields: a section or parameter field is
// made the first time its position is asked for.
using System.Collections.Generic;
using System.ComponentModel;
using CrystalDecisions.Shared;

namespace CrystalDecisions.CrystalReports.Engine
{
    public partial class ReportDocument
    {
        private ReportDefinition m_oReportDefinition;
        private DataDefinition m_oDataDefinition;

        /// <summary>The component container the report was created in (the cached report factories hand theirs on).</summary>
        public ISite Site { get; set; }

        public ReportDefinition ReportDefinition
        {
            get { return m_oReportDefinition ?? (m_oReportDefinition = new ReportDefinition()); }
        }

        public DataDefinition DataDefinition
        {
            get { return m_oDataDefinition ?? (m_oDataDefinition = new DataDefinition()); }
        }

        /// <summary>A report class carries its layout with it, so it is loaded from the start.</summary>
        internal void SetLayoutLoaded()
        {
            m_bLoaded = true;
        }
    }

    public partial class ReportClass
    {
        public ReportClass()
        {
            SetLayoutLoaded();
        }

        /// <summary>The name of the layout the report class was generated for.</summary>
        public virtual string ResourceName { get; set; }

        public virtual bool NewGenerator { get; set; }

        public virtual string FullResourceName { get; set; }
    }

    public class ReportDefinition
    {
        public Sections Sections { get; } = new Sections();
    }

    public class DataDefinition
    {
        public ParameterFieldDefinitions ParameterFields { get; } = new ParameterFieldDefinitions();
    }

    /// <summary>One band of a report layout.</summary>
    public class Section
    {
    }

    public class Sections
    {
        private readonly List<Section> m_oSections = new List<Section>();

        public Section this[int index]
        {
            get
            {
                while (m_oSections.Count <= index)
                {
                    m_oSections.Add(new Section());
                }
                return m_oSections[index];
            }
        }
    }

    public class ParameterFieldDefinition : IParameterField
    {
    }

    public class ParameterFieldDefinitions
    {
        private readonly List<ParameterFieldDefinition> m_oFields = new List<ParameterFieldDefinition>();

        public ParameterFieldDefinition this[int index]
        {
            get
            {
                while (m_oFields.Count <= index)
                {
                    m_oFields.Add(new ParameterFieldDefinition());
                }
                return m_oFields[index];
            }
        }
    }
}

namespace CrystalDecisions.Shared
{
    /// <summary>A parameter field of a report layout.</summary>
    public interface IParameterField
    {
    }

    /// <summary>Export settings of a report (the typed report classes name it for their toolbox bitmap only).</summary>
    public class ExportOptions
    {
    }

    /// <summary>The request a cached report is asked for.</summary>
    public class RequestContext
    {
    }
}

namespace CrystalDecisions.ReportSource
{
    using System;
    using CrystalDecisions.CrystalReports.Engine;

    /// <summary>A factory of reports that the report engine may keep in its cache.</summary>
    public interface ICachedReport
    {
        bool IsCacheable { get; set; }
        bool ShareDBLogonInfo { get; set; }
        TimeSpan CacheTimeOut { get; set; }
        ReportDocument CreateReport();
        string GetCustomizedCacheKey(RequestContext request);
    }

    public static class CachedReportConstants
    {
        /// <summary>How long a cached report is kept when its factory names no time of its own.</summary>
        public static readonly TimeSpan DEFAULT_TIMEOUT = TimeSpan.FromMinutes(10);
    }
}
