/*
 * Declares the settable values for the entry accounting advice report: a title, a long run of
 * header strings under short names as they stand, and two lists of transaction rows. Acceptance
 * date and time are separate strings, AcptncDtmDate and AcptncDtmTime, so a combined value must be
 * split before it is set. SecurityTransactions and DefermentTransactions hold string-to-object
 * dictionaries, so each value must be cast when read.
 */
using System.Collections.Generic;

namespace CYRETIX.Sequoia.Reporting.Reports.EntryAccountingAdviceTextReport
{
    public interface IEntryAccountingAdviceReportTags
    {
        //fields
        string ReportTitle { get; set; }
        
        //header
        string RepType { get; set; }
        string ReportTime { get; set; }
        string ReportDate { get; set; }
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
        string DeclnUcr { get; set; }
        string DeclnPartNo { get; set; }
        string Mrn { get; set; }
        /// <summary>
        /// PartyLabel, PartyTid and PartyName form a single group, so only one party fits in this
        /// header.
        /// </summary>
        string PartyLabel { get; set; }
        string PartyTid { get; set; }
        string PartyName { get; set; }
        string MasterUcr { get; set; }
        string InvySysId { get; set; }
        string GdsLocnCode { get; set; }
        string StatusLabel { get; set; }
        string Soe { get; set; }
        string TotPkgs { get; set; }
        string FasEpuTurn { get; set; }
        string TaxAmtFas { get; set; }
        string FasRar { get; set; }
        string FasRarDesc { get; set; }
        string PrintReference { get; set; }

        // Security General Guarantees Details
        IList<IDictionary<string, object>> SecurityTransactions { get; set; }

        // Deferment Guarentees Details
        IList<IDictionary<string, object>> DefermentTransactions { get; set; }
    }
}
