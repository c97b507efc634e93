/*
 * Declares the settable values for the entry exception report: exception rows as string-to-object
 * dictionaries, a title and header strings. The header repeats most of the entry accounting advice
 * header. It has DeclnUcr1 and DeclnUcr2 in place of DeclnUcr and DeclnPartNo, and Consign members
 * in place of Party ones. It also drops the Fas fields and adds goods arrival time and date plus a
 * Comment.
 */
using System.Collections.Generic;

namespace CYRETIX.Sequoia.Reporting.Reports.EntryExceptionReport
{
    public interface IEntryExceptionReportTags
    {
        //fields
        IList<IDictionary<string, object>> ExceptionDetails { get; set; }
        string ReportTitle { get; set; }
        
        //header
        string Time { get; set; }
        string RepType { get; set; }
        string Date { get; set; }
        string EntRef { get; set; }
        string EntType { get; set; }
        string EntVerNo { get; set; }
        string UserRef { get; set; }
        string Roe { get; set; }
        string GdsEpuNo { get; set; }
        string Ics { get; set; }
        string PageRef { get; set; }
        string AcptncDtmDate { get; set; }
        string AcptncDtmTime { get; set; }
        string AcptncEpuNo { get; set; }
        string DecltTid { get; set; }
        string SubmitTurn { get; set; }
        string TdrOwnRefEnt { get; set; }
        string DeclnUcr1 { get; set; }
        string DeclnUcr2 { get; set; }
        string Mrn { get; set; }
        string ConsignLabel { get; set; }
        string ConsignTid { get; set; }
        string ConsignName { get; set; }
        string MasterUcr { get; set; }
        string InvySysId { get; set; }
        string GdsLocnCode { get; set; }
        string StatusLabel { get; set; }
        string Soe { get; set; }
        string TotPkgs { get; set; }
        string GdsArrDtmTime { get; set; }
        string GdsArrDtmDate { get; set; }
        string Comment { get; set; }
        string PrintReference { get; set; }
    }
}
