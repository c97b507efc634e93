/*
 * Declares the four settable strings that a renomination request text report is filled from.
 */
namespace CYRETIX.Sequoia.Reporting.Reports.RenominationRequestTextReport
{
    public interface IRenominationRequestReportTags
    {
        string Sender { get; set; }

        string ConsignmentDetails { get; set; }

        string NominatedAgent { get; set; }

        string TimeOfPrint { get; set; }
    }
}
