/*
 * Declares the settable values for the Cds finalisation error report: title, time, date, the
 * original message with its Ducr and Mucr, a job reference, and error rows as string-to-object
 * dictionaries.
 */
using System.Collections.Generic;

namespace CYRETIX.Sequoia.Reporting.Reports.CdsFinalisationErrorReport
{
    public interface ICdsFinalisationErrorReportTags
    {
        // Document details  
        string ReportTitle { get; set; }      
        string Time { get; set; }
        string Date { get; set; }

        // Linked Reference Details
        string OriginalMessage { get; set; }
        string Ducr { get; set; }
        string Mucr { get; set; }

        // References

        string JobReference { get; set; }

        // Optional        
        IList<IDictionary<string, object>> Errors { get; set; }
    }
}
