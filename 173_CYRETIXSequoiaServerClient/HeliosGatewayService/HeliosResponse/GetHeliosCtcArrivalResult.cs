/*
 * Wraps one Ncts5ArrivalHeliosDto as the Arrival of a fetched result.
 */
using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Ncts5.Arrival;

namespace CYRETIX.Sequoia.Server.Client.HeliosGatewayService.HeliosResponse
{
    public class GetHeliosCtcArrivalResult
    {
        public Ncts5ArrivalHeliosDto Arrival { get; set; }
    }
}
