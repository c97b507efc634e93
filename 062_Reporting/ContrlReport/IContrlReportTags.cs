/*
 * Declares the settable values for the Contrl report: title, date, recipient and sender, a
 * subtitle, the original message type, message id and consignment reference, a job reference, and
 * error rows as string-to-object dictionaries.
 */
using System.Collections.Generic;

namespace CYRETIX.Sequoia.Reporting.Reports.ContrlReport
{
    public interface IContrlReportTags
    {
        // Document details  
        string ReportTitle { get; set; }      
        string Date { get; set; }
        string Recipient { get; set; }

        // Linked Reference Details
        string OriginalMessageType { get; set; }
        string MessageId { get; set; }
        string ConsignmentReference { get; set; }

        // References
        string JobReference { get; set; }

        string Sender { get; set; }
        string SubTitle { get; set; }

        // Optional        
        IList<IDictionary<string, object>> Errors { get; set; }
    }
}
