/*
 * Describes a departure transport means entry by sequence number, identification type code,
 * identification number and nationality.
 */
namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Ncts5.Declaration
{
    public class Ncts5TransportMeansHeliosDto
    {
        public int? SequenceNumber { get; set; }
        public int? IdentificationType { get; set; }
        public string IdentificationNumber { get; set; }
        public string Nationality { get; set; }
    }
}
