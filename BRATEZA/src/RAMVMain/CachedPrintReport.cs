/*
 * Provides a Crystal Reports cached-report component that produces PrintReport documents. Its
 * cache settings are fixed: it is cacheable, shares no database logon info, and uses
 * CachedReportConstants.DEFAULT_TIMEOUT. The setters ignore assigned values, so those settings
 * cannot be changed from outside.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.ReportSource;
using CrystalDecisions.Shared;
using CrystalDecisions.Windows.Forms;

namespace RAMVMain
{
    /// <summary>
    /// Summary description for CachedPrintReport.
    /// </summary>
    [ToolboxBitmap(typeof (ExportOptions), "report.bmp")]
    public class CachedPrintReport : Component, ICachedReport
    {
        /// <summary>
        /// Constructor for CachedPrintReport.
        /// </summary>
        public CachedPrintReport()
        {
        }

        #region ICachedReport Members
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool IsCacheable
        {
            get { return true; }
            set { }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool ShareDBLogonInfo
        {
            get { return false; }
            set { }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual TimeSpan CacheTimeOut
        {
            get
            {
                return CachedReportConstants.DEFAULT_TIMEOUT;
            }
            set { }
        }

        public virtual ReportDocument CreateReport()
        {
            // Passing this component's Site lets the new report share the same site.
            return new PrintReport {Site = Site};
        }

        public virtual string GetCustomizedCacheKey(RequestContext request)
        {
            // Returning null supplies no request-specific cache key.
            return null;
        }
        #endregion
    }
}
