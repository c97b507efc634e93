/*
 * Declares report header strings plus free text; FreeText is only an IEnumerable, which has no
 * Add, so AddFreeTextLine is how lines are added through this interface.
 */
using System.Collections.Generic;

namespace CYRETIX.Sequoia.Reporting.Reports.Genral
{
    public interface IGenralReportTags
    {
        string AgentCode { get; set; }
        string ReportDateTime { get; set; }
        string ReportTitle { get; set; }
        string SenderName { get; set; }
        string RecipientName { get; set; }
        IEnumerable<IDictionary<string, object>> FreeText { get; set; }
        void AddFreeTextLine(string text);

    }
}
