namespace BRATEZA.PanelConfig.MagicPanelReports
{
    using System;
    using CrystalDecisions.CrystalReports.Engine;
    using CrystalDecisions.ReportSource;
    using CrystalDecisions.Shared;
    using System.Drawing;
    using System.ComponentModel;
    
    
    [ToolboxBitmap(typeof(ExportOptions), "report.bmp")]
    public class CachedSensorChecklist : Component, ICachedReport
    {
        public CachedSensorChecklist()
        {
        }

        /// <summary>
        /// All three setters ignore assignments: caching is always on, logon info is never shared,
        /// and the timeout is always the default.
        /// </summary>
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

        public virtual ReportDocument CreateReport()
        {
            // Passing Site places the new report in the same component container as this factory.
            return new SensorChecklist {Site = Site};
        }

        public virtual string GetCustomizedCacheKey(RequestContext request)
        {
            // The default behavior if this function returns "null" is to let
            // Crystal Reports decide if it can share a job. It currently only
            // shares a job with the same request type in the same session.

            string key = null;

            return key;
        }
    }
}
