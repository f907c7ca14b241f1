// Stand-in for Crystal Reports' namespace CrystalDecisions.ReportSource: the interface of a cached report
// component (the generated Cached* classes) and its default time-out. The stand-in keeps no report cache:
// CrystalReportViewer takes such a component as its ReportSource and shows the report it creates.
using System;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;

namespace CrystalDecisions.ReportSource
{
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
        /// <summary>How long a cached report is kept when its component says nothing else.</summary>
        public static readonly TimeSpan DEFAULT_TIMEOUT = TimeSpan.FromHours(6);
    }
}
