/*
 * Declares the settable values for the pre-lodged entry amendment report: five lists of
 * string-to-object rows, grouped by section, and a header of strings under short names as they
 * stand. The item section keeps added and deleted items in separate lists, ItemChangesAdd and
 * ItemChangesDelete. The header mostly repeats the entry exception header, adding CurrencyMark,
 * Section and the TdrPres date and time pair while dropping StatusLabel, Soe and the goods arrival
 * pair.
 */
using System.Collections.Generic;

namespace CYRETIX.Sequoia.Reporting.Reports.PreLodgedEntryAmendmentReport
{
    public interface IPreLodgedEntryAmendmentReportTags
    {
        // Item Report
        IList<IDictionary<string, object>> ItemChangesAdd { get; set; }
        IList<IDictionary<string, object>> ItemChangesDelete { get; set; }

        // Revenue Report
        IList<IDictionary<string, object>> RevenueChangesTax { get; set; }

        // Consignment Report
        IList<IDictionary<string, object>> ConsignmentAmendments { get; set; }

        // PEAT Options Report
        IList<IDictionary<string, object>> Items { get; set; }

        // Fields
        string CurrencyMark { get; set; }
        string ReportTitle { get; set; }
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
        string Comment { get; set; }
        string AcptncDtmDate { get; set; }
        string AcptncDtmTime { get; set; }
        string AcptncEpuNo { get; set; }
        string TdrPresDtmDate { get; set; }
        string TdrPresDtmTime { get; set; }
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
        string TotPkgs { get; set; }
        /// <summary>
        /// A single string, so the header names one section at a time.
        /// </summary>
        string Section { get; set; }
        string PrintReference { get; set; }
    }
}
