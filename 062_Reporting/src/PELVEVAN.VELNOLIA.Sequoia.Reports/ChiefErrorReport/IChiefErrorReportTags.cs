/*
 * Declares the settable values for the Chief error report: title, time, date, recipient, original
 * message type, Ducr, Mucr, Part and job reference, plus error rows as string-to-object
 * dictionaries.
 */
using System.Collections.Generic;

namespace CYRETIX.Sequoia.Reporting.Reports.ChiefErrorReport
{
    public interface IChiefErrorReportTags
    {
        // Fields 
        string ReportTitle { get; set; }      
        string Time { get; set; }
        string Date { get; set; }
        string Recipient { get; set; }

        string OriginalMessageType { get; set; }
        string Ducr { get; set; }
        string Mucr { get; set; }
        

        string Part { get; set; }
        string JobReference { get; set; }
 
        // Optional        
        IList<IDictionary<string, object>> Errors { get; set; }
    }
}
