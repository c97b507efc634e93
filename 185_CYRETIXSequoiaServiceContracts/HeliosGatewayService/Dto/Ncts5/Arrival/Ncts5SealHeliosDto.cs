/*
 * Holds a numbered seal identification, used under arrival transport equipment.
 */
namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Ncts5.Arrival
{
    public class Ncts5SealHeliosDto
    {
        public int? SequenceNumber { get; set; }
        public string IdentificationNumber { get; set; }
    }
}
