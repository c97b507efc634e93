/*
 * Declares the settable values for the deleted entry advice report. It holds a title, header
 * references kept as strings under short names as they stand, and a Reasons list whose rows map
 * string keys to object values, so readers must cast each value.
 */
using System.Collections.Generic;

namespace CYRETIX.Sequoia.Reporting.Reports.DeletedEntryAdviceTextReport
{
    public interface IDeletedEntryAdviceReportTags
    {
        //fields
        string ReportTitle { get; set; }
        
        //header
        string RepType { get; set; }
        string ReportTime { get; set; }
        string ReportDate { get; set; }
        string UserRef { get; set; }
        string PageRef { get; set; }
        string EntRef { get; set; }
        string EntType { get; set; }
        string IeKey { get; set; }
        string DeclnUcr { get; set; }
        string DeclnUcrPartNo { get; set; }
        string TdrOwnRefEnt { get; set; }
        string MasterUcr { get; set; }
        string PrintRef { get; set; }
                
        IList<IDictionary<string, object>> Reasons { get; set; }
    }
}
