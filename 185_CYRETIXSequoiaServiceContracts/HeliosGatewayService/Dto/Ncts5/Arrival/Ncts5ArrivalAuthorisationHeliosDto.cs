/*
 * Records an authorisation on an Ncts5 arrival by sequence number, type and reference number.
 */
namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Ncts5.Arrival
{
    public class Ncts5ArrivalAuthorisationHeliosDto
    {
        public int? SequenceNumber { get; set; }
        public string Type { get; set; }
        public string ReferenceNumber { get; set; }
    }
}
