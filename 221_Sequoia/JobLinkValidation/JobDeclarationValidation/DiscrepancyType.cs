/*
 * Lists the discrepancy kinds a validation view can highlight: consignee, consignor and pieces.
 */
namespace CYRETIX.Sequoia.Client.Job.JobLinkValidation.JobDeclarationValidation
{
    public enum DiscrepancyType
    {
        Consignee,
        Consignor,
        Pieces
    }
}
