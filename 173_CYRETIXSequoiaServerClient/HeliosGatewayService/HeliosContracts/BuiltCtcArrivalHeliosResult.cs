/*
 * A gateway-side result that carries an Ncts5 arrival DTO, a ResponseStatus object and an integer
 * StatusCode. StatusCode reads 0 if never assigned.
 */
using CYRETIX.Sequoia.Server.Client.HeliosGatewayService.HeliosResponse;
using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Ncts5.Arrival;

namespace CYRETIX.Sequoia.Server.Client.HeliosGatewayService.HeliosContracts
{
    public class BuiltCtcArrivalHeliosResult
    {
        public Ncts5ArrivalHeliosDto Arrival { get; set; }
        public ResponseStatus ResponseStatus { get; set; }
        public int StatusCode { get; set; }
    }
}
