/*
 * Declares an internal controller that shows the final supplementary declaration report for a
 * local reference number.
 */
namespace CYRETIX.Sequoia.Client.Customs.CDS.FinalSupplementaryDeclarationReport
{
   internal interface ICdsFinalSupplementaryDeclarationReportController
    {
       void ShowFsdReport(string localReferenceNumber);
    }
}
