/*
 * Supporting document given as a reference number and a type string.
 */
namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Ics
{
    public class IcsSupportingDocumentHeliosDto
    {
        public string ReferenceNumber { get; set; }
        public string Type { get; set; }
    }
}
