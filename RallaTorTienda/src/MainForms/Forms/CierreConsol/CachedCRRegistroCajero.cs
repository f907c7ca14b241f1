/*
 * Lets a report cache or viewer create CRRegistroCajero instances through ICachedReport.
 * CreateReport builds each report, and the other members fix how it is cached.
 */
namespace RallaTor.Tienda.MainForms.Forms.CierreConsol
{
    using System.ComponentModel;
    using System.Drawing;
    using CrystalDecisions.CrystalReports.Engine;
    using CrystalDecisions.ReportSource;
    using CrystalDecisions.Shared;

    [ToolboxBitmap(typeof(ExportOptions), "report.bmp")]
    public class CachedCRRegistroCajero : Component, ICachedReport
    {
        public CachedCRRegistroCajero()
        {
        }

        /// <summary>
        /// Cacheable for the default timeout, with no shared database logon info. All three setters
        /// ignore assignments.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public virtual bool IsCacheable
        {
            get => true;
            set { }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool ShareDBLogonInfo
        {
            get => false;
            set { }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public virtual System.TimeSpan CacheTimeOut
        {
            get => CachedReportConstants.DEFAULT_TIMEOUT;
            set { }
        }

        /// <summary>
        /// Each call builds a new report and gives it this component's Site, so it shares the
        /// component's container.
        /// </summary>
        public virtual ReportDocument CreateReport()
        {
            CRRegistroCajero report = new CRRegistroCajero();
            report.Site = Site;
            return report;
        }

        /// <summary>
        /// Returns null for every request, so no customized cache key is supplied.
        /// </summary>
        public virtual string GetCustomizedCacheKey(RequestContext request)
        {
            string result = null;
            return result;
        }
    }
}
