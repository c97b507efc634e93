/*
 * Pairs a local and a movement reference number, and either string may be null.
 */
namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Ics
{
    public class CdsIdentifierDto
    {
        public string LocalReferenceNumber { get; set; }
        public string MovementReferenceNumber { get; set; }
    }
}
