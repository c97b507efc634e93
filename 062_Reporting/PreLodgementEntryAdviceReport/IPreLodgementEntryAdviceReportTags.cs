/*
 * Declares the values that an implementation carries for the pre-lodgement entry advice report.
 * Single fields are settable strings, and repeating sections are lists of rows that map names to
 * values. Every member has both a getter and a setter, so any holder of the interface can replace
 * a value or a whole list. The contract sets no order in which the values must be assigned.
 */
using System.Collections.Generic;

namespace CYRETIX.Sequoia.Reporting.Reports.PreLodgementEntryAdviceReport
{
    public interface IPreLodgementEntryAdviceReportTags
    {
        /// <summary>
        /// Each list element is one row keyed by field name; the values are typed as object, so a
        /// reader must cast them.
        /// </summary>
        IList<IDictionary<string, object>> EntryRevenueTotalItems { get; set; }

        IList<IDictionary<string, object>> ItemDetailItems { get; set; }

        /// <summary>
        /// ReasonSection has the same row-list shape as the two lists above, even though its name
        /// calls it a section.
        /// </summary>
        IList<IDictionary<string, object>> ReasonSection { get; set; }

        /// <summary>
        /// All single values from here on are strings, so dates, counts and amounts arrive already
        /// formatted and the contract does no parsing.
        /// </summary>
        string CurrencyMark { get; set; }

        string ReportTitle { get; set; }

        string Time { get; set; }

        string Date { get; set; }

        string RepType { get; set; }

        string EntRef { get; set; }

        string EntType { get; set; }

        string EntVerNo { get; set; }
        
        string UserRef { get; set; }

        string Roe { get; set; }

        string GdsEpuNo { get; set; }

        string Ics { get; set; }

        string Comment { get; set; }

        /// <summary>
        /// The date and time of AcptncDtm are kept as separate strings, as are those of TdrPresDtm;
        /// a consumer that needs one value must join them.
        /// </summary>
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

        string StatusLabel { get; set; }

        string Soe { get; set; }

        string TotPkgs { get; set; }

        string FarpCode { get; set; }

        string AtrptCost { get; set; }

        string FrgtAprtCode { get; set; }

        /// <summary>
        /// FrgtChge and the later amounts InvDamt, InsAmt, Ocd and VatAdjt each form a triple with
        /// their Crrn and Exch siblings, and so does InvTot with InvCrrn and InvExch; keep each
        /// triple together when adding an amount.
        /// </summary>
        string FrgtChge { get; set; }

        string FrgtChgeCrrn { get; set; }

        string FrgtChgeExch { get; set; }

        string InvDamt { get; set; }

        string InvDamtCrrn { get; set; }

        string InvDamtExch { get; set; }

        string InsAmt { get; set; }

        string InsAmtCrrn { get; set; }

        string InsAmtExch { get; set; }

        string Ocd { get; set; }

        string OcdCrrn { get; set; }

        string OcdExch { get; set; }

        string VatAdjt { get; set; }

        string VatAdjtCrrn { get; set; }

        string VatAdjtExch { get; set; }

        string InvTot { get; set; }

        string InvCrrn { get; set; }

        string InvExch { get; set; }

        string StatVal { get; set; }

        string DeclnCrrn { get; set; }

        string DeclnExch { get; set; }

        string DefTot { get; set; }

        string ImmTot { get; set; }

        string RevPaybl { get; set; }

        string Footer { get; set; }

        string PrintReference { get; set; }

    }
}
