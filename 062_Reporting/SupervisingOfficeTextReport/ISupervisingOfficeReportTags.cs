/*
 * Declares the values a supervising office text report is filled from. All of them are settable
 * strings and there are no list members, so each field holds a single value and any formatting
 * happens before assignment.
 */
namespace CYRETIX.Sequoia.Reporting.Reports.SupervisingOfficeTextReport
{
    public interface ISupervisingOfficeReportTags
    {
        string ReportTitle { get; set; }

        string RepType { get; set; }

        string ReportTime { get; set; }

        string ReportDate { get; set; }

        string UserRef { get; set; }

        string EntRef { get; set; }

        string EntType { get; set; }

        string EntVerNo { get; set; }

        string Roe { get; set; }

        string GdsEpuNo { get; set; }

        string Ics { get; set; }

        /// <summary>
        /// The acceptance date and time are separate strings, so a consumer that needs one value
        /// must combine them.
        /// </summary>
        string AcptncDtmDate { get; set; }

        string AcptncDtmTime { get; set; }

        string AcptncEpuNo { get; set; }

        string DecltTid { get; set; }

        string SubmitTurn { get; set; }

        string TdrOwnRefEnt { get; set; }

        /// <summary>
        /// This contract pairs a single DeclnUcr with a DeclnPartNo, unlike the pre-lodgement entry
        /// advice contract, which has DeclnUcr1 and DeclnUcr2.
        /// </summary>
        string DeclnUcr { get; set; }

        string DeclnPartNo { get; set; }

        string Mrn { get; set; }

        string MasterUcr { get; set; }

        string InvySysId { get; set; }

        /// <summary>
        /// The Prem and Spoff groups share one shape: name, id or code, four street lines, city,
        /// post code and country; keep the two aligned if either changes.
        /// </summary>
        string PremName { get; set; }

        string PremId { get; set; }

        string PremStreet1 { get; set; }

        string PremStreet2 { get; set; }

        string PremStreet3 { get; set; }

        string PremStreet4 { get; set; }

        string PremCity { get; set; }

        string PremPostCode { get; set; }

        string PremCntry { get; set; }

        string SpoffName { get; set; }

        string SpoffCode { get; set; }

        string SpoffStreet1 { get; set; }

        string SpoffStreet2 { get; set; }

        string SpoffStreet3 { get; set; }

        string SpoffStreet4 { get; set; }

        string SpoffCity { get; set; }

        string SpoffPostCode { get; set; }

        string SpoffCntry { get; set; }

        string GdsLocnCode { get; set; }

        string StatusLabel { get; set; }

        string Soe { get; set; }

        string TotPkgs { get; set; }

        /// <summary>
        /// The party caption is passed in as a string next to its values, so the label text is data
        /// like any other field.
        /// </summary>
        string PartyLabel { get; set; }

        string PartyTid { get; set; }

        string PartyName { get; set; }

        string PrintReference { get; set; }
    }
}
