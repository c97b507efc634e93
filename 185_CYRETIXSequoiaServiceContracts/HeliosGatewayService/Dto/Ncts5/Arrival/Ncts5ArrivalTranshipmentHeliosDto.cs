/*
 * Records transhipment details as a container indicator, identification type and number, and
 * nationality, with the codes held as nullable ints.
 */
namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Ncts5.Arrival
{
    public class Ncts5ArrivalTranshipmentHeliosDto
    {
        public int? ContainerIndicator { get; set; }
        public int? IdentificationType { get; set; }
        public string IdentificationNumber { get; set; }
        public string Nationality { get; set; }
    }
}
