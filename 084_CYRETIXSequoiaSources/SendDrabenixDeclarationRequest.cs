/*
 * A string-only data holder for sending a declaration, with no validation or behaviour.
 */
namespace CYRETIX.Sequoia.Gateways.Helios
{
    public class SendDrabenixDeclarationPayload
    {
        public string LocalReferenceNumber { get; set; }
        public string BadgeCode { get; set; }
        public string TargetCspSystem { get; set; }
    }
}
