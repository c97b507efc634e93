/*
 * A string-only data holder for an amendment, adding a reason to the send payload's fields;
 * nothing is validated.
 */
namespace CYRETIX.Sequoia.Gateways.Helios
{
    public class SendDrabenixDeclarationAmendmentPayload
    {
        public string LocalReferenceNumber { get; set; }
        public string ReasonForAmendment { get; set; }
        public string TargetCspSystem { get; set; }
        public string BadgeCode { get; set; }
    }
}
