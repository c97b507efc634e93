/*
 * Declares a two-value report type enum and the tags of the agents travelling copy report, every
 * one of which is a string.
 */
namespace CYRETIX.Sequoia.Reporting.Reports.AgentsTravellingCopyTextReport
{
    /// <summary>
    /// The enum is internal, so only code in this assembly can use it, while the tag interface
    /// below is public.
    /// </summary>
    internal enum C1ReportType
    {
        TSR,
        IAR
    }

    public interface IAgentsTravellingCopyReportTags
    {
        string RptDtm { get; set; }

        string DtmPrinted { get; set; }

        string RePrt { get; set; }

        string RelType { get; set; }

        string AgtLoc { get; set; }

        string AgtShd { get; set; }

        string Pre { get; set; }

        string Mst { get; set; }

        string HseSpt { get; set; }

        string Org { get; set; }

        string Dst { get; set; }

        string Aod { get; set; }

        string AgtCode { get; set; }

        string AgtName { get; set; }

        string Npx { get; set; }

        string Gwt { get; set; }

        string Des { get; set; }

        string Stat { get; set; }

        string LicLbl1 { get; set; }

        string LicLbl2 { get; set; }

        string AgtRef { get; set; }

        string Crr { get; set; }

        string Val { get; set; }

        string Shp { get; set; }

        string Part { get; set; }

        string EntNo { get; set; }

        string TsrLbl { get; set; }

        string PkgsAndMarks { get; set; }
    }
}
