/*
 * Transport document given as a document number and a type string.
 */
namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Ics
{
    public class IcsTransportDocumentHeliosDto
    {
        public string DocumentNumber { get; set; }
        public string Type { get; set; }
    }
}
