/*
 * Named arrival template with a description and an Ncts5ArrivalHeliosDto body. It has its own
 * ResponseStatus and StatusCode rather than inheriting HeliosResponseBase.
 */
using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Ncts5.Arrival;

namespace CYRETIX.Sequoia.Server.Client.HeliosGatewayService.HeliosResponse
{
    public class GetHeliosArrivalTemplateResult
    {
        public string Name { get; set; }

        public string Description { get; set; }

        public Ncts5ArrivalHeliosDto Arrival { get; set; }

        public ResponseStatus ResponseStatus { get; set; }

        public int StatusCode { get; set; }
    }
}
